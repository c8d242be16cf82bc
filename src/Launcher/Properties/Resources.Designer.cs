namespace Launcher.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのメソッドを含む、
    ///   リソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Launcher.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべてのリソース検索に対する現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00031 {
            get {
                return ResourceManager.GetString("DXXXX00031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00035 {
            get {
                return ResourceManager.GetString("DXXXX00035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00173 {
            get {
                return ResourceManager.GetString("DXXXX00173", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00178 {
            get {
                return ResourceManager.GetString("DXXXX00178", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00179 {
            get {
                return ResourceManager.GetString("DXXXX00179", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00180 {
            get {
                return ResourceManager.GetString("DXXXX00180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00181 {
            get {
                return ResourceManager.GetString("DXXXX00181", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00182 {
            get {
                return ResourceManager.GetString("DXXXX00182", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00186 {
            get {
                return ResourceManager.GetString("DXXXX00186", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00194 {
            get {
                return ResourceManager.GetString("DXXXX00194", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00195 {
            get {
                return ResourceManager.GetString("DXXXX00195", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00196 {
            get {
                return ResourceManager.GetString("DXXXX00196", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00197 {
            get {
                return ResourceManager.GetString("DXXXX00197", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00198 {
            get {
                return ResourceManager.GetString("DXXXX00198", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DXXXX00199 {
            get {
                return ResourceManager.GetString("DXXXX00199", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon icon_title {
            get {
                object obj = ResourceManager.GetObject("icon_title", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kApplicationName {
            get {
                return ResourceManager.GetString("kApplicationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kBackbufferFormat {
            get {
                return ResourceManager.GetString("kBackbufferFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kCultureZoneEnglish {
            get {
                return ResourceManager.GetString("kCultureZoneEnglish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kCultureZoneFrench {
            get {
                return ResourceManager.GetString("kCultureZoneFrench", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kCultureZoneGerman {
            get {
                return ResourceManager.GetString("kCultureZoneGerman", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kCultureZoneItalian {
            get {
                return ResourceManager.GetString("kCultureZoneItalian", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kCultureZoneJapanese {
            get {
                return ResourceManager.GetString("kCultureZoneJapanese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kCultureZonekoreana {
            get {
                return ResourceManager.GetString("kCultureZonekoreana", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kCultureZoneSpanish {
            get {
                return ResourceManager.GetString("kCultureZoneSpanish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kCultureZoneTchinese {
            get {
                return ResourceManager.GetString("kCultureZoneTchinese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kDefaultAutoSignin {
            get {
                return ResourceManager.GetString("kDefaultAutoSignin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kDefaultConnectionLimit {
            get {
                return ResourceManager.GetString("kDefaultConnectionLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kDefaultDisplayHz {
            get {
                return ResourceManager.GetString("kDefaultDisplayHz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kDefaultHideGamePad {
            get {
                return ResourceManager.GetString("kDefaultHideGamePad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kDefaultVsyncMode {
            get {
                return ResourceManager.GetString("kDefaultVsyncMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kDefaultWindowMode {
            get {
                return ResourceManager.GetString("kDefaultWindowMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kDisplayDefaultRefreshRate {
            get {
                return ResourceManager.GetString("kDisplayDefaultRefreshRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kDummyText {
            get {
                return ResourceManager.GetString("kDummyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kErrorNotFoundExeFormat {
            get {
                return ResourceManager.GetString("kErrorNotFoundExeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kErrorReexecute {
            get {
                return ResourceManager.GetString("kErrorReexecute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kErrorTitle {
            get {
                return ResourceManager.GetString("kErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kErrorTitleNetwork {
            get {
                return ResourceManager.GetString("kErrorTitleNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kErrorTitleSteam {
            get {
                return ResourceManager.GetString("kErrorTitleSteam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kExeFilePath {
            get {
                return ResourceManager.GetString("kExeFilePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kGraphicsQualityDefaultValue {
            get {
                return ResourceManager.GetString("kGraphicsQualityDefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kGraphicsQualityMaximum {
            get {
                return ResourceManager.GetString("kGraphicsQualityMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kGraphicsQualityMinimum {
            get {
                return ResourceManager.GetString("kGraphicsQualityMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kGraphicsQualityTickFrequency {
            get {
                return ResourceManager.GetString("kGraphicsQualityTickFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kKeyConfExtendKeysNone {
            get {
                return ResourceManager.GetString("kKeyConfExtendKeysNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kMaxDialogWidth {
            get {
                return ResourceManager.GetString("kMaxDialogWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kMaxFileSize {
            get {
                return ResourceManager.GetString("kMaxFileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kMaxServicePointIdleTime {
            get {
                return ResourceManager.GetString("kMaxServicePointIdleTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kMouseSensitivityDefaultValue {
            get {
                return ResourceManager.GetString("kMouseSensitivityDefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kMouseSensitivityMaximum {
            get {
                return ResourceManager.GetString("kMouseSensitivityMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kMouseSensitivityMinimum {
            get {
                return ResourceManager.GetString("kMouseSensitivityMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kMouseSensitivityTickFrequency {
            get {
                return ResourceManager.GetString("kMouseSensitivityTickFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kMutexNameLauncher {
            get {
                return ResourceManager.GetString("kMutexNameLauncher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kNumberOfRetry {
            get {
                return ResourceManager.GetString("kNumberOfRetry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kResolutionDefaultHeight {
            get {
                return ResourceManager.GetString("kResolutionDefaultHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kResolutionDefaultWidth {
            get {
                return ResourceManager.GetString("kResolutionDefaultWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kResolutionLowerHeight {
            get {
                return ResourceManager.GetString("kResolutionLowerHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kResolutionLowerWidth {
            get {
                return ResourceManager.GetString("kResolutionLowerWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kResolutionUpperHeight {
            get {
                return ResourceManager.GetString("kResolutionUpperHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kResolutionUpperWidth {
            get {
                return ResourceManager.GetString("kResolutionUpperWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kSignboardURL {
            get {
                return ResourceManager.GetString("kSignboardURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kSteamCommunityHubs_Announcements {
            get {
                return ResourceManager.GetString("kSteamCommunityHubs_Announcements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kSteamCommunityHubs_Top {
            get {
                return ResourceManager.GetString("kSteamCommunityHubs_Top", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kSteamGameID {
            get {
                return ResourceManager.GetString("kSteamGameID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kTakeoverStatusURL {
            get {
                return ResourceManager.GetString("kTakeoverStatusURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kTakeoverStatusURL_Dev {
            get {
                return ResourceManager.GetString("kTakeoverStatusURL_Dev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kUpdateManifestURL {
            get {
                return ResourceManager.GetString("kUpdateManifestURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string kTimeout {
            get {
                return ResourceManager.GetString("kTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap pict_title {
            get {
                object obj = ResourceManager.GetObject("pict_title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00000 {
            get {
                return ResourceManager.GetString("XXXXX00000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00001 {
            get {
                return ResourceManager.GetString("XXXXX00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00002 {
            get {
                return ResourceManager.GetString("XXXXX00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00003 {
            get {
                return ResourceManager.GetString("XXXXX00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00004 {
            get {
                return ResourceManager.GetString("XXXXX00004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00005 {
            get {
                return ResourceManager.GetString("XXXXX00005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00006 {
            get {
                return ResourceManager.GetString("XXXXX00006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00007 {
            get {
                return ResourceManager.GetString("XXXXX00007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00008 {
            get {
                return ResourceManager.GetString("XXXXX00008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00009 {
            get {
                return ResourceManager.GetString("XXXXX00009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00010 {
            get {
                return ResourceManager.GetString("XXXXX00010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00011 {
            get {
                return ResourceManager.GetString("XXXXX00011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00012 {
            get {
                return ResourceManager.GetString("XXXXX00012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00013 {
            get {
                return ResourceManager.GetString("XXXXX00013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00014 {
            get {
                return ResourceManager.GetString("XXXXX00014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00015 {
            get {
                return ResourceManager.GetString("XXXXX00015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00016 {
            get {
                return ResourceManager.GetString("XXXXX00016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00017 {
            get {
                return ResourceManager.GetString("XXXXX00017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00018 {
            get {
                return ResourceManager.GetString("XXXXX00018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00019 {
            get {
                return ResourceManager.GetString("XXXXX00019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00020 {
            get {
                return ResourceManager.GetString("XXXXX00020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00021 {
            get {
                return ResourceManager.GetString("XXXXX00021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00022 {
            get {
                return ResourceManager.GetString("XXXXX00022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00023 {
            get {
                return ResourceManager.GetString("XXXXX00023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00024 {
            get {
                return ResourceManager.GetString("XXXXX00024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00025 {
            get {
                return ResourceManager.GetString("XXXXX00025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00026 {
            get {
                return ResourceManager.GetString("XXXXX00026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00027 {
            get {
                return ResourceManager.GetString("XXXXX00027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00028 {
            get {
                return ResourceManager.GetString("XXXXX00028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00029 {
            get {
                return ResourceManager.GetString("XXXXX00029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00030 {
            get {
                return ResourceManager.GetString("XXXXX00030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00031 {
            get {
                return ResourceManager.GetString("XXXXX00031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00032 {
            get {
                return ResourceManager.GetString("XXXXX00032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00033 {
            get {
                return ResourceManager.GetString("XXXXX00033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00034 {
            get {
                return ResourceManager.GetString("XXXXX00034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00035 {
            get {
                return ResourceManager.GetString("XXXXX00035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00036 {
            get {
                return ResourceManager.GetString("XXXXX00036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00037 {
            get {
                return ResourceManager.GetString("XXXXX00037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00038 {
            get {
                return ResourceManager.GetString("XXXXX00038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00039 {
            get {
                return ResourceManager.GetString("XXXXX00039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00040 {
            get {
                return ResourceManager.GetString("XXXXX00040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00041 {
            get {
                return ResourceManager.GetString("XXXXX00041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00042 {
            get {
                return ResourceManager.GetString("XXXXX00042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00043 {
            get {
                return ResourceManager.GetString("XXXXX00043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00044 {
            get {
                return ResourceManager.GetString("XXXXX00044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00045 {
            get {
                return ResourceManager.GetString("XXXXX00045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00046 {
            get {
                return ResourceManager.GetString("XXXXX00046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00047 {
            get {
                return ResourceManager.GetString("XXXXX00047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00048 {
            get {
                return ResourceManager.GetString("XXXXX00048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00049 {
            get {
                return ResourceManager.GetString("XXXXX00049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00050 {
            get {
                return ResourceManager.GetString("XXXXX00050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00051 {
            get {
                return ResourceManager.GetString("XXXXX00051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00052 {
            get {
                return ResourceManager.GetString("XXXXX00052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00053 {
            get {
                return ResourceManager.GetString("XXXXX00053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00054 {
            get {
                return ResourceManager.GetString("XXXXX00054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00055 {
            get {
                return ResourceManager.GetString("XXXXX00055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00056 {
            get {
                return ResourceManager.GetString("XXXXX00056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00057 {
            get {
                return ResourceManager.GetString("XXXXX00057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00058 {
            get {
                return ResourceManager.GetString("XXXXX00058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00059 {
            get {
                return ResourceManager.GetString("XXXXX00059", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00060 {
            get {
                return ResourceManager.GetString("XXXXX00060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00061 {
            get {
                return ResourceManager.GetString("XXXXX00061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00062 {
            get {
                return ResourceManager.GetString("XXXXX00062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00063 {
            get {
                return ResourceManager.GetString("XXXXX00063", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00064 {
            get {
                return ResourceManager.GetString("XXXXX00064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00065 {
            get {
                return ResourceManager.GetString("XXXXX00065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00066 {
            get {
                return ResourceManager.GetString("XXXXX00066", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00067 {
            get {
                return ResourceManager.GetString("XXXXX00067", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00068 {
            get {
                return ResourceManager.GetString("XXXXX00068", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00069 {
            get {
                return ResourceManager.GetString("XXXXX00069", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00070 {
            get {
                return ResourceManager.GetString("XXXXX00070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00071 {
            get {
                return ResourceManager.GetString("XXXXX00071", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00072 {
            get {
                return ResourceManager.GetString("XXXXX00072", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00073 {
            get {
                return ResourceManager.GetString("XXXXX00073", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00074 {
            get {
                return ResourceManager.GetString("XXXXX00074", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00075 {
            get {
                return ResourceManager.GetString("XXXXX00075", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00076 {
            get {
                return ResourceManager.GetString("XXXXX00076", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00077 {
            get {
                return ResourceManager.GetString("XXXXX00077", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00078 {
            get {
                return ResourceManager.GetString("XXXXX00078", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00079 {
            get {
                return ResourceManager.GetString("XXXXX00079", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00080 {
            get {
                return ResourceManager.GetString("XXXXX00080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00081 {
            get {
                return ResourceManager.GetString("XXXXX00081", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00082 {
            get {
                return ResourceManager.GetString("XXXXX00082", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00083 {
            get {
                return ResourceManager.GetString("XXXXX00083", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00084 {
            get {
                return ResourceManager.GetString("XXXXX00084", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00085 {
            get {
                return ResourceManager.GetString("XXXXX00085", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00086 {
            get {
                return ResourceManager.GetString("XXXXX00086", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00087 {
            get {
                return ResourceManager.GetString("XXXXX00087", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00088 {
            get {
                return ResourceManager.GetString("XXXXX00088", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00089 {
            get {
                return ResourceManager.GetString("XXXXX00089", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00090 {
            get {
                return ResourceManager.GetString("XXXXX00090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00091 {
            get {
                return ResourceManager.GetString("XXXXX00091", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00092 {
            get {
                return ResourceManager.GetString("XXXXX00092", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00093 {
            get {
                return ResourceManager.GetString("XXXXX00093", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00094 {
            get {
                return ResourceManager.GetString("XXXXX00094", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00095 {
            get {
                return ResourceManager.GetString("XXXXX00095", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00096 {
            get {
                return ResourceManager.GetString("XXXXX00096", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00097 {
            get {
                return ResourceManager.GetString("XXXXX00097", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00098 {
            get {
                return ResourceManager.GetString("XXXXX00098", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00099 {
            get {
                return ResourceManager.GetString("XXXXX00099", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00100 {
            get {
                return ResourceManager.GetString("XXXXX00100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00101 {
            get {
                return ResourceManager.GetString("XXXXX00101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00102 {
            get {
                return ResourceManager.GetString("XXXXX00102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00103 {
            get {
                return ResourceManager.GetString("XXXXX00103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00104 {
            get {
                return ResourceManager.GetString("XXXXX00104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00105 {
            get {
                return ResourceManager.GetString("XXXXX00105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00106 {
            get {
                return ResourceManager.GetString("XXXXX00106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00107 {
            get {
                return ResourceManager.GetString("XXXXX00107", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00108 {
            get {
                return ResourceManager.GetString("XXXXX00108", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00109 {
            get {
                return ResourceManager.GetString("XXXXX00109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00110 {
            get {
                return ResourceManager.GetString("XXXXX00110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00111 {
            get {
                return ResourceManager.GetString("XXXXX00111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00112 {
            get {
                return ResourceManager.GetString("XXXXX00112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00113 {
            get {
                return ResourceManager.GetString("XXXXX00113", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00114 {
            get {
                return ResourceManager.GetString("XXXXX00114", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00115 {
            get {
                return ResourceManager.GetString("XXXXX00115", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00116 {
            get {
                return ResourceManager.GetString("XXXXX00116", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00117 {
            get {
                return ResourceManager.GetString("XXXXX00117", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00118 {
            get {
                return ResourceManager.GetString("XXXXX00118", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00119 {
            get {
                return ResourceManager.GetString("XXXXX00119", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00120 {
            get {
                return ResourceManager.GetString("XXXXX00120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00121 {
            get {
                return ResourceManager.GetString("XXXXX00121", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00122 {
            get {
                return ResourceManager.GetString("XXXXX00122", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00123 {
            get {
                return ResourceManager.GetString("XXXXX00123", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00124 {
            get {
                return ResourceManager.GetString("XXXXX00124", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00125 {
            get {
                return ResourceManager.GetString("XXXXX00125", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00126 {
            get {
                return ResourceManager.GetString("XXXXX00126", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00127 {
            get {
                return ResourceManager.GetString("XXXXX00127", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00128 {
            get {
                return ResourceManager.GetString("XXXXX00128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00129 {
            get {
                return ResourceManager.GetString("XXXXX00129", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00130 {
            get {
                return ResourceManager.GetString("XXXXX00130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00131 {
            get {
                return ResourceManager.GetString("XXXXX00131", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00132 {
            get {
                return ResourceManager.GetString("XXXXX00132", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00133 {
            get {
                return ResourceManager.GetString("XXXXX00133", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00134 {
            get {
                return ResourceManager.GetString("XXXXX00134", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00135 {
            get {
                return ResourceManager.GetString("XXXXX00135", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00136 {
            get {
                return ResourceManager.GetString("XXXXX00136", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00137 {
            get {
                return ResourceManager.GetString("XXXXX00137", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00138 {
            get {
                return ResourceManager.GetString("XXXXX00138", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00139 {
            get {
                return ResourceManager.GetString("XXXXX00139", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00140 {
            get {
                return ResourceManager.GetString("XXXXX00140", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00141 {
            get {
                return ResourceManager.GetString("XXXXX00141", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00142 {
            get {
                return ResourceManager.GetString("XXXXX00142", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00143 {
            get {
                return ResourceManager.GetString("XXXXX00143", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00144 {
            get {
                return ResourceManager.GetString("XXXXX00144", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00145 {
            get {
                return ResourceManager.GetString("XXXXX00145", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00146 {
            get {
                return ResourceManager.GetString("XXXXX00146", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00147 {
            get {
                return ResourceManager.GetString("XXXXX00147", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00148 {
            get {
                return ResourceManager.GetString("XXXXX00148", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00149 {
            get {
                return ResourceManager.GetString("XXXXX00149", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00150 {
            get {
                return ResourceManager.GetString("XXXXX00150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00151 {
            get {
                return ResourceManager.GetString("XXXXX00151", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00152 {
            get {
                return ResourceManager.GetString("XXXXX00152", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00153 {
            get {
                return ResourceManager.GetString("XXXXX00153", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00154 {
            get {
                return ResourceManager.GetString("XXXXX00154", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00155 {
            get {
                return ResourceManager.GetString("XXXXX00155", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00156 {
            get {
                return ResourceManager.GetString("XXXXX00156", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00157 {
            get {
                return ResourceManager.GetString("XXXXX00157", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00158 {
            get {
                return ResourceManager.GetString("XXXXX00158", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00159 {
            get {
                return ResourceManager.GetString("XXXXX00159", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00160 {
            get {
                return ResourceManager.GetString("XXXXX00160", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00161 {
            get {
                return ResourceManager.GetString("XXXXX00161", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00162 {
            get {
                return ResourceManager.GetString("XXXXX00162", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00163 {
            get {
                return ResourceManager.GetString("XXXXX00163", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00164 {
            get {
                return ResourceManager.GetString("XXXXX00164", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00165 {
            get {
                return ResourceManager.GetString("XXXXX00165", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00166 {
            get {
                return ResourceManager.GetString("XXXXX00166", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00167 {
            get {
                return ResourceManager.GetString("XXXXX00167", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00168 {
            get {
                return ResourceManager.GetString("XXXXX00168", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00169 {
            get {
                return ResourceManager.GetString("XXXXX00169", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00170 {
            get {
                return ResourceManager.GetString("XXXXX00170", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00171 {
            get {
                return ResourceManager.GetString("XXXXX00171", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00172 {
            get {
                return ResourceManager.GetString("XXXXX00172", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00174 {
            get {
                return ResourceManager.GetString("XXXXX00174", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00175 {
            get {
                return ResourceManager.GetString("XXXXX00175", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00176 {
            get {
                return ResourceManager.GetString("XXXXX00176", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00177 {
            get {
                return ResourceManager.GetString("XXXXX00177", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00181 {
            get {
                return ResourceManager.GetString("XXXXX00181", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00182 {
            get {
                return ResourceManager.GetString("XXXXX00182", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00183 {
            get {
                return ResourceManager.GetString("XXXXX00183", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00186 {
            get {
                return ResourceManager.GetString("XXXXX00186", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00187 {
            get {
                return ResourceManager.GetString("XXXXX00187", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00188 {
            get {
                return ResourceManager.GetString("XXXXX00188", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00189 {
            get {
                return ResourceManager.GetString("XXXXX00189", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00190 {
            get {
                return ResourceManager.GetString("XXXXX00190", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00191 {
            get {
                return ResourceManager.GetString("XXXXX00191", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00192 {
            get {
                return ResourceManager.GetString("XXXXX00192", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00193 {
            get {
                return ResourceManager.GetString("XXXXX00193", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00194 {
            get {
                return ResourceManager.GetString("XXXXX00194", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00195 {
            get {
                return ResourceManager.GetString("XXXXX00195", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00196 {
            get {
                return ResourceManager.GetString("XXXXX00196", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00197 {
            get {
                return ResourceManager.GetString("XXXXX00197", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00200 {
            get {
                return ResourceManager.GetString("XXXXX00200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00201 {
            get {
                return ResourceManager.GetString("XXXXX00201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00202 {
            get {
                return ResourceManager.GetString("XXXXX00202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00203 {
            get {
                return ResourceManager.GetString("XXXXX00203", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00204 {
            get {
                return ResourceManager.GetString("XXXXX00204", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00205 {
            get {
                return ResourceManager.GetString("XXXXX00205", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00206 {
            get {
                return ResourceManager.GetString("XXXXX00206", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00207 {
            get {
                return ResourceManager.GetString("XXXXX00207", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00208 {
            get {
                return ResourceManager.GetString("XXXXX00208", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00209 {
            get {
                return ResourceManager.GetString("XXXXX00209", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00210 {
            get {
                return ResourceManager.GetString("XXXXX00210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00211 {
            get {
                return ResourceManager.GetString("XXXXX00211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00212 {
            get {
                return ResourceManager.GetString("XXXXX00212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00213 {
            get {
                return ResourceManager.GetString("XXXXX00213", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00214 {
            get {
                return ResourceManager.GetString("XXXXX00214", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00215 {
            get {
                return ResourceManager.GetString("XXXXX00215", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00216 {
            get {
                return ResourceManager.GetString("XXXXX00216", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00217 {
            get {
                return ResourceManager.GetString("XXXXX00217", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00222 {
            get {
                return ResourceManager.GetString("XXXXX00222", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00223 {
            get {
                return ResourceManager.GetString("XXXXX00223", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00224 {
            get {
                return ResourceManager.GetString("XXXXX00224", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00225 {
            get {
                return ResourceManager.GetString("XXXXX00225", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00226 {
            get {
                return ResourceManager.GetString("XXXXX00226", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00227 {
            get {
                return ResourceManager.GetString("XXXXX00227", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00228 {
            get {
                return ResourceManager.GetString("XXXXX00228", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00229 {
            get {
                return ResourceManager.GetString("XXXXX00229", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00230 {
            get {
                return ResourceManager.GetString("XXXXX00230", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00231 {
            get {
                return ResourceManager.GetString("XXXXX00231", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00232 {
            get {
                return ResourceManager.GetString("XXXXX00232", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00233 {
            get {
                return ResourceManager.GetString("XXXXX00233", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00234 {
            get {
                return ResourceManager.GetString("XXXXX00234", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00235 {
            get {
                return ResourceManager.GetString("XXXXX00235", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00236 {
            get {
                return ResourceManager.GetString("XXXXX00236", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00237 {
            get {
                return ResourceManager.GetString("XXXXX00237", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00238 {
            get {
                return ResourceManager.GetString("XXXXX00238", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00239 {
            get {
                return ResourceManager.GetString("XXXXX00239", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00240 {
            get {
                return ResourceManager.GetString("XXXXX00240", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00241 {
            get {
                return ResourceManager.GetString("XXXXX00241", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00242 {
            get {
                return ResourceManager.GetString("XXXXX00242", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00243 {
            get {
                return ResourceManager.GetString("XXXXX00243", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00244 {
            get {
                return ResourceManager.GetString("XXXXX00244", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00245 {
            get {
                return ResourceManager.GetString("XXXXX00245", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00246 {
            get {
                return ResourceManager.GetString("XXXXX00246", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00247 {
            get {
                return ResourceManager.GetString("XXXXX00247", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00248 {
            get {
                return ResourceManager.GetString("XXXXX00248", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00249 {
            get {
                return ResourceManager.GetString("XXXXX00249", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00250 {
            get {
                return ResourceManager.GetString("XXXXX00250", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00251 {
            get {
                return ResourceManager.GetString("XXXXX00251", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00252 {
            get {
                return ResourceManager.GetString("XXXXX00252", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00253 {
            get {
                return ResourceManager.GetString("XXXXX00253", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00254 {
            get {
                return ResourceManager.GetString("XXXXX00254", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00255 {
            get {
                return ResourceManager.GetString("XXXXX00255", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00256 {
            get {
                return ResourceManager.GetString("XXXXX00256", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00257 {
            get {
                return ResourceManager.GetString("XXXXX00257", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00258 {
            get {
                return ResourceManager.GetString("XXXXX00258", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00259 {
            get {
                return ResourceManager.GetString("XXXXX00259", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00260 {
            get {
                return ResourceManager.GetString("XXXXX00260", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00261 {
            get {
                return ResourceManager.GetString("XXXXX00261", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00262 {
            get {
                return ResourceManager.GetString("XXXXX00262", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00263 {
            get {
                return ResourceManager.GetString("XXXXX00263", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00264 {
            get {
                return ResourceManager.GetString("XXXXX00264", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00265 {
            get {
                return ResourceManager.GetString("XXXXX00265", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00266 {
            get {
                return ResourceManager.GetString("XXXXX00266", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00267 {
            get {
                return ResourceManager.GetString("XXXXX00267", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00268 {
            get {
                return ResourceManager.GetString("XXXXX00268", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00269 {
            get {
                return ResourceManager.GetString("XXXXX00269", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00270 {
            get {
                return ResourceManager.GetString("XXXXX00270", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00271 {
            get {
                return ResourceManager.GetString("XXXXX00271", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00272 {
            get {
                return ResourceManager.GetString("XXXXX00272", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00273 {
            get {
                return ResourceManager.GetString("XXXXX00273", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00274 {
            get {
                return ResourceManager.GetString("XXXXX00274", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00275 {
            get {
                return ResourceManager.GetString("XXXXX00275", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00276 {
            get {
                return ResourceManager.GetString("XXXXX00276", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX00277 {
            get {
                return ResourceManager.GetString("XXXXX00277", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX90001 {
            get {
                return ResourceManager.GetString("XXXXX90001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XXXXX90002 {
            get {
                return ResourceManager.GetString("XXXXX90002", resourceCulture);
            }
        }
    }
}
