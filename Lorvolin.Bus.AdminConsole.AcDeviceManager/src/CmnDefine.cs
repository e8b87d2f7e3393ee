/*
 * Groups the result codes, task kinds, device limits, ports and timeouts used across the device
 * manager as nested enums; the outer class holds no data and serves only as a container.
 */
namespace Lorvolin.Bus.AdminConsole.AcDeviceManager
{
    /// <summary>定数定義。</summary>
    public class CmnDefine
    {
        /// <summary>
        /// Protected, so the class cannot be created directly from outside, only through a derived
        /// type.
        /// </summary>
        protected CmnDefine()
        {
        }

        /// <summary>実行結果。</summary>
        public enum eRET
        {
            /// <summary>
            /// Members take implicit values from 0 upward, so inserting a member in the middle of
            /// the list renumbers every member after it.
            /// </summary>
            OK,
            CANCELED,                      // キャンセル(ユーザ)
            ERR,                           // 異常(IPの指定に誤りがマルチ装置にある、録画停止中でないとダウンロードできないなど)
            ERR_BAD_PARM,                 // パラメータエラー
            ERR_SYSTEM,                   // システムエラー
            ERR_RUNNING_ASM100,           // 管理者画面起動中
            ERR_BROKEN_SOME_SYSTEM_FILE,  // システム管理が使ってるファイルが壊れた場合
            ERR_READ_WORD_FILE,           // Wordファイル読み込みエラー
            ERR_APP_TO_BE_CLOSED,         // 実行できないのでアプリケーションを終了させる致命的なエラー時に使う
            ERR_GET_NETWORK_CARD_INFO,    // ネットワークホスト情報が取得できませんでした
            ERR_CREATE_DIRECTORY,	       // ダウンロードディレクトリが作成できませんでした
            ERR_DOWNLOAD_CANNOT_START,		// ダウンロードが開始できませんでした
            ERR_DOWNLOAD,		// ダウンロード失敗
            ERR_UPLOAD,			// アップロード失敗
            ERR_XML_SYSTEM_ADMIN,		    // システム設定ファイル（XML）読み込みエラー
            ERR_NOT_FOUND_PATH,            // 指定パスが見つからない
            ERR_DUP_MAC_IP,                // 対象MACアドレスにIPが重複している
            ERR_PING,						// Ping応答がなかった
            ErrUpdateFirm,                 //< ファ―ムアップエラー
            ErrTargetNotFound,             //!< 対象機器が見つからない
        }


        /// <summary>polCtrlSocketを作成を開始するまでのタスクタイプ</summary>
        public enum eTaskTypes
        {
            /// <summary>
            /// Setting -1 here makes UPLOAD 0 and DOWNLOAD 1, and so on up to CHANGE_EASY_IP at 7.
            /// </summary>
            IDLE = -1,   //<一時停止させる状態にしておくのに使う
            UPLOAD,      //<アップロード
            DOWNLOAD,    //<ダウンロード
            DownloadLog,    //<ログダウンロード
            CHANGE_IP,   //<動作IPの変更
            DOWNLOAD_HARDWARE_INFO, //<機器情報の取得
            FORMAT_SD, //<SDのフォーマット
            UpgradeFirmware,//<ファームウエアアップグレード
            CHANGE_EASY_IP, //<EasyIPの変更
        }

        public enum eRegCamAction
        {
            Copy,
            Move
        }

        /// <summary>台数制限数</summary>
        public enum eMaxDeviceCnt
        {
            /// <summary>
            /// Dummy takes 0, so a default-initialized value of this enum, and of the similar ones
            /// below, reads as Dummy rather than as a real limit, port or timeout.
            /// </summary>
            Dummy,
            RECORDER = 8,		///<レコーダ最大登録台数
            /// <summary>
            /// This member and the next one both equal 256, so converting 256 back to a name cannot
            /// tell them apart.
            /// </summary>
            UPLOAD_DEV_CAM_CNT = 256,	///<Camera.csv最大件数
            REGISTCAMERA_TARGET_CNT = 256, ///<登録カメラの台数上限
        }

        /// <summary>TCPポート番号</summary>
        public enum ePort
        {
            Dummy,
            Ftp = 21,
            Http = 80,
        }


        /// <summary>タイムアウト時間(ミリ秒)</summary>
        public enum eTimeout
        {
            Dummy,
            PING = 3000,
        }
        /// <summary>実行結果の詳細。</summary>
        public enum eErrClasses 
        {
            Dummy,
            /// <summary>
            /// The following members count up from here: Canceled is 16001, and so on through
            /// ErrUpdateFirm at 16007.
            /// </summary>
            Ok = 16000,            //< 初期化
            Canceled,              //< キャンセルされた
            ErrorUnknown,          //< 原因不明のエラー
            ErrorSystem,           //< システムエラー
            ErrorDownloadProperty, //< Camera.csvのダウンロードエラー
            ErrorUploadProperty,   //< Camera.csvのアップロードエラー
            ErrorPing,             //< Ping応答がなかった
            ErrUpdateFirm,         //< ファ―ムアップエラー
        }

        /// <summary>実行結果の詳細。</summary>
        public enum eErrDetails
        {
            Dummy,
            /// <summary>
            /// Numbering also starts at 16000 but is laid out differently from eErrClasses: 16001
            /// is ErrorUnknown here and Canceled there, so a bare integer needs its enum type to be
            /// read correctly.
            /// </summary>
            Ok = 16000,                //< 初期化
            ErrorUnknown,              //< 原因不明のエラー
            ErrorBadParameter,         //< パラメータエラー
            ErrorCouldNotStart,        //< タスクの起動に失敗
            ErrorTimeout,              //< タイムアウト
            ErrorTargetNotFound,       //< 対象機器が見つからない
        }
    }
}
