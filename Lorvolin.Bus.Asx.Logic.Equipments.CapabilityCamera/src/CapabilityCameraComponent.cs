using System;
using System.Windows.Forms;
using System.Net;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// Fields used here but not declared in this class, such as _hostName, _httpPort, _equipmentId,
    /// _healthCheckStatus, _proxyName, _ssl and _childId, are inherited from IndependEquipment.
    /// Most connection fields are written by ReadDbInfo or ReadDbInfoForUnderRecorder during Load
    /// and are then read by the logon, setting and event methods, so a value changed on one path is
    /// seen by every other method on the same instance.
    /// </summary>
    public class CapabilityCameraComponent : IndependEquipment, IDisposable
    {
        // ImageFrameError値定義
        private const int MULTIPORT_SAME     = 35;  //カメラポートの複数チャンネルの重なり
        /// <summary>
        /// These two codes are compared against e.errCode in activeX_Err and share one case, so
        /// both set the result to PortCompositeError and both lead to the same
        /// NW_LOG_PORT_COMPOSITE fault log entry.
        /// </summary>
        private const int UNIPORT_SAME       = 36;  //カメラポートの重複

        // ImageFrameSize 値定義
        private const int RESOLUTION_CHANGE              = 901;  //画像サイズ変更発生
        /// <summary>
        /// Both resolution change codes are handled by one case that never changes
        /// _logOnInfo.Result, while RESOLUTION_OVER sets the result to ResolutionOver and also
        /// writes a fault log entry.
        /// </summary>
        private const int RESOLUTION_CHANGE_FROM_FISHEYE = 902;  //魚眼から通常カメラに切り替わり発生
        private const int RESOLUTION_OVER                = 911;  //画像サイズ異常

        // ImageFrame 値定義
        private const int KEEPALIVE_LOST   = 2011;  //Keep-Alive未取得
        /// <summary>
        /// The codes in this group each take a different path in activeX_Err: a keep-alive loss
        /// sets NG at once, a camera connection loss reports only when it repeats within 60
        /// seconds, an HTTP start failure only clears the sending control, and a video loss always
        /// reports but writes the fault log only for the first loss in a window.
        /// </summary>
        private const int CAMCONNECT_LOST  = 2012;  //Camera chg Error
        private const int ERR_HTTP_START   = 2013;  //HTTP Start失敗
        private const int ERR_VIDEO_LOSS   = 2021;  //ビデオロス発生
        /// <summary>
        /// Kept apart from the 5001 to 5004 decode codes: this one raises a SoftwareError event,
        /// while those are only printed to the application log.
        /// </summary>
        private const int ERR_DECODE       = 2200;  //デコードエラー発生

        // ErrorReport 値定義
        private const int ERR_RTSP_3001    = 3001;
        /// <summary>
        /// The eight RTSP codes from 3001 to 3008 fall through to one case; a code in this range
        /// without its own case label ends in the default branch and raises no event at all.
        /// </summary>
        private const int ERR_RTSP_3002    = 3002;
        private const int ERR_RTSP_3003    = 3003;
        private const int ERR_RTSP_3004    = 3004;
        private const int ERR_RTSP_3005    = 3005;
        private const int ERR_RTSP_3006    = 3006;
        private const int ERR_RTSP_3007    = 3007;
        private const int ERR_RTSP_3008    = 3008;

        /// <summary>
        /// HealthCheckTime seeds check_time in ChangeStreamModeSet;
        /// StreamModeCalculation.GetSreamMode receives it by reference and may replace it before it
        /// is sent in the stream mode request.
        /// </summary>
        public const int HealthCheckTime = 30;  // ヘルスチェック30秒
        public const int HttpTimeout     = 10;  // HTTPタイムアウトは10秒
        /// <summary>
        /// The 5000-range codes are matched in activeX_Err: 5001 to 5004 share one case that prints
        /// the raw code, while 5106 and 5107 each print a fixed text, and none of them touches the
        /// result.
        /// </summary>
        public const int DECODE_ERR_5001 = 5001;// ImageFrameアクティブX デコードエラー
        public const int DECODE_ERR_5002 = 5002;// ImageFrameアクティブX デコードエラー
        public const int DECODE_ERR_5003 = 5003;// ImageFrameアクティブX デコードエラー
        public const int DECODE_ERR_5004 = 5004;// ImageFrameアクティブX デコードエラー
        public const int BUFFER_UNDERFLOW = 5106;// Buffer underflow
        public const int CHANGE_QSVtoIPP = 5107;// QSV to IPP

        /// <summary>
        /// Both PC_MOR codes write PCMORLinestep on the control that raised them and raise an event
        /// with result Ok and no message id, so they never reach the network fault log.
        /// </summary>
        private const int PC_MOR_FINISH_STUDY = 9010;// PCゼロ条件検索学習完了
        private const int PC_MOR_INITIALIZE_STUDY = 9011;//PCゼロ条件検索初期化中
        /// <summary>
        /// In the 13000 range only 13000 sets a result and raises an event; every other code prints
        /// one Error line with its number and _hostName, so a new code in this range needs its own
        /// case before it is logged at all.
        /// </summary>
        public const int ACTIVEX_STATE_ERR = 13000;	                        // ActiveX   初期化失敗
        public const int ACTIVEX_CREATE_PIN_ERR = 13001;	                        // ActiveX   DLL呼び出し失敗
        public const int ACTIVEX_FILTER_SET_ERR = 13002;	                        // ActiveX   フィルタ設定失敗
        public const int ACTIVEX_FILTER_CONF_ERR = 13003;	                        // ActiveX   フィルタコンフィグ失敗
        public const int ACTIVEX_FILTER_CONNECT_ERR = 13004;	                        // ActiveX   フィルタ連携失敗
        public const int ACTIVEX_FILTER_RUN_ERR = 13005;	                        // ActiveX   フィルタRun失敗
        public const int ACTIVEX_MEDIA_CONTROL_RUN_ERR = 13006;	                    // ActiveX   MediaControl->Run失敗
        public const int ACTIVEX_FILTER_STOP_ERR = 13200;	                        // ActiveX   フィルタStop失敗
        public const int ACTIVEX_MEDIA_CONTROL_STOP_ERR = 13201;	                // ActiveX   MediaControl->Stop失敗
        public const int ACTIVEX_FILTER_RELEASE_ERR = 13202;	                        // ActiveX   フィルタRelease失敗
        public const int ACTIVEX_DISCONNECT_ERR_13203 = 13203;	                    // ActiveX   分離失敗 (RTPReceiverOutputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13204 = 13204;	                    // ActiveX   分離失敗 (RTSPReceiverOutputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13205 = 13205;	                    // ActiveX   分離失敗 (H264RPHInputPin1) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13206 = 13206;	                    // ActiveX   分離失敗 (H264RPHOutputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13207 = 13207;	                    // ActiveX   分離失敗 (H264DecInputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13208 = 13208;	                    // ActiveX   分離失敗 (H264DecOutputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13209 = 13209;	                    // ActiveX   分離失敗 (H265DecInputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13210 = 13210;	                    // ActiveX   分離失敗 (H265DecOutputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13211 = 13211;	                    // ActiveX   分離失敗 (PlaybackInputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13212 = 13212;	                    // ActiveX   分離失敗 (PlaybackOutputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13213 = 13213;	                    // ActiveX   分離失敗 (SampleGrabberInputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13214 = 13214;	                    // ActiveX   分離失敗 (SampleGrabberOutputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_13215 = 13215;	                    // ActiveX   分離失敗 (RenderInputPin) E_FAIL
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216 = 13216;	            // ActiveX   分離失敗 Not Stopped  (RTPReceiverOutputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217 = 13217;	            // ActiveX   分離失敗 Not Stopped  (RTSPReceiverOutputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218 = 13218;	            // ActiveX   分離失敗 Not Stopped  (H264RPHInputPin1)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219 = 13219;	            // ActiveX   分離失敗 Not Stopped  (H264RPHOutputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220 = 13220;	            // ActiveX   分離失敗 Not Stopped  (H264DecInputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221 = 13221;	            // ActiveX   分離失敗 Not Stopped  (H264DecOutputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222 = 13222;	            // ActiveX   分離失敗 Not Stopped  (H265DecInputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223 = 13223;	            // ActiveX   分離失敗 Not Stopped  (H265DecOutputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224 = 13224;	            // ActiveX   分離失敗 Not Stopped  (PlaybackInputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225 = 13225;	            // ActiveX   分離失敗 Not Stopped  (PlaybackOutputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226 = 13226;	            // ActiveX   分離失敗 Not Stopped  (SampleGrabberInputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227 = 13227;	            // ActiveX   分離失敗 Not Stopped  (SampleGrabberOutputPin)
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228 = 13228;	            // ActiveX   分離失敗 Not Stopped  (RenderInputPin)
        public const int ACTIVEX_REMOVE_FILTER_ERR_13300 = 13300;	                // ActiveX   フィルタ開放失敗(RTPReceiver)
        public const int ACTIVEX_REMOVE_FILTER_ERR_13301 = 13301;	                // ActiveX   フィルタ開放失敗(RTSPReceiver)
        public const int ACTIVEX_REMOVE_FILTER_ERR_13302 = 13302;	                // ActiveX   フィルタ開放失敗(H264RTPRPH)
        public const int ACTIVEX_REMOVE_FILTER_ERR_13303 = 13303;	                // ActiveX   フィルタ開放失敗(H264DecodeFilter)
        public const int ACTIVEX_REMOVE_FILTER_ERR_13304 = 13304;	                // ActiveX   フィルタ開放失敗(H265DecodeFilter)
        public const int ACTIVEX_REMOVE_FILTER_ERR_13305 = 13305;	                // ActiveX   フィルタ開放失敗(Playback)
        public const int ACTIVEX_REMOVE_FILTER_ERR_13306 = 13306;	                // ActiveX   フィルタ開放失敗(SampleGrabber)

        /// <summary>
        /// Starts as an empty LogOnInfo so that Result and Uid can be read before the first logon.
        /// LogOn and LogOnAutoStart may replace this instance as a whole, so a reference taken from
        /// the LogOnInfo property before a logon can point to an object that is no longer the
        /// current one.
        /// </summary>
        private LogOnInfo _logOnInfo = new LogOnInfo();
        /// <summary>
        /// Camera id taken from the database read; it is sent, together with _equipmentId, with
        /// every network fault log entry and every NetworkErrorEventArgs. For a camera under a
        /// recorder it equals the id passed to Load.
        /// </summary>
        private int _cameraId;
        /// <summary>
        /// Image format, frame rate and resolution come from the camera record. The format selects
        /// which group of multicast and RTSP mode fields the check methods read; only Mpeg4 and
        /// H264 can lead to a true result there.
        /// </summary>
        private CompressType _imageFormat;
        private float _jpegFrameRate;
        private ResolutionType _jpegResolution;
        /// <summary>
        /// Created in Load and disposed and set to null in Dispose. StartLogOnRetry and
        /// StopLogOnRetry call it directly, so they may only be called after Load and before
        /// Dispose.
        /// </summary>
        private LogOnRetry _cameraRetryUid;
        /// <summary>
        /// Same lifetime as _cameraRetryUid: built in Load from this instance, used by
        /// StartAudioStatus and StopAudioStatus, and disposed in Dispose.
        /// </summary>
        private AudioStatusComponent _cameraAudioStatus;
        /// <summary>
        /// Read from the AudioLivePlay registry integer; Convert.ToBoolean turns 0 into false and
        /// any other value into true, so 1 and 2 both enable it. It is passed with every logon
        /// request.
        /// </summary>
        private bool _audioSetting;
        /// <summary>
        /// Result of CapabilityInfoCommon.CheckAudioFunction for the display catalog name and
        /// version; here it is only exposed through AudioFunction.
        /// </summary>
        private int _audioFunction;
        /// <summary>
        /// Both stream type fields are loaded from the same database value. _baseStreamType has no
        /// setter and keeps that value, while _streamType can be changed through the StreamType
        /// property and drives the logon request, the multicast cache key and the slot chosen by
        /// each mode check.
        /// </summary>
        private StreamType _baseStreamType;
        private StreamType _streamType;
        // マルチ拡張対応 20090512 Start
        private int _SDStreamStatus1;
        /// <summary>
        /// The two SD stream status values are plain storage with no validation; any int is kept as
        /// given.
        /// </summary>
        private int _SDStreamStatus2;
        public int SDStreamStatus1
        {
            get { return _SDStreamStatus1; }
            set { _SDStreamStatus1 = value; }
        }

        public int SDStreamStatus2
        {
            get { return _SDStreamStatus2; }
            set { _SDStreamStatus2 = value; }
        }
        // マルチ拡張対応 20090512 End
        // フレームレート情報ポップアップ対応 20091029 Start
        private DateTime _activexErrorTime = DateTime.MinValue;
        // フレームレート情報ポップアップ対応 20091029 End
        private DateTime _activexVideoLossErrorTime = DateTime.MinValue;
        /// <summary>
        /// Read from the PerformanceLimitMessage registry integer in Load. Only a value above 0
        /// lets a resolution change be reported as ResolutionChangeReduceDrawing; 0 or a negative
        /// value always gives the plain ResolutionChange.
        /// </summary>
        private int _performanceLimitMessage;
        /// <summary>
        /// Read from the ElZoomNoPermissionCheck registry integer in Load and exposed unchanged
        /// through its property.
        /// </summary>
        private int _elZoomNoPermissionCheck;

        /// <summary>
        /// The setter swaps the whole object. LogOn and LogOnAutoStart assign through it, so any
        /// Result change made afterwards lands on the new instance, not on one a caller fetched
        /// earlier.
        /// </summary>
        public LogOnInfo LogOnInfo
        {
            get { return _logOnInfo; }
            set { _logOnInfo = value; }
        }

        /// <summary>
        /// The read-only properties from here on return values set by the database read in Load;
        /// before Load they hold type defaults.
        /// </summary>
        public CompressType ImageFormat
        {
            get { return _imageFormat; }
        }

        public float JpegFrameRate
        {
            get { return _jpegFrameRate; }
        }

        public ResolutionType JpegResolution
        {
            get { return _jpegResolution; }
        }

        public AudioStatusComponent AudioStatus
        {
            get { return _cameraAudioStatus; }
        }

        public bool AudioSetting
        {
            get { return _audioSetting; }
        }

        public int AudioFunction
        {
            get { return _audioFunction; }
        }

        /// <summary>
        /// Returns the inherited _equipmentType that Load passes to the base class and that
        /// NewVideoActiveX uses to create controls.
        /// </summary>
        public EquipmentType EquipmentType
        {
            get { return _equipmentType; }
        }

        public StreamType BaseStreamType
        {
            get { return _baseStreamType; }
        }

        /// <summary>
        /// Changing StreamType after logon changes which multicast and RTSP slot the check methods
        /// read and which MultiAutoLogOnInfoManager key LogOnAutoStart uses, while BaseStreamType
        /// keeps the database value.
        /// </summary>
        public StreamType StreamType
        {
            get { return _streamType; }
            set { _streamType = value; }
        }

        public int ElZoomNoPermissionCheck
        {
            get { return _elZoomNoPermissionCheck; }
        }

        /// <summary>
        /// For a standalone camera the base class is loaded with the camera's own id; for a camera
        /// under a recorder the base class gets the parent equipment id plus "Camera" and the
        /// camera id, and the camera fields come from the camera record. The helper construction
        /// and registry reads that follow run the same way on both paths.
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // The string "True" is compared exactly, so any other value, including a different
            // letter case, takes the under-recorder path.
            if (equipmentType.GetInfo("IndependenceType") == "True")
            {
                //独立型カメラ
                base.Load(id, equipmentType, version);
                // Runs after base.Load, so for any field that both may set, the database value
                // read here is the one left.
                ReadDbInfo(id);
            }
            else
            {
                //レコーダ配下カメラ
                base.Load(EquipmentManager.GetParentEquipmentId(id), equipmentType, version, "Camera", id);
                // The base class is loaded with the recorder id from
                // EquipmentManager.GetParentEquipmentId, while the camera's own record is read
                // with the original id.
                ReadDbInfoForUnderRecorder(id);
            }

            // The retry and audio helpers are created after the database read, because they are
            // built from this instance.
            _cameraRetryUid = new LogOnRetry(this);
            _cameraAudioStatus = new AudioStatusComponent(this);
            // The registry is read once per Load, so a later change of AudioLivePlay is seen only
            // after the next Load.
            _audioSetting = Convert.ToBoolean(RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));
            // CheckAudioFunction reads _dispCatalogName, which the database read above fills, so
            // this call must stay after it; if no camera record was read, it gets whatever name
            // was there before.
            _audioFunction = CapabilityInfoCommon.CheckAudioFunction(_dispCatalogName, _version);
            // ゼロ条件検出対応20111110 START
            _performanceLimitMessage = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "PerformanceLimitMessage");
            // ゼロ条件検出対応20111110 END

            // ElZoom対応 20120709 START
            _elZoomNoPermissionCheck = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ElZoomNoPermissionCheck");
            // ElZoom対応 20120709 END
        }

        //AURTP GRE対応のため付け足し
        public override void Load(int id, EquipmentType equipmentType, string version, string connection)
        {
            // The connection must be set before delegating, because the main Load overload may
            // depend on it.
            _connection = connection;
            Load(id, equipmentType, version);
        }

        //ABB積層対応
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // The control returned by NewControl is cast to WebMediaActiveX, so a type string that
            // yields another control class throws InvalidCastException here before any setting is
            // applied.
            WebMediaActiveX activeX = (WebMediaActiveX)_equipmentType.NewControl(type);
            activeX.EquipmentId = _equipmentId;
            // Equipment and camera ids are stamped on the control; the PCMOR cases in activeX_Err
            // read CameraId back from the sender to look up per-camera learning times.
            activeX.CameraId = cameraId;

            // Only the exact value 2 selects the debug display, and that same value is then
            // written as ShowStreamStatus.
            if (ConstantManager.Instance.GetAsInt("WebVideoDebugMode") == 2)
            {
                // Debug mode 2 overrides the registry display settings with a fixed color. Any
                // other value uses the registry values.
                activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
                activeX.StreamStatusColor = 51455;
            }
            else
            {
                // Both display settings are read from the registry each time a control is created,
                // so a registry change takes effect for controls created after it.
                activeX.ShowStreamStatus = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ImageInfoDisplay");
                activeX.StreamStatusColor = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ImageInfoDisplayColor");
            }

            //AutoTrack対応20101221 START
            activeX.AutoTrackSetting = _autoTracking;
            //AutoTrack対応20101221 END

            activeX.Err += new _DWebMediaEvents_ErrEventHandler(activeX_Err);

            // The Err handler is attached before the control is returned. DeleteActiveXEvent and
            // AddActiveXEvent remove and re-add the same handler; calling AddActiveXEvent on a
            // control that still has it attached subscribes it twice, and each error is then
            // handled twice.
            return activeX;
        }

        //ABB積層対応
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            ((WebMediaActiveX)activeX).Err -= new _DWebMediaEvents_ErrEventHandler(activeX_Err);
        }

        //ABB積層対応
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            ((WebMediaActiveX)activeX).Err += new _DWebMediaEvents_ErrEventHandler(activeX_Err);
        }

        /// <summary>
        /// Handles every Err event from the controls created or re-wired here. Cases that cast
        /// sender assume a WebMediaActiveX raised the event. Most fault cases set _logOnInfo.Result
        /// first and call FireNetworkErrorEvent after, so listeners already see the new result when
        /// the event arrives.
        /// </summary>
        private void activeX_Err(object sender, _DWebMediaEvents_ErrEvent e)
        {
            // Start and end debug lines are printed for every code, including ignored ones, each
            // with the host name and the raw code.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.activeX_Err() Start ip=" + _hostName + ", err=" + e.errCode);

            // While the health check is NG, every player error is ignored apart from the debug
            // log. No Result change and no event come from the player in that state.
            if (this._healthCheckStatus != HealthCheckStatus.HealthCheckNG)
            {
                // Each case ends with break, so one code leads to at most one result change and at
                // most one event.
                switch (e.errCode)
                {
                    case MULTIPORT_SAME:                //カメラポートの複数チャンネの重なり
                    case UNIPORT_SAME:                  //カメラポートの重複
                        _logOnInfo.Result = LogOnResult.PortCompositeError;
                        // PortCompositeError maps to NW_LOG_PORT_COMPOSITE, so this case also
                        // writes a network fault log entry.
                        FireNetworkErrorEvent(NetworkErrorStatus.NetworkErrorNG, LogOnResult.PortCompositeError);
                        break;

                    case KEEPALIVE_LOST:
                        // NG maps to an empty message id in GetMessageId, so a keep-alive loss
                        // raises the event without writing a fault log entry.
                        _logOnInfo.Result = LogOnResult.NG;
                        FireNetworkErrorEvent(NetworkErrorStatus.NetworkErrorNG, LogOnResult.NG);
                        break;

                    // Example with the 60-second window: a first loss at 10:00:00 only records the
                    // time; a second at 10:00:45 gives 45 seconds and reports Timeout; a third at
                    // 10:02:00 gives 75 seconds from the second and reports nothing, but still
                    // becomes the new reference time.
                    case CAMCONNECT_LOST:

                        //20090124_BB 赤枠発生抑止 Start
                        //カメラ復帰時も赤枠が発生するので、カメラ復帰時の障害受け取った時刻から60秒以内に障害受け取った場合は、二重障害とし赤枠は発生しない
                        DateTime activexErrorTime = System.DateTime.Now;

                        // The first CAMCONNECT_LOST only records its time and fires nothing. A
                        // later one fires a Timeout fault only if it comes within 60 seconds of
                        // the previous one. DateTime.MinValue marks that no earlier occurrence has
                        // been seen.
                        if (!_activexErrorTime.Equals(DateTime.MinValue))
                        {
                            // Both sides use local DateTime.Now; if the clock is set back between
                            // two errors the span is negative, which is below 60 and counts as a
                            // repeat.
                            TimeSpan span = activexErrorTime - _activexErrorTime;
                            int restoreTime = 60;

                            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                                "CapabilityCameraComponent 計算時刻=" + restoreTime.ToString() + "発生時刻差=" + span.TotalSeconds.ToString());

                            // The comparison is inclusive, so an error exactly 60 seconds after
                            // the previous one still counts as a double fault.
                            if (span.TotalSeconds <= restoreTime)
                            {
                                //障害終了から60秒以内に障害が2度目発行された場合、赤枠は発生しない
                                //２重障害とする
                                _logOnInfo.Result = LogOnResult.Timeout;
                                // Timeout maps to an empty message id, so the repeated loss
                                // reaches listeners but is not written to the network fault log.
                                FireNetworkErrorEvent(NetworkErrorStatus.NetworkErrorNG, LogOnResult.Timeout);
                            }
                        }

                        //常に時刻は更新する。
                        _activexErrorTime = activexErrorTime;
                        //20090124_BB 赤枠発生抑止 End

                        break;

                    // An HTTP start failure fires no event and does not touch Result. It only
                    // stops the control from keeping the last frame and clears the picture on the
                    // control that raised the error.
                    case ERR_HTTP_START:
                        // Only the control that raised the error is changed; other controls
                        // handled by this component keep their images.
                        WebMediaActiveX activeX = (WebMediaActiveX)sender;
                        activeX.LeaveImageEnable = 0;
                        activeX.ClearImage();
                        break;

                    case ERR_VIDEO_LOSS:
                        //最初のビデオロス確認
                        //念のため、念のためビデオロスの重複チェック（ログオン直後の無通信）追加
                        bool firstVideoLossFlag = CheckFirstVideoLossError();
                        // ActivexVideoLossError maps to NW_LOG_ACTIVEX_VIDEO_LOSS_ERR, so the
                        // fault log is written only when CheckFirstVideoLossError returned true; a
                        // repeat inside the window raises the event with an empty id.
                        _logOnInfo.Result = LogOnResult.ActivexVideoLossError;
                        // The flag from CheckFirstVideoLossError controls only whether a fault log
                        // message id is produced. The event and the Result change happen for every
                        // video loss.
                        FireNetworkErrorEvent(NetworkErrorStatus.NetworkErrorNG, LogOnResult.ActivexVideoLossError, firstVideoLossFlag);
                        // The check is called before Result is set, so its time stamp is renewed
                        // even when the result was already ActivexVideoLossError.
                        break;

                    case ERR_RTSP_3001:
                    case ERR_RTSP_3002:
                    case ERR_RTSP_3003:
                    case ERR_RTSP_3004:
                    case ERR_RTSP_3005:
                    case ERR_RTSP_3006:
                    case ERR_RTSP_3007:
                    case ERR_RTSP_3008:
                        // ActivexRtspError maps to the timeout message id
                        // NW_LOG_CAMERA_TIMEOUT_ERR, so unlike a Timeout result it is written to
                        // the fault log.
                        _logOnInfo.Result = LogOnResult.ActivexRtspError;
                        FireNetworkErrorEvent(NetworkErrorStatus.NetworkErrorNG, LogOnResult.ActivexRtspError);
                        break;

                    case RESOLUTION_CHANGE:
                    case RESOLUTION_CHANGE_FROM_FISHEYE:

                        // A resolution change leaves _logOnInfo.Result unchanged, unlike the fault
                        // cases. Only the status and result passed to the event differ.
                        NetworkErrorStatus errStatus = NetworkErrorStatus.ResolutionChange;
                        // Neither resolution change result is written to the fault log:
                        // ResolutionChange maps to an empty id, and the reduce-drawing id is
                        // skipped by FireNetworkErrorEvent, though listeners still receive it.
                        LogOnResult errResult = LogOnResult.ResolutionChange;

                        // The reduce-drawing variant is chosen only when PerformanceLimitMessage
                        // is positive and the frame calculation accepts the current raw size and
                        // decode mode. Otherwise the plain ResolutionChange is sent, which maps to
                        // no message id.
                        if (0 < _performanceLimitMessage)
                        {
                            //解像度変更した際の表示がおかしい対応
                            //映像解像度と_performanceLimitMessage値で
                            //描画が粗くなる場所、描画を減らす場所かどうかを判定し
                            //当てはまる場合はメッセージ変更
                            int rawImageWidth = ((WebMediaActiveX)sender).RawImageWidth;
                            // Width, height and decode mode are read from the control that raised
                            // the error, so each control is judged on its own stream.
                            int rawImageHeight = ((WebMediaActiveX)sender).RawImageHeight;
                            int mpeg4DecMode = ((WebMediaActiveX)sender).MPEG4DecMode;

                            if (FrameRateCalculation.CheckResolutionChangeReduceDrawing(rawImageWidth, rawImageHeight, mpeg4DecMode))
                            {
                                errStatus = NetworkErrorStatus.ResolutionChangeReduceDrawing;
                                errResult = LogOnResult.ResolutionChangeReduceDrawing;
                            }
                        }
                        // The event carries ResolutionChange or ResolutionChangeReduceDrawing both
                        // as status and result, with the message flag left true.
                        FireNetworkErrorEvent(errStatus, errResult);
                        break;

                    case RESOLUTION_OVER:
                        // ResolutionOver maps to NW_LOG_CAMERA_RESOLUTION_OVER, so an oversized
                        // image both changes the result and writes a fault log entry.
                        _logOnInfo.Result = LogOnResult.ResolutionOver;
                        FireNetworkErrorEvent(NetworkErrorStatus.NetworkErrorNG, LogOnResult.ResolutionOver);
                        break;

                    // Decode, underflow and decoder-switch codes are logged only. They raise no
                    // event and leave Result unchanged.
                    case DECODE_ERR_5001:
                    case DECODE_ERR_5002:
                    case DECODE_ERR_5003:
                    case DECODE_ERR_5004:
                        // The raw code is appended, so the four decode codes stay distinguishable
                        // in the application log.
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Decode Err:" + e.errCode);
                        break;
                    case BUFFER_UNDERFLOW:
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "Buffer underflow in ActiveX");
                        break;
                    case CHANGE_QSVtoIPP:
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "QSVからIPPへデコーダーの切り替わりが発生");
                        // BUFFER_UNDERFLOW and CHANGE_QSVtoIPP print fixed texts without the code,
                        // so each text identifies its code alone.
                        break;
                    //----- ゼロ条件検出対応START -----
                    case PC_MOR_FINISH_STUDY:
                        // The control is taken from sender, so the learning time is looked up for
                        // the camera id stored on that control by NewVideoActiveX, which is not
                        // necessarily _cameraId.
                        WebMediaActiveX PcmorFinishStudyTimeChangeActiveX = (WebMediaActiveX)sender;
                        long LearningTime = 0;

                        // The per-camera learning time is read only when the setting-software
                        // option is On and PCMOR is enabled for the camera raising the event.
                        // Otherwise LearningTime stays 0.
                        if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == (int)PCMORLearningTimeFromSettingSoftware.On && PCMORComponent.Instance.GetPCMOREnable(PcmorFinishStudyTimeChangeActiveX.CameraId))
                        {
                            // Example: with the option On and PCMOR enabled, a stored normal learn
                            // value of 120 is written to PCMORLinestep; a stored 0 falls through
                            // to PcMorAfterLearningTime.
                            LearningTime = PCMORComponent.Instance.GetPCMORNormalLearn(PcmorFinishStudyTimeChangeActiveX.CameraId);
                        }

                        // 機器個別の設定値が無い場合は、コンピュータ毎の設定値を使用
                        if (LearningTime == 0)
                        {
                            // The computer-wide PcMorAfterLearningTime is used when the option is
                            // off, PCMOR is disabled for the camera, or the per-camera value is 0.
                            PcmorFinishStudyTimeChangeActiveX.PCMORLinestep = PCMORComponent.Instance.PcMorAfterLearningTime;
                        }
                        else
                        {
                            // The long value is narrowed to int, so only values inside the int
                            // range arrive unchanged.
                            PcmorFinishStudyTimeChangeActiveX.PCMORLinestep = (int)LearningTime;
                        }
                        // ゼロ条件検出対応20111110 START
                        FireNetworkErrorEvent(NetworkErrorStatus.PCMOR_FINISH_STUDY, LogOnResult.Ok, false);
                        // ゼロ条件検出対応20111110 END
                        break;

                    case PC_MOR_INITIALIZE_STUDY:
                        WebMediaActiveX pcmorInitStudyTimeChangeActiveX = (WebMediaActiveX)sender;
                        long dropTime = 0;

                        // The same rule applies as for the finish-study case, but with the
                        // initial-learn value and the before-learning fallback.
                        if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == (int)PCMORLearningTimeFromSettingSoftware.On && PCMORComponent.Instance.GetPCMOREnable(pcmorInitStudyTimeChangeActiveX.CameraId))
                        {
                            // Example: a stored initial learn value of 60 goes to PCMORLinestep; a
                            // stored 0 uses PcMorBeforeLearningTime.
                            dropTime = PCMORComponent.Instance.GetPCMORInitialLearn(pcmorInitStudyTimeChangeActiveX.CameraId);
                        }

                        // 機器個別の設定値が無い場合は、コンピュータ毎の設定値を使用
                        if (dropTime == 0)
                        {
                            pcmorInitStudyTimeChangeActiveX.PCMORLinestep = PCMORComponent.Instance.PcMorBeforeLearningTime;
                        }
                        else
                        {
                            // Same narrowing to int as the finish-study case; after either branch
                            // the PCMOR_INITIAL_STUDY event is raised with result Ok and the
                            // message flag false.
                            pcmorInitStudyTimeChangeActiveX.PCMORLinestep = (int)dropTime;
                        }
                        // ゼロ条件検出対応20111110 START
                        FireNetworkErrorEvent(NetworkErrorStatus.PCMOR_INITIAL_STUDY, LogOnResult.Ok, false);
                        // ゼロ条件検出対応20111110 END
                        break;
                    //----- ゼロ条件検出対応END -----
                    case ERR_DECODE:
                        // A decode error reports a software error without a message id, so no
                        // fault log entry is written.
                        FireNetworkErrorEvent(NetworkErrorStatus.SoftwareError, LogOnResult.NG, false);
                        // ERR_DECODE is the only code here that raises SoftwareError;
                        // _logOnInfo.Result is left unchanged, so the NG carried by the event does
                        // not show in LogOnInfo.
                        break;

                    // Of the 13000-range codes, only the state error changes Result and fires an
                    // event. The rest are only written to the application log.
                    case ACTIVEX_STATE_ERR:                          //13000 ActiveX初期化失敗
                        // ActiveXStateMissmatchError has no entry in GetMessageId and would map to
                        // an empty id anyway; here the message flag is false as well, so no fault
                        // log entry is written.
                        _logOnInfo.Result = LogOnResult.ActiveXStateMissmatchError;
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13000: Status error (Not INITIALIZE) , IP =" + _hostName);
                        FireNetworkErrorEvent(NetworkErrorStatus.ActiveXStateMissmatchError, LogOnResult.ActiveXStateMissmatchError, false);
                        break;
                    case ACTIVEX_CREATE_PIN_ERR:                     //13001 ActiveX DLL呼び出し失敗
                        // Every case from here to the default branch has the same shape: one Error
                        // line naming the code, the failing step or pin, and _hostName, with no
                        // result change and no event.
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13001: CreatePin error , IP =" + _hostName);
                        break;
                    case ACTIVEX_FILTER_SET_ERR:                     //13002 ActiveX フィルタ設定失敗
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13002: FilterSet error , IP =" + _hostName);
                        break;
                    case ACTIVEX_FILTER_CONF_ERR:                    //13003 ActiveX フィルタコンフィグ失敗
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13003: FilterConf error , IP =" + _hostName);
                        break;
                    case ACTIVEX_FILTER_CONNECT_ERR:                 //13004 ActiveX フィルタ連携失敗
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13004: FilterConnect error , IP =" + _hostName);
                        break;
                    case ACTIVEX_FILTER_RUN_ERR:                     //13005 ActiveX フィルタRun失敗
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13005: FilterRun error , IP =" + _hostName);
                        break;
                    case ACTIVEX_MEDIA_CONTROL_RUN_ERR:              //13006 ActiveX MediaControl->Run失敗
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13006: m_pMediaControl->Run error , IP =" + _hostName);
                        break;
                    case ACTIVEX_FILTER_STOP_ERR:                    //13200 ActiveX フィルタStop失敗
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13200: FilterStop error , IP =" + _hostName);
                        break;
                    case ACTIVEX_MEDIA_CONTROL_STOP_ERR:             //13201 ActiveX MediaControl->Stop失敗
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13201: m_pMediaControl->Stop error , IP =" + _hostName);
                        break;
                    case ACTIVEX_FILTER_RELEASE_ERR:                 //13202 ActiveX フィルタRelease失敗
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13202: FilterRelease error , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13203:               //13203 ActiveX 分離失敗 (RTPReceiverOutputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13203: Disconnect error E_FAIL (RTPReceiverOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13204:               //13204 ActiveX 分離失敗 (RTSPReceiverOutputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13204: Disconnect error E_FAIL (RTSPReceiverOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13205:               //13205 ActiveX 分離失敗 (H264RPHInputPin1) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13205: Disconnect error E_FAIL (H264RPHInputPin1) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13206:               //13206 ActiveX 分離失敗 (H264RPHOutputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13206: Disconnect error E_FAIL (H264RPHOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13207:               //13207 ActiveX 分離失敗 (H264DecInputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13207: Disconnect error E_FAIL (H264DecInputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13208:               //13208 ActiveX 分離失敗 (H264DecOutputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13208: Disconnect error E_FAIL (H264DecOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13209:               //13209 ActiveX 分離失敗 (H265DecInputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13209: Disconnect error E_FAIL (H265DecInputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13210:               //13210 ActiveX 分離失敗 (H265DecOutputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13210: Disconnect error E_FAIL (H265DecOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13211:               //13211 ActiveX 分離失敗 (PlaybackInputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13211: Disconnect error E_FAIL (PlaybackInputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13212:               //13212 ActiveX 分離失敗 (PlaybackOutputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13212: Disconnect error E_FAIL (PlaybackOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13213:               //13213 ActiveX 分離失敗 (SampleGrabberInputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13213: Disconnect error E_FAIL (SampleGrabberInputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13214:               //13214 ActiveX 分離失敗 (SampleGrabberOutputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13214: Disconnect error E_FAIL (SampleGrabberOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13215:               //13215 ActiveX 分離失敗 (RenderInputPin) E_FAIL
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13215: Disconnect error E_FAIL (RenderInputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216:       //13216 ActiveX 分離失敗 Not Stopped  (RTPReceiverOutputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13216: Disconnect error Not Stopped (RTPReceiverOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217:       //13217 ActiveX 分離失敗 Not Stopped  (RTSPReceiverOutputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13217: Disconnect error Not Stopped (RTSPReceiverOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218:       //13218 ActiveX 分離失敗 Not Stopped  (H264RPHInputPin1)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13218: Disconnect error Not Stopped (H264RPHInputPin1) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219:       //13219 ActiveX 分離失敗 Not Stopped  (H264RPHOutputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13219: Disconnect error Not Stopped (H264RPHOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220:       //13220 ActiveX 分離失敗 Not Stopped  (H264DecInputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13220: Disconnect error Not Stopped (H264DecInputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221:       //13221 ActiveX 分離失敗 Not Stopped  (H264DecOutputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13221: Disconnect error Not Stopped (H264DecOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222:       //13222 ActiveX 分離失敗 Not Stopped  (H265DecInputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13222: Disconnect error Not Stopped (H265DecInputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223:       //13223 ActiveX 分離失敗 Not Stopped  (H265DecOutputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13223: Disconnect error Not Stopped (H265DecOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224:       //13224 ActiveX 分離失敗 Not Stopped  (PlaybackInputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13224: Disconnect error Not Stopped (PlaybackInputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225:       //13225 ActiveX 分離失敗 Not Stopped  (PlaybackOutputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13225: Disconnect error Not Stopped (PlaybackOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226:       //13226 ActiveX 分離失敗 Not Stopped  (SampleGrabberInputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13226: Disconnect error Not Stopped (SampleGrabberInputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227:       //13227 ActiveX 分離失敗 Not Stopped  (SampleGrabberOutputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13227: Disconnect error Not Stopped (SampleGrabberOutputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228:       //13228 ActiveX 分離失敗 Not Stopped  (RenderInputPin)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13228: Disconnect error Not Stopped (RenderInputPin) , IP =" + _hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13300:             //13300 ActiveX フィルタ開放失敗(RTPReceiver)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13300: RemoveFilter error (RTPReceiver) , IP =" + _hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13301:             //13301 ActiveX フィルタ開放失敗(RTSPReceiver)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13301: RemoveFilter error (RTSPReceiver) , IP =" + _hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13302:             //13302 ActiveX フィルタ開放失敗(H264RTPRPH)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13302: RemoveFilter error (H264RTPRPH) , IP =" + _hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13303:             //13303 ActiveX フィルタ開放失敗(H264DecodeFilter)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13303: RemoveFilter error (H264DecodeFilter) , IP =" + _hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13304:             //13304 ActiveX フィルタ開放失敗(H265DecodeFilter)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13304: RemoveFilter error (H265DecodeFilter) , IP =" + _hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13305:             //13305 ActiveX フィルタ開放失敗(Playback)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13305: RemoveFilter error (Playback) , IP =" + _hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13306:             //13306 ActiveX フィルタ開放失敗(SampleGrabber)
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Error, "ActiveX Notify = 13306: RemoveFilter error (SampleGrabber) , IP =" + _hostName);
                        break;
                    // Unknown codes are ignored silently apart from the start and end debug logs.
                    default:
                        break;
                }
            }
            else
            {
                APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                    "CapabilityCameraComponent.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + _hostName + ", err=" + e.errCode);
            }

            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.activeX_Err() End ip=" + _hostName + ", err=" + e.errCode);
        }

        /// <summary>
        /// Returns true for the first video loss and false for a repeat within VideoLossInterval *
        /// 3 seconds of the previous one. The stored time is renewed on every call, so a steady
        /// stream of losses keeps returning false. With VideoLossInterval = 10, the window is 30 s.
        /// </summary>
        private bool CheckFirstVideoLossError()
        {
            // Starts as true, so the first video loss after construction, with the stored time
            // still at DateTime.MinValue, always counts as first.
            bool firstVideoLossFlag = true;

            if (!_activexVideoLossErrorTime.Equals(DateTime.MinValue))
            {
                // The difference is taken from DateTime.Now at the moment of the check, and a
                // second DateTime.Now is read when the time is stored below, so the two can differ
                // slightly.
                TimeSpan span = DateTime.Now - _activexVideoLossErrorTime;
                // The constant is multiplied as an int before it is widened to long, so the
                // product is limited to the int range.
                long judgeTime = ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3;
                APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                    "CapabilityCamera.CheckFirstVideoLossError() 計算時刻=" + judgeTime.ToString()
                    + ", 発生時刻差=" + span.TotalSeconds.ToString());

                // Example with VideoLossInterval 10: losses at 0 s, 20 s and 55 s give true, false
                // (20 ≤ 30) and true (35 > 30 measured from the loss at 20 s). The boundary is
                // inclusive, so exactly 30 s counts as a repeat.
                if (span.TotalSeconds <= judgeTime)
                {
                    firstVideoLossFlag = false;
                }
                _activexVideoLossErrorTime = DateTime.Now;
            }
            else
            {
                // The first call only stores the time; there is nothing to compare it with yet.
                _activexVideoLossErrorTime = DateTime.Now;
            }

            return firstVideoLossFlag;
        }

        /// <summary>
        /// ネットワーク障害イベント通知
        /// </summary>
        /// <param name="networkErrorInfo">カメラ-PC間通信状態</param>
        /// <param name="result">ログオン結果</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            // This overload always asks for a message id. Results that map to an empty id in
            // GetMessageId still produce no log entry.
            FireNetworkErrorEvent(networkErrorInfo, result, true);
        }

        /// <summary>
        /// ネットワーク障害イベント通知(ネットワーク障害ログ出力無し)
        /// </summary>
        /// <param name="networkErrorInfo">カメラ-PC間通信状態</param>
        /// <param name="result">ログオン結果</param>
        /// <param name="message">ネットワーク障害ログ出力の要否フラグ</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, bool message)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.FireNetworkErrorEvent() Start ip=" + _hostName);

            // When message is false, messageId stays empty. No database log is written, but the
            // event is still fired with an empty id.
            string messageId;
            // The activeX_Err cases that use the two-argument overload get true here, while the
            // PCMOR, decode and state-error cases pass false and so never get an id.
            if (message)
            {
                messageId = GetMessageId(result);
            }
            else
            {
                messageId = "";
            }
            // One timestamp is taken and shared by the database log and the event, so both record
            // the same moment.
            AsDateTime asDateTime = AsDateTime.FromNow();

            // An OK result and the reduce-drawing notice produce an id that is passed on in the
            // event but never stored in the network fault log. Empty ids are never stored either.
            if (messageId != "" && messageId != "NW_LOG_CAMERAUID_OK" && messageId != "NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING")
            {
                // Unlike the three-argument AddNetworkErrorLog used by the certificate methods,
                // this call passes the GMT time, summer-time flag and time zone from asDateTime.
                ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                    asDateTime.Gmt,
                    messageId,
                    _equipmentId,
                    _cameraId,
                    asDateTime.Summertime,
                    asDateTime.TimeZone);
            }

            // Logs the id whether or not it was stored, so an empty id in the debug log means no
            // fault log entry and no message for listeners.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent ネットワーク障害ログ出力=" + messageId);

            // The event is fired whether or not anything was written to the database.
            NetworkErrorEventArgs args =
                new NetworkErrorEventArgs(_equipmentId, _cameraId, messageId, networkErrorInfo, asDateTime, false);
            // The event carries this instance's equipment and camera ids; the last constructor
            // argument is always false here.
            ErrorEventManager.Instance.FireNetworkErrorEvent(args);

            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.FireNetworkErrorEvent() End ip=" + _hostName);
        }

        /// <summary>
        /// カメラログオン
        /// </summary>
        public void LogOn()
        {
            // Environment.TickCount counts milliseconds. The later subtraction gives the elapsed
            // time even if the counter wraps between the two reads.
            int ticks = Environment.TickCount;
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.CameraLogOn() Start ip=" + _hostName);
            // With health check NG, the result is forced to NG and no request is made.
            if (this._healthCheckStatus != HealthCheckStatus.HealthCheckNG)
            {
                // A non-empty Uid counts as already logged on, so the result becomes Ok without
                // contacting the camera. StartLogOnRetry clears the Uid to force a real logon.
                if (string.IsNullOrEmpty(this.LogOnInfo.Uid) == true)
                {
                    // If host name conversion fails, the result becomes Timeout and no request is
                    // sent.
                    if (ConvertHostNameToIpAddress().Equals(true))
                    {
                        // The whole LogOnInfo is replaced by the one SendCgi returns, so fields
                        // set earlier on the old instance are not kept.
                        LogOnInfo = LogOnCgiSender.SendCgi(
                                       LogOnCgiSender.RetryState.NotRetry, _hostName,
                                       _httpPort, _userName, _password, _imageFormat, _jpegResolution,
                                       _streamType,
                                       _proxyName, _proxyPort, _proxySetting, _audioSetting,
                                       _ssl, _authentication);
                    }
                    else
                    {
                        APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                            "CapabilityCameraComponent.CameraLogOn() ★ホスト名変換失敗");
                        // Only Result changes on the existing LogOnInfo; Uid and the other fields
                        // stay as they were, and the object is not replaced.
                        this.LogOnInfo.Result = LogOnResult.Timeout;
                    }
                }
                else
                {
                    // The Uid check comes before the host name conversion, so a cached Uid returns
                    // Ok without resolving the host name at all.
                    this.LogOnInfo.Result = LogOnResult.Ok;
                }
            }
            else
            {
                this.LogOnInfo.Result = LogOnResult.NG;
            }
            // Example: TickCount 1000 at the start and 1250 at the end gives 250 ms in the log.
            ticks = Environment.TickCount - ticks;
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.CameraLogOn() End ip=" + _hostName + ", ★Time=" + ticks);
        }

        /// <summary>
        /// カメラログオン(自動起動)
        /// </summary>
        public void LogOnAutoStart()
        {
            int ticks = Environment.TickCount;

            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.LogOnAutoStart() Start ip=" + _hostName);
            // Unlike LogOn, this first looks for a multicast logon already cached under the
            // equipment id, stream type and child id, and reuses a clone of it instead of
            // contacting the camera.
            if (this._healthCheckStatus != HealthCheckStatus.HealthCheckNG)
            {
                //マルチキャストログオン済みかを確認する。
                if (MultiAutoLogOnInfoManager.Instance.Search(
                    _equipmentId.ToString(),
                    _streamType.ToString(),
                    _childId.ToString()) == false)
                {
                    // The Uid shortcut and host name handling below match LogOn. A fresh result is
                    // cached only when it is Ok, the delivery is Multicast and MulticastAutoCheck
                    // finds a mode other than None for the current slot; the cache gets a clone,
                    // so later changes to this instance do not reach it.
                    if (string.IsNullOrEmpty(this.LogOnInfo.Uid) == true)
                    {
                        if (ConvertHostNameToIpAddress().Equals(true))
                        {
                            LogOnInfo = LogOnCgiSender.SendCgi(
                                       LogOnCgiSender.RetryState.NotRetry, _hostName,
                                       _httpPort, _userName, _password, _imageFormat, _jpegResolution,
                                       _streamType,
                                       _proxyName, _proxyPort, _proxySetting, _audioSetting,
                                       _ssl, _authentication);
                        }
                        else
                        {
                            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                                "CapabilityCameraComponent.LogOnAutoStart() ★ホスト名変換失敗");
                            // A host name failure leaves the result at Timeout, which is not Ok,
                            // so nothing is cached and no auto-start request is sent.
                            this.LogOnInfo.Result = LogOnResult.Timeout;
                        }
                    }
                    else
                    {
                        // On the cached path that follows, the clone becomes this instance's
                        // LogOnInfo, so the auto-start check below changes only this copy; the
                        // cache itself is refreshed only if the auto-start request then succeeds.
                        this.LogOnInfo.Result = LogOnResult.Ok;
                    }
                    //マルチキャストでログオン成功した場合、ログオン済み情報を登録する。
                    if (LogOnInfo != null && LogOnInfo.Result == LogOnResult.Ok &&
                        LogOnInfo.Delivery == Delivery.Multicast &&
                        MulticastAutoCheck() == true)
                    {
                        //ログオン済み情報を登録する。
                        MultiAutoLogOnInfoManager.Instance.Add(
                            _equipmentId.ToString(),
                            _streamType.ToString(),
                            _childId.ToString(),
                            (LogOnInfo)this.LogOnInfo.Clone());
                    }
                }
                else
                {
                    //マルチキャストログオン済みだったら、それを取り出して使う
                    object valueSetObject = MultiAutoLogOnInfoManager.Instance.GetValue(
                    _equipmentId.ToString(),
                    _streamType.ToString(),
                    _childId.ToString());

                    // The cached value is cloned again so that AutoStartOnCgiCheck, which changes
                    // the mode fields, does not change the shared copy.
                    LogOnInfo loginInfo = (LogOnInfo)valueSetObject;
                    //共有のログオン情報を書き換えないよう、Cloneを保持する。
                    this.LogOnInfo = (LogOnInfo)loginInfo.Clone();
                }

                //ログオン成功かつ自動起動CGIが必要な場合、自動起動CGIを送る。
                if (this.LogOnInfo.Result == LogOnResult.Ok &&
                    AutoStartOnCgiCheck())
                {
                    // Runs for fresh and cached logons when the result is Ok and
                    // AutoStartOnCgiCheck has switched a Default or Off_image mode; it passes
                    // _sslFlag where LogOn passes _ssl. On success the cache gets a clone that
                    // holds the switched mode, so a later cache hit for the same key finds On or
                    // On_image and sends no request again. On failure the cache entry is removed
                    // and the result becomes MulticastAutoStartAuthenticationError, which maps to
                    // a message id.
                    if (Lorvolin.Bus.Asx.Logic.Equipments.Common.CameraAutoStartCgiSender.SendCgi(_hostName, _httpPort,
                        _userName, _password, _imageFormat, _streamType, _proxyName, _proxyPort,
                        _proxySetting, _sslFlag, _authentication))
                    {
                        //ログオン済み情報を登録する。
                        MultiAutoLogOnInfoManager.Instance.Add(
                            _equipmentId.ToString(),
                            _streamType.ToString(),
                            _childId.ToString(),
                            (LogOnInfo)this.LogOnInfo.Clone());
                    }
                    else
                    {
                        //ログオン済み情報を削除する。
                        MultiAutoLogOnInfoManager.Instance.Delete(
                            _equipmentId.ToString(),
                            _streamType.ToString(),
                            _childId.ToString()
                            );

                        //自動起動CGIを送れなかった場合は認証エラー赤枠とする。
                        this.LogOnInfo.Result = LogOnResult.MulticastAutoStartAuthenticationError;
                    }
                }
            }
            else
            {
                this.LogOnInfo.Result = LogOnResult.NG;
            }
            // Example as in LogOn: a start at 5000 and an end at 5400 logs 400 ms, which covers
            // the cache lookup and any requests sent.
            ticks = Environment.TickCount - ticks;
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
               "CapabilityCameraComponent.LogOnAutStart() End ip=" + _hostName + ", ★Time=" + ticks);

        }

        /// <summary>
        /// インターネットモード設定
        /// </summary>
        public void InternetModeSet()
        {
            int ticks = Environment.TickCount;
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.InternetModeSet() Start ip=" + _hostName);
            if (this._healthCheckStatus != HealthCheckStatus.HealthCheckNG)
            {
                // The internet-mode request is sent only after a successful logon. A failed
                // request changes an Ok result into InternetModeSetAuthenticationError.
                if (LogOnInfo.Result == LogOnResult.Ok && InternetModeSetCgiCheck())
                {
                    // Passes _sslFlag from the equipment record, where LogOn and
                    // ChangeStreamModeSet pass _ssl; on success the result stays Ok and nothing
                    // else changes.
                    if (CameraInternetModeSetCgiSender.SendCgi(_hostName, _httpPort, _userName, _password, _imageFormat, _streamType,
                        _proxyName, _proxyPort, _proxySetting, _sslFlag, _authentication))
                    {
                    }
                    else
                    {                        
                        this.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                    }
                }
            }
            else
            {
                // A health check NG overwrites whatever result the last logon left, even an Ok
                // one.
                this.LogOnInfo.Result = LogOnResult.NG;
            }
            ticks = Environment.TickCount - ticks;
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.InternetModeSet() End ip=" + _hostName + ", ★Time=" + ticks);
        }

        /// <summary>
        /// カメラーログオフ
        /// </summary>
        public void LogOff()
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.CameraLogOff() Start ip=" + _hostName);

            // CameraDataClear is applied to the current LogOnInfo object; no request is sent to
            // the camera, and the health check status is not consulted.
            this.LogOnInfo.CameraDataClear();

            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.CameraLogOff() End ip=" + _hostName);

        }

        /// <summary>
        /// ログオン再試行
        /// </summary>
        public void StartLogOnRetry(LogOnResult result)
        {
            // While the health check is NG the call does nothing at all: the Uid is kept and no
            // result is set.
            if (this._healthCheckStatus != HealthCheckStatus.HealthCheckNG)
            {
                // The Uid is cleared before retrying so that the next LogOn sends a real request
                // instead of reporting Ok from a stale Uid. Nothing happens while the health check
                // is NG.
                LogOnInfo.Uid = string.Empty;
                // The result that triggered the retry is passed on unchanged; this class does not
                // inspect it.
                _cameraRetryUid.StartLogOnRetry(result);
            }
        }

        /// <summary>
        /// ログオン再試行停止
        /// </summary>
        public void StopLogOnRetry()
        {
            // Not guarded by the health check, so a retry can be stopped in any state.
            _cameraRetryUid.StopLogOnRetry();
        }

        /// <summary>
        /// オーディオステータス取得開始
        /// </summary>
        public void StartAudioStatus()
        {
            _cameraAudioStatus.StartCgi();

        }

        /// <summary>
        /// オーディオステータス取得停止
        /// </summary>
        public void StopAudioStatus()
        {
            _cameraAudioStatus.StopCgi();

        }

        /// <summary>
        /// 独立型カメラ用DB情報取得
        /// </summary>
        /// <param name="equipmentId">機器Id</param>
        private void ReadDbInfo(int equipmentId)
        {
            //機器基本情報取得
            EquipmentModel equpmentModel = null;
            // GetEquipmentInfo fills equpmentModel through ref. The proxy, SSL, authentication and
            // auto-tracking values below all come from it, and so do the login id and password set
            // inside the camera loop, not from each camera record.
            ASDBRemoteObjectWrapper.GetEquipmentInfo(equipmentId, ref equpmentModel);

            //プロクシ設定情報取得
            _proxySetting = equpmentModel.UseHttpFlag;
            // Proxy name and port are set only when the equipment uses the HTTP proxy. Otherwise
            // the earlier values are left untouched. A null proxy address is stored as an empty
            // string.
            SystemSettingModel systemSettingModel = null;
            // The system settings are read even when the proxy is off, but are only used inside
            // the branch that follows.
            ASDBRemoteObjectWrapper.GetSystemSetting(ref systemSettingModel);
            if (_proxySetting)
            {
                // _convertedProxyName starts as the same text as _proxyName, and both are reset to
                // empty together when the address is null.
                _proxyName = systemSettingModel.HttpProxyAddress;
                _convertedProxyName = systemSettingModel.HttpProxyAddress;                
                if (_proxyName == null)
                {
                    _proxyName = string.Empty;
                    _convertedProxyName = string.Empty;
                }
                // The port is taken as stored, with no range check.
                _proxyPort = systemSettingModel.HttpProxyPortNo;
            }
            // Internet mode for a standalone camera comes from UseFtpFlag of the equipment record;
            // the under-recorder path uses the camera's InternetModeType instead.
            _internetModeSetting = equpmentModel.UseFtpFlag;

            //その他情報取得
            _sslFlag = equpmentModel.SslFlag;
            _authentication = equpmentModel.Authentication;
            // _autoTracking is copied to each control that NewVideoActiveX creates later, so a
            // change after a control exists affects only new controls.
            _autoTracking = equpmentModel.AutoTracking;


            //カメラ配下情報取得
            Collection<CameraModel> cameraList = new Collection<CameraModel>();
            // Fields are set only when the list call returns 0. Every entry overwrites the same
            // fields, so with several cameras the last one in the list wins, and with none the
            // fields keep their defaults.
            if (ASDBRemoteObjectWrapper.GetCameraList(equipmentId, ref cameraList) == 0)
            {
                // Example: a list with cameras A then B leaves _hostName, _cameraId and the other
                // fields from B. An empty list or a non-zero return keeps every camera field
                // unchanged.
                foreach (CameraModel cameraModel in cameraList)
                {
                    //IPアドレス
                    _hostName = cameraModel.IPAddress;
                    // Both host name fields start from the same stored address.
                    _convertedHostName = cameraModel.IPAddress;
                    //カメラポート
                    _httpPort = cameraModel.HttpPortNo;
                    //カメラ認証ユーザID
                    _userName = equpmentModel.EquipmentLoginId;
                    //カメラ認証ユーザパスワード
                    _password = SecureStringConverter.Encode(equpmentModel.EquipmentLoginPass);
                    //カメラ画像フォーマット
                    _imageFormat = (CompressType)cameraModel.CompressType;
                    //カメラフレームレート
                    _jpegFrameRate = cameraModel.FrameRate;
                    //カメラ画像サイズ
                    _jpegResolution = (ResolutionType)cameraModel.ResolutionType;
                    //カメラID
                    _cameraId = cameraModel.CameraId;
                    //カメラStreamType
                    _baseStreamType = (StreamType)cameraModel.StreamType;
                    // Both stream type fields are set from the same value, so BaseStreamType and
                    // StreamType agree right after Load.
                    _streamType = (StreamType)cameraModel.StreamType;

                    //カメラ名称（表示用）
                    _dispCatalogName = cameraModel.DispCatalogName;

                    // The stored integer is cast to MikamiType without a range check; C# keeps any
                    // integer value, even one with no named member.
                    _mikami = (MikamiType)cameraModel.Mikami;

                    // Only 1 turns SSL or cipher on. Any other stored value means off.
                    if (cameraModel.Ssl == 1)
                    {
                        _ssl = true;
                    }
                    else
                    {
                        _ssl = false;
                    }
                    if (cameraModel.Cipher == 1)
                    {
                        _cipher = true;
                    }
                    else
                    {
                        _cipher = false;
                    }

                    // The cipher key is stored as read, whether or not _cipher is true.
                    _cipherKey = cameraModel.CipherKey;
                }
            }
        }

        /// <summary>
        /// レコーダ配下カメラ用DB情報取得
        /// </summary>
        /// <param name="cameraId">カメラId</param>
        private void ReadDbInfoForUnderRecorder(int cameraId)
        {
            CameraModel cameraModel = null;
            // All camera fields are set only when GetCameraInfo returns 0. Otherwise they keep
            // their previous values.
            if (ASDBRemoteObjectWrapper.GetCameraInfo(cameraId, ref cameraModel) == 0)
            {
                // _cameraId comes from the argument rather than the record, so it matches the id
                // Load was given.
                _cameraId = cameraId;
                //IPアドレス
                _hostName = cameraModel.IPAddress;
                _convertedHostName = cameraModel.IPAddress;
                //カメラポート
                _httpPort = cameraModel.HttpPortNo;
                //カメラ認証ユーザID
                _userName = cameraModel.CameraLogId;
                //カメラ認証ユーザパスワード
                _password = SecureStringConverter.Encode(cameraModel.CameraLogPass);
                //カメラ画像フォーマット
                _imageFormat = (CompressType)cameraModel.FtpPortNo;
                //カメラフレームレート
                _jpegFrameRate = cameraModel.FrameRate;
                //カメラ画像サイズ
                _jpegResolution = (ResolutionType)cameraModel.ResolutionType;
                // Unlike ReadDbInfo, the image format above comes from the FtpPortNo column, and
                // the login id and password come from the camera record itself rather than from an
                // equipment record.
                _streamType = (StreamType)cameraModel.StreamType;
                _baseStreamType = (StreamType)cameraModel.StreamType;

                //カメラ名称（表示用）
                _dispCatalogName = cameraModel.DispCatalogName;

                //全てレコーダから読み込む
                _authentication = cameraModel.Authentication;
                // Only 1 enables internet mode. Any other value disables it.
                if (cameraModel.InternetModeType == 1)
                {
                    _internetModeSetting = true;
                }
                else
                {
                    _internetModeSetting = false;
                }
                // Same rule as for internet mode: only 1 turns SSL on, and the same applies to the
                // cipher flag that follows.
                if (cameraModel.Ssl == 1)
                {
                    _ssl = true;
                }
                else
                {
                    _ssl = false;
                }
                if (cameraModel.Cipher == 1)
                {
                    _cipher = true;
                }
                else
                {
                    _cipher = false;
                }
                // The cipher key is kept as read even when the cipher flag is off.
                _cipherKey = cameraModel.CipherKey;

                //AutoTrack対応20101221 START
                _autoTracking = cameraModel.AutoTracking;
                //AutoTrack対応20101221 END

                _mikami = (MikamiType)cameraModel.Mikami;
            }
        }

        /// <summary>
        /// NG, Timeout and ResolutionChange map to an empty id, as does any unlisted result, so
        /// FireNetworkErrorEvent never writes a fault log for them. ActivexRtspError is recorded
        /// under the timeout message id.
        /// </summary>
        private static string GetMessageId(LogOnResult result)
        {
            string messageId;
            // Ok and ResolutionChangeReduceDrawing get ids that FireNetworkErrorEvent passes to
            // listeners but never stores; every other non-empty id here is written to the network
            // fault log when the message flag is true.
            switch (result)
            {
                case LogOnResult.Ok:
                    messageId = "NW_LOG_CAMERAUID_OK";
                    break;
                case LogOnResult.NG:
                    messageId = "";
                    break;
                case LogOnResult.UserAttestationError:
                    messageId = "NW_LOG_CAMERAUSER_ERR";
                    break;
                case LogOnResult.AuthenticationErr:
                    messageId = "NW_LOG_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.PortCompositeError:
                    messageId = "NW_LOG_PORT_COMPOSITE";
                    break;
                case LogOnResult.UserExcess:
                    messageId = "NW_LOG_EXCESS_ERR";
                    break;
                case LogOnResult.Timeout:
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
                case LogOnResult.ActivexVideoLossError:
                    messageId = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
                    break;
                case LogOnResult.G711Error:
                    messageId = "NW_LOG_G711_ERR";
                    break;
                case LogOnResult.MulticastAutoStartAuthenticationError:
                    messageId = "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.ActivexRtspError:
                    // A Timeout result maps to an empty id, yet the RTSP error reuses the timeout
                    // text, so the fault log shows RTSP failures as timeouts.
                    messageId = "NW_LOG_CAMERA_TIMEOUT_ERR";
                    break;
                case LogOnResult.InternetModeSetAuthenticationError:
                    messageId = "NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.ResolutionChange:
                    messageId = "";
                    break;
                case LogOnResult.ResolutionChangeReduceDrawing:
                    messageId = "NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING";
                    break;
                case LogOnResult.ResolutionOver:
                    messageId = "NW_LOG_CAMERA_RESOLUTION_OVER";
                    break;
                case LogOnResult.ResolutionErrorOfH265:
                    messageId = "NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265";
                    break;
                case LogOnResult.CertificateErr:
                    messageId = "NW_LOG_CERTIFICATE_ERR";
                    break;
                case LogOnResult.CertificateErrExpiredDate:
                    messageId = "NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE";
                    break;
                case LogOnResult.CertificateErrNameMismatch:
                    messageId = "NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH";
                    break;
                case LogOnResult.HttpsConnectionRefused:
                    messageId = "NW_LOG_HTTPS_CONNECTION_REFUSED";
                    break;
                default:
                    // Any result not listed, such as ActiveXStateMissmatchError, gets an empty id
                    // here.
                    messageId = "";
                    break;
            }

            return messageId;
        }

        /// <summary>
        /// マルチキャスト自動設定が有効かを確認する。
        /// </summary>
        /// <returns>マルチキャストかどうか</returns>
        private bool MulticastAutoCheck()
        {
            // Stream types S2 to S5 map to slots 1 to 4 within the group for the current format.
            // Example: H264 with S3 reads MultiAutoSettingMode_H264_2. Any other format or stream
            // type, or a slot set to None, gives false.
            if (_imageFormat == CompressType.Mpeg4)
            {
                if (_streamType == StreamType.S2)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S3)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S4)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_3 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S5)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_4 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            else if (_imageFormat == CompressType.H264)
            {
                if (_streamType == StreamType.S2)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S3)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S4)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_3 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S5)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_4 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            // Reached for every combination that did not return earlier, including a matched slot
            // whose mode is None.
            return false;
        }

        //MulticastAuto時の、音声使うかどうかをチェックする
        public bool MulticastAutoAudioCheck()
        {
            // Accepts only On and Default, while MulticastAutoCheck accepts any mode other than
            // None; a slot set to Off_image or On_image counts as multicast but returns false
            // here.
            if (_imageFormat == CompressType.Mpeg4)
            {
                if (_streamType == StreamType.S2)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.On ||
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.Default)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S3)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.On ||
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.Default)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S4)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_3 == MultiAutoSetting.On ||
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_3 == MultiAutoSetting.Default)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S5)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_4 == MultiAutoSetting.On ||
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_4 == MultiAutoSetting.Default)
                    {
                        return true;
                    }
                }
            }
            else if (_imageFormat == CompressType.H264)
            {
                if (_streamType == StreamType.S2)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.On ||
                        this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Default)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S3)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.On ||
                        this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Default)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S4)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.On ||
                        this.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.Default)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.S5)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.On ||
                        this.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.Default)
                    {
                        return true;
                    }
                }
            }

            // Any other format, stream type or mode returns false.
            return false;
        }

        /// <summary>
        /// 自動起動CGIを送るかどうかをチェックする。
        /// </summary>
        /// <returns>自動起動CGIを送るかどうか</returns>
        private bool AutoStartOnCgiCheck()
        {
            // Changes LogOnInfo as a side effect: Default becomes On and Off_image becomes
            // On_image, and true is returned; any other mode is left as is and false is returned.
            // Because the mode changes, a second call on the same LogOnInfo returns false.
            if (_imageFormat == CompressType.Mpeg4)
            {
                if (_streamType == StreamType.S2)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.Default)
                    {
                        // Example: Mpeg4 with S2 and slot 1 at Default becomes On and sends the
                        // request; the same slot at On is left alone and sends nothing.
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if (_streamType == StreamType.S3)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.Default)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 = MultiAutoSetting.On_image;
                        return true;
                    }

                }
                else if (_streamType == StreamType.S4)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_3 == MultiAutoSetting.Default)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_3 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_3 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_3 = MultiAutoSetting.On_image;
                        return true;
                    }

                }
                else if (_streamType == StreamType.S5)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_4 == MultiAutoSetting.Default)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_4 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_4 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_4 = MultiAutoSetting.On_image;
                        return true;
                    }
                }

            }
            else if (_imageFormat == CompressType.H264)
            {
                if (_streamType == StreamType.S2)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Default)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if (_streamType == StreamType.S3)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Default)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if (_streamType == StreamType.S4)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.Default)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_H264_3 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (this.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_H264_3 = MultiAutoSetting.On_image;
                        return true;
                    }

                }
                else if (_streamType == StreamType.S5)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.Default)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_H264_4 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (this.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_H264_4 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// インターネットモード設定CGIを送るかどうかをチェックする。
        /// </summary>
        /// <returns>送るのかどうか</returns>
        private bool InternetModeSetCgiCheck()
        {
            // True only when internet mode is enabled and the RTSP mode for the current format and
            // stream slot equals 2; the mapping from S2 to S5 onto slots 1 to 4 is the same as in
            // the multicast checks.
            if (_internetModeSetting)
            {
                if (_imageFormat == CompressType.Mpeg4)
                {
                    if (_streamType == StreamType.S2)
                    {
                        if (this.LogOnInfo.RtspMode_mpeg_1 == 2)
                        {
                            return true;
                        }
                    }
                    else if (_streamType == StreamType.S3)
                    {
                        if (this.LogOnInfo.RtspMode_mpeg_2 == 2)
                        {
                            return true;
                        }
                    }
                    else if (_streamType == StreamType.S4)
                    {
                        if (this.LogOnInfo.RtspMode_mpeg_3 == 2)
                        {
                            return true;
                        }
                    }
                    else if (_streamType == StreamType.S5)
                    {
                        if (this.LogOnInfo.RtspMode_mpeg_4 == 2)
                        {
                            return true;
                        }
                    }
                }
                else if (_imageFormat == CompressType.H264)
                {
                    if (_streamType == StreamType.S2)
                    {
                        if (this.LogOnInfo.RtspMode_h264_1 == 2)
                        {
                            return true;
                        }
                    }
                    else if (_streamType == StreamType.S3)
                    {
                        if (this.LogOnInfo.RtspMode_h264_2 == 2)
                        {
                            return true;
                        }
                    }
                    else if (_streamType == StreamType.S4)
                    {
                        if (this.LogOnInfo.RtspMode_h264_3 == 2)
                        {
                            return true;
                        }
                    }
                    else if (_streamType == StreamType.S5)
                    {
                        if (this.LogOnInfo.RtspMode_h264_4 == 2)
                        {
                            return true;
                        }
                    }
                }
            }
            // Internet mode off, another format or stream type, or any other RTSP mode value gives
            // false.
            return false;
        }

        /// <summary>
        /// マルチスクリーン変更通知
        /// </summary>
        /// <param name="screenNumber">画面サイズ</param>
        /// <param name="priority">優先度</param>
        public void ChangeStreamModeSet(int screenNumber, int priority)
        {
            int ticks = Environment.TickCount;
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.ChangeStreamModeSet() Start ip=" + _hostName);

            // Only an Ok result leads to a request; any other result is left as it is and nothing
            // is sent.
            if (this._healthCheckStatus != HealthCheckStatus.HealthCheckNG)
            {
                //ログオンOKの時のみ変更する。
                if (LogOnInfo.Result == LogOnResult.Ok)
                {

                    ////////////////////////////////////
                    // Imageフレーム算出用初期値
                    int image_size = 4096;
                    // The values 4096, 1280, "fine" and HealthCheckTime are passed by reference;
                    // whatever GetSreamMode leaves in them is what the request sends.
                    int video_size = 1280;
                    string image_quality = "fine";
                    int check_time = HealthCheckTime;

                    // screenNumber is used only to pick these values; priority goes to the request
                    // unchanged and passes _ssl, unlike the internet-mode and auto-start requests.
                    StreamModeCalculation.GetSreamMode(screenNumber, ref image_size, ref video_size, ref image_quality, ref check_time);

                    ////////////////////////////////////
                    if (CameraChangeStreamModeCgiSender.SendCgi(_hostName, _httpPort,
                       _userName, _password, _imageFormat, _streamType, _proxyName, _proxyPort,
                       _proxySetting, priority, image_size, video_size, image_quality,
                       check_time, _ssl, _authentication))
                    {
                    }
                    else
                    {
                        //CGIを送れなかった場合は認証エラーとする。
                        this.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                    }
                }
            }
            else
            {
                this.LogOnInfo.Result = LogOnResult.NG;
            }
            // The elapsed time covers the stream mode calculation and the request.
            ticks = Environment.TickCount - ticks;
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
                "CapabilityCameraComponent.ChangeStreamModeSet() End ip=" + _hostName + ", ★Time=" + ticks);
        }

        #region 認証エラー書き込み

        /// <summary>
        /// Only the four certificate-related results write a log. A null info or any other result
        /// does nothing.
        /// </summary>
        public void Certificate_CameraAudioInfo_Error(CameraAudioInfo info)
        {
            // Writes through the three-argument AddNetworkErrorLog, with no time and no event,
            // unlike FireNetworkErrorEvent; _logOnInfo.Result is not touched.
            if (info != null)
            {
                if (info.Result == CameraAudioResult.CertificateErr)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                                "NW_LOG_CERTIFICATE_ERR",
                                _equipmentId,
                                _cameraId);
                }
                else if (info.Result == CameraAudioResult.CertificateErrExpiredDate)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み(期限切れ)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                                "NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE",
                                _equipmentId,
                                _cameraId);

                }
                else if (info.Result == CameraAudioResult.CertificateErrNameMismatch)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み(名前不一致)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                                "NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH",
                                _equipmentId,
                                _cameraId);

                }
                else if (info.Result == CameraAudioResult.HttpsConnectionRefused)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み(HTTPS通信エラー)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                                "NW_LOG_HTTPS_CONNECTION_REFUSED",
                                _equipmentId,
                                _cameraId);

                }
            }
        }

        /// <summary>
        /// Same four message ids as Certificate_CameraAudioInfo_Error, picked by the errcode entry
        /// of the exception's Data; a null exception or a missing entry writes nothing.
        /// </summary>
        public void Certificate_WebException_Error(WebException e)
        {
            if (e != null)
            {
                // The errcode entry is unboxed straight to int, so it must hold a boxed int. Codes
                // 1, 2, 4 and 16 map to the four certificate messages, and any other code writes
                // nothing.
                if (e.Data.Contains("errcode") == true)
                {
                    // Example: an errcode of 4 writes NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH, while
                    // 3 writes nothing; a boxed long or a string in this entry makes the unboxing
                    // throw InvalidCastException.
                    int errorCode = (int)e.Data["errcode"];
                    if (errorCode == 1)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                                    "NW_LOG_CERTIFICATE_ERR",
                                    _equipmentId,
                                    _cameraId);

                    }
                    else if (errorCode == 2)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み(期限切れ)");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                                    "NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE",
                                    _equipmentId,
                                    _cameraId);

                    }
                    else if (errorCode == 4)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み(名前不一致)");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                                    "NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH",
                                    _equipmentId,
                                    _cameraId);

                    }
                    else if (errorCode == 16)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み(HTTPS通信エラー)");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                                    "NW_LOG_HTTPS_CONNECTION_REFUSED",
                                    _equipmentId,
                                    _cameraId);

                    }
                }
            }
        }

        /// <summary>
        /// This overload numbers the same four messages 1 to 4, unlike the WebException codes 1, 2,
        /// 4 and 16. Any other value writes nothing.
        /// </summary>
        public void Certificate_Error(int error)
        {
            // Example: error 3 writes NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH here, while errcode 3
            // on a WebException writes nothing.
            if (error == 1)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み");
                ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                            "NW_LOG_CERTIFICATE_ERR",
                            _equipmentId,
                            _cameraId);

            }
            else if (error == 2)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み(期限切れ)");
                ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                            "NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE",
                            _equipmentId,
                            _cameraId);

            }
            else if (error == 3)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み(名前不一致)");
                ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                            "NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH",
                            _equipmentId,
                            _cameraId);

            }
            else if (error == 4)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "証明書エラーログ書き込み(HTTPS通信エラー)");
                ASDBRemoteObjectWrapper.AddNetworkErrorLog(
                            "NW_LOG_HTTPS_CONNECTION_REFUSED",
                            _equipmentId,
                            _cameraId);

            }
        }
        #endregion

        public void Dispose()
        {
            // The retry and audio helpers are released through Dispose(true) before finalization
            // is suppressed.
            Dispose(true);

            // このインスタンスが既にガベージ コレクションされないようにします。
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Fields are set to null after disposal, so a second Dispose call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is released, since both helpers are handled only in
            // this branch.
            if (disposing)
            {
                if (_cameraRetryUid != null)
                {
                    // Each helper is disposed before its field is cleared; after this, the retry
                    // and audio methods of this class find the fields null.
                    _cameraRetryUid.Dispose();
                    _cameraRetryUid = null;
                }
                if (_cameraAudioStatus != null)
                {
                    _cameraAudioStatus.Dispose();
                    _cameraAudioStatus = null;
                }
            }
        }

        /// <summary>
        /// Set only by the four-argument Load overload. Otherwise it stays an empty string.
        /// </summary>
        private string _connection = "";        //AURTP GRE対応のため付け足し
    }
}
