using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;
using Launcher.Properties;

namespace Launcher
{
    /// <summary>
    /// Thin static wrapper over LauncherDll.dll. Steam calls that go through the try blocks end the
    /// process with a message box if the DLL cannot be loaded. All other wrappers let exceptions
    /// reach the caller.
    /// </summary>
    public class LauncherDll
    {
        /// <summary>メソッドの戻り値 (true=1)</summary>
        public const int HW_TRUE = 1;
        /// <summary>メソッドの戻り値 (false=0)</summary>
        public const int HW_FALSE = 0;
        /// <summary>メソッドの戻り値 (成功=0)</summary>
        public const int HW_SUCCESS = 0;
        /// <summary>メソッドの戻り値 (失敗=-1)</summary>
        public const int HW_FAILED = -1;
        /// <summary>メソッドの戻り値 (引数が不正=-2)</summary>
        public const int HW_INVALIDARG = -2;
        /// <summary>メソッドの戻り値 (メソッド実行準備が出来ていない=-3)</summary>
        public const int HW_INVALIDCALL = -3;
        /// <summary>メソッドの戻り値 (データが見つからない=-4)</summary>
        public const int HW_NOT_FOUND = -4;
        /// <summary>メソッドの戻り値 (領域の確保に失敗=-5)</summary>
        public const int HW_BAD_ALLOC = -5;

        // FilePathに関する戻り値
        /// <summary>メソッドの戻り値 (ファイルのオープンに失敗=-1000)</summary>
        public const int HW_CAN_NOT_OPEN_FILE = -1000;
        /// <summary>メソッドの戻り値 (ファイルへの書き込みに失敗=-1001)</summary>
        public const int HW_CAN_NOT_WRITE_TO_FILE = -1001;
        /// <summary>メソッドの戻り値 (ファイルからの読み込みに失敗=-1002)</summary>
        public const int HW_CAN_NOT_READ_FROM_FILE = -1002;
        /// <summary>メソッドの戻り値 (ファイルフォーマットが不正=-1003)</summary>
        public const int HW_INVALID_ENCRYPTED_FILE_FORMAT = -1003;
        /// <summary>メソッドの戻り値 (HASHが不正=-1004)</summary>
        public const int HW_INVALID_HASH_FILE = -1004;
        /// <summary>メソッドの戻り値 (ファイルサイズが不正=-1005)</summary>
        public const int HW_INVALID_FILE_SIZE = -1005;
        /// <summary>メソッドの戻り値 (テキストキーが不正=-1006)</summary>
        public const int HW_INVALID_TEXT_KEY = -1006;

        // 可変文字列に関する定数
        /// <summary>サーバーバージョン</summary>
        public const int HW_RSTRING_SERVER_VERSION = 20;
        /// <summary>SSL証明書のチェックの有効無効</summary>
        public const int HW_RSTRING_SSL_CHECK = 30;

        /// <summary>HTTPメソッド</summary>
        public const int HW_RSTRING_GAME_RESTAPI_METHOD = 1000;
        /// <summary>URL</summary>
        public const int HW_RSTRING_GAME_RESTAPI_URL = 1001;
        /// <summary>ヘッダーのAcceptのヘッダー情報</summary>
        public const int HW_RSTRING_GAME_RESTAPI_HEADER_ACCEPT = 1011;
        /// <summary>xauthトークンのヘッダー名</summary>
        public const int HW_RSTRING_GAME_RESTAPI_HEADER_NAME1 = 1012;
        /// <summary>xauthヘッダー</summary>
        public const int HW_RSTRING_GAME_RESTAPI_HEADER_FORMAT1 = 1013;
        /// <summary>ユーザーIDヘッダーの名前</summary>
        public const int HW_RSTRING_GAME_RESTAPI_HEADER_NAME2 = 1014;
        /// <summary>CoreSaveDataManager作成リクエスト</summary>
        public const int HW_RSTRING_GAME_RESTAPI_FUNC_CORESAVEDATACREATE_CS = 1100;
        /// <summary>CoreSaveDataManager復元リクエスト</summary>
        public const int HW_RSTRING_GAME_RESTAPI_FUNC_CORESAVEDATARESTART_CS = 1101;
        /// <summary>ユーザ存在リクエスト</summary>
        public const int HW_RSTRING_GAME_RESTAPI_FUNC_USEREXISTENCE_CS = 1102;

        /// <summary>SSL証明書発行元証明書(QA)</summary>
        public const int HW_RSTRING_SSL_ISSUER_POLLUXQA = 5000;
        /// <summary>SSL証明書発行元証明書(CI)</summary>
        public const int HW_RSTRING_SSL_ISSUER_POLLUXCI = 5001;
        /// <summary>SSL証明書</summary>
        public const int HW_RSTRING_SSL_SUBJECT_HAPPYWARS = 5100;

        /// <summary>ブロウフィッシュキー</summary>
        public const int HW_RSTRING_BLOWFISH_KEY = 11000;
        /// <summary>テキスト暗号キー</summary>
        public const int HW_RSTRING_TEXT_KEY = 11001;

        /// <summary>オプションファイル名</summary>
        public const int HW_RSTRING_FILE_NAME_LAUNCHER_OPTION = 12000;
        /// <summary>リフレッシュトークン用ファイル名</summary>
        public const int HW_RSTRING_FILE_NAME_LAUNCHER_REFRESH_TOKEN = 12001;
        /// <summary>リーグポイント用ファイル名</summary>
        public const int HW_RSTRING_FILE_NAME_LEAGUE_POINT = 12002;

        /// <summary>例外コード: DLLが見つからない (例外)</summary>

        internal const int COR_E_DLLNOTFOUND = -2146233052;

        /// <summary>可変文字列バッファ長: ビルドモード</summary>
        public const int HW_LENGTH_BUILD_MODE = 32;
        /// <summary>可変文字列バッファ長: 法人名 (取得途中の文字列を含む場合)</summary>
        public const int HW_LENGTH_CORPORATE_NAME = 128;

        #region DLLインポート関数

        /// <summary>
        /// システム情報の取得
        /// </summary>
        ///
        /// <param name="buffer">システム情報(HW_SystemInformation)の先頭ポインタ</param>
        /// <param name="size">システム情報(HW_SystemInformation)のサイズ (単位:バイト)</param>
        ///
        /// <returns>処理の成否</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_GetSystemInformation(IntPtr buffer, UInt32 size);

        /// <summary>
        /// メモリの確保
        /// </summary>
        ///
        /// <param name="buffer">確保したメモリの先頭ポインタ</param>
        /// <param name="size">メモリのサイズ</param>
        ///
        /// <returns>処理結果</returns>
        ///
        /// <remarks>戻り値が HW_FAILEDだったら、必ずbufferにヌルポインタが入ります。</remarks>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_Allocate(ref IntPtr buffer, UInt32 size);

        /// <summary>
        /// メモリの開放
        /// </summary>
        ///
        /// <param name="pointer">メモリポインタ</param>
        ///
        /// <returns>処理の成否</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_Deallocate(IntPtr pointer);

