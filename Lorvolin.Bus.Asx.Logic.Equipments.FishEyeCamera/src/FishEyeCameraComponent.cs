/*
 * Manages one fisheye network camera, either standalone or under a recorder. It loads connection
 * and channel settings from the database and registry, creates the video controls, and turns their
 * error codes into log-on results, database logs and network error events. Load must run first,
 * because it fills the per-channel EncoderChInfo and MicComponent dictionaries that every channel
 * lookup, the log-on methods and the error handler depend on. activeX_Err sets a channel's
 * LogOnInfo.Result and then calls FireNetworkErrorEvent, which maps that result to a log ID
 * through GetMessageId. The log-on, auto-start, internet-mode and stream-mode methods send camera
 * CGIs only while the health check is not NG. SetFishEyeCrop configures the dewarp crops by trying
 * a registered position, then a preset, then a default for each of four crops.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    using ImageCompressType = Lorvolin.Bus.Asx.Logic.Equipments.CompressType;

    /// <summary>
    /// Equipment component for a fisheye camera. It keeps per-channel state in two dictionaries
    /// keyed by channel number and per-camera error timestamps in two more, and it implements
    /// IDisposable to stop each channel's retry and audio-status helpers.
    /// </summary>
    public class FishEyeCameraComponent : IndependEquipment, IDisposable
    {
        #region 定数

        /// <summary>
        /// Error code from the video control. It is handled in the same case as UNIPORT_SAME, and
        /// both set PortCompositeError, which GetMessageId maps to the port-composite network log.
        /// </summary>
        private const int MULTIPORT_SAME = 35; //モニター側での設定のみ同様のイベント
        /// <summary>
        /// Shares its case with MULTIPORT_SAME in activeX_Err, so the two codes cannot be told
        /// apart once they reach the event.
        /// </summary>
        private const int UNIPORT_SAME = 36; //カメラ側、モニター側、両方での設定同様のイベント
        #region 解像度変更系
        /// <summary>
        /// Both resolution-change codes fall into one case in activeX_Err. The result is
        /// ResolutionChange, or ResolutionChangeReduceDrawing when the decoded size check passes
        /// and the size differs from the last one seen.
        /// </summary>
        private const int RESOLUTION_CHANGE = 901; //解像度変更
        private const int RESOLUTION_CHANGE_FROM_FISHEYE = 902;//魚眼カメラから通知された解像度変更
        /// <summary>
        /// Results in ResolutionErrorOfH265 for H.265 channels and ResolutionOver for any other
        /// format. The event is fired without a message, so no database log is written.
        /// </summary>
        private const int RESOLUTION_OVER = 911; //解像度上限超えた

        /// <summary>
        /// Converts the degree values read from the panorama settings into the radians that the
        /// control's panorama properties take. For example, 90 × this factor gives about 1.5708.
        /// </summary>
        private readonly double DEGREE_TO_RAD = 0.017453292519943295; // π/180
        /// <summary>
        /// Together with the maximum on the next line, this gives the range −π..π for the
        /// single-panorama start angle. After FishEyeLimitAngle truncates the limits, the range is
        /// −3.14159..3.14159.
        /// </summary>
        private readonly double FISHEYE_PANORAMA_START_ANGLE_MIN = -1 * Math.PI;
        private readonly double FISHEYE_PANORAMA_START_ANGLE_MAX = Math.PI;
        /// <summary>
        /// Lower bound of the double-panorama start angle, paired with the 2π maximum on the next
        /// line. The two are passed together to FishEyeLimitAngle in SetFishEyeCrop.
        /// </summary>
        private readonly double FISHEYE_WPANORAMA_START_ANGLE_MIN;
        private readonly double FISHEYE_WPANORAMA_START_ANGLE_MAX = 2 * Math.PI;
        /// <summary>
        /// The single-panorama vertical position is clamped to ±20°. In radians that is
        /// ±0.3490658…, which truncates to ±0.34906 in FishEyeLimitAngle.
        /// </summary>
        private readonly double FISHEYE_PANORAMA_UPDOWN_MIN = -20 * (Math.PI / 180); //-20
        private readonly double FISHEYE_PANORAMA_UPDOWN_MAX = 20 * (Math.PI / 180); //+20
        /// <summary>
        /// The double-panorama vertical range is 10°..80°, which is 0.17453..1.39626 rad after
        /// truncation to five decimals.
        /// </summary>
        private readonly double FISHEYE_WPANORAMA_UPDOWN_MIN = 10 * (Math.PI / 180); //10
        private readonly double FISHEYE_WPANORAMA_UPDOWN_MAX = 80 * (Math.PI / 180); //80
        #endregion



        #region エラー
        /// <summary>
        /// Sets the result to NG and fires CameraPortComposite with a message. Because NG maps to
        /// an empty log ID, no database log is written, but the event still reaches listeners.
        /// </summary>
        private const int KEEPALIVE_LOST = 2011; // KEEPALIVEロスト回数
        /// <summary>
        /// Throttled per camera through _activexErrorTime, so a single occurrence changes nothing.
        /// Only a repeat within 75 seconds sets Timeout and fires the event.
        /// </summary>
        private const int CAMCONNECT_LOST = 2012; // カメラ接続ロスト回数
        /// <summary>
        /// Handled by clearing the displayed image. The log-on result is not changed and no event
        /// is fired.
        /// </summary>
        private const int ERR_HTTP_START = 2013; // カメラ接続要求失敗回数
        /// <summary>
        /// Sets ActivexVideoLossError. Whether a database log is written depends on
        /// CheckFirstVideoLossError, which suppresses repeats within VideoLossInterval × 3 seconds.
        /// </summary>
        private const int ERR_VIDEO_LOSS = 2021;// 画像の受信をひと回り検出できなかったことを通知する


        // MP4 Alert
        private const int PC_MOR_FINISH_STUDY = 9010;//CALLBACK_MOTION_RECOGNITION_FINISH_STUDY 学習停止中（完成された時はSTILLSTOPという扱いになっている）
        /// <summary>
        /// Both motion-recognition codes rewrite PCMORLinestep on the control before their study
        /// event is fired. The value is either the per-camera learning time or a built-in default.
        /// </summary>
        private const int PC_MOR_INITIALIZE_STUDY = 9011;//CALLBACK_MOTION_RECOGNITION_INITIALIZE_STUDY 学習開始中（再学習した時はSTILLSTOPという扱いになっている）
        #endregion
        /// <summary>
        /// ActiveX側の描画停止を検知するエラー
        /// </summary>
        #region activeX
        private const int ERR_ELE_ZOOM_9021 = 9021;
        /// <summary>
        /// 9022 lifts the draw-rate limit by calling SetMaxDrawRate(0). 9021 has a case of its own
        /// that does nothing.
        /// </summary>
        private const int ERR_ELE_ZOOM_9022 = 9022; //電子ズーム時8193x1152限界で描画停止
        /// <summary>
        /// The only 13xxx code that changes the log-on result and fires an event. It fires
        /// UnicastCameraPortComposite without a message.
        /// </summary>
        public const int ACTIVEX_STATE_ERR = 13000;                     /** CALLBACK_NOTIFY_STATUS_ERR_ACTIVEX_STATE ActiveXの状態がInitializeじゃないのでAsmobileの仕様上Asm305を終了させるエラー */
        /// <summary>
        /// From here through 13306, each code only writes an error-level log line with the camera's
        /// host name. None of them changes the log-on result or fires an event.
        /// </summary>
        public const int ACTIVEX_CREATE_PIN_ERR = 13001;                /** CALLBACK_NOTIFY_STATUS_ERR_CREATE_PIN Create()関数の中でPinを生成、接続中にエラー発生 */
        public const int ACTIVEX_FILTER_SET_ERR = 13002;                /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_SET コンストラクタ内でFilterを生成、Palyback Filterに情報をセットした際にエラー発生 */
        public const int ACTIVEX_FILTER_CONF_ERR = 13003;               /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_CONF コンストラクタ内でFilterを生成、Palyback Filterの生成中にエラー発生 */
        public const int ACTIVEX_FILTER_CONNECT_ERR = 13004;            /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_CONNECT ActiveX内部にてCreate()関数で生成したFilter間の接続に失敗 */
        public const int ACTIVEX_FILTER_RUN_ERR = 13005;                /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_RUN CreateFilter()処理中、m_pMediaControl->Run()に失敗 */
        public const int ACTIVEX_MEDIA_CONTROL_RUN_ERR = 13006;         /** CALLBACK_NOTIFY_STATUS_ERR_MEDIA_CONTROL_RUN StartReceive()関数でのm_pMediaControl->Run()に失敗 */
        public const int ACTIVEX_FILTER_STOP_ERR = 13200;               /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_STOP ActiveX内部の接続中のFilter間にてmediaFilter->Stop()に失敗 */
        public const int ACTIVEX_MEDIA_CONTROL_STOP_ERR = 13201;        /** CALLBACK_NOTIFY_STATUS_ERR_MEDIA_CONTROL_STOP StopReceive()関数でのm_pMediaControl->Stop()に失敗 */
        public const int ACTIVEX_FILTER_RELEASE_ERR = 13202;            /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_RELEASE Destroy()関数内でのReleaseFilterに失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13203 = 13203;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_RTP_RECEIVER_RECEIVER_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13204 = 13204;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_RTSP_RECEIVER_RECEIVER_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13205 = 13205;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H264RPH_H264RPH1_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13206 = 13206;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H264RPH_H264RPH2_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13207 = 13207;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H264DEC_DECODER1_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13208 = 13208;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H264DEC_DECODER2_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13209 = 13209;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H265DEC_DECODER1_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13210 = 13210;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H265DEC_DECODER2_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13211 = 13211;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_PLAYBACK_PLAYBACK1_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13212 = 13212;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_PLAYBACK_PLAYBACK2_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13213 = 13213;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_SAMPLEGRABBER1_SAMPLEGRABBER1_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13214 = 13214;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_SAMPLEGRABBER2_SAMPLEGRABBER2_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_13215 = 13215;          /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_RENDER_RENDER_DISCONNECT ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216 = 13216; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_RTP_RECEIVER_RECEIVER_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217 = 13217; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_RTSP_RECEIVER_RECEIVER_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218 = 13218; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H264RPH_H264RPH1_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219 = 13219; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H264RPH_H264RPH2_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220 = 13220; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H264DEC_DECODER1_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221 = 13221; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H264DEC_DECODER2_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222 = 13222; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H265DEC_DECODER1_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223 = 13223; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_H265DEC_DECODER2_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224 = 13224; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_PLAYBACK_PLAYBACK1_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225 = 13225; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_PLAYBACK_PLAYBACK2_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226 = 13226; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_SAMPLEGRABBER1_SAMPLEGRABBER1_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227 = 13227; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_SAMPLEGRABBER2_SAMPLEGRABBER2_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228 = 13228; /** CALLBACK_NOTIFY_STATUS_ERR_FILTER_RENDER_RENDER_DISCONNECT_NOT_STOP ActiveX内部にてCreate()関数で生成したFilter間の切断に失敗 */
        public const int ACTIVEX_REMOVE_FILTER_ERR_13300 = 13300;       /** CALLBACK_NOTIFY_STATUS_ERR_DESTROY_RTP_RECEIVER ActiveXのDestroy()関数内のReleaseFilterでエラー発生した。（RTPの解放に失敗） */
        public const int ACTIVEX_REMOVE_FILTER_ERR_13301 = 13301;       /** CALLBACK_NOTIFY_STATUS_ERR_DESTROY_RTSP_RECEIVER ActiveXのDestroy()関数内のReleaseFilterでエラー発生した。（RTPSの解放に失敗） */
        public const int ACTIVEX_REMOVE_FILTER_ERR_13302 = 13302;       /** CALLBACK_NOTIFY_STATUS_ERR_DESTROY_H264RTPRPH ActiveXのDestroy()関数内のReleaseFilterでエラー発生した。（H264RTPRPHの解放に失敗） */
        public const int ACTIVEX_REMOVE_FILTER_ERR_13303 = 13303;       /** CALLBACK_NOTIFY_STATUS_ERR_DESTROY_H264DECODE ActiveXのDestroy()関数内のReleaseFilterでエラー発生した。（H264DECODEの解放に失敗） */
        public const int ACTIVEX_REMOVE_FILTER_ERR_13304 = 13304;       /** CALLBACK_NOTIFY_STATUS_ERR_DESTROY_H265DECODE ActiveXのDestroy()関数内のReleaseFilterでエラー発生した。（H265DECODEの解放に失敗） */
        public const int ACTIVEX_REMOVE_FILTER_ERR_13305 = 13305;       /** CALLBACK_NOTIFY_STATUS_ERR_DESTROY_PLAYBACK ActiveXのDestroy()関数内のReleaseFilterでエラー発生した。（Playbackの解放に失敗） */
        public const int ACTIVEX_REMOVE_FILTER_ERR_13306 = 13306;       /** CALLBACK_NOTIFY_STATUS_ERR_DESTROY_SAMPLEGRABBER ActiveXのDestroy()関数内のReleaseFilterでエラー発生した。（SampleGrabberの解放に失敗） */
        #endregion
        #region Network Mic
        /// <summary>
        /// Network-mic codes. 8001 is only logged. 8051 raises a mic hardware error when
        /// BFDecodeErrorEnable is nonzero. 8100 fires NetworkMicBufferUnderFlow without a message.
        /// </summary>
        private const int ERR_NETWORK_MIC_8001 = 8001;  // BF Begin Decode Err
        private const int ERR_NETWORK_MIC_8051 = 8051;  // BF Decode Err
        private const int ERR_NETWORK_MIC_8100 = 8100;        // BF Buffer Under Flow
        #endregion
        // Decode Err
        private const int ERR_DECODE = 2200; // デコードエラー発生回数
        // G711-Decode State
        private const int ERR_VOICE_FORMAT_CHANGE_G726 = 2601;      // G726音声切り替わり発生
        /// <summary>
        /// The three voice-format codes share one case. It fires CameraAudioFormatChangeError
        /// without a message and leaves the log-on result as it was.
        /// </summary>
        private const int ERR_VOICE_FORMAT_CHANGE_AAC = 2602;        // AAC音声切り替わり発生
        private const int ERR_VOICE_FORMAT_CHANGE_MCDA = 2603;     // MPEG-4 AAC-LC音声切り替わり発生
        /// <summary>
        /// The four decode error codes 5001 to 5004 are only logged at error level with their
        /// numeric code. They have no visible effect beyond the log line.
        /// </summary>
        public const int DECODE_ERR_5001 = 5001; // バッファ不足
        public const int DECODE_ERR_5002 = 5002; // 連続要求失敗
        public const int DECODE_ERR_5003 = 5003; // 連続デコード失敗
        public const int DECODE_ERR_5004 = 5004; // FILTER中断
        /// <summary>
        /// Logged only. The buffer-underflow and decoder-switch codes change no state.
        /// </summary>
        public const int BUFFER_UNDERFLOW = 5106; // バッファアンダーフロー
        public const int CHANGE_QSVtoIPP = 5107; // QSVからIPPへデコーダー切り替わり

        // RTSPエラー
        private const int ERR_RTSP_3001 = 3001; // Error_Initialize_GetCapSocket
        /// <summary>
        /// All eight RTSP codes share one case in activeX_Err. They set ActivexRtspError, which
        /// GetMessageId maps to the camera timeout log ID.
        /// </summary>
        private const int ERR_RTSP_3002 = 3002; // Error_Initialize_CreateSocket_0
        private const int ERR_RTSP_3003 = 3003; // Error_Initialize_BufferAlloc
        private const int ERR_RTSP_3004 = 3004; // Error_Initialize_HeapAlloc
        private const int ERR_RTSP_3005 = 3005; // Error_Initialize_GetDescribe
        private const int ERR_RTSP_3006 = 3006; // Error_Initialize_SdpAnalize
        private const int ERR_RTSP_3007 = 3007; // Error_Initialize_MakeSetupUrlList
        private const int ERR_RTSP_3008 = 3008; // Error_Initialize_CouldnotSetup
        // 魚眼エラー
        private const int ERR_FISHEYE_7100 = 7100; // 魚眼1/4PTZ
        /// <summary>
        /// The 7100–7111 codes are treated as one group. Each re-runs SetFishEyeCrop without the
        /// saved crop positions and with VMDAreaMax reset.
        /// </summary>
        private const int ERR_FISHEYE_7101 = 7101; // 魚眼2/4PTZ
        private const int ERR_FISHEYE_7102 = 7102; // 魚眼3/4PTZ
        private const int ERR_FISHEYE_7108 = 7108; // 魚眼4S 1/4PTZ
        private const int ERR_FISHEYE_7110 = 7110; // 魚眼4S 2/4PTZ
        private const int ERR_FISHEYE_7111 = 7111; // 魚眼4S 3/4PTZ
        /// <summary>
        /// Handled apart from the PTZ group. The crop is rebuilt from the current crop positions
        /// and VMDAreaMax is left alone.
        /// </summary>
        private const int ERR_FISHEYE_7120 = 7120; // 魚眼Panorama
        /// <summary>
        /// The crop type is first forced to 0, then the crop is rebuilt with VMDAreaMax reset.
        /// </summary>
        private const int ERR_FISHEYE_7151 = 7151; // 魚眼WPanorama

        /// <summary>
        /// Fires CameraPerformanceLimitZoom. 7601 also lifts the draw-rate limit before firing the
        /// matching release event.
        /// </summary>
        private const int ERR_FISHEYE_7600 = 7600;
        private const int ERR_FISHEYE_7601 = 7601;

        /// <summary>
        /// Besides its public use, this value seeds decRate in ChangeStreamModeSet before
        /// StreamModeCalculation can overwrite it.
        /// </summary>
        public const int HealthCheckTime = 30;
        public const int HttpTimeout = 15;
        /// <summary>
        /// Holds the last CAMCONNECT_LOST time per camera ID, used to detect repeats within 75
        /// seconds. Entries are added or overwritten but not removed in this class.
        /// </summary>
        private Dictionary<int, DateTime> _activexErrorTime = new Dictionary<int, DateTime>();
        /// <summary>
        /// Holds the last video-loss time per camera ID for CheckFirstVideoLossError. As with the
        /// connection-loss table, entries are only added or updated here.
        /// </summary>
        private Dictionary<int, DateTime> _activexVideoLossErrorTime = new Dictionary<int, DateTime>();

        #endregion


        #region フィールド

        /// <summary>
        /// Filled by ReadDbInfo, keyed by channel ID, or by ReadDbInfoForUnderRecorder, keyed by
        /// ChannelId. Because Dictionary.Add throws on a duplicate key, running Load twice for the
        /// same channel throws ArgumentException.
        /// </summary>
        private Dictionary<int, EncoderChInfo> _encoderChInfoDictionary = new Dictionary<int, EncoderChInfo>();
        /// <summary>
        /// Uses the same keys as the encoder dictionary, one MicComponent per channel. Dispose
        /// clears it and sets it to null.
        /// </summary>
        private Dictionary<int, MicComponent> _micInfo = new Dictionary<int, MicComponent>();

        /// <summary>
        /// Plain storage exposed through SDStreamStatus1. The class itself neither reads nor
        /// updates it.
        /// </summary>
        private int _SDStreamStatus1 = 0; //音声
        private int _SDStreamStatus2 = 0;
        /// <summary>
        /// Refreshed from the registry on every Load. Any nonzero registry value becomes true
        /// through Convert.ToBoolean.
        /// </summary>
        private bool _audioSetting = false;

        /// <summary>
        /// Read on every Load. activeX_Err inspects the decoded size only when this is greater than
        /// 0, so any positive registry value enables the check.
        /// </summary>
        private int _performanceLimitMessage = 0; //描画性能超過時メッセージ出力ON/OFF(0=出力しない, 1=出力する)
        /// <summary>
        /// Holds the larger raw image dimension from the last resolution change that ran the size
        /// check. It is compared so that the same size does not raise the reduced-drawing result
        /// twice.
        /// </summary>
        private int _resolutionChangeSize = 0; //直近の解像度
        private string _connection = "";
        #endregion


        #region プロパティ

        /// <summary>
        /// 音声カメラ情報
        /// </summary>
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

        /// <summary>
        /// エンコーダー・チャンネル情報辞書
        /// キーはEncoderChInfo.EncoderChIdで、DBから読込み時の識別子（0～）
        /// </summary>
        public Dictionary<int, EncoderChInfo> EncoderChDictionary
        {
            // Returns the live dictionary, not a copy. Entries added or removed by callers change
            // what activeX_Err and the certificate methods find.
            get { return _encoderChInfoDictionary; }
        }

        public bool AudioSetting
        {
            get
            {
                // There is no setter. The value changes only when Load reads the registry again.
                return _audioSetting;
            }
        }

        public EquipmentType EquipmentType
        {
            get { return _equipmentType; }
        }

        /// <summary>
        /// ネットワークマイク
        /// </summary>
        public Dictionary<int, MicComponent> MicInfo
        {
            get
            {
                return _micInfo;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 機器の情報をDBから読み込む
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="equipmentType">equipmentType</param>
        /// <param name="version">version</param>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // The string comparison is exact. Anything other than "True" loads the camera as one
            // under a recorder, with the parent equipment ID.
            if (equipmentType.GetInfo("IndependenceType") == "True")
            {
                //独立カメラ
                base.Load( id, equipmentType, version );
                // Standalone cameras read their data with the equipment ID itself. The channel
                // filter in ReadDbInfo decides which camera rows become channels.
                ReadDbInfo( id );
            }
            else
            {
                // レコーダー配下
                base.Load(EquipmentManager.GetParentEquipmentId(id), equipmentType, version, "Camera", id);
                // Under a recorder, the base class is loaded with the parent equipment's ID. The
                // camera's own ID is still passed to ReadDbInfoForUnderRecorder to read its single
                // camera row.
                ReadDbInfoForUnderRecorder( id );
            }


            // The registry values are read after the DB load and overwrite the fields on every
            // Load.
            _audioSetting =
                 Convert.ToBoolean(RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));

            //描画性能超過時メッセージ出力ON/OFF(0=出力しない, 1=出力する)
            _performanceLimitMessage =
                RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "PerformanceLimitMessage");
        }

        /// <summary>
        /// Overload that also records a connection string. Everything else is left to the
        /// three-argument Load.
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version, string connection)
        {
            // The connection is stored before delegating, so it is already set while Load runs.
            this._connection = connection;
            // Calls the three-argument Load, which chooses between the standalone path and the
            // recorder path.
            Load(id, equipmentType, version);
        }

        /// <summary>
        /// 新しいActiveXを作成
        /// </summary>
        /// <returns>設定済みのActiveX</returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // NewControl is expected to return a WebMediaActiveX. Any other type makes this cast
            // throw InvalidCastException before anything is configured.
            WebMediaActiveX activeX = (WebMediaActiveX)this._equipmentType.NewControl(type);
            // The equipment and camera IDs are stored on the control itself. activeX_Err later
            // reads CameraId from the sender for the motion-recognition lookups.
            activeX.EquipmentId = _equipmentId;
            activeX.CameraId = cameraId;

            // Debug mode 2 overrides the registry display settings. Any other mode value uses the
            // two ImageInfoDisplay registry entries.
            if (ConstantManager.Instance.GetAsInt("WebVideoDebugMode") == 2)
            {
                // Because this branch runs only when the mode is 2, ShowStreamStatus is always set
                // to 2 here.
                activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode"); // 統合デバック用
                activeX.StreamStatusColor = 0x00C8FF; // 統合デバック用
            }
            else
            {
                // Outside debug mode, both stream-status display values come straight from the
                // setting registry section.
                activeX.ShowStreamStatus = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ImageInfoDisplay");
                activeX.StreamStatusColor = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ImageInfoDisplayColor");
            }
            // オートトラッキング設定反映
            activeX.AutoTrackSetting = _autoTracking;

            // The same handler is attached to the sub control only when the 3D fisheye view is
            // enabled. DeleteActiveXEvent and AddActiveXEvent rely on Fish3DVisible to remove or
            // re-add it symmetrically.
            activeX.Err += new _DWebMediaEvents_ErrEventHandler(activeX_Err);

            //魚眼3D表示の場合はサブ側のエラーイベントも受け取る
            // ネットワークマイク連動カメラでない場合
            if (RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "FishEyeDisplayMethodSetting") == 1    // 設定
                && ConstantManager.Instance.CheckOSVersion(ConstantManager.Instance.GetAsString("3DControlEnableVersion")) >= 1    // OSバージョンチェック
                && (FishEyeCameraManager.Instance.CheckDewarpEnableCamera(this.DispCatalogName) || FishEyeCameraManager.Instance.CheckDewarpEnableCamera(_baseCatalogName))
                 && (MicInfo[activeX.ChannelNo].CheckNetworkMicLinkageCamera() == false) && dewarpCheckResult)

            {
                // All five conditions must hold. They are the registry display method 1, an OS
                // version check of at least 1, dewarp support for either catalog name, a channel
                // not linked to a network mic, and dewarpCheckResult. The MicInfo lookup runs only
                // if the earlier checks pass, and it throws for an unregistered channel.
                activeX.Fish3DVisible = true;
                activeX._subActiveXErrEvent += new _DWebMediaEvents_ErrEventHandler(activeX_Err);
            }
            else
            {
                // With the 3D view off, only the main control's error event reaches activeX_Err.
                activeX.Fish3DVisible = false;
            }

            // The last resolution size is reset so that the first resolution change on the new
            // control can raise the reduce-drawing message.
            _resolutionChangeSize = 0; //解像度情報リセット
            // The returned control already has activeX_Err attached once. Calling AddActiveXEvent
            // without first calling DeleteActiveXEvent would attach the handler a second time, so
            // each error would be handled twice.
            return activeX;
        }

        /// <summary>
        /// ActiveXのイベントを解除
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="cameraId"></param>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            // Throws InvalidCastException if the control is not a WebMediaActiveX. No event is
            // detached in that case.
            WebMediaActiveX webMediaActiveX = (WebMediaActiveX)activeX;
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method. Removing a handler that was never added does nothing.
            webMediaActiveX.Err -= new _DWebMediaEvents_ErrEventHandler(activeX_Err);

            //魚眼4Sのサブフォームに渡すコントロールを削除
            if (activeX.Fish3DVisible)
            {
                // The sub handler is detached only if Fish3DVisible is still true. If the flag
                // changes after creation, the handler stays attached.
                webMediaActiveX._subActiveXErrEvent -= new _DWebMediaEvents_ErrEventHandler(activeX_Err);
            }
        }

        /// <summary>
        /// イベントを追加した事を通知する
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="cameraId"></param>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            // Attaches the same handler that NewVideoActiveX attaches. It is meant to pair with an
            // earlier DeleteActiveXEvent on the same control.
            WebMediaActiveX webMediaActiveX = (WebMediaActiveX)activeX;
            webMediaActiveX.Err += new _DWebMediaEvents_ErrEventHandler(activeX_Err);

            //魚眼4Sのサブフォームに渡すコントロールを追加
            if (activeX.Fish3DVisible)
            {
                // Re-attaches the sub-control handler under the same Fish3DVisible check that
                // DeleteActiveXEvent uses.
                webMediaActiveX._subActiveXErrEvent += new _DWebMediaEvents_ErrEventHandler(activeX_Err);
            }
        }

        /// <summary>
        /// ActiveXからエラー通知を受け取る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void activeX_Err(object sender, _DWebMediaEvents_ErrEvent e)
        {
            // The start and end trace lines bracket every error, including those ignored because
            // of the health check.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "★★★FishEyeCameraComponent.activeX_Err() Start ip=" + _hostName + ", err=" + e.errCode);

            // The sender is cast to reach ChannelNo and the control's properties used by several
            // cases. A sender of another type throws here.
            WebMediaActiveX activeX = (WebMediaActiveX)sender;
            // Both lookups use the channel number as the dictionary key and throw
            // KeyNotFoundException if Load did not register that channel.
            EncoderChInfo encoderInfo = EncoderChDictionary[activeX.ChannelNo];
            // The mic is looked up for every code, even though only the 8051 case uses it. After
            // Dispose, MicInfo is null, so this line fails.
            MicComponent micInfo = MicInfo[activeX.ChannelNo];

            // Every ActiveX error is ignored while the health check is NG; only the trace log
            // below records it. No log-on result is changed and no event is fired in that state.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // A case either sets LogOnInfo.Result before calling FireNetworkErrorEvent, or
                // fires with a status only. The result chosen decides the log ID when a message is
                // requested.
                switch (e.errCode)
                {
                    #region 間引き
                    // Thinning start and end fire with a message. GetMessageId returns the
                    // thinning IDs, which FireNetworkErrorEvent writes to the system log, not the
                    // network log.
                    case -100:
                        encoderInfo.LogOnInfo.Result = LogOnResult.ThinningStart;
                        FireNetworkErrorEvent(NetworkErrorStatus.ThinningStart, encoderInfo);
                        break;
                    case -101:
                        encoderInfo.LogOnInfo.Result = LogOnResult.ThinningEnd;
                        FireNetworkErrorEvent(NetworkErrorStatus.ThinningEnd, encoderInfo);
                        break;
                    #endregion

                    #region 異常系:ログオフ＋再接続する
                    #region モニター側、カメラ側両方でポート競合
                    // Both port-conflict codes end here and set PortCompositeError. With a message
                    // requested, this writes the port-composite network log.
                    case MULTIPORT_SAME: // モニター側でポート重複
                    case UNIPORT_SAME: // モニター・カメラ両方でポート重複
                        encoderInfo.LogOnInfo.Result = LogOnResult.PortCompositeError;
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraPortComposite, encoderInfo);
                        break;
                    #endregion
                    #region カメラ解除
                    // NG has no log ID in GetMessageId. This case therefore fires the event with
                    // an empty ID and writes nothing to the database.
                    case KEEPALIVE_LOST:
                        encoderInfo.LogOnInfo.Result = LogOnResult.NG;
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraPortComposite, encoderInfo);
                        break;
                    case CAMCONNECT_LOST:
                        // CAMCONNECT_LOST is reported only when it repeats within 75 seconds. The
                        // first occurrence per camera only records its time. Each later one
                        // compares against the previous one and then replaces the stored time.
                        // Example: 0 s records, 60 s fires Timeout, 200 s does not fire but
                        // becomes the new reference.
                        if (_activexErrorTime.ContainsKey(encoderInfo.CameraId) == true) //既に値入力済み
                        {
                            DateTime now = DateTime.Now;
                            TimeSpan sub = now - _activexErrorTime[encoderInfo.CameraId];
                            // The window is fixed at 75 seconds here. The video-loss window, by
                            // contrast, is read from configuration.
                            long keepTime = 75;
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent 計算時刻=" + keepTime.ToString() + "発生時刻差=" + sub.TotalSeconds.ToString());

                            if (sub.TotalSeconds <= keepTime)
                            {
                                // Timeout also maps to an empty log ID, so a repeated connection
                                // loss fires the event but writes no network log.
                                encoderInfo.LogOnInfo.Result = LogOnResult.Timeout;
                                FireNetworkErrorEvent(NetworkErrorStatus.CameraPortComposite, encoderInfo);
                            }
                            _activexErrorTime[encoderInfo.CameraId] = now;//今回の時刻を保存
                        }
                        else 
                        {
                            _activexErrorTime.Add(encoderInfo.CameraId, DateTime.Now);//今回の時刻を保存 
                        }
                        break;
                    #endregion
                    #region 再起動
                    case ERR_VIDEO_LOSS: // 映像が途切れている
                        // Call this before setting Result, because it also updates the stored time
                        // for the camera. The returned flag becomes the message argument, so a
                        // repeat inside the window still fires the event but writes no network
                        // log.
                        bool firstOutput = CheckFirstVideoLossError(encoderInfo.CameraId);
                        // The result must be set before firing, because FireNetworkErrorEvent
                        // derives the log ID from LogOnInfo.Result.
                        encoderInfo.LogOnInfo.Result = LogOnResult.ActivexVideoLossError;
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraPortComposite, encoderInfo, firstOutput);
                        break;
                    case ERR_VOICE_FORMAT_CHANGE_G726:
                    case ERR_VOICE_FORMAT_CHANGE_AAC:
                    case ERR_VOICE_FORMAT_CHANGE_MCDA:
                        // The log-on result is not touched. The event carries only the
                        // audio-format status and an empty log ID.
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraAudioFormatChangeError, encoderInfo, false);
                        break;
                    case ERR_RTSP_3001:
                    case ERR_RTSP_3002:
                    case ERR_RTSP_3003:
                    case ERR_RTSP_3004:
                    case ERR_RTSP_3005:
                    case ERR_RTSP_3006:
                    case ERR_RTSP_3007:
                    case ERR_RTSP_3008:
                        // GetMessageId maps ActivexRtspError to the camera timeout log ID. An RTSP
                        // failure is therefore logged the same way as a camera timeout.
                        encoderInfo.LogOnInfo.Result = LogOnResult.ActivexRtspError;
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraPortComposite, encoderInfo);
                        break;
                    #endregion
                    #endregion

                    #region 異常系：画質を下げて再接続する
                    case ERR_FISHEYE_7100:
                    case ERR_FISHEYE_7101:
                    case ERR_FISHEYE_7102:
                    case ERR_FISHEYE_7108:
                    case ERR_FISHEYE_7110:
                    case ERR_FISHEYE_7111:
                        // For the PTZ-family errors, the saved crop coordinates are not reused and
                        // VMDAreaMax is reset to 0. The event is fired without a message.
                        SetFishEyeCrop(activeX, false, true);
                        // The event goes out after the crop has been rebuilt, so listeners see the
                        // new decode mode on the control.
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraDecodeError, encoderInfo, false);
                        break;
                    case ERR_FISHEYE_7120: // 魚眼Panorama
                        // For a panorama error, the current crop coordinates are reused and
                        // VMDAreaMax is left unchanged.
                        SetFishEyeCrop(activeX, true, false);
                        // Same event as the PTZ group. Only the arguments to SetFishEyeCrop
                        // differ.
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraDecodeError, encoderInfo, false);
                        break;
                    case ERR_FISHEYE_7151: // WPanorama
                                           // CropType=0(魚眼)を設定して再設定
                        activeX.FishCropType = 0;
                        SetFishEyeCrop(activeX, false, true);
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraDecodeError, encoderInfo, false);
                        break;
                    #endregion
                    #region 異常系：解像度下げて再接続する
                    case RESOLUTION_CHANGE:
                    case RESOLUTION_CHANGE_FROM_FISHEYE:
                        // 解像度変更要求
                        NetworkErrorStatus error = NetworkErrorStatus.CameraDecodeChangeSize;
                        // This is the default result. It is replaced by
                        // ResolutionChangeReduceDrawing only when the size check below passes and
                        // the size is new.
                        encoderInfo.LogOnInfo.Result = LogOnResult.ResolutionChange;

                        //描画性能超過時の解像度変更が大きい場合はメッセージ出力
                        bool mpFlg = false;
                        // Only when PerformanceLimitMessage is above 0 is the decoded size
                        // inspected. Otherwise the plain CameraDecodeChangeSize event is fired
                        // with no message.
                        if(0 < _performanceLimitMessage)
                        {
                            // The raw decoded width, height and decode mode are read from the
                            // sender, not from the stored channel info.
                            int nv12mem = ((WebMediaActiveX) sender).RawImageWidth;
                            int nv12h = ((WebMediaActiveX)sender).RawImageHeight;
                            int mp4DecMode = ((WebMediaActiveX)sender).MPEG4DecMode;
                            // The decision whether the change reduces drawing is made entirely by
                            // FrameRateCalculation. Only when it returns true is the remembered
                            // size compared.
                            if (FrameRateCalculation.CheckResolutionChangeReduceDrawing(nv12mem, nv12h, mp4DecMode) == true) 
                            {
                                // The larger of the two raw dimensions is compared. For example,
                                // 1920×1080 gives 1920. The reduced-drawing message is raised only
                                // when this differs from the last size seen, so the same change
                                // reported twice shows once.
                                int changeSize = nv12mem > nv12h ? nv12mem : nv12h;
                                if (_resolutionChangeSize != changeSize) //直近の値と異なる場合
                                {
                                    // With mpFlg true, GetMessageId returns the reduce-drawing ID.
                                    // FireNetworkErrorEvent excludes that ID from the database, so
                                    // it reaches only the event arguments.
                                    error = NetworkErrorStatus.CameraDecodeChangeSizeReduceDrawingFromOverHorizon;
                                    encoderInfo.LogOnInfo.Result = LogOnResult.ResolutionChangeReduceDrawing;
                                    mpFlg = true;
                                }
                            }
                            //次回判断用
                            _resolutionChangeSize = nv12mem > nv12h ? nv12mem : nv12h;
                        }
                        // With mpFlg false, the event carries an empty log ID. This covers both
                        // the plain resolution change and a repeated reduce-drawing size.
                        FireNetworkErrorEvent(error, encoderInfo, mpFlg);
                        break;

                    case RESOLUTION_OVER: // 解像度超えた
                        // ImageFormat is an int compared with the enum value cast to int. Only an
                        // exact H.265 value selects the H.265 result.
                        if (encoderInfo.ImageFormat == (int)ImageCompressType.H265)
                        {
                            encoderInfo.LogOnInfo.Result = LogOnResult.ResolutionErrorOfH265;
                        }
                        else
                        {
                            encoderInfo.LogOnInfo.Result = LogOnResult.ResolutionOver;
                        }
  
                        // Sent without a message, so neither resolution result writes a network
                        // log even though GetMessageId has IDs for both.
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraPortComposite, encoderInfo, false);
                        break;
                    #endregion

                    #region MP4 Alert
                    case PC_MOR_FINISH_STUDY:
                        int posMorNormalLearningTime1 = 0;

                        // The per-camera learning time is used only when it is managed by the
                        // setting software and motion recognition is enabled for the camera. A
                        // value of 0 from either path falls back to the built-in default.
                        if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == (int)PCMOR_LEARNING_TIME_FROM.Setting_Software
                            && PCMORComponent.Instance.GetPCMOREnable(activeX.CameraId))
                        {
                            // The configured per-camera normal learning time. It stays 0 when the
                            // setting software does not manage learning time or motion recognition
                            // is off for this camera.
                            posMorNormalLearningTime1 = PCMORComponent.Instance.GetPCMORNormalLearn(activeX.CameraId);
                        }

                        //DBからの値が0の場合、規定値の学習時間を再設定する。
                        //それ以外の場合は通常の学習時間を再設定する
                        if (posMorNormalLearningTime1 == 0)
                        {
                            // The fallback is PcMorAfterLearningTime. The start-of-study case
                            // below falls back to PcMorBeforeLearningTime instead.
                            activeX.PCMORLinestep = PCMORComponent.Instance.PcMorAfterLearningTime; // 規定値を再設定
                        }
                        else
                        {
                            activeX.PCMORLinestep = posMorNormalLearningTime1; //　DBの値を再設定
                        }
                        // The study-end event carries no log ID. Only PCMORLinestep on the control
                        // changes, and the log-on result is left as it was.
                        FireNetworkErrorEvent(NetworkErrorStatus.PcMor_StudyEnd, encoderInfo, false);
                        break;
                    
                    case PC_MOR_INITIALIZE_STUDY:
                        int posMorInitialLearningTime1 = 0;

                        if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == (int)PCMOR_LEARNING_TIME_FROM.Setting_Software
                            && PCMORComponent.Instance.GetPCMOREnable(activeX.CameraId))
                        {
                            // Reads the initial learning time instead of the normal one. Otherwise
                            // the conditions are the same as in the study-end case.
                            posMorInitialLearningTime1 = PCMORComponent.Instance.GetPCMORInitialLearn(activeX.CameraId);
                        }

                        //DBからの値が0の場合、規定値の学習時間を再設定する。
                        //それ以外の場合は通常の学習時間を再設定する
                        if (posMorInitialLearningTime1 == 0)
                        {
                            // Used when the initial learning time is 0, either from the
                            // configuration or because the conditions above did not hold.
                            activeX.PCMORLinestep = PCMORComponent.Instance.PcMorBeforeLearningTime;
                        }
                        else
                        {
                            activeX.PCMORLinestep = posMorInitialLearningTime1; //　DBの値を再設定
                        }
                        // Fired without a message, like the study-end event.
                        FireNetworkErrorEvent(NetworkErrorStatus.PcMor_StudyStart, encoderInfo, false);
                        break;
                    #endregion

                    #region ActiveXError
                    // Only state error 13000 changes the log-on result and fires an event. The
                    // other 13xxx codes are logged only.
                    case ACTIVEX_STATE_ERR:// 状態がInitialize以外
                        encoderInfo.LogOnInfo.Result = LogOnResult.ActiveXStateMissmatchError; // 状態がInitialize以外
                        APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13000: Status error (Not INITIALIZE) ,IP =" + _hostName);
                        FireNetworkErrorEvent(NetworkErrorStatus.UnicastCameraPortComposite, encoderInfo, false); // 制御エラー表示しない
                        break;
                    // Log-only cases. The log text carries the numeric code and the host name, and
                    // nothing else is changed.
                    case ACTIVEX_CREATE_PIN_ERR: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13001: CreatePin error ,IP =" + _hostName); break;
                    case ACTIVEX_FILTER_SET_ERR: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13002: FilterSet error ,IP =" + _hostName); break;
                    case ACTIVEX_FILTER_CONF_ERR: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13003: FilterConf error ,IP =" + _hostName); break;
                    case ACTIVEX_FILTER_CONNECT_ERR: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13004: FilterConnect error ,IP =" + _hostName); break;
                    case ACTIVEX_FILTER_RUN_ERR: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13005: FilterRun error ,IP =" + _hostName); break;
                    case ACTIVEX_MEDIA_CONTROL_RUN_ERR: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13006: m_pMediaControl->Run error ,IP =" + _hostName); break;
                    case ACTIVEX_FILTER_STOP_ERR: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13200: FilterStop error ,IP =" + _hostName); break;
                    case ACTIVEX_MEDIA_CONTROL_STOP_ERR: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13201: m_pMediaControl->Stop error ,IP =" + _hostName); break;
                    case ACTIVEX_FILTER_RELEASE_ERR: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13202: FilterRelease error ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13203: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13203: Disconnect error E_FAIL (RTPReceiverOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13204: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13204: Disconnect error E_FAIL (RTSPReceiverOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13205: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13205: Disconnect error E_FAIL (H264RPHInputPin1) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13206: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13206: Disconnect error E_FAIL (H264RPHOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13207: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13207: Disconnect error E_FAIL (H264DecInputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13208: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13208: Disconnect error E_FAIL (H264DecOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13209: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13209: Disconnect error E_FAIL (H265DecInputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13210: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13210: Disconnect error E_FAIL (H265DecOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13211: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13211: Disconnect error E_FAIL (PlaybackInputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13212: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13212: Disconnect error E_FAIL (PlaybackOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13213: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13213: Disconnect error E_FAIL (SampleGrabberInputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13214: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13214: Disconnect error E_FAIL (SampleGrabberOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_13215: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13215: Disconnect error E_FAIL (RenderInputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13216: Disconnect error Not Stopped (RTPReceiverOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13217: Disconnect error Not Stopped (RTSPReceiverOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13218: Disconnect error Not Stopped (H264RPHInputPin1) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13219: Disconnect error Not Stopped (H264RPHOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13220: Disconnect error Not Stopped (H264DecInputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13221: Disconnect error Not Stopped (H264DecOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13222: Disconnect error Not Stopped (H265DecInputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13223: Disconnect error Not Stopped (H265DecOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13224: Disconnect error Not Stopped (PlaybackInputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13225: Disconnect error Not Stopped (PlaybackOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13226: Disconnect error Not Stopped (SampleGrabberInputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13227: Disconnect error Not Stopped (SampleGrabberOutputPin) ,IP =" + _hostName); break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13228: Disconnect error Not Stopped (RenderInputPin) ,IP =" + _hostName); break;
                    // The remove-filter codes are also log-only. They differ from the disconnect
                    // codes only in the text written.
                    case ACTIVEX_REMOVE_FILTER_ERR_13300: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13300: RemoveFilter error (RTPReceiver) ,IP =" + _hostName); break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13301: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13301: RemoveFilter error (RTSPReceiver) ,IP =" + _hostName); break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13302: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13302: RemoveFilter error (H264RTPRPH) ,IP =" + _hostName); break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13303: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13303: RemoveFilter error (H264DecodeFilter) ,IP =" + _hostName); break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13304: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13304: RemoveFilter error (H265DecodeFilter) ,IP =" + _hostName); break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13305: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13305: RemoveFilter error (Playback) ,IP =" + _hostName); break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13306: APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Notify = 13306: RemoveFilter error (SampleGrabber) ,IP =" + _hostName); break;
                    #endregion

                    // A default label in the middle of the switch has no effect on matching. Codes
                    // not listed anywhere do nothing.
                    default:
                        break;
                    #region エラー表示しない(デコードエラー)
                    case DECODE_ERR_5001:
                    case DECODE_ERR_5002:
                    case DECODE_ERR_5003:
                    case DECODE_ERR_5004:
                        // The error code is appended to the log text. No result or event follows.
                        APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "ActiveX Decode Err:" + e.errCode);
                        break;
                    #endregion
                    case ERR_HTTP_START:
                        ((WebMediaActiveX)sender).LeaveImageEnable = 0;
                        // The LeaveImageEnable flag is cleared on the control before the displayed
                        // image is cleared. No event is fired for this code.
                        activeX.ClearVideoImage();
                        break;
                    #region エラー表示しない
                    #region 警告
                    case BUFFER_UNDERFLOW:
                        // Warning only. The decoder and buffer state are not changed here.
                        APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "Buffer underflow in ActiveX");
                        break;
                    case CHANGE_QSVtoIPP:
                        APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "QSVからIPPへデコーダーの切り替わりが発生");
                        break;
                    case ERR_DECODE:
                        // Sets NG and fires the unicast audio-format status without a message, so
                        // no database log is written.
                        encoderInfo.LogOnInfo.Result = LogOnResult.NG;
                        FireNetworkErrorEvent(NetworkErrorStatus.UnicastCameraAudioFormatChangeError, encoderInfo, false);
                        break;
                    case ERR_ELE_ZOOM_9021:
                        // Recognized but has no effect. It behaves the same as the default label.
                        break;
                    #endregion
                    #region 描画レート制限解除
                    case ERR_ELE_ZOOM_9022:
                        ((WebMediaActiveX)sender).SetMaxDrawRate(0);
                        // Removes the draw-rate limit on the control without firing any event.
                        break;
                    #endregion
                    #region NetworkMic
                    case ERR_NETWORK_MIC_8001:
                        // Only traced with the host name and code, at error level.
                        APLog.Print("FishEyeCamera", APLog.LogLevel.Error, "FishEyeCameraComponent.activeX_Err() ip=" + _hostName + ", err=" + e.errCode);
                        break;

                    case ERR_NETWORK_MIC_8051:
                        // Invalid-sound reporting for the network mic runs only when
                        // BFDecodeErrorEnable is nonzero.
                        if (ConstantManager.Instance.GetAsInt("BFDecodeErrorEnable") != 0)
                        {
                        // Raised on the channel's MicComponent rather than through
                        // FireNetworkErrorEvent, so it takes the mic's own error path.
                        micInfo.FireHardwareErrorEvent("NW_LOG_NETWORK_MIC_INVALID_SOUND");
                        }
                        break;

                    case ERR_NETWORK_MIC_8100:
                        // Reported as a network error of the camera channel, not as a mic hardware
                        // error, and with no log ID.
                        FireNetworkErrorEvent(NetworkErrorStatus.NetworkMicBufferUnderFlow, encoderInfo, false);
                        break;
                    #endregion
                    #region 魚眼エラー
                    case ERR_FISHEYE_7600:
                        // Only notifies listeners. The draw-rate limit itself is left as it is.
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraPerformanceLimitZoom, encoderInfo, false);
                        break;
                    case ERR_FISHEYE_7601:
                        ((WebMediaActiveX)sender).SetMaxDrawRate(0);
                        FireNetworkErrorEvent(NetworkErrorStatus.CameraPerformanceLimitZoomRelease, encoderInfo, false);
                        break;
                    #endregion
                    #endregion
                }
            }
            else
            {
                // Written instead of handling the code. Error-time tables and the resolution size
                // are not updated while the health check is NG.
                APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + _hostName + ", err=" + e.errCode);
            }

            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.activeX_Err() End ip=" + _hostName + ", err=" + e.errCode);
        }
        /// <summary>
        /// ビデオロスエラーが一定時間内の初回発生かどうかを判定する
        /// </summary>
        /// <param name="cameraId"></param>
        /// <returns>初回の場合true</returns>
        private bool CheckFirstVideoLossError(int cameraId)
        {
            // Defaults to true, so the first video loss for a camera, which has no stored time, is
            // always reported with a message.
            bool firstOutput = true;

            // The window is VideoLossInterval × 3 seconds. With an interval of 1, a loss 2 s after
            // the previous one returns false and one 4 s after returns true. The stored time is
            // updated on every call, so losses arriving steadily every 2 s only report the first.
            if (_activexVideoLossErrorTime.ContainsKey(cameraId) == true) //既に値入力済み
            {
                TimeSpan sub = DateTime.Now - _activexVideoLossErrorTime[cameraId];//前回時刻保存した時刻と比較
                // If VideoLossInterval is 0, the window is 0 s, and only losses in the same
                // instant are treated as repeats.
                long keepTime = ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3; //基本1s毎なので、3秒間  3s = 1s * (ビデオロス 2回＋1回)
                APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.CheckFirstVideoLossError()" + " 計算時刻=" + keepTime.ToString() + ", 発生時刻差=" + sub.TotalSeconds.ToString());
                if (sub.TotalSeconds <= keepTime) //経過時間が3秒以下の場合
                {
                    firstOutput = false;
                }
                _activexVideoLossErrorTime[cameraId] = DateTime.Now;//今回の時刻を保存
            }
            else //入力されてない場合は新規追加
            {
                _activexVideoLossErrorTime.Add(cameraId, DateTime.Now);//今回の時刻を保存
            }
            // True only when there was no earlier time or the gap was longer than the window.
            return firstOutput;
        } 

        /// <summary>
        /// ネットワークエラーのイベントを発行する
        /// </summary>
        /// <param name="networkErrorInfo">ネットワークエラー情報</param>
        /// <param name="encoderInfo">エンコーダー・チャンネル情報</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, EncoderChInfo encoderInfo)
        {
            // This overload always asks for a message, which writes a DB log when the result maps
            // to a log ID.
            FireNetworkErrorEvent(networkErrorInfo, encoderInfo, true);
        }
        /// <summary>
        /// Three cases follow from the message flag and the result. With message false the ID is
        /// empty. With message true the ID depends on LogOnInfo.Result. The thinning IDs and two
        /// excluded IDs are not written to the network log.
        /// </summary>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, EncoderChInfo encoderInfo, bool message)
        {
            // Trace lines bracket the call even when encoderInfo is null.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.FireNetworkErrorEvent() Start ip=" + _hostName);

            // A null encoderInfo fires nothing and only writes the trace lines.
            if (encoderInfo != null)
            {
                // DBにネットワーク障害ログを出力
                string networkLogId = "";
                // Only the thinning results fill this ID. For every other result it stays empty
                // and is not used.
                string sysMessageID = "";//SYS_LOGで出力するメッセージID

                // With message false, networkLogId stays empty. No DB log is written, but the
                // event is still raised with an empty ID.
                if (message)
                {
                    //メッセージを表示する必要あり
                    networkLogId = GetMessageId(encoderInfo.LogOnInfo.Result, out sysMessageID);
                }

                // DBの登録日時は、現在の時刻にする
                AsDateTime now = AsDateTime.FromNow();

                // Only a non-empty ID can reach the database. Each result that GetMessageId maps
                // to "" skips both log writes.
                if (networkLogId != "")
                {
                    // The thinning start and end IDs go to the system log under their SYS_LOG ID
                    // instead of the network log.
                    if (networkLogId == "NW_LOG_THINNING_START" || networkLogId == "NW_LOG_THINNING_END")
                    {
                        // The thinning entries go to the system log with camera ID and a trailing
                        // 0. They do not carry the GMT, summertime and time-zone values that the
                        // network log takes.
                        ASDBRemoteObjectWrapper.AddSystemErrorLog(sysMessageID, _equipmentId, encoderInfo.CameraId, 0);
                    }
                    else if (networkLogId != "NW_LOG_CAMERAUID_OK"
                        && networkLogId != "NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING")
                    {
                        // The time written comes from the single AsDateTime captured above, so the
                        // database entry and the event carry the same timestamp.
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog(now.Gmt, networkLogId, _equipmentId, encoderInfo.CameraId, now.Summertime, now.TimeZone);
                    }
                }

                // The log ID is traced whether or not it was written, including the empty ID.
                APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent ネットワーク障害ログ出力=" + networkLogId);

                // The event receives the log ID even when it was not written to the DB. Listeners
                // can therefore tell the case apart by the ID, not by the log.
                NetworkErrorEventArgs errorEventArgs = new NetworkErrorEventArgs(this._equipmentId, encoderInfo.CameraId, networkLogId, networkErrorInfo, now, false);
                // Listeners are reached through the ErrorEventManager singleton. The trailing
                // false is passed unchanged to the arguments object.
                ErrorEventManager.Instance.FireNetworkErrorEvent(errorEventArgs);
            }

            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.FireNetworkErrorEvent() End ip=" + _hostName);
        }

        /// <summary>
        /// カメラにログオンする
        /// </summary>
        /// <param name="encoderChInfo">エンコーダー・チャンネル情報</param>
        /// <param name="layoutType">生成エリア分割数</param>
        /// <param name="aspectType">生成エリア種別</param>
        public void LogOn(EncoderChInfo encoderChInfo, AreaLayoutType layoutType, AreaQuoridorType aspectType)
        {
            // TickCount wraps after about 24.9 days. The difference stays correct across one wrap
            // because int subtraction is unchecked.
            int time = Environment.TickCount;

            // Although the trace names EncoderLogOn, this is the LogOn method. The same prefix
            // appears on both trace lines.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.EncoderLogOn() Start ip=" + _hostName);
            // When the health check is NG, nothing is changed. LogOnInfo.Result keeps whatever
            // value it had before, unlike InternetModeSet, which writes NG.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // A non-empty Uid is taken as an existing log-on. The result is set to Ok without
                // contacting the camera. StartLogOnRetry clears Uid to force a new log-on.
                if (string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
                {
                    // If the host name cannot be converted to an address, the result is reported
                    // as Timeout, the same as an unreachable camera.
                    if (ConvertHostNameToIpAddress().Equals(true))
                    {
                        // ログオンしていない時
                        encoderChInfo.LogOnInfo = EncoderLogOnCgiSender.SendCgi(EncoderLogOnCgiSender.RetryState.NotRetry,
                                                                                this._hostName,
                                                                                this._httpPort,
                                                                                this._userName,
                                                                                this._password,
                                                                                encoderChInfo.ImageFormat,
                                                                                encoderChInfo.JpegResolution,
                                                                                encoderChInfo.StreamType,
                                                                                encoderChInfo.ChNumber,
                                                                                this._proxyName,
                                                                                this._proxyPort,
                                                                                this._proxySetting,
                                                                                this._fourStreamMode,
                                                                                encoderChInfo.ScreenNumber,
                                                                                this._dispCatalogName,
                                                                                this._version,
                                                                                layoutType,
                                                                                aspectType,
                                                                                this._ssl,
                                                                                this._authentication);
                    }
                    else
                    {
                        // Reached when the host name could not be resolved. No CGI is sent.
                        APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.EncoderLogOn() ★ホスト名変換失敗");
                        // Only Result is changed. The rest of the existing LogOnInfo, including an
                        // empty Uid, is kept.
                        encoderChInfo.LogOnInfo.Result = LogOnResult.Timeout;
                    }
                }
                else
                {
                    // The existing LogOnInfo object is reused as it is, with only its result
                    // forced to Ok.
                    encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
                }
            }

            // Elapsed milliseconds from TickCount. The trace includes calls skipped because of the
            // health check, which take almost no time.
            time = Environment.TickCount - time;
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, string.Format("FishEyeCameraComponent.EncoderLogOn() End ip={0}, ★Time={1}", _hostName, time));
            
        }

        /// <summary>
        /// マルチキャストオートスタートのカメラにログオンする
        /// </summary>
        /// <param name="encoderChInfo">エンコーダー・チャンネル情報</param>
        /// <param name="layoutType">生成エリア分割数</param>
        /// <param name="aspectType">生成エリア種別</param>
        public void LogOnAutoStart(EncoderChInfo encoderChInfo, AreaLayoutType layoutType, AreaQuoridorType aspectType)
        {
            // Start tick for the elapsed-time trace at the end of the method.
            int time = Environment.TickCount;

            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.EncoderLogOnAutoStart() Start ip=" + _hostName);
            // With the health check NG, this method changes nothing, not even the result.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // The auto-start cache is keyed by the equipment ID, stream type and camera ID as
                // strings. All three must match to reuse an entry.
                if (MultiAutoLogOnInfoManager.Instance.Search(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString()) == false)
                {
                    // オートスタート情報なし(初回接続)の場合
                    if (string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
                    {
                        // Same resolution step as LogOn. A failure gives Timeout and skips the
                        // log-on CGI.
                        if (ConvertHostNameToIpAddress().Equals(true))
                        {
                            // ログオンしていない時
                            encoderChInfo.LogOnInfo = EncoderLogOnCgiSender.SendCgi(EncoderLogOnCgiSender.RetryState.NotRetry,
                                                                                    this._hostName,
                                                                                    this._httpPort,
                                                                                    this._userName,
                                                                                    this._password,
                                                                                    encoderChInfo.ImageFormat,
                                                                                    encoderChInfo.JpegResolution,
                                                                                    encoderChInfo.StreamType,
                                                                                    encoderChInfo.ChNumber,
                                                                                    this._proxyName,
                                                                                    this._proxyPort,
                                                                                    this._proxySetting,
                                                                                    this._fourStreamMode,
                                                                                    encoderChInfo.ScreenNumber,
                                                                                    this._dispCatalogName,
                                                                                    this._version,
                                                                                    layoutType,
                                                                                    aspectType,
                                                                                    this._ssl,
                                                                                    this._authentication);
                        }
                        else
                        {
                            // Host-name conversion failed. The result below is Timeout, so the
                            // cache and auto-start steps that follow do nothing.
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.EncoderLogOnAutoStart() ★ホスト名変換失敗");
                            encoderChInfo.LogOnInfo.Result = LogOnResult.Timeout;
                        }
                    }
                    else
                    {
                        // A channel that already has a Uid counts as logged on without contacting
                        // the camera, as in LogOn.
                        encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
                    }

                    // マルチキャストオートスタート情報を保存
                    if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok && encoderChInfo.LogOnInfo.Delivery == Delivery.Multicast && MulticastAutoCheck(encoderChInfo))
                    {
                        // Cached only for a successful multicast log-on whose auto setting is not
                        // None. What is stored is the result of Clone, not the channel's own
                        // LogOnInfo object.
                        MultiAutoLogOnInfoManager.Instance.Add(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString(), encoderChInfo.LogOnInfo.Clone());
                    }
                }
                else
                {
                    // オートスタート情報あり(2回目以降)の場合はマルチオート情報管理領域からオートスタート情報を取得する
                    Object cachedLogOnInfo = MultiAutoLogOnInfoManager.Instance.GetValue(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString());
                    // On a cache hit, neither the host-name conversion nor the log-on CGI runs.
                    // The cached object is used directly and then replaced below.
                    encoderChInfo.LogOnInfo = (LogOnInfo)cachedLogOnInfo;
                    // 上記のままだとマルチオート情報管理領域とメンバ変数(RTSPプロトコル番号/マルチキャストIPアドレス)のアドレスが同じになるため、別の領域を確保して内容をコピーする
                    encoderChInfo.LogOnInfo = (LogOnInfo)encoderChInfo.LogOnInfo.Clone();
                }

                // オートスタートCGI送信
                if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok &&
                    AutoStartOnCgiCheck(encoderChInfo))
                {
                    // Sent only if Result is Ok and AutoStartOnCgiCheck returns true. That check
                    // changes the channel's auto setting from None to On or from Off_image to
                    // On_image, so the cache entry added after success holds the changed mode.
                    if (CameraAutoStartCgiSender.SendCgi(this._hostName,
                                                         this._httpPort,
                                                         this._userName,
                                                         this._password,
                                                         (CompressType)encoderChInfo.ImageFormat,
                                                         (StreamType)encoderChInfo.StreamType,
                                                         this._proxyName,
                                                         this._proxyPort,
                                                         this._proxySetting,
                                                         this._sslFlag,
                                                         _authentication))
                    {
                        // 成功時はオートスタート情報をマルチオートのカメラ領域に保存
                        MultiAutoLogOnInfoManager.Instance.Add(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString(), encoderChInfo.LogOnInfo.Clone());
                    }
                    else
                    {
                        // 失敗時はマルチオートの領域からオートスタート情報を削除して認証エラーにする
                        MultiAutoLogOnInfoManager.Instance.Delete(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString());
                        // After the cache entry is deleted, the next call for this channel misses
                        // the cache and goes through the full log-on path again.
                        encoderChInfo.LogOnInfo.Result = LogOnResult.MulticastAutoStartAuthenticationError;
                    }
                }

            }
            time = Environment.TickCount - time;
            // The elapsed time here covers the log-on CGI, the cache lookups and the auto-start
            // CGI together.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, string.Format("FishEyeCameraComponent.EncoderLogOn() End ip={0}, ★Time={1}", _hostName, time));
        }
        
        /// <summary>
        /// インターネットモード切り替えカメラにCGI送信
        /// </summary>
        /// <param name="encoderChInfo"></param>
        public void InternetModeSet(EncoderChInfo encoderChInfo)
        {
            // Start tick for the elapsed-time trace.
            int time = Environment.TickCount;

            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, string.Format("FishEyeCameraComponent.InternetModeSet() Start ip={0}", _hostName));
            // Writes NG in the else branch below. A caller that runs this after LogOn therefore
            // turns a health-check NG into an NG result.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // The internet-mode CGI is sent only after a successful log-on and only when the
                // setting is on and the RTSP mode for the codec and stream is 2.
                if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok && InternetModeSetCgiCheck(encoderChInfo))
                {
                    // A false return from the sender is taken as an authentication failure. Its
                    // log ID is NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR when fired with a
                    // message.
                    if (CameraInternetModeSetCgiSender.SendCgi(this._hostName,
                                                         this._httpPort,
                                                         this._userName,
                                                         this._password,
                                                         (CompressType)encoderChInfo.ImageFormat,
                                                         (StreamType)encoderChInfo.StreamType,
                                                         this._proxyName,
                                                         this._proxyPort,
                                                         this._proxySetting,
                                                         this._sslFlag,
                                                         _authentication) == false)
                    {
                        // 失敗時は認証エラー
                        encoderChInfo.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                    }
                }
            }
            else
            {
                // A health-check NG marks the channel NG here, unlike LogOn, which leaves the
                // result unchanged.
                encoderChInfo.LogOnInfo.Result = LogOnResult.NG;
            }


            time = Environment.TickCount - time;
            // Trace of the elapsed milliseconds, written whichever branch ran.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, string.Format("FishEyeCameraComponent.InternetModeSet() End ip={0}, ★Time={1}", _hostName, time));
        }

        /// <summary>
        /// カメラにログオフを通知する
        /// </summary>
        /// <param name="encoderInfo">エンコーダー・チャンネル情報</param>
        public void LogOff(EncoderChInfo encoderInfo)
        {
            // No CGI is sent here. Logging off only clears the local log-on data of the channel.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.EncoderLogOff() Start ip=" + _hostName);

            if (encoderInfo != null)
            {
                // After this, the LogOnInfo data is cleared by CameraDataClear. The object itself
                // is kept on the channel.
                encoderInfo.LogOnInfo.CameraDataClear();
            }

            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.EncoderLogOff() End ip=" + _hostName);
        }

        /// <summary>
        /// LogOn情報をリトライするスレッドを開始する
        /// </summary>
        /// <param name="encoderChInfo">エンコーダー・チャンネル情報</param>
        public void StartLogOnRetry(EncoderChInfo encoderChInfo)
        {
            // Nothing happens when the health check is NG or the channel is null. In either case
            // Uid is left as it is.
            if (_healthCheckStatus != HealthCheckStatus.NG && encoderChInfo != null)
            {
                // Uid is cleared before the retry starts so that the retry's LogOn sends the
                // log-on CGI instead of returning Ok.
                encoderChInfo.LogOnInfo.Uid = string.Empty;
                // The current result is handed to the retry helper, which belongs to this channel
                // and was created in ReadDbInfo or ReadDbInfoForUnderRecorder.
                encoderChInfo.LogOnRetry.StartLogOnRetry(encoderChInfo.LogOnInfo.Result);
            }
        }

        /// <summary>
        /// LogOn情報をリトライするスレッドを終了する
        /// </summary>
        /// <param name="encoderChInfo">エンコーダー・チャンネル情報</param>
        public void StopLogOnRetry(EncoderChInfo encoderChInfo)
        {
            // Stopping works whatever the health-check state, unlike starting.
            if (encoderChInfo != null)
            {
                // Does nothing for a null channel. If LogOnRetry was set to null by Dispose, this
                // line throws NullReferenceException.
                encoderChInfo.LogOnRetry.StopLogOnRetry();
            }
        }

        /// <summary>
        /// 音声状態取得を開始
        /// </summary>
        public void StartAudioStatus(EncoderChInfo encoderChInfo)
        {
            // There is no null check. A null channel, or one whose AudioStatus was nulled by
            // Dispose, throws here.
            encoderChInfo.AudioStatus.StartCgi();
        }

        /// <summary>
        /// 音声状態取得を停止
        /// </summary>
        public void StopAudioStatus(EncoderChInfo encoderChInfo)
        {
            // Same precondition as StartAudioStatus: the channel and its AudioStatus must be
            // non-null.
            encoderChInfo.AudioStatus.StopCgi();
        }

        #endregion

        #region イベント

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// DBから機器単位の情報、個々のカメラ情報を読み込む
        /// 
        /// 機器単位の情報：Obj_Equipment, Sm_System
        /// 個々のカメラ：Obj_Camera
        /// </summary>
        /// <param name="equipmentId">機器Id</param>
        private void ReadDbInfo(int equipmentId)
        {
            // DBに保存している情報を取得する

            EquipmentModel equipmentModel = null;
            // The equipment model is dereferenced without a null check. It must be filled by the
            // call for the proxy and login fields below.
            ASDBRemoteObjectWrapper.GetEquipmentInfo(equipmentId, ref equipmentModel);

            // UseHttpFlag from the equipment model decides whether the proxy fields below are
            // filled. When it is false, they keep their previous values.
            this._proxySetting = equipmentModel.UseHttpFlag;

            SystemSettingModel systemSettingModel = null;
            // The system settings are always read. They are used only when the proxy flag is on.
            ASDBRemoteObjectWrapper.GetSystemSetting(ref systemSettingModel);

            if (this._proxySetting)
            {
                // The raw and converted proxy names start out equal. Both are replaced with empty
                // strings if the address is missing.
                this._proxyName = systemSettingModel.HttpProxyAddress;
                this._convertedProxyName = systemSettingModel.HttpProxyAddress;

                // A missing proxy address is stored as an empty string, so later CGI calls never
                // receive null.
                if (_proxyName == null)
                {
                    this._proxyName = string.Empty;
                    this._convertedProxyName = string.Empty;
                }

                // The proxy port is taken from the system settings only in the proxy branch.
                this._proxyPort = systemSettingModel.HttpProxyPortNo;
            }

            // The internet-mode setting comes from UseFtpFlag. InternetModeSetCgiCheck reads it to
            // decide whether the internet-mode CGI is ever sent.
            this._internetModeSetting = equipmentModel.UseFtpFlag;
            // These equipment-level flags apply to all channels of the camera and are read by the
            // CGI senders.
            this._sslFlag = equipmentModel.SslFlag;
            this._authentication = equipmentModel.Authentication;

            // Auto tracking is reset to 0 on every load. NewVideoActiveX copies this value to each
            // new control.
            this._autoTracking = 0;

            // Must be set before the camera loop, because it decides which rows become channels.
            this._fourStreamMode = equipmentModel.FourStreamMode;
            // Set to None on every standalone load, as in the recorder path.
            this._mikami = MikamiType.None;

            // Starts with an empty collection, so a failed list call leaves nothing to iterate.
            Collection<CameraModel> camera = new Collection<CameraModel>();
            // A return value of 0 is success. Any other value leaves both dictionaries empty, and
            // later channel lookups will throw.
            if (ASDBRemoteObjectWrapper.GetCameraList(equipmentId, ref camera) == 0)
            {
                // カメラ情報
                foreach (CameraModel cameraModel in camera)
                {
                    // 4ストリームモードの場合は全チャンネル、そうでない場合はチャンネルId=1のみ取る
                    if (_fourStreamMode == 1 || cameraModel.ChannelId == 1)
                    {
                         // Host, port and credentials are overwritten on each accepted row, so the
                         // last accepted row wins. With four-stream mode and channels 1 to 4 in
                         // list order, the fields end up holding channel 4's values.
                         this._hostName = cameraModel.IPAddress;
                        this._convertedHostName = cameraModel.IPAddress;
                        this._httpPort = cameraModel.HttpPortNo;
                        // The log-in ID comes from the equipment model, not from the camera row,
                        // so all channels share it.
                        this._userName = equipmentModel.EquipmentLoginId;
                        // The password is kept encoded and never held here as plain text from the
                        // model.
                        this._password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);

                        // The channel ID is narrowed to short. It becomes both the EncoderChInfo
                        // channel and the dictionary key.
                        short encoderChId = (short)cameraModel.ChannelId;
                        int imageFormat = cameraModel.CompressType;
                        float frameRate = cameraModel.FrameRate;
                        int cameraId = cameraModel.CameraId;
                        // The resolution is cast through byte before the enum, so only the low 8
                        // bits of the stored value matter. For example, 257 becomes 1.
                        ResolutionType jpegResolution = (ResolutionType)(byte)cameraModel.ResolutionType;
                        int streamType = cameraModel.StreamType;
                        // The catalog names feed the dewarp-capability check in NewVideoActiveX.
                        // With several channels, the last accepted row sets them.
                        this._dispCatalogName = cameraModel.DispCatalogName;
                        this._baseCatalogName = cameraModel.BaseCatalogName;

                        // Only 1 turns SSL on. Any other stored value, including 2, turns it off.
                        if (cameraModel.Ssl == 1)
                        {
                            this._ssl = true;
                        }
                        else
                        {
                            this._ssl = false;
                        }

                        // The cipher flag uses the same rule: 1 means on and anything else means
                        // off.
                        if (cameraModel.Cipher == 1)
                        {
                             this._cipher = true;
                        }
                        else
                        {
                            this._cipher = false;
                        }

                        // The key is copied as it is stored, without conversion. The last accepted
                        // row's key is kept.
                        this._cipherKey = cameraModel.CipherKey;

                        // エンコーダー・チャンネル情報
                        EncoderChInfo encoderChInfo = new EncoderChInfo(encoderChId, imageFormat, frameRate, cameraId, jpegResolution, streamType);
                        // The retry and audio-status helpers receive this component and the
                        // channel ID. Dispose later disposes them per channel.
                        encoderChInfo.LogOnRetry = new LogOnRetry(this, encoderChId);
                        encoderChInfo.AudioStatus = new AudioStatusComponent(this, encoderChId);
                        // Every loaded channel starts with a new LogOnInfo, so no log-on state
                        // from an earlier load carries over to the new object.
                        encoderChInfo.LogOnInfo = new LogOnInfo();

                        // The key is the channel ID. A duplicate channel ID in the rows makes Add
                        // throw ArgumentException.
                        this.EncoderChDictionary.Add(encoderChId, encoderChInfo);

                        // Mics of independent cameras are created with true. Those under a
                        // recorder use false.
                        this.MicInfo.Add(encoderChId, new MicComponent(cameraModel.CameraId, true));

                    }
                }
            }
        }

        /// <summary>
        /// DBから個々のカメラ情報を読み込む（レコーダー配下のカメラ）
        /// </summary>
        /// <param name="cameraId">カメラId</param>
        private void ReadDbInfoForUnderRecorder(int cameraId)
        {
            // DBに保存している情報を取得する

            // カメラ
            CameraModel cameraModel = null;
            // A return value of 0 is success. Otherwise nothing is registered for this camera.
            if (ASDBRemoteObjectWrapper.GetCameraInfo(cameraId, ref cameraModel) == 0)
            {
                // A camera under a recorder has exactly one channel, and its connection fields
                // come from that camera row.
                this._hostName = cameraModel.IPAddress;
                this._convertedHostName = cameraModel.IPAddress;
                this._httpPort = cameraModel.HttpPortNo;
                // Unlike the standalone path, the log-in ID and password come from the camera row,
                // not from the equipment.
                this._userName = cameraModel.CameraLogId;
                this._password = SecureStringConverter.Encode(cameraModel.CameraLogPass);

                // EncChannelId is used for the EncoderChInfo itself, while the helpers and
                // dictionary keys below use ChannelId.
                short encoderChId = (short)cameraModel.EncChannelId;
                int ftpPortNo = cameraModel.FtpPortNo;
                float frameRate = cameraModel.FrameRate;
                ResolutionType jpegResolution = (ResolutionType)(byte)cameraModel.ResolutionType;
                int streamType = cameraModel.StreamType;

                // エンコーダー・チャンネル情報
                EncoderChInfo encoderChInfo = new EncoderChInfo(encoderChId, ftpPortNo, frameRate, cameraId, jpegResolution, streamType);
                // The helpers are tied to ChannelId, the same key used for the dictionaries.
                encoderChInfo.LogOnRetry = new LogOnRetry(this, cameraModel.ChannelId);
                encoderChInfo.AudioStatus = new AudioStatusComponent(this, cameraModel.ChannelId);
                encoderChInfo.LogOnInfo = new LogOnInfo();

                // Under a recorder, both dictionaries are keyed by ChannelId, while EncoderChInfo
                // itself is built with EncChannelId. Channel lookups in activeX_Err use ChannelId.
                EncoderChDictionary.Add(cameraModel.ChannelId, encoderChInfo);

                // The mic is created with false, marking it as a mic under a recorder.
                MicInfo.Add(cameraModel.ChannelId, new MicComponent(cameraId, false));

                // Authentication is taken per camera here, while the standalone path takes it from
                // the equipment.
                this._authentication = cameraModel.Authentication;

                // Internet mode is on only when InternetModeType is exactly 1.
                if (cameraModel.InternetModeType == 1)
                {
                    this._internetModeSetting = true;
                }
                else
                {
                    this._internetModeSetting = false;
                }

                // Same rule as the standalone path: only 1 enables SSL.
                if (cameraModel.Ssl == 1)
                {
                    this._ssl = true;
                }
                else
                {
                    this._ssl = false;
                }

                // Only 1 enables the cipher.
                if (cameraModel.Cipher == 1)
                {
                    this._cipher = true;
                }
                else
                {
                    this._cipher = false;
                }

                // The cipher key is kept as stored in the camera row.
                this._cipherKey = cameraModel.CipherKey;

                // Auto tracking is reset to 0 here as well, so new controls get 0.
                this._autoTracking = 0;

                // Used by NewVideoActiveX for the dewarp-capability check.
                this._dispCatalogName = cameraModel.DispCatalogName;
                this._baseCatalogName = cameraModel.BaseCatalogName;

                // In the recorder path, four-stream mode is read from the camera row but is not
                // used to filter anything.
                this._fourStreamMode = cameraModel.FourStreamMode;
                // Set to None, as in the standalone path.
                this._mikami = MikamiType.None;
            }
        }

        /// <summary>
        /// ログオン結果に応じたネットワーク障害ログIDを取得
        /// </summary>
        private static String GetMessageId(LogOnResult result, out string sysMessageID)
        {
            // An empty string means no network log is written. Results without a case, and NG,
            // Timeout and ResolutionChange, all map to empty.
            string str = "";
            // Initialized so that every path through the switch leaves it empty unless a thinning
            // case sets it.
            sysMessageID = "";//SYS_LOGで出力するメッセージID

            // Maps each result to at most one network log ID and, for thinning only, one system
            // log ID.
            switch (result)
            {
                #region 正常
                case LogOnResult.Ok: // ログオンOK
                    // This ID is returned, but FireNetworkErrorEvent does not write it to the
                    // database. It appears only in the event arguments.
                    str = "NW_LOG_CAMERAUID_OK"; //ログオン成功
                    break;
                #endregion

                #region 異常
                case LogOnResult.NG: // ログオン失敗
                    // NG deliberately maps to an empty ID, so the NG cases in activeX_Err never
                    // write a network log.
                    str="";
                    break;
                case LogOnResult.UserAttestationError: // カメラIDまたはパスワードエラーの為にログオンできない（カメラ認証エラー）
                    str="NW_LOG_CAMERAUSER_ERR";
                    break;
                case LogOnResult.AuthenticationErr: // ダイジェスト認証エラーによりログオンに失敗（HTTP Error 401）
                    str = "NW_LOG_AUTHENTICATION_ERR"; //ダイジェスト認証エラー
                    break;
                case LogOnResult.PortCompositeError: // ポートの重なりによるログオン失敗（ポート情報不正）
                    str="NW_LOG_PORT_COMPOSITE"; //ポート情報不正
                    break;
                case LogOnResult.UserExcess: // ユーザー数オーバーによりログオンできない（最大接続台数オーバー）
                    str="NW_LOG_EXCESS_ERR";
                    break;
                case LogOnResult.StreamTypeMismatchError: // ストリームタイプが適切でないためログオンできない（ストリームタイプ不一致エラー）
                    str="NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";
                    break;
                case LogOnResult.StreamTypeOffError: // ストリームタイプがOFFのためログオンできない（ストリーム設定OFFエラー）
                    str="NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";
                    break;
                case LogOnResult.CHError: // チャンネル番号のエラー（ログオン時のボディ内にチャンネル番号が含まれていない）
                    str="NW_LOG_CH_ERR";
                    break;
                case LogOnResult.JpegD1Error: // JPEG画像をD1で表示できない為ログオンできない（JPEG D1エラー）
                    str="NW_LOG_JPEG_D1_ERR";
                    break;
                case LogOnResult.Timeout: // タイムアウトによりログオンに失敗（タイムアウト）
                    // A timeout gets no network log ID and is reported elsewhere as a hardware
                    // error.
                    str=""; //ハードウェアエラーが捕まえるので不要
                    break;
                case LogOnResult.ResolutionError: // カメラにログオン中に初回のログオン時と解像度が変わっている（解像度エラー）
                    str="NW_LOG_CAMERA_RESOLUTION_ERR";
                    break;
                case LogOnResult.ActivexVideoLossError: // 画像を受信できないことが続いた際のエラー通知（ビデオロスエラー）
                    str="NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
                    break;
                case LogOnResult.G711Error: // G.711に切り替わりが通知された場合（G.711エラー）
                    str="NW_LOG_G711_ERR";
                    break;
                case LogOnResult.MulticastAutoStartAuthenticationError: // オートスタートCGI送信時に認証失敗した場合（マルチキャスト自動開始認証エラー）
                    str="NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.ActivexRtspError: // RTSPエラーの場合（アクティブエックスRTSPエラー）
                    // ActivexRtspError shares the camera timeout log ID, while Timeout itself maps
                    // to empty.
                    str="NW_LOG_CAMERA_TIMEOUT_ERR";
                    break;
                case LogOnResult.InternetModeSetAuthenticationError: // インターネットモード切替CGI送信時に認証失敗した場合（インターネットモード切替認証エラー）
                    str="NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.FourStreamModeError: // 未対応カメラを4ストリームモードに設定した場合
                    str = "NW_LOG_FOUR_STREAM_MODE_ERR";
                    break;
                case LogOnResult.ResolutionChange:
                    // A plain resolution change has no log ID. Only the reduce-drawing variant has
                    // one.
                    str = "";
                    break;
                case LogOnResult.ResolutionChangeReduceDrawing:
                    // Returned for the reduce-drawing result but excluded from database writes by
                    // FireNetworkErrorEvent.
                    str = "NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING";
                    break;
                case LogOnResult.ResolutionOver:
                    // Available for callers that fire ResolutionOver with a message. activeX_Err
                    // fires it without one.
                    str="NW_LOG_CAMERA_RESOLUTION_OVER";
                    break;
                case LogOnResult.ResolutionErrorOfH265:
                    str = "NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265";
                    break;
                case LogOnResult.ThinningStart:
                    str = "NW_LOG_THINNING_START";
                    // Only the thinning results set a system-log ID. FireNetworkErrorEvent checks
                    // for these two IDs to route them to the system log.
                    sysMessageID = "SYS_LOG_THINNING_START";
                    break;
                case LogOnResult.ThinningEnd:
                    str = "NW_LOG_THINNING_END";
                    sysMessageID = "SYS_LOG_THINNING_END";
                    break;
                #endregion

                #region 証明書エラー
                case LogOnResult.CertificateErr:
                    // The four certificate results map to the same IDs that the certificate
                    // methods below write directly.
                    str = "NW_LOG_CERTIFICATE_ERR";
                    break;
                case LogOnResult.CertificateErrExpiredDate:
                    str = "NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE";
                    break;
                case LogOnResult.CertificateErrNameMismatch:
                    str = "NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH";
                    break;
                case LogOnResult.HttpsConnectionRefused:
                    str = "NW_LOG_HTTPS_CONNECTION_REFUSED";
                    break;
                #endregion

                default:
                    // Any result not listed, including values outside the enum, gives an empty ID.
                    str = "";
                    break;
            }

            // The returned ID and the out parameter are used together only in
            // FireNetworkErrorEvent.
            return str;
        }

        /// <summary>
        /// 全てのパラメータが"none"でないかを判定
        /// </summary>
        private bool MulticastAutoCheck(EncoderChInfo encoderChInfo)
        {
            // The result is true only for the codec and stream pair whose auto setting is not
            // None. Other codecs and stream types return false.
            if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.Mpeg4)
            {
                // For each codec, only the primary and secondary stream types are checked. Any
                // other stream type falls through to false.
                if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 != MultiAutoSetting.None)
                    {
                        // Any setting other than None counts, including Off_image, so such a
                        // channel is cached in LogOnAutoStart.
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            else if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.H264)
            {
                if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            else if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.H265)
            {
                if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }

            // Also reached for a format other than MPEG-4, H.264 or H.265. The format is compared
            // after a cast to byte, so a format value of 258 is treated like 2.
            return false;
        }

        /// <summary>
        /// オートスタートの対象の設定値かの判定
        /// 「OFF(image)」の場合は「ON(image)」に変更してオートスタートありとする
        /// 「なし」の場合は「ON」に変更してオートスタートありとする
        /// </summary>
        private bool AutoStartOnCgiCheck(EncoderChInfo encoderChInfo)
        {
            // This has a side effect. A None setting becomes On and Off_image becomes On_image,
            // and the method returns true so the auto-start CGI is sent. Any other value returns
            // false and sends nothing.
            if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.Mpeg4)
            {
                // Unlike MulticastAutoCheck, this method writes to the channel's LogOnInfo. The
                // change is what LogOnAutoStart stores in the cache after a successful auto-start
                // CGI.
                if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.None)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 = MultiAutoSetting.On;
                        // Example: an MPEG-4 primary stream with None becomes On and returns true.
                        // A second call then finds On and returns false.
                        return true;
                    }
                    else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.Off_image)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 = MultiAutoSetting.On_image;
                        // Off_image becomes On_image, keeping the image variant while switching it
                        // on.
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.None)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.Off_image)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
            }
            else if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.H264)
            {
                if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.None)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off_image)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.None)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Off_image)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
            }
            else if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.H265)
            {
                if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.None)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.Off_image)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.None)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.Off_image)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
            }

            // On, On_image and any other value, as well as unmatched formats and streams, return
            // false without changes.
            return false;
        }

        /// <summary>
        /// 音声ありのマルチオートかどうかの判定
        /// </summary>
        public bool MulticastAutoAudioCheck(EncoderChInfo encoderChInfo)
        {
            // Read-only check. It returns true for On or None and false for On_image or Off_image
            // on the matching codec and stream.
            if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.Mpeg4)
            {
                if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.None)
                    {
                        // None counts as audio-on here, the same as On.
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            else if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.H264)
            {
                if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            else if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.H265)
            {
                if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }

            // Formats and stream types outside the three codecs and two streams give false.
            return false;
        }

        /// <summary>
        /// インターネットモード切り替えCGIの対象の設定値かの判定
        /// </summary>
        private bool InternetModeSetCgiCheck(EncoderChInfo encoderChInfo)
        {
            // When internet mode is off, the result is always false, whatever the RTSP mode.
            if (this._internetModeSetting)
            {
                // Uses the same byte-cast format comparison as the other setting checks.
                if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.Mpeg4)
                {
                    if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                    {
                        // RtspMode 2 means fixed TCP. Only that mode triggers the internet-mode
                        // CGI.
                        if (encoderChInfo.LogOnInfo.RtspMode_mpeg_1 == 2) // 2:TCP固定
                        {
                            // Example: internet mode on, MPEG-4 primary and RtspMode_mpeg_1 of 2
                            // gives true. A mode of 1 gives false.
                            return true;
                        }
                    }
                    else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                    {
                        if (encoderChInfo.LogOnInfo.RtspMode_mpeg_2 == 2)　// 2:TCP固定
                        {
                            return true;
                        }
                    }
                }
                else if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.H264)
                {
                    if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                    {
                        if (encoderChInfo.LogOnInfo.RtspMode_h264_1 == 2) // 2:TCP固定
                        {
                            return true;
                        }
                    }
                    else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                    {
                        if (encoderChInfo.LogOnInfo.RtspMode_h264_2 == 2)  // 2:TCP固定
                        {
                            return true;
                        }
                    }
                }
                else if ((byte)encoderChInfo.ImageFormat == (int)ImageCompressType.H265)
                {
                    if (encoderChInfo.StreamType == (int)StreamType.PrimaryStream)
                    {
                        if (encoderChInfo.LogOnInfo.RtspMode_h264_1 == 2) // 2:TCP固定
                        {
                            return true;
                        }
                    }
                    else if (encoderChInfo.StreamType == (int)StreamType.SecondaryStream)
                    {
                        if (encoderChInfo.LogOnInfo.RtspMode_h264_2 == 2)  // 2:TCP固定
                        {
                            return true;
                        }
                    }
                }
            }

            // Reached when internet mode is off or no codec and stream pair has mode 2.
            return false;
        }

        /// <summary>
        /// ストリームモード切り替えカメラにCGI送信
        /// </summary>
        /// <param name="encoderChInfo"></param>
        public void ChangeStreamModeSet(EncoderChInfo encoderChInfo, int screenNumber, int priority)
        {
            // Start tick for the elapsed-time trace.
            int time = Environment.TickCount;

            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, string.Format("FishEyeCameraComponent.ChangeStreamModeSet() Start ip={0}", _hostName));
            // A health-check NG writes NG into the result, as InternetModeSet does.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // Only a channel already logged on successfully gets the CGI. Any other result
                // leaves everything unchanged.
                if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
                {
                    // These are only starting values. GetSreamMode overwrites them according to
                    // the screen count before the CGI is sent.
                    int targetNumber = 4096;
                    int threshold = 1280;
                    string mode = "fine";
                    int decRate = FishEyeCameraComponent.HealthCheckTime; //30

                    //画面数に応じた値を設定する
                    StreamModeCalculation.GetSreamMode(screenNumber, ref targetNumber, ref threshold, ref mode, ref decRate);

                    //ストリームモードCGI送信
                    if (CameraChangeStreamModeCgiSender.SendCgi(this._hostName,
                                                         this._httpPort,
                                                         this._userName,
                                                         this._password,
                                                         (CompressType)encoderChInfo.ImageFormat,
                                                         (StreamType)encoderChInfo.StreamType,
                                                         this._proxyName,
                                                         this._proxyPort,
                                                         this._proxySetting,
                                                         priority,
                                                         targetNumber,
                                                         threshold,
                                                         mode,
                                                         decRate,
                                                         this._ssl,
                                                         _authentication) == false)
                    {
                        // 失敗時は認証エラー
                        encoderChInfo.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                    }
                }
            }
            else
            {
                // The channel is marked NG without contacting the camera.
                encoderChInfo.LogOnInfo.Result = LogOnResult.NG;
            }


            time = Environment.TickCount - time;
            // Trace of elapsed milliseconds, including the CGI round trip when it was sent.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, string.Format("FishEyeCameraComponent.ChangeStreamModeSet() End ip={0}, ★Time={1}", _hostName, time));
        }

        /// <summary>
        /// 魚眼のクロップ設定を行う
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        ///<param name="getCropPos">保存されているクロップ座標を利用する</param>
        ///<param name="vmdAreaMaxIni">VmdAreaMax=0初期化する</param>
        public void SetFishEyeCrop(WebMediaActiveX activeX, bool getCropPos, bool vmdAreaMaxIni)
        {
            // The two flags are traced first so that each rebuild caused by a fisheye error can be
            // matched to its arguments.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCrop() getCropPos=" + getCropPos + ", vmdAreaMaxIni=" + vmdAreaMaxIni);

            // Overwritten for each of the four crops, so after the loop it holds the result for
            // crop 4 only, and that result decides between the plain and the dewarped view.
            bool cropPos = false;
            
            // VMDAreaMax is reset before the crop size is set, so the new crop type starts with a
            // cleared VMD area.
            if( vmdAreaMaxIni )
            {
               // VMDAreaMax is reset only when requested. The panorama rebuild passes false and
               // keeps it.
               activeX.VMDAreaMax = 0;
            }
            // 魚眼のサイズを設定
            if (activeX.SetFishEyeCropSizeAll(activeX.FishCropType))
            {
                //クロップ移動モード
                activeX.FisyEyeCropMoveMode = 0;

                // カメラの魚眼情報から映像の切り出し座標を設定する。切り出し座標情報が存在しない場合は、デフォルト位置を設定する。
                for (int indexNo = 1; indexNo <= 4; indexNo++)
                {
                    // The registry position is tried first. Passing getCropPos true makes it reuse
                    // the control's current pan and tilt.
                    cropPos = SetFishEyeCropForRegistry(activeX, indexNo, getCropPos);

                    if (!cropPos)
                    {
                        // The preset is tried only when no registered position was applied.
                        cropPos = SetFishEyeCropForPitching(activeX, indexNo);
                    }

                    if (!cropPos)
                    {
                        // The default is the last fallback. It fails only on a non-positive view
                        // size or a setter error.
                        cropPos = SetFishEyeCropForDefault(activeX, indexNo);
                    }
                }
                
                // 座標設定失敗、または低解像度、またはVMR無効の場合は魚眼表示
                if ( cropPos==false || (activeX.FishEyeImageDecodeWidth > 0 && activeX.FishEyeImageDecodeWidth <= 640) || activeX.VMREnable==2 )
                {
                    // 魚眼表示設定
                    activeX.FishEyeDecodeMode = 0;
                    // The plain view is forced when crop 4 failed, when the decode width is
                    // 1..640, or when VMREnable is 2. A width of 0 is treated as unknown and does
                    // not force it, while 640 does and 641 does not.
                    activeX.SetFishEyeDecodeMaxRateForType(0);
                    APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCrop() 魚眼 result=" + cropPos +　", FishEyeImageDecodeWidth=" + activeX.FishEyeImageDecodeWidth);
                }
                else
                {
                    // Defaults used when the control returns no panorama info: angle 0, upright,
                    // angle 0.0.
                    int panoramaAngle = 0;
                    int wPanoramaUpsideDown = 0;
                    double wPanoramaAngle = 0;
                    
                    // Read once before the switch and copied to FishEyeInstallationStyle2 by the
                    // PTZ cases.
                    int fishEyeInstallationStyle = activeX.FishEyeInstallationStyle;
                    double setValue = 0d;

                    // The panorama info is read from the control. Only the two panorama cases use
                    // these values.
                    PanoramaInfo panoramaInfo = activeX.GetFishEyePanoramaInfo();
                    // If no panorama info is returned, angle 0, upright and angle 0.0 are used.
                    if( panoramaInfo!=null )
                    {
                        panoramaAngle     = panoramaInfo.PanoramaAngle; // クロップ回転アングル(度)
                        wPanoramaUpsideDown  = panoramaInfo.WPanoramaUpsideDown; // 上下反転状態(0=正像,1=上下反転像) 
                        wPanoramaAngle    = panoramaInfo.WPanoramaAngle; // クロップ回転アングル
                    }
                    // 描画レート設定
                    activeX.SetFishEyeDecodeMaxRateForType(activeX.FishCropType);

                    // Crop types 0 to 4 are handled. Any other value leaves the decode mode as it
                    // was, after the draw rate has already been set for that type.
                    switch (activeX.FishCropType)
                    {
                        default:
                            break;
                        case 0:// 魚眼
                            // Crop type 0 reaches the plain view here even when all crop positions
                            // succeeded.
                            activeX.FishEyeDecodeMode = 0;
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCrop() 魚眼");
                            break;
                        case 1:// 1画PTZ
                            // Both PTZ modes turn VMD on and pass the camera's installation style
                            // through unchanged.
                            activeX.VmdEnable = 1;
                            activeX.FishEyeInstallationStyle2 = fishEyeInstallationStyle;
                            activeX.FishEyeDecodeMode = 1;
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCrop() 1画PTZ(歪補正)");
                            break;
                        case 2:// 4画PTZ
                            activeX.VmdEnable = 1;
                            activeX.FishEyeInstallationStyle2 = fishEyeInstallationStyle;
                            // Decode mode 7 is the four-view PTZ mode. Mode 1 above is the
                            // single-view mode.
                            activeX.FishEyeDecodeMode = 7;
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCrop() 4画PTZ(歪補正)");
                            break;
                        case 3:// パノラマ
                            // Both panorama modes turn VMD off.
                            activeX.VmdEnable = 0;

                            // The panorama always uses installation style 90, whatever the camera
                            // reports.
                            activeX.FishEyeInstallationStyle2 = 90;

                            // クロップ開始角度
                            setValue = panoramaAngle * DEGREE_TO_RAD; // 度をラジアンへ
                            // Example: 180° gives 3.1415926… rad. That is above the truncated
                            // maximum 3.14159, so 3.14159 is stored.
                            setValue = FishEyeLimitAngle( setValue, FISHEYE_PANORAMA_START_ANGLE_MIN, FISHEYE_PANORAMA_START_ANGLE_MAX);
                            activeX.FishEyePanoramaStartAngle = setValue;
                            
                            // 上下位置
                            setValue = FishEyeCameraManager.Instance.GetAsInt("FishEyeCorrection_VerticalPosition_Panorama") * DEGREE_TO_RAD; // 度をラジアンへ
                            // Example: a configured 30° is 0.5236 rad, which is clamped to the
                            // truncated limit 0.34906.
                            setValue = FishEyeLimitAngle( setValue, FISHEYE_PANORAMA_UPDOWN_MIN, FISHEYE_PANORAMA_UPDOWN_MAX);
                            activeX.FishEyePanoramaCropPosUpDown = setValue; 

                            // Decode mode 9 selects the single panorama.
                            activeX.FishEyeDecodeMode = 9;
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCrop() パノラマ(歪補正)");
                            break;
                        case 4:// ダブルパノラマ
                            activeX.VmdEnable = 0;
                                    
                            // The upside-down flag is passed to the control and also decides the
                            // installation style below.
                            activeX.FishEyeDoublePanoramaUpsideDown = wPanoramaUpsideDown;

                            // Read again from the control, not taken from the value read before
                            // the switch.
                            int installationStyle = activeX.FishEyeInstallationStyle;
                            // Only 0 and 180 are accepted. Any other installation style is treated
                            // as 0 before the upside-down flip.
                            switch( installationStyle )
                            {
                                case 0:
                                case 180:
                                    break;
                                default:
                                    installationStyle = 0; // 想定外の設定は0にする
                                    break;
                            }

                            // When the image is upside down, the style is flipped: 0 becomes 180
                            // and 180 becomes 0.
                            if( wPanoramaUpsideDown == 0 )
                            {
                                // 非上下反転状態
                                activeX.FishEyeInstallationStyle2 = installationStyle;
                            }
                            else
                            {
                                // 上下反転状態
                                if( installationStyle == 0 )
                                {
                                    // 0 → 180
                                    activeX.FishEyeInstallationStyle2 = 180;
                                }
                                else
                                {
                                    // 180 → 0
                                    activeX.FishEyeInstallationStyle2 = 0;
                                }
                            }

                            // 上下位置
                            setValue = FishEyeCameraManager.Instance.GetAsInt("FishEyeCorrection_VerticalPosition_WPanorama") * DEGREE_TO_RAD; // 度をラジアンへ
                            // The double panorama vertical position is clamped to 10°..80°. For
                            // example, 5 becomes about 0.17453 rad.
                            setValue = FishEyeLimitAngle( setValue, FISHEYE_WPANORAMA_UPDOWN_MIN, FISHEYE_WPANORAMA_UPDOWN_MAX);
                            // The clamped value in radians is written to the double-panorama
                            // vertical position.
                            activeX.FishEyeDoublePanoramaCropPosUpDown = setValue; 

                            // The angle is used as-is, with no degree conversion.
                            // FISHEYE_WPANORAMA_START_ANGLE_MIN has no initializer, so it is 0 and
                            // the range is 0..2π.
                            setValue = wPanoramaAngle;
                            setValue = FishEyeLimitAngle( setValue, FISHEYE_WPANORAMA_START_ANGLE_MIN, FISHEYE_WPANORAMA_START_ANGLE_MAX);
                            // Example: an angle of 7.0 exceeds the truncated 2π limit 6.28318, so
                            // 6.28318 is stored. A negative angle becomes 0.
                            activeX.FishEyeDoublePanoramaStartAngle = setValue;

                            // Decode mode 10 selects the double panorama.
                            activeX.FishEyeDecodeMode = 10;
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCrop() ダブルパノラマ(歪補正)");
                            break;
                    } // switch
                }
            }
        }

        /// <summary>
        /// 魚眼登録位置を設定
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="cropNumber">クロップNo</param>
        private bool SetFishEyeCropForRegistry(IVideoActiveX activeX, int cropNumber, bool getCropPos)
        {
            // The control returns the registered pan, tilt and zoom for this crop, or null.
            PtzInfo ptzInfo = activeX.GetFishEyePtzInfo(cropNumber);
            // All zeros means no registered position. The caller then falls back to the preset.
            if (ptzInfo == null || (ptzInfo.Pan == 0 && ptzInfo.Tilt == 0 && ptzInfo.Zoom == 0))
            {
                return false;
            }

            // The view size turns the pan and tilt fractions into pixel positions, so a
            // non-positive size fails the crop.
            int width = activeX.ViewWidth;
            int height = activeX.ViewHeight;

            if (width > 0 && height > 0)
            {
                // Pan and tilt are fractions of the view. For example, a pan of 0.5 on a 640-wide
                // view gives x = 320.
                int x = (int)(ptzInfo.Pan * width);
                // The cast truncates. A tilt of 0.333 on a 480-high view gives 159.
                int y = (int)(ptzInfo.Tilt * height);
                double ratio = ptzInfo.Zoom;
                // The current crop position replaces x and y, but the registered zoom ratio is
                // still applied.
                if (getCropPos == true) // 現在のクロップ位置を使用する
                {
                    // The middle argument selects the axis, 0 for pan and 1 for tilt, per the
                    // trailing comments.
                    x = activeX.GetFishEyeCropPos(cropNumber, 0, 0); // パン位置
                    y = activeX.GetFishEyeCropPos(cropNumber, 1, 0); // チルト位置
                    APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCropForRegistry() GetFishEyeCropPos xy=(" + x + ", " + y + ")");
                }
                APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCropForRegistry() cropNo=" + cropNumber + ", xyz=(" + x + ", " + y + ", " + ratio + "), view=(" + width + ", " + height + "), mode=魚眼上指定");
                // Both setters must return 0. If the position succeeds but the zoom fails, the
                // crop keeps the new position and the method still returns false.
                if (activeX.SetFishEyeCropPos(cropNumber, x, y, 0) == 0 && activeX.SetFishEyeZoomRatio(cropNumber, ratio) == 0)
                {
                    // Both setters returned 0, so the crop uses the registered or current position
                    // and the registered zoom.
                    return true;
                }
                else
                {
                    APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCropForRegistry() ★★★座標設定エラー");
                }
            }
            else
            {
                APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCropForRegistry() ★★★描画サイズエラー view=(" + width + ", " + height + ")");
            }

            // Reached on a setter failure or a bad view size. The caller then tries the preset.
            return false;
        }

        /// <summary>
        /// 魚眼プリセット位置（ロール・ピッチ・ヨー）を設定
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="cropNumber">クロップNo</param>
        private bool SetFishEyeCropForPitching(IVideoActiveX activeX, int cropNumber)
        {
            // Roll, pitch, yaw and zoom come from the control's preset for this crop.
            PresetInfo presetInfo = activeX.GetFishEyePresetInfo(cropNumber);
            // A preset with zero roll, pitch and yaw counts as unset, even if its zoom is nonzero.
            if (presetInfo == null || (presetInfo.Roll == 0 && presetInfo.Pitch == 0 && presetInfo.Yaw == 0))
            {
                return false;
            }

            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCropForPitching() cropNo=" + cropNumber + ", rpyz=(" + presetInfo.Roll + ", " + presetInfo.Pitch + ", " + presetInfo.Yaw + ", " + presetInfo.Zoom + ")");
            // Both the pitching setter and the zoom setter must return 0. A zoom failure leaves
            // the new angles on the crop and still returns false.
            if (activeX.SetFishEyeCropPitching(cropNumber, presetInfo.Roll, presetInfo.Pitch, presetInfo.Yaw) == 0 && activeX.SetFishEyeZoomRatio(cropNumber, presetInfo.Zoom) == 0)
            {
                return true;
            }

            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCropForPitching() ★★★座標設定エラー");
            // On failure, SetFishEyeCrop goes on to the default position for this crop.
            return false;
        }

        /// <summary>
        /// 魚眼の位置をデフォルトの位置を設定
        /// </summary>
        /// <param name="activeX">ActiveX</param>
        /// <param name="cropNumber">クロップNo</param>
        private bool SetFishEyeCropForDefault(IVideoActiveX activeX, int cropNumber)
        {
            // Crop numbers outside 1..4 keep (0,0) and ratio 0 and still go to the setters.
            int x = 0;
            int y = 0;
            double ratio = 0;

            int width = activeX.ViewWidth;
            int height = activeX.ViewHeight;

            // A zero or negative view size fails every crop. Once all three sources fail,
            // SetFishEyeCrop falls back to the plain fisheye view.
            if (width > 0 && height > 0)
            {
                // Defaults place crops at the top, right, bottom and left. On a 640×480 view this
                // gives (320,120), (440,240), (320,360) and (200,240). A square 480 view gives 336
                // and 144 for crops 2 and 4. Any other crop number stays at (0,0) with ratio 0.
                switch (cropNumber)
                {
                    case 1:
                        x = (int)(0.5 * width);
                        y = (int)(0.25 * height);
                        ratio = 1;
                        break;
                    case 2:
                        // A non-square view uses 0.6875 and a square one 0.7. On a 640×480 view,
                        // 0.6875 × 640 = 440.
                        if (width != height)
                        {
                            x = (int)(0.6875 * width);
                        }
                        else
                        {
                            x = (int)(0.7 * width);
                        }

                        y = (int)(0.5 * height);
                        ratio = 1;
                        break;
                    case 3:
                        x = (int)(0.5 * width);
                        y = (int)(0.75 * height);
                        ratio = 1;
                        break;
                    case 4:
                        if (width != height)
                        {
                            x = (int)(0.3125 * width);
                        }
                        else
                        {
                            x = (int)(0.3 * width);
                        }

                        y = (int)(0.5 * height);
                        ratio = 1;
                        break;
                }

                APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCropForDefault() cropNo=" + cropNumber + ", xyz=(" + x + ", " + y + ", " + ratio + "), view=(" + width + ", " + height + "), mode=魚眼上指定");
                // The same two setters as the registry path. Both must return 0 for success.
                if (activeX.SetFishEyeCropPos(cropNumber, x, y, 0) == 0 && activeX.SetFishEyeZoomRatio(cropNumber, ratio) == 0)
                {
                    return true;
                }

                APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCropForDefault() ★★★座標設定エラー");
            }
            else
            {
                APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "FishEyeCameraComponent.SetFishEyeCropForDefault() ★★★描画サイズエラー view=(" + width + ", " + height + ")");
            }

            // A false here for crop 4 makes SetFishEyeCrop choose the plain fisheye view.
            return false;
        }

        /// <summary>
        /// 角度を最小値・最大値（小数点以下5桁で切り捨て）の範囲に収める
        /// </summary>
        private double FishEyeLimitAngle( double value, double min, double max )
        {
            // The limits are truncated to 5 decimals, so π becomes 3.14159. A value equal to the
            // untruncated maximum is pulled down to that.
            double fishEyeMin = Math.Truncate(min * 100000) / 100000;
            // Math.Truncate moves toward zero, so a negative limit rises. −π becomes −3.14159,
            // slightly above −π, and a value of −π is raised to it.
            double fishEyeMax = Math.Truncate(max * 100000) / 100000;
            // The minimum is applied first, then the maximum. With min greater than max, the
            // result would be max.
            if( value < fishEyeMin )
            {
                value = fishEyeMin;
            }
            if( value > fishEyeMax )
            {
                value = fishEyeMax;
            }
            // A value already inside the truncated range is returned unchanged, with its full
            // precision.
            return value;
        }

        #region 証明書
        /// <summary>
        /// 非同期データ取得メソッドのエラー発生時に証明書エラーのログ書き込みを行う
        /// </summary>
        /// <param name="info">情報クラス</param>
        /// <param name="encoderChKey">エンコーダチャンネルカメラ情報のkey</param>
        public void Certificate_CameraAudioInfo_Error(CameraAudioInfo info, int encoderChKey)
        {
            // A null info writes nothing. For a non-null info, an unknown channel key throws
            // KeyNotFoundException in the lookup.
            if (info != null)
            {
                // Only certificate-related results are logged. Other results and a null info write
                // nothing.
                if (info.Result == CameraAudioResult.CertificateError)
                {
                    // Each branch writes one network log with equipment ID and the channel's
                    // camera ID, using the three-argument overload without time fields.
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み");
                    // 証明書エラーログ書き込み
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (info.Result == CameraAudioResult.CertificateErrorExpiredDate)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(期限切れ)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (info.Result == CameraAudioResult.CertificateErrorNameMismatch)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(名前不一致)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (info.Result == CameraAudioResult.HttpsConnectionRefused)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(HTTPS通信エラー)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_HTTPS_CONNECTION_REFUSED", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                }
            }
        }

        /// <summary>
        /// 非同期データ取得メソッドのエラー発生時に証明書エラーのログ書き込みを行う
        /// </summary>
        /// <param name="e">例外</param>
        /// <param name="encoderChKey">エンコーダチャンネルカメラ情報のkey</param>
        public void Certificate_WebException_Error(WebException e, int encoderChKey)
        {
            // A null exception writes nothing. The later null-conditional check then sees a
            // non-null exception.
            if (e != null)
            {
                // The value under errcode must be a boxed int, otherwise the cast throws
                // InvalidCastException. The codes are 1 general, 2 expired, 4 name mismatch and 16
                // HTTPS refused. Any other code writes nothing.
                if (e?.Data.Contains("errcode") == true)
                {
                    // The value under errcode is unboxed to int. The codes 1, 2, 4 and 16 select
                    // the four logs, and 8 or any other value writes nothing.
                    int dataCode = (int)e.Data["errcode"];
                    if (dataCode == 1)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み");
                        // 証明書エラーログ書き込み
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                    }
                    else if (dataCode == 2)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(期限切れ)");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                    }
                    else if (dataCode == 4)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(名前不一致)");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                    }
                    else if (dataCode == 16)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(HTTPS通信エラー)");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_HTTPS_CONNECTION_REFUSED", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                    }
                }
            }
        }

        /// <summary>
        /// 証明書エラーのログ書き込みを行う
        /// </summary>
        /// <param name="error">証明書エラーを示したint(1=一般的なエラー, 2=有効期限切れエラー, 3=名前不一致, 4=https通信エラー）</param>
        /// <param name="encoderChKey">エンコーダチャンネルカメラ情報のkey</param>
        public void Certificate_Error(int error, int encoderChKey)
        {
                // This method uses 1 to 4 for the same four logs, which is not the WebException
                // code set. Other values write nothing, and an unknown channel key throws.
                if (error == 1)
                {
                    // This method's numbering is 1 to 4, unlike the WebException codes. For
                    // example, 3 here writes the name-mismatch log, while 3 in the WebException
                    // method writes nothing.
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み");
                    // 証明書エラーログ書き込み
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (error == 2)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(期限切れ)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (error == 3)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(名前不一致)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (error == 4)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(HTTPS通信エラー)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_HTTPS_CONNECTION_REFUSED", _equipmentId, EncoderChDictionary[encoderChKey].CameraId);
                }
        }
        #endregion
        #region IDisposable メンバ

        /// <summary>
        /// Public dispose path. The channel helpers and the mic dictionary are released by the
        /// protected overload.
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize is called after cleanup. The class declares no finalizer, so
            // disposing is always true in practice.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A derived class can override this to add its own cleanup and must call this version to
        /// keep the per-channel cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Walks every loaded channel. The dictionary itself is kept, so channel lookups
                // still find entries after Dispose.
                foreach (EncoderChInfo ekey in EncoderChDictionary.Values)
                {
                    // Only channels with a retry object are cleaned up. Both members are set to
                    // null, so a second Dispose skips them.
                    if (ekey.LogOnRetry != null)
                    {
                        // AudioStatus is disposed under the LogOnRetry check, so a channel whose
                        // retry helper is null keeps its audio helper.
                        ekey.AudioStatus.Dispose();
                        ekey.AudioStatus = null;

                        // The retry helper is disposed after the audio helper. Once it is null,
                        // StopLogOnRetry on this channel throws.
                        ekey.LogOnRetry.Dispose();
                        ekey.LogOnRetry = null;
                    }
                }

                // The mic dictionary is cleared and set to null. MicInfo returns null after
                // Dispose, and activeX_Err would then fail on lookup.
                if( _micInfo != null )
                {
                    // Clearing before nulling empties the dictionary for any caller that kept a
                    // reference from MicInfo.
                    _micInfo.Clear();
                    _micInfo = null;
                }
            }
        }

        #endregion
        #endregion
    }
}
