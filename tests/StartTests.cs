using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
            FakeService.Answer(200, "{\"min_version\": \"1.0.0.0\"}");
        }

        private static List<string> RunMain(Action<Form> handle)
        {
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

        [Theory]
        [InlineData("LAUNCHER_OS_VERSION", "5.1.2600", "XXXXX00239")]
        [InlineData("LAUNCHER_STEAM_RUNNING", "0", "XXXXX00196")]
        [InlineData("LAUNCHER_STEAM_INIT", "0", "XXXXX00023")]
        [InlineData("LAUNCHER_STEAM_LOGGED_ON", "0", "XXXXX00023")]
        public void AFailedStartCheckShowsItsMessageAndNoWindow(string setting, string value, string message)
        {
            Environment.SetEnvironmentVariable(setting, value);
            try
            {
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