        /// <summary>
        /// プロセスの生成
        /// </summary>
        ///
        /// <param name="filepath">実行ファイルへのパス</param>
        /// <param name="data">渡すデータ</param>
        /// <param name="size">データのサイズ</param>
        ///
        /// <returns>処理の成否</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_CreateProcess(string filepath, IntPtr data, UInt32 size);

        /// <summary>
        /// 処理結果の判定（成功の場合はtrueを返却）
        /// </summary>
        ///
        /// <param name="value">判定の対象となる値</param>
        ///
        /// <returns>処理の判定</returns>

        [DllImport("LauncherDll.dll")]
        public static extern bool HW_IsSucceeded(int value);

        /// <summary>
        /// 処理結果の判定（失敗の場合はtrueを返却）
        /// </summary>
        ///
        /// <param name="value">判定の対象となる値</param>
        ///
        /// <returns>処理の判定</returns>

        [DllImport("LauncherDll.dll")]
        public static extern bool HW_IsFailed(int value);

        /// <summary>
        /// 可変文字列が格納された文字列サイズを返却する
        /// </summary>
        ///
        /// <param name="label">対象リソースラベル</param>
        ///
        /// <returns>文字列サイズ（取得に失敗したら0）</returns>

        [DllImport("LauncherDll.dll")]
        public static extern UInt32 HW_GetLengthOfRString(UInt32 label);

        /// <summary>
        /// 可変文字列の取得
        /// </summary>
        ///
        /// <param name="label">対象リソースラベル</param>
        /// <param name="buffer">取得領域</param>
        /// <param name="size">取得領域のサイズ</param>
        ///
        /// <returns>処理の成否</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_LoadString(UInt32 label, StringBuilder buffer, UInt32 size);

        /// <summary>
        /// 署名の長さを返却する
        /// </summary>
        ///
        /// <returns>署名のサイズ</returns>
        ///
        /// <remarks>SignSignatureの dataIn のサイズに使用する</remarks>

        [DllImport("LauncherDll.dll")]
        public static extern UInt32 HW_GetSignatureSize();

        /// <summary>
        /// 署名付与
        /// </summary>
        ///
        /// <param name="dataOut">署名を付与したデータ出力先 (必要なサイズは HW_GetSignatureSize で取得したサイズ + dataSizeInBytes)</param>
        /// <param name="dataSizeOutBytes">署名を付与したデータのサイズ</param>
        /// <param name="dataIn">入力したデータ</param>
        /// <param name="dataSizeInBytes">入力したデータのサイズ</param>
        ///
        /// <returns>処理の成否</returns>

        [DllImport("LauncherDll.dll")]
        public static extern bool HW_SignSignature(byte[] dataOut, UInt32 dataSizeOutBytes, byte[] dataIn, UInt32 dataSizeInBytes);

        /// <summary>
        /// ブローフィッシュ暗号化
        /// </summary>
        ///
        /// <param name="dataOut">暗号化後データ(暗号後データ出力領域はHW_GetEncodeDataSize を使用し取得する)</param>
        /// <param name="dataIn">暗号化前データ</param>
        /// <param name="dataSizeInBytes">暗号化前データのサイズ</param>
        ///
        /// <returns>処理結果</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_Encode(byte[] dataOut, byte[] dataIn, UInt32 dataSizeInBytes);

        /// <summary>
        /// 暗号化後データの取得
        /// </summary>
        ///
        /// <param name="dataSize">暗号化前データサイズ</param>
        ///
        /// <returns>暗号化後データサイズ</returns>

        [DllImport("LauncherDll.dll")]
        public static extern UInt32 HW_GetEncodeDataSize(UInt32 dataSize);

        /// <summary>
        /// ブローフィッシュ復号
        /// </summary>
        ///
        /// <param name="dataInOut">入力暗号化前データ(暗号後データ出力領域はHW_GetEncodeDataSize を使用し取得する)</param>
        /// <param name="dataSizeInBytes">入力した暗号化前データのサイズ</param>
        /// <param name="dataSizeOutBytes">復号したデータのサイズ</param>
        /// <param name="dataOutOffset">復号したデータの元データにおけるオフセット</param>
        /// <param name="checkTextKey">テキストキーのチェック有無</param>
        ///
        /// <returns>処理結果</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_Decode(byte[] dataInOut, UInt32 dataSizeInBytes, ref UInt32 dataSizeOutBytes, ref UInt32 dataOutOffset, bool checkTextKey);

        /// <summary>
        /// ファイルの削除
        /// </summary>
        ///
        /// <param name="filePath">パス名</param>
        ///
        /// <returns>処理結果</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_RemoveFile(string filePath);

        /// <summary>
        /// ディレクトリの削除
        /// </summary>
        ///
        ///<param name="directoryPath">ディレクトリへのパス</param>
        ///<param name="onlyChildren">trueでディレクトリに含まれるファイルのみを削除 / falseでディレクトリとそのファイルを削除する</param>
        ///
        /// <returns>処理結果</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_RemoveDirectory(string directoryPath, Int32 onlyChildren);

        /// <summary>
        /// Zipファイルの解凍
        /// </summary>
        ///
        /// <param name="buffer">出力領域</param>
        /// <param name="bufferSizeInBytes">出力領域のサイズ</param>
        /// <param name="data">解凍元の領域</param>
        /// <param name="dataSizeInBytes">解凍元のサイズ</param>
        ///
        /// <returns>処理の成否</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_Unzip(byte[] buffer, ref UInt32 bufferSizeInBytes, byte[] data, UInt32 dataSizeInBytes);

        /// <summary>
        /// ステージングかどうかを取得する
        /// </summary>
        ///
        /// <returns>true で ステージング / false でそれ以外/returns>

        [DllImport("LauncherDll.dll")]
        public static extern bool HW_IsStaging();

        /// <summary>
        /// SSL証明書のチェック
        /// </summary>
        ///
        /// <param name="subject">subject名</param>
        /// <param name="issuer">issuer名</param>
        ///
        /// <returns>OpenSSLでチェックした結果</returns>

        [DllImport("LauncherDll.dll")]
        public static extern bool HW_CheckCert(string subject, string issuer);

        /// <summary>
        /// 改竄チェックを行う際に使用する関数
        /// </summary>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_ResetIllegalValue();

        /// <summary>
        /// 改竄チェックを行う際に使用する関数
        /// </summary>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_GetIllegalValue();

        /// <summary>
        /// 利用可能な DisplayMode を列挙する
        /// </summary>
        ///
        /// <param name="adapterNo">グラフィックス・アダプタ</param>
        /// <param name="displayFormat">_D3DFORMAT の名前</param>
        /// <param name="buffer">出力JSON</param>
        /// <param name="size">出力領域のサイズ (単位:バイト)</param>
        ///
        /// <returns>処理結果 (失敗時の戻り値: 0)</returns>

        [DllImport("LauncherDll.dll")]
        public static extern uint HW_EnumDisplayMode(uint adapterNo, string displayFormat, StringBuilder buffer, uint size);

