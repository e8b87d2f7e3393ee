/*
 * Represents one fixed camera. At load time it reads connection, proxy and stream settings from
 * the database, putting them into inherited fields and its own fields, and then creates the
 * logon-retry and audio-status helpers, each holding this component. Starting a retry first
 * empties the stored UID, and nothing happens while the health check is Ng. Log-off only logs and
 * clears the camera data in LogOnInfo. Logon results become message IDs, which go to the network
 * error log in the database, to APLog and to the error event manager. The helper methods need Load
 * to have run and Dispose not to have run yet.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera {
    /// <summary>
    /// 機器固有コンポーネント（固定カメラ）: ログオン情報・UID再取得・音声ステータスを持ち、
    /// 各コマンド部品が参照する接続情報をDBから読む。
    /// </summary>
    public class FixedCameraComponent : IndependEquipment, IDisposable {

        #region メンバ変数

        // ログオン情報
        private LogOnInfo _logOnInfo = new LogOnInfo();
        /// <summary>カメラID</summary>
        private int _cameraId;
        /// <summary>イメージフォーマット</summary>
        private CompressType _imageFormat;
        /// <summary>JPEG解像度</summary>
        private ResolutionType _jpegResolution;
        /// <summary>ストリームタイプ</summary>
        private StreamType _streamType;
        /// <summary>SDストリームステータス1・2</summary>
        private Int32 _SDStreamStatus1 = 0;
        /// <summary>
        /// Both values start at 0 and are only read and written through their properties.
        /// </summary>
        private Int32 _SDStreamStatus2 = 0;
        // UID再取得
        private LogOnRetry _cameraRetryUid;
        // 音声ON/OFF制御用
        private AudioStatusComponent _cameraAudioStatus;

        #endregion

        #region プロパティ

        /// <summary>ログオン情報</summary>
        public LogOnInfo LogOnInfo {
            get { return _logOnInfo; }
            set { _logOnInfo = value; }
        }

        /// <summary>SDストリームステータス1</summary>
        public Int32 SDStreamStatus1 {
            get { return _SDStreamStatus1; }
            set { _SDStreamStatus1 = value; }
        }

        /// <summary>SDストリームステータス2</summary>
        public Int32 SDStreamStatus2 {
            get { return _SDStreamStatus2; }
            set { _SDStreamStatus2 = value; }
        }

        /// <summary>イメージフォーマット</summary>
        public CompressType ImageFormat {
            // Read-only outside the class; only ReadDbInfo sets it.
            get { return _imageFormat; }
        }

        /// <summary>JPEG解像度</summary>
        public ResolutionType JpegResolution {
            get { return _jpegResolution; }
        }

        /// <summary>ストリームタイプ</summary>
        public StreamType StreamType {
            get { return _streamType; }
            // Unlike ImageFormat, this one can be changed after loading.
            set { _streamType = value; }
        }

        /// <summary>音声ON/OFF制御</summary>
        public AudioStatusComponent AudioStatus {
            get { return _cameraAudioStatus; }
        }

        /// <summary>設備種類</summary>
        public EquipmentType EquipmentType {
            get { return _equipmentType; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化：DBよりUID取得に必要な情報を取得し、UID再取得と音声ステータスを用意する
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, String version) {
            // Base loading runs first. ReadDbInfo then fills the connection fields, and the
            // helpers are created last with this component.
            base.Load(id, equipmentType, version);
            ReadDbInfo(id);
            _cameraRetryUid = new LogOnRetry(this);
            _cameraAudioStatus = new AudioStatusComponent(this);
        }

        /// <summary>
        /// カメラログオフ
        /// </summary>
        public void LogOff() {
            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "FixedCameraComponent.LogOff() ip=" + _hostName);
            // Only the camera data is cleared; a retry that is running is not stopped here.
            this.LogOnInfo.CameraDataClear();
        }

        /// <summary>
        /// ログオンリトライ開始
        /// </summary>
        public void StartLogOnRetry(LogOnResult result) {
            // ヘルスチェックのNG判定時はログオンしない
            if (HealthCheckStatus.Ng != this._healthCheckStatus) {
                // The old UID is emptied before the retry starts, so LogOnInfo holds no UID until
                // a new one is obtained. When the health check is Ng, the UID is kept and no retry
                // starts.
                this.LogOnInfo.Uid = string.Empty;
                _cameraRetryUid.StartLogOnRetry(result);
            }
        }

        /// <summary>
        /// ログオンリトライ停止
        /// </summary>
        public void StopLogOnRetry() {
            _cameraRetryUid.StopLogOnRetry();
        }

        /// <summary>
        /// 現在の音声ON/OFFを取得するスレッドを停止
        /// </summary>
        public void StopAudioStatus() {
            _cameraAudioStatus.StopCgi();
        }

        /// <summary>
        /// ネットワーク障害通知イベント発火
        /// </summary>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result) {
            // Example: AuthenticationErr gives "NW_LOG_AUTHENTICATION_ERR", which is written to
            // the database log. Ok is logged to APLog and raised as an event but not written to
            // the database. A result with no mapping gives "", which still fires the event.
            string messageId = GetMessageId(result);
            AsDateTime now = AsDateTime.FromNow();

            // ネットロークイベントのログ出力
            if (messageId != "" && messageId != "NW_LOG_CAMERAUID_OK") {
                // The GMT time, summer-time flag and time zone come from the same instant that the
                // event receives.
                ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(now.Gmt, messageId, this._equipmentId, this._cameraId, now.Summertime, now.TimeZone);
            }
            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "FixedCameraComponent ネットワーク障害ログ出力=" + messageId);

            ErrorEventManager.Instance.FireNetworkErrorEvent(new NetworkErrorEventArgs(this._equipmentId, this._cameraId, messageId, networkErrorInfo, now, false));
        }

        /// <summary>
        /// ロードデータベース
        /// </summary>
        private void ReadDbInfo(int equipmentId) {
            EquipmentModel equipment = null;
            // The equipment row is returned through the ref argument.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipment);
            _proxySetting = equipment.UseHttpFlag;
            // Proxy values are read only when the equipment uses HTTP; otherwise the proxy fields
            // keep whatever they held. A null proxy address becomes an empty string, and the
            // converted name starts out equal to it.
            if (_proxySetting) {
                SystemSettingModel systemSetting = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);
                _proxyName = systemSetting.HttpProxyAddress ?? string.Empty;
                _convertedProxyName = _proxyName;
                _proxyPort = systemSetting.HttpProxyPortNo;
            }
            _sslFlag = equipment.SslFlag;
            _authentication = equipment.Authentication;

            Collection<CameraModel> cameraCollection = new Collection<CameraModel>();
            // Camera fields are filled only when the list call returns 0. On any other return they
            // keep their defaults.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref cameraCollection) == 0) {
                // Each row overwrites the same fields, so with several rows the last one's values
                // remain. The login ID and encoded password come from the equipment row on every
                // pass.
                foreach (CameraModel camera in cameraCollection) {
                    _hostName = camera.IPAddress;
                    _convertedHostName = camera.IPAddress;
                    _httpPort = camera.HttpPortNo;
                    _userName = equipment.EquipmentLoginId;
                    _password = SecureStringConverter.Encode(equipment.EquipmentLoginPass);
                    // The stored value is narrowed to Byte before the enum cast.
                    _imageFormat = (CompressType)(Byte)camera.CompressType;
                    _jpegResolution = (ResolutionType)(Byte)camera.ResolutionType;
                    _cameraId = camera.CameraId;
                    _streamType = (StreamType)camera.StreamType;
                    _dispCatalogName = camera.DispCatalogName;
                    // SSL is on only when the stored value is exactly 1.
                    _ssl = (camera.Ssl == 1);
                    _mikami = (MikamiType)camera.Mikami;
                }
            }
        }

        /// <summary>
        /// メッセージIDを取得（NG・タイムアウトなど、ログに残さない結果は空）
        /// </summary>
        private static string GetMessageId(LogOnResult result) {
            // ActivexRtspError shares the timeout message ID. Results not listed, such as NG or
            // timeout, give "", which FireNetworkErrorEvent does not write to the database.
            switch (result) {
                case LogOnResult.Ok:
                    return "NW_LOG_CAMERAUID_OK";
                case LogOnResult.UserAttestationError:
                    return "NW_LOG_CAMERAUSER_ERR";
                case LogOnResult.AuthenticationErr:
                    return "NW_LOG_AUTHENTICATION_ERR";
                case LogOnResult.PortCompositeError:
                    return "NW_LOG_PORT_COMPOSITE";
                case LogOnResult.UserExcess:
                    return "NW_LOG_EXCESS_ERR";
                case LogOnResult.ResolutionError:
                    return "NW_LOG_CAMERA_RESOLUTION_ERR";
                case LogOnResult.StreamTypeMismatchError:
                    return "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";
                case LogOnResult.StreamTypeOffError:
                    return "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";
                case LogOnResult.ActivexVideoLossError:
                    return "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
                case LogOnResult.MulticastAutoStartAuthenticationError:
                    return "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";
                case LogOnResult.ActivexRtspError:
                    return "NW_LOG_CAMERA_TIMEOUT_ERR";
                case LogOnResult.InternetModeSetAuthenticationError:
                    return "NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Disposeメソッドの実装
        /// </summary>
        public void Dispose() {
            // Each helper is disposed and then nulled, so a second Dispose does nothing. After
            // Dispose, the retry and audio methods must not be called.
            if (this._cameraRetryUid != null) {
                this._cameraRetryUid.Dispose();
                this._cameraRetryUid = null;
            }
            if (this._cameraAudioStatus != null) {
                this._cameraAudioStatus.Dispose();
                this._cameraAudioStatus = null;
            }
        }

        #endregion
    }
}
