using System;
using System.IO;

namespace Launcher.Tests
{
    /// <summary>
    /// Points the native stand-in's user data and Steam Cloud folders at a new temporary folder.
    /// </summary>
    public static class StubFolders
    {
        public static string UseFresh()
        {
            string root = Path.Combine(Path.GetTempPath(), "launcher-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("LAUNCHER_USER_DATA_DIR", Path.Combine(root, "user"));
            Environment.SetEnvironmentVariable("LAUNCHER_CLOUD_DIR", Path.Combine(root, "cloud"));
            return root;
        }
    }
}