        /// <summary>
        /// 指定された quartet のサポートをチェックする
        /// </summary>
        ///
        /// <param name="adapterNo">グラフィックス・アダプタ</param>
        /// <param name="displayFormat">_D3DFORMAT の名前</param>
        /// <param name="width">横幅</param>
        /// <param name="height">縦幅</param>
        /// <param name="hz">ヘルツ</param>
        ///
        /// <returns>サポートされているか</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_CheckDisplayMode(uint adapterNo, string displayFormat, uint width, uint height, uint hz);

        /// <summary> クライアントファイルの存在チェック </summary>
        /// 
        /// <returns>true=存在する / false=存在しない</returns>

        [DllImport("LauncherDll.dll")]
        public static extern bool HW_ExistClient();

        /// <summary>
        /// SteamClientが起動中か判定する
        /// </summary>
        ///
        /// <returns>0=未起動 / 1= 起動中 / -1=失敗</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_IsSteamRunning();

        /// <summary>
        /// Steamクライアントから起動したか判定する
        /// </summary>
        ///
        /// <param name="id">AppID</param>
        ///
        /// <returns>0=正常に起動 / -1=失敗</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RestartAppIfNecessary(uint id);

        /// <summary>
        /// SteamAPIを使用するための条件を満たしているか判定する
        /// </summary>
        ///
        /// <returns>0=成功 / -1=失敗</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_Init();

        /// <summary>
        /// SteamClientがログインしているか判定する
        /// </summary>
        ///
        /// <returns>0=未ログイン / 1=ログイン中 / -1=失敗</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_IsLoggedOn();

        /// <summary>
        /// SteamAPIの使用を終了する
        /// </summary>

        [DllImport("LauncherDll.dll")]
        public static extern void HW_SteamAPI_Shutdown();

        /// <summary>
        /// Steamアカウントの表示名を取得する
        /// </summary>
        ///
        /// <param name="buffer">取得した表示名</param>
        /// <param name="size">表示名の取得領域サイズ(単位: byte)</param>
        ///
        /// <returns>成功=0 / 失敗の場合は0未満</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_GetPersonaName(byte[] buffer, int size);

        /// <summary>
        /// SteamIDをUint64に変換して返す
        /// </summary>
        ///
        /// <returns>値=成功 / 0=失敗</returns>

        [DllImport("LauncherDll.dll")]
        public static extern UInt64 HW_SteamAPI_GetSteamIDConvertToUint64();

        /// <summary>
        /// ユーザーデータの保存先ディレクトリを取得する
        /// </summary>
        ///
        /// <param name="buffer">ユーザデータの保存先ディレクトリを格納する領域へのポインタ</param>
        /// <param name="size">格納領域のサイズ(単位: WCHAR)</param>
        ///
        /// <returns>
        ///     成功=0以上 / 失敗=0未満
        ///     0以上の場合、戻り値はディレクトリ部分のサイズ(単位: byte)を表す
        /// </returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_GetUserDataFolder(StringBuilder buffer, int size);

        /// <summary>
        /// ユーザーデータの保存パスを作成する
        /// </summary>
        ///
        /// <param name="buffer">ユーザデータの保存パスを格納する領域へのポインタ</param>
        /// <param name="size">格納領域のサイズ(単位: WCHAR)</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>
        ///     成功=0以上 / 失敗=0未満
        ///     0以上の場合、戻り値はディレクトリ部分のサイズ(単位: byte)を表す
        /// </returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_CatUserFilePath(StringBuilder buffer, int size, string fileName);

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        ///
        /// <param name="fileName">ファイル名</param>
        /// <param name="buffer">データへのポインタ</param>
        /// <param name="size">データサイズ(単位: byte)</param>
        ///
        /// <returns>成功=0 / 失敗の場合は0未満</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_WriteFile(string fileName, byte[] buffer, uint size);

        /// <summary>
        /// 指定したファイルの存在を確認する
        /// </summary>
        ///
        /// <param name="fileName">ファイル名</param>
        ///
        /// <returns>0=ファイルが存在しない / 1= ファイルが存在している / -1=失敗</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_IsFileExist(string fileName);

        /// <summary>
        /// ファイルのサイズを取得する
        /// </summary>
        ///
        /// <param name="fileName">ファイル名</param>
        ///
        /// <returns>0: 指定したファイルなし / 0以外: 指定したファイルサイズ</returns>

        [DllImport("LauncherDll.dll")]
        public static extern uint HW_SteamAPI_GetFileSize(string fileName);

        /// <summary>
        /// 指定したファイルを読み込む
        /// </summary>
        ///
        /// <param name="fileName">ファイル名</param>
        /// <param name="buffer">データへのポインタ</param>
        /// <param name="size">データサイズ(単位: byte)</param>
        ///
        /// <returns>成功=0 / 失敗の場合は0未満</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_ReadFile(string fileName, byte[] buffer, uint size);

        /// <summary>
        /// Webリクエストを送信する
        /// </summary>
        ///
        /// <param name="url">URL</param>
        /// <param name="method">Method (0=Get / 1=Head / 2=Post / 3=Put / 4=Delete / 5=Options / 6=Patch)</param>
        /// <param name="contentType">コンテンツタイプ</param>
        /// <param name="bodyData">ボディへのポインタ</param>
        /// <param name="bodySize">ボディのサイズ(単位: byte)</param>
        ///
        /// <returns>0=成功 / 以外: HTTP Methodのエラー</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_HTTPRequest(string url, int method, string contentType, byte[] bodyData, uint bodySize);

        /// <summary>
        /// 現在Steamで設定している言語取得する
        /// </summary>
        ///
        /// <param name="buffer">言語を格納する領域へのポインタ</param>
        /// <param name="bodySize">格納領域のサイズ(単位: WCHAR)</param>
        ///
        /// <returns>成功=0以上 / 失敗=0未満</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_GetCurrentGameLanguage(StringBuilder buffer, uint bodySize);

        /// <summary>
        /// Steamから取得できるゲーム内の言語一覧を取得する
        /// </summary>
        ///
        /// <param name="buffer">言語を格納する領域へのポインタ</param>
        /// <param name="bodySize">格納領域のサイズ(単位: WCHAR)</param>
        ///
        /// <returns>成功=0以上 / 失敗=0未満</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_GetAvailableGameLanguages(StringBuilder buffer, uint bodySize);

        /// <summary>
        /// SteamRemoteStorage上にファイルが存在しているか確認する
        /// </summary>
        ///
        /// <param name="fileName">検索するファイル名</param>
        ///
        /// <returns>true=存在する / false=存在しない</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageFileExist(string fileName);

        /// <summary>
        /// SteamRemoteStorage上に保存されているファイルのデータサイズを取得する
        /// </summary>
        ///
        /// <param name="fileName">検索するファイル名</param>
        ///
        /// <returns>0: 指定したファイルが存在しない / 0以外: ファイルのデータサイズ</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageGetFileSize(string fileName);

