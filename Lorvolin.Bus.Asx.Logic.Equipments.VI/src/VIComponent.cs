/*
 * Drives one VI network recorder for the live-monitoring side of the application. Load reads the
 * recorder's address, credentials, proxy, refresh and camera settings from the database and
 * registry, and creates the status component that every log-on, log-off and StartStatus path
 * dereferences. RecorderLogOn and LocalMultiEvVideoAdd probe the recorder by opening a short-lived
 * LibVIAPILight connection and store a UID of "1" on success, while RetryContinueRecorderLogOn
 * gets the UID from RecorderLogOnCgiSender.AcquireRecorderUId. Multi-live grid calls find the
 * VIVideo in the public _multiViVideo list whose EquipmentId matches this one, forward to it, and
 * keep _multiLiveState at 0 or 1. Network errors are either fired at once or queued by
 * setErrorInfo, where a background thread fires each entry about three seconds later and drops
 * duplicates still pending. Fish-eye cropping fills four crop areas from stored PTZ values, preset
 * angles or fixed fractions of the view, in that order of preference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using CALRIVEX.Lib.VIApi;

using System.Security.Authentication;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// VI録画分類
    /// </summary>
    public class VIComponent : ExistingRecorder, IDisposable
    {
        #region MODIFIED
        /// <summary>
        /// Keyed by CameraId with the camera's CompressType value, and rebuilt on each
        /// SetRecorderInfo call; a failed camera query leaves it empty.
        /// </summary>
        private Dictionary<int, int> _imageFormat = new Dictionary<int, int>();
        /// <summary>
        /// Keyed by CameraId with the camera's GetTarget value, and filled in the same loop as
        /// _imageFormat, so both always hold the same keys.
        /// </summary>
        private Dictionary<int, int> _displayImage = new Dictionary<int, int>();
        #endregion

        #region MODIFIED(FireErrorManager)
        /// <summary>
        /// Set by the four-argument Load before the shared Load runs; it stays an empty string when
        /// the three-argument Load is called directly.
        /// </summary>
        private string _connection = "";
        #endregion

        #region CONST
        private const string COMMAND_TYPE_NW = "NW";
        #endregion

        #region PUBLIC CONST
        /// <summary>送出録画配信フラグ1:録画配信</summary>
        public const int RecorderDelivery = 1;
        /// <summary>送出録画配信フラグ2:カメラ単体</summary>
        public const int CameraDelivery = 2;
        /// <summary>画像形式:JPEG</summary>
        public const int ImageFormatJpeg = 1;
        /// <summary>画像形式:M-JPEG(AI/NIOS)</summary>
        public const int ImageFormatMpeg = 2;
        /// <summary>画像形式:H.264</summary>
        public const int ImageFormatH264 = 3;
        #endregion

        #region PRIVATE MEMBER
        /// <summary>Camera接続範囲</summary>
        private int _maxCameraCount;

        /// <summary>状態監視コンポーネント</summary>
        private StatusComponent _status;

        /// <summary>ライブモニタ使用フラグ</summary>
        private bool _monitorUseFlag;

        /// <summary>Asr500画像更新間隔[10ms]</summary>
        private int _Asr500FrameRate;

        /// <summary>Asr500画像更新間隔ユーザ指示値モード[10ms]</summary>
        private int _customMode;
        #region ADDED(カメラのリストを保持)
        /// <summary>カメラリスト(key:カメラ番号)</summary>
        private SortedList<int, CameraModel> _cameraList = new SortedList<int, CameraModel>();
        #endregion

        /// <summary>
        /// True when the AudioLivePlay registry value under ASM300_Setting is nonzero, because
        /// Convert.ToBoolean maps any nonzero int to true; it is read again on each Load.
        /// </summary>
        private bool _audioSetting;

        #region ADD(MultiLive)
        /// <summary>
        /// Every method here acts only on entries whose EquipmentId equals this component's
        /// EquipmentId, searching from the end and stopping at the first match. Load replaces it
        /// with a new empty list, so it is null until Load has run.
        /// </summary>
        public List<VIVideo> _multiViVideo;
        #endregion

        /// <summary>エラー通知スレッド</summary>
        private Thread _fireErrorThread;

        #region ADD(AnalogRecording)
        /// <summary>
        /// Set to 1 by StartMultiLive on a non-negative return, and back to 0 by the teardown in
        /// RecorderLogOn and by LocalMultiEvVideoDel.
        /// </summary>
        private int _multiLiveState;

        /// <summary>
        /// グリッド表示中か否か
        /// 0:停止中  1:グリッド表示中
        /// </summary>
        public int MultiLiveState
        {
            get { return this._multiLiveState; }
            set { this._multiLiveState = value; }
        }
        #endregion
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Camera接続範囲プロパティ
        /// </summary>
        public int MaxCameraCount
        {
            get { return _maxCameraCount; }
        }

        /// <summary>
        /// EquipmentType取得
        /// </summary>
        public EquipmentType EquipmentType
        {
            get { return this._equipmentType; }
        }

        /// <summary>
        /// 状態監視コンポーネント格納プロパティ
        /// </summary>
        public StatusComponent Status
        {
            get { return _status; }
        }

        /// <summary>
        /// ライブモニタ使用フラグプロパティ
        /// </summary>
        internal bool MonitorUseFlag
        {
            get { return _monitorUseFlag; }
        }

        /// <summary>
        /// Asr500画像更新間隔[10ms]
        /// </summary>
        internal int Asr500FrameRate
        {
            get { return _Asr500FrameRate; }
        }


        /// <summary>
        /// Asr500画像更新間隔ユーザ指示値モード
        /// </summary>
        internal int LiveRefreshRateCustomMode
        {
            get { return _customMode; }
        }

        /// <summary>
        /// 画像形式プロパティ
        /// </summary>
        public Dictionary<int, int> ImageFormat
        {
            get { return _imageFormat; }
        }
        /// <summary>
        /// 表示画像プロパティ
        /// </summary>
        public Dictionary<int, int> DisplayImage
        {
            get { return _displayImage; }
        }

        public bool AudioSetting
        {
            get { return _audioSetting; }
        }
        /// <summary>
        /// uidプロパティ
        /// </summary>
        public int UID
        {
            get
            {
                // An empty _uid means no log-on and reads as 0. Any other value goes through
                // int.Parse, so the "1" stored by RecorderLogOn reads as 1, and a non-numeric UID
                // would throw FormatException.
                if (_uid.Length == 0)
                {
                    return 0;
                }
                else
                {
                    return int.Parse(_uid);
                }
            }
            set
            {
                // Writing 0 resets the UID to the empty string, which RecorderLogOn and
                // RetryContinueRecorderLogOn treat as not logged on.
                if (value == 0)
                {
                    _uid = "";
                }
                else
                {
                    _uid = value.ToString();
                }
            }
        }

        #region ADDED(カメラのリストを保持)
        /// <summary>
        /// カメラリスト
        /// </summary>
        public SortedList<int, CameraModel> CameraList
        {
            // Keys are 1-based positions in the database camera list, not CameraIds, unlike
            // ImageFormat and DisplayImage.
            get { return _cameraList; }
            // The setter swaps the whole list; a later SetRecorderInfo clears and refills
            // whichever instance is current at that time.
            set { _cameraList = value; }
        }
        #endregion
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// 初期化処理(再ログインのときに使用する)
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器種別</param>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {

            // The base load runs first. SetRecorderInfo then fills the connection and camera
            // fields, and _status is created; log-on, log-off and StartStatus all dereference
            // _status, so they need Load to have run.
            base.Load(id, equipmentType, version);

            // 録画機情報をDBから読込み、内部変数にセットする
            SetRecorderInfo(id);

            // 状態監視コンポーネント初期化
            _status = new StatusComponent(this);

            // 音声ライブ設定取得
            this._audioSetting = Convert.ToBoolean(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));

            #region 録画機器の機器種別から、機器属性を抽出する
            if (equipmentType != null)
            {
                // Throws if the equipment type's MaxCameraConnection text is not an integer. With
                // a null equipmentType the previous count is kept, which is 0 on a new instance.
                _maxCameraCount = int.Parse(equipmentType.GetInfo("MaxCameraConnection"), null);
            }
            #endregion

            #region ADD(MultiLive)
            // A fresh empty list is created on every Load, including a re-login.
            this._multiViVideo = new List<VIVideo>();
            #endregion
        }

        #region ADDED(FireErrorManager)
        public override void Load(int id, EquipmentType equipmentType, string version, string connection)
        {
            // Stored before delegating, so the value is in place when the shared Load runs.
            _connection = connection;
            Load(id, equipmentType, version);
        }
        #endregion

        #region ADD(PictureDisplayManager)
        /// <summary>
        /// ActiveXの動画表示イベントの削除
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="cameraId"></param>
        public override void DeleteActiveXEvent(IVideoActiveX activeX,int cameraId)
        {
        }
        /// <summary>
        /// ActiveXの動画表示イベントの追加
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="cameraId"></param>
        public override void AddActiveXEvent(IVideoActiveX activeX,int cameraId)
        {
        }

        /// <summary>
        /// VideoOnServerエラーイベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">イベント引数</param>
        private void VIVideo_Err(object sender, ErrorArgs e)
        {
            // The sender must be a VIVideo, or the cast below throws InvalidCastException. Code
            // -13 raises a live-monitor network error event at once, with an empty message id and
            // no database log. Codes -3 and -8 are only logged, and any other code gets just the
            // start and end log lines.
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.EvVideo_Err() Start ip=" + _hostName + ", err=" + e.ErrorCode.ToString());
            // VI_ActiveXをキャストする
            VIVideo    vi = (VIVideo  )sender;

            #region MODIFIED
            if (e.ErrorCode == -13)
            {
                APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.EvVideo_Err() サーバー接続エラー CameraId=" + vi.CameraId.ToString());
                // イベント引数に停止した機器ID、カメラ番号、停止した理由＆日時を指定しイベントを実行
                NetworkErrorEventArgs errorInfo = new NetworkErrorEventArgs(this.EquipmentId, vi.CameraId, "", NetworkErrorStatus.LiveMonitorNetErr, AsDateTime.FromNow(), false);
                // Fired directly rather than through the three-second queue of setErrorInfo, so
                // each repeated -13 produces its own event.
                ErrorEventManager.Instance.FireNetworkErrorEvent(errorInfo);
            }
            #endregion
            if (e.ErrorCode == -3)
            {
                APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.EvVideo_Err() Openエラー CameraId=" + vi.CameraId.ToString());
            }
            else if (e.ErrorCode == -8)
            {
                APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.EvVideo_Err() Loginエラー CameraId=" + vi.CameraId.ToString());
            }
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.EvVideo_Err() End ip=" + _hostName + ", err=" + e.ErrorCode.ToString());

        }
        #endregion

        /// <summary>
        /// ログオン完了後処理（ログイン状態に依存しないもの）
        /// </summary>
        public override void AfterLogOn(int allFrameRate)
        {
            // After the base handling, the recorder login user and the stored encoded password are
            // reused as the FTP credentials.
            base.AfterLogOn(allFrameRate);

            _ftpUserName = _userName;
            _ftpPassword = _password;
        }

        /// <summary>
        /// ログインエラーイベント
        /// </summary>
        /// <param name="networkErrorInfo">ネットワークエラー</param>
        /// <param name="result">ログイン時エラー状態</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            #region MODIFIED(FireErrorManager)
            // Camera 0 with message true means the event concerns the whole recorder and carries a
            // message id derived from result.
            FireNetworkErrorEvent(networkErrorInfo, result, 0, true);
            #endregion
        }

        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, int cameraId, bool message)
        {
            // エラー発生時のメッセージ
            string messageId;
            // With message false the id stays empty. This skips the database log below, but the
            // event is still fired.
            if (message)
            {
                messageId = SetMessageId(result);
            }
            else
            {
                messageId = "";
            }
            // One timestamp serves both the log row and the event, so their times match.
            AsDateTime dt = AsDateTime.FromNow();

            #region DEBUG
            APLog.Print("VI", APLog.LogLevel.MethodCall, "Asr500 ネットワーク障害ログ出力" + messageId);
            // Results that map to an empty id (None, HostNameConvertErr), or any call with message
            // false, write nothing to the network error log.
            if (!(messageId == ""))
            {
                // 障害ログを登録する
                ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(dt.Gmt, messageId, this.EquipmentId, cameraId, dt.Summertime, dt.TimeZone);
            }
            #endregion

            // 状態変更イベント発行
            #region MODIFIED
            // イベント引数に停止した機器ID、カメラ番号、停止した理由＆日時を指定しイベントを実行
            NetworkErrorEventArgs errorInfo = new NetworkErrorEventArgs(this.EquipmentId, cameraId, messageId, networkErrorInfo, dt, false);
            ErrorEventManager.Instance.FireNetworkErrorEvent(errorInfo);
            #endregion
        }

        private static string SetMessageId(LogOnResult result)
        {
            // エラー発生時のメッセージ
            string messageId;
            // None and HostNameConvertErr give an empty id. Any result not listed falls back to
            // NW_LOG_UID_NG, the same id as UIDNG.
            switch (result)
            {
                case LogOnResult.None:
                    messageId = "";
                    break;
                case LogOnResult.MaxUserLogin:
                    messageId = "NW_LOG_EXCESS_ERR";
                    break;
                case LogOnResult.UserPasswordErr:           //(認証エラー)ユーザID、パスワードをを修正下さい。
                    messageId = "NW_LOG_USER_ERR";
                    break;
                case LogOnResult.TimeOut:
                    messageId = "NW_LOG_HOST_ERR";
                    break;
                case LogOnResult.Disable:
                    messageId = "NW_LOG_NWIMPOSSIBLE_ERR";
                    break;
                case LogOnResult.UIDNG:
                    messageId = "NW_LOG_UID_NG";
                    break;
                case LogOnResult.HostNameConvertErr:
                    messageId = "";
                    break;
                default:
                    messageId = "NW_LOG_UID_NG";
                    break;
            }
            return messageId;
        }

        /// <summary>
        /// 機器ログイン処理
        /// </summary>
        /// <param name="condition">ログイン条件</param>
        /// <returns>ログイン結果</returns>
        public override LogOnResult RecorderLogOn(LogOnCondition condition)
        {
            // Goes on only when the health check has not reported NotDevice or the condition is
            // None; otherwise it returns HostNameConvertErr. A probe is then made only if no UID
            // is held and the status component is not running.
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.RecorderLogOn()");

            // ログイン済みでなければ、ログオン
            if ((HealthCheckResult != HealthCheckStatus.NotDevice) || (condition == LogOnCondition.None))
            {
                // An existing UID or a running status component each lead to Initialized rather
                // than a new probe.
                if ( (string.IsNullOrEmpty(_uid)) && (!_status.IsAlive) )
                {
                    string uid = string.Empty;
                    LogOnResult result;


                    // ホスト名がIPアドレスの場合は、変換処理なし。
                    // ホスト名の場合は、IPアドレスへの変換処理実行
                    if (ConvertHostNameToIpAddress().Equals(true))
                    {
                        #region ADD(MultiLive)
                        // Walks backwards so RemoveAt does not shift entries not yet visited.
                        // Every matching VIVideo is emptied of monitors, closed, disposed and
                        // removed, and the grid state drops to 0.
                        for (int i = this._multiViVideo.Count - 1; i >= 0; i--)
                        {
                            if (this._multiViVideo[i].EquipmentId == this.EquipmentId)
                            {
                                // AllDeleteを行わないと、Openできない
                                ((UserVIAPI)this._multiViVideo[i]).DelAllMonitorInfo();
                                this._multiViVideo[i].svClose();
                                this._multiViVideo[i].Dispose();
                                this._multiViVideo.RemoveAt(i);
                                this._multiLiveState = 0;
                            }
                        }
                        #endregion

                        // The LibVIAPILight serves only as a reachability and credential probe,
                        // with an HTTP timeout of 5, and it is disposed whatever Open returns.
                        LibVIAPILight LightVI = new LibVIAPILight();
    
                        LightVI.IPAddr          = this.HostName;
                        LightVI.Port            = (ushort) this.HttpPort;
                        LightVI.UserName        = this.UserName;
                        // The password is kept encoded and is decoded only for this call.
                        LightVI.Password        = SecureStringConverter.Decode(this.Password);
                        LightVI.HttpTimeout     = 5;

                        // Any non-negative Open return counts as success and sets the UID to the
                        // fixed value "1". A negative return gives UIDNG and leaves the UID empty.
                        if (LightVI.Open() >= 0)
                        {
                            uid    = "1";
                            result = LogOnResult.None;
                        }
                        else
                        {
                            result = LogOnResult.UIDNG;
                        }
                        LightVI.Dispose();
                    }
                    else
                    {
                        APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.RecorderLogOn() ★ホスト名変換失敗");
                        result = LogOnResult.HostNameConvertErr;
                    }
                    #region MODIFIED
                    // URI作成用のログイン成功で はないので 指定UIDをそのまま格納
                    _uid = uid;
                    #endregion
                    // _uid has just been overwritten, so a failed probe or a failed host-name
                    // conversion leaves it empty, and the next call probes again.
                    return result;
                }
                else
                {
                    #region MODIFIED
                    //Asr500以外の場合は、ここに入ってくること自体がおかしい 
                    return LogOnResult.Initialized;
                    #endregion
                }
            }
            else
            {
                // Health Check NG
                return LogOnResult.HostNameConvertErr;
            }
        }

        /// <summary>
        /// Uses the same probe as RecorderLogOn, but skips the health-check, UID and
        /// status-component tests and does not tear down existing VIVideo entries.
        /// </summary>
        public LogOnResult LocalMultiEvVideoAdd(LogOnCondition condition)
        {
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.RecorderLogOn()");
            string uid = string.Empty;
            LogOnResult result;


            // ホスト名がIPアドレスの場合は、変換処理なし。
            // ホスト名の場合は、IPアドレスへの変換処理実行
            if (ConvertHostNameToIpAddress().Equals(true))
            {
                #region MODIFIED(MultiLive)
                // Any match returns None before the probe and leaves _uid untouched, so a recorder
                // that already has a grid connection is never probed here.
                for (int i = this._multiViVideo.Count - 1; i >= 0; i--)
                {
                    if (this._multiViVideo[i].EquipmentId == this.EquipmentId)
                    {
                        return LogOnResult.None;
                    }
                }
                #endregion

                // Same probe as RecorderLogOn: a non-negative Open return gives UID "1" and None,
                // and a negative return gives UIDNG.
                LibVIAPILight LightVI = new LibVIAPILight();
    
                LightVI.IPAddr          = this.HostName;
                LightVI.Port            = (ushort) this.HttpPort;
                LightVI.UserName        = this.UserName;
                LightVI.Password        = SecureStringConverter.Decode(this.Password);
                LightVI.HttpTimeout     = 5;

                if (LightVI.Open() >= 0)
                {
                    uid = "1";
                    result = LogOnResult.None;
                }
                else
                {
                    result = LogOnResult.UIDNG;
                }
                LightVI.Dispose();
            }
            else
            {
                APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.RecorderLogOn() ★ホスト名変換失敗");
                result = LogOnResult.HostNameConvertErr;
            }
            #region MODIFIED
            // URI作成用のログイン成功で はないので 指定UIDをそのまま格納
            _uid = uid;
            #endregion
            // A failed probe or a failed host-name conversion writes an empty UID, clearing any
            // earlier one.
            return result;
        }
        #endregion

        /// <summary>
        /// リトライ時と継続時のログインのとき
        /// </summary>
        /// <returns>ログイン結果</returns>
        public LogOnResult RetryContinueRecorderLogOn()
        {
            // Returns HostNameConvertErr when the health check reported NotDevice, Initialized
            // when a UID is already held, and UIDNG while the status component is still running.
            // Unlike RecorderLogOn, the UID comes from a CGI request that also takes the proxy
            // settings and the camera count.
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.RetryContinueRecorderLogOn()");

            if (HealthCheckResult != HealthCheckStatus.NotDevice)
            {
                if (string.IsNullOrEmpty(_uid))
                {
                    if (!_status.IsAlive)
                    {
                        string uid = string.Empty;
                        LogOnResult result;

                        // ホスト名がIPアドレスの場合は、変換処理なし。
                        // ホスト名の場合は、IPアドレスへの変換処理実行
                        if (ConvertHostNameToIpAddress().Equals(true))
                        {
                            // uid is passed by ref, and whatever value it holds afterwards becomes
                            // _uid, including an empty string if the call did not set it.
                            result = RecorderLogOnCgiSender.AcquireRecorderUId(HostName, HttpPort, UserName,
                                                                                Password, ProxySetting, 
                                                                                ProxyName, ProxyPort, MaxCameraCount, ref uid);
                        }
                        else
                        {
                            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.RetryContinueRecorderLogOn() ★ホスト名変換失敗");
                            result = LogOnResult.HostNameConvertErr;
                        }

                        _uid = uid;
                        return result;

                    }
                    else
                    {
                        return LogOnResult.UIDNG;
                    }
                }
                else
                {
                    return LogOnResult.Initialized;
                }
            }
            else
            {
                return LogOnResult.HostNameConvertErr;
            }
        }
        #region ADD(LogState)
        public void StartStatus(LogOnResult result, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.StartStatus()");
            // Forwards to the status component along with the shared-memory name, area number and
            // mutex; _status must already exist from Load.
            _status.StartStatusCgi(result, shareMemName, areaNo, memMutex);
        }
        #endregion

        public void StartStatus(LogOnResult result)
        {
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.StartStatus()");
            // Same as the other overload, but without shared memory.
            _status.StartStatusCgi(result);
        }

        /// <summary>
        /// 録画機情報読込み
        /// </summary>
        /// <param name="EquipmentId">機器ID</param>
        private void SetRecorderInfo(int EquipmentId)
        {
            // Both the equipment and the system-setting results are dereferenced without a null
            // check, so both database lookups must fill their ref arguments.
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.SetRecorderInfo");
            EquipmentModel equipmentInfo = null;

            //機器情報の取得
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(EquipmentId, ref equipmentInfo);

            // Host name and converted host name both start as the stored IP address;
            // ConvertHostNameToIpAddress runs before each log-on probe.
            _hostName = equipmentInfo.IPAddress;
            _convertedHostName = equipmentInfo.IPAddress;
            _httpPort = equipmentInfo.HttpPortNo;
            _ftpPort = equipmentInfo.FtpPortNo;
            _userName = equipmentInfo.EquipmentLoginId;
            // The password is held only in encoded form and is decoded at the point of use in the
            // log-on probes.
            _password = SecureStringConverter.Encode(equipmentInfo.EquipmentLoginPass);

                            
            SystemSettingModel systemSetting = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);
            #region ADD(ProxySetting)
            // プロトコル情報を設定
            _ftpActionMode = systemSetting.FtpMode;
            // Proxy fields are filled only when the equipment's UseHttpFlag is set; otherwise the
            // earlier proxy values stay as they were.
            this._proxySetting = equipmentInfo.UseHttpFlag;
            if (this._proxySetting)
            {
                _proxyName = systemSetting.HttpProxyAddress;
                _convertedProxyName = systemSetting.HttpProxyAddress;
                // A null proxy address becomes the empty string in both proxy name fields.
                if (_proxyName == null)
                {
                    _proxyName = string.Empty;
                    _convertedProxyName = string.Empty;
                }
                _proxyPort = systemSetting.HttpProxyPortNo;
            }
            #endregion

            #region ADD(FrameRate)
            // Read from the registry each time the recorder info is loaded.
            _Asr500FrameRate = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry(
                "ASM300_Setting", "ASR500RefreshRate");
            #endregion

            int count = systemSetting.LiveMonitorMax;
            _monitorUseFlag = false;
            // Live monitoring is enabled when the system allows at least one live monitor; a
            // maximum of 0 or less disables it.
            if (count > 0)
            {
                _monitorUseFlag = true;
            }

            #region ADD(カスタム指定値)
            // Read from a named constant, separately from the registry refresh rate above.
            _customMode = ConstantManager.Instance.GetAsInt("ASR500LiveRefreshRateByXML");
            #endregion

            #region DEBUG
            // Auto-tracking is set to 0 and the Zentelix type to CrestronVi for this recorder,
            // whatever the database holds.
            _autoTracking = 0;
            _zentelix = ZentelixType.CrestronVi;
            #endregion

            #region ADD(PictureDisplayManager)
            // The camera query's return code decides whether the collections below are filled.
            Collection<CameraModel> cameraList = null;
            //カメラ情報の取得
            int result = ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(EquipmentId, ref cameraList);
            // A result of 1 is treated as failure and leaves all three camera collections empty.
            // The collections are cleared first, so a repeated call on the same instance rebuilds
            // them.
            _displayImage.Clear();
            _imageFormat.Clear();
            this._cameraList.Clear();
            if (result != 1)
            {
                // Each camera adds one entry to all three collections, and a duplicate CameraId
                // makes Dictionary.Add throw ArgumentException. For example, cameras with ids 5
                // and 9 give ImageFormat keys 5 and 9 but CameraList keys 1 and 2.
                for (int i = 0; i < cameraList.Count; ++i)
                {
                    _displayImage.Add(cameraList[i].CameraId, cameraList[i].GetTarget);
                    _imageFormat.Add(cameraList[i].CameraId, cameraList[i].CompressType);
                    #region ADDED(カメラのリストを保持)
                    //1始まり
                    this._cameraList.Add(i + 1, cameraList[i]);
                    #endregion
                }
            }
            #endregion
        }

        /// <summary>
        /// UIDをクリアしないログオフ処理
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        public void RecorderLogOffNotReleaseUId(NetworkErrorStatus networkErrorStatus)
        {
            // Like RecorderLogOff, this clears no UID, but here LiveMonitorReLogin also leaves
            // status polling running.
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.RecorderLogOffNotReleaseUId()");

            // None shares the default branch. PingServerErr, StateCheckErr, Unknown and
            // LiveMonitorReLogin keep status polling alive, and every other status, ContinueMLogin
            // included, stops it.
            switch (networkErrorStatus)
            {
                case NetworkErrorStatus.None:
                    // 正常停止
                default:
                    _status.StopStatusCgi();
                    break;
                case NetworkErrorStatus.PingServerErr:
                case NetworkErrorStatus.StateCheckErr:
                case NetworkErrorStatus.Unknown:            // 内部エラー
                case NetworkErrorStatus.LiveMonitorReLogin:  // ライブモニタ停止
                    break;
                case NetworkErrorStatus.ContinueMLogin:       // 継続ログイン開始
                    
                    _status.StopStatusCgi();
                    break;
            }
        }

        /// <summary>
        /// 機器ログオフ処理
        /// </summary>
        public override void RecorderLogOff(NetworkErrorStatus networkErrorStatus)
        {
            // No branch clears _uid. Unlike RecorderLogOffNotReleaseUId, LiveMonitorReLogin falls
            // to the default branch here and stops status polling.
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.RecorderLogOff()");

            // Only PingServerErr, StateCheckErr and Unknown leave status polling running; None,
            // ContinueMLogin and every other value stop it.
            switch (networkErrorStatus)
            {
                case NetworkErrorStatus.None:
                    // 正常停止
                    _status.StopStatusCgi();
                    break;
                case NetworkErrorStatus.PingServerErr:
                case NetworkErrorStatus.StateCheckErr:
                case NetworkErrorStatus.Unknown:            // 内部エラー
                    break;
                case NetworkErrorStatus.ContinueMLogin:       // 継続ログイン開始
                default:
                    _status.StopStatusCgi();
                    break;
            }
        }

        #region ADD(LogState)
        public void RecorderLogOff(NetworkErrorStatus networkErrorStatus, Mutex memMutex)
        {
            // Follows the same branch rules as the single-argument RecorderLogOff, with the mutex
            // passed on to StopStatusCgi.
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.RecorderLogOff()");

            switch (networkErrorStatus)
            {
                case NetworkErrorStatus.None:
                    // 正常停止
                    _status.StopStatusCgi(memMutex);
                    break;
                case NetworkErrorStatus.PingServerErr:
                case NetworkErrorStatus.StateCheckErr:
                case NetworkErrorStatus.Unknown:            // 内部エラー
                    break;
                case NetworkErrorStatus.ContinueMLogin:       // 継続ログイン開始
                default:
                    _status.StopStatusCgi(memMutex);
                    break;
            }
        }
        #endregion

        #region ADD(MultiLive)
        /// <summary>
        /// VIAPIの退避
        /// </summary>
        /// <param name="networkErrorStatus"></param>
        /// <param name="activeX"></param>
        public void LocalMultiEvVideoDel(NetworkErrorStatus networkErrorStatus, IVideoActiveX[] activeX)
        {
            // Every branch does the same thing: if any entry of activeX belongs to this recorder,
            // the grid state drops to 0. activeX must be non-null, and an empty array leaves the
            // state unchanged.
            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.RecorderLogOff()");

            switch (networkErrorStatus)
            {
                case NetworkErrorStatus.None:
                    // 正常停止
                    for (int i = activeX.Length - 1; i >= 0; i--)
                    {
                        if (activeX[i].EquipmentId == this.EquipmentId)
                        {
                            this._multiLiveState = 0;
                        }
                    }
                    break;
                case NetworkErrorStatus.PingServerErr:
                case NetworkErrorStatus.StateCheckErr:
                case NetworkErrorStatus.Unknown:            // 内部エラー
                    for (int i = activeX.Length - 1; i >= 0; i--)
                    {
                        if (activeX[i].EquipmentId == this.EquipmentId)
                        {
                            this._multiLiveState = 0;
                        }
                    }
                    break;
                default:
                    for (int i = activeX.Length - 1; i >= 0; i--)
                    {
                        if (activeX[i].EquipmentId == this.EquipmentId)
                        {
                            this._multiLiveState = 0;
                        }
                    }
                    break;
            }
        }
        #endregion
        #region ADD(FishEyeCrop)
        /// <summary>
        /// 魚眼設定を行う
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        public void SetFishEyeCrop(VIVideo activeX)
        {
            // VMDAreaMax is reset first, and cropping goes ahead only if SetFishEyeCropSizeAll
            // accepts the current FishCropType.
            bool result = false;

            // 歪補正画像をクリア
            activeX.VMDAreaMax = 0;
            
            // クロップ設定を行う
            if (activeX.SetFishEyeCropSizeAll(activeX.FishCropType))
            {

                // Each of the four crops tries the stored PTZ values, then the preset angles, then
                // fixed default positions, stopping at the first that succeeds. result is
                // overwritten for each crop, so after the loop it reflects crop 4 only.
                for (int cropIndex = 1; cropIndex <= 4; cropIndex++)
                {
                    // 魚眼画像をクロップ
                    result = SetFishEyeCropForRegistry(activeX, cropIndex);
                    if (!result)
                    {
                        // 魚眼画像をクロップ
                        result = SetFishEyeCropForPitching(activeX, cropIndex);
                    }
                    if (!result)
                    {
                        // 魚眼画像をクロップ
                        result = SetFishEyeCropForDefault(activeX, cropIndex);
                    }
                }

                //デコードサイズが640以下の場合はデフォルト動作
                if (result == false || (activeX.FishEyeImageDecodeWidth > 0 && activeX.FishEyeImageDecodeWidth <= 640))
                {
                    // デフォルトの動作
                    activeX.FishEyeDecodeMode = 0;
                    // This path runs when crop 4 failed or the decoded width is 1 to 640. For
                    // example, a width of 640 stays in fish-eye mode 0 whatever the crop type,
                    // while a width of 1280 with a successful crop 4 goes to the switch.
                    APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.SetFishEyeCrop() 魚眼"
                                    + " result=" + result + ", FishEyeImageDecodeWidth=" + activeX.FishEyeImageDecodeWidth);
                }
                else
                {
                    // クロップタイプにより、表示様式を変更する
                    switch (activeX.FishCropType)
                    {
                        // Crop type 0 keeps mode 0, while types 1 and 2 enable VMD and select
                        // decode modes 1 and 7. Any other type leaves FishEyeDecodeMode unchanged.
                        case 0:
                            activeX.FishEyeDecodeMode = 0;
                            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.SetFishEyeCrop() 魚眼");
                            break;
                        case 1:
                            activeX.VmdEnable = 1;
                            activeX.FishEyeDecodeMode = 1;
                            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.SetFishEyeCrop() 1画PTZ(歪補正)");
                            break;
                        case 2:
                            activeX.VmdEnable = 1;
                            activeX.FishEyeDecodeMode = 7;
                            APLog.Print("VI", APLog.LogLevel.MethodCall, "VIComponent.SetFishEyeCrop() 4画PTZ(歪補正)");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// クロップ設定は、レジストリの設定とデフォルト設定を使用する。
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="cropNumber">クロップ番号(1～4)</param>
        /// <returns>true = 設定できる ／ false = 設定できない</returns>
        #region MODIFIED(ClassDecl)
        private bool SetFishEyeCropForRegistry(IVideoActiveX activeX, int cropNumber)
        #endregion
        {
            // A missing entry, or pan, tilt and zoom all zero, counts as nothing stored, so the
            // caller moves on to presets.
            PtzInfo ptz = activeX.GetFishEyePtzInfo(cropNumber);

            if (ptz == null || (ptz.Pan == 0.0d && ptz.Tilt == 0.0d && ptz.Zoom == 0.0d))
            {
                return false;
            }

            int width = activeX.ViewWidth;      // 表示幅
            int height = activeX.ViewHeight;    // 表示高さ

            // A non-positive view size cannot be scaled to pixels, so the method logs and returns
            // false.
            if (width > 0 && height > 0)
            {
                // Pan and tilt are scaled from fractions of the view to pixels, with truncation.
                // For example, pan 0.5 on an 800-pixel width gives x=400, and tilt 0.25 on a
                // 600-pixel height gives y=150.
                int pointX = (int)(ptz.Pan * (double)activeX.ViewWidth);      // x座標(ピクセル単位)
                int pointY = (int)(ptz.Tilt * (double)activeX.ViewHeight);    // y座標(ピクセル単位)
                double ratio = ptz.Zoom;   // ズーム比(0.1～1.0の刻みあり)
                
                APLog.Print("VI", APLog.LogLevel.MethodCall,
                            "VIComponent.SetFishEyeCropForRegistry() cropNo=" + cropNumber +
                            ", xyz=(" + pointX + ", " + pointY + ", " + ratio + ")" +
                            ", view=(" + width + ", " + height + ")" +
                            ", mode=魚眼上指定");

                // Both calls must return 0, and && skips the zoom call when setting the position
                // fails.
                if (activeX.SetFishEyeCropPos(cropNumber, pointX, pointY, 0) == 0
                    && activeX.SetFishEyeZoomRatio(cropNumber, ratio) == 0)
                {
                    return true;
                }
                else
                {
                    APLog.Print("VI", APLog.LogLevel.MethodCall,
                            "VIComponent.SetFishEyeCropForRegistry() ★★★座標設定エラー");
                }
            }
            else
            {
                APLog.Print("VI", APLog.LogLevel.MethodCall,
                            "VIComponent.SetFishEyeCropForRegistry() ★★★描画サイズエラー view=(" +
                            width + ", " + height + ")");
            }
            return false;
        }

        /// <summary>
        /// クロップ設定は、プリセット登録画像の設定を使用する。
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="cropNumber">クロップ番号(1～4)</param>
        /// <returns>true = 設定できる ／ false = 設定できない</returns>
        #region MODIFIED(ClassDecl)
        private bool SetFishEyeCropForPitching(IVideoActiveX activeX, int cropNumber)
        #endregion
        {
            // プリセットにより、設定する
            Lorvolin.Bus.Asx.FW.Common.PresetInfo info = activeX.GetFishEyePresetInfo(cropNumber);

            // A missing preset, or roll, pitch and yaw all zero, counts as unset, and the caller
            // falls back to the default position.
            if (info == null || (info.Roll == 0.0d && info.Pitch == 0.0d && info.Yaw == 0.0d))
            {
                return false;
            }

            APLog.Print("VI", APLog.LogLevel.MethodCall,
                        "VIComponent.SetFishEyeCropForPitching() cropNo=" + cropNumber +
                        ", rpyz=(" + info.Roll + ", " + info.Pitch + ", " + info.Yaw + ", " + info.Zoom + ")");

            // The angles are passed through unchanged. The zoom is set only after the angles
            // succeed, and both calls must return 0.
            if (activeX.SetFishEyeCropPitching(cropNumber, info.Roll, info.Pitch, info.Yaw) == 0
                && activeX.SetFishEyeZoomRatio(cropNumber, info.Zoom) == 0)
            {
                return true;
            }
            else
            {
                APLog.Print("VI", APLog.LogLevel.MethodCall,
                            "VIComponent.SetFishEyeCropForPitching() ★★★座標設定エラー");
            }
            return false;
        }

        /// <summary>
        /// クロップ設定は、デフォルト位置を使用する。
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="cropNumber">クロップ番号(1～4)</param>
        /// <returns>true = 設定できる ／ false = 設定できない</returns>
        #region MODIFIED(ClassDecl)
        private bool SetFishEyeCropForDefault(IVideoActiveX activeX, int cropNumber)
        #endregion
        {
            // For a crop number outside 1 to 4 these zeros stay in place and are still sent to the
            // control.
            int pointX = 0;     // x座標(ピクセル単位)
            int pointY = 0;     // y座標(ピクセル単位)
            double ratio = 0.0d;   // ズーム比(0.1～1.0の刻みあり)
            int width = activeX.ViewWidth;      // 表示幅
            int height = activeX.ViewHeight;    // 表示高さ

            if (width > 0 && height > 0)
            {
                // Crops 1 and 3 sit on the vertical centre line at a quarter and three quarters of
                // the height, and crops 2 and 4 sit on the horizontal centre line to the right and
                // left. A square view uses 0.7 and 0.3 instead of 0.6875 and 0.3125. Example: on
                // 1280x960, crop 2 gives (880, 480); on 960x960 it gives (672, 480).
                switch (cropNumber)
                {
                    case 1:
                        pointX = (int)((double)width * 0.5d);
                        pointY = (int)((double)height * 0.25d);
                        ratio = 1.0d;
                        break;
                    case 2:
                        if (width != height)
                        {
                            pointX = (int)((double)width * 0.6875d);
                        }
                        else
                        {
                            pointX = (int)((double)width * 0.7d);
                        }
                        pointY = (int)((double)height * 0.5d);
                        ratio = 1.0d;
                        break;
                    case 3:
                        pointX = (int)((double)width * 0.5d);
                        pointY = (int)((double)height * 0.75d);
                        ratio = 1.0d;
                        break;
                    case 4:
                        if (width != height)
                        {
                            pointX = (int)((double)width * 0.3125d);
                        }
                        else
                        {
                            pointX = (int)((double)width * 0.3d);
                        }
                        pointY = (int)((double)height * 0.5d);
                        ratio = 1.0d;
                        break;
                }

                APLog.Print("VI", APLog.LogLevel.MethodCall,
                            "VIComponent.SetFishEyeCropForDefault() cropNo=" + cropNumber +
                            ", xyz=(" + pointX + ", " + pointY + ", " + ratio + ")" +
                            ", view=(" + width + ", " + height + ")" +
                            ", mode=魚眼上指定");

                // Same success rule as the registry path: both calls must return 0.
                if (activeX.SetFishEyeCropPos(cropNumber, pointX, pointY, 0) == 0
                    && activeX.SetFishEyeZoomRatio(cropNumber, ratio) == 0)
                {
                    return true;
                }
                else
                {
                    APLog.Print("VI", APLog.LogLevel.MethodCall,
                            "VIComponent.SetFishEyeCropForDefault() ★★★座標設定エラー");
                }
            }
            else
            {
                APLog.Print("VI", APLog.LogLevel.MethodCall,
                            "VIComponent.SetFishEyeCropForDefault() ★★★描画サイズエラー view=(" +
                            width + ", " + height + ")");
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Forwards to the first matching VIVideo, which must also be a UserVIAPI or the cast
        /// throws. The result is -1 when no VIVideo for this recorder is in the list; otherwise the
        /// library's own return code is passed back.
        /// </summary>
        public int AddMonitorInfo(IntPtr WindowHandle, uint CameraIndex)
        {
            int retcode = -1;
            for (int i = this._multiViVideo.Count - 1; i >= 0; i--)
            {
                if (this._multiViVideo[i].EquipmentId == this.EquipmentId)
                {
                    retcode = ((UserVIAPI)this._multiViVideo[i]).AddMonitorInfo(WindowHandle, CameraIndex);
                    return retcode;
                }
            }
            return retcode;
        }
        /// <summary>
        /// Returns -1 when no VIVideo matches; otherwise it returns the library's code for removing
        /// the window.
        /// </summary>
        public int DelMonitorInfo(IntPtr WindowHandle)
        {
            int retcode = -1;
            for (int i = this._multiViVideo.Count - 1; i >= 0; i--)
            {
                if (this._multiViVideo[i].EquipmentId == this.EquipmentId)
                {
                    retcode = ((UserVIAPI)this._multiViVideo[i]).DelMonitorInfo(WindowHandle);
                    if (this._multiViVideo.Count <= 0)
                    {
                        this._multiLiveState = 0;
                    }
                    return retcode;
                }
            }
            return retcode;
        }
        /// <summary>
        /// Any return above -1 marks the grid as shown by setting _multiLiveState to 1; a failure
        /// leaves the state as it was.
        /// </summary>
        public int StartMultiLive()
        {
            int retcode = -1;
            for (int i = this._multiViVideo.Count - 1; i >= 0; i--)
            {
                if (this._multiViVideo[i].EquipmentId == this.EquipmentId)
                {
                    retcode = this._multiViVideo[i].StartMultiLive();
                    if (retcode > -1)
                    {
                        this._multiLiveState = 1;
                    }
                    return retcode;
                }
            }
            return retcode;
        }
        /// <summary>
        /// Selects the current monitor window on the matching VIVideo, and returns -1 when none
        /// matches.
        /// </summary>
        public int SetCurrentMonitor(IntPtr WindowHandle)
        {
            int retcode = -1;
            for (int i = this._multiViVideo.Count - 1; i >= 0; i--)
            {
                if (this._multiViVideo[i].EquipmentId == this.EquipmentId)
                {
                    retcode = ((UserVIAPI)this._multiViVideo[i]).SetCurrentMonitor(WindowHandle);
                    return retcode;
                }
            }
            return retcode;
        }

        /// <summary>
        /// Returns the matching VIVideo, or null when this recorder has none in the list.
        /// </summary>
        public IVideoActiveX getMultiLiveUC()
        {
            IVideoActiveX vi = null;
            for (int i = this._multiViVideo.Count - 1; i >= 0; i--)
            {
                if (this._multiViVideo[i].EquipmentId == this.EquipmentId)
                {
                    vi = this._multiViVideo[i];
                    break;
                }
            }
            return vi;
        }

        #region ADDED(FireErrorManager)
        /// <summary>
        /// Queues an error to fire about three seconds from now instead of at once. An entry equal
        /// in all four fields to one still pending is dropped and the earlier fire time is kept, so
        /// errors at 0 s and 2 s give a single event due at 3 s. A new thread starts only when none
        /// exists or the last one has ended.
        /// </summary>
        public void setErrorInfo(NetworkErrorStatus networkErrorInfo, LogOnResult result, int cameraId, bool message)
        {
            // 現在の時刻からの経過時間を取得
            DateTime nowTime = System.DateTime.Now;
            TimeSpan time = new System.TimeSpan(0, 0, 3);
            nowTime = nowTime + time;

            ErrorInfo info;
            info.networkErrorInfo = networkErrorInfo;
            info.result = result;
            info.cameraId = cameraId;
            info.message = message;
            info.fireTime = nowTime;

            bool exist = false;
            // The list is shared with FireErrorThread, so all checks and additions happen under
            // thisLock.
            lock (thisLock)
            {
                // 現在時刻から３秒間エラーがなければ実行
                int i;
                for (i = 0; i < _errorInfoList.Count; i++)
                {
                    if (_errorInfoList[i].networkErrorInfo == networkErrorInfo
                        && _errorInfoList[i].result == result
                        && _errorInfoList[i].cameraId == cameraId
                        && _errorInfoList[i].message == message)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    _errorInfoList.Add(info);
                }
            }

            // The thread is marked as a background thread, so it does not keep the process alive.
            if (_fireErrorThread == null || (_fireErrorThread != null && !_fireErrorThread.IsAlive))
            {
                _fireErrorThread = new Thread(new ThreadStart(FireErrorThread));
                _fireErrorThread.IsBackground = true;
                _fireErrorThread.Start();
            }
        }

        /// <summary>
        /// One queued error: the FireNetworkErrorEvent arguments plus the time at which it becomes
        /// due.
        /// </summary>
        public struct ErrorInfo
        {
            public NetworkErrorStatus networkErrorInfo;
            public LogOnResult result;
            public int cameraId;
            public bool message;
            public DateTime fireTime;
        }

        /// <summary>
        /// Guards _errorInfoList between setErrorInfo and FireErrorThread.
        /// </summary>
        object thisLock = new object();
        /// <summary>
        /// Holds pending errors; each entry is removed as soon as it is fired.
        /// </summary>
        List<ErrorInfo> _errorInfoList = new List<ErrorInfo>();

        /// <summary>
        /// Once a second, fires and removes every queued entry whose time has come, walking
        /// backwards so removal is safe. It exits when the list is empty, and setErrorInfo starts a
        /// new thread for later errors. Events are raised while thisLock is held.
        /// </summary>
        private void FireErrorThread()
        {
            while (true)
            {
                lock (thisLock)
                {
                    for (int i = _errorInfoList.Count - 1; i >= 0; i--)
                    {
                        if (_errorInfoList[i].fireTime <= System.DateTime.Now)
                        {
                            // Fires through the four-argument overload, so a message id is added
                            // and the database log written only when message is true.
                            this.FireNetworkErrorEvent(_errorInfoList[i].networkErrorInfo, _errorInfoList[i].result, _errorInfoList[i].cameraId, _errorInfoList[i].message);
                            _errorInfoList.RemoveAt(i);
                        }
                    }
                }

                if (_errorInfoList.Count <= 0)
                {
                    break;
                }

                Thread.Sleep(1000);
            }
        }
        #endregion

        #region IDisposable メンバ


        /// <summary>
        /// Only the status component is released. Dispose(true) sets _status to null, so later
        /// log-on, log-off or StartStatus calls would throw NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            //アンマネージのメモリを解放
            Dispose(true);
            //ガベージコレクタにデストラクタ処理の必要がない状態であることを伝達
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is done, since the only object released is a managed
            // one.
            if (disposing)
            {
                if (_status != null)
                {
                    _status.Dispose();
                    _status = null;
                }
            }
        }
        #endregion
    }
}
