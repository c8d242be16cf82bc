/*
 * Owns one OptionInfo and exposes its launcher configuration as flat properties, each of which
 * reads or writes optionInfo.Configuration directly. The settings start as built-in defaults.
 * DeserializeOptions and DeserializeOptionsFromRemoteStorage replace them wholesale by passing the
 * JsonStore result through LoadFrom. LoadFrom asks the user for a control mode when the loaded
 * data leaves it kUnknown, then merges default keys. SaveOptions and ExportOptions write the
 * current object to a file or to remote storage, and SerializeOptions returns it as a string.
 */
using System.Runtime.Serialization;
using Launcher;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// オプションメニューの制御.
    ///
    /// 起動設定の状態を管理する.
    /// </summary>
    public class OptionController
    {
        /// <summary>
        /// 起動設定情報.
        /// </summary>
        private OptionInfo optionInfo;

        public OptionController()
        {
            Initialize();
        }

        /// <summary>
        /// デシリアライズ.
        /// </summary>
        [OnDeserializing]
        public void InitializeOnDeserializing(StreamingContext context)
        {
            // The serializer does not run the constructor, so this hook gives optionInfo its
            // defaults before any members are read.
            Initialize();
        }

        /// <summary>
        /// オプション情報の初期化.
        /// </summary>
        private void Initialize()
        {
            optionInfo = new OptionInfo();
        }

        #region アクセサー
        /// <summary>
        /// アプリケーションウィンドウ表示状態.
        /// </summary>
        public bool WindowMode
        {
            get { return optionInfo.Configuration.WindowMode; }
            set { optionInfo.Configuration.WindowMode = value; }
        }

        /// <summary>
        /// フルスクリーン解像度.
        /// </summary>
        public DisplayMode DisplayMode
        {
            get { return optionInfo.Configuration.DisplayMode; }
            set { optionInfo.Configuration.DisplayMode = value; }
        }

        /// <summary>
        /// 垂直同期信号（VSync）状態.
        /// </summary>
        public bool VsyncMode
        {
            get { return optionInfo.Configuration.VsyncMode; }
            set { optionInfo.Configuration.VsyncMode = value; }
        }

        /// <summary>
        /// グラフィック品質状態.
        /// </summary>
        public int GraphicsQuality
        {
            get { return optionInfo.Configuration.GraphicsQuality; }
            set { optionInfo.Configuration.GraphicsQuality = value; }
        }

        /// <summary>
        /// ゲームパッド情報の表示状態の取得.
        /// </summary>
        /// <remarks>
        /// ゲームパッド情報の隠蔽指定を反転して返す.
        /// </remarks>
        public bool GamePadInfoShown()
        {
            // The stored flag means hidden, so the value is inverted both here and in the setter
            // overload.
            return !optionInfo.Configuration.HideGamePadInfo;
        }

        /// <summary>
        /// ゲームパッド情報の表示状態の設定.
        /// </summary>
        /// <param name="value">ゲームパッド情報の表示状態.</param>
        public void GamePadInfoShown(bool value)
        {
            optionInfo.Configuration.HideGamePadInfo = !value;
        }

        /// <summary>
        /// マウス感度.
        /// </summary>
        public int MouseSensitivity
        {
            get { return optionInfo.Configuration.MouseSensitivity; }
            set { optionInfo.Configuration.MouseSensitivity = value; }
        }

        /// <summary>
        /// スキル選択中のスクロール操作の向き.
        /// </summary>
        public ScrollDirection SkillScrollDirection
        {
            get { return optionInfo.Configuration.SkillScrollDirection; }
            set { optionInfo.Configuration.SkillScrollDirection = value; }
        }

        /// <summary>
        /// 操作モード.
        /// </summary>
        public ControlMode ControlMode
        {
            get { return optionInfo.Configuration.ControlMode; }
            set { optionInfo.Configuration.ControlMode = value; }
        }

        /// <summary>
        /// キーの構成情報.
        /// </summary>
        public KeyConfData KeyConf
        {
            get { return optionInfo.Configuration.KeyConf; }
            set { optionInfo.Configuration.KeyConf = value; }
        }
        #endregion
        #region その他メソッド
        /// <summary>
        /// ファイルから読み込む.
        /// </summary>
        /// <param name="source">読み込み元.</param>
        public bool DeserializeOptions(string source)
        {
            // Whatever JsonStore returns goes to LoadFrom; a null result leaves the current
            // options in place and returns false.
            return LoadFrom(JsonStore<OptionInfo>.LoadFromFile(source));
        }

        /// <summary>
        /// リモートストレージから読み込む.
        /// </summary>
        /// <param name="source">読み込み元.</param>
        public bool DeserializeOptionsFromRemoteStorage(string source)
        {
            return LoadFrom(JsonStore<OptionInfo>.LoadFromRemoteStorage(source));
        }

        /// <summary>
        /// 読み込んだ起動設定の適用.
        /// </summary>
        /// <param name="loaded">読み込んだ起動設定.</param>
        private bool LoadFrom(OptionInfo loaded)
        {
            if (loaded == null) {
                LauncherLog.LogWarning("OptionCtrl.LoadFrom: nothing deserialized; keeping built-in defaults.");
                return false;
            }
            // The loaded object replaces the current one entirely; nothing from the previous
            // options is kept.
            optionInfo = loaded;
            LauncherLog.LogInfo("OptionCtrl.LoadFrom: " + DescribeOptions(optionInfo));

            // 操作モードが kUnknown の場合はダイアログを表示して操作モードを尋ねる.
            if (ControlMode.kUnknown == optionInfo.Configuration.ControlMode)
            {
                LauncherLog.LogInfo("OptionCtrl.LoadFrom: control mode is kUnknown, prompting for a control system.");
                DialogResult result = MessageBox2.Show(Launcher.Properties.Resources.XXXXX00275, Launcher.Properties.Resources.kApplicationName, MessageBoxButtons.YesNo);
                LauncherLog.LogInfo("OptionCtrl.LoadFrom: prompt answered " + result.ToString() + ".");
                // Yes picks kStandard and replaces all keys with its defaults; No picks kCross and
                // keeps the loaded keys as they are.
                if (DialogResult.Yes == result) {
                    optionInfo.Configuration.ControlMode = ControlMode.kStandard;
                    LauncherLog.LogInfo("OptionCtrl.LoadFrom: resetting keys to the kStandard defaults.");
                    // キーコンフィグをすべてデフォルトにする
                    optionInfo.Configuration.KeyConf.LoadKeys(optionInfo.Configuration.ControlMode);
                }
                else {
                    optionInfo.Configuration.ControlMode = ControlMode.kCross;
                }
            }

            // 新しいデフォルトキーコンフィグの適応
            LauncherLog.LogInfo("OptionCtrl.LoadFrom: merging new default keys for " + optionInfo.Configuration.ControlMode.ToString() + ".");
            // Runs on every successful load, after any prompt, so the merge uses the final control
            // mode whichever branch set it.
            optionInfo.Configuration.KeyConf.MergeDefaults(optionInfo.Configuration.ControlMode);
            LauncherLog.LogInfo("OptionCtrl.LoadFrom: options loaded.");
            return true; // 正常に完了
        }

        // 保存ファイルから読み込んだ構成の要約（障害調査用）.
        private static string DescribeOptions(OptionInfo options)
        {
            ConfigurationByLauncher config = options.Configuration;
            // Returns a description instead of throwing, so the log line is still written for
            // incomplete data.
            if (config == null) {
                return "Config=NULL -- saved file has no \"ConfigurationByLauncher\"; the next statement will throw.";
            }
            string keyConf = (config.KeyConf == null)
                ? "NULL -- saved file has no \"KeyConf\"; ResetToDefaultKey/SetDefaultKeyToNewKey will throw"
                : "ok";
            // Logs the mode both by name and as its stored integer, so an undefined number from
            // the file still shows up.
            return "Config=ok ControlMode=" + config.ControlMode.ToString() + " (" + ((int)config.ControlMode).ToString() + ") KeyConf=" + keyConf;
        }
        /// <summary>
        /// Serializeの出力処理.
        /// </summary>
        public bool SaveOptions(string destination)
        {
            // SaveToFile and SaveToRemoteStorage are separate JsonStore entry points, matching the two
            // load methods.
            return JsonStore<OptionInfo>.SaveToFile(destination, optionInfo);
        }
        public bool ExportOptions(string destination)
        {
            // Writes the same data as SaveOptions, through the remote-storage entry point instead
            // of a local file.
            return JsonStore<OptionInfo>.SaveToRemoteStorage(destination, optionInfo);
        }

        /// <summary>
        /// The whole options as JSON, handed to the game when it starts.
        /// </summary>
        public string SerializeOptions()
        {
            return JsonStore<OptionInfo>.Serialize(optionInfo);
        }
        #endregion
    }
}