        /// <summary>
        /// SteamRemoteStorage上にファイルへデータを書き込む
        /// </summary>
        ///
        /// <param name="fileName">保存するファイル名</param>
        /// <param name="data">保存データ</param>
        /// <param name="size">データサイズ</param>
        ///
        /// <returns>0以上: 書き込みサイズ / 負値: エラー</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageFileWrite(string fileName, byte[] data, int size);

        /// <summary>
        /// SteamRemoteStorage上のファイルからデータを読み込む
        /// </summary>
        ///
        /// <param name="fileName">読み込むファイル名</param>
        /// <param name="buffer">読み込んだデータを格納する領域へのポインタ</param>
        /// <param name="size">読み込むファイルのサイズ(単位: byte)</param>
        ///
        /// <returns>0以上: 読み込んだデータのサイズ / 負値: エラー内容 </returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageFileRead(string fileName, byte[] buffer, int size);

        /// <summary>
        /// SteamRemoteStorage上からファイルを削除する
        /// </summary>
        ///
        /// <param name="fileName">削除するファイル名</param>
        ///
        /// <returns>0以上: 削除成功 / 負値: エラー </returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageFileForget(string fileName);

        /// <summary>
        /// SteamRemoteStorage上からファイルを削除する
        /// </summary>
        ///
        /// <param name="fileName">削除するファイル名</param>
        ///
        /// <returns>0以上: 削除成功 / 負値: エラー </returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageFileDelete(string fileName);

        /// <summary>
        /// SteamRemoteStorageに保存しているファイル数を取得する
        /// </summary>
        ///
        /// <returns>0以上: ファイル数 / 負値: エラー </returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageGetFileCount();

        /// <summary>
        /// SteamRemoteStorageから指定されたインデックスから保存しているファイルの名前を取得する
        /// 例) 保存ファイル数が2個の場合
        ///     Index0 のファイル名 => helloworld.txt
        ///     Index1 のファイル名 => goodbuy.txt
        /// </summary>
        ///
        /// <param name="buffer">ファイル名を格納する領域へのポインタ</param>
        /// <param name="size">格納領域のサイズ(単位: byte)</param>
        /// <param name="index">ファイル名を取得する添字</param>
        ///
        /// <returns>0以上: ファイルのサイズ / 負値: エラー</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageGetFileName(Int32 index, StringBuilder buffer, UInt32 size);

        /// <summary>
        /// アカウントのクラウド上のファイル保存の利用状況を確認する
        /// </summary>
        ///
        /// <returns>1: クラウド保存有効 / 0: クラウド保存無効 / 負値: エラー</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageIsCloudEnabledForAccount();

        /// <summary>
        /// アプリケーションのクラウド上のファイル保存の利用状況を確認する
        /// </summary>
        ///
        /// <returns>1: クラウド保存有効 / 0: クラウド保存無効 / 負値: エラー</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageIsCloudEnabledForApp();

        /// <summary>
        /// アプリケーションのクラウド上のファイル保存の利用状況を設定する
        /// </summary>
        ///
        /// <param name="enable">true: 有効にする / false: 無効にする</returns>
        ///
        /// <returns>0以上: 成功 / 負値: エラー</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_RemoteStorageSetCloudEnabledForApp(Int32 enable);

        /// <summary>
        /// Steamアカウントの認証チケットを取得する
        /// </summary>
        ///
        /// <param name="authTicket">Steamアカウントの認証データを格納する領域へのポインタ</param>
        /// <param name="size">格納領域のサイズ(単位: WCHAR)</returns>
        ///
        /// <returns>0以上: ファイルのサイズ / 負値: エラー</returns>

        [DllImport("LauncherDll.dll")]
        public static extern int HW_SteamAPI_GetSteamAuthTicket(StringBuilder authTicket, UInt32 size);
        #endregion

        #region DLLインポート外の定義

        //システム情報
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct HW_SystemInformation
        {
            /// <summary>メジャーバージョン</summary>
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 versionMajor;
            /// <summary>マイナーバージョン</summary>
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 versionMinor;
            /// <summary>タイトルアップデート</summary>
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 versionTitleUpdate;
            /// <summary>リビジョン</summary>
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 versionRevision;
            /// <summary>ビルドモード</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = HW_LENGTH_BUILD_MODE)]
            public byte[] buildMode;
            /// <summary>法人名</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = HW_LENGTH_CORPORATE_NAME)]
            public byte[] corporateName;
        }
        #endregion

        #region public 関数定義

        /// <summary>
        /// システム情報の取得
        /// </summary>
        ///
        /// <returns>システム情報</returns>

        public static HW_SystemInformation GetSystemInformation()
        {
            // If the DLL call fails, this default value is returned as is: all version fields are
            // 0 and both byte arrays are null.
            HW_SystemInformation info = new HW_SystemInformation();

            // 構造体のメモリを確保
            IntPtr hglobal = Marshal.AllocHGlobal(Marshal.SizeOf(info));

            // The finally block frees the global buffer even if the native call or PtrToStructure
            // throws.
            try
            {
                // システム情報の取得
                if (IsSucceeded(HW_GetSystemInformation(hglobal, (UInt32)Marshal.SizeOf(info))))
                {
                    // 戻り値構造体
                    info = (HW_SystemInformation)Marshal.PtrToStructure(hglobal, typeof(HW_SystemInformation));
                }
            }
            finally
            {
                // メモリを解放
                Marshal.FreeHGlobal(hglobal);
            }

            return info;
        }

        /// <summary>
        /// メモリの確保
        /// </summary>
        ///
        /// <param name="buffer">確保したメモリの先頭ポインタ</param>
        /// <param name="size">メモリのサイズ</param>
        ///
        /// <returns>処理の成否</returns>
        ///
        /// <remarks>戻り値が HW_FAILEDだったら、必ずbufferにヌルポインタが入ります。</remarks>

        public static bool Allocate(ref IntPtr buffer, uint size)
        {
            // Per the native contract, buffer holds a null pointer when this returns false because
            // of HW_FAILED.
            return IsSucceeded(HW_Allocate(ref buffer, size));
        }

        /// <summary>
        /// メモリの開放
        /// </summary>
        ///
        /// <param name="pointer">メモリポインタ</param>
        ///
        /// <returns>処理の成否</returns>

        public static bool Deallocate(IntPtr pointer)
        {
            // Only pointers obtained from Allocate should be passed here. Memory from
            // Marshal.AllocHGlobal is freed with FreeHGlobal instead.
            return IsSucceeded(HW_Deallocate(pointer));
        }

        /// <summary>
        /// プロセスの生成
        /// </summary>
        ///
        /// <param name="filepath">実行ファイルへのパス</param>
        /// <param name="data">渡すデータ</param>
        /// <param name="size">データのサイズ</param>
        ///
        /// <returns>処理の成否</returns>

        public static bool CreateProcess(string filepath, IntPtr data, uint size)
        {
            return IsSucceeded(HW_CreateProcess(filepath, data, size));
        }

