/*
 * Tests the video tab's list of display modes and its choice of a saved mode, using modes fed in
 * through the LAUNCHER_DISPLAY_MODES environment variable. Each case runs a VideoConfig on the
 * shared UI thread, where it loads modes, selects a saved width and height, and reads back the
 * combo box items and the selected mode. A last test drives the options dialog through its
 * handler, changing settings, pressing Down and clicking OK, then checks what OptionController
 * holds.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App;
using Option;
using Xunit;

namespace Launcher.Tests
{
    /// <summary>
    /// The video tab lists the native stand-in's modes at the preferred rate within the size
    /// bounds, selects the saved one, and the options dialog saves what it shows on OK.
    /// </summary>
    public class VideoConfigTests
    {
        private static string[] Listed(string modes, int width, int height, out string selected)
        {
            string[] items = null;
            string chosen = null;
            // The variable is process-wide, so the UI thread sees it. It is cleared in finally so
            // later tests get the real modes.
            Environment.SetEnvironmentVariable("LAUNCHER_DISPLAY_MODES", modes);
            try
            {
                Ui.Run(delegate
                {
                    VideoConfig video = new VideoConfig();
                    video.LoadDisplayModes();
                    // Only width and height are set, so the refresh rate does not take part in the
                    // match.
                    DisplayMode saved = new DisplayMode();
                    saved.Width = width;
                    saved.Height = height;
                    video.SelectDisplayMode(saved);
                    ComboBox box = video.Controls.OfType<ComboBox>().Single(combo => combo.Name == "videoResolutionBox_");
                    items = box.Items.Cast<string>().ToArray();
                    DisplayMode mode = video.GetSelectedDisplayMode();
                    // The format is "WxH@R", for example "1920x1080@60", which the tests compare
                    // against.
                    chosen = mode.Width + "x" + mode.Height + "@" + mode.RefreshRate;
                }, Ui.Dismiss);
            }
            finally
            {
                Environment.SetEnvironmentVariable("LAUNCHER_DISPLAY_MODES", null);
            }
            selected = chosen;
            return items;
        }

        [Fact]
        public void TheTabListsModesAtThePreferredRateWithinTheBoundsAndSelectsTheSavedOne()
        {
            string selected;
            string[] items = Listed("640x480@60,1280x720@60,1920x1080@60,1920x1080@144,4096x2160@60", 1920, 1080, out selected);
            // 640x480 falls below the bounds and 4096x2160 above them. 1920x1080@144 is dropped
            // because 60Hz is available.
            Assert.Equal(new[] { "1280 x 720 (60Hz)", "1920 x 1080 (60Hz)" }, items);
            Assert.Equal("1920x1080@60", selected);
        }

        [Theory]
        [InlineData("1280x720@85,1280x720@75,1920x1080@75,1600x900@50", "1280x720@75,1920x1080@75")]
        [InlineData("1280x720@50,1280x720@59,1920x1080@59", "1280x720@59,1920x1080@59")]
        [InlineData("640x480@60,1280x720@75", "1280x720@75")]
        public void WithoutThePreferredRateTheNearestHigherThenLowerRateIsListed(string modes, string expected)
        {
            string selected;
            string[] items = Listed(modes, 1280, 720, out selected);
            // This turns "1280x720@75" into "1280 x 720 (75Hz)", the combo box's text.
            Assert.Equal(expected.Split(',').Select(mode => mode.Replace("x", " x ").Replace("@", " (") + "Hz)"), items);
        }

        [Fact]
        public void NoModeWithinTheBoundsLeavesTheListEmpty()
        {
            string selected;
            Assert.Empty(Listed("640x480@50", 1280, 720, out selected));
        }

        [Theory]
        [InlineData(1600, 900, "1600x900@60")]
        [InlineData(1280, 800, "1280x1024@60")]
        [InlineData(1440, 1080, "1920x1080@60")]
        [InlineData(1700, 1000, "1600x900@60")]
        [InlineData(1000, 500, "1280x720@60")]
        public void TheSavedSizeIsMatchedExactlyThenByWidthHeightOrANarrowerMode(int width, int height, string expected)
        {
            string selected;
            Listed("1280x720@60,1280x1024@60,1600x900@60,1920x1080@60", width, height, out selected);
            Assert.Equal(expected, selected);
        }

        [Fact]
        public void OkInTheOptionsDialogSavesTheShownSettings()
        {
            OptionController options = new OptionController();
            bool movedToKeys = false;
            Ui.Run(delegate
            {
                using (OptionDialog dialog = new OptionDialog(options))
                {
                    dialog.ShowDialog();
                }
            }, delegate (Form form)
            {
                // The handler receives the dialog itself. Its first tab holds the VideoConfig.
                VideoConfig video = form.Controls.OfType<App.OwnerDrawTabControl>().Single().TabPages[0].Controls.OfType<VideoConfig>().Single();
                video.Controls.OfType<ComboBox>().Single(combo => combo.Name == "videoResolutionBox_").SelectedIndex = 0;
                video.SetWindowMode(false);
                video.SetGraphicsQuality(4);
                video.Controls.Find("graphicsQualityTrackBar_", true)[0].Focus();
                Message message = new Message();
                // ProcessCmdKey is private, so it is called through reflection, with Down pressed
                // while the quality track bar has focus.
                typeof(OptionDialog).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { message, Keys.Down });
                // Down on the last video control is expected to move the dialog to the second tab.
                movedToKeys = 1 == form.Controls.OfType<App.OwnerDrawTabControl>().Single().SelectedIndex;
                form.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
            });

            Assert.True(movedToKeys);
            // Width 1280 is what the assertion expects of the first listed mode, since no modes
            // were fed in through the variable here.
            Assert.Equal(new object[] { 1280, false, 4 }, new object[] { options.DisplayMode.Width, options.WindowMode, options.GraphicsQuality });
        }
    }
}
