using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App;
using Xunit;

namespace Launcher.Tests
{
    /// <summary>
    /// The launcher log, and the public calls that have no place in the program yet: each by a
    /// direct call.
    /// </summary>
    public class DirectCallTests
    {
        [Fact]
        public void TheLogWritesItsLinesAndRollsAFileGrownPastOneMebibyte()
        {
            string marker = Guid.NewGuid().ToString("N");
            string log = LauncherLog.GetLogPath();
            File.WriteAllText(log, new string('x', 1024 * 1024));
            typeof(LauncherLog).GetField("resolved", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);

            LauncherLog.LogWarning("first line " + marker);

            Assert.Equal(1024 * 1024, new FileInfo(Path.ChangeExtension(log, ".prev.txt")).Length);
            Assert.EndsWith("[WARN ] [t" + Thread.CurrentThread.ManagedThreadId + "] first line " + marker, File.ReadAllText(log).TrimEnd());
        }

        [Fact]
        public void TheFadeAnimatorDrawsACrossfadeFrameIntoThePictureBox()
        {
            Color middle = Color.Empty;
            Ui.Run(delegate
            {
                PictureBox box = new PictureBox { Width = 8, Height = 8 };
                FadeAnimator fade = new FadeAnimator { FirstImage = Filled(Color.Red), SecondImage = Filled(Color.Blue) };
                Assert.True(fade.Start(box, 1));
                Thread.Sleep(300);
                typeof(FadeAnimator).GetField("elapsed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fade, 10600.0);
                fade.OnTimerTick(null);
                middle = ((Bitmap)box.Image).GetPixel(4, 4);
                fade.Stop();
                fade.OnTimerTick(null);
                fade.OnTimerTick(null);
            }, Ui.Dismiss);
            Assert.InRange(middle.R, 20, 235);
            Assert.InRange(middle.B, 20, 235);
        }

        [Fact]
        public void ANavigateErrorHandlerCancelsTheNavigation()
        {
            bool cancelled = false;
            Ui.Run(delegate
            {
                using (BrowserControl browser = new BrowserControl())
                {
                    browser.AddNavigateErrorHandler(delegate (object sender, NavigateErrorEventArgs e) { e.Cancel = true; });
                    Type sinkType = typeof(BrowserControl).GetNestedType("DocumentEventSink", BindingFlags.NonPublic);
                    object[] args = { null, "http://127.0.0.1:8086/", "", 0, false };
                    sinkType.GetMethod("NavigateError").Invoke(Activator.CreateInstance(sinkType, browser), args);
                    cancelled = (bool)args[4];
                }
            }, Ui.Dismiss);
            Assert.True(cancelled);
        }

        [Fact]
        public void TheImageCanvasDrawsAnImageWithItsTransparentColourLeftOut()
        {
            ImageCanvas canvas = new ImageCanvas();
            canvas.ResetToImage(Filled(Color.Red));
            Bitmap overlay = Filled(Color.Magenta);
            overlay.SetPixel(0, 0, Color.Blue);
            canvas.DrawTransparentImageAt(0, 0, 8, 8, overlay, Color.Magenta);
            Bitmap result = (Bitmap)canvas.CanvasImage;
            Assert.Equal(Color.Blue.ToArgb(), result.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), result.GetPixel(5, 5).ToArgb());
        }

        [Fact]
        public void TheCheatStatusNamesAModifiedGameFirstThenARunningTool()
        {
            string tool = Path.Combine(Path.GetTempPath(), "wemod");
            File.Copy("/bin/sleep", tool, true);
            CheatDetector.EvaluateExecutable("/nonexistent/Game.exe");
            Assert.Equal("exe-unreadable", CheatDetector.GetStatus());
            using (Process running = Process.Start(tool, "5"))
            {
                Thread.Sleep(300);
                try
                {
                    Assert.Equal("tool:wemod", CheatDetector.GetStatus());
                    CheatDetector.DetectionResult warned = CheatDetector.EvaluateExecutable("/nonexistent/Game.exe");
                    Assert.True(warned.ShowsWarning && !warned.BlocksStart);
                    CheatDetector.EvaluateExecutable(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Game.exe"));
                    Assert.Equal("exe-modified", CheatDetector.GetStatus());
                }
                finally
                {
                    running.Kill();
                }
            }
        }

        [Fact]
        public void TheRequestSignatureIsTheHmacOfVersionUserAndHour()
        {
            string message = UpdateChecker.LauncherVersion + "|42|" + ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds / 3600);
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes("YOUR_SIGNING_KEY")))
            {
                string expected = BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(message))).Replace("-", "").ToLowerInvariant();
                Assert.Equal(expected, UpdateChecker.ComputeRequestSignature(42));
            }
        }

        private static Bitmap Filled(Color color)
        {
            Bitmap bitmap = new Bitmap(8, 8);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }
    }
}