        /// <summary>
        /// プロセスの生成: DLL 側の署名後にブロウフィッシュ暗号化を行う
        /// </summary>
        ///
        /// <param name="filepath">実行ファイルへのパス</param>
        /// <param name="data">プロセスへ渡すデータ / 本メソッド内で DLL の HW_SignSignature と HW_Encode が使用される</param>
        ///
        /// <returns>処理の成否</returns>

        public static bool CreateProcessWithBlowfish(string filepath, byte[] data)
        {
            // The data is signed first and the signed block is then encrypted, so the receiving
            // process gets the signature inside the ciphertext. Swapping the order would change
            // what it receives.
            byte[] signData = SignSignature(data);
            byte[] encodeData = (null == signData) ? null : Encode(signData);
            if (null == encodeData)
            {
                return false;
            }
            UInt32 encodeSize = (UInt32)encodeData.Length;

            // 暗号化されたデータをプロセスへ渡す
            IntPtr pEncodeData = Marshal.AllocHGlobal(encodeData.Length);
            // HW_CreateProcess takes a raw pointer, so the managed bytes are copied to unmanaged
            // memory that stays fixed for the call. The memory is freed right after the call
            // returns.
            Marshal.Copy(encodeData, 0, pEncodeData, encodeData.Length);

            // プロセスの生成
            bool ret = LauncherDll.CreateProcess(filepath, pEncodeData, encodeSize);

            // メモリの解放
            Marshal.FreeHGlobal(pEncodeData);

            return ret;
        }

        /// <summary>
        /// 処理結果の判定（成功の場合はtrueを返却）
        /// </summary>
        ///
        /// <param name="value">判定の対象となる値</param>
        ///
        /// <returns>処理の判定</returns>

        public static bool IsSucceeded(int value)
        {
            // Success and failure are judged by the DLL, not by comparing against the constants
            // above in managed code.
            return HW_IsSucceeded(value);
        }

        /// <summary>
        /// 処理結果の判定（失敗の場合はtrueを返却）
        /// </summary>
        ///
        /// <param name="value">判定の対象となる値</param>
        ///
        /// <returns>処理の判定</returns>

        public static bool IsFailed(int value)
        {
            return HW_IsFailed(value);
        }

        /// <summary>
        /// 可変文字列が格納された文字列サイズを返却する
        /// </summary>
        ///
        /// <param name="label">対象リソースラベル</param>
        ///
        /// <returns>文字列サイズ（取得に失敗したら0）</returns>

        public static uint GetLengthOfRString(uint label)
        {
            return HW_GetLengthOfRString(label);
        }

        /// <summary>
        /// 可変文字列の取得
        /// </summary>
        ///
        /// <param name="capacity">確保領域サイズ </param>
        /// <param name="label">対象リソースラベル</param>
        ///
        /// <returns>処理の成否</returns>

        public static string LoadStringA(int capacity, uint label)
        {
            StringBuilder builder = new StringBuilder(capacity);

            // The builder's capacity is passed as the buffer size. On failure an empty string
            // comes back, so callers cannot tell a failure from a stored empty string.
            if (IsSucceeded(HW_LoadString(label, builder, (uint)builder.Capacity)))
            {
                // 可変文字列の取得
                return builder.ToString();
            }

            // 取得失敗
            return "";
        }

        /// <summary>
        /// 暗号処理の戻り値に応じた例外を送出する (FILE_FUZZ 定義時のみ)
        /// </summary>
        ///
        /// <param name="code">暗号処理の戻り値</param>

        [Conditional("FILE_FUZZ")]
        private static void ThrowCipherError(int code){
            // Because of the Conditional attribute, calls to this method and the evaluation of
            // their arguments are removed unless FILE_FUZZ is defined. In other builds cipher
            // errors surface only as return codes.
            if (IsSucceeded(code)){
                return;
            }
            // Each file-format failure code maps to its own exception type. Any other failure
            // becomes a plain Exception.
            switch(code){
                case LauncherDll.HW_INVALID_ENCRYPTED_FILE_FORMAT:
                    throw new Session.LauncherStateException();
                case LauncherDll.HW_INVALID_HASH_FILE:
                    throw new Session.LauncherInitException();
                case LauncherDll.HW_INVALID_FILE_SIZE:
                    throw new Session.LauncherLoadException();
                case LauncherDll.HW_INVALID_TEXT_KEY:
                    throw new Session.LauncherFatalException();
                default:
                    throw new System.Exception();
            }
        }

        /// <summary>
        /// 署名付与
        /// </summary>
        ///
        /// <param name="data">入力した署名を付与する前のデータ</param>
        ///
        /// <returns>署名を付与した後のデータ</returns>

        public static byte[] SignSignature(byte[] dataIn)
        {
            byte[] dataOut = null;

            UInt32 signSize = LauncherDll.HW_GetSignatureSize();
            // The output must hold the signature plus the input. For example, a 128-byte signature
            // and 100 bytes of data need 228 bytes.
            byte[] buffer = new byte[signSize + dataIn.Length];

            // 処理の成否
            if (HW_SignSignature(buffer, (uint)buffer.Length, dataIn, (UInt32)dataIn.Length))
            {
                // The buffer is returned only when signing succeeded. Otherwise the result is
                // null.
                dataOut = buffer;
            }

            return dataOut;
        }

        /// <summary>
        /// ブローフィッシュ暗号化
        /// </summary>
        ///
        /// <param name="dataIn">暗号化したいデータ (バイト配列) </param>
        ///
        /// <returns>暗号化されたデータ</returns>

        public static byte[] Encode(byte[] dataIn)
        {
            // 戻り値は HW_GetEncodeDataSize を使用して領域取得
            UInt32 encodeDataSize = HW_GetEncodeDataSize((UInt32)dataIn.Length);
            // Sized by the DLL from the plain length, because the encrypted form can be longer
            // than the input.
            byte[] dataOut = new byte[encodeDataSize];

            int ret = HW_Encode(dataOut, dataIn, (UInt32)dataIn.Length);

            // 失敗時は 戻り値は使用しない
            if (!IsSucceeded(ret))
            {
                // On failure the partly written buffer is discarded and null is returned.
                dataOut = null;
            }

            return dataOut;
        }

        /// <summary>
        /// ブローフィッシュ復号
        /// </summary>
        ///
        /// <param name="dataIn">暗号化した値 (バイト配列)</param>
        /// <param name="checkTextKey">テキストキーのチェック有無</param>
        ///
        /// <returns>復号後の値</returns>

