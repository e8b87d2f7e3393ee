/*
 * Holds the data of one device row: row number, check flag, communication state, registration
 * identifiers, address and port, credentials, model details and the CGI send type. It also defines
 * the shared enums for registration state, CGI send type, error classes and details, CGI fault
 * codes, field lengths and send status. Static helpers pack an error class and an error detail
 * into a single int, with the class in the upper 16 bits and the detail in the lower 16 bits, and
 * IsSuccess tests only the upper half. The MarshalAs sizes describe unmanaged layout only: the
 * property setters accept strings of any length.
 */
using System;
using System.Runtime.InteropServices;	//フィールドのアンマネージドの型

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    //===[5] 装置ごとのデータ構造
    public class DeviceDataInfo
    {
        // 登録状態
        public enum eRegistType
        {
            /// <summary>
            /// Starting at -1 numbers the rest from 0: NotRegistered 0, FaceDetect 1,
            /// NotRegisteredFace 2, Maintenance 3, NoItem 4, Regist 5.
            /// </summary>
            Unknown = -1,       // 不明
            NotRegistered,      // 未登録
            FaceDetect,         // ﾌｪｲｽ検出のみ対応
            NotRegisteredFace,  // ﾌｪｲｽ検出の登録無
            Maintenance,        // ﾒﾝﾃﾅﾝｽﾗｲｾﾝｽNW未登録
            NoItem,             // 登録許容値無
            Regist,             // 登録済
        };
        
        // KMSｱﾌﾟﾘ登録状態
        static public string KMAppli_NotRegistered = "Not registered";
        /// <summary>
        /// These are static and not readonly, so the values are shared by all instances and any
        /// code can reassign them.
        /// </summary>
        static public string KMAppli_FaceDetectionActivated = "Face detection activated";
        static public string KMAppli_MaintenanceLicense = "Maintenance License";

        // CGI送信種類
        public enum eSendCGIType
        {
            ParamGet = 0,
            AppEntry,
            Release,
            License,

            /// <summary>
            /// Max equals 4, the count of the members before it, which makes it usable as a loop
            /// bound or array size over the send types.
            /// </summary>
            Max,
        }

        // エラークラス定義
        public enum eErrClasses : int
        {
            /// <summary>
            /// Dummy takes 0 and OK is an alias of ErrClsSuccess; every class value from 28000 to
            /// 28054 (0x6D60 to 0x6D96) fits in 16 bits, which the packing in MakeDllRetCode
            /// requires.
            /// </summary>
            Dummy,
            ErrClsSuccess = 28000,
            OK = ErrClsSuccess,
            ErrSystem = 28001,
            ErrClsCreateInstance = 28002,
            ErrNotSupportedModel = 28003,
            ErrNotSupportedVer = 28004,
            ErrClsUpdateFirm = 28005,
            ErrClsUpload = 28006,
            ErrClsDownload = 28007,
            ErrClsDownloadLog = 28008,
            ErrClsFtpConnect = 28009,
            ErrClsFtpGetFile = 28010,
            ErrClsCgiFtpOpenPort = 28011,
            ErrClsCgiFtpClosePort = 28012,
            ErrClsFtpChangeDir = 28013,
            ErrCurrentVersionForSystem = 28014,
            ErrCurrentVersionForOS = 28015,
            ErrCurrentVersionForExtend = 28016,
            ErrDecideDevice = 28017,
            ErrSerialNo = 28018,
            ErrGetInfo = 28019,
            ErrWaitForReboot = 28020,
            ErrClsCgiTelnetOpenPort = 28021,
            ErrClsCgiTelnetClosePort = 28022,
            ErrTelnetCommand = 28023,
            ErrExecuteCGI = 28024,
            ErrCgiUpdateFirmwareKillSystem = 28025,
            ErrUpdateFirmOS = 28026,
            ErrUpdateFirmExt = 28027,
            ErrLoadConfigXML = 28028,
            ErrBootPDetectDevice = 28029,
            ErrBootpChangeIPAddress = 28030,
            ErrChangeIPAddressByExchangeSetupFile = 28031,
            ErrReboot = 28032,
            ErrPing = 28033,
            ErrTelnetConnect = 28034,
            ErrTelnetConfigText = 28035,
            ErrInitialDeviceProperty = 28036,
            ErrNowDateTime = 28037,
            ErrInitialDetectDevice = 28038,
            ErrInitialIpSetDevice = 28039,
            ErrKMSServerConnect = 28040,
            ErrKMSServerResponse = 28041,
            ErrKMSServerResponseData = 28042,
            ErrClsCgiCapability = 28043,
            ErrClsCgiKmsInfo = 28044,
            ErrClsCgiSetKmsKey = 28045,
            ErrClsCgiDelKmsKey = 28046,
            ErrClsKmsApplication = 28047,
            ErrClsCgiCameraId = 28048,
            ErrClsCgiAppliList = 28049,
            ErrClsCgiCameraInfo = 28050,
            ErrClsCgiAddRegKey = 28051,
            ErrClsCgiDelRegKey = 28052,
            ErrClsCgiRegKeyList = 28053,
            ErrClsKmsS2Application = 28054,
        };

        // エラー定義
        public enum eErrDetails : int
        {
            /// <summary>
            /// Values from 28000 to 28062 also fit in 16 bits; names shared with eErrClasses do not
            /// share values, for example ErrSystem is 28032 here but 28001 there.
            /// </summary>
            Dummy,
            ErrNone = 28000,
            OK = ErrNone,
            ErrBadParm = 28001,
            ErrUnknown = 28002,
            ErrTimeout = 28003,
            ErrTimeoutReboot = 28004,
            ErrCommError = 28005,
            ErrInvalidResponseFormat = 28006,
            ErrGetInfoDiffModel = 28007,
            ErrCgiNotSupport = 28008,
            ErrNotSupportModel = 28009,
            ErrNotSupportVer = 28010,
            ErrDeviceMax = 28011,
            ErrChangedModel = 28012,
            ErrNotMatchModel = 28013,
            ErrNotImplemented = 28014,
            ErrInit = 28015,
            ErrLoginedAnotherUser = 28016,
            ErrNoPermit = 28017,
            ErrMaxRetry = 28018,
            ErrFailed = 28019,
            ErrNotSupportedHtmlFomat = 28020,
            ErrCreateDirectory = 28021,
            ErrCreateHttpContents = 28022,
            ErrFileNotFound = 28023,
            ErrVersionUpExtendUnitNotFound = 28024,
            ErrVersionUpload = 28025,
            ErrCreateHttpRequest = 28026,
            ErrNotSupport = 28027,
            ErrKeywordNotFoundInHttpResponseText = 28028,
            ErrCouldNotReadAdminXml = 28029,
            ErrContentsAccountEncrypt = 28030,
            ErrCreateUploadCgiParameter = 28031,
            ErrSystem = 28032,
            ErrDeviceIssueJpegImageCaptureMode3M = 28033,
            ErrFileInfo = 28034,
            ErrInvalidUploadFile = 28035,
            ErrDeviceNotFound = 28036,
            ErrWaitForReboot = 28037,
            ErrNotSupportModelUnauthorized = 28038,
            ErrCGISendCancel = 28039,
            ErrUnauthorized = 28040,
            ErrNotSupportModelVersion = 28041,
            ErrNotFound = 28042,
            ErrKMSServerConnect = 28043,
            ErrKMSServerResponse = 28044,
            ErrKMSInfoResponse = 28045,
            ErrCapabilityRegistError = 28046,
            ErrMprError = 28047,
            ErrRegKeyRegist = 28048,
            ErrRegKeyFaceDetectionActivated = 28049,
            ErrRegKeyDifferent = 28050,
            ErrRegKeyNotRegist = 28051,
            ErrRegKeyNotRelease = 28052,
            ErrRegKeyError = 28053,
            ErrRegKeyRegistError = 28054,
            ErrRegKeyMaintenance = 28055,
            ErrCameraRestart = 28056,
            ErrEffectFlagOff = 28057,
            ErrKMSApplicationReg = 28058,
            ErrKmsInfoError = 28059,
            ErrAppCountError = 28060,
            ErrAppStopError = 28061,
            ErrAppUnInstallError = 28062,
        };

        // CGIの戻りステータスの定義
        // ・CGIの仕様書の内容に合わせている
        public enum eFaultCode : int
        {
            /// <summary>
            /// Numbering starts at 1 and runs consecutively, so InternalError is 18 and 0 matches
            /// no fault.
            /// </summary>
            InvalidParameter = 1,
            InvalidMethod,
            InvalidInstallID,
            InvalidProcessID,
            InvalidExecID,
            InvalidRegistrationKey,
            InvalidCipherControl,
            ExecuteScriptFile,
            InvalidApplicationPackage,
            InvalidProtocol,
            PermissionDenied,
            RegistrationKeyExpired,
            BadApplicationStatus,
            FileAccessError,
            IO_Error,
            NotEnoughMemory,
            ApplicationStartError,
            InternalError,
        }   // FaultCode(enum)

        // 最大長の定義
        // ・CGIの仕様書の内容に合わせている
        public enum eMaximum : int
        {
            /// <summary>
            /// The string fields' SizeConst values are these lengths plus one for the terminating
            /// null that ByValTStr counts, for example AkNo 16 gives 17 and RegId 8 gives 9;
            /// RegKey_Length 16 equals RegKey_Block 4 times Block_Length 4.
            /// </summary>
            Block_Length = 4,   // For RegKey
            AkNo_Length = 16,   // AkNo
            RegId_Length = 8,   // RegId
            MprId_Length = 16,  // MprId
            RegKey_Length = 16, // RegKey
            RegKey_Block = 4,   // RegKeyの区切り数
            Type_Length = 4,    // Type
        }   // Maximum(enum)

        // ステータス
        public enum eState
        {
            /// <summary>
            /// UnKnown at -1 puts eIdle at 0, eSendOK at 1 and eSendNG at 2.
            /// </summary>
            UnKnown = -1,
            eIdle = 0,  // 待機中
            eSendOK,    // 送信成功
            eSendNG     // 送信失敗
        }

        // [上位からアクセスするフィールド]
        int m_Number;					// 行番号
        /// <summary>
        /// U1 makes the bool marshal as a single byte instead of the default four-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        Boolean m_CheckState;							// チェック
        int m_ComState;				// 通信状態

        //===============================================================================
        // フィールド
        //===============================================================================
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        private string m_AkNo = "";						// AKNo
        /// <summary>
        /// ByValTStr's SizeConst includes the terminator, so at most 8 characters of RegId survive
        /// marshalling, matching eMaximum.RegId_Length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        private string m_RegId = "";						// RegId
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        private string m_MprId = "";						// MprId
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        private string m_RegKey = "";						// RegKey
        /// <summary>
        /// 16 leaves room for 15 characters, the longest dotted IPv4 text such as 255.255.255.255.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        private string m_IpAddr = "";						// 装置IPアドレス

        /// <summary>
        /// 6 holds up to five digits plus the terminator, enough for port 65535.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        private string m_HttpNo = "";					    // HTTPポート番号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        private string m_UserName = "";						// 対象ﾕｰｻﾞ名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        private string m_Password = "";						// 対象ﾕｰｻﾞﾊﾟｽﾜｰﾄﾞ

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        private string m_AddApplication = "";				// 添付ｱﾌﾟﾘ名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        private string m_Model = "";						// ﾓﾃﾞﾙ名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        private string m_Version = "";						// ﾊﾞｰｼﾞｮﾝ
        /// <summary>
        /// 18 fits a 17-character MAC written as six two-digit hex pairs with five separators.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        private string m_MacAddr = "";						// MACｱﾄﾞﾚｽ
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        private string m_SerialNo = "";						// ｼﾘｱﾙno

        // ｾﾝﾄﾞCGI種類
        int m_SendCGIType;	                                // 対象ｲﾝﾃﾞｯｸｽ

        //===============================================================================
        // プロパティ
        //===============================================================================

        // 行番号
        public int Number
        {
            get { return m_Number; }  //行番号を返す
            set { m_Number = value; }  //行番号を設定する
        }

        // チェック
        public bool CheckState
        {
            // The return and param attributes keep the property's bool at one byte when it crosses
            // an interop boundary, matching the field.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_CheckState; }  //チェック状態を返す
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_CheckState = value; }  //チェックを設定する
        }

        // 通信状態
        public int ComState
        {
            get { return m_ComState; }  //通信状態を返す
            set { m_ComState = value; }  //通信状態を設定する
        }

        // AKNo
        public string AkNo
        {
            get { return m_AkNo; }  //AKNoを返す
            set { m_AkNo = value; }  //AKNoを設定する
        }

        // RegIdを返す
        public string RegId
        {
            get { return m_RegId; }  //RegIdを返す
            set { m_RegId = value; }  //RegIdを設定する
        }

        // MprId を返す
        public string MprId
        {
            get { return m_MprId; }  //MprIdを返す
            set { m_MprId = value; }  //MprIdを設定する
        }

        // RegKey を返す
        public string RegKey
        {
            get { return m_RegKey; }  //RegKeyを返す
            set { m_RegKey = value; }  //RegKeyを設定する
        }

        // 装置IPアドレスを返す
        public string IpAddr
        {
            get { return m_IpAddr; }  //装置IPアドレスを返す
            set { m_IpAddr = value; }  //装置IPアドレスを設定する
        }

        // HTTPポート番号を返す
        public string HttpNo
        {
            get { return m_HttpNo; }  //HTTPポート番号を返す
            set { m_HttpNo = value; }  //HTTPポート番号を設定する
        }

        // 対象ﾕｰｻﾞ名
        public string UserName
        {
            get { return m_UserName; }  //対象ﾕｰｻﾞ名を返す
            set { m_UserName = value; }  //対象ﾕｰｻﾞ名を設定する
        }

        // 対象ﾕｰｻﾞﾊﾟｽﾜｰﾄﾞ
        public string Password
        {
            get { return m_Password; }  //対象ﾕｰｻﾞﾊﾟｽﾜｰﾄﾞを返す
            set { m_Password = value; }  //対象ﾕｰｻﾞﾊﾟｽﾜｰﾄﾞを設定する
        }

        // 添付ｱﾌﾟﾘ名
        public string AddApplication
        {
            get { return m_AddApplication; }  //添付ｱﾌﾟﾘ名を返す
            set { m_AddApplication = value; }  //添付ｱﾌﾟﾘ名を設定する
        }

        // ﾓﾃﾞﾙ名
        public string Model
        {
            get { return m_Model; }  //ﾓﾃﾞﾙ名を返す
            set { m_Model = value; }  //ﾓﾃﾞﾙ名を設定する
        }

        // ﾊﾞｰｼﾞｮﾝ
        public string Version
        {
            get { return m_Version; }  //ﾊﾞｰｼﾞｮﾝを返す
            set { m_Version = value; }  //ﾊﾞｰｼﾞｮﾝを設定する
        }

        // MACｱﾄﾞﾚｽ
        public string MacAddr
        {
            get { return m_MacAddr; }  //MACアドレスを返す
            set { m_MacAddr = value; }  //MACアドレスを設定する
        }

        // ｼﾘｱﾙno
        public string SerialNo
        {
            get { return m_SerialNo; }  //ｼﾘｱﾙnoを返す
            set { m_SerialNo = value; }  //ｼﾘｱﾙnoを設定する
        }

        /// <summary>
        /// Stored as a plain int, so eSendCGIType values must be cast in and out, and no range
        /// check stops values at or beyond Max.
        /// </summary>
        public int SendCGIType
        {
            get { return m_SendCGIType; }	//現在の対象ｲﾝﾃﾞｯｸｽを返す
            set { m_SendCGIType = value; }	//現在の対象ｲﾝﾃﾞｯｸｽを設定
        }

        //===============================================================================
        // コンストラクタ
        //===============================================================================
        /// <summary>
        /// 装置ごとのデータを初期化する
        /// </summary>
        public DeviceDataInfo()
        {
            // コンストラクタ
            // ・フィールドの初期化

            //
            // 変数初期化
            //
            m_Number = 0;
            // The field initializers already hold these values; the constructor assigns them
            // again, so both places must change together.
            m_CheckState = false;
            m_ComState = 0;

            string		strInit = "";
            m_AkNo		= strInit;
            m_RegId		= strInit;
            m_MprId		= strInit;
            m_RegKey	= strInit;
            m_IpAddr	= strInit;
            m_HttpNo	= strInit;
            m_UserName	= strInit;
            m_Password	= strInit;
            m_AddApplication = strInit;
            m_Model		= strInit;
            m_Version	= strInit;
            m_MacAddr	= strInit;
            m_SerialNo  = strInit;
            // 0 corresponds to eSendCGIType.ParamGet.
            m_SendCGIType = 0;
        }

        /// <summary>
        /// 戻り値（ＴＡ操作クラスＤＬＬ）を生成する
        /// Param nRetClass	：エラークラス
        /// Param nRetDetail	：エラー明細
        /// </summary>
        public static int MakeDllRetCode(int nRetClass, int nRetDetail)
        {
            // The detail must stay within 0..65535, since a larger or negative detail overwrites
            // class bits; for example MakeDllRetCode(28000, 28000) gives 0x6D600000 | 0x6D60 =
            // 0x6D606D60.
            return (nRetClass << 16) | nRetDetail;
        }

        /// <summary>
        /// 戻り値（ＴＡ操作クラスＤＬＬ）からエラークラスを取得する
        /// </summary>
        public static int GetDllErrClass(int nRetCode)
        {
            // The uint cast makes the shift logical, so a code with bit 31 set still yields a
            // class in 0..65535 rather than a sign-extended negative number; 0x6D606D60 gives
            // 0x6D60, which is 28000.
            return (int)((uint)nRetCode >> 16);
        }

        /// <summary>
        /// 戻り値（ＴＡ操作クラスＤＬＬ）からエラー明細を取得する
        /// </summary>
        public static int GetDllErrDetail(int nRetCode)
        {
            // Masking keeps bits 0 to 15, so 0x6D606D60 yields 0x6D60, which is 28000, whatever
            // the class is.
            return (nRetCode & 0xFFFF);
        }

        /// <summary>
        /// 戻り値（ＴＡ操作クラスＤＬＬ）がエラークラスＯＫかどうか
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsSuccess(int nRetCode)
        {
            // 0xFFFF0000 is a uint literal, so the comparison runs in long, and the mask drops the
            // sign extension of negative codes. Only the class is tested: MakeDllRetCode(28000,
            // 28019) is a success, while MakeDllRetCode(28001, 28000) is not, because its upper
            // half 0x6D610000 differs from 0x6D600000.
            return ((nRetCode & 0xFFFF0000) == ((int)DeviceDataInfo.eErrClasses.ErrClsSuccess << 16));
        }
    };
}
