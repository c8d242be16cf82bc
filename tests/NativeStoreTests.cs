/*
 * Checks the encoded options file end to end. OptionInfo values saved through JsonStore to the
 * user folder and to Steam Cloud must load back. A file built with SignData and then EncodeBuffer
 * is damaged in one of four ways, and each damage must make HwDecode return its own error code and
 * make LoadFromFile return null. xUnit builds a new instance for each test, so the constructor
 * gives every test fresh folders.
 */
using System;
using System.Text;
using App;
using Xunit;

namespace Launcher.Tests
{
    /// <summary>
    /// The options file format through LauncherNative and JsonStore: signed, encoded, written to
    /// the user folder or Steam Cloud, and refused when damaged.
    /// </summary>
    public class NativeStoreTests
    {
        public NativeStoreTests()
        {
            StubFolders.UseFresh();
        }

        [Fact]
        public void OptionsComeBackFromTheUserFolderAndSteamCloud()
        {
            OptionInfo saved = new OptionInfo();
            saved.Configuration.GraphicsQuality = 4;
            saved.Configuration.DisplayMode.Width = 1600;
            string path = "";
            Assert.True(LauncherNative.TryGetUserFilePath(ref path, "options.dat"));

            Assert.True(JsonStore<OptionInfo>.SaveToFile(path, saved));
            Assert.True(JsonStore<OptionInfo>.SaveToRemoteStorage("options.dat", saved));

            Assert.Equal(4, JsonStore<OptionInfo>.LoadFromFile(path).Configuration.GraphicsQuality);
            Assert.Equal(1600, JsonStore<OptionInfo>.LoadFromRemoteStorage("options.dat").Configuration.DisplayMode.Width);
            // A name that was never saved loads as null, not as a default OptionInfo.
            Assert.Null(JsonStore<OptionInfo>.LoadFromRemoteStorage("missing.dat"));
        }

        [Theory]
        [InlineData("changed byte", LauncherDll.HW_INVALID_HASH_FILE)]
        [InlineData("cut", LauncherDll.HW_INVALID_FILE_SIZE)]
        [InlineData("other text key", LauncherDll.HW_INVALID_TEXT_KEY)]
        [InlineData("not encoded", LauncherDll.HW_INVALID_ENCRYPTED_FILE_FORMAT)]
        public void ADamagedFileFailsWithItsOwnCodeAndLoadsAsNothing(string damage, int code)
        {
            byte[] file = LauncherNative.EncodeBuffer(LauncherNative.SignData(Encoding.UTF8.GetBytes("{}")));
            switch (damage)
            {
                // Flipping the lowest bit of the last byte changes the content but keeps the
                // length, so the hash check is what fails, not the size check.
                case "changed byte": file[file.Length - 1] ^= 1; break;
                case "cut": Array.Resize(ref file, file.Length - 1); break;
                case "not encoded": file = Encoding.UTF8.GetBytes("{\"ConfigurationByLauncher\":null}"); break;
                // The default case is "other text key": it changes LAUNCHER_TEXT_KEY after the
                // file was made with the key in use when the variable is unset. The finally clears
                // the variable again for later tests.
                default: Environment.SetEnvironmentVariable("LAUNCHER_TEXT_KEY", "another key"); break;
            }
            try
            {
                string path = "";
                LauncherNative.TryGetUserFilePath(ref path, "damaged.dat");
                Assert.True(LauncherNative.WriteFile(path, file));
                uint size = 0;
                uint offset = 0;
                // HwDecode gets a copy of the bytes, so whatever it does to its buffer, the file
                // that LoadFromFile reads next is the one just written; size and offset are not
                // checked here.
                Assert.Equal(code, LauncherNative.HwDecode((byte[])file.Clone(), (uint)file.Length, ref size, ref offset, true));
                Assert.Null(JsonStore<OptionInfo>.LoadFromFile(path));
            }
            finally
            {
                Environment.SetEnvironmentVariable("LAUNCHER_TEXT_KEY", null);
            }
        }
    }
}