        public static byte[] Decode(byte[] dataIn, bool checkTextKey)
        {
            byte[] data = null;

            // DLLから返る値を格納する変数
            UInt32 dataSizeOutBytes = 0;
            // Both values are filled by HW_Decode through ref and are read only when it reports
            // success.
            UInt32 dataOutOffset = 0;

            // 処理の成否
            int ret = HW_Decode(dataIn, (UInt32)dataIn.Length, ref dataSizeOutBytes, ref dataOutOffset, checkTextKey);

            // 失敗時は 戻り値は使用しない
            if (!IsSucceeded(ret))
            {
                data = null;
            }
            else
            {
                // 戻り値の配列を作成（サイズは分かっているので、設定可能）
                data = new byte[dataSizeOutBytes];

                // HW_Decode decrypts dataIn in place, so the caller's array is overwritten. The
                // plaintext is the slice that starts at dataOutOffset. For example, offset 8 and
                // size 100 copy bytes 8 to 107 into a new 100-byte array.
                Array.Copy(dataIn, dataOutOffset, data, 0, dataSizeOutBytes);
            }

            return data;
        }

        /// <summary>
        /// ファイルの削除
        /// </summary>
        ///
        /// <param name="filePath">パス名</param>
        ///
        /// <returns></returns>

        public static bool RemoveFile(string filePath){
            return IsSucceeded(HW_RemoveFile(filePath));
        }

        /// <summary>
        /// ディレクトリの削除
        /// </summary>
        ///
        /// <param name="filePath">パス名</param>
        ///
        /// <returns></returns>

        public static bool RemoveDirectory(string directoryPath, bool onlyChildren){
            // The native side takes Int32, so the bool is passed as 1 or 0.
            return IsSucceeded(HW_RemoveDirectory(directoryPath, onlyChildren ? 1 : 0));
        }

        /// <summary>
        /// Zipファイルを解凍
        /// </summary>
        ///
        /// <param name="buffer">出力領域</param>
        /// <param name="bufferSizeInBytes">出力領域のサイズ</param>
        /// <param name="data">解凍元の領域</param>
        /// <param name="dataSizeInBytes">解凍元のサイズ</param>
        ///
        /// <returns>処理の成否</returns>

        public static bool Unzip(byte[] buffer, ref UInt32 bufferSizeInBytes, byte[] data, UInt32 dataSizeInBytes)
        {
            // bufferSizeInBytes goes in as the capacity of buffer and comes back as the value the
            // DLL writes.
            return IsSucceeded(HW_Unzip(buffer, ref bufferSizeInBytes, data, dataSizeInBytes));
        }

        /// <summary>
        /// ステージングかどうかを取得する
        /// </summary>
        ///
        /// <returns>true で ステージング / false でそれ以外/returns>

        public static bool IsStaging()
        {
            return HW_IsStaging();
        }

        /// <summary>
        /// SSL証明書のチェック
        /// </summary>
        ///
        /// <param name="subject">subject名</param>
        /// <param name="issuer">issuer名</param>
        ///
        /// <returns>OpenSSLでチェックした結果</returns>

        public static bool CheckCert(string subject, string issuer)
        {
            return HW_CheckCert(subject, issuer);
        }

        /// <summary>
        /// Json から DisplayModeList を生成する
        /// </summary>
        ///
        /// <param name="buffer">DisplayModeList</param>
        ///
        /// <returns>処理の成否</returns>

        public static bool EnumDisplayMode(ref DisplayModeList buffer)
        {
            // The capacity is 5 * 1024 = 5120 characters, and the JSON has to fit in it.
            StringBuilder json = new StringBuilder(5 * 1024); // max: 5KB
            // Only adapter 0 is queried, with the format name from resources. The result is
            // unsigned, so this test is true only when it is exactly 0.
            if (HW_EnumDisplayMode(0, Resources.kBackbufferFormat, json, (UInt32)json.Capacity) <= 0)
            {
                return false;
            }

            // The text is turned into UTF-8 bytes because DataContractJsonSerializer reads from a
            // stream.
            MemoryStream json_stream = new MemoryStream(Encoding.UTF8.GetBytes(json.ToString()));
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DisplayModeList));

            // A malformed JSON string makes ReadObject throw. That exception is not caught here
            // and goes to the caller.
            buffer = (DisplayModeList)serializer.ReadObject(json_stream);

