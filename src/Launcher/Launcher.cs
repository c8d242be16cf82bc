using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App;
using Launcher.Properties;
using Option;

namespace Launcher
{
    /// <summary>
    /// The launcher's main window: title picture, signboard, sign-in state, Start and Options.
    /// </summary>
    public class Launcher : Form
    {
        private OptionController options = new OptionController();
        private string optionFileName;
        private string optionFilePath;
        private BrowzDoc signboard = new BrowzDoc();
        private Label signInState = new Label();
        private Button startButton = new Button();
        private Button optionsButton = new Button();

        public Launcher()
        {
            Text = Resources.kApplicationName;
            Icon = Resources.icon_title;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ClientSize = new Size(800, 560);
            BackColor = Color.FromArgb(37, 37, 37);
            ForeColor = Color.FromArgb(255, 102, 0);

            PictureBox title = new PictureBox();
            title.Image = Resources.pict_title;
            title.SizeMode = PictureBoxSizeMode.StretchImage;
            title.Bounds = new Rectangle(0, 0, 800, 180);
            Controls.Add(title);

            Panel placeholder = new Panel();
            placeholder.Bounds = new Rectangle(10, 190, 780, 300);
            Controls.Add(placeholder);
            signboard.AddTo(this, placeholder);
            signboard.Navigate(Resources.kSignboardURL);

            signInState.Bounds = new Rectangle(10, 510, 440, 30);
            signInState.TextAlign = ContentAlignment.MiddleLeft;
            signInState.Text = "Signing in...";
            Controls.Add(signInState);

            optionsButton.Name = "optionsButton";
            optionsButton.Text = "Options";
            optionsButton.Bounds = new Rectangle(470, 505, 150, 40);
            optionsButton.Click += delegate { ShowOptions(); };
            Controls.Add(optionsButton);

            startButton.Name = "startButton";
            startButton.Text = "Start";
            startButton.Bounds = new Rectangle(640, 505, 150, 40);
            startButton.Enabled = false;
            startButton.Click += delegate { StartGame(); };
            Controls.Add(startButton);

            LoadOptions();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            new AuthSession(OnSignedIn).Start();
        }

        private void OnSignedIn(AuthSession.AuthOutcome outcome, PolluxUserID userId)
        {
            if (IsDisposed)
            {
                return;
            }
            bool signedIn = AuthSession.AuthOutcome.POLLUX_HTTP_RES_SUCCESS == outcome;
            signInState.Text = signedIn ? "Signed in: " + userId.ToString() : "Sign-in failed: " + outcome.ToString();
            startButton.Enabled = signedIn;
        }

        /// <summary>
        /// Loads the options from Steam Cloud, else from the user data folder; with neither the
        /// defaults stay.
        /// </summary>
        private void LoadOptions()
        {
            optionFileName = LauncherNative.LoadString(256, LauncherDll.HW_RSTRING_FILE_NAME_LAUNCHER_OPTION);
            string path = "";
            optionFilePath = LauncherNative.TryGetUserFilePath(ref path, optionFileName) ? path : null;
            if (!options.DeserializeOptionsFromRemoteStorage(optionFileName) && null != optionFilePath)
            {
                options.DeserializeOptions(optionFilePath);
            }
        }

        private void ShowOptions()
        {
            using (OptionDialog dialog = new OptionDialog(options))
            {
                if (DialogResult.OK != dialog.ShowDialog(this))
                {
                    return;
                }
            }
            if (null != optionFilePath)
            {
                options.SaveOptions(optionFilePath);
            }
            options.ExportOptions(optionFileName);
        }

        /// <summary>
        /// Starts the game with the options unless its exe is missing or was modified.
        /// </summary>
        private void StartGame()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Resources.kExeFilePath);
            if (!File.Exists(exe))
            {
                MessageBox2.Show(string.Format(Resources.kErrorNotFoundExeFormat, exe), Resources.kErrorTitle);
                return;
            }
            CheatDetector.DetectionResult check = CheatDetector.EvaluateExecutable(exe);
            if (check.BlocksStart)
            {
                MessageBox2.Show(check.Message, Resources.kErrorTitle);
                return;
            }
            if (check.ShowsWarning)
            {
                MessageBox2.Show(check.Message, Resources.kApplicationName);
            }
            if (LauncherNative.CreateProcessWithEncodedData(exe, Encoding.UTF8.GetBytes(options.SerializeOptions())))
            {
                Close();
            }
        }
    }
}
