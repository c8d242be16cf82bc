/*
 * Covers OptionController's save and load, and KeyConfData's defaults. Files are written with
 * SaveOptions to the user folder and with ExportOptions to Steam Cloud, or are built by
 * WriteEncoded from edited JSON to imitate older files. An older file without ControlMode must
 * bring up one prompt whose answer picks the mode and the keys. An older file without two key
 * fields must get those keys from the defaults unless another row already holds them. Each test
 * starts in fresh folders, with path pointing at LauncherOption.dat inside them.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App;
using Xunit;
using ControlMode = App.ControlMode;

namespace Launcher.Tests
{
    /// <summary>
    /// OptionController's load and save, the control-mode prompt for older files, and the default
    /// keys that KeyConfData gives and merges.
    /// </summary>
    public class OptionsFileTests
    {
        /// <summary>
        /// The constructor fills this field by ref, which C# allows for a readonly field only
        /// inside a constructor.
        /// </summary>
        private readonly string path = "";

        public OptionsFileTests()
        {
            StubFolders.UseFresh();
            LauncherNative.TryGetUserFilePath(ref path, "LauncherOption.dat");
        }

        [Fact]
        public void SavedOptionsLoadBackFromSteamCloudAndTheUserFolder()
        {
            OptionController saved = new OptionController();
            saved.WindowMode = false;
            saved.GraphicsQuality = 1;
            saved.ControlMode = ControlMode.kCross;
            saved.KeyConf.MoveFront = 'Y';
            Assert.True(saved.SaveOptions(path));
            Assert.True(saved.ExportOptions("LauncherOption.dat"));

            OptionController fromCloud = new OptionController();
            Assert.True(fromCloud.DeserializeOptionsFromRemoteStorage("LauncherOption.dat"));
            OptionController fromFolder = new OptionController();
            Assert.True(fromFolder.DeserializeOptions(path));

            foreach (OptionController loaded in new[] { fromCloud, fromFolder })
            {
                Assert.False(loaded.WindowMode);
                Assert.Equal(1, loaded.GraphicsQuality);
                Assert.Equal(ControlMode.kCross, loaded.ControlMode);
                Assert.Equal('Y', loaded.KeyConf.MoveFront);
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes, ControlMode.kStandard, 'W')]
        [InlineData(DialogResult.No, ControlMode.kCross, 'Y')]
        public void AFileWithoutControlModeAsksOnce(DialogResult answer, ControlMode mode, char moveFront)
        {
            OptionController saved = new OptionController();
            saved.KeyConf.MoveFront = 'Y';
            // The removal works only if a default controller serializes exactly "ControlMode":0,
            // with a field after it; if that text is not there, Replace changes nothing and no
            // prompt is expected to appear.
            string json = saved.SerializeOptions().Replace("\"ControlMode\":0,", "");
            WriteEncoded(json);

            OptionController loaded = new OptionController();
            // Ui.Answer replies to the prompt with the theory's DialogResult.
            List<string> seen = Ui.Run(delegate { loaded.DeserializeOptions(path); }, delegate (Form form) { Ui.Answer(form, answer); });

            Assert.Equal(new[] { "kApplicationName: XXXXX00275" }, seen);
            // Yes gives kStandard with 'W' for MoveFront, and No gives kCross and keeps the 'Y'
            // that was saved, so the answer decides both the mode and the keys.
            Assert.Equal(mode, loaded.ControlMode);
            Assert.Equal(moveFront, loaded.KeyConf.MoveFront);
        }

        [Fact]
        public void KeysMissingFromAnOlderFileTakeTheDefaultsUnlessTaken()
        {
            OptionController saved = new OptionController();
            saved.ControlMode = ControlMode.kCross;
            saved.KeyConf = new KeyConfData(ControlMode.kCross);
            saved.KeyConf.GameMenu = 'M';
            // 77 is 'M' and 86 is 'V', the kCross defaults for MapMenu and VoiceMacro; both
            // entries are cut out of the JSON.
            WriteEncoded(saved.SerializeOptions().Replace("\"MapMenu\":77,", "").Replace("\"VoiceMacro\":86,", ""));

            OptionController loaded = new OptionController();
            Assert.True(loaded.DeserializeOptions(path));

            // MapMenu's default 'M' was already given to GameMenu, so MapMenu stays 0, while the
            // free 'V' goes to VoiceMacro.
            Assert.Equal(0, loaded.KeyConf.MapMenu);
            Assert.Equal('V', loaded.KeyConf.VoiceMacro);
        }

        [Fact]
        public void DefaultKeysFollowTheControlModeAndTheFrenchLayout()
        {
            KeyConfData cross = new KeyConfData(ControlMode.kCross);
            KeyConfData standard = new KeyConfData(ControlMode.kStandard);
            // kCross puts SkillA on '3' and ChangeSkillA1 on 97; kStandard leaves SkillA at 0 and
            // puts ChangeSkillA1 on '1'.
            Assert.Equal(new[] { (int)'3', 97 }, new[] { cross.SkillA, cross.ChangeSkillA1 });
            Assert.Equal(new[] { 0, (int)'1' }, new[] { standard.SkillA, standard.ChangeSkillA1 });

            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            // The defaults depend on the UI culture at the time they are built, so the culture is
            // switched before construction and restored in finally so other tests keep the
            // original.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            try
            {
                KeyConfData azerty = new KeyConfData(ControlMode.kStandard);
                // Under fr-FR, kStandard moves forward with Z, moves left with Q and resets the
                // camera with A, and kCross also moves forward with Z.
                Assert.Equal(new[] { (int)'Z', 'Q', 'A' }, new[] { azerty.MoveFront, azerty.MoveLeft, azerty.CameraReset });
                Assert.Equal('Z', new KeyConfData(ControlMode.kCross).MoveFront);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        private void WriteEncoded(string json)
        {
            // Uses the same chain the store writes with (sign, then encode, then a raw write), so
            // the hand-edited JSON loads as a valid file.
            Assert.True(LauncherNative.WriteFile(path, LauncherNative.EncodeBuffer(LauncherNative.SignData(Encoding.UTF8.GetBytes(json)))));
        }
    }
}
