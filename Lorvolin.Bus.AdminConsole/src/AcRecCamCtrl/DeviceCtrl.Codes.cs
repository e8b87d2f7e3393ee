/*
 * Defines the return-code numbers for device control. One success value, 5000, is given dozens of
 * alias names, and blocks of failure numbers in the 5000s are split into error classes and error
 * details. A packed return code puts a class and a detail in separate halves, so the same number
 * (5001, for example) can mean one thing as a class and another as a detail without clashing. Most
 * enums and nested classes give model-specific names to these numbers, and many members are set
 * equal to DLL_OK or an eErrCodeDll value so that checks written against different aliases agree.
 * The last region holds character counts for cutting values out of PCS setting text.
 */
namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// 装置制御基底クラス：戻り値コード定義
    /// </summary>
    /// <remarks>
    /// 戻り値は MakeDllRetCode でエラークラス（上位16ビット）とエラー詳細（下位16ビット）を
    /// まとめた値。クラス 5000 が成功（AcRecCamCtrl の範囲 5000～5999、Common.cs 参照）。
    /// 機種クラスごとに別名で呼ばれる分類・詳細もここにまとめる。
    /// </remarks>
    public partial class DeviceCtrl
    {
        #region 成功・共通コード
        /// <summary>成功（エラークラス・エラー詳細共通）</summary>
        public const int DLL_OK = 5000;
        /// <summary>
        /// Every alias below equals DLL_OK, so a success test written with any of them gives the
        /// same result for the same code.
        /// </summary>
        public const int dllSUCCESS = DLL_OK;
        public const int SUCCESS = DLL_OK;
        public const int DLL_SUCCESS = DLL_OK;
        public const int SUCCESS_DEFF = DLL_OK;
        public const int RET_KIND_NORMAL = DLL_OK;
        public const int SUCCESS_RET_CODE = DLL_OK;
        /// <summary>成功の戻り値（クラス・詳細とも成功）</summary>
        public const int DLLRET_SUCCESS = (DLL_OK << 16) | DLL_OK;
        /// <summary>
        /// RET_NORMAL equals DLLRET_SUCCESS, which has 5000 in both halves: 5000 &lt;&lt; 16 is
        /// 327,680,000, and adding 5000 gives 327,685,000, the value of a fully successful call.
        /// </summary>
        public const int RET_NORMAL = DLLRET_SUCCESS;
        /// <summary>処理の正常終了（エラークラス・エラー詳細）</summary>
        public const int DLL_ERROR_CAUSE_END_OF_FUNCTION = DLL_OK;
        public const int DLL_ERROR_DETAIL_END_OF_FUNCTION = DLL_OK;
        /// <summary>失敗の戻り値（制御失敗・原因不明）</summary>
        public const int dllFAIL = (dllFAIL_CTRL << 16) | (int)eErrCodeDll.DllErrUnknown;

        /// <summary>エラークラス</summary>
        public const int dllFAIL_CTRL = 5101;
        /// <summary>
        /// These class values sit above 5100, clear of the eErrClasses range (5001 to 5052), so
        /// each names its own kind of failure when placed in the upper half.
        /// </summary>
        public const int DLL_ERROR_CAUSE_PARAMETER = 5102;
        public const int ERR_DLL_SET_DATA1_SET_SETUP = 5104;
        public const int ERR_DLL_SET_DATA3_SET_SETUP = 5105;
        public const int ERR_CAM_SET_DATA = 5106;
        public const int ERR_CAM_EVR_ADDR_SIZE_GET = 5107;
        public const int ERR_ACCESS_ADMINCONSOLE = 5108;
        public const int RET_KIND_ERR_GETCAMEVR = 5109;

        /// <summary>エラー詳細</summary>
        public const int dllFAIL_EXCEPTION = (int)eErrCodeDll.DllErrUnknown;
        /// <summary>
        /// Aliases of DllErrUnknown (5002) and DllErrInvalidResponse (5009), meant for the detail
        /// half of a return code.
        /// </summary>
        public const int UNKNOWN_EXCEPTION_ERR_CODE = (int)eErrCodeDll.DllErrUnknown;
        public const int EXCEPTION_DEFF = (int)eErrCodeDll.DllErrUnknown;
        public const int DLL_ERROR_DETAIL_INTERNAL = (int)eErrCodeDll.DllErrUnknown;
        public const int ERR_DETAIL_CODE = (int)eErrCodeDll.DllErrInvalidResponse;
        public const int ERR_DATA_CONVERT_ADMIN_CONSOLE = (int)eErrCodeDll.DllErrInvalidResponse;
        /// <summary>FTP 550（ファイルなし・実行されず）</summary>
        public const int FTP_ERR_CODE_ACTION_NOT_COMP__FILE_NOT_EXEC = 550;

        /// <summary>バージョンアップファイル送信のタイムアウト(ms)</summary>
        public const int TimeoutSendVersionUpFile = 600000;
        #endregion

        #region エラークラス
        /// <summary>エラークラス（処理の種別）</summary>
        public enum eErrClasses : int
        {
            /// <summary>
            /// ErrClsNone and ErrClsCommon are numerically equal to ErrClsSuccess (5000).
            /// </summary>
            ErrClsSuccess = DLL_OK,
            ErrClsNone = ErrClsSuccess,
            ErrClsCommon = ErrClsSuccess,
            /// <summary>
            /// The members after ErrClsFail count up by one: ErrClsGetInfo is 5003, ErrClsFileMerge
            /// 5010, ErrClsCodeUpload 5011, ErrClsDownloadLog 5037 and
            /// ErrClsDownloadLogFtpChangeDir 5049. Inserting or reordering a member shifts every
            /// later value.
            /// </summary>
            ErrClsFail = 5001,
            ErrClsInvalidParam,
            ErrClsGetInfo,
            ErrClsGetSerialNo,
            ErrClsReboot,
            ErrClsUploadProperty,
            ErrClsDownloadProperty,
            ErrClsDownloadSetupFile,
            ErrClsSetupRecCam,
            ErrClsFileMerge,
            ErrClsCodeUpload,
            ErrClsUploadIPAddress,
            ErrClsUploadFaceStatus,
            ErrClsUserAuthConfiguration,
            ErrClsSetWebPassword,
            ErrClsControlPort,
            ErrClsClosePort,
            ErrClsFtpConnect,
            ErrClsFtpDirChange,
            ErrClsBootpRanges,
            ErrClsBootpRecCam,
            ErrClsRecCamFirmVer,
            ErrClsUpdateSystem,
            ErrClsVersionUp,
            ErrClsVersionUpRecCam,
            ErrClsVersionUpCreateContents,
            ErrClsVersionUpSendFirmware,
            ErrClsDownloadConfig,
            ErrClsDownloadConfigDownloadFile,
            ErrClsDownloadConfigFtp,
            ErrClsDownloadConfigFtpPortSetting,
            ErrClsDownloadVersionHtml,
            ErrClsDownloadStreamID,
            ErrClsDownloadRecordedTime,
            ErrClsDownloadStatistics,
            ErrClsDownloadFaceAlarmLog,
            ErrClsDownloadLog,
            ErrClsDownloadLogAccess,
            ErrClsDownloadLogError,
            ErrClsDownloadLogEvent,
            ErrClsDownloadLogNet,
            ErrClsDownloadLogNwLog,
            ErrClsDownloadLogRecCam,
            ErrClsDownloadLogGetLogFile,
            ErrClsDownloadLogGetSyslog,
            ErrClsDownloadLogSyslog,
            ErrClsDownloadLogFtpOpenPort,
            ErrClsDownloadLogFtpClosePort,
            ErrClsDownloadLogFtpChangeDir,
            ErrClsDownloadLogTelnet,
            ErrClsDownloadLogTelnetOpenPort,
            ErrClsDownloadLogTelnetClosePort,
        }

        /// <summary>エラー詳細</summary>
        public enum eErrCodeDll : int
        {
            DllSucceeded = DLL_OK,
            /// <summary>
            /// Detail numbers overlap class numbers (5001 is also ErrClsFail). This does no harm,
            /// because a detail occupies the lower 16 bits.
            /// </summary>
            DllBadParm = 5001,
            DllErrUnknown = 5002,
            DllErrInvalidResponse = 5009,
            DllErrDiffModel = 5010,
            DllNotImplemented = 5017,
            DllErrHttpConnectFailed = 5043,
            /// <summary>
            /// The version-up details continue from here: DllErrVersionUpNotImplemented is 5061 and
            /// DllErrVersionUpExtendVersionUpNotSupported is 5069.
            /// </summary>
            DhllErrCgiTimeoutFailed = 5060,
            DllErrVersionUpNotImplemented,
            DllErrVersionUpFirmWareResponceUnknown,
            DllErrVersionUpFileSystemVersionUpNone,
            DllErrVersionUpFileOSVersionUpNone,
            DllErrVersionUpFileExtendVersionUpNone,
            DllErrVersionUpSystemVersionUpNotSupported,
            DllErrVersionUpSystemVersionUpDifferent,
            DllErrVersionUpOSVersionUpNotSupported,
            DllErrVersionUpExtendVersionUpNotSupported,
        }

        /// <summary>エラー詳細（録画機ログイン・ファーム更新）</summary>
        public enum eErrCodes : int
        {
            Success = DLL_OK,
            /// <summary>
            /// ErrFailedAcquisitionRandomStringForLogin follows as 5081 and
            /// ErrTargetMachineIndeterminacy as 5082.
            /// </summary>
            ErrNoHttpHandle = 5080,
            ErrFailedAcquisitionRandomStringForLogin,
            ErrTargetMachineIndeterminacy,
        }

        /// <summary>成功時の詳細</summary>
        public enum eDetailCodesSuccess : int
        {
            Config = DLL_OK,
        }
        #endregion

        #region 機種クラスが使う分類・詳細
        /// <summary>戻り値分類（エラー種別）</summary>
        public enum DllRetErrType : int
        {
            ErrNone = DLL_OK,
            /// <summary>
            /// ErrCame, ErrCtrlPrg and ErrProgram take 5111 to 5113.
            /// </summary>
            ErrHttp = 5110,
            ErrCame,
            ErrCtrlPrg,
            ErrProgram,
        }
        public enum DllRetErrDetailNone : int { Success = DLL_OK }
        public enum DllRetErrDetailHttp : int { ErrUnathorized = 401 }
        public enum DllRetErrDetailCame : int { Unsupported = (int)eErrCodeDll.DllNotImplemented }
        public enum DllRetErrDetailProgram : int
        {
            ErrorUnexpection = (int)eErrCodeDll.DllErrUnknown,
            /// <summary>
            /// ERR_updExtConTentFormatFile follows as 5086.
            /// </summary>
            ErrorEncryptPassword = 5085,
            ERR_updExtConTentFormatFile,
        }
        public enum DllRetErrDetailCtrlPrg : int
        {
            ErrUnexpected = (int)eErrCodeDll.DllErrUnknown,
            ErrRespNotEnoughOrBadFormat = (int)eErrCodeDll.DllErrInvalidResponse,
            /// <summary>
            /// The next three details are 5091 to 5093.
            /// </summary>
            ErrGetVersionSysFw = 5090,
            ErrGetVersionOsFw,
            ErrOpenExtFw,
            ErrCurSysVerNotSupportExtUpFw,
        }

        /// <summary>戻り値（設定ファイル検査・実行）</summary>
        public enum RETURN_CODES : int
        {
            RC_NORMAL = DLL_OK,
            /// <summary>
            /// The MSG_NG_ members run from 5120 to 5126 in declaration order.
            /// </summary>
            MSG_NG_EXECUTE = 5120,
            MSG_NG_VALIDATE_PROP,
            MSG_NG_PROP_FILE_OPEN,
            MSG_NG_VALIDATE_PCS_FILE_CONTENT,
            MSG_NG_PCS_FILE_CONVERT_PROP,
            MSG_NG_UPLOAD_SET_DATA,
            MSG_NG_DOWNLOAD_CAM_EVR,
        }
        /// <summary>
        /// FILE, CAMFILE and CAMCTRL are 5130, 5131 and 5132.
        /// </summary>
        public enum RetCodeGrp : int { Normal = DLL_OK, FILE = 5130, CAMFILE, CAMCTRL }
        public enum RetCodeDtl : int
        {
            Normal = DLL_OK,
            cm_ng_sys = (int)eErrCodeDll.DllErrUnknown,
            fl_ng_parameter_001 = (int)eErrCodeDll.DllBadParm,
            fl_ng_invalidfile = 5137,
            /// <summary>
            /// This member is declared after 5137 but set to 5135, so the following
            /// fl_ng_uploadfile takes 5136 from it, not 5138. Values in this enum are not in
            /// declaration order.
            /// </summary>
            fl_ng_diskread = 5135,
            fl_ng_uploadfile,
        }
        public enum DataAccessRetCodes : int
        {
            ACCESS_SUCCESS = DLL_OK,
            ACCESS_ERROR_PARAM = (int)eErrCodeDll.DllBadParm,
            ACCESS_ERROR_UNKNOWN = (int)eErrCodeDll.DllErrUnknown,
            ACCESS_ERROR = 5140,
        }
        public enum ProcessingOperationRetCodes : int
        {
            PROC_SUCCESS = DLL_OK,
            /// <summary>
            /// PROC_CAMEVR_GET_ERROR and PROC_UPLOAD_CGI_SET_ERROR are 5146 and 5147.
            /// </summary>
            PROC_CGI_GET_SETDATA_ERROR = 5145,
            PROC_CAMEVR_GET_ERROR,
            PROC_UPLOAD_CGI_SET_ERROR,
        }
        /// <summary>
        /// The LOGNO members are 5150 to 5152.
        /// </summary>
        public enum LOGNO : int { LOGNO_GET_CAM_EVR = 5150, LOGNO_CAM_EVR_HION, LOGNO_UPLOAD_SUM }
        public enum CAMERR_RET : int { SUCCESS = DLL_OK, SET1_GET_HTTP_ERROR = 5155 }
        public enum DLLRETTRACECODE : int { RET_OK = DLL_OK, RET_EXCEPTION = (int)eErrCodeDll.DllErrUnknown }
        public enum ErrCode : int
        {
            /// <summary>
            /// The E_ members run from 5160 up to E_INTERNALERROR at 5167.
            /// </summary>
            E_DOWNLOAD_SETTING = 5160,
            E_UPLOAD_SETTING,
            E_DOWNLOAD_NETWORK_SETTINGS,
            E_FTP_CAMERA_CONNECT,
            E_FTP_CHANGE_DIR,
            E_FTP_PORT_OPEN,
            E_FTP_PORT_CLOSE,
            E_INTERNALERROR,
        }
        public static class DLL_ERRCODE
        {
            public const int ARGS_NULL_ERROR = (int)eErrCodeDll.DllBadParm;
            public const int APPEXCEPTION_ERROR = (int)eErrCodeDll.DllErrUnknown;
        }
        /// <summary>
        /// GET is 0, and POST has the same number as ProtocolHttp.HTTP_METHOD_CGIPOST, so casting
        /// to int gives the protocol layer's value.
        /// </summary>
        public enum CGI_HTTP_METHOD : int { GET = 0, POST = AcProtocol.ProtocolHttp.HTTP_METHOD_CGIPOST }
        public enum eWaitTime : int
        {
            /// <summary>
            /// The retry count is a plain number; the two waits are in milliseconds (3 and 60
            /// seconds).
            /// </summary>
            DigestAuthRetryCount3 = 3,
            WaitMilliSeconds3S = 3000,
            WaitMilliSeconds60S = 60000,
        }
        public enum eValueKinds { eValNumeric, eValIPv4 }
        /// <summary>
        /// The only member is ExecutiveParallel. Lock takes a kind, but every call uses one shared
        /// semaphore.
        /// </summary>
        public enum LockKids { ExecutiveParallel }
        public enum UploadIndex { CamSettingInfo, CamUserInfo }

        public static class EcRet
        {
            public const int DEV_SUCCESS = DLL_OK;
            public const int DEV_DOWNLOADFILE = 5170;
        }
        public static class EcRetDetail
        {
            public const int DEV_SUCCESS = DLL_OK;
            public const int DEV_DOWNLOADFILE_NO_SAVEDIR = 5171;
            public const int DEV_DOWNLOADFILE_OTHER = (int)eErrCodeDll.DllErrUnknown;
            /// <summary>エラー詳細の上位桁（詳細 / 100）：ファイル入出力（3000番台）</summary>
            public const int TOP_CDM = 30;
            /// <summary>エラー詳細の上位桁（詳細 / 100）：ファイル入出力（3100番台）</summary>
            public const int TOP_WIN = 31;
        }
        public static class ERR
        {
            public const int SUCCESS = DLL_OK;
            public const int COMMON_PARAM = 5175;
            public const int COMMON_NETWORK = 5176;
            public const int CAM = 5177;
        }
        public static class ERL
        {
            public const int ARGUMENT = (int)eErrCodeDll.DllBadParm;
            public const int HeapAlloc = (int)eErrCodeDll.DllErrUnknown;
            public const int CAM_UNSUPPORTED = (int)eErrCodeDll.DllNotImplemented;
        }
        public static class CGlobal
        {
            public const int COMPLETE_SUCCESS_CODE = DLL_OK;
        }
        public static class ResultCode
        {
            public const int SUCCESS = DLL_OK;
            public const int RC_SUCCESS = DLL_OK;
            public const int RC_NG_INVALID_PARAM = (int)eErrCodeDll.DllBadParm;
            public const int DEC_CMN_PARAMERR_CGI_CODE = 5180;
        }
        public static class DLL_RETCODE
        {
            public const int PC_SUCCESS = DLL_OK;
            public const int PA_OTHER_ERROR = 5181;
        }
        public static class MODULE_RETCODE
        {
            public const int STSTEM = DLL_OK;
            public const int PASS_ERROR = 5182;
        }
        public static class DRetCode
        {
            public const int CAM_CTRL = 5183;
        }
        public static class DllRetCode
        {
            public const int INTERNAL_ERROR = (int)eErrCodeDll.DllErrUnknown;
        }
        public static class CommonDefine
        {
            /// <summary>
            /// RET_SUCCESS is the packed success value (327,685,000), while PROC_NORMAL and
            /// LOCATION_PROC_COMPLETE are the bare 5000. Only RET_SUCCESS matches a full return
            /// code.
            /// </summary>
            public const int RET_SUCCESS = DLLRET_SUCCESS;
            public const int PROC_NORMAL = DLL_OK;
            public const int LOCATION_PROC_COMPLETE = DLL_OK;
            public const int DLLERRCODE_CAUGHT_EXCEPTION = (int)eErrCodeDll.DllErrUnknown;
            /// <summary>
            /// The LOCATION_ values from 5185 to 5194 each mark a separate step.
            /// </summary>
            public const int LOCATION_SETDATA1_PARAM_TO_UPLOAD = 5185;
            public const int LOCATION_IM_FOR_OUTDOOR31P_UPLOAD_CGI_UPLOAD_SETDATA1 = 5186;
            public const int LOCATION_GETCAMEVR_LEAVE = 5187;
            public const int LOCATION_GET_FTPINFO_INIT_FTPINFO = 5188;
            public const int LOCATION_GET_FTPINFO_INIT_FTP_STOP = 5189;
            public const int LOCATION_GET_FTPINFO_GET_NETWORK_INFO = 5190;
            public const int LOCATION_GET_FTPINFO_RELOGIN = 5191;
            public const int LOCATION_GET_FTPINFO_CHG_FTPDIR_DRIVE = 5192;
            public const int LOCATION_GET_FTPINFO_LOG_DETAIL_DL = 5193;
            public const int LOCATION_GET_FTPINFO_LEAVE = 5194;
        }
        public static class Result
        {
            public enum DLL_RET_CODE : int { E_OK = DLL_OK, E_6000_GENERAL_ERROR = 5195 }
            public enum CAM_RET_CODE : int { CAM_NO_ERROR = DLL_OK, CAM_ERR_CTRL_UNKOWN = (int)eErrCodeDll.DllErrUnknown }
        }
        public enum RetCodeKinds : int
        {
            RET_CODE_SUCCESS = DLL_OK,
            /// <summary>
            /// RET_CODE_FILE_FORMAT_ERROR is 5201.
            /// </summary>
            RET_CODE_ARGUMENT_ERROR = 5200,
            RET_CODE_FILE_FORMAT_ERROR,
        }
        public enum RetCode : int
        {
            RET_CODE_SUCCESS = DLL_OK,
            RET_CODE_THROW_EXCEPTION = (int)eErrCodeDll.DllErrUnknown,
            RET_CODE_FILE_NOT_FOUND = 5028,
            /// <summary>
            /// RET_CODE_VERSION_ERROR and RET_CODE_UPDATE_FIMEWARE follow as 5206 and 5207.
            /// </summary>
            RET_CODE_FILE_DATA_ERROR = 5205,
            RET_CODE_VERSION_ERROR,
            RET_CODE_UPDATE_FIMEWARE,
        }
        public enum eDllModuleID : int
        {
            UI_SETSUPERADMIN = DLL_OK,
            /// <summary>
            /// The UI_ and UC_ module IDs after this one run from 5211 to 5215.
            /// </summary>
            UI_INITIAL = 5210,
            UI_CHECK_FIRM_VERSION,
            UC_SETSUPERADMIN,
            UC_CHECK_FIRM_VERSION,
            UC_WAIT_FIRM_UPDATE,
            UC_WAIT_REBOOT,
        }
        public enum eDllDetailCode : int
        {
            SUCCESS = DLL_OK,
            /// <summary>
            /// Takes the AcProtocol sc_statA.err_t_o value through the private constant declared
            /// below. C# resolves constants regardless of where they are declared.
            /// </summary>
            NO_RECEIVE = sc_statA_err_t_o,
            RESPONSE_INVALID = (int)eErrCodeDll.DllErrInvalidResponse,
            TIME_OUT = 5220,
            NO_RESPONSE,
            NG_HTTP_RES,
            NG_APPLICATION,
            /// <summary>
            /// NG_BOOTUP_VER is 5224. DecoderCtrlGXD400v10x returns it when the version read after
            /// an update equals the version from before.
            /// </summary>
            NG_BOOTUP_VER,
            NG_CAMERA_BOOTUP_TIME_OVER,
            NOT_DIRECTORY_PASS,
        }
        private const int sc_statA_err_t_o = (int)AcProtocol.sc_statA.err_t_o;
        public enum ProcessKinds : int { COMMON_FTP_START = 1, COMMON_HTTP_START = 2 }
        public enum eRetCode : int
        {
            SUCCESS = DLL_OK,
            /// <summary>
            /// FUNCTION_SP3056 and FUNCTION_SP3057 are 5231 and 5232.
            /// </summary>
            FUNCTION_SP3051 = 5230,
            FUNCTION_SP3056,
            FUNCTION_SP3057,
        }
        public enum EDeviceCtrlErrCode : int
        {
            /// <summary>
            /// The members after SC_COMMON_MODULE count up to SC_U_FTP_CLOTE_NG at 5249.
            /// </summary>
            SC_COMMON_MODULE = 5240,
            SC_U_HTTP_POST_NG,
            SC_U_PRM_CONV_NG,
            SC_U_EVOLUTION_GET_NG,
            SC_U_FTP_NWINFO_NG,
            SC_U_FTP_OPEN_NG,
            SC_U_FTP_CONNECT_NG,
            SC_U_FTP_CD_NG,
            SC_U_FTP_GET_NG,
            SC_U_FTP_CLOTE_NG,
        }
        public enum EDeviceCtrlSysErrCode : int { CL_SYS_EXCEPTION = (int)eErrCodeDll.DllErrUnknown }
        public enum STR_KINDMODEL : int { SW598 = (int)SystemAdmin.ModelCamera.MC_SW598 }

        /// <summary>録画機設定ファイル操作の分類・詳細</summary>
        protected static class Dc
        {
            /// <summary>
            /// SetRdr is 5250 and SetFil is 5251.
            /// </summary>
            public enum eCategory : int { SetRdr = 5250, SetFil }
            public enum eRet : int
            {
                OK = DLL_OK,
                Unknown = (int)eErrCodeDll.DllErrUnknown,
                /// <summary>
                /// Counts up from 5255: Err_MergeFile is 5264, and the last member,
                /// Err_LoadSetupCgi1, is 5266.
                /// </summary>
                Err_Unexpected2 = 5255,
                ErrArg_Path,
                ErrArg_IpFormat,
                Err_FtpOpen2,
                Err_FtpConnect,
                Err_FtpClose,
                Err_FtpUpload,
                Err_ChangeDirFile,
                Err_DownloadFile,
                Err_MergeFile,
                Err_LoadSetupCgi0,
                Err_LoadSetupCgi1,
            }
        }

        /// <summary>録画機の機種番号（RecCtrlHD300 ～ HD309A の 4～9 に続く）</summary>
        protected static class Ac
        {
            /// <summary>
            /// NV200v12x through NX200v10x take 11 to 14.
            /// </summary>
            public enum eRecorderType : int { HD600v10x = 10, NV200v12x, NX400, NX400v10x, NX200v10x }
        }

        /// <summary>機種クラスが使う分類・詳細（続き）</summary>
        protected static class DefineDef
        {
            public enum ModelNoDef : int
            {
                MODEL_VP104W = (int)SystemAdmin.ModelCamera.MC_VP104W,
                MODEL_VP104 = (int)SystemAdmin.ModelCamera.MC_VP104,
                MODEL_VP101 = (int)SystemAdmin.ModelCamera.MC_VP101,
            }
            public enum AcRecCamCtrlErrorDef : int
            {
                ERR_OK = DLL_OK,
                ERR_ETC = (int)eErrCodeDll.DllErrUnknown,
                /// <summary>
                /// ERR_REC_CAM_CTRL_S_INF follows as 5271.
                /// </summary>
                ERR_REC_CAM_CTRL_G_INF = 5270,
                ERR_REC_CAM_CTRL_S_INF,
            }
            public enum AcNvrCtrlErrorDef : int { ERR_NVR_CTRL_NW_ERR = 5275 }
            /// <summary>設定ファイルの形式：すべてのファイルを含む版（CreatePCSFileVer2）</summary>
            public const int FTP_USE_ALL_FILES = 2;
            /// <summary>CGI の HTTP メソッド：GET</summary>
            public const int GET_REQUEST = 0;
        }
        protected static class TypeCamera
        {
            public enum ModelNo : int { SC364 = (int)SystemAdmin.ModelCamera.MC_SC364 }
            public static class GetCamEvr
            {
                /// <summary>カメラ部メモリの読み出し位置（区間ごとの最後の番号）</summary>
                public enum Cnt : int
                {
                    /// <summary>
                    /// Read as section ends, these give: MENU1 up to 63, the rest of the menu 64 to
                    /// 127, privacy 128 to 137 (ten positions), then one position each for PRESET,
                    /// AUTOPAN, PTRANGE and DISTCOMP (138 to 141).
                    /// </summary>
                    DEF_EVR_MENU1 = 63,
                    DEF_EVR_MENU_TOTAL = 127,
                    DEF_EVR_PRIVACY_TOTAL = 137,
                    DEF_EVR_PRESET_TOTAL = 138,
                    DEF_EVR_AUTOPAN_TOTAL = 139,
                    DEF_EVR_PTRANGE_TOTAL = 140,
                    DEF_EVR_DISTCOMP_TOTAL = 141,
                }
            }
        }
        protected static class ReturnCode
        {
            /// <summary>
            /// This is the only negative code here, so it can never equal a 5000-range value or a
            /// packed return code.
            /// </summary>
            public const int NOT_INITIALIZED = -1;
            public const int CODE_NG_OPE_NONSUPPORT = (int)eErrCodeDll.DllNotImplemented;
            public const int CODE_NG_INTERNALERROR = (int)eErrCodeDll.DllErrUnknown;
        }
        protected enum CtrlRes : int
        {
            /// <summary>
            /// Mixes an HTTP status (200) with detail numbers; BaseExtension is 5281.
            /// </summary>
            BaseHttpRespons_200 = 200,
            BaseParms = (int)eErrCodeDll.DllBadParm,
            BaseFileRead = 5280,
            BaseExtension,
        }
        public enum ResCode : int { BaseResFilTrans = 5285 }
        protected enum RETURNVALUES : int { ePrmSuccess = DLL_OK, ePrmSystemErr = 5286 }
        protected enum eFuncCode : int { F10_CHG_PROF = 5287 }
        /// <summary>マスクエリア：エリア数とエリアあたりのビット数</summary>
        protected enum CAM_MASK : int { PRM_MASKAREA_MAX = 6, CNST_CAM_MASK_BITNUM = 8 }
        protected enum STD_IO_ERRORS_BASE : int { ERR_LOGICAL = 5288 }
        protected enum LCL_EMSG_CMN : int { CANT_GET_DLL_PROTOCOL_TRANSFER = 5289 }
        protected enum PROTOCOL_HTTPSTATUS : int { NO_DATA_RECV = 5290 }
        /// <summary>
        /// The FTP 550 reply. A caller can pass this code in ignoreCodes to DownloadFtpFolder so
        /// that missing files are skipped.
        /// </summary>
        protected enum EFtpErrCode : int { SC_U_NOT_FTP_EXIST = FTP_ERR_CODE_ACTION_NOT_COMP__FILE_NOT_EXEC }
        protected enum Sid : int { COMMON = 5291 }
        protected enum ErrorCode : int { FATAL = (int)eErrCodeDll.DllErrUnknown }
        protected enum DllRetBase : int { OK = DLL_OK }
        protected enum DllHttpStatus : int { OK = DLL_OK }
        protected static class Df
        {
            /// <summary>
            /// AnotherUserSetSession is 5293.
            /// </summary>
            public enum eRet2 : int { NoPermitSetSession = 5292, AnotherUserSetSession }
        }
        protected enum DeviceControlTask : int { ID = 5295 }
        protected static class Constants
        {
            public static class Nd2ConfigType
            {
                /// <summary>DataFileCtrl.Merge の種別：バイナリ（全項目）</summary>
                public const int InputAllProperites = 1;
            }
        }
        protected static class DetectedDeviceInfo
        {
            /// <summary>検出パケットの操作コード：切断</summary>
            public const ushort BSUPSM_DISCONNECTED = 14;
        }
        protected static class Common
        {
            public enum ConstParamErrDetail : int
            {
                ParamError = (int)eErrCodeDll.DllBadParm,
                ExceptionError = (int)eErrCodeDll.DllErrUnknown,
                AddressFamilyError = 5296,
            }
        }

        #region 設定データ（PCS テキスト "項目,\"値\"\r\n"）の読み取り
        /// <summary>
        /// Splitting on "\n" alone leaves the "\r" at the end of each line. That is why
        /// COMV_OFFSIZE2 counts both the closing quote and that "\r".
        /// </summary>
        protected const string COMV_LF = "\n";
        protected const string QUOTE = "\"";
        /// <summary>項目名の後の ",\"" を飛ばす</summary>
        protected const int PAD_PCS_CONV_PRAM = 2;
        /// <summary>項目名が "," を含む場合（CHECK_BW_PARAM）は "\"" だけを飛ばす</summary>
        protected const int PAD_PCS_CONV_PRAM2 = 1;
        /// <summary>行末の "\"\r"</summary>
        protected const int COMV_OFFSIZE2 = 2;
        /// <summary>
        /// Example: in Mode,"Auto"\r the value starts 2 characters after the item name and ends 2
        /// characters before the end of the line, giving Auto. When the name starts with "BW,", the
        /// comma belongs to the name, so only the opening quote (1 character) is skipped.
        /// </summary>
        protected const string CHECK_BW_PARAM = "BW,";
        #endregion
        #endregion
    }
}
