/*
 * Represents one recorder: Load reads its address, ports, encoded credentials, proxy, frame-rate
 * and per-camera settings from the database, registry and constants, and creates the status
 * component. RecorderLogOn and LocalMultiEvVideoAdd open an EvVideo session and keep it in
 * _multiEvVideo; the multi-live window, start and lookup methods find that session by scanning the
 * list for an entry whose EquipmentId matches this component. The log-off methods stop status
 * polling depending on the network error status, while LocalMultiEvVideoDel closes and removes the
 * sessions. Network errors are raised either at once through FireNetworkErrorEvent, or after a
 * three-second delay through a queue that setErrorInfo fills and a background thread drains.
 * SetFishEyeCrop places four fisheye crop areas, trying registry, then preset, then default
 * positions. Load must run before the other methods, since it creates _status and _multiEvVideo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// 東ASR500コンポーネント 
    /// </summary>
    public class Asr500Component : ExistingRecorder, IDisposable
    {
        /// <summary>北ASRのビデオ送出位置定義値（リコーダービデオ送出）</summary>
        public const Int32 RecorderDelivery = 1;

        /// <summary>北ASRのビデオ送出位置定義値（カメラ切替送出）</summary>
        public const Int32 CameraDelivery = 2;

        /// <summary>コマンド種別「NW」</summary>
        private const String COMMAND_TYPE_NW = "NW";

        #region フィールド

        /// <summary>最大カメラ接続台数</summary>
        private Int32 _maxCameraCount = 0;

        /// <summary>表示者名情報（key:カメラID、value:LIVE用設定値）</summary>
        private Dictionary<Int32, Int32> _displayImage = new Dictionary<Int32, Int32>();

        /// <summary>ステータス処理</summary>
        private StatusComponent _status;

        /// <summary>モニタ使用の有無</summary>
        private Boolean _monitorUseFlag;

        /// <summary>緯度ASRの表示フレームレート設定値</summary>
        private Int32 _Asr500FrameRate;

        /// <summary>Armin用カスタムモード</summary>
        private Int32 _customMode;

        /// <summary>音声使用設定</summary>
        private Boolean _audioSetting;

        /// <summary> EvVideoのリスト </summary>
        private List<EvVideo> _multiEvVideo;

        /// <summary> このレコーダーのマルチライブの状態(0:停止、1:開始)</summary>
        private int _multiLiveState;
        #endregion

        /// <summary>
        /// Set by the four-argument Load before it delegates to the three-argument overload.
        /// </summary>
        private string _connection = "";

        /// <summary>
        /// 最大カメラ接続台数を返す。
        /// </summary>
        public Int32 MaxCameraCount
        {
            // Stays 0 when Load was given a null equipment type.
            get
            {
                return this._maxCameraCount;
            }
        }

        /// <summary>
        /// このレコーダのマルチ使用状態を返す
        /// </summary>
        public Int32 MultiLiveState
        {
            // The class sets this to 1 when StartMultiLive succeeds and back to 0 when a session
            // is closed and removed; the public setter lets callers override it.
            get
            {
                return _multiLiveState;
            }
            set
            {
                _multiLiveState = value;
            }
        }

        /// <summary>
        /// 機器タイプ
        /// </summary>
        public EquipmentType EquipmentType
        {
            get { return _equipmentType; }
        }

        /// <summary>
        /// ステータス処理
        /// </summary>
        public StatusComponent Status
        {
            get { return _status; }
        }

        /// <summary>
        /// モニタ使用の有無
        /// </summary>
        internal Boolean MonitorUseFlag
        {
            get { return _monitorUseFlag; }
        }

        /// <summary>
        /// 北ASRの表示フレームレート設定値
        /// </summary>
        internal Int32 Asr500FrameRate
        {
            get { return _Asr500FrameRate; }
        }

        /// <summary>
        /// Armin用カスタムモード
        /// </summary>
        internal Int32 LiveRefreshRateCustomMode
        {
            get { return _customMode; }
        }

        /// <summary>
        /// 表示者名情報
        /// </summary>
        public Dictionary<Int32, Int32> DisplayImage
        {
            get { return _displayImage; }
        }

        /// <summary>
        /// 音声使用設定を返す
        /// </summary>
        public Boolean AudioSetting
        {
            get { return _audioSetting; }
        }

        /// <summary>
        /// UID取得プロパティ(数値XXもしくは掲示 で判別可能)
        /// </summary>
        public Int64 UID
        {
            get
            {
                // The UID is held as a string: an empty string reads as 0, and after a successful
                // RecorderLogOn, which stores "1", this returns 1. Int64.Parse throws a
                // FormatException if the stored string is not numeric.
                if (_uid.Length == 0)
                    return 0;
                else
                    return Int64.Parse(_uid);
            }
            set { 
                // Setting 0 empties _uid, which RecorderLogOn and RetryContinueRecorderLogOn treat
                // as not logged on; any other value, such as 5, is stored as "5".
                if (value == 0) {
                    _uid = "";
                }
                else
                _uid = value.ToString(); 
            }
        }

        #region EquipmetComponent メソッド実装

        /// <summary>
        /// 初期化処理を行う。
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="version">バージョン</param>
        public override void Load(int id, EquipmentType equipmentType, String version)
        {
            // The base load runs first, then SetRecorderInfo fills connection and camera data from
            // the database; _status is created afterwards and must exist before any log-on call,
            // because RecorderLogOn reads _status.IsAlive.
            base.Load(id, equipmentType, version);
            SetRecorderInfo(id);
            this._status = new StatusComponent(this);

            // Convert.ToBoolean turns a registry value of 0 into false and any other integer into
            // true.
            this._audioSetting = Convert.ToBoolean(RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));

            // With a null equipment type, the maximum camera count stays 0, and
            // RetryContinueRecorderLogOn passes that 0 to AcquireRecorderUId.
            if (equipmentType != null)
            {
                // int.Parse throws if the info value is missing or not numeric.
                this._maxCameraCount = int.Parse(equipmentType.GetInfo("MaxCameraConnection"));
            }
            // The session list is created only here, so the multi-live methods need Load to have
            // run first.
            _multiEvVideo = new List<EvVideo>();
        }

        /// <summary>
        /// 初期化処理を行う。
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="version">バージョン</param>
        /// <param name="connection">コネクション</param>
        public override void Load(int id, EquipmentType equipmentType, String version, String connection)
        {
            // The connection string is stored before delegating, so it is in place when the
            // three-argument Load runs.
            this._connection = connection;
            this.Load(id, equipmentType, version);
        }

        /// <summary>
        /// 切替ウィンドウからActiveXイベントを削除する (NOP)
        /// </summary>
        /// <param name="activeX">切替ActiveX</param>
        /// <param name="cameraId">カメラID</param>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, Int32 cameraId)
        {
            // This recorder hooks no ActiveX window events, so both the delete and the add method
            // return at once.
            return;
        }

        /// <summary>
        /// ActiveX切替ウィンドウにActiveXイベントを追加する (NOP)
        /// </summary>
        /// <param name="activeX">切替ActiveX</param>
        /// <param name="cameraId">カメラID</param>
        public override void AddActiveXEvent(IVideoActiveX activeX, Int32 cameraId)
        {
            return;
        }

        #endregion EquipmetComponent メソッド実装

        #region 北ASR実装

        /// <summary>
        /// マルチライブモニターの表示不可時の移行付加
        /// </summary>
        /// <param name="sender">EvVideoコンポーネント</param>
        /// <param name="e">マルチライプエラー情報</param>
        private void EvVideo_Err(object sender, CALRIVEX.Lib.VIApi.ErrorArgs e)
        {
            // Handler attached to every session that this class opens. Only code -13, which the
            // log text calls a server connection error, raises a network error event; -3 and -8
            // are only logged under their own labels, and any other code only gets the start and
            // end log lines.
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.EvVideo_Err() Start ip=" + _hostName + ", err=" + e.ErrorCode.ToString());
            EvVideo video = (EvVideo)sender;

            if (e.ErrorCode == -13)
            {
                APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.EvVideo_Err() サーバー接続エラー CameraId=" + video.CameraId.ToString());
                NetworkErrorStatus info = NetworkErrorStatus.RecorderConnectErr;
                // The event is built directly rather than through FireNetworkErrorEvent, so it
                // carries an empty message ID and writes no database error log.
                NetworkErrorEventArgs e1 = new NetworkErrorEventArgs(EquipmentId, video.CameraId, "", info, AsDateTime.FromNow(), false);
                ErrorEventManager.Instance.FireNetworkErrorEvent(e1);
            }
            else if (e.ErrorCode == -3)
            {
                APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.EvVideo_Err() Openエラー CameraId=" + video.CameraId.ToString());
            }
            else if (e.ErrorCode == -8)
            {
                APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.EvVideo_Err() Loginエラー CameraId=" + video.CameraId.ToString());
            }
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.EvVideo_Err() End ip=" + _hostName + ", err=" + e.ErrorCode.ToString());

        }

        /// <summary>
        /// LogOn後の処理を行う。
        /// </summary>
        /// <param name="allFrameRate">動画全体の最大フレームレート値</param>
        public override void AfterLogOn(Int32 allFrameRate)
        {
            // After the base log-on, the FTP credentials are copied from the login credentials, so
            // FTP uses the same ID and the same encoded password.
            base.AfterLogOn(allFrameRate);

            this._ftpUserName = this._userName;
            this._ftpPassword = this._password;
        }

        /// <summary>
        /// ネットワークエラーイベントを起動する。
        /// </summary>
        /// <param name="networkErrorInfo">ネットワークエラーステータス</param>
        /// <param name="result">接続結果</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            // Shorthand for camera 0 with message lookup on, so the message ID comes from the
            // log-on result.
            FireNetworkErrorEvent(networkErrorInfo, result, 0, true);
        }

        /// <summary>
        /// ネットワークエラーイベントを起動する。
        /// </summary>
        /// <param name="networkErrorInfo">ネットワークエラーステータス</param>
        /// <param name="result">接続結果</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, Int32 cameraId, Boolean message)
        {
            String messageId;
            // With message false the ID stays empty, so no database log row is written, but the
            // event below still fires.
            if (message)
            {
                messageId = SetMessageId(result);
            }
            else
            {
                messageId = "";
            }

            AsDateTime firetime = AsDateTime.FromNow();
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500 ネットワーク障害ログ出力" + messageId);
            // Only a non-empty ID is logged. For example, USER_ERR maps to "NW_LOG_USER_ERR" and
            // is written with the GMT time, summer-time flag and time zone of the same timestamp.
            // SUCCESS and EXCEPTION map to an empty ID and are never logged, even with message
            // true.
            if (messageId != "")
            {
                ASDBRemoteObjectWrapper.AddNetworkErrorLog(firetime.Gmt, messageId, this.EquipmentId,
                    cameraId, firetime.Summertime, firetime.TimeZone);
            }

            // The event fires on every call, even when the message ID is empty, and it carries the
            // same timestamp as the log row.
            NetworkErrorEventArgs e = new NetworkErrorEventArgs(EquipmentId, cameraId, messageId,
                networkErrorInfo, firetime, false);

            ErrorEventManager.Instance.FireNetworkErrorEvent(e);
        }

        /// <summary>
        /// ログオンの結果からメッセージIDを取得する。
        /// </summary>
        /// <param name="result">ログオン結果</param>
        /// <returns>メッセージID</returns>
        private static String SetMessageId(LogOnResult result)
        {
            // Maps each log-on result to a message ID. Any result not listed, such as
            // ALREADEY_LOGON, falls to the default and gets "NW_LOG_UID_NG", the same as UID_ERR.
            String messageId;
            switch (result)
            {
                case LogOnResult.SUCCESS:
                    messageId = "";
                    break;

                case LogOnResult.HIJYO_ALREADY:
                    messageId = "NW_LOG_EXCESS_ERR";
                    break;

                case LogOnResult.USER_ERR:
                    messageId = "NW_LOG_USER_ERR";
                    break;

                case LogOnResult.HOST_ERR:
                    messageId = "NW_LOG_HOST_ERR";
                    break;

                case LogOnResult.PROTOCOL_ERR:
                    messageId = "NW_LOG_NWIMPOSSIBLE_ERR";
                    break;

                case LogOnResult.UID_ERR:
                    messageId = "NW_LOG_UID_NG";
                    break;

                case LogOnResult.EXCEPTION:
                    messageId = "";
                    break;

                default:
                    messageId = "NW_LOG_UID_NG";
                    break;
            }
            return messageId;
        }

        /// <summary>
        /// 記録装置へログオンする。
        /// </summary>
        /// <param name="condition">ログオン条件</param>
        /// <returns>ログオン結果</returns>
        public override LogOnResult RecorderLogOn(LogOnCondition condition)
        {
            // A failed health check returns EXCEPTION, except when the condition is LocalLan,
            // which goes on to log on regardless.
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.RecorderLogOn()");

            //正常性チェック
            if (this.HealthCheckResult == HealthCheckStatus.Fail &&
                condition != LogOnCondition.LocalLan)
            {
                return LogOnResult.EXCEPTION;
            }

            // A new session is opened only when there is no UID and status polling is not alive;
            // otherwise the call returns ALREADEY_LOGON and nothing changes.
            if (string.IsNullOrEmpty(this._uid) &&
                this._status.IsAlive == false)
            {
                String uid = String.Empty;
                LogOnResult logOnResult;
                // 名前解決処理
                if (ConvertHostNameToIpAddress() == true)
                {
                    // レコーダーのMUlTIライブのコンポーネント開放
                    for (Int32 i = _multiEvVideo.Count - 1; i >= 0; i--)
                    {
                        // Any existing session for this equipment is torn down before a new one is
                        // opened: monitors removed, closed, disposed and removed from the list,
                        // with the multi-live state reset to 0. The loop walks backward so that
                        // RemoveAt does not skip entries.
                        if (_multiEvVideo[i].EquipmentId == this.EquipmentId)
                        {
                            _multiEvVideo[i].DelAllMonitorInfo();
                            _multiEvVideo[i].svClose();
                            _multiEvVideo[i].Dispose();
                            _multiEvVideo.RemoveAt(i);
                            _multiLiveState = 0;
                        }
                    }
                    // The new session gets the host, the HTTP port cast to UInt16, the login ID
                    // and the decoded password, which is stored encoded everywhere else in this
                    // class.
                    EvVideo video = new EvVideo();
                    video.EvError += EvVideo_Err;
                    video.EquipmentId = this.EquipmentId;
                    video.ErrorEnable = 1;
                    video.IPAddr = this.HostName;
                    video.Port = (UInt16)this.HttpPort;
                    video.UserName = this.UserName;
                    video.Password = SecureStringConverter.Decode(this.Password);
                    video.HttpTimeout = 5;

                    // On a successful open the session is kept and the UID becomes "1"; on failure
                    // the session is disposed, the result is UID_ERR and the UID stays empty.
                    if (video.svOpen() == true)
                    {
                        _multiEvVideo.Add(video);
                        uid = "1";
                        logOnResult = LogOnResult.SUCCESS;
                    }
                    else
                    {
                        video.Dispose();
                        logOnResult = LogOnResult.UID_ERR;
                    }
                }
                else
                {
                    APLog.Print("Asr500", APLog.LogLevel.NotImportant,
                        "Asr500Component.RecorderLogOn() ★ホスト名変換失敗");
                    logOnResult = LogOnResult.EXCEPTION;
                }
                // _uid is written on every path, so a failed attempt leaves it empty and the next
                // call will try again.
                this._uid = uid;
                return logOnResult;
            }
            else
            {
                return LogOnResult.ALREADEY_LOGON;
            }
        }

        /// <summary>
        /// ローカルマルチ設定情報のコンポーネント作成
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public LogOnResult LocalMultiEvVideoAdd(LogOnCondition condition)
        {
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.RecorderLogOn()");

            // Unlike RecorderLogOn, this runs no health, UID or status checks. If a session for
            // this equipment already exists, it returns SUCCESS at once without touching _uid;
            // otherwise it opens a session the same way.
            String uid = String.Empty;
            LogOnResult logOnResult;
            // 名前解決処理
            if (ConvertHostNameToIpAddress() == true)
            {
                for (Int32 i =  _multiEvVideo.Count - 1; i >= 0; i--)
                {
                    if (_multiEvVideo[i].EquipmentId == this.EquipmentId)
                    {
                        return LogOnResult.SUCCESS;
                    }
                }

                EvVideo video = new EvVideo();
                video.EvError += EvVideo_Err;
                video.EquipmentId = this.EquipmentId;
                video.ErrorEnable = 1;
                video.IPAddr = this.HostName;
                video.Port = (UInt16)this.HttpPort;
                video.UserName = this.UserName;
                video.Password = SecureStringConverter.Decode(this.Password);
                video.HttpTimeout = 5;

                if (video.svOpen() == true)
                {
                    _multiEvVideo.Add(video);
                    uid = "1";
                    logOnResult = LogOnResult.SUCCESS;
                }
                else
                {
                    video.Dispose();
                    logOnResult = LogOnResult.UID_ERR;
                }
            }
            else
            {
                APLog.Print("Asr500", APLog.LogLevel.NotImportant,
                    "Asr500Component.RecorderLogOn() ★ホスト名変換失敗");
                logOnResult = LogOnResult.EXCEPTION;
            }
            // If name resolution fails, uid is still empty here, so a UID of "1" set earlier is
            // cleared.
            this._uid = uid;

            return logOnResult;
        }

        /// <summary>
        /// 継続ログオンを行う。
        /// </summary>
        /// <returns>ログオン結果</returns>
        public LogOnResult RetryContinueRecorderLogOn()
        {
            // The checks run in this order: a failed health check returns EXCEPTION with no
            // LocalLan exception, an existing UID returns ALREADEY_LOGON, and live status polling
            // returns UID_ERR. No EvVideo session is opened on this path.
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.RetryContinueRecorderLogOn()");

            //正常性チェック
            if (this.HealthCheckResult == HealthCheckStatus.Fail)
            {
                return LogOnResult.EXCEPTION;
            }

            //UIDの確認 logメッセージだし
            if (string.IsNullOrEmpty(this._uid) == false)
            {
                //メッセージ無し
                return LogOnResult.ALREADEY_LOGON;
            }

            //UID取得
            if (this._status.IsAlive == true)
            {//ステータス取得中
                return LogOnResult.UID_ERR;
            }

            String uid = String.Empty;
            LogOnResult logOnResult;
            // 名前解決処理
            if (ConvertHostNameToIpAddress() == true)
            {
				// The UID comes from the CGI sender through the ref parameter, using the proxy
				// settings and the maximum camera count; the password is passed in its encoded
				// form.
				logOnResult = RecorderLogOnCgiSender.AcquireRecorderUId(
						this.HostName, this.HttpPort,
                            this.UserName, this.Password,
                            this.ProxySetting, this.ProxyName, this.ProxyPort,
                            this.MaxCameraCount, ref uid);
            }
            else
            {
                APLog.Print("Asr500", APLog.LogLevel.NotImportant,
                    "Asr500Component.RetryContinueRecorderLogOn() ★ホスト名変換失敗");
                logOnResult = LogOnResult.EXCEPTION;
            }
            // Whatever the sender left in uid becomes _uid, so an empty result keeps the component
            // logged off.
            this._uid = uid;

            return logOnResult;

        }
        /// <summary>
        /// CGIステータス取得を開始する。
        /// </summary>
        /// <param name="result">接続結果</param>
        /// <param name="shareMemName">共有メモリアクセス用名前</param>
        /// <param name="areaNo">シグナルメッセージ送信先領域番号</param>
        /// <param name="memMutex">共有メモリPG共通提供Mutexオブジェクト</param>
        public void StartStatus(LogOnResult result, SharedMemoryName shareMemName, Int32 areaNo, System.Threading.Mutex memMutex)
        {
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.StartStatus()");
            // Passes the shared-memory name, area number and mutex through to the status
            // component.
            this._status.StartStatusCgi(result, shareMemName, areaNo, memMutex);
        }

        /// <summary>
        /// CGIステータス取得を開始する。
        /// </summary>
        /// <param name="result">接続結果</param>
        public void StartStatus(LogOnResult result)
        {
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.StartStatus()");
            // Overload without shared-memory arguments; delegates in the same way.
            this._status.StartStatusCgi(result);
        }

        /// <summary>
        /// 機器情報をセットする。
        /// </summary>
        /// <param name="EquipmentId">機器ID</param>
        private void SetRecorderInfo(Int32 EquipmentId)
        {
            // Fills the connection fields, proxy, frame rate, monitor flag and camera table from
            // the database, registry and constants. It runs inside Load, before _status exists.
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.SetRecorderInfo");

            EquipmentModel equipmentModel = null;
            // Both lookups fill their models through ref; a null model would make the next field
            // read throw.
            ASDBRemoteObjectWrapper.GetEquipmentInfo(EquipmentId, ref equipmentModel);

            // HostName
            this._hostName = equipmentModel.IPAddress;
            // The raw and converted host names both start as the configured IP address.
            this._convertedHostName = equipmentModel.IPAddress;

            // HttpPort
            this._httpPort = equipmentModel.HttpPortNo;

            // FtpPort
            this._ftpPort = equipmentModel.FtpPortNo;

            // UserName
            this._userName = equipmentModel.EquipmentLoginId;

            // Password
            this._password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);

            SystemSettingModel systemSettingModel = null;
            ASDBRemoteObjectWrapper.GetSystemSetting(ref systemSettingModel);

            // FTP転送方法
            this._ftpActionMode = systemSettingModel.FtpMode;

            // 使用フラグ
            this._proxySetting = equipmentModel.UseHttpFlag;

            // The proxy fields are assigned only when UseHttpFlag is set; a null proxy address
            // becomes empty strings for both the raw and the converted name.
            if (this._proxySetting)
            {
                this._proxyName = systemSettingModel.HttpProxyAddress;
                this._convertedProxyName = systemSettingModel.HttpProxyAddress;
                if (this._proxyName == null)
                {
                    this._proxyName = string.Empty;
                    this._convertedProxyName = string.Empty;
                }

                // ポート番号
                this._proxyPort = systemSettingModel.HttpProxyPortNo;
            }

            // 表示フレームレート設定値
            this._Asr500FrameRate = Lorvolin.Bus.Asx.Logic.RegistryRemoteObject.RegistryRemoteObjectWrapper.GetIntRegistry(
                "ASM300_Setting", "ASR500RefreshRate");

            // The monitor flag is true only for a positive maximum: 0 gives false, 4 gives true.
            Int32 LiveMonitorMax = systemSettingModel.LiveMonitorMax;
            this._monitorUseFlag = false;
            if (LiveMonitorMax > 0)
            {
                this._monitorUseFlag = true;
            }

            // Armin用カスタムモード
            this._customMode = ConstantManager.Instance.GetAsInt("ASR500LiveRefreshRateByXML");

            this._autoTracking = 0;
            this._mikami = MikamiType.NONE;

            Collection<CameraModel> cameraModels = null;

            // Cameras are loaded only when GetCameraList does not return 1. Each camera ID maps to
            // its GetTarget value, and Dictionary.Add throws on a camera ID that is already
            // present.
            if (ASDBRemoteObjectWrapper.GetCameraList(EquipmentId, ref cameraModels) != 1)
            {
                for (Int32 i = 0; i < cameraModels.Count; i++)
                {
                    this._displayImage.Add(cameraModels[i].CameraId, cameraModels[i].GetTarget);
                }
            }
        }

        /// <summary>
        /// 記録装置ログオフ処理(UIDの削除は行わない)
        /// </summary>
        /// <param name="networkErrorStatus">ネットワーク障害時の動作パターン</param>
        public void RecorderLogOffNotReleaseUId(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.RecorderLogOffNotReleaseUId()");
            // Stops status polling unless the status is MonitorConnectErr, RecorderDisconnect,
            // RecordSettingFailure or ObjectDisposeErr; _uid is left as it is.
            switch (networkErrorStatus)
            {
                case NetworkErrorStatus.NormalLogOff:
                    this._status.StopStatusCgi();
                    break;

                case NetworkErrorStatus.MonitorConnectErr:
                case NetworkErrorStatus.RecorderDisconnect:
                case NetworkErrorStatus.RecordSettingFailure:
                case NetworkErrorStatus.ObjectDisposeErr:
                    break;

                default:
                    this._status.StopStatusCgi();
                    break;
            }
        }

        /// <summary>
        /// 記録装置ログオフ処理
        /// </summary>
        /// <param name="networkErrorStatus">ネットワーク障害時の動作パターン</param>
        public override void RecorderLogOff(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.RecorderLogOff()");
            // Unlike RecorderLogOffNotReleaseUId, RecorderDisconnect falls to the default here, so
            // polling is stopped for it.
            switch (networkErrorStatus)
            {
                case NetworkErrorStatus.NormalLogOff:
                    this._status.StopStatusCgi();
                    break;

                case NetworkErrorStatus.MonitorConnectErr:
                case NetworkErrorStatus.RecordSettingFailure:
                case NetworkErrorStatus.ObjectDisposeErr:
                    break;

                default:
                    this._status.StopStatusCgi();
                    break;
            }
        }
        /// <summary>
        /// 記録装置ログオフ処理 システム設定からのログオフ
        /// </summary>
        /// <param name="networkErrorStatus">ネットワーク障害時の動作パターン</param>
        /// <param name="memMutex"></param>
        public void RecorderLogOff(NetworkErrorStatus networkErrorStatus, System.Threading.Mutex memMutex)
        {
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.RecorderLogOff()");
            // Same case split as RecorderLogOff, with the mutex handed to StopStatusCgi.
            switch (networkErrorStatus)
            {
                case NetworkErrorStatus.NormalLogOff:
                    this._status.StopStatusCgi(memMutex);
                    break;

                case NetworkErrorStatus.MonitorConnectErr:
                case NetworkErrorStatus.RecordSettingFailure:
                case NetworkErrorStatus.ObjectDisposeErr:
                    break;

                default:
                    this._status.StopStatusCgi(memMutex);
                    break;
            }
        }
        /// <summary>
        ///ローカルマルチ情報の開放
        /// </summary>
        /// <param name="networkErrorStatus"></param>
        public void LocalMultiEvVideoDel(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Asr500", APLog.LogLevel.NotImportant, "Asr500Component.RecorderLogOff()");
            // All three branches run the same teardown, so every status value closes and removes
            // every session for this equipment and sets the multi-live state to 0. _uid is not
            // cleared here.
            switch (networkErrorStatus)
            {
                case NetworkErrorStatus.NormalLogOff:
                    for (Int32 i = _multiEvVideo.Count - 1; i >= 0; i--)
                    {
                        if (_multiEvVideo[i].EquipmentId == this.EquipmentId)
                        {
                            _multiEvVideo[i].DelAllMonitorInfo();
                            _multiEvVideo[i].svClose();
                            _multiEvVideo[i].Dispose();
                            _multiEvVideo[i] = null;
                            _multiEvVideo.RemoveAt(i);
                            _multiLiveState = 0;
                        }
                    }
                    break;

                case NetworkErrorStatus.MonitorConnectErr:
                case NetworkErrorStatus.RecordSettingFailure:
                case NetworkErrorStatus.ObjectDisposeErr:
                    for (Int32 i = _multiEvVideo.Count - 1; i >= 0; i--)
                    {
                        if (_multiEvVideo[i].EquipmentId == this.EquipmentId)
                        {
                            _multiEvVideo[i].DelAllMonitorInfo();
                            _multiEvVideo[i].svClose();
                            _multiEvVideo[i].Dispose();
                            _multiEvVideo[i] = null;
                            _multiEvVideo.RemoveAt(i);
                            _multiLiveState = 0;
                        }
                    }
                    break;

                default:
                    for (Int32 i = _multiEvVideo.Count - 1; i >= 0; i--)
                    {
                        if (_multiEvVideo[i].EquipmentId == this.EquipmentId)
                        {
                            _multiEvVideo[i].DelAllMonitorInfo();
                            _multiEvVideo[i].svClose();
                            _multiEvVideo[i].Dispose();
                            _multiEvVideo[i] = null;
                            _multiEvVideo.RemoveAt(i);
                            _multiLiveState = 0;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 切り出しエリアの表示を設定する。
        /// </summary>
        /// <param name="activeX"></param>
        public void SetFishEyeCrop(EvVideo activeX)
        {
            // If SetFishEyeCropSizeAll fails, the method returns without changing the decode mode;
            // only VMDAreaMax has been set to 0.
            Boolean cropPos = false;

            activeX.VMDAreaMax = 0;
            if (activeX.SetFishEyeCropSizeAll(activeX.FishCropType))
            {
                //魚眼上レジストリから指定位置移動
                for (Int32 i = 1; i <= 4; i++)
                {
                    // Each of crop areas 1 to 4 tries the registry position, then the preset, then
                    // the default position. cropPos is overwritten on each pass, so after the loop
                    // it holds only the result for area 4.
                    cropPos = SetFishEyeCropForRegistry(activeX, i);
                    if (!cropPos)
                    {
                        //魚眼上プリセットから指定位置移動
                        cropPos = SetFishEyeCropForPitching(activeX, i);
                    }
                    if (!cropPos)
                    {
                        //デフォルト位置へ移動
                        cropPos = SetFishEyeCropForDefault(activeX, i);
                    }
                }
                // Falls back to plain fisheye mode when area 4 could not be placed or the decode
                // width is between 1 and 640. For example, width 640 falls back, while 0 or 1280
                // go on to the switch.
                if (cropPos == false
                    || (activeX.FishEyeImageDecodeWidth > 0 && activeX.FishEyeImageDecodeWidth <= 640))
                {
                    //classicの場合は設定値1～4が320固定なので、通常の設定では不可
                    activeX.FishEyeDecodeMode = 0;//デコードモード「魚眼」
                    APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCrop() 魚眼 result=" + cropPos.ToString()
                        + ", FishEyeImageDecodeWidth=" + activeX.FishEyeImageDecodeWidth.ToString());
                    return;
                }
                // Sets the decode mode from the crop type: FISH gives 0, ONE_DEWARPING gives 1 and
                // FOUR_DEWARPING gives 7, the last two with VMD enabled. Any other type leaves the
                // decode mode unchanged.
                switch ((FishCropType)activeX.FishCropType)
                {
                    case FishCropType.FISH:
                        activeX.FishEyeDecodeMode = 0;//デコードモード「魚眼」
                        APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCrop() 魚眼");
                        break;
                    case FishCropType.ONE_DEWARPING:
                        activeX.VmdEnable = 1;//VMD使用可（歪補正貼り付け・位置移動を実施したい場合有効とする。未施行時デフォルト位置で表示）
                        activeX.FishEyeDecodeMode = 1;//デコードモード「1画PTZ(歪補正)」
                        APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCrop() 1画PTZ(歪補正)");
                        break;
                    case FishCropType.FOUR_DEWARPING:
                        activeX.VmdEnable = 1;//VMD使用可（歪補正貼り付け・位置移動を実施したい場合有効とする。未施行時デフォルト位置で表示）
                        activeX.FishEyeDecodeMode = 7;//デコードモード「4画PTZ(歪補正)」
                        APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCrop() 4画PTZ(歪補正)");
                        break;
                }
            }
        }

        /// <summary>
        /// レジストリから読込んだ座標値により切り出しエリアを表示する
        /// </summary>
        /// <param name="activeX">映像ActiveX</param>
        /// <param name="cropNumber">切り出し指定番号</param>
        /// <returns>true：設定成功</returns>
        private Boolean SetFishEyeCropForRegistry(IVideoActiveX activeX, Int32 cropNumber)
        {
            // Missing info, or pan, tilt and zoom all zero, counts as no stored position, so the
            // caller moves on to the preset.
            PtzInfo info = activeX.GetFishEyePtzInfo(cropNumber);
            if (info == null || (info.Pan == 0.0 && info.Tilt == 0.0 && info.Zoom == 0.0))
            {//情報取得失敗または取得した値が全て0の場合、失敗とする
                return false;
            }

            //レジストリから取得した座標値は映像サイズに対して0～1.00で記録されているので、ピクセル値に変換する
            Int32 viewW = activeX.ViewWidth;
            Int32 viewH = activeX.ViewHeight;
            // The stored pan and tilt are fractions of the view, so they are scaled and truncated
            // to pixels. For example, pan 0.5 and tilt 0.25 on a 1280x960 view give (640, 240). A
            // zero or negative view size fails here.
            if (viewW > 0 && viewH > 0)
            {
                Int32 x = (Int32)(info.Pan * activeX.ViewWidth);
                Int32 y = (Int32)(info.Tilt * activeX.ViewHeight);
                Double zoom = info.Zoom;
                APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCropForRegistry() cropNo=" + cropNumber.ToString()
                    + ", xyz=(" + x.ToString() + ", " + y.ToString() + ", " + zoom.ToString() + ")"
                    + ", view=(" + viewW.ToString() + ", " + viewH.ToString() + ")"
                    + ", mode=魚眼上指定");
                // Both calls must return 0. Because && short-circuits, the zoom is set only after
                // the position succeeds.
                if (activeX.SetFishEyeCropPos(cropNumber, x, y, 0) == 0
                    && activeX.SetFishEyeZoomRatio(cropNumber, zoom) == 0)
                {//座標設定成功
                    return true;
                }
                else
                {
                    APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCropForRegistry() ★★★座標設定エラー");
                }
            }
            else
            {
                APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCropForRegistry() ★★★描画サイズエラー view=(" + viewW.ToString() + ", " + viewH.ToString() + ")");

            }
            return false;
        }

        /// <summary>
        /// プリセット情報から読込んだ座標値により切り出しエリアを表示する
        /// </summary>
        /// <param name="activeX">映像ActiveX</param>
        /// <param name="cropNumber">切り出し指定番号</param>
        /// <returns>true：設定成功</returns>
        private Boolean SetFishEyeCropForPitching(IVideoActiveX activeX, Int32 cropNumber)
        {
            // Failure is judged on roll, pitch and yaw alone; a preset with only a nonzero zoom
            // still counts as missing. No view size is needed, since the angles are passed
            // directly.
            PresetInfo preset = activeX.GetFishEyePresetInfo(cropNumber);
            if (preset == null || (preset.Roll == 0.0 && preset.Pitch == 0.0 && preset.Yaw == 0.0))
            {//情報取得失敗または取得した値が全て0の場合、失敗とする
                return false;
            }
            APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCropForPitching() cropNo=" + cropNumber.ToString()
                + ", rpyz=(" + preset.Roll.ToString() + ", " + preset.Pitch.ToString() + ", " + preset.Yaw.ToString() + ", " + preset.Zoom.ToString() + ")");
            // Both the angle and the zoom call must return 0; the zoom is set only if the angles
            // were accepted.
            if (activeX.SetFishEyeCropPitching(cropNumber, preset.Roll, preset.Pitch, preset.Yaw) == 0
                && activeX.SetFishEyeZoomRatio(cropNumber, preset.Zoom) == 0)
            {//座標設定成功
                return true;
            }
            else
            {
                APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCropForPitching() ★★★座標設定エラー");
            }
            return false;
        }

        /// <summary>
        /// デフォルト位置（左上から0,25%か0,75% 50%）に切り出しエリアを表示する
        /// </summary>
        /// <param name="activeX">映像ActiveX</param>
        /// <param name="cropNumber">切り出し指定番号</param>
        /// <returns>true：設定成功</returns>
        private Boolean SetFishEyeCropForDefault(IVideoActiveX activeX, Int32 cropNumber)
        {
            Int32 x = 0;
            Int32 y = 0;
            Double zoom = 0;
            Int32 viewW = activeX.ViewWidth;
            Int32 viewH = activeX.ViewHeight;
            if (viewW > 0 && viewH > 0)
            {
                // On a 1280x960 view the areas land at 1 (640,240), 2 (880,480), 3 (640,720) and 4
                // (400,480), each with zoom 1. A square 1000x1000 view moves areas 2 and 4 to
                // (700,500) and (300,500). Any other crop number sends (0,0) with zoom 0.
                switch (cropNumber)
                {
                    case 1:
                        x = (Int32)(0.5 * viewW);
                        y = (Int32)(0.25 * viewH);
                        zoom = 1;
                        break;
                    case 2:
                        if (viewW != viewH)
                        {
                            x = (Int32)(0.6875 * viewW);
                        }
                        else
                        {
                            x = (Int32)(0.7 * viewW);
                        }
                        y = (Int32)(0.5 * viewH);
                        zoom = 1;
                        break;
                    case 3:
                        x = (Int32)(0.5 * viewW);
                        y = (Int32)(0.75 * viewH);
                        zoom = 1;
                        break;
                    case 4:
                        if (viewW != viewH)
                        {
                            x = (Int32)(0.3125 * viewW);
                        }
                        else
                        {
                            x = (Int32)(0.3 * viewW);
                        }
                        y = (Int32)(0.5 * viewH);
                        zoom = 1;
                        break;
                }
                APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCropForDefault() cropNo=" + cropNumber.ToString()
                    + ", xyz=(" + x.ToString() + ", " + y.ToString() + ", " + zoom.ToString() + ")"
                    + ", view=(" + viewW.ToString() + ", " + viewH.ToString() + ")"
                    + ", mode=魚眼上指定");
                // Success requires 0 from both calls, the same as for the registry path.
                if (activeX.SetFishEyeCropPos(cropNumber, x, y, 0) == 0
                    && activeX.SetFishEyeZoomRatio(cropNumber, zoom) == 0)
                {//座標設定成功
                    return true;
                }
                else
                {
                    APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCropForDefault() ★★★座標設定エラー");
                }
            }
            else
            {
                APLog.Print("ASR500", APLog.LogLevel.NotImportant, "ASR500Component.SetFishEyeCropForDefault() ★★★描画サイズエラー view=(" + viewW.ToString() + ", " + viewH.ToString() + ")");

            }

            return false;
        }

        /// <summary>
        /// MULTIライブのウィンドウ設定。
        /// </summary>
        /// <param name="WindowHandle">マルチライブ表示ウィンドウのハンドル値</param>
        /// <param name="CameraIndex">マルチライブを接続するカメラの台数</param>
        public Int32 AddMonitorInfo(IntPtr WindowHandle, UInt32 CameraIndex)
        {
            // Returns -1 when no session for this equipment is in the list; otherwise it returns
            // the session's result. All the multi-live methods scan from the end and act on the
            // last matching entry.
            Int32 ret = -1;
            for (Int32 i = _multiEvVideo.Count - 1; i >= 0; i--)
            {
                if (_multiEvVideo[i].EquipmentId == this.EquipmentId)
                {
                    ret = _multiEvVideo[i].AddMonitorInfo(WindowHandle, CameraIndex);
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// MULTIライブのウィンドウを指定する。
        /// </summary>
        /// <param name="WindowHandle">マルチライブ表示ウィンドウのハンドル値</param>
        public Int32 DelMonitorInfo(IntPtr WindowHandle)
        {
            // Returns -1 when there is no session for this equipment; otherwise it returns the
            // session's result.
            Int32 ret = -1;
            for (Int32 i = _multiEvVideo.Count - 1; i >= 0; i--)
            {
                if (_multiEvVideo[i].EquipmentId == this.EquipmentId)
                {
                    ret = _multiEvVideo[i].DelMonitorInfo(WindowHandle);
                    if (_multiEvVideo.Count <= 0)
                    {
                        _multiLiveState = 0;
                    }
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// MULTIライブの開始を呼ぶ
        /// </summary>
        public Int32 StartMultiLive()
        {
            Int32 ret = -1;
            for (Int32 i = _multiEvVideo.Count - 1; i >= 0; i--)
            {
                if (_multiEvVideo[i].EquipmentId == this.EquipmentId)
                {
                    ret = _multiEvVideo[i].StartMultiLive();
                    // A negative result leaves the state as it was; 0 or more marks multi-live as
                    // started.
                    if (ret > -1)
                    {
                        _multiLiveState = 1;
                    }
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Live/Earlyで生成済みのUserControlを操作するためハンドルを取得する
        /// </summary>
        public Int32 SetCurrentMonitor(IntPtr WindowHandle)
        {
            // Returns -1 when there is no session for this equipment; otherwise it returns the
            // session's result.
            Int32 ret = -1;
            for (Int32 i = _multiEvVideo.Count - 1; i >= 0; i--)
            {
                if (_multiEvVideo[i].EquipmentId == this.EquipmentId)
                {
                    ret = _multiEvVideo[i].SetCurrentMonitor(WindowHandle);
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// コンポーネント内で保持しているマルチライブ処理のオブジェクトを返す。
        /// </summary>
        public IVideoActiveX getMultiLiveUC()
        {
            // Returns null when no session for this equipment exists, for example before a log-on
            // or after LocalMultiEvVideoDel.
            IVideoActiveX multiLiveUC = null;

            for (Int32 i = _multiEvVideo.Count - 1; i >= 0; i--)
            {
                if (_multiEvVideo[i].EquipmentId == this.EquipmentId)
                {
                    multiLiveUC = _multiEvVideo[i];
                    break;
                }
            }

            return multiLiveUC;
        }

        /// <summary>
        /// NWエラー情報を登録する
        /// </summary>
        /// <param name="networkErrorInfo">NWエラー情報</param>
        public void setErrorInfo(NetworkErrorStatus networkErrorInfo, LogOnResult result,
                                        Int32 cameraId, Boolean message)
        {
            // Queued errors fire no earlier than three seconds after this call.
            DateTime wartTime = System.DateTime.Now;
            TimeSpan ts = new TimeSpan(0, 0, 3);
            wartTime = wartTime + ts;

            ErrorInfo errorInfo = new ErrorInfo();
            errorInfo.networkErrorInfo = networkErrorInfo;
            errorInfo.result = result;
            errorInfo.cameraId = cameraId;
            errorInfo.message = message;
            errorInfo.fireTime = wartTime;

            Boolean overlap = false;
            // Duplicates are matched on status, result, camera and message flag, but not on time.
            // A repeat is dropped and the first fire time is kept, so two identical calls one
            // second apart produce a single event about three seconds after the first.
            lock (thisLock)
            {
                for (Int32 i = 0; i < _errorInfoList.Count; i++)
                {
                    if (_errorInfoList[i].networkErrorInfo == networkErrorInfo &&
                        _errorInfoList[i].result == result &&
                        _errorInfoList[i].cameraId == cameraId &&
                        _errorInfoList[i].message == message)
                    {
                        overlap = true;
                        break;
                    }
                }
                if (overlap == false)
                {
                    _errorInfoList.Add(errorInfo);
                }
            }

            // A background drain thread is started only when none exists or the last one has
            // finished, so it does not keep the process alive.
            if (_fireErrorThread == null || _fireErrorThread.IsAlive == false)
            {
                _fireErrorThread = new System.Threading.Thread(FireErrorThread);
                _fireErrorThread.IsBackground = true;
                _fireErrorThread.Start();
            }
        }
        /// <summary>
        /// The error queue shared by setErrorInfo and FireErrorThread; both touch it under
        /// thisLock.
        /// </summary>
        private List<ErrorInfo> _errorInfoList = new List<ErrorInfo>();
        /// <summary>
        /// A value type, so list entries are copies and are replaced or removed rather than changed
        /// in place.
        /// </summary>
        public struct ErrorInfo
        {
            public NetworkErrorStatus networkErrorInfo;
            public LogOnResult result;
            public int cameraId;
            public bool message;
            public DateTime fireTime;
        }
        private object thisLock = new object();
        private System.Threading.Thread _fireErrorThread;
        /// <summary>
        /// Once a second, fires every due entry and removes it, walking backward so that RemoveAt
        /// does not skip entries. Events fire while the lock is held, so a setErrorInfo caller
        /// waits out any database log write. The loop ends when the queue is empty.
        /// </summary>
        private void FireErrorThread()
        {
            while (true)
            {
                lock (thisLock)
                {
                    for (Int32 i = _errorInfoList.Count - 1; i >= 0; i--)
                    {
                        if (_errorInfoList[i].fireTime <= System.DateTime.Now)
                        {
                            FireNetworkErrorEvent(_errorInfoList[i].networkErrorInfo, _errorInfoList[i].result,
                                                    _errorInfoList[i].cameraId, _errorInfoList[i].message);
                            _errorInfoList.RemoveAt(i);
                        }
                    }
                }

                if (_errorInfoList.Count <= 0)
                {
                    break;
                }
                // With a one-second sleep, an entry due at three seconds fires between three and
                // four seconds after it was queued.
                System.Threading.Thread.Sleep(1000);
            }
        }
        #endregion 北ASR実装

        #region IDisposable メンバ

        /// <summary>
        /// リソースを開放する。
        /// </summary>
        public void Dispose()
        {
            // Runs the real cleanup, then suppresses finalization.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを開放する。
        /// </summary>
        /// <param name="disposing">Dispose中の場合はture,それ以外はfalse</param>
        protected virtual void Dispose(Boolean disposing)
        {
            // Only the status component is released and nulled, so a second call does nothing;
            // sessions in the session list are closed through LocalMultiEvVideoDel or
            // RecorderLogOn.
            if (disposing)
            {
                if (this._status != null)
                {
                    this._status.Dispose();
                    this._status = null;
                }
            }
        }

        #endregion
    }
}
