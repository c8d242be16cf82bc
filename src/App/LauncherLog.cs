using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace App
{
    /// <summary>
    /// Persistent launcher log.
    /// Self-contained on purpose: writes launcher-log.txt under LocalAppData or %TEMP%, no external dependencies.
    /// </summary>
    public static class LauncherLog
    {
        /// <summary>
        /// Guards the one-time path setup and each append so lines from different threads do not
        /// interleave.
        /// </summary>
        private static readonly object syncRoot = new object();
        private static string logPath;
        private static bool resolved;
        /// <summary>
        /// Set when no candidate directory is writable; from then on every write is silently
        /// dropped.
        /// </summary>
        private static bool disabled;

        // roll the previous run over once it has grown past this (1 MiB)
        private const long RollOverSize = 1024 * 1024;
        #region
        /// <summary>
        /// Full path of the log file — lets the UI point a developer at the right place.
        /// </summary>
        public static string GetLogPath()
        {
            // Setup runs under the lock so only one thread picks and rotates the file.
            lock (syncRoot)
            {
                ResolveLogPath();
                return logPath;
            }
        }

        /// <summary>
        /// Writes the run header: which build, where it thinks it is, which OS/runtime.
        /// </summary>
        public static void LogStartup()
        {
            try
            {
                lock (syncRoot)
                {
                    ResolveLogPath();
                    if (disabled)
                    {
                        return;
                    }
                }
                // Blank line separates this run from the previous one in the appended file.
                Write("INFO", "");
                Write("INFO", "==================== launcher started ====================");
                Write("INFO", "launcher   : " + ReadLauncherVersion());
                Write("INFO", "exe        : " + SafeValue(() => Assembly.GetExecutingAssembly().Location));
                Write("INFO", "os         : " + SafeValue(() => Environment.OSVersion.VersionString) + (Environment.Is64BitOperatingSystem ? " (64-bit)" : " (32-bit)"));
                Write("INFO", "clr        : " + SafeValue(() => Environment.Version.ToString()));
                Write("INFO", "ui culture : " + SafeValue(() => System.Threading.Thread.CurrentThread.CurrentUICulture.Name)
                                + " / culture " + SafeValue(() => System.Threading.Thread.CurrentThread.CurrentCulture.Name));
                Write("INFO", "workdir    : " + SafeValue(() => Environment.CurrentDirectory));
            }
            catch
            {
                // never let logging take the launcher down
            }
        }

        public static void LogShutdown()
        {
            Write("INFO", "==================== launcher exited =====================");
        }

        public static void LogInfo(string message)
        {
            Write("INFO", message);
        }

        public static void LogWarning(string message)
        {
            Write("WARN", message);
        }

        public static void LogError(string message)
        {
            Write("ERROR", message);
        }

        /// <summary>
        /// Records the throwing call and the whole exception including its stack trace.
        /// </summary>
        public static void LogException(string where, Exception e)
        {
            // A null exception is still recorded rather than throwing from the logger.
            if (e == null)
            {
                LogError(where + ": failed with no exception object.");
                return;
            }
            LogError(where + ": " + e.GetType().FullName + ": " + e.Message);
            Write("ERROR", e.ToString());
        }

        /// <summary>
        /// Appends one timestamped line with level and thread id to the log file.
        /// </summary>
        private static void Write(string level, string message)
        {
            try
            {
                lock (syncRoot)
                {
                    ResolveLogPath();
                    if (disabled)
                    {
                        return;
                    }

                    // Example line: "2024-01-02 03:04:05.678 [WARN ] [t1] text". The level is
                    // padded to 5 characters so columns line up.
                    string line = string.Format(CultureInfo.InvariantCulture, "{0} [{1,-5}] [t{2}] {3}{4}",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                        level,
                        Thread.CurrentThread.ManagedThreadId,
                        message,
                        Environment.NewLine);

                    // Opens, appends and closes on every line, so nothing is lost if the process
                    // exits abruptly.
                    File.AppendAllText(logPath, line, Encoding.UTF8);
                }
            }
            catch
            {
                // never let logging take the launcher down
            }
        }

        /// <summary>
        /// Resolves the log file once, preferring LocalAppData and falling back to %TEMP%.
        /// Rolls the file when it is large.
        /// </summary>
        private static void ResolveLogPath()
        {
            // Resolution is attempted once, even if it failed and disabled logging.
            if (resolved)
            {
                return;
            }
            resolved = true;

            // A candidate that throws while building its path becomes an "(unavailable: ...)"
            // string, which can fail creation and fall through.
            string[] candidates = new string[]
            {
                SafeValue(() => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "HappyWars")),
                SafeValue(() => Path.Combine(Path.GetTempPath(), "HappyWars")),
            };

            foreach (string directory in candidates)
            {
                if (string.IsNullOrEmpty(directory))
                {
                    continue;
                }

                try
                {
                    Directory.CreateDirectory(directory);

                    string path = Path.Combine(directory, "launcher-log.txt");
                    // Rotation runs before the write probe, so an oversized file is set aside
                    // before this run appends.
                    RotateLog(path);

                    // probe write access now
                    File.AppendAllText(path, "", Encoding.UTF8);

                    logPath = path;
                    return;
                }
                catch
                {
                    // try the next candidate
                }
            }

            // Both candidates failed.
            disabled = true;
        }

        private static void RotateLog(string path)
        {
            try
            {
                FileInfo info = new FileInfo(path);
                // A file under 1 MiB (1048576 bytes) keeps growing across runs.
                if (!info.Exists || info.Length < RollOverSize)
                {
                    return;
                }

                // launcher-log.txt becomes launcher-log.prev.txt; only one previous copy is kept.
                string backup = Path.ChangeExtension(path, ".prev.txt");
                if (File.Exists(backup))
                {
                    File.Delete(backup);
                }
                File.Move(path, backup);
            }
            catch
            {
                // a rotation failure only costs tidiness
            }
        }

        private static string ReadLauncherVersion()
        {
            return SafeValue(() => Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }

        /// <summary>
        /// Turns any failure or null in a diagnostic lookup into text, so the startup header never
        /// throws.
        /// </summary>
        private static string SafeValue(Func<string> function)
        {
            try
            {
                return function() ?? "(null)";
            }
            catch (Exception e)
            {
                return "(unavailable: " + e.GetType().Name + ")";
            }
        }
        #endregion
    }
}
