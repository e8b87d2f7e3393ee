using System;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// NW障害発生検出イベントの引き数を表現するクラスです。
    /// </summary>
    public class NetworkErrorEventArgs : EventArgs
    {
        #region 状態確認の障害情報

        /// <summary>
        /// 稼働確認、疎通確認（正常）
        /// </summary>
        public const string HealthCheckOk = "NW_LOG_HEALTH_OK";

        /// <summary>
        /// 機器との疎通確認障害、カメラ稼働確認障害（正常・疎通確認。編成器との疎通正常のログ出力）
        /// </summary>
        public const string HealthCheckEncoderOk = "NW_LOG_HEALTH_ENCODER_OK";

        /// <summary>
        /// 機器との疎通確認障害、カメラ稼働確認障害（正常・稼働確認。カメラ・エンコーダとの疎通正常のログ出力）
        /// </summary>
        public const string HealthCheckCameraOk = "NW_LOG_HEALTH_CAMERA_OK";

        /// <summary>
        /// 稼働確認、疎通確認（異常）
        /// </summary>
        public const string HealthCheckNG = "NW_LOG_HEALTH_NG";

        /// <summary>
        /// 機器との疎通確認障害（異常。編成器とのエラー時のログ出力）
        /// </summary>
        public const string HealthCheckEncoderNG = "NW_LOG_HEALTH_ENCODER_NG";

        /// <summary>
        /// カメラ稼働確認障害（異常。エンコーダ・カメラの配信系（コピー中以外）エラー時に発生）
        /// </summary>
        public const string HealthCheckCameraNG = "NW_LOG_HEALTH_CAMERA_NG";

        /// <summary>
        /// FMServer稼働確認、疎通確認（OK：FMServer異常解除）
        /// </summary>
        public const string HealthCheckFMServerOk = "NW_LOG_HEALTH_FMSERVER_OK";

        /// <summary>
        /// FMServer稼働確認、疎通確認（NG：FMServer異常発生）
        /// </summary>
        public const string HealthCheckFMServerNg = "NW_LOG_HEALTH_FMSERVER_NG";

        /// <summary>
        /// ネットワークマイク稼働確認、疎通確認（OK：接続機器正常）
        /// </summary>
        public const string HealthCheckNetworkMicOk = "NW_LOG_HEALTH_NETWORK_MIC_OK";

        /// <summary>
        /// ネットワークマイク稼働確認、疎通確認（NG：接続機器異常）
        /// </summary>
        public const string HealthCheckNetworkMicNg = "NW_LOG_HEALTH_NETWORK_MIC_NG";

        /// <summary>
        /// POS稼働確認、疎通確認（OK：接続機器正常）
        /// </summary>
        public const string HealthCheckPOSOk = "NW_LOG_HEALTH_POS_OK";

        /// <summary>
        /// POS稼働確認、疎通確認（NG：接続機器異常）
        /// </summary>
        public const string HealthCheckPOSNg = "NW_LOG_HEALTH_POS_NG";

        /// <summary>
        /// POSの更新に失敗した場合
        /// </summary>
        public const string POSUpdateNg = "NW_LOG_POS_UPDATE_ERROR";

        /// <summary>
        /// POSの検索に失敗した場合
        /// </summary>
        public const string POSSearch_Error = "NW_LOG_POS_SEARCH_ERROR";

        /// <summary>
        /// POSの検索条件の取得に失敗した場合
        /// </summary>
        public const string POSGetSearchCondition_Error = "NW_LOG_POS_GET_SEARCH_CONDITION_ERROR";

        /// <summary>
        /// POSの検索条件の設定に失敗した場合
        /// </summary>
        public const string POSSetSearchCondition_Error = "NW_LOG_POS_SET_SEARCH_CONDITION_ERROR";

        /// <summary>
        /// POSのノートの取得に失敗した場合
        /// </summary>
        public const string POSNote_Load_Error = "NW_LOG_POS_NOTE_LOAD_ERROR";

        /// <summary>
        /// POSのノートの検索に失敗した場合
        /// </summary>
        public const string POSNote_Error = "NW_LOG_POS_NOTE_ERROR";

        /// <summary>
        /// POSのノートの検索に失敗した場合 3ヶ月以上前のため
        /// </summary>
        public const string POSNote_3MonthOverError = "NW_LOG_POS_NOTE_3MONTH_OVER_ERROR";

        /// <summary>
        /// POSのノートの着目キーにより取得部門情報の取得に失敗した場合
        /// </summary>
        public const string POSDepartment_Error = "NW_LOG_POS_DEPARTMENT_ERROR";

        /// <summary>
        /// POSのノートの着目キーにより取得取引種別情報の取得に失敗した場合
        /// </summary>
        public const string POSTender_Error = "NW_LOG_POS_TENDER_ERROR";

        /// <summary>
        /// POSの着目キーにより取得部門情報の取得に失敗した場合
        /// </summary>
        public const string POSTransactionType_Error = "NW_LOG_POS_TRANSACTION_TYPE_ERROR";

        /// <summary>
        /// TimeLineの認証に失敗した場合
        /// </summary>
        public const string TimeLineAuth_Error = "NW_LOG_TIMELINE_AUTH_ERROR";

        /// <summary>
        /// 利用者ID未登録解除
        /// </summary>
        public const string UserIdOk = "NW_LOG_UID_OK";

        /// <summary>
        /// 利用者ID未登録検出。S17004障害
        /// </summary>
        public const string UserIdNG = "NW_LOG_UID_NG";
        #endregion

        #region 障害検出・回復情報

        // ●バス（MPC、VIP等）からログ取得（CUが種類を意識することなくログ記録するため、通信経路で分類）

        /// <summary>
        /// 同時配信数オーバー
        /// </summary>
        public const string UserOverrunError = "NW_LOG_EXCESS_ERR";

        /// <summary>
        /// エンコーダ内の利用者認証リスト未登録によるエラー
        /// </summary>
        public const string UserAuthenticationError = "NW_LOG_USER_ERR";

        /// <summary>
        /// NW-IMエラー（未登録・未接続）
        /// </summary>
        public const string NetworkDisableError = "NW_LOG_NWIMPOSSIBLE_ERR";

        /// <summary>
        /// 相手機器認証エラー
        /// </summary>
        public const string HostAuthenticationError = "NW_LOG_HOST_ERR";

        /// <summary>
        /// システム稼動中の設定エラー
        /// </summary>
        public const string ConfigError = "NW_LOG_CONFIG_ERR";

        /// <summary>
        /// 計測中エラー
        /// </summary>
        public const string MeasurementError = "NW_LOG_MEASUREMENT_ERR";

        /// <summary>
        /// 設定用利用者エラー
        /// </summary>
        public const string ConfigUserError = "NW_LOG_CONFIGUSER_ERR";

        /// <summary>
        /// リブート中
        /// </summary>
        public const string RebootingError = "NW_LOG_REBOOTING_ERR";

        /// <summary>
        /// スリープ中
        /// </summary>
        public const string SleepError = "NW_LOG_SLEEP_ERR";

        /// <summary>
        /// 再生専用エラー
        /// </summary>
        public const string OnlyPlayError = "NW_LOG_PLAYONLY_ERR";

        /// <summary>
        /// DVD-RAMの処理中エラー
        /// </summary>
        public const string NoDiscError = "NW_LOG_NODISK_ERR";

        /// <summary>
        /// ＩＰ簡易設定中エラー
        /// </summary>
        public const string IPEasySettingError = "NW_LOG_IPEASYSETTING_ERR";

        /// <summary>
        /// HDDTWIN交換準備中
        /// </summary>
        public const string SettingChangeError = "NW_LOG_CHANGESETTING_ERR";

        /// <summary>
        /// 全画面黒転中
        /// </summary>
        public const string BlackoutError = "NW_LOG_BLACKOUT_ERR";

        /// <summary>
        /// エンコーダ稼働異常
        /// </summary>
        public const string SystemError = "NW_LOG_SystemError";

        /// <summary>
        /// 応答無し(機器のタイムアウト)
        /// </summary>
        public const string NoResponseError = "NW_LOG_NORESPONSE";

        // ●他機器との接続不可（エンコーダ⇔カメラ間のCGI認証。1分間モニタ)
        /// <summary>
        /// エンコーダ⇔カメラ間の、利用者設定エラー解除
        /// </summary>
        public const string CameraUserIdOk = "NW_LOG_CAMERAUID_OK";

        /// <summary>
        /// エンコーダ⇔カメラ間の、利用者設定エラー
        /// </summary>
        public const string CameraUserIdNG = "NW_LOG_CAMERA_NG";

        /// <summary>
        /// カメラ利用者認証エラー
        /// </summary>
        public const string CameraUserAuthenticationError = "NW_LOG_CAMERAUSER_ERR";

        /// <summary>
        /// 認証方式エラー
        /// </summary>
        public const string CameraAuthenticationTypeError = "NW_LOG_AUTHENTICATION_ERR";

        /// <summary>
        /// ポート番号複数割り付け（異常）
        /// </summary>
        public const string PortNumberComplexError = "NW_LOG_PORT_COMPOSITE";

        /// <summary>
        /// カメラからの応答エラー
        /// </summary>
        public const string CameraTimeoutError = "NW_LOG_CAMERA_TIMEOUT_ERR";

        /// <summary>
        /// VGAカメラを接続
        /// </summary>
        public const string CameraResolutionError = "NW_LOG_CAMERA_RESOLUTION_ERR";

        /// <summary>
        /// 配信系不一致エラー
        /// </summary>
        public const string CameraStreamTypeMismatchError = "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";

        /// <summary>
        /// 配信系off
        /// </summary>
        public const string CameraStreamTypeOffError = "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";

        /// <summary>
        /// Activex映像ロス
        /// </summary>
        public const string ActivexVideoLossError = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";

        /// <summary>
        /// G711エラー
        /// </summary>
        public const string G711Error = "NW_LOG_G711_ERR";

        /// <summary>
        /// Multicast_Auto_Start画面認証エラー
        /// </summary>
        public const string MulticastAutoStartAuthenticationError = "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";

        /// <summary>
        /// インターネットモードSET画面認証エラー
        /// </summary>
        public const string InternetModeSetAuthenticationError = "NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR";

        /// <summary>
        /// CHメニュー画面認証エラー
        /// </summary>
        public const string CHError = "NW_LOG_CH_ERR";

        /// <summary>
        /// JPEG-D1エラー
        /// </summary>
        public const string JpegD1Error = "NW_LOG_JPEG_D1_ERR";

        // ●他機器との接続不可（CUからのコマンドアクセスのエラー情報関連）
        /// <summary>
        /// コントローラ連携の不通
        /// </summary>
        public const string ControllerConnectionError = "NW_LOG_CU_CONNECTION_ERR";

        /// <summary>
        /// コントローラ連携の連携多重出力エラー
        /// </summary>
        public const string ControllerRepeatError = "NW_LOG_CU_REPEAT_ERR";

        /// <summary>
        /// コントローラ接続時の、デコーダーのエラー
        /// </summary>
        public const string DecoderControlError = "NW_LOG_DECODER_CONTROL_ERR";

        /// <summary>
        /// ４画面モードエラー
        /// </summary>
        public const string FourStreamModeError = "NW_LOG_FOUR_STREAM_MODE_ERR";

        // ●ASR-500
        /// <summary>
        /// ASR-500ログイン失敗による障害検知
        /// </summary>
        public const string ASR500LoginError = "LOGIN_ERROR";

        /// <summary>
        /// HD-VR通信エラー
        /// ASXが発行したコマンドに対するHD-VRからの応答が無い/プロトコルが不正な場合
        /// </summary>
        public const string ASR500ArchiveComError = "ASR500_ARCHIVE_COM_ERROR";

        /// <summary>
        /// HD-VR通信回復
        /// 所定時間の通信断(4分間。調整値は今後行われる予定。現在は、コードに定義していない。)が発生した場合
        /// </summary>
        public const string ASR500ArchiveComRecover = "ASR500_ARCHIVE_COM_RECOVER";

        /// <summary>
        /// カメラ接続による、相手機器の画素数過多
        /// </summary>
        public const string CameraResolutionOver = "NW_LOG_CAMERA_RESOLUTION_OVER";

        /// <summary>
        /// カメラ接続による、H.265接続不可エラー
        /// </summary>
        public const string CameraResolutionErrorOfH265 = "NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265";

        // ●外部機器通信エラー
        /// <summary>
        /// 外部機器との通信エラー
        /// </summary>
        public const string ExDeviceComError = "NW_LOG_EX_DEVICE_COM_ERROR";

        /// <summary>
        /// 外部機器との通信回復
        /// 所定時間の通信断(4分間。調整値は今後行われる予定。現在は、コードに定義していない。)が発生した場合
        /// </summary>
        public const string ExDeviceComRecover = "NW_LOG_EX_DEVICE_COM_RECOVER";

        /// <summary>
        /// 外部機器からのコマンドが処理できなかった
        /// </summary>
        public const string ExDeviceComNak = "NW_LOG_EX_DEVICE_COM_NAK";

        /// <summary>
        /// 相手機器との通信障害
        /// </summary>
        public const string CommonCommunication_Ng = "NW_LOG_COMMON_COMMUNICATION_NG";

        /// <summary>
        /// 相手機器との通信タイムアウト
        /// </summary>
        public const string CommonTimeout_Ng = "NW_LOG_COMMON_TIMEOUT_NG";

        /// <summary>
        /// 相手機器認証エラー
        /// </summary>
        public const string  CommonUidAuthenticationError = "NW_LOG_COMMON_USER_ERR";


        /// <summary>
        /// TIMELINE通信エラー
        /// </summary>
        public const string TimeLineComError = "NW_LOG_TIMELINE_COM_ERROR";

        /// <summary>
        /// TIMELINE通信回復
        /// 所定時間の通信断(4分間。調整値は今後行われる予定。現在は、コードに定義していない。)が発生した場合
        /// </summary>
        public const string TimeLineComRecover = "NW_LOG_TIMELINE_COM_RECOVER";

        /// <summary>
        /// TIMELINE.EXEとUriCacheが用いる機器との接続確認NG
        /// </summary>
        public const string HealthCheckTimeLineNg = "NW_LOG_HEALTH_TIMELINE_NG";

        /// <summary>
        /// TIMELINE.EXEとUriCacheが用いる機器との接続確認OK
        /// </summary>
        public const string HealthCheckTimeLineOk = "NW_LOG_HEALTH_TIMELINE_OK";


        /// <summary>
        /// Service DBとの接続確認OK
        /// </summary>
        public const string ServiceDbConnectOk = "NW_LOG_SERVICE_DB_CONNECT_OK";

        /// <summary>
        /// Service DBとの接続確認NG
        /// </summary>
        public const string ServiceDbConnectNg = "NW_LOG_SERVICE_DB_CONNECT_NG";

        #endregion

        #region MPCのSDストリームの検出

        /// <summary>
        /// SDストリームの検出
        /// </summary>
        public const string SDStreamError = "NW_LOG_SD_STREAM_ERR";
        #endregion

        /// <summary>
        /// ナシ
        /// </summary>
        public const string NoMessage = "";

        /// <summary>
        /// Values are fixed at construction and have no setters. MessageId is one of the NW_LOG
        /// codes above, or NoMessage, which is an empty string.
        /// </summary>
        private int _equipmentId;
        private int _cameraId;
        /// <summary>
        /// The fault code is passed through exactly as it was received and is never checked against
        /// the constants.
        /// </summary>
        private String _messageId;
        private AsDateTime _riseNetworkErrorTime;
        private NetworkErrorStatus _networkErrorInfo;
        /// <summary>
        /// Set when communication with the device cannot be established, which may stop the
        /// application from working. Consumers keep this state.
        /// </summary>
        private bool _applicationExecutionStatus;
        /// <summary>
        /// Null when the six-argument constructor is used.
        /// </summary>
        private String _changeEquipmentName;

        /// <summary>
        /// 障害が発生した機器を特定する情報。
        /// CUの場合は機器ID申請情報の通信相手機器ID。
        /// エンコーダの場合はエンコーダID。
        /// </summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
        }

        /// <summary>
        /// 接続相手機器のカメラID
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
        }

        /// <summary>
        /// 障害メッセージコードをそのままリバース。
        /// </summary>
        public String MessageId
        {
            get { return _messageId; }
        }

        /// <summary>
        /// NW障害発生検出時刻。
        /// CUとエンコーダで判断が異なるため、機器ID申請情報を使っている。
        /// </summary>
        public AsDateTime RiseNetworkErrorTime
        {
            get { return _riseNetworkErrorTime; }
        }

        /// <summary>
        /// 障害発生or復旧。
        /// MPCの場合は機器ID申請情報のエラーパターンのエラーステータス扱いで判断。
        /// エンコーダの場合は機器ID申請情報のエラーパターンの発生時刻or情報なし扱いで判断。
        /// </summary>
        public NetworkErrorStatus NetworkErrorInfo
        {
            get { return _networkErrorInfo; }
        }

        /// <summary>
        /// 機器との通信が確立できない状態になったタイミングで
        /// EventDeviceDriverがメッセージを検出。
        /// なると、アプリケーションの動作ができなくなる可能性があるため、状態を保持しておく。
        /// </summary>
        public bool ApplicationExecutionStatus
        {
            get { return _applicationExecutionStatus; }
        }

        /// <summary>
        /// MPCで障害となる機器内容
        /// </summary>
        public String ChangeEquipmentName
        {
            get { return _changeEquipmentName; }
        }

        /// <summary>
        /// NW障害発生検出監視処理を起動する時の引数を初期化する
        /// </summary>
        /// <param name="equipmentId">障害が発生した機器を特定する情報。
        /// CUの場合は機器ID申請情報の通信相手機器ID。
        /// エンコーダの場合はエンコーダID。</param>
        /// <param name="cameraId">接続相手機器のカメラID</param>
        /// <param name="messageId">障害メッセージコード</param>
        /// <param name="nwTroubleStatus">障害発生or復旧</param>
        /// <param name="riseNetworkErrorTime">障害検出確定システム時刻</param>
        /// <param name="applicationExecutionStatus">通信障害検出フラグ</param>
        public NetworkErrorEventArgs(int equipmentId, int cameraId, String messageId,
                                     NetworkErrorStatus nwTroubleStatus, AsDateTime riseNetworkErrorTime,
                                     bool applicationExecutionStatus)
            : this(equipmentId, cameraId, messageId, nwTroubleStatus, riseNetworkErrorTime, applicationExecutionStatus, null)
        { }

        /// <summary>
        /// NW障害発生検出監視処理を起動する時の引数を、機器が動的に取得しなければならない情報も設定可能な形で初期化する
        /// </summary>
        /// <param name="equipmentId">障害が発生した機器を特定する情報。
        /// CUの場合は機器ID申請情報の通信相手機器ID。
        /// エンコーダの場合はエンコーダID。</param>
        /// <param name="cameraId">接続相手機器のカメラID</param>
        /// <param name="messageId">障害メッセージコード</param>
        /// <param name="nwTroubleStatus">障害発生or復旧</param>
        /// <param name="riseNetworkErrorTime">障害検出確定システム時刻</param>
        /// <param name="applicationExecutionStatus">通信障害検出フラグ</param>
        /// <param name="changeEquipmentName">MPCで障害となる機器内容</param>
        public NetworkErrorEventArgs(int equipmentId, int cameraId, String messageId,
                                     NetworkErrorStatus nwTroubleStatus, AsDateTime riseNetworkErrorTime,
                                     bool applicationExecutionStatus, String changeEquipmentName)
        {
            // Every field is stored as given. The second constructor passes null for the equipment
            // name.
            _equipmentId = equipmentId;
            _cameraId = cameraId;
            _messageId = messageId;
            _riseNetworkErrorTime = riseNetworkErrorTime;
            _networkErrorInfo = nwTroubleStatus;
            _applicationExecutionStatus = applicationExecutionStatus;
            _changeEquipmentName = changeEquipmentName;
        }

    }
}
