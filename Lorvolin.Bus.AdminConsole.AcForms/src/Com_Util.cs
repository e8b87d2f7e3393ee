/*
 * Holds shared application helpers and constants. CmnApp passes the shared wording, application
 * log and logging flag straight through from SharedInstance, offers two virtual hooks that
 * subclasses override, detects a running main console by its named mutex, and creates the work
 * folder. CmnDefine gathers display formats, node names and enums for dialogs, tasks, limits,
 * ports, control tags and timeouts; its constructor is protected, so it can be derived from but
 * not created directly.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AcCommon = Lorvolin.Bus.AdminConsole.AcCommon;
using Exception = Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException;
using AcFileIO  = Lorvolin.Bus.AdminConsole.AcFileIO;
using AcForms = Lorvolin.Bus.AdminConsole.AcForms;


using AcProtocol = Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// アプリケーション共通クラス
    /// </summary>
    public class CmnApp
    {
        #region プロパティ
        /// <summary>
        /// 文言
        /// </summary>
        public static AcCommon.WordingCtrl WordCtrl { get {  return AcCommon.SharedInstance.Wording; } }


        /// <summary>
        /// アプリケーションログ
        /// </summary>
        public static AcCommon.AppLogCtrl AppLog { get { return AcCommon.SharedInstance.AppLog; } }


        /// <summary>
        /// ログ出力の可否
        /// </summary>
        public static bool EnableLogging {get{ return AcCommon.SharedInstance.EnableLog; } }
        #endregion

        /// <summary> 
        /// ワーディングファイルの読込み
        /// </summary>
        protected virtual int LoadWordFile(string strFileName)
        {
            // The base version only returns -1; a derived class supplies the actual loading.
            return -1;
        }

        /// <summary> 
        /// システムの実行環境チェック
        /// </summary>
        protected virtual int CheckSystemRequire()
        {
            // Returns -1 unless a derived class overrides it with a real check.
            return -1;
        }

        /// <summary>
        /// メインコンソール起動の判定
        /// </summary>
        /// <returns> メインコンソールが起動中ならTrue </returns>
        public static bool IsAliveMainConsole()
        {
            try
            {
                // OpenExisting succeeds only when a mutex with the MainMutex name already exists,
                // which is taken as the sign that the main console is running.
                System.Threading.Mutex.OpenExisting(AcCommon.SharedInstance.MainMutex);
                return true;
            }
            catch (System.Threading.WaitHandleCannotBeOpenedException)
            {
                // Only the not-found case maps to false; other exceptions from OpenExisting, such
                // as denied access to an existing mutex, reach the caller.
                return false;
            }
        }

        /// <summary>
        /// 作業用ディレクトリの作成 
        /// </summary>
        /// <returns> True:成功 False:失敗
        /// </returns>
        protected bool CreateWorkDirectory()
        {
            bool ret = true;
            // System.Exception is written out because Exception in this file is an alias for
            // AdminConsoleException, so this catch turns any failure into false.
            try
            {
                // Also succeeds when the folder already exists, since CreateDirectory then does
                // nothing.
                Directory.CreateDirectory(AcCommon.SharedInstance.WorkPath);
            }
            catch (System.Exception)
            {
                ret = false;
            }
            return ret;
        }
    }


    /// <summary>
    /// 共通定義クラス
    /// </summary>
    public class CmnDefine
    {
        #region const
        // タスクの最大ステップ
        public const int MaxProgressStep = 10000;

        // 暗号化のキー文字列
        public const string ENC_SYSTEMADMIN_USERACCT_KEY = "SYSTEMADMIN_USERACCT_KEY_PLACEHOLDER";

        // 表示書式
        public const string FormSequenceNo = "{0,4:D}";
        /// <summary>
        /// Composite format strings; with string arguments the "s" specifier has no effect, e.g.
        /// FormModelAndIPND300 with "A", "B", "C" gives "A B/ C". FormSequenceNo right-aligns an
        /// integer in four places, so 7 becomes "   7".
        /// </summary>
        public const string FormIPNd300 = "{0:s}/ {1:s}";
        public const string FormIPND200 = "{0:s}";
        public const string FormModelAndIPND300 = "{0:s} {1:s}/ {2:s}";
        public const string FormModelAndIPND200 = "{0:s} {1:s}";
        public const string FormModelAndIPCamera = "{0:s} {1:s}";

        // ネットワーク設定のノード名
        public const string NodeNameNetworkSetting_NicNo = "NetworkSetting/NicNo";
        public const string NodeNameNetworkSetting_NicName = "NetworkSetting/NicName";
#endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CmnDefine()
        {
        }

        /// <summary>
        /// 進捗表示ダイアログのスタイル指定
        /// </summary>
        public enum ProgressFormStyle
        {
            /// <summary>標準</summary>
            Standard = 0,
            /// <summary>
            /// Normal and Default are aliases of Standard, so all three compare equal and ToString
            /// of 0 may return any of the three names.
            /// </summary>
            Normal = Standard,
            Default = Standard,

            /// <summary>１行スタイル</summary>
            Extra1 = 1,

            /// <summary>サーバ検索 (個別表示)</summary>
            Extra2 = 2,

            /// <summary>機器情報検索（個別表示）</summary>
            Extra3 = 3,

            /// <summary>機器情報検索（全体表示）</summary>
            Extra4 = 4,

            /// <summary>ネットワーク設定</summary>
            Extra5 = 5,

            /// <summary>完了ダイアログ</summary>
            Extra6 = 6,
        }
        /// <summary>
        /// エラー情報ダイアログのスタイル指定
        /// </summary>
        public enum ErrorInformationFormStyle
        {
            /// <summary>標準</summary>
            Standard = 0,
            /// <summary>１行スタイル</summary>
            Extra1 = 1,
        }

        /// <summary>
        /// タスクの種別
        /// </summary>
        public enum TaskType
        {
            /// <summary>待機中</summary>
            Idle = -1,
            /// <summary>新規登録</summary>
            New = 0,
            /// <summary>読込み</summary>
            Open = 1,
            /// <summary>閉じる</summary>
            Close = 2,
            /// <summary>書込み</summary>
            Upload = 3,
            /// <summary>読出し</summary>
            Download = 4,
            /// <summary>読込み</summary>
            Prepare = 5,
            /// <summary>IP設定</summary>
            ChangeIP = 6,
            /// <summary>SystemAdmin設定ファイル保存</summary>
            SaveSystemAdminSetupFile = 7,
            /// <summary>機器検索</summary>
            SearchDevice = 8,
            /// <summary>SystemAdmin設定ファイル読込み</summary>
            LoadSystemAdminSetupFile = 9,
            /// <summary>ハードウェア情報読込み</summary>
            DownloadHardwareInfo = 10,
            /// <summary>フォーマットＳＤ</summary>
            FormatSD = 11,
        }



        /// <summary>
        /// 端末数の最大数
        /// </summary>
        public enum MaxDeviceCount
        {
            Dummy = 0,

            /// <summary>レコーダの最大数</summary>
            Recorder = 8,
            /// <summary>ダウンロードキューリストの最大数</summary>
            Download = 1024,
            /// <summary>ログ ダウンロードキューリストの最大数</summary>
            DownloadLog = 1024,
            /// <summary>アップロードキューリストの最大数</summary>
            Upload = 1024,
            /// <summary>ファームウェアアップグレードキューリストの最大数</summary>
            UpgradeFirmware = 1024,
            
        }

        /// <summary>
        /// システム状態
        /// </summary>
        public enum SystemState
        {
            /// <summary>閉じている</summary>
            Close = 0,
            /// <summary>開いている</summary>
            Open = 1,
        }

        //2014.09.30 Add ポート番号の種類
        public enum PortNo
        {
            /// <summary>ダミー</summary>
            Dummy   = 0,  
            /// <summary>Http用ポート番号</summary>
            Http    = 80,  
            /// <summary>Https用ポート番号</summary>
            Https   = 443, 
            /// <summary>FTP用ポート番号</summary>
            Ftp     = 21, 
            /// <summary>Telnet用ポート番号</summary>
            Telnet  = 23   
        }


        /// <summary>
        /// コントロールのタグ
        /// </summary>
        public enum eControls
        {
#pragma warning disable 1591
            CloseBtn = 0,
            /// <summary>
            /// btnClose is a second name for CloseBtn, so both are 0.
            /// </summary>
            btnClose = CloseBtn,
            DateTimeStart = 1,
            DateTimeFinish = 2,
            DeviceList = 3,

            CancelBtn = 4, //2014.10.16 追加 ControlTesterで使用

#pragma warning restore 1591
        }


        // TipHelp Add 15.07.28
        public enum eTipHelp
        {
            Dummy = 0,
            DelayTime = 250,
            DisplayTime = 4750,
        }

        // タイムアウト時間 (ms)
        // ネットワーク未接続, ネットワーク動作速度が遅い環境での動作を見込み値を設定。
        public enum eTimeout
        {
            Dummy = 0,
            PING = 3000,
        }
    }


#pragma warning restore 1591
}
