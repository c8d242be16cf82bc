/*
 * Holds the launcher settings handed to the game, as a data contract whose private fields are
 * serialized under fixed JSON names. Both construction and deserialization start from SetDefaults,
 * which parses the defaults from resource strings. Deserialization then marks the control mode
 * kUnknown, so data without one can be told apart from a saved kStandard. Most properties pass
 * straight through to their fields, except that the scroll direction is stored as a bool and the
 * control mode as an int.
 */
using System.Runtime.Serialization;
using App;
using Launcher.Properties;

namespace Launcher
{
    /// <summary>
    /// ゲーム側で必要な起動設定情報.
    /// </summary>
    [DataContract]
    public class ConfigurationByLauncher
    {
        /// <summary>
        /// ログイン指定の設定.
        /// </summary>
        [DataMember(Name = "AutoSignin")]
        private bool autoSignin;
        /// <summary>
        /// ウィンドウ表示指定の設定.
        /// </summary>
        [DataMember(Name = "WindowMode")]
        private bool windowMode;
        /// <summary>
        /// フルスクリーン時の解像度の設定.
        /// </summary>
        [DataMember(Name = "DisplayMode")]
        private DisplayMode displayMode;

        /// <summary>
        /// 垂直同期信号（VSync）指定の設定.
        /// </summary>
        [DataMember(Name = "VsyncMode")]
        private bool vsyncMode;

        /// <summary>
        /// グラフィック品質指定の設定.
        /// </summary>
        [DataMember(Name = "GraphicsQuality")]
        private int graphicsQuality;

        /// <summary>
        /// ゲームパッド情報の表示／非表示指定の設定.
        /// </summary>
        [DataMember(Name = "HideGamePadInfo")]
        private bool hideGamePadInfo;

        /// <summary>
        /// マウスの感度指定の設定.
        /// </summary>
        [DataMember(Name = "MouseSensitivity")]
        private int mouseSensitivity;

        /// <summary>
        /// スキル選択中のスクロールの操作の向き指定の設定.
        /// </summary>
        [DataMember(Name = "SkillScrollDirection")]
        private bool skillScrollReversed;

        /// <summary>
        /// 操作の種類指定.
        /// </summary>
        [DataMember(Name = "ControlMode")]
        private int controlMode;

        /// <summary>
        /// キーの構成値.
        /// </summary>
        [DataMember(Name = "KeyConf")]
        private KeyConfData keyConf;

        /// <summary>
        /// コンストラクタです.
        /// </summary>
        public ConfigurationByLauncher()
        {
            SetDefaults();
        }

        /// <summary>
        /// デシリアライズ.
        /// </summary>
        [OnDeserializing]
        public void ApplyDefaultsOnDeserializing(StreamingContext context)
        {
            // DataContractSerializer does not call the constructor, so without this hook every
            // field absent from the data would be zero or null instead of its default.
            SetDefaults();                // 現状値を初期化する
            // Set after SetDefaults, so the key configuration still starts with kStandard defaults
            // while the mode itself reads kUnknown until the data supplies one.
            ControlMode = ControlMode.kUnknown;
        }

        /// <summary>
        /// デフォルトで指定するパラメータを初期化します.
        /// </summary>
        private void SetDefaults()
        {
            // Each resource string must parse as a bool or an int; a malformed one throws
            // FormatException here.
            autoSignin = bool.Parse(Resources.kDefaultAutoSignin);
            windowMode = bool.Parse(Resources.kDefaultWindowMode);
            displayMode = new DisplayMode();
            vsyncMode = bool.Parse(Resources.kDefaultVsyncMode);
            graphicsQuality = int.Parse(Resources.kGraphicsQualityDefaultValue);
            hideGamePadInfo = bool.Parse(Resources.kDefaultHideGamePad);
            mouseSensitivity = int.Parse(Resources.kMouseSensitivityDefaultValue);
            SkillScrollDirection = ScrollDirection.kVertical;
            ControlMode = ControlMode.kStandard;
            // Built after ControlMode is set, so the default keys match kStandard.
            keyConf = new KeyConfData(ControlMode);
        }

        #region アクセサー

        /// <summary>
        /// 自動ログイン指定.
        /// </summary>
        public bool AutoSignin
        {
            get { return autoSignin; }
            set { autoSignin = value; }
        }

        /// <summary>
        /// ウィンドウ表示指定.
        /// </summary>
        public bool WindowMode
        {
            get { return windowMode; }
            set { windowMode = value; }
        }

        /// <summary>
        /// フルスクリーン時の解像度.
        /// </summary>
        public DisplayMode DisplayMode
        {
            get { return displayMode; }
            set { displayMode = value; }
        }

        /// <summary>
        /// 垂直同期信号（VSync）指定.
        /// </summary>
        public bool VsyncMode
        {
            get { return vsyncMode; }
            set { vsyncMode = value; }
        }

        /// <summary>
        /// グラフィック品質指定.
        /// </summary>
        public int GraphicsQuality
        {
            get { return graphicsQuality; }
            set { graphicsQuality = value; }
        }

        /// <summary>
        /// ゲームパッド情報の隠蔽指定.
        /// </summary>
        public bool HideGamePadInfo
        {
            get { return hideGamePadInfo; }
            set { hideGamePadInfo = value; }
        }

        /// <summary>
        /// マウス感度.
        /// </summary>
        public int MouseSensitivity
        {
            get { return mouseSensitivity; }
            set { mouseSensitivity = value; }
        }

        /// <summary>
        /// スクロール操作の向き指定.
        /// </summary>
        public ScrollDirection SkillScrollDirection
        {
            get
            {
                if (skillScrollReversed)
                {
                    return ScrollDirection.kReverse;
                }
                return ScrollDirection.kVertical;
            }
            // Only kReverse sets the stored flag; every other ScrollDirection value is saved as false
            // and reads back as kVertical.
            set { skillScrollReversed = value == ScrollDirection.kReverse; }
        }

        /// <summary>
        /// 操作の種類.
        /// </summary>
        public ControlMode ControlMode
        {
            // Any integer from the data is cast unchecked, so a number that matches no ControlMode
            // member is kept as it is.
            get { return (ControlMode)controlMode; }
            set { controlMode = (int)value; }
        }

        /// <summary>
        /// キーの構成値.
        /// </summary>
        public KeyConfData KeyConf
        {
            get { return keyConf; }
            set { keyConf = value; }
        }
        #endregion

    }
}
