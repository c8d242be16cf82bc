/*
 * Starts the launcher. Main logs startup, installs handlers that route any unhandled exception to
 * OnFatal, and first asks UpdateService whether to stop for an update. Otherwise RunLauncher takes
 * a named mutex so that only one instance runs. It then runs a chain of checks on the OS version,
 * Steam and language; each failure shows an error and skips the rest, and the Launcher form runs
 * once all of them pass. After the form closes, networking and the Steam API are shut down, and
 * RestartIfUpdateStaged releases the mutex before applying a staged update.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Launcher;
using System.Net;
using Launcher.Properties;
using System.Collections.Specialized;
using System.Globalization;

namespace App
{
    internal static class Program
    {
        /// <summary>
        /// 2重起動防止用Mutex.
        /// </summary>
        private static Mutex launcherMutex;

        /// <summary>
        ///  アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            LauncherLog.LogStartup();
            // 予期しない例外を捕捉し、ログに残して穏やかに終了する。
            // これが無いとランチャーは何の痕跡も残さず突然消えたように見える。
            AppDomain.CurrentDomain.UnhandledException += AppDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;
            // CatchException sends exceptions on the UI thread to Application.ThreadException
            // instead of ending the process; exceptions on other threads still reach
            // AppDomain.UnhandledException.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            try {
                if (UpdateService.CheckForUpdate()) {
                    // Returning here still runs the finally block, so the shutdown entry is
                    // logged.
                    return;
                }
                // "ランチャー"処理開始
                RunLauncher();
                // アプリケーション用後始末
                RestartIfUpdateStaged();
            }
            catch (Exception e) {
                OnFatal("startup", e);
            }
            finally {
                LauncherLog.LogShutdown();
            }
        }

        private static void AppDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may not be an Exception, in which case null is passed on to the log.
            OnFatal("unhandled", e.ExceptionObject as Exception);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            OnFatal("ui", e.Exception);
        }

        /// <summary>
        /// 回復不能な例外を捕捉した場合に、詳細をログへ残してユーザに知らせる。
        /// </summary>
        private static void OnFatal(string context, Exception exception)
        {
            LauncherLog.LogException("FATAL (" + context + ")", exception);
            // Errors while showing the message are swallowed so that the fatal handler cannot
            // throw in turn.
            try {
                string path = LauncherLog.GetLogPath();
                string message = string.IsNullOrEmpty(path)
                    ? "No log could be written (no writable folder was found)."
                    : "A log was written to:" + Environment.NewLine + path + Environment.NewLine + Environment.NewLine + "Please send that file so this can be fixed.";
                MessageBox.Show("The launcher hit an unexpected error and has to close."
                        + Environment.NewLine + Environment.NewLine + message,
                    Resources.kErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch { }
        }

        /// <summary>
        /// アプリケーション用後始末.
        /// </summary>
        private static void RestartIfUpdateStaged()
        {
            if (!UpdateService.IsUpdateStaged()) {
                return;
            }

            // Mutexからインスタンスを解放
            try {
                // Released before ApplyUpdate so a restarted launcher can take the mutex.
                // ReleaseMutex throws ApplicationException when this thread does not own it, as
                // after a failed WaitOne, and that case is logged and passed over.
                if (null != launcherMutex) { launcherMutex.ReleaseMutex(); }
            }
            catch (ApplicationException e) {
                LauncherLog.LogException("Program.RestartIfUpdateStaged(mutex)", e);
            }

            // アップデータが起動されていた場合は、Launcherを再起動
            UpdateService.ApplyUpdate();
        }

        /// <summary>
        /// "ランチャー"処理.
        /// </summary>
        private static void RunLauncher()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            NetworkManager.Instance().Start(30u);

            // 2重起動指定
            launcherMutex = new Mutex(false, Resources.kMutexNameLauncher);
            // WaitOne with a zero timeout tests ownership without blocking; a second instance
            // shows the error and falls through to the shutdown calls.
            if (!launcherMutex.WaitOne(0, false)) {
                MessageBox2.Show(Resources.XXXXX00194,
                    Resources.kErrorTitle);
            }
            else {
                // The resource strings are parsed here; a value that is not an integer throws and
                // reaches the startup handler in Main.
                ServicePointManager.MaxServicePointIdleTime = int.Parse(Resources.kMaxServicePointIdleTime);
                ServicePointManager.DefaultConnectionLimit = int.Parse(Resources.kDefaultConnectionLimit);

                // スタートアップ
                if (!IsSupportedOs()) {             // OSのバージョンチェック
                    MessageBox2.Show(Resources.XXXXX00239, Resources.kErrorTitle);
                }
                else if (!LauncherNative.IsSteamRunning()) {
                    MessageBox2.Show(Resources.XXXXX00196, Resources.kErrorTitle);
                }
                else if (!LauncherNative.InitSteamApi()) {
                    MessageBox2.Show(Resources.XXXXX00023, Resources.kErrorTitle);
                }
                else {
                    // Its return value is not used, and the checks below continue either way.
                    LauncherNative.RestartAppIfNecessary(uint.Parse(Resources.kSteamGameID));
                    if (!LauncherNative.IsLoggedOn()) {
                        MessageBox2.Show(Resources.XXXXX00023, Resources.kErrorTitle);
                    }
                    else {
                        string language;
                        // Steam言語の取得に失敗した場合はエラーにする
                        if (!LauncherNative.TryGetGameLanguage(out language)) {
                            MessageBox2.Show(Resources.XXXXX00023, Resources.kErrorTitle);
                        }
                        else {
                            // An unsupported language leaves the current UI culture, and the
                            // launcher still runs.
                            TrySetCulture(language);
                            Application.Run(new Launcher.Launcher());
                        }
                    }
                }
            }
            // Reached on every path through RunLauncher that does not throw, including the failed
            // checks.
            NetworkManager.Instance().Shutdown();

            // Steam解放
            LauncherNative.ShutdownSteamApi();
        }

        /// <summary>
        /// Steam言語のカルチャーの設定.
        /// </summary>
        public static bool TrySetCulture(string language)
        {
            StringDictionary steamLanguageAndCultureDictionary = new StringDictionary()
            {
                {"japanese", Resources.kCultureZoneJapanese},
                {"english", Resources.kCultureZoneEnglish},
                {"italian", Resources.kCultureZoneItalian},
                {"french", Resources.kCultureZoneFrench},
                {"german", Resources.kCultureZoneGerman},
                {"spanish", Resources.kCultureZoneSpanish},
                {"koreana", Resources.kCultureZonekoreana},
                {"tchinese", Resources.kCultureZoneTchinese},
            };
            // StringDictionary keys are case-insensitive, so "English" also matches.
            if (!steamLanguageAndCultureDictionary.ContainsKey(language)) { return false; }
            //Steam側から渡ってきた言語から検索してカルチャー名を取ってくる
            CultureInfo cultureInfo = new CultureInfo(steamLanguageAndCultureDictionary[language]);

            //Steamの言語をアプリケーションでも利用する
            try {
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
            }
            catch (Exception x)
            {
                MessageBox2.Show(x.Message, Resources.kErrorTitle);
                return false;
            }
            return true;
        }

        /// <summary>
        /// OSのバージョンチェック.
        /// </summary>
        private static bool IsSupportedOs()
        {
            Kernel32Methods.OsVersionInfoEx osv = default(Kernel32Methods.OsVersionInfoEx);
            osv.StructSize = Kernel32Methods.OsVersionInfoExSize;
            // Tries the extended structure size first and retries with the basic size if the call
            // fails; if both fail, the OS counts as unsupported.
            if (Kernel32Methods.GetVersionExA(ref osv) == 0)
            {
                osv.StructSize = Kernel32Methods.OsVersionInfoSize;
                if (Kernel32Methods.GetVersionExA(ref osv) == 0)
                {
                    return false;
                }
            }

            // Only NT-family platforms with a major version of 6 or higher pass; versions 4 and 5
            // fail, as do non-NT platforms.
            if (osv.PlatformId == Kernel32Methods.PlatformWin32NT && osv.MajorVersion != 4u)
            {
                // Windows 2000 / XP / Server 2003 はここでふるいにかける
                if (osv.MajorVersion == 5u)
                {
                    return false;
                }
                if (osv.MajorVersion >= 6u)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