            return true;
        }

        /// <summary>
        /// 指定された quartet のサポートをチェックする
        /// </summary>
        ///
        /// <param name="width">横幅</param>
        /// <param name="height">縦幅</param>
        /// <param name="hz">ヘルツ</param>
        ///
        /// <returns>1: サポート済み / 0: 未サポート</returns>

        public static bool CheckDisplayMode(uint width, uint height, uint hz)
        {
            // Uses the same adapter 0 and backbuffer format as EnumDisplayMode, so checks match
            // the modes that were listed.
            return IsSucceeded(HW_CheckDisplayMode(0, Resources.kBackbufferFormat, width, height, hz));
        }

        /// <summary>
        /// SteamClientが起動中か判定する
        /// </summary>
        ///
        /// <returns>true=起動中 / false=未起動</returns>

        public static bool SteamAPI_IsSteamRunning()
        {
            try
            {
                // Only 1 maps to true; 0 and the documented -1 for failure yield false.
                return HW_SteamAPI_IsSteamRunning() == HW_TRUE;
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                // Environment.Exit ends the process with the not-found HRESULT as its exit code
                // and does not return. The return below only satisfies the compiler.
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                // Unreachable after Exit, but the method still needs a return value on this path.
                return false;
            }
        }

        /// <summary>
        /// Steamクライアントから起動したか判定する
        /// </summary>
        ///
        /// <param name="id">AppID</param>
        ///
        /// <returns>true=成功 / false=失敗</returns>

        public static bool SteamAPI_RestartAppIfNecessary(uint id)
        {
            try
            {
                return IsSucceeded(HW_SteamAPI_RestartAppIfNecessary(id));
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                return false;
            }
        }

        /// <summary>
        /// SteamAPIを使用するための条件を満たしているか判定する
        /// </summary>
        ///
        /// <returns>true=成功 / false=失敗</returns>

        public static bool SteamAPI_Init()
        {
            try
            {
                return IsSucceeded(HW_SteamAPI_Init());
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                return false;
            }
        }

        /// <summary>
        /// SteamClientがログインしているか判定する
        /// </summary>
        ///
        /// <returns>true=ログイン中 / false=未ログイン</returns>

        public static bool SteamAPI_IsLoggedOn()
        {
            try
            {
                // Same mapping as above: only 1 is "logged on"; 0 and -1 yield false.
                return HW_SteamAPI_IsLoggedOn() == HW_TRUE;
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                return false;
            }
        }

        /// <summary>
        /// SteamAPIの使用終了
        /// </summary>
        ///
        /// <returns></returns>

        public static bool SteamAPI_Shutdown()
        {
            try
            {
                HW_SteamAPI_Shutdown();
                return true;
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                return false;
            }
        }

        /// <summary>
        /// Steamアカウントの表示名を取得する
        /// </summary>
        ///
        /// <param name="buffer">取得した表示名</param>
        ///
        /// <returns>true=成功 / false=失敗</returns>

        public static bool SteamAPI_GetPersonaName(out string buffer)
        {
            try
            {
                byte[] personaName = new byte[5 * 1024]; // max: 5KB
                // The size is given in bytes. A return of 0 or more counts as success here, not an
                // IsSucceeded check.
                if (0 <= HW_SteamAPI_GetPersonaName(personaName, personaName.Length))
                {
                    // The name is a zero-terminated UTF-8 string. The first zero byte marks its
                    // end.
                    int length = Array.IndexOf(personaName, (byte)0);
                    if (length < 0)
                    {
                        // If no terminator is found, the whole 5120-byte buffer is decoded.
                        length = personaName.Length;
                    }
                    buffer = Encoding.UTF8.GetString(personaName, 0, length);
                    return true;
                }
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);
            }

            // Reached both on a native failure and, in theory, after the DLL-not-found path. The
            // out parameter must be assigned on every path.
            buffer = "";
            return false;
        }

        /// <summary>
        /// SteamIDをUint64に変換して返す
        /// </summary>
        ///
        /// <returns>0以外: 成功 / 0: SteamAPIがInitializeされていない or HW_SteamAPI_IsLoggedOnがTrueではない</returns>

        public static UInt64 SteamAPI_GetSteamIDConvertToUint64(){
            try {
                return HW_SteamAPI_GetSteamIDConvertToUint64();
            }
            catch (DllNotFoundException ex) {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                return 0;
            }
        }

        /// <summary>
        /// ユーザーデータの保存先ディレクトリを取得する
        /// </summary>
        ///
        /// <param name="buffer">取得した表示名</param>
        ///
        /// <returns>true=成功 / false=失敗</returns>

        public static bool SteamAPI_GetUserDataFolder(out string buffer)
        {
            try {
                StringBuilder dir = new StringBuilder(5 * 1024); // max: 5KB
                // Any return of 0 or more is success. The builder's capacity is passed as the size
                // argument.
                if( 0 <= HW_SteamAPI_GetUserDataFolder(dir, dir.Capacity) )
                {
                    buffer = dir.ToString();
                    return true;
                }
            }
            catch (DllNotFoundException ex) {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);
            }

            buffer = "";
            return false;
        }

        /// <summary>
        /// ユーザーデータの保存先パスを生成する
        /// </summary>
        ///
        /// <param name="buffer">作成したパス</param>
        /// <param name="fileName">作成したいファイル名</param>
        ///
        /// <returns>true=成功 / false=失敗</returns>

        public static bool SteamAPI_CatUserFilePath(ref string buffer, string fileName){
			try {
                StringBuilder path = new StringBuilder(5 * 1024); // max: 5KB
                // Unlike GetUserDataFolder, success here is decided by IsSucceeded on the return
                // value.
                if( IsSucceeded(HW_SteamAPI_CatUserFilePath( path, path.Capacity, fileName ) ))
                {
                    buffer = path.ToString();
                    return true;
                }
            }
            catch (DllNotFoundException ex) {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);
            }

            // On failure the ref buffer keeps whatever value the caller passed in.
            return false;
		}

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        ///
        /// <param name="fileName">ファイル名</param>
        /// <param name="buffer">データ</param>
        ///
        /// <returns>true=成功 / false=失敗</returns>

        public static bool SteamAPI_WriteFile(string fileName, byte[] buffer)
        {
            try
            {
                // A null buffer throws NullReferenceException here, before the DLL is called.
                return IsSucceeded(HW_SteamAPI_WriteFile(fileName, buffer, (UInt32)buffer.Length));
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                return false;
            }
        }

        /// <summary>
        /// 指定したファイルの存在を確認する
        /// </summary>
        ///
        /// <param name="fileName">ファイル名</param>
        ///
        /// <returns>true=ファイルが存在する / false=ファイルが存在しない</returns>

        public static bool SteamAPI_IsFileExist(string fileName)
        {
            try
            {
                // Only 1 maps to true, so the -1 failure code reads as "does not exist".
                return HW_SteamAPI_IsFileExist(fileName) == HW_TRUE;
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                return false;
            }
        }

        /// <summary>
        /// ファイルのサイズを取得する
        /// </summary>
        ///
        /// <param name="fileName">ファイル名</param>
        ///
        /// <returns>0以上: 指定したファイルサイズ / 0: パラメータが不正 or ファイルが未存在</returns>

        public static uint SteamAPI_GetFileSize(string fileName)
        {
            try
            {
                return HW_SteamAPI_GetFileSize(fileName);
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                return 0;
            }
        }

        /// <summary>
        /// 指定したファイルを読み込む
        /// </summary>
        ///
        /// <param name="fileName">ファイル名</param>
        /// <param name="buffer">データを出力する配列へのポインタ</param>
        ///
        /// <returns>true=成功 / false=失敗</returns>

        public static bool SteamAPI_ReadFile(string fileName, ref byte[] buffer)
        {
            try
            {
                // The caller must size the buffer beforehand, for example from
                // SteamAPI_GetFileSize. Only buffer.Length bytes are offered to the DLL.
                return IsSucceeded(HW_SteamAPI_ReadFile(fileName, buffer, (UInt32)buffer.Length));
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                return false;
            }
        }

        /// <summary>
        /// Webリクエストを送信する
        /// </summary>
        ///
        /// <param name="url">URL</param>
        /// <param name="method">Method (0=Get / 1=Head / 2=Post / 3=Put / 4=Delete / 5=Options / 6=Patch)</param>
        /// <param name="contentType">コンテンツタイプ</param>
        /// <param name="bodyData">ボディのデータ配列</param>
        ///
        /// <returns>true=成功 / false=失敗</returns>

        public static bool SteamAPI_HTTPRequest(string url, int method, string contentType, byte[] bodyData)
        {
            try
            {
                // bodyData must not be null, since its Length is read before the call. Pass an
                // empty array when there is no body.
                return IsSucceeded(HW_SteamAPI_HTTPRequest(url, method, contentType, bodyData, (UInt32)bodyData.Length));
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);

                return false;
            }
        }

        /// <summary>
        /// ゲーム内に設定されている言語を取得する
        /// </summary>
        ///
        /// <param name="buffer">取得した文字列</param>
        ///
        /// <returns>true=成功 / false=失敗</returns>

        public static bool SteamAPI_GetCurrentGameLanguage(out string buffer)
        {
            try
            {
                StringBuilder description = new StringBuilder(5 * 1024); // max: 5KB
                // The builder's capacity is passed as the size argument.
                if (IsSucceeded(HW_SteamAPI_GetCurrentGameLanguage(description, (UInt32)description.Capacity)))
                {
                    buffer = description.ToString();
                    return true;
                }
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);
            }

            buffer = "";
            return false;
        }

        /// <summary>
        /// ゲーム内で使用することが可能な言語を取得する
        /// </summary>
        ///
        /// <param name="buffer">取得した文字列</param>
        ///
        /// <returns>true=成功 / false=失敗</returns>

        public static bool SteamAPI_GetAvailableGameLanguages(out string buffer)
        {
            try
            {
                StringBuilder description = new StringBuilder(5 * 1024); // max: 5KB
                // The builder's capacity is passed as the size argument. The result is returned as
                // one string exactly as the DLL writes it.
                if (IsSucceeded(HW_SteamAPI_GetAvailableGameLanguages(description, (UInt32)description.Capacity)))
                {
                    buffer = description.ToString();
                    return true;
                }
            }
            catch (DllNotFoundException ex)
            {
                MessageBox2.Show(ex.Message, Resources.kErrorTitle);
                System.Environment.Exit(COR_E_DLLNOTFOUND);
            }

            buffer = "";
            return false;
        }

        /// <summary>
        /// SteamRemoteStorage上にファイルが存在しているか確認する
        /// </summary>
        ///
        /// <param name="fileName">検索するファイル名</param>
        ///
        /// <returns>true=存在する / false=存在しない</returns>

        public static bool SteamAPI_RemoteStorageFileExist(string fileName)
        {
            // Any non-zero value returns true, including negative error codes.
            if (HW_SteamAPI_RemoteStorageFileExist(fileName) != HW_FALSE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// SteamRemoteStorage上に保存されているファイルのデータサイズを取得する
        /// </summary>
        ///
        /// <param name="fileName">検索するファイル名</param>
        ///
        /// <returns>0: 指定したファイルが存在しない / 0以外: ファイルのデータサイズ</returns>

        public static int SteamAPI_RemoteStorageGetFileSize(string fileName)
        {
            // Unlike the Steam calls above, the remote-storage wrappers from here on do not catch
            // DllNotFoundException, so it reaches the caller.
            return HW_SteamAPI_RemoteStorageGetFileSize(fileName);
        }

        /// <summary>
        /// SteamRemoteStorage上にファイルへデータを書き込む
        /// </summary>
        ///
        /// <param name="fileName">保存するファイル名</param>
        /// <param name="data">保存データ</param>
        ///
        /// <returns>0以上: 書き込みサイズ / 負値: エラー</returns>

        public static int SteamAPI_RemoteStorageFileWrite(string fileName, byte[] data)
        {
            return HW_SteamAPI_RemoteStorageFileWrite(fileName, data, data.Length);
        }

        /// <summary>
        /// SteamRemoteStorage上のファイルからデータを読み込む
        /// </summary>
        ///
        /// <param name="fileName">読み込むファイル名</param>
        /// <param name="buffer">読み込んだデータを格納する配列へのポインタ</param>
        ///
        /// <returns>0以上: 読み込んだデータのサイズ / 負値: エラー内容 </returns>

        public static int SteamAPI_RemoteStorageFileRead(string fileName, ref byte[] buffer)
        {
            // The read is limited to the current array length, so the caller sizes the array
            // first, for example from SteamAPI_RemoteStorageGetFileSize.
            return HW_SteamAPI_RemoteStorageFileRead(fileName, buffer, buffer.Length);
        }

        /// <summary>
        /// SteamRemoteStorage上からファイルを削除する
        /// </summary>
        ///
        /// <param name="fileName">削除するファイル名</param>
        ///
        /// <returns>0以上: 削除成功 / 負値: エラー </returns>

        public static int SteamAPI_RemoteStorageFileForget(string fileName)
        {
            return HW_SteamAPI_RemoteStorageFileForget(fileName);
        }

        /// <summary>
        /// SteamRemoteStorage上からファイルを削除する
        /// </summary>
        ///
        /// <param name="fileName">削除するファイル名</param>
        ///
        /// <returns>0以上: 削除成功 / 負値: エラー </returns>

        public static int SteamAPI_RemoteStorageFileDelete(string fileName)
        {
            return HW_SteamAPI_RemoteStorageFileDelete(fileName);
        }

        /// <summary>
        /// SteamRemoteStorageに保存しているファイル数を取得する
        /// </summary>
        ///
        /// <returns>0以上: ファイル数 / 負値: エラー </returns>

        public static int SteamAPI_RemoteStorageGetFileCount()
        {
            return HW_SteamAPI_RemoteStorageGetFileCount();
        }

        /// <summary>
        /// SteamRemoteStorageから指定されたインデックスから保存しているファイルの名前を取得する
        /// </summary>
        ///
        /// <param name="index">ファイルのインデックス</param>
        /// <param name="name">格納領域の参照型のポインタ</param>
        ///
        /// <returns>0以上: ファイルのサイズ / 負値: エラー</returns>

        public static int SteamAPI_RemoteStorageGetFileName(int index, ref string name)
        {
            StringBuilder builder = new StringBuilder(5 * 1024); // max: 5KB
            int size = HW_SteamAPI_RemoteStorageGetFileName(index, builder, (UInt32)builder.Capacity);
            // The name is assigned only on success. On failure the caller's ref string is left
            // unchanged, and the raw code is returned either way.
            if (IsSucceeded(size))
            {
                name = builder.ToString();
            }

            return size;
        }

        /// <summary>
        /// アカウントのクラウド上のファイル保存の利用状況を確認する
        /// </summary>
        ///
        /// <returns>true: クラウド保存有効 / false: クラウド保存無効 / 負値: エラー</returns>

        public static bool SteamAPI_RemoteStorageIsCloudEnabledForAccount()
        {
            // Only 1 is "enabled"; 0 and a negative error return false.
            if (HW_SteamAPI_RemoteStorageIsCloudEnabledForAccount() == HW_TRUE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// アプリケーションのクラウド上のファイル保存の利用状況を確認する
        /// </summary>
        ///
        /// <returns>true: クラウド保存有効 / false: クラウド保存無効 / 負値: エラー</returns>

        public static bool SteamAPI_RemoteStorageIsCloudEnabledForApp()
        {
            // Only 1 is "enabled"; 0 and a negative error return false.
            if (HW_SteamAPI_RemoteStorageIsCloudEnabledForApp() == HW_TRUE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// アプリケーションのクラウド上のファイル保存の利用状況を設定する
        /// </summary>
        ///
        /// <param name="enable">true: 有効にする / false: 無効にする</returns>
        ///
        /// <returns>0以上: 成功 / 負値: エラー</returns>

        public static int SteamAPI_RemoteStorageSetCloudEnabledForApp(bool enable)
        {
            // The native side takes Int32, so the bool is passed as 1 or 0.
            return HW_SteamAPI_RemoteStorageSetCloudEnabledForApp(enable ? 1 : 0);
        }

        /// <summary>
        /// Steamアカウントの認証チケットを取得する
        /// </summary>
        ///
        /// <param name="ticket">Steamアカウントの認証データを格納する参照型のポインタ</param>
        ///
        /// <returns>0以上: ファイルのサイズ / 負値: エラー</returns>

        public static int SteamAPI_GetSteamAuthTicket(out string ticket)
        {
            StringBuilder builder = new StringBuilder(5 * 1024); // max: 5KB

            int size = HW_SteamAPI_GetSteamAuthTicket(builder, (UInt32)builder.Capacity);
            // On failure the ticket is set to an empty string, because out parameters must be
            // assigned on every path.
            if (IsSucceeded(size))
            {
                ticket = builder.ToString();
            }
            else
            {
                ticket = "";
            }

            return size;
        }
        #endregion
    }
}
