/*
 * Manages one network camera. Load reads its address, credentials, image format and stream
 * settings from the database, either as standalone equipment or as a camera under a recorder. The
 * logon methods then get a UID by CGI, and their outcome is kept in LogOnInfo.Result. Each later
 * step reads that same LogOnInfo and may overwrite its Result: the connection-mode CGI, the
 * stream-mode CGI and the multicast auto-start cache are all handled this way. Error codes raised
 * by the embedded video control are turned into network error events and, for some codes, fault
 * log rows. Load must run before everything else, and Dispose releases the retry and audio helpers
 * that the start and stop methods need.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265 {
    /// <summary>
    /// 機器固有コンポーネント
    /// </summary>
    public class CameraH265Component : IndependEquipment, IDisposable {
        #region 定数


        // 画面取得時に返却されてくる結果の番号・・・スナップ等に影響はなし
        private const Int32 MULTIPORT_SAME = 35;   //複合ポート紐付け異常
        /// <summary>
        /// Both port codes take the same branch in activeX_Err: the result becomes
        /// PortCompositeError, a retry-timer event is raised, and the fault log gets
        /// NW_LOG_PORT_COMPOSITE.
        /// </summary>
        private const Int32 UNIPORT_SAME = 36;   //複合ポート無し異常

        // activeXのエラー通知番号
        // (EuqipmentsでEuqipmentsの"Response"）
        // 901：1280x960⇔1280x720の切り替わり（幅or高で検知）
        // 902：通常モード⇔魚眼モードの切り替わり
        // 911：対応できない解像度（幅or高で検知）
        // 2011：keepalive途絶（108秒）
        // 2012：カメラ接続監視異常
        // 2013：http start response timeout
        // 2021：ビデオ断
        // 3001～3008：activeXのRTSP未対応異常（408）
        private const Int32 RESOLUTION_CHANGE = 901;
        /// <summary>
        /// Code 902 shares the branch with 901, so both raise the same RESOLUTION_CHANGE event and
        /// neither one changes _logOnInfo.Result.
        /// </summary>
        private const Int32 RESOLUTION_CHANGE_FROM_FISHEYE = 902;
        /// <summary>
        /// For 911, activeX_Err stores ResolutionErrorOfH265 when the configured image format is
        /// H.265 and ResolutionOver for any other format.
        /// </summary>
        private const Int32 RESOLUTION_OVER = 911;
        /// <summary>
        /// Code 2011 stores NG and raises a retry-timer event. NG maps to an empty message ID, so
        /// no fault log row is written.
        /// </summary>
        private const Int32 KEEPALIVE_LOST = 2011;
        /// <summary>
        /// Code 2012 is debounced with _activexErrorTime, so only a second occurrence within 60
        /// seconds of the previous one has an effect.
        /// </summary>
        private const Int32 CAMCONNECT_LOST = 2012;
        /// <summary>
        /// Code 2013 raises no event and changes no result; it only clears the image left in the
        /// control that sent it.
        /// </summary>
        private const Int32 ERR_HTTP_START = 2013;
        private const Int32 ERR_VIDEO_LOSS = 2021;
        /// <summary>
        /// Code 2200 is not in the table above; it is signalled as DECODEERROR with message false,
        /// so nothing reaches the fault log.
        /// </summary>
        private const Int32 ERR_DECODE = 2200;
        /// <summary>
        /// All eight codes from 3001 to 3008 share one branch: it stores ActivexRtspError and
        /// raises a retry-timer event.
        /// </summary>
        private const Int32 ERR_RTSP_3001 = 3001;
        private const Int32 ERR_RTSP_3002 = 3002;
        private const Int32 ERR_RTSP_3003 = 3003;
        private const Int32 ERR_RTSP_3004 = 3004;
        private const Int32 ERR_RTSP_3005 = 3005;
        private const Int32 ERR_RTSP_3006 = 3006;
        private const Int32 ERR_RTSP_3007 = 3007;
        private const Int32 ERR_RTSP_3008 = 3008;
        /// <summary>
        /// Code 921 raises H264DecodeErr with StreamTypeMismatchError. That result has a non-empty
        /// message ID, so a fault log row is written.
        /// </summary>
        private const Int32 ERR_IMAGE_FORMAT = 921;

        // ヘルスチェックタイム(単位：秒）
        public const Int32 HealthCheckTime = 30;
        // HTTP Timeout(単位：秒）
        public const Int32 HttpTimeout = 10;
        // QSVデコード中の、MJPEG小解像度(3CIF)へ切り替わり時のデコードエラーコード番号
        public const Int32 DECODE_ERR_5001 = 5001;
        // QSVデコード中の、圧縮率切替(E系→A系)時のデコードエラーコード番号
        public const Int32 DECODE_ERR_5002 = 5002;
        // QSVデコード中の、画角調整(WVGA→VGA)時のデコードエラーコード番号
        public const Int32 DECODE_ERR_5003 = 5003;
        // QSVデコード中の、領域マスク追加時のデコードエラーコード番号
        public const Int32 DECODE_ERR_5004 = 5004;
        // QSVからIPPへデコーダーの切り替わり時のコード番号
        public const Int32 CHANGE_QSVtoIPP = 5106;

        /// <summary>
        /// On 9010, activeX_Err sets the sending control's PCMORLinestep from the camera's normal
        /// learning time, falling back to PcMorAfterLearningTime, and then raises
        /// PcMorLearningEndNormal.
        /// </summary>
        private const Int32 PC_MOR_FINISH_STUDY = 9010; // ActiveXからのステータスコード [PcMorLearningEnd]
        /// <summary>
        /// Code 9011 follows the same steps but uses the initial learning time, with
        /// PcMorBeforeLearningTime as the fallback, and raises PcMorLearningEndInitalize.
        /// </summary>
        private const Int32 PC_MOR_INITIALIZE_STUDY = 9011; // ActiveXからのステータスコード [PcMorNormalLearningEnd]

        #endregion

        #region メンバ変数

        // ログオン情報
        private LogOnInfo _logOnInfo = new LogOnInfo();
        /// <summary>
        /// ログオン情報
        /// </summary>
        public LogOnInfo LogOnInfo {
            // Returns the current object. LogOn and LogOnAutoStart replace it with a newly
            // returned or cloned instance, so a reference taken earlier may no longer be the one
            // this component updates.
            get {
                return _logOnInfo;
            }
            // Replaces the whole object. Result, UID and the per-stream modes all change together
            // with it.
            set {
                _logOnInfo = value;
            }
        }

        /// <summary>
        /// SDストリームステータス1
        /// </summary>
        private Int32 _SDStreamStatus1 = 0;
        public Int32 SDStreamStatus1 {
            get {
                return _SDStreamStatus1;
            }
            set {
                _SDStreamStatus1 = value;
            }
        }
        /// <summary>
        /// SDストリームステータス2
        /// </summary>
        private Int32 _SDStreamStatus2 = 0;
        public Int32 SDStreamStatus2 {
            get {
                return _SDStreamStatus2;
            }
            set {
                _SDStreamStatus2 = value;
            }
        }

        /// <summary>
        /// カメラID
        /// </summary>
        private int _cameraId;

        // 初期情報
        /// <summary>
        /// イメージフォーマット
        /// </summary>
        private CompressType _imageFormat;
        /// <summary>
        /// JPEGフレームレート
        /// </summary>
        private Single _jpegFrameRate;
        /// <summary>
        /// JPEG解像度
        /// </summary>
        private ResolutionType _jpegResolution;
        // UID再取得
        private LogOnRetry _cameraRetryUid;
        // 音声ON/OFF制御用
        private AudioStatusComponent _cameraAudioStatus;
        /// <summary>
        /// 自動起動設定
        /// </summary>
        private Boolean _audioSetting;
        /// <summary>
        /// 機種の音声対応可否
        /// </summary>
        private Int32 _audioFunction;
        /// <summary>
        /// 基準ストリームタイプ
        /// </summary>
        private StreamType _baseStreamType;
        /// <summary>
        /// ストリームタイプ
        /// </summary>
        private StreamType _streamType;

        #endregion

        #region プロパティ

        #region Camera用プロパティ

        /// <summary>
        /// イメージフォーマット
        /// </summary>
        public CompressType ImageFormat {
            // Set only by ReadDbInfo or ReadDbInfoForUnderRecorder during Load; until then it
            // holds the enum's default value.
            get {
                return _imageFormat;
            }
        }

        /// <summary>
        /// JPEGフレームレート
        /// </summary>
        public Single JpegFrameRate {
            // Holds the frame rate from the camera row read during Load.
            get {
                return _jpegFrameRate;
            }
        }

        /// <summary>
        /// JPEG解像度
        /// </summary>
        public ResolutionType JpegResolution {
            // Both loading paths convert the column through Byte before casting it to
            // ResolutionType.
            get {
                return _jpegResolution;
            }
        }

        /// <summary>
        /// 音声ON/OFF制御
        /// </summary>
        public AudioStatusComponent AudioStatus {
            // Null before Load creates it and again after Dispose releases it.
            get {
                return _cameraAudioStatus;
            }
        }
        /// <summary>
        /// 自動起動
        /// </summary>
        public Boolean AudioSetting {
            // Read from the AudioLivePlay registry integer during Load; Convert.ToBoolean turns
            // any nonzero value into true.
            get {
                return _audioSetting;
            }
        }

        /// <summary>
        /// 音声対応可否
        /// </summary>
        public Int32 AudioFunction {
            // Filled at the end of Load from the catalog name and version, so it depends on the
            // database read that runs just before it.
            get {
                return _audioFunction;
            }
        }

        /// <summary>
        /// 設備種類
        /// </summary>
        public EquipmentType EquipmentType {
            // Returns the inherited _equipmentType field; NewVideoActiveX also uses that field to
            // create controls.
            get {
                return _equipmentType;
            }
        }

        /// <summary>
        /// 基準ストリームタイプ
        /// </summary>
        public StreamType BaseStreamType {
            // Has no setter, so it keeps the stream type configured in the database even after
            // StreamType is changed.
            get {
                return _baseStreamType;
            }
        }
        /// <summary>
        /// ストリームタイプ
        /// </summary>
        public StreamType StreamType {
            // StreamType starts equal to BaseStreamType after Load. Logon CGIs, the mode checks
            // and the auto-start cache key all use its current value.
            get {
                return _streamType;
            }
            // Changing it after logon moves every later per-stream mode check to a different
            // STREAMn field of the same LogOnInfo.
            set {
                _streamType = value;
            }
        }

        #endregion

        #endregion

        #region メソッド

        #region 初期化

        /// <summary>
        /// 初期化：設備種類に応じたディレクトリやファイルに再構成
        /// </summary>
        /// <param name="id">設備ID</param>
        /// <param name="equipmentType">設備マスタ</param>
        public override void Load(int id, EquipmentType equipmentType, String version) {

            // Independent equipment loads with its own ID and reads one equipment record;
            // otherwise the parent's ID is used and the camera is read as a child of a recorder.
            if ("True" == equipmentType.GetInfo("IndependenceType")) {
                // Reached only when IndependenceType is exactly the string "True"; any other
                // casing, or no entry at all, takes the recorder branch.
                base.Load(id, equipmentType, version);

                // DBよりUID取得に必要な情報を取得
                ReadDbInfo(id);
            }
            else {
                // Under a recorder, the base is loaded with the parent's ID, the "Camera" tag and
                // this camera's ID, while the camera row itself is read with the camera's own ID.
                base.Load(EquipmentManager.GetParentEquipmentId(id), equipmentType, version, "Camera", id);
                // DBよりUID取得に必要な情報を取得
                ReadDbInfoForUnderRecorder(id);
            }

            // UID再取得
            _cameraRetryUid = new LogOnRetry(this);
            // 音声ON/OFF制御
            _cameraAudioStatus = new AudioStatusComponent(this);

            // 設定ファイルから自動起動要求情報を取得
            _audioSetting = System.Convert.ToBoolean(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));

            // This uses _dispCatalogName, which ReadDbInfo or ReadDbInfoForUnderRecorder has just
            // set, so it must run after them.
            _audioFunction = Equipments.Common.CapabilityInfoCommon.CheckAudioFunction(_dispCatalogName, _version);
        }

        /// <summary>
        /// Apart from storing the connection string first, this overload behaves exactly like the
        /// three-argument Load.
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, String version, String connection) {
            _connection = connection;
            // _connection is set before the main Load runs, so it is already in place during
            // loading.
            this.Load(id, equipmentType, version);
        }

        #endregion

        #region ActiveX作成

        /// <summary>
        /// 新規ActiveXを作成
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">ActiveXタイプ</param>
        /// <returns>ActiveX</returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, String type) {

            // The cast assumes the control created for this type is a WebMediaActiveX; any other
            // control throws InvalidCastException here.
            Equipments.Common.WebMediaActiveX activeX = (Equipments.Common.WebMediaActiveX)_equipmentType.NewControl(type);

            // The control carries the equipment and camera IDs, so activeX_Err can later read the
            // camera ID from the sender for the per-camera PC-MOR settings.
            activeX.EquipmentId = this._equipmentId;
            activeX.CameraId = cameraId;

            // In debug mode 2 the mode value itself becomes the status flag and the color is
            // fixed; otherwise both come from the registry.
            if (ConstantManager.Instance.GetAsInt("WebVideoDebugMode") == 2) {
                activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
                activeX.StreamStatusColor = 0x00C8FF;
            } else {
                activeX.ShowStreamStatus = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageInfoDisplay");
                activeX.StreamStatusColor = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageInfoDisplayColor");
            }
            // Copies the auto-tracking value read during Load, so this method gives meaningful
            // settings only after Load.
            activeX.AutoTrackSetting = this._autoTracking;

            // The handler is attached at creation; DeleteActiveXEvent and AddActiveXEvent detach
            // and reattach it, so pair them to avoid firing every event twice.
            activeX.Err += new AxWEBMEDIALib._DWebMediaEvents_ErrEventHandler(activeX_Err);

            // No reference to the control is kept in this class; the caller holds it and must pass
            // it back to DeleteActiveXEvent and AddActiveXEvent.
            return activeX;
        }

        #endregion

        #region ActiveXイベント削除
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId) {

            // The same cast as in NewVideoActiveX; a control of another type throws before the
            // handler is removed.
            Equipments.Common.WebMediaActiveX webMediaActiveX = (Equipments.Common.WebMediaActiveX)activeX;
            webMediaActiveX.Err -= activeX_Err;
        }
        #endregion

        #region ActiveXイベント登録
        /// <summary>
        /// This is the counterpart of DeleteActiveXEvent. Neither method uses cameraId.
        /// </summary>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId) {

            Equipments.Common.WebMediaActiveX webMediaActiveX = (Equipments.Common.WebMediaActiveX)activeX;
            webMediaActiveX.Err += new AxWEBMEDIALib._DWebMediaEvents_ErrEventHandler(activeX_Err);
        }
        #endregion

        #region ActiveXイベント処理

        /// <summary>
        /// 埋め込みActiveXのイベント
        /// </summary>
        /// <param name="sender">イベントを発生させたActiveX</param>
        /// <param name="e">エラー情報</param>
        private void activeX_Err(object sender, AxWEBMEDIALib._DWebMediaEvents_ErrEvent e) {

            // Each code is logged on entry with the host name. The exit line is also written for
            // every code that passes the health-check gate, including codes that reach default.
            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.activeX_Err() Start ip=" + _hostName + ", err=" + e.errCode);

            // 2014/03/13 ヘルスチェックNGの状態は処理終了
            // →handleStatusChanged のFireNetworkErrorEvent() 処理でエラータイトルバーを変更させている。
            //   再ログオンを行うとエラータイトルバーを管理しているLogonResultがclearされ、その後OKになるため、マルチ画面でタイトルバーが元に戻ってしまう。
            // 対応：ヘルスチェックNGなら処理はUI動作に反映させない(stop中はisolateさせるため動作させない)。
            // こちらは自IP生存確認のチェック
            if (HealthCheckStatus.Ng == _healthCheckStatus) {

                // With an Ng health check the code is dropped entirely: no result is stored and no
                // event is raised.
                APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + _hostName + ", err=" + e.errCode);
                APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.activeX_Err() End ip=" + _hostName + ", err=" + e.errCode);
                return;

            }

            // A code that matches no case reaches default and is only logged; _logOnInfo is left
            // as it was.
            switch (e.errCode) {
                // The four decoder codes are written to the application log as errors only; no
                // result is stored and no event is raised.
                case DECODE_ERR_5001:
                case DECODE_ERR_5002:
                case DECODE_ERR_5003:
                case DECODE_ERR_5004:
                    APLog.Print("CameraH265", APLog.LogLevel.ERROR, "ActiveX Decode Err:" + e.errCode);
                    break;
                case ERR_DECODE:
                    // Decode errors fire with message false, so they are signalled to listeners
                    // but never written to the fault log.
                    FireNetworkErrorEvent(NetworkErrorStatus.DECODEERROR, LogOnResult.NG, false);
                    break;
                case MULTIPORT_SAME:
                case UNIPORT_SAME:
                    // The result is stored before the event fires, so anything that reads
                    // LogOnInfo during or after the event sees PortCompositeError.
                    _logOnInfo.Result = LogOnResult.PortCompositeError;
                    FireNetworkErrorEvent(NetworkErrorStatus.RET_1_RETRY_TIMER, LogOnResult.PortCompositeError);
                    break;
                case RESOLUTION_CHANGE:
                case RESOLUTION_CHANGE_FROM_FISHEYE:
                    // ResolutionChange maps to an empty message ID, so listeners are told but no
                    // fault log row is written, and the stored result is not changed.
                    FireNetworkErrorEvent(NetworkErrorStatus.RESOLUTION_CHANGE, LogOnResult.ResolutionChange);
                    break;
                case RESOLUTION_OVER:
                    // 対応できない解像度
                    if (_imageFormat == CompressType.H265) {
                        // Example: a 911 while the format is H.265 logs
                        // NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265; the same code with H.264 logs
                        // NW_LOG_CAMERA_RESOLUTION_OVER.
                        _logOnInfo.Result = LogOnResult.ResolutionErrorOfH265;
                    } else {
                        _logOnInfo.Result = LogOnResult.ResolutionOver;
                    }
                    // Passing the stored result rather than a fixed value carries the H.265
                    // distinction through to the message ID.
                    FireNetworkErrorEvent(NetworkErrorStatus.RET_1_RETRY_TIMER, _logOnInfo.Result);
                    break;
                case KEEPALIVE_LOST:
                    _logOnInfo.Result = LogOnResult.NG;
                    // The keepalive loss raises the retry-timer event, but because NG looks up an
                    // empty message ID, nothing is added to the fault log.
                    FireNetworkErrorEvent(NetworkErrorStatus.RET_1_RETRY_TIMER, LogOnResult.NG);
                    break;
                case CAMCONNECT_LOST: {
                        // Timeout is raised only when a second 2012 arrives within 60 seconds of
                        // the previous one; a lone 2012, or one after a longer gap, is only
                        // timestamped.
                        DateTime errorTime = DateTime.Now;
                        // DateTime.MinValue means no earlier 2012 has been seen by this component,
                        // so the first one only records its time.
                        if (!this._activexErrorTime.Equals(DateTime.MinValue)) {
                            // Example: a 2012 at t=0 only stores the time. Another at t=45 is
                            // within 60 seconds, so Timeout is stored and the event fires. A third
                            // at t=120 is 75 seconds after the second and is only stored.
                            System.TimeSpan timeDifference = errorTime - this._activexErrorTime;
                            Int64 waitTime = 60;
                            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component 計算時刻=" + waitTime.ToString() + "発生時刻差=" + timeDifference.TotalSeconds.ToString());
                            if (timeDifference.TotalSeconds <= waitTime) {
                                // Timeout maps to an empty message ID, so even this confirmed loss
                                // raises the event without adding a fault log row.
                                _logOnInfo.Result = LogOnResult.Timeout;
                                FireNetworkErrorEvent(NetworkErrorStatus.RET_1_RETRY_TIMER, LogOnResult.Timeout);
                            }
                        }
                        // 今回のネットワーク切断エラーを保持する
                        this._activexErrorTime = errorTime;
                        break;
                    }
                case ERR_HTTP_START:

                    // 回線接続断
                    // 回線接続断があると、writeBitmapより「Map failed」
                    // (GDIに画像が送られ、そしてエラーと判定されるまで約40秒かかる為)
                    // その間、エラーを引き起こした画像が残り続けてしまうので、
                    // それをクリアする。

                    ((WebMediaActiveX)sender).LeaveImageEnable = 0;
                    ((WebMediaActiveX)sender).ClearImage();

                    break;
                case ERR_VIDEO_LOSS: {
                        // Decided before the event fires: false means the previous video loss was
                        // recent, and it is passed on as the "message" flag, so repeated losses
                        // within the window write no log entry.
                        Boolean firstError = this.CheckFirstVideoLossError();

                        // The result is stored even when this loss falls inside the window, so
                        // LogOnInfo always reflects the latest loss.
                        this._logOnInfo.Result = LogOnResult.ActivexVideoLossError;
                        // When firstError is false the message ID is empty, so the repeated loss
                        // still reaches listeners but skips the fault log.
                        this.FireNetworkErrorEvent(NetworkErrorStatus.RET_1_RETRY_TIMER, LogOnResult.ActivexVideoLossError, firstError);
                        break;
                    }
                case ERR_RTSP_3001:
                case ERR_RTSP_3002:
                case ERR_RTSP_3003:
                case ERR_RTSP_3004:
                case ERR_RTSP_3005:
                case ERR_RTSP_3006:
                case ERR_RTSP_3007:
                case ERR_RTSP_3008:

                    // The result is stored before firing, as in the other retry-timer branches,
                    // and GetMessageId turns it into the camera timeout message.
                    _logOnInfo.Result = LogOnResult.ActivexRtspError;
                    FireNetworkErrorEvent(NetworkErrorStatus.RET_1_RETRY_TIMER, LogOnResult.ActivexRtspError);
                    break;
                case ERR_IMAGE_FORMAT:
                    // The result passed in here is not stored in _logOnInfo, unlike the
                    // retry-timer cases.
                    FireNetworkErrorEvent(NetworkErrorStatus.H264DecodeErr, LogOnResult.StreamTypeMismatchError);
                    break;
                case CHANGE_QSVtoIPP:
                    // 切り替わりのタイミングでブラックアウト等対応ができていないため、下記メッセージのみ残す
                    APLog.Print("CameraH265", APLog.LogLevel.ERROR, "QSVからIPPへデコーダーの切り替わりが発生");
                    break;
                // ===== START PCMOR関連 ======
                case PC_MOR_FINISH_STUDY:
                    //PC-MOR Normal学習終了後(平常学習)
                    Equipments.Common.WebMediaActiveX targetWebMediaActiveXN = (Equipments.Common.WebMediaActiveX)sender;
                    // 対象カメラのPC-MOR有効化フラグをチェックし、
                    // 無効化であればPC-MOCの制御は行わない。
                    // 遷移の際に学習の時間を変更した際のカメラもしくは、対象カメラが無効化である場合は、
                    // デフォルトの値に戻す。
                    Int32 learnNTimeNormal = 0; // 学習の時間
                    // [LearnFromSettingSoftware]が有効でかつ対象カメラが有効化の場合
                    if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == 1 && PCMORComponent.Instance.GetPCMOREnable(targetWebMediaActiveXN.CameraId)) {
                        // The per-camera time is read only when the setting-software flag equals 1
                        // and the camera is PC-MOR enabled; if the stored value is 0, the default
                        // below is still used.
                        learnNTimeNormal = PCMORComponent.Instance.GetPCMORNormalLearn(targetWebMediaActiveXN.CameraId);
                    }
                    // [LearnFromSettingSoftware]が無効かつ学習の時間が未指定の時
                    if (learnNTimeNormal == 0) {
                        // Example: with the flag off, learnNTimeNormal stays 0 and the step
                        // becomes PcMorAfterLearningTime; with the flag on, the camera enabled and
                        // a stored time of 20, the step becomes 20.
                        targetWebMediaActiveXN.PCMORLinestep = PCMORComponent.Instance.PcMorAfterLearningTime;
                    } else {
                        targetWebMediaActiveXN.PCMORLinestep = learnNTimeNormal;
                    }
                    // Passing false leaves the message ID empty, so learning-end notifications
                    // never reach the network fault log.
                    FireNetworkErrorEvent(NetworkErrorStatus.PcMorLearningEndNormal, LogOnResult.Ok, false);
                    break;
                case PC_MOR_INITIALIZE_STUDY:
                    //PC-MOR Initial学習終了後（初期学習）
                    Equipments.Common.WebMediaActiveX targetWebMediaActiveXI = (Equipments.Common.WebMediaActiveX)sender;
                    // 対象カメラのPC-MOR有効化フラグをチェックし、
                    // 無効化であればPC-MOCの制御は行わない。
                    // 遷移の際に学習の時間を変更した際のカメラもしくは、対象カメラが無効化である場合は、
                    // デフォルトの値に戻す。
                    Int32 learnITime = 0; // 学習の時間
                    // [LearnFromSettingSoftware]が有効でかつ対象カメラが有効化の場合
                    if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == 1 && PCMORComponent.Instance.GetPCMOREnable(targetWebMediaActiveXI.CameraId)) {
                        // The initial-learning counterpart: the per-camera initial learning time
                        // is read under the same flag-and-enable condition.
                        learnITime = PCMORComponent.Instance.GetPCMORInitialLearn(targetWebMediaActiveXI.CameraId);
                    }
                    // [LearnFromSettingSoftware]が無効かつ学習の時間が未指定の時
                    if (learnITime == 0) {
                        // Falls back to PcMorBeforeLearningTime, where the normal-learning case
                        // uses PcMorAfterLearningTime.
                        targetWebMediaActiveXI.PCMORLinestep = PCMORComponent.Instance.PcMorBeforeLearningTime;
                    } else {
                        targetWebMediaActiveXI.PCMORLinestep = learnITime;
                    }
                    // As with normal learning, message false leaves the message ID empty, so
                    // listeners are notified and nothing is logged; the stored result is left as
                    // it was.
                    FireNetworkErrorEvent(NetworkErrorStatus.PcMorLearningEndInitalize, LogOnResult.Ok, false);
                    break;
                // ===== END PCMOR関連 ======
                default:
                    break;
            }

            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.activeX_Err() End ip=" + _hostName + ", err=" + e.errCode);
        }

        /// <summary>
        /// ActiveXのエラーコードを受け、ネットロークイベント発火した時刻とのタイミング差を検証する。
        /// </summary>
        /// <returns></returns>
        private Boolean CheckFirstVideoLossError() {
            // Starts as true, so the very first loss, with no time stored yet, is always reported
            // with a message.
            Boolean firstError = true;

            // DateTime.MinValue means no video loss has been recorded since this component was
            // created.
            if (!this._activexVideoLossErrorTime.Equals(DateTime.MinValue)) {
                System.TimeSpan timeDifference = DateTime.Now - this._activexVideoLossErrorTime;
                // The window is three times the VideoLossInterval constant; with an interval of 10
                // it is 30 seconds, so a second loss 25 seconds after the first returns false.
                Int64 waitTime = (ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3);
                APLog.Print("CameraH265", APLog.LogLevel.INFO, "CapabilityCamera.CheckFirstVideoLossError() 計算時刻=" + waitTime.ToString() + ", 発生時刻差=" + timeDifference.TotalSeconds.ToString());
                // The test is inclusive: a gap exactly equal to the window still counts as a
                // repeat and returns false.
                if (timeDifference.TotalSeconds <= waitTime) {
                    // 最初のネットワーク切断エラー発生から所定時間（ビデオロス確定時間*3）が経過していない場合は
                    // スナップショットを取得しない。
                    firstError = false;
                }
                // The time is refreshed even when the loss was within the window, so a steady
                // stream of losses keeps suppressing the log for as long as they keep coming.
                this._activexVideoLossErrorTime = DateTime.Now;
            } else {
                // 最初のビデオロスを保持する
                this._activexVideoLossErrorTime = DateTime.Now;
            }

            return firstError;
        }

        /// <summary>
        /// ネットワーク障害通知イベント発火
        /// </summary>
        /// <param name="networkErrorInfo">ネットワーク障害情報</param>
        /// <param name="result">ログオン結果</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result) {
            // This overload always asks for a message ID to be looked up from the result.
            FireNetworkErrorEvent(networkErrorInfo, result, true);
        }

        /// <summary>
        /// ネットワーク障害通知イベント発火
        /// </summary>
        /// <param name="networkErrorInfo">ネットワーク障害情報</param>
        /// <param name="message">出力要す/要らぬ</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, bool message) {
            // Chooses a message ID, writes a fault log row only for a meaningful ID, and then
            // always raises the event through ErrorEventManager, even when the ID is empty.
            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.FireNetworkErrorEvent() Start ip=" + this._hostName);

            // イベントパラメータを作成
            string messageId;
            if (message) {
                // Example: UserExcess with message true gives NW_LOG_EXCESS_ERR, which is logged.
                // Ok gives NW_LOG_CAMERAUID_OK, which the condition below keeps out of the log.
                messageId = GetMessageId(result);
            } else {
                // An empty ID suppresses the fault log row but is still passed to listeners in the
                // event arguments.
                messageId = "";
            }

            // One timestamp serves both the log row and the event arguments, so the two always
            // carry the same time.
            AsDateTime now = AsDateTime.FromNow();

            // ネットロークイベントのログ出力
            if (messageId != "" && messageId != "NW_LOG_CAMERAUID_OK") {
                // The row takes GMT, summertime and time zone from the same AsDateTime, and
                // _cameraId identifies which camera of the equipment failed.
                ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(now.Gmt, messageId, this._equipmentId, this._cameraId, now.Summertime, now.TimeZone);
            }
            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component ネットワーク障害ログ出力=" + messageId);

            // イベントを発火させる
            NetworkErrorEventArgs args = new NetworkErrorEventArgs(this._equipmentId, this._cameraId, messageId, networkErrorInfo, now, false);

            // Listeners receive the event through the ErrorEventManager instance; the last
            // NetworkErrorEventArgs argument is false for every event raised here.
            ErrorEventManager.Instance.FireNetworkErrorEvent(args);

            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.FireNetworkErrorEvent() End ip=" + this._hostName);
        }
        #endregion

        #region カメラログオン

        /// <summary>
        /// カメラログオン
        /// </summary>
        public void LogOn() {

            // TickCount is read only to log the elapsed time of the call.
            Int32 startTime = System.Environment.TickCount;

            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.CameraLogOn() Start ip=" + _hostName);

            // 2014/03/13 ヘルスチェックNGの状態は処理終了
            if (HealthCheckStatus.Ng != this._healthCheckStatus) {
                // An existing UID counts as a successful logon without contacting the camera;
                // StartLogOnRetry clears the UID so the next logon fetches a new one.
                if (string.IsNullOrEmpty(this.LogOnInfo.Uid)) {
                    // ホスト名を変換
                    if (ConvertHostNameToIpAddress().Equals(true)) {
                        // UID取得
                        this.LogOnInfo = LogOnCgiSender.SendCgi(LogOnCgiSender.RetryState.NotRetry, _hostName, _httpPort, _userName, _password,
                                                                _imageFormat, _jpegResolution, _streamType, _proxyName, _proxyPort, _proxySetting, _audioSetting, _ssl, _authentication);
                    } else // ホスト名変換に失敗した場合
                    {
                        // A failed host-name conversion keeps the existing LogOnInfo object and
                        // changes only its Result.
                        APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.CameraLogOn() ★ホスト名変換失敗");
                        // ログオン失敗として終了
                        this.LogOnInfo.Result = LogOnResult.Timeout;
                    }
                } else {
                    // With a UID already present, no CGI is sent and the result is simply forced
                    // to Ok.
                    this.LogOnInfo.Result = LogOnResult.Ok;
                }
            } else {
                // Under an Ng health check nothing is sent and the result becomes NG, even when a
                // UID is stored.
                this.LogOnInfo.Result = LogOnResult.NG;
            }

            // TickCount wraps after about 24.9 days; the unchecked subtraction still gives the
            // correct elapsed milliseconds across one wrap.
            Int32 elapsedTime = unchecked(System.Environment.TickCount - startTime);
            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.CameraLogOn() End ip=" + _hostName + ", ★Time=" + elapsedTime);
        }


        /// <summary>
        /// カメラログオン
        /// </summary>
        public void LogOnAutoStart() {

            // Follows the same gating as LogOn, but checks a shared cache first. The key is the
            // equipment ID, stream type and child ID as strings, so components with the same three
            // values share one cached LogOnInfo.
            Int32 startTime = System.Environment.TickCount;

            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.LogOnAutoStart() Start ip=" + _hostName);

            // 2014/03/13 ヘルスチェックNGの状態は処理終了
            if (HealthCheckStatus.Ng != this._healthCheckStatus) {
                // ログオン情報が登録されていない場合
                if (!MultiAutoLogOnInfoManager.Instance.Search(this._equipmentId.ToString(), this._streamType.ToString(), this._childId.ToString())) {
                    // On a cache miss the ordinary UID logon runs; its host-name and UID rules
                    // match LogOn.
                    if (string.IsNullOrEmpty(this.LogOnInfo.Uid)) {
                        // ホスト名を変換
                        if (ConvertHostNameToIpAddress().Equals(true)) {
                            // UID取得
                            this.LogOnInfo = LogOnCgiSender.SendCgi(LogOnCgiSender.RetryState.NotRetry, _hostName, _httpPort, _userName, _password,
                                                                    _imageFormat, _jpegResolution, _streamType, _proxyName, _proxyPort, _proxySetting, _audioSetting, _ssl, _authentication);
                        } else // ホスト名変換に失敗した場合
                        {
                            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.LogOnAutoStart() ★ホスト名変換失敗");
                            // ログオン失敗として終了
                            this.LogOnInfo.Result = LogOnResult.Timeout;
                        }
                    } else {
                        // As in LogOn, an existing UID counts as Ok without sending a CGI.
                        this.LogOnInfo.Result = LogOnResult.Ok;
                    }

                    // Only an Ok unicast logon (Delivery 0) whose auto-start mode for the current
                    // format and stream is already set is cached here.
                    if (this.LogOnInfo != null && this.LogOnInfo.Result == LogOnResult.Ok && (int)this.LogOnInfo.Delivery == 0) {
                        // MulticastAutoCheck reads the mode fields of the LogOnInfo just obtained,
                        // so it must run after the logon CGI above.
                        if (this.MulticastAutoCheck()) {
                            // A clone is stored so that later changes to this instance, such as
                            // AutoStartOnCgiCheck changing the mode, do not reach the cached copy.
                            MultiAutoLogOnInfoManager.Instance.Add(this._equipmentId.ToString(), this._streamType.ToString(), this._childId.ToString(), this.LogOnInfo.Clone());
                        }
                    }
                } else {
                    // On a cache hit no logon CGI is sent; the cached result, UID and modes are
                    // used in place of a new logon.
                    object value = MultiAutoLogOnInfoManager.Instance.GetValue(this._equipmentId.ToString(), this._streamType.ToString(), this._childId.ToString());
                    // The cast relies on the cache holding LogOnInfo objects, which is what every
                    // Add call in this method stores.
                    this.LogOnInfo = (LogOnInfo)value;
                    // The cached entry is cloned again so that this component never edits the
                    // shared copy.
                    this.LogOnInfo = (LogOnInfo)this.LogOnInfo.Clone(); //生成したLogOnInfo情報の生成
                }

                // カメラ別に自動起動指定を判断し、
                // マルチキャストストリーミング開始の為にCGIを発行する
                if (this.LogOnInfo.Result == LogOnResult.Ok &&
                    this.AutoStartOnCgiCheck()) {
                    // Runs only after AutoStartOnCgiCheck has just switched a mode to On or
                    // On_image on this instance. On success the cache gets a clone carrying that
                    // new mode.
                    if (CameraAutoStartCgiSender.SendCgi(_hostName, _httpPort, _userName, _password,
                                                         _imageFormat, _streamType, _proxyName, _proxyPort, _proxySetting, _sslFlag, _authentication)) {
                        MultiAutoLogOnInfoManager.Instance.Add(this._equipmentId.ToString(), this._streamType.ToString(), this._childId.ToString(), this.LogOnInfo.Clone());
                    } else {
                        //認証エラー発生
                        MultiAutoLogOnInfoManager.Instance.Delete(this._equipmentId.ToString(), this._streamType.ToString(), this._childId.ToString());

                        // The entry is deleted before the result is set, so a later call misses
                        // the cache and logs on again. This result maps to
                        // NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR.
                        this.LogOnInfo.Result = LogOnResult.MulticastAutoStartAuthenticationError;
                    }
                }
            } else {
                this.LogOnInfo.Result = LogOnResult.NG;
            }

            Int32 elapsedTime = unchecked(System.Environment.TickCount - startTime);
            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.LogOnAutStart() End ip=" + _hostName + ", ★Time=" + elapsedTime);
        }

        /// <summary>
        /// 接続モードの変更
        /// </summary>
        public void InternetModeSet() {
            // Needs an earlier Ok logon, because it reads Result and the RTSP mode fields that the
            // logon filled in.
            Int32 startTime = System.Environment.TickCount;

            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.InternetModeSet() Start ip=" + _hostName);

            // 2014/07/04 ヘルスチェックのNG判定時はCGIを送信しない。
            if (HealthCheckStatus.Ng != this._healthCheckStatus) {
                // 接続モードを'UDP'に変更
                if (this.LogOnInfo.Result == LogOnResult.Ok && this.InternetModeSetCgiCheck()) {
                    // Sent only when the connection-mode setting is on and the current stream's
                    // RTSP mode equals 2. A false return records
                    // InternetModeSetAuthenticationError.
                    if (!CameraInternetModeSetCgiSender.SendCgi(_hostName, _httpPort, _userName, _password,
                                                                _imageFormat, _streamType, _proxyName, _proxyPort, _proxySetting, _sslFlag, _authentication)) {
                        // 認証エラー発生
                        this.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                    }
                }
            } else {
                // エラーにする
                this.LogOnInfo.Result = LogOnResult.NG;
            }

            Int32 elapsedTime = unchecked(System.Environment.TickCount - startTime);
            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.InternetModeSet() End ip=" + _hostName + ", ★Time=" + elapsedTime);
        }

        /// <summary>
        /// カメラログオフ
        /// </summary>
        public void LogOff() {

            // Unlike StartLogOnRetry, this neither stops retries nor touches the auto-start cache;
            // it only clears this component's LogOnInfo data.
            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.CameraLogOff() Start ip=" + _hostName);

            // LogOnInfo削除 常時
            this.LogOnInfo.CameraDataClear();

            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.CameraLogOff() End ip=" + _hostName);
        }

        /// <summary>
        /// ログオンリトライ開始
        /// </summary>
        /// <param name="result">ログオン結果</param>
        public void StartLogOnRetry(LogOnResult result) {
            // 2014/07/04 ヘルスチェックのNG判定時はログオンしない。
            if (HealthCheckStatus.Ng != this._healthCheckStatus) {
                // The UID is cleared only when a retry actually starts, so LogOn contacts the
                // camera again instead of trusting the old UID.
                this.LogOnInfo.Uid = string.Empty;
                // _cameraRetryUid is created in Load and nulled by Dispose, so this needs Load
                // first and must not be called after Dispose.
                _cameraRetryUid.StartLogOnRetry(result);
            }
        }

        /// <summary>
        /// ログオンリトライ停止
        /// </summary>
        public void StopLogOnRetry() {
            // There is no health-check gate, so retries can always be stopped. The Load and
            // Dispose precondition of StartLogOnRetry applies here as well.
            _cameraRetryUid.StopLogOnRetry();
        }

        /// <summary>
        /// 現在の音声ON/OFFを取得するスレッド
        /// </summary>
        public void StartAudioStatus() {
            // Delegates to the AudioStatusComponent created in Load. Dispose nulls that helper, so
            // this must come between Load and Dispose.
            _cameraAudioStatus.StartCgi();
        }

        /// <summary>
        /// 現在の音声ON/OFFを取得するスレッドを停止
        /// </summary>
        public void StopAudioStatus() {
            // The stop counterpart of StartAudioStatus, with the same need for the helper to
            // exist.
            _cameraAudioStatus.StopCgi();
        }

        #endregion

        #region private関数

        /// <summary>
        /// ロードデータベース
        /// </summary>
        /// <param name="equipmentId">設備ID</param>
        private void ReadDbInfo(int equipmentId) {

            // ============================
            // DBより、選択された設備の情報を取得
            // ============================（例：ログインID、パスワード、IPアドレス）
            EquipmentModel equipment = null;
            // Rows are read in this order: equipment row (credentials and flags), then system
            // settings (proxy), then camera rows (address, port and stream settings).
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipment);
            // GetEquipmentInfo's return code is not checked; a null equipment would throw here.
            _proxySetting = equipment.UseHttpFlag;
            // ============================
            // DBより、システムの情報を取得
            // ============================（例：プロクシサーバーのアドレス、ポート）
            SystemSettingModel systemSetting = null;
            // System settings are fetched even when the proxy flag is off; in that case they are
            // simply not used.
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);

            // Proxy fields are filled only when the HTTP flag is set; otherwise they keep whatever
            // values they already had.
            if (_proxySetting == true) {
                //===プロキシを使用しない場合にプロキシを適用しないように修正===
                _proxyName = systemSetting.HttpProxyAddress;
                // The plain and converted proxy names start equal; a null address turns both into
                // empty strings.
                _convertedProxyName = systemSetting.HttpProxyAddress;
                if (_proxyName == null) {
                    _proxyName = string.Empty;
                    _convertedProxyName = string.Empty;
                }
                // The port is copied whenever the HTTP flag is set, even when the address was null
                // and replaced by an empty string.
                _proxyPort = systemSetting.HttpProxyPortNo;
            }

            // 接続モード
            _internetModeSetting = equipment.UseFtpFlag;

            // js036520_カメラ接続監視
            _sslFlag = equipment.SslFlag;

            // カメラ認証用
            _authentication = equipment.Authentication;

            // カメラ別に自動追尾/自動起動指定
            _autoTracking = equipment.AutoTracking;

            // ============================
            // DBより、選択された設備の子である、カメラの情報を全取得
            // ============================（例：IPアドレス、監視ポート番号）
            Collection<CameraModel> cameraCollection = new Collection<CameraModel>();
            // A nonzero return leaves every camera-derived field, including _hostName and
            // _cameraId, at its earlier value.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref cameraCollection) == 0) {
                // ※カメラが複数存在する可能性がある為、foreachで取得
                foreach (CameraModel camera in cameraCollection) {
                    // With several camera rows, each pass overwrites the same fields, so the last
                    // row in the collection decides the final values.
                    _hostName = camera.IPAddress;
                    _convertedHostName = camera.IPAddress;
                    _httpPort = camera.HttpPortNo;
                    _userName = equipment.EquipmentLoginId;
                    // The login ID and password come from the equipment row rather than the camera
                    // row; the password is kept in its SecureStringConverter encoded form.
                    _password = SecureStringConverter.Encode(equipment.EquipmentLoginPass);
                    // In an unchecked context, the conversion through Byte keeps only the low 8
                    // bits of the column before the enum cast.
                    _imageFormat = (CompressType)(Byte)camera.CompressType;
                    _jpegFrameRate = camera.FrameRate;
                    _jpegResolution = (ResolutionType)(Byte)camera.ResolutionType;
                    _cameraId = camera.CameraId;
                    _baseStreamType = (StreamType)camera.StreamType;
                    // The working stream type starts as the configured base type; it can be
                    // changed later through the StreamType setter.
                    _streamType = _baseStreamType;
                    // Load passes this catalog name to the audio capability check right after this
                    // method returns.
                    _dispCatalogName = camera.DispCatalogName;
                    // https対応
                    if (camera.Ssl == 1) {
                        _ssl = true;
                    } else {
                        _ssl = false;
                    }
                    if (camera.Cipher == 1) {
                        _cipher = true;
                    } else {
                        _cipher = false;
                    }
                    _cipherKey = camera.CipherKey;
                    _mikami = (MikamiType)camera.Mikami;
                }
            }
        }

        /// <summary>
        /// ロードデータベース
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        private void ReadDbInfoForUnderRecorder(int cameraId) {
            // Unlike ReadDbInfo, the credentials come from the camera row itself and no proxy
            // settings are read, so the proxy fields keep whatever values they had.
            CameraModel camera = null;
            // On a nonzero return code every field is left unchanged, including _cameraId.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref camera) == 0) {
                // The ID passed in is stored directly instead of being read from the row.
                _cameraId = cameraId;
                _hostName = camera.IPAddress;
                _convertedHostName = camera.IPAddress;
                _httpPort = camera.HttpPortNo;
                _userName = camera.CameraLogId;
                _password = SecureStringConverter.Encode(camera.CameraLogPass);
                // Under a recorder, the compression type is read from the FtpPortNo column.
                _imageFormat = (CompressType)(Byte)camera.FtpPortNo;
                _jpegFrameRate = camera.FrameRate;
                _jpegResolution = (ResolutionType)(Byte)camera.ResolutionType;
                _baseStreamType = (StreamType)camera.StreamType;
                _streamType = _baseStreamType;
                _dispCatalogName = camera.DispCatalogName;

                // 録画装置対応のため追記
                _authentication = camera.Authentication;

                // An InternetModeType of 1 turns the connection-mode setting on; any other value
                // turns it off.
                _internetModeSetting = (camera.InternetModeType == 1);

                // https対応
                _ssl = (camera.Ssl == 1);
                _cipher = (camera.Cipher == 1);
                _cipherKey = camera.CipherKey;

                _autoTracking = camera.AutoTracking;
                _mikami = (MikamiType)camera.Mikami;
            }
        }

        /// <summary>
        /// メッセージIDを取得
        /// </summary>
        /// <param name="result">ログオン結果</param>
        /// <returns>メッセージID</returns>
        private static string GetMessageId(LogOnResult result) {
            string messageId;

            // Ok maps to an ID that FireNetworkErrorEvent filters out of the fault log; NG,
            // Timeout and ResolutionChange map to an empty ID and are never logged.
            switch (result) {
                case LogOnResult.Ok:                            // OK
                    // This ID is not written to the fault log, but it still travels to listeners
                    // in the event arguments.
                    messageId = "NW_LOG_CAMERAUID_OK";
                    break;
                case LogOnResult.NG:                            // NG
                    messageId = "";
                    break;
                case LogOnResult.UserAttestationError:          // ユーザ認証エラー
                    messageId = "NW_LOG_CAMERAUSER_ERR";
                    break;
                case LogOnResult.AuthenticationErr:				// 認証エラー
                    messageId = "NW_LOG_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.PortCompositeError:			// 複合ポートエラー
                    messageId = "NW_LOG_PORT_COMPOSITE";
                    break;
                case LogOnResult.UserExcess:                    // ユーザー数オーバー
                    messageId = "NW_LOG_EXCESS_ERR";
                    break;
                case LogOnResult.Timeout:                       // タイムアウト
                    messageId = "";
                    break;
                case LogOnResult.ResolutionError:
                    messageId = "NW_LOG_CAMERA_RESOLUTION_ERR";
                    break;
                case LogOnResult.StreamTypeMismatchError:
                    messageId = "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";
                    break;
                case LogOnResult.StreamTypeOffError:
                    messageId = "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";
                    break;
                case LogOnResult.ActivexVideoLossError:         //activeXのビデオロスエラー
                    messageId = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
                    break;
                case LogOnResult.G711Error:                     // G.711エラー
                    messageId = "NW_LOG_G711_ERR";
                    break;
                case LogOnResult.MulticastAutoStartAuthenticationError:
                    messageId = "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";
                    break;

                // RTSP未対応対応
                case LogOnResult.ActivexRtspError:                         // activex動作エラー
                    // The RTSP player errors share the camera timeout message rather than having
                    // one of their own.
                    messageId = "NW_LOG_CAMERA_TIMEOUT_ERR";
                    break;
                case LogOnResult.InternetModeSetAuthenticationError:
                    messageId = "NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR";
                    break;
                // 解像度変更
                case LogOnResult.ResolutionChange:
                    messageId = "";
                    break;
                case LogOnResult.ResolutionOver:
                    messageId = "NW_LOG_CAMERA_RESOLUTION_OVER";
                    break;
                case LogOnResult.ResolutionErrorOfH265:
                    // IPCM-61から取得するプロファイルが"H.265"ではない場合、ASXに表示するエラーメッセージがこちら
                    messageId = "NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265";
                    break;

                // Any result without a case of its own gets an empty ID, and so no fault log row.
                default:
                    messageId = "";
                    break;
            }

            return messageId;
        }

        /// <summary>
        /// マルチキャスト自動起動指定情報取得CGI発行判断
        /// </summary>
        /// <returns>処理結果</returns>
        private Boolean MulticastAutoCheck() {
            // Only H.264 and H.265 streams 1 to 4 can return true; any other format or stream type
            // gives false.
            if (this._imageFormat == CompressType.H264) {
                // Example: H.265 on STREAM3 with MultiAutoSettingMode_H265_3 set to Off_image
                // returns true, so LogOnAutoStart caches the logon.
                if (this._streamType == StreamType.STREAM1) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_1 != MultiAutoSetting.None) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM2) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_2 != MultiAutoSetting.None) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM3) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_3 != MultiAutoSetting.None) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM4) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_4 != MultiAutoSetting.None) {
                        return true;
                    }
                }
            } else if (this._imageFormat == CompressType.H265) {
                if (this._streamType == StreamType.STREAM1) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_1 != MultiAutoSetting.None) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM2) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_2 != MultiAutoSetting.None) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM3) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_3 != MultiAutoSetting.None) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM4) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_4 != MultiAutoSetting.None) {
                        return true;
                    }
                }
            }

            // Also reached when the matching mode is None, so a logon whose modes were never set
            // is not cached.
            return false;
        }

        /// <summary>
        /// 自動起動'ON'指定情報取得判断
        /// </summary>
        /// <returns>処理結果</returns>
        private Boolean AutoStartOnCgiCheck() {
            // This has side effects: None becomes On and Off_image becomes On_image on this
            // LogOnInfo, and it returns true only when it made such a change.
            if (this._imageFormat == CompressType.H264) {
                // Example: H.264 on STREAM1 with mode None is switched to On and returns true, so
                // the auto-start CGI is sent. If the mode is already On or On_image, it returns
                // false and no CGI is sent.
                if (this._streamType == StreamType.STREAM1) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.None) {
                        this.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On;
                        return true;
                    } else // 情報設定済みの場合は判定を追加
                    {
                        // Off_image is switched to On_image, not to On. The mode on this instance
                        // stays switched even if the CGI sent afterwards fails.
                        if (this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off_image) {
                            this.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On_image;
                            return true;
                        }
                    }
                } else if (this._streamType == StreamType.STREAM2) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.None) {
                        this.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On;
                        return true;
                    } else // 情報設定済みの場合は判定を追加
                    {
                        if (this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Off_image) {
                            this.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On_image;
                            return true;
                        }
                    }
                } else if (this._streamType == StreamType.STREAM3) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.None) {
                        this.LogOnInfo.MultiAutoSettingMode_H264_3 = MultiAutoSetting.On;
                        return true;
                    } else // 情報設定済みの場合は判定を追加
                    {
                        if (this.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.Off_image) {
                            this.LogOnInfo.MultiAutoSettingMode_H264_3 = MultiAutoSetting.On_image;
                            return true;
                        }
                    }
                } else if (this._streamType == StreamType.STREAM4) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.None) {
                        this.LogOnInfo.MultiAutoSettingMode_H264_4 = MultiAutoSetting.On;
                        return true;
                    } else // 情報設定済みの場合は判定を追加
                    {
                        if (this.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.Off_image) {
                            this.LogOnInfo.MultiAutoSettingMode_H264_4 = MultiAutoSetting.On_image;
                            return true;
                        }
                    }
                }
            } else if (this._imageFormat == CompressType.H265) {
                if (this._streamType == StreamType.STREAM1) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.None) {
                        this.LogOnInfo.MultiAutoSettingMode_H265_1 = MultiAutoSetting.On;
                        return true;
                    } else // 情報設定済みの場合は判定を追加
                    {
                        if (this.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.Off_image) {
                            this.LogOnInfo.MultiAutoSettingMode_H265_1 = MultiAutoSetting.On_image;
                            return true;
                        }
                    }
                } else if (this._streamType == StreamType.STREAM2) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.None) {
                        this.LogOnInfo.MultiAutoSettingMode_H265_2 = MultiAutoSetting.On;
                        return true;
                    } else // 情報設定済みの場合は判定を追加
                    {
                        if (this.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.Off_image) {
                            this.LogOnInfo.MultiAutoSettingMode_H265_2 = MultiAutoSetting.On_image;
                            return true;
                        }
                    }
                } else if (this._streamType == StreamType.STREAM3) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.None) {
                        this.LogOnInfo.MultiAutoSettingMode_H265_3 = MultiAutoSetting.On;
                        return true;
                    } else // 情報設定済みの場合は判定を追加
                    {
                        if (this.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.Off_image) {
                            this.LogOnInfo.MultiAutoSettingMode_H265_3 = MultiAutoSetting.On_image;
                            return true;
                        }
                    }
                } else if (this._streamType == StreamType.STREAM4) {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.None) {
                        this.LogOnInfo.MultiAutoSettingMode_H265_4 = MultiAutoSetting.On;
                        return true;
                    } else // 情報設定済みの場合は判定を追加
                    {
                        if (this.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.Off_image) {
                            this.LogOnInfo.MultiAutoSettingMode_H265_4 = MultiAutoSetting.On_image;
                            return true;
                        }
                    }
                }
            }

            // Reached without any change for On, On_image, unknown formats and other stream types.
            return false;
        }

        /// <summary>
        /// 自動起動'ON'指定情報取得判断
        /// </summary>
        /// <returns>処理結果</returns>
        public Boolean MulticastAutoAudioCheck() {
            // Returns true when the current stream's mode is On or still None; On_image, Off_image
            // and unknown formats give false.
            if (this._imageFormat == CompressType.H264) {
                // Unlike AutoStartOnCgiCheck, this changes no mode. Example: H.264 on STREAM2 with
                // On_image returns false, while None returns true.
                if (this._streamType == StreamType.STREAM1) {
                    if ((this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.On) ||
                        (this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.None)) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM2) {
                    if ((this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.On) ||
                        (this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.None)) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM3) {
                    if ((this.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.On) ||
                        (this.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.None)) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM4) {
                    if ((this.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.On) ||
                        (this.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.None)) {
                        return true;
                    }
                }
            } else if (this._imageFormat == CompressType.H265) {
                if (this._streamType == StreamType.STREAM1) {
                    if ((this.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.On) ||
                        (this.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.None)) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM2) {
                    if ((this.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.On) ||
                        (this.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.None)) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM3) {
                    if ((this.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.On) ||
                        (this.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.None)) {
                        return true;
                    }
                } else if (this._streamType == StreamType.STREAM4) {
                    if ((this.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.On) ||
                        (this.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.None)) {
                        return true;
                    }
                }
            }

            // Also returned for any format other than H.264 and H.265, and for any stream other
            // than STREAM1 to STREAM4.
            return false;
        }

        /// <summary>
        /// 接続モード取得CGI発行判断
        /// </summary>
        /// <returns>処理結果</returns>
        private Boolean InternetModeSetCgiCheck() {
            // 接続モードを'UDP'に変更する設定の場合
            if (this._internetModeSetting) {
                // The H.265 branch also tests the RtspMode_h264 fields, so both formats decide
                // from the same per-stream value.
                if (this._imageFormat == CompressType.H264) {
                    // Example: with the setting on, H.264 and STREAM2, it returns true only when
                    // RtspMode_h264_2 equals 2.
                    if (this._streamType == StreamType.STREAM1) {
                        if (this.LogOnInfo.RtspMode_h264_1 == 2) {
                            return true;
                        }
                    } else if (this._streamType == StreamType.STREAM2) {
                        if (this.LogOnInfo.RtspMode_h264_2 == 2) {
                            return true;
                        }
                    } else if (this._streamType == StreamType.STREAM3) {
                        if (this.LogOnInfo.RtspMode_h264_3 == 2) {
                            return true;
                        }
                    } else if (this._streamType == StreamType.STREAM4) {
                        if (this.LogOnInfo.RtspMode_h264_4 == 2) {
                            return true;
                        }
                    }
                } else if (this._imageFormat == CompressType.H265) {
                    if (this._streamType == StreamType.STREAM1) {
                        if (this.LogOnInfo.RtspMode_h264_1 == 2) {
                            return true;
                        }
                    } else if (this._streamType == StreamType.STREAM2) {
                        if (this.LogOnInfo.RtspMode_h264_2 == 2) {
                            return true;
                        }
                    } else if (this._streamType == StreamType.STREAM3) {
                        if (this.LogOnInfo.RtspMode_h264_3 == 2) {
                            return true;
                        }
                    } else if (this._streamType == StreamType.STREAM4) {
                        if (this.LogOnInfo.RtspMode_h264_4 == 2) {
                            return true;
                        }
                    }
                }
            }
            // Also returned whenever the connection-mode setting is off; the mode fields are not
            // read in that case.
            return false;
        }

        /// <summary>
        /// screenNumber feeds GetSreamMode, which chooses width, height, mode and fps; priority
        /// goes unchanged to the CGI.
        /// </summary>
        public void ChangeStreamModeSet(Int32 screenNumber, Int32 priority) {
            Int32 startTime = System.Environment.TickCount;

            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.ChangeStreamModeSet() Start ip=" + _hostName);

            // Every CGI-sending method starts by checking the health-check status: when it is Ng,
            // nothing is sent and the result is forced to NG, so callers read a failed logon
            // instead of a stale Ok.
            if (HealthCheckStatus.Ng != this._healthCheckStatus) {
                // LogOn成功時のみ、ストリーム情報を変更する
                if (this.LogOnInfo.Result == LogOnResult.Ok) {
                    // These are the defaults handed to GetSreamMode by ref; whatever it leaves
                    // untouched is sent as 1280x960, "fast", 30 fps.
                    Int32 width = 1280;
                    Int32 height = 960;
                    string mode = "fast";
                    Int32 fps = 30;
                    // 画質解像度変更

                    StreamModeCalculation.GetSreamMode(screenNumber, ref width, ref height, ref mode, ref fps);

                    // A false return is recorded with the same result code InternetModeSet uses,
                    // so both map to the NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR message.
                    if (!CameraChangeStreamModeCgiSender.SendCgi(_hostName, _httpPort, _userName, _password,
                                                                 _imageFormat, _streamType, _proxyName, _proxyPort, _proxySetting,
                                                                 priority, width, height, mode, fps, _ssl, _authentication)) {
                        // 認証エラー発生
                        this.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                    }
                }
            } else {
                this.LogOnInfo.Result = LogOnResult.NG;
            }

            Int32 elapsedTime = unchecked(System.Environment.TickCount - startTime);
            APLog.Print("CameraH265", APLog.LogLevel.INFO, "CameraH265Component.ChangeStreamModeSet() End ip=" + _hostName + ", ★Time=" + elapsedTime);
        }
        /// <summary>
        /// イベントソース情報
        /// </summary>
        private DateTime _activexErrorTime = DateTime.MinValue;

        /// <summary>
        /// ビデオロスのイベントソース情報
        /// </summary>
        private DateTime _activexVideoLossErrorTime = DateTime.MinValue;

        /// <summary>
        /// DataModel環境を挿げ替えるための変数
        /// </summary>
        private String _connection = "";

        /// <summary>
        /// Disposeメソッドの実装
        /// </summary>
        public void Dispose() {
            // Calls the virtual overload with true, so a derived class can add its own cleanup by
            // overriding Dispose(bool).
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both helpers are disposed and nulled, so a second Dispose call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing) {

            // With disposing false nothing is released, because both helpers are managed objects.
            if (disposing) {
                if (this._cameraRetryUid != null) {
                    this._cameraRetryUid.Dispose();
                    // After this, the retry and audio start and stop methods must not be called,
                    // because they use these fields without a null check.
                    this._cameraRetryUid = null;
                }
                if (this._cameraAudioStatus != null) {
                    this._cameraAudioStatus.Dispose();
                    this._cameraAudioStatus = null;
                }
            }
        }
        #endregion

        #endregion
    }
}
