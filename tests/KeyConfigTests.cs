/*
 * Drives the key settings panel the way a user would: the tests call its private mouse-down and
 * key-down handlers through reflection, then read the bindings back through SaveKeyConf. Show
 * builds and loads a fresh panel first, and every other helper works on that panel. Each test runs
 * its steps inside Ui.Run, with Ui.Dismiss as the form handler, and checks the list of strings
 * that Ui.Run returns. Two left clicks put a row into capture, and the next key or click on that
 * row is the input under test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App;
using Xunit;
using ControlMode = App.ControlMode;

namespace Launcher.Tests
{
    /// <summary>
    /// The key settings panel: a row clicked twice captures the next key or mouse button, what it
    /// must not take is rejected with a message, and SaveKeyConf writes the keys back.
    /// </summary>
    public class KeyConfigTests
    {
        /// <summary>
        /// The one entry that the rejection theory expects in the list Ui.Run returns, whatever the
        /// rejected input was.
        /// </summary>
        private const string Rejected = "kApplicationName: XXXXX00035";

        /// <summary>
        /// Show sets this field and every helper reads it, so Show must run before any Row, Click,
        /// Press or Saved call.
        /// </summary>
        private KeyConfig panel;

        /// <summary>
        /// Returns what saving gives right after the mode's defaults are loaded, so the rejection
        /// theory can use it as the picture of the panel before any input.
        /// </summary>
        private KeyConfData Show(ControlMode mode)
        {
            panel = new KeyConfig();
            panel.ChangeCallback = delegate { };
            panel.SetMode(mode);
            panel.LoadKeyConf(new KeyConfData(mode));
            return Saved();
        }

        private KeyConfData Saved()
        {
            // The kCross defaults passed in are only a starting object; the last test shows that
            // SaveKeyConf overwrites even fields the shown layout does not display.
            KeyConfData data = new KeyConfData(ControlMode.kCross);
            panel.SaveKeyConf(ref data);
            return data;
        }

        private Button Row(ItemKind kind)
        {
            // A row is the Button whose Name is the numeric value of its ItemKind; Single throws
            // if no button, or more than one, has that name.
            return panel.Controls.OfType<Button>().Single(button => button.Name == ((int)kind).ToString());
        }

        private void Handle(string handler, Control sender, EventArgs e)
        {
            // GetMethod returns null for a handler name that does not exist, and the Invoke on it
            // then throws, so a renamed handler breaks every test here.
            typeof(KeyConfig).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { sender, e });
        }

        private void Capture(ItemKind kind)
        {
            // After one left click the row shows the selected colour, as the first test checks;
            // the second click starts the capture.
            Click(kind, MouseButtons.Left);
            Click(kind, MouseButtons.Left);
        }

        private void Click(ItemKind kind, MouseButtons button)
        {
            Handle("OnKeyButtonMouseDown", Row(kind), new MouseEventArgs(button, 1, 0, 0, 0));
        }

        private void Press(ItemKind kind, Keys key)
        {
            Handle("OnKeyButtonKeyDown", Row(kind), new KeyEventArgs(key));
        }

        [Fact]
        public void AKeyPressedOnACapturingRowIsBoundAndLeavesTheOtherRows()
        {
            KeyConfData saved = null;
            Color selected = Color.Empty;
            List<string> seen = Ui.Run(delegate
            {
                Show(ControlMode.kCross);
                Click(ItemKind.MoveFront, MouseButtons.Left);
                selected = Row(ItemKind.MoveFront).BackColor;
                Click(ItemKind.MoveFront, MouseButtons.Left);
                Press(ItemKind.MoveFront, Keys.S);
                saved = Saved();
            }, Ui.Dismiss);

            Assert.Empty(seen);
            Assert.Equal(Color.FromArgb(63, 63, 63), selected);
            // 'S' is stored as its character code 83 in MoveFront, and MoveBack is expected at 0,
            // so the key ends up held by one row only.
            Assert.Equal(new[] { (int)'S', 0 }, new[] { saved.MoveFront, saved.MoveBack });
            Assert.Equal("XXXXX00133", Row(ItemKind.SkillChangeMouse).Text);
        }

        [Fact]
        public void AMouseButtonBindsToAnActionRowAndLeavesTheRowThatHadIt()
        {
            KeyConfData saved = null;
            Ui.Run(delegate
            {
                Show(ControlMode.kCross);
                Capture(ItemKind.SuperAction);
                Click(ItemKind.SuperAction, MouseButtons.Right);
                saved = Saved();
            }, Ui.Dismiss);

            // SuperAction takes the right button as MouseInput.MouseRight, and GuardShot is
            // expected at 0 afterwards.
            Assert.Equal(new[] { (int)MouseInput.MouseRight, 0 }, new[] { saved.SuperAction, saved.GuardShot });
            Assert.Equal("XXXXX00068", Row(ItemKind.SuperAction).Text);
        }

        [Theory]
        [InlineData(ControlMode.kCross, ItemKind.SuperAction, Keys.F11, MouseButtons.None)]
        [InlineData(ControlMode.kCross, ItemKind.SuperAction, Keys.Oem1, MouseButtons.None)]
        [InlineData(ControlMode.kCross, ItemKind.SuperAction, Keys.None, MouseButtons.Left)]
        [InlineData(ControlMode.kCross, ItemKind.MoveFront, Keys.None, MouseButtons.Right)]
        [InlineData(ControlMode.kStandard, ItemKind.SuperAction, Keys.ShiftKey, MouseButtons.None)]
        [InlineData(ControlMode.kStandard, ItemKind.SuperAction, Keys.Space, MouseButtons.None)]
        public void ARejectedInputShowsTheMessageAndBindsNothing(ControlMode mode, ItemKind kind, Keys key, MouseButtons button)
        {
            // Keys.None in the key column marks a case that clicks with the given mouse button
            // instead of pressing a key.
            KeyConfData before = null;
            KeyConfData after = null;
            List<string> seen = Ui.Run(delegate
            {
                before = Show(mode);
                Capture(kind);
                if (Keys.None != key)
                {
                    Press(kind, key);
                }
                else
                {
                    Click(kind, button);
                }
                after = Saved();
            }, Ui.Dismiss);

            Assert.Equal(new[] { Rejected }, seen);
            // Comparing the serialized JSON from before and after covers every field at once, not
            // only the captured row.
            Assert.Equal(JsonStore<KeyConfData>.Serialize(before), JsonStore<KeyConfData>.Serialize(after));
        }

        [Fact]
        public void ShiftIsBoundAsTheSideThatIsHeldDown()
        {
            KeyConfData saved = null;
            Ui.Run(delegate
            {
                Show(ControlMode.kCross);
                Capture(ItemKind.SuperAction);
                // xdotool holds left Shift for two seconds while the loop polls GetAsyncKeyState
                // every 50 ms, up to 40 times (about the same two seconds). The generic ShiftKey
                // press is therefore sent while the left side reads as down.
                using (Process holdShift = Process.Start("xdotool", "keydown Shift_L sleep 2 keyup Shift_L"))
                {
                    for (int wait = 0; wait < 40 && 0 == NativeKeys.GetAsyncKeyState((int)Keys.LShiftKey); wait++)
                    {
                        Thread.Sleep(50);
                    }
                    Press(ItemKind.SuperAction, Keys.ShiftKey);
                    holdShift.WaitForExit();
                }
                saved = Saved();
            }, Ui.Dismiss);

            // The generic ShiftKey is stored as LShiftKey, the side that was held.
            Assert.Equal((int)Keys.LShiftKey, saved.SuperAction);
        }

        [Fact]
        public void SavingWritesTheLayoutDefaultsForActionsTheLayoutHides()
        {
            KeyConfData saved = null;
            Ui.Run(delegate
            {
                Show(ControlMode.kStandard);
                // The target starts with the kCross defaults, and Action and SkillA are set to
                // 999, so any value left unwritten would show.
                KeyConfData data = new KeyConfData(ControlMode.kCross);
                data.Action = 999;
                data.SkillA = 999;
                panel.SaveKeyConf(ref data);
                saved = data;
            }, Ui.Dismiss);

            // Both 999s are replaced, Action by 256 and SkillA by 0; the 0 matches the kStandard
            // SkillA default that OptionsFileTests asserts.
            Assert.Equal(new[] { 256, 0 }, new[] { saved.Action, saved.SkillA });
        }
    }
}
