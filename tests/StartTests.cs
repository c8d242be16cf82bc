using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App;
using Xunit;

namespace Launcher.Tests
{
    /// <summary>
    /// Program.Main as the user starts it: each failed start check shows its message, otherwise
    /// the main window opens.
    /// </summary>
    public class StartTests
    {
        public StartTests()
        {
            // Restores the normal version answer, so a test that raised min_version does not stop
            // the next start.
            FakeService.Answer(200, "{\"min_version\": \"1.0.0.0\"}");
        }

        private static List<string> RunMain(Action<Form> handle)
        {
            // Main is not public, so reflection reaches it, and it is called with no arguments.
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            return Ui.Run(delegate { main.Invoke(null, null); }, handle);
        }

        [Fact]
        public void StartOpensTheMainWindowSignedIn()
        {
            string state = null;
            List<string> seen = RunMain(delegate (Form form)
            {
                DateTime end = DateTime.Now.AddSeconds(10);
                Control label = form.Controls.OfType<Label>().First();
                // DoEvents lets the window process its updates while the loop waits up to ten
                // seconds for the first Label's text to begin with "Signed in".
                while (DateTime.Now < end && !label.Text.StartsWith("Signed in"))
                {
                    Application.DoEvents();
                }
                state = label.Text;
                form.Close();
            });
            Assert.Equal(new[] { "kApplicationName: " }, seen);
            Assert.Equal("Signed in: 39734273_1", state);
        }

        [Fact]
        public void StartRefusesAModifiedGameAndAMissingOne()
        {
            string game = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Game.exe");
            List<string> seen = RunMain(delegate (Form form)
            {
                // Modal forms are the messages that the clicks raise, and they are dismissed; the
                // non-modal call is the main window itself.
                if (form.Modal)
                {
                    Ui.Dismiss(form);
                    return;
                }
                Button start = form.Controls.OfType<Button>().Single(button => button.Name == "startButton");
                DateTime end = DateTime.Now.AddSeconds(10);
                while (DateTime.Now < end && !start.Enabled)
                {
                    Application.DoEvents();
                }
                // The first click meets the modified game; the second, made after Game.exe is
                // moved away, meets the missing file, and the finally moves the file back for
                // later tests.
                start.PerformClick();
                File.Move(game, game + ".away");
                try
                {
                    start.PerformClick();
                }
                finally
                {
                    File.Move(game + ".away", game);
                }
                // The window must stay open after both refusals.
                Assert.False(form.IsDisposed);
                form.Close();
            });
            // The messages, in order: the startup message, the detector's own message, then the
            // not-found error.
            Assert.Equal(new[] { "kApplicationName: ", "kErrorTitle: " + CheatDetector.CurrentResult.Message, "kErrorTitle: kErrorNotFoundExeFormat" }, seen);
            Assert.True(CheatDetector.CurrentResult.BlocksStart);
            // A refused start must leave no launch data file beside the program.
            Assert.False(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "game-launch-data.bin")));
        }

        [Fact]
        public void ASecondInstanceOnlyShowsItsMessage()
        {
            // The first Main runs to the end before the second one starts.
            RunMain(delegate (Form form) { form.Close(); });
            List<string> seen = new List<string>();
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Exception error = null;
            Thread second = new Thread(delegate ()
            {
                // The second Main runs on its own thread. A WinForms timer on that thread
                // describes and dismisses the open forms every 100 ms, because the message comes
                // up while Main is still running.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        seen.Add(Ui.Describe(form));
                        Ui.Dismiss(form);
                    }
                };
                timer.Start();
                try { main.Invoke(null, null); }
                catch (Exception e) { error = e; }
            });
            second.Start();
            // Join limits the wait to 30 seconds, and error holds anything Main threw so that the
            // test thread can assert on it.
            Assert.True(second.Join(TimeSpan.FromSeconds(30)));
            Assert.Null(error);
            // Distinct folds the repeats that appear when the same form is seen on more than one
            // tick.
            Assert.Equal(new[] { "kErrorTitle: XXXXX00194" }, seen.Distinct());
        }

        [Theory]
        [InlineData("FRENCH", true, "fr-FR")]
        [InlineData("klingon", false, "")]
        public void TheGameLanguageSetsTheUiCulture(string language, bool known, string culture)
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                // "FRENCH" sets fr-FR and returns true; an unknown name returns false and leaves
                // InvariantCulture, whose Name is empty.
                Assert.Equal(known, Program.TrySetCulture(language));
                Assert.Equal(culture, Thread.CurrentThread.CurrentUICulture.Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        [Theory]
        [InlineData("LAUNCHER_OS_VERSION", "5.1.2600", "XXXXX00239")]
        [InlineData("LAUNCHER_STEAM_RUNNING", "0", "XXXXX00196")]
        [InlineData("LAUNCHER_STEAM_INIT", "0", "XXXXX00023")]
        [InlineData("LAUNCHER_STEAM_LOGGED_ON", "0", "XXXXX00023")]
        public void AFailedStartCheckShowsItsMessageAndNoWindow(string setting, string value, string message)
        {
            // Each variable makes one start check fail; the two Steam sign-on settings share one
            // message.
            Environment.SetEnvironmentVariable(setting, value);
            try
            {
                // Exactly one message is seen, which shows that no main window opened after it.
                Assert.Equal(new[] { "kErrorTitle: " + message }, RunMain(Ui.Dismiss));
            }
            finally
            {
                Environment.SetEnvironmentVariable(setting, null);
            }
        }

        [Fact]
        public void AnOutdatedLauncherShowsTheServersMessageAndStops()
        {
            FakeService.Answer(200, "{\"min_version\": \"9.0.0.0\", \"message\": \"too old\", \"url\": \"http://127.0.0.1/get\"}");
            List<string> seen = RunMain(Ui.Dismiss);
            Assert.Equal(new[] { "kApplicationName: too old" + Environment.NewLine + "http://127.0.0.1/get" }, seen);
        }
    }
}
