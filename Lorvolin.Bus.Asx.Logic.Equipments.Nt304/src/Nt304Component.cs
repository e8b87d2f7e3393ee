/*
 * Manages one network camera, standalone or under a recorder, for live viewing. Load reads
 * connection settings and fills a table of EncoderChInfo channels from the database and registry.
 * The logon, multicast auto-start, internet-mode and stream-mode methods then send HTTP CGI
 * requests and record each outcome in the channel's LogOnInfo.Result. Controls made by
 * NewVideoActiveX report numeric codes to activeX_Err, which sets a result, applies time windows
 * to repeated link and video loss, and raises a NetworkErrorEvent through FireNetworkErrorEvent.
 * That method also writes a network error log row for loggable message ids. All CGI work is
 * skipped while health status is Ng.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    using CameraDelivery = Lorvolin.Bus.Asx.Logic.Equipments.Nt304.Delivery;
    using CameraRtspMode = Lorvolin.Bus.Asx.Logic.Equipments.Nt304.RtspMode;

    /// <summary>
    /// Nt304器材クラス
    /// </summary>
    public class Nt304Component : IndependEquipment, IDisposable
    {
        #region ログ出力元・CGI名称
        /// <summary>ログ出力元（APLog.Print の id）</summary>
        public const string COMPO_NAME = "Nt304";
        // CgiLib.xml の CGI ID（カメラ制御: 各コンポーネントが名前で書いているものと同じ ID）
        public const string CGI_NAME_PT_PAD = "Pt_Pad_Cgi_Nt304";
        public const string CGI_NAME_PT_UP = "Pt_Up_Cgi_Nt304";
        public const string CGI_NAME_PT_DOWN = "Pt_Down_Cgi_Nt304";
        public const string CGI_NAME_PT_LEFT = "Pt_Left_Cgi_Nt304";
        public const string CGI_NAME_PT_RIGHT = "Pt_Right_Cgi_Nt304";
        public const string CGI_NAME_PT_LEFT_UP = "Pt_Lu_Cgi_Nt304";
        public const string CGI_NAME_PT_LEFT_DOWN = "Pt_Ld_Cgi_Nt304";
        public const string CGI_NAME_PT_RIGHT_UP = "Pt_Ru_Cgi_Nt304";
        public const string CGI_NAME_PT_RIGHT_DOWN = "Pt_Rd_Cgi_Nt304";
        public const string CGI_NAME_CLICK_CENTERING = "Click_Centering_Cgi_Nt304";
        public const string CGI_NAME_AUTO_PAN = "AutoPan_Cgi_Nt304";
        public const string CGI_NAME_AUTO_PAN_END = "AutoPan_End_Cgi_Nt304";
        public const string CGI_NAME_PRESET_ATTRACK = "PresetAttrack_Cgi_Nt304";
        public const string CGI_NAME_PRESET_SEQ = "PresetSeq_Cgi_Nt304";
        public const string CGI_NAME_PATROL = "Patrol_Cgi_Nt304";
        public const string CGI_NAME_AUTO_BACK_FOCUS = "Auto_Back_Focus_Cgi_Nt304";
        public const string CGI_NAME_COMPENSATION = "Compensation_Cgi_Nt304";
        public const string CGI_NAME_SET_COMPENSATION_VALUE = "SetCompensationValue_Cgi_Nt304";
        public const string CGI_NAME_SUPER_DYNAMIC = "Super_Dynamic_Cgi_Nt304";
        /// <summary>JPEG 画像取得（CameraImageComponent）</summary>
        public const string CGI_NAME_GET_IMAGE = "Get_Image_Cgi_Nt304";
        #endregion

        #region ActiveX_Notify_Err
        /// <summary>ポート複合エラー</summary>
        private const int MULTIPORT_SAME = 35;
        /// <summary>カメラ指定ユーザー名重複</summary>
        private const int UNIPORT_SAME = 36;
        /// <summary>解像度XGAを検出(画質切り替え前又は調整中のため、映像は表示できません)</summary>
        private const int RESOLUTION_CHANGE = 901;
        /// <summary>魚眼カメラ解像度XGAを検出(画質切り替え前又は調整中のため、映像は表示できません)</summary>
        private const int RESOLUTION_CHANGE_FROM_FISHEYE = 902;
        /// <summary>
        /// キープアライブロスト
        /// </summary>
        private const int KEEPALIVE_LOST = 2011;
        /// <summary>
        /// カメラ回線切断
        /// </summary>
        private const int CAMCONNECT_LOST = 2012;
        /// <summary>
        /// ERR_HTTP_START
        /// </summary>
        private const int ERR_HTTP_START = 2013;
        /// <summary>
        /// ERR_VIDEO_LOSS
        /// </summary>
        private const int ERR_VIDEO_LOSS = 2021;
        /// <summary>
        /// RTSP_SESSION_ERROR
        /// </summary>
        private const int ERR_RTSP_3001 = 3001;
        /// <summary>
        /// RTSP_CANNOT_CONNECT_SERVER
        /// </summary>
        private const int ERR_RTSP_3002 = 3002;
        /// <summary>
        /// RTSP_RESPONSE_ERROR_DESCRIBE
        /// </summary>
        private const int ERR_RTSP_3003 = 3003;
        /// <summary>
        /// RTSP_RESPONSE_ERROR_SETUP
        /// </summary>
        private const int ERR_RTSP_3004 = 3004;
        /// <summary>
        /// RTSP_RESPONSE_ERROR_PLAY
        /// </summary>
        private const int ERR_RTSP_3005 = 3005;
        /// <summary>
        /// RTSP_RESPONSE_ERROR_TEARDOWN
        /// </summary>
        private const int ERR_RTSP_3006 = 3006;
        /// <summary>
        /// RTSP_RESPONSE_ERROR_KEEP_ALIVEcontains
        /// </summary>
        private const int ERR_RTSP_3007 = 3007;

        /// <summary>
        /// RTSP_RESPONSE_CONTENTLENGTH_IN_NOT
        /// </summary>
        private const int ERR_RTSP_3008 = 3008;
        /// <summary>
        /// Decode err
        /// </summary>
        public const int DECODE_ERR_5001 = 5001;
        /// <summary>
        /// Decode err
        /// </summary>
        public const int DECODE_ERR_5002 = 5002;
        /// <summary>
        /// Decode err
        /// </summary>
        public const int DECODE_ERR_5003 = 5003;
        /// <summary>
        /// Decode err
        /// </summary>
        public const int DECODE_ERR_5004 = 5004;
        /// <summary>
        /// BUFFER_UNDERFLOW
        /// </summary>
        public const int BUFFER_UNDERFLOW = 5106;
        /// <summary>
        /// to IPP
        /// </summary>
        public const int CHANGE_QSVtoIPP = 5107;
        #endregion

        #region 定数
        /// <summary>
        /// ヘルスチェック応答監視（好ましくないが、本クラス内で定義する。２秒間隔の2013/5/27時点ｖ１の初期実装ではClockPulseCountで２秒ごとにヘルスチェック発行スレッド立ち上げ）
        /// </summary>
        public const int HealthCheckTime = 30;

        /// <summary>
        /// 通信用タイムアウト時間
        /// </summary>
        public const int HttpTimeout = 15;

        /// <summary>
        /// PC_MOR_FINISH_STUDY
        /// </summary>
        const int PC_MOR_FINISH_STUDY = 9010;
        /// <summary>
        /// PC_MOR_INITIALIZE_STUDY
        /// </summary>
        const int PC_MOR_INITIALIZE_STUDY = 9011;

        /// <summary>ActiveX状態異常</summary>
        public const int ACTIVEX_STATE_ERR = 13000;
        /// <summary>ActiveX_CreatePin失敗</summary>
        public const int ACTIVEX_CREATE_PIN_ERR = 13001;
        /// <summary>ActiveX_FilterSet失敗</summary>
        public const int ACTIVEX_FILTER_SET_ERR = 13002;
        /// <summary>ActiveX_FilterConf失敗</summary>
        public const int ACTIVEX_FILTER_CONF_ERR = 13003;
        /// <summary>ActiveX_FilterConnect失敗</summary>
        public const int ACTIVEX_FILTER_CONNECT_ERR = 13004;
        /// <summary>ActiveX_Filter_Run失敗</summary>
        public const int ACTIVEX_FILTER_RUN_ERR = 13005;
        /// <summary>ActiveX_MediaControl_Run失敗</summary>
        public const int ACTIVEX_MEDIA_CONTROL_RUN_ERR = 13006;

        /// <summary>ActiveX_Filter_Stop失敗</summary>
        public const int ACTIVEX_FILTER_STOP_ERR = 13200;
        /// <summary>ActiveX_MediaControl_Stop失敗</summary>
        public const int ACTIVEX_MEDIA_CONTROL_STOP_ERR = 13201;
        /// <summary>ActiveX_Filter_Release失敗</summary>
        public const int ACTIVEX_FILTER_RELEASE_ERR = 13202;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13203 = 13203;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13204 = 13204;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13205 = 13205;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13206 = 13206;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13207 = 13207;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13208 = 13208;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13209 = 13209;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13210 = 13210;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13211 = 13211;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13212 = 13212;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13213 = 13213;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13214 = 13214;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_13215 = 13215;
        // From Here未切断による失敗
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216 = 13216;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217 = 13217;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218 = 13218;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219 = 13219;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220 = 13220;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221 = 13221;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222 = 13222;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223 = 13223;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224 = 13224;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225 = 13225;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226 = 13226;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227 = 13227;
        /// <summary>ActiveX_Disconnect_失敗</summary>
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228 = 13228;
        /// <summary>ActiveX_RemoveFilter_失敗</summary>
        public const int ACTIVEX_REMOVE_FILTER_ERR_13300 = 13300;
        /// <summary>ActiveX_RemoveFilter_失敗</summary>
        public const int ACTIVEX_REMOVE_FILTER_ERR_13301 = 13301;
        /// <summary>ActiveX_RemoveFilter_失敗</summary>
        public const int ACTIVEX_REMOVE_FILTER_ERR_13302 = 13302;
        /// <summary>ActiveX_RemoveFilter_失敗</summary>
        public const int ACTIVEX_REMOVE_FILTER_ERR_13303 = 13303;
        /// <summary>ActiveX_RemoveFilter_失敗</summary>
        public const int ACTIVEX_REMOVE_FILTER_ERR_13304 = 13304;
        /// <summary>ActiveX_RemoveFilter_失敗</summary>
        public const int ACTIVEX_REMOVE_FILTER_ERR_13305 = 13305;
        /// <summary>ActiveX_RemoveFilter_失敗</summary>
        public const int ACTIVEX_REMOVE_FILTER_ERR_13306 = 13306;
        #endregion

        #region フィールド
        /// <summary>
        /// Set only in Load from the AudioLivePlay registry value. Convert.ToBoolean(int) returns
        /// true for any nonzero value, so 0 reads as false and every other number as true.
        /// </summary>
        private bool _audioSetting;
        /// <summary>
        /// Per camera id, holds the time of the last CAMCONNECT_LOST report. activeX_Err compares a
        /// new report against it to decide whether the repeat falls inside the 75-second window,
        /// then overwrites it with the new time. The map therefore holds at most one entry per
        /// camera, and nothing here ever removes one.
        /// </summary>
        private Dictionary<int, DateTime> _activexErrorTime = new Dictionary<int, DateTime>();
        /// <summary>ActiveXビデオ・ロスエラーを前回発生した時刻の記録</summary>
        private Dictionary<int, DateTime> _activexVideoLossErrorTime = new Dictionary<int, DateTime>();
        /// <summary>
        /// Channel table keyed by channel number, filled once by ReadDbInfo or
        /// ReadDbInfoForUnderRecorder during Load. activeX_Err, the certificate logging methods and
        /// Dispose all read from it, and the Dictionary indexer throws KeyNotFoundException for a
        /// key that was never added.
        /// </summary>
        private Dictionary<int, EncoderChInfo> _encoderChInfoDictionary = new Dictionary<int, EncoderChInfo>();
        /// <summary>
        /// Registry PerformanceLimitMessage value read in Load. Only when it is greater than zero
        /// does a resolution-change error check whether to report the reduced-drawing variant
        /// instead of the plain one.
        /// </summary>
        private int _performanceLimitMessage;
        #endregion

        #region プロパティ
        /// <summary>
        /// デコード情報ディクショナリー
        /// キー＝チャンネル(int型)
        /// バリュー＝EncoderChInfo(struct型) 
        /// </summary>
        public Dictionary<int, EncoderChInfo> EncoderChDictionary
        {
            // Hands out the field's own dictionary reference, so entries a caller adds or removes
            // change what activeX_Err, the certificate helpers and Dispose see.
            get
            {
                return _encoderChInfoDictionary;
            }
        }

        /// <summary>
        /// 音声設定
        /// </summary>
        public bool AudioSetting
        {
            // Reads false until Load runs, because the field is assigned nowhere else.
            get
            {
                return _audioSetting;
            }
        }

        /// <summary>
        /// NT304 カメラ機
        /// </summary>
        public EquipmentType EquipmentType
        {
            get
            {
                // Returns the inherited _equipmentType field, the same one NewVideoActiveX uses as
                // the factory for new controls.
                return _equipmentType;
            }
        }

        #endregion

        #region パブリックメソッド
        #region Nt304機器より[継承する]既存メソッド
        /// <summary>
        /// NT304のデコードDLLの情報登録
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // The type's IndependenceType info must be exactly the string True (ordinal,
            // case-sensitive) for the camera to be handled as standalone. Any other value,
            // including null, takes the recorder branch.
            if ("True" == equipmentType.GetInfo("IndependenceType"))
            {
                //独立カメラ
                base.Load(id, equipmentType, version);
                // In this branch id is an equipment id, and ReadDbInfo adds one channel for every
                // camera registered under that equipment.
                ReadDbInfo(id);
            }
            else
            {
                //レコーダ配下カメラ 
                base.Load(EquipmentManager.GetParentEquipmentId(id), equipmentType, version, "Encoder", id);
                // Here id is a camera id. The base load receives the parent recorder's id plus
                // this camera id, while ReadDbInfoForUnderRecorder reads only this camera and adds
                // a single channel.
                ReadDbInfoForUnderRecorder(id);
            }

            //レジストリから値取得 0:音声有効 1:音声無効
            _audioSetting = Convert.ToBoolean(RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));

            //レジストリから値取得
            _performanceLimitMessage = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "PerformanceLimitMessage");
        }
        #endregion
        #region Nt304機器の[独自]「機器に依存しない」メソッド
        /// <summary>
        /// WEBMEdiaActiveX新規作成
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">ブロックタイプ</param>
        /// <param name="dewarpCheckResult">デワープチェック結果</param>
        /// <returns></returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // The equipment type's factory builds the control. The cast assumes it yields a
            // WebMediaActiveX and throws InvalidCastException for any other control type.
            WebMediaActiveX activeX = (WebMediaActiveX)_equipmentType.NewControl(type);

            // Equipment and camera ids are copied onto the control. activeX_Err does not use them;
            // it finds the channel through the control's ChannelNo instead.
            activeX.EquipmentId = _equipmentId;
            activeX.CameraId = cameraId;
            // Debug mode 2 overrides the user's registry settings for the on-screen stream status.
            // The status value becomes the mode number itself and a fixed colour is used. Any
            // other mode takes both values from the ImageInfoDisplay registry keys.
            if (ConstantManager.Instance.GetAsInt("WebVideoDebugMode") == 2)
            {
                activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
                activeX.StreamStatusColor = 51455;
            }
            else
            {
                activeX.ShowStreamStatus = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ImageInfoDisplay");
                activeX.StreamStatusColor = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ImageInfoDisplayColor");
            }

            // Both Load branches set _autoTracking to 0, so a new control gets 0 unless other code
            // has changed the field since.
            activeX.AutoTrackSetting = _autoTracking;

            //イベントハンドラ追加
            activeX.Err += new _DWebMediaEvents_ErrEventHandler(activeX_Err);

            // The Err handler is already attached at this point. Calling AddActiveXEvent on the
            // same control as well makes activeX_Err run twice per error, and each
            // DeleteActiveXEvent call removes one subscription.
            return activeX;
        }

        /// <summary>
        /// WEBMEdiaActiveXからERRイベントを削除
        /// </summary>
        /// <param name="activeX">イベントを削除するActiveX</param>
        /// <param name="cameraId">カメラID</param>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            //イベントハンドラ削除
            ((WebMediaActiveX)activeX).Err -= new _DWebMediaEvents_ErrEventHandler(activeX_Err);
        }

        /// <summary>
        /// WEBMEdiaActiveXにERRイベントを追加
        /// </summary>
        /// <param name="activeX">NewVideoActiveXで new したWebMediaActiveXオブジェクト</param>
        /// <param name="cameraId">WEBMEdiaActiveXに渡すカメラID </param>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            //イベントハンドラ追加
            ((WebMediaActiveX)activeX).Err += new _DWebMediaEvents_ErrEventHandler(activeX_Err);
        }

        /// <summary>
        /// ActiveXのEventのErr メソッド
        /// ActiveXのErrイベントを起こしたときのエラーコードを識別し、NetworkErrorEventを発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void activeX_Err(object sender, _DWebMediaEvents_ErrEvent e)
        {
            // Errors from every control owned by this component arrive here. The start and end
            // trace lines are written with host and code even when no case acts.
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.activeX_Err() Start ip=" + _hostName + ", err=" + e.errCode);
            // The sender must be a WebMediaActiveX whose ChannelNo is a key in the channel table.
            // A missing key throws KeyNotFoundException before any case runs.
            EncoderChInfo encoderInfo = EncoderChDictionary[((WebMediaActiveX)sender).ChannelNo];         // キーからVideoActiveX.EncoderInfoの値を取得する

            // While health status is Ng, each code is only trace logged, so no result changes and
            // no event fires. Every other status lets the switch run.
            if (_healthCheckStatus != HealthCheckStatus.Ng)
            {
                // Cases that change LogOnInfo.Result do so before calling FireNetworkErrorEvent.
                // That method derives its message id from the result it finds on the channel at
                // call time.
                switch (e.errCode)
                {
                    // Both port-conflict codes give PortCompositeError. GetMessageId maps that to
                    // NW_LOG_PORT_COMPOSITE, so each report is written to the network error log
                    // and also raised as an event.
                    case MULTIPORT_SAME:
                        // ポートコンポジット
                        encoderInfo.LogOnInfo.Result = LogOnResult.PortCompositeError;
                        // ネットワーク障害発生
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo);
                        break;

                    case UNIPORT_SAME:
                        // ポートコンポジット
                        encoderInfo.LogOnInfo.Result = LogOnResult.PortCompositeError;
                        //// ネットワーク障害発生
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo);
                        break;

                    // Keep-alive loss sets NG, which maps to an empty message id. The event fires
                    // with status ActivexError, but no log row is written.
                    case KEEPALIVE_LOST:
                        // キープアライブロスト
                        encoderInfo.LogOnInfo.Result = LogOnResult.NG;
                        //// ネットワーク障害発生
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo);
                        break;

                    // A link-loss report is escalated only when it repeats within 75 seconds for
                    // the same camera. Example: reports at 0 s, 60 s and 200 s. The first is only
                    // recorded; the second (60 ≤ 75) fires a Timeout event; the third, 140 s after
                    // the last, fires nothing but becomes the new reference time.
                    case CAMCONNECT_LOST:
                        // カメラ回線切断
                        DateTime nowDateTime = DateTime.Now;

                        if (!_activexErrorTime.ContainsKey(encoderInfo.CameraId))
                        {
                            _activexErrorTime.Add(encoderInfo.CameraId, nowDateTime);
                        }
                        else
                        {
                            TimeSpan timeSpan = nowDateTime - _activexErrorTime[encoderInfo.CameraId];

                            // The limit is in seconds and the comparison is inclusive, so a gap of
                            // exactly 75 still counts as a repeat.
                            long timeLimit = 75;

                            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component 計算時刻=" + timeLimit.ToString() + "発生時刻差=" + timeSpan.TotalSeconds.ToString());

                            if (timeSpan.TotalSeconds <= timeLimit)
                            {
                                // カメラ回線切断
                                encoderInfo.LogOnInfo.Result = LogOnResult.Timeout;
                                FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo);
                            }

                            // The stored time moves to now whether or not the event fired. The
                            // window is therefore measured from the previous report, not from the
                            // first one.
                            _activexErrorTime[encoderInfo.CameraId] = nowDateTime;
                        }
                        break;

                    // An HTTP start failure changes no result and raises no event. It only tells
                    // the control to stop keeping the last image and clears what it shows.
                    case ERR_HTTP_START:
                        // ERR_HTTP_START
                        WebMediaActiveX activeX = (WebMediaActiveX)sender;
                        activeX.LeaveImageEnable = 0;
                        activeX.ClearImage();
                        break;

                    case ERR_VIDEO_LOSS:
                        // ERR_VIDEO_LOSS
                        bool checkResult = CheckFirstVideoLossError(encoderInfo.CameraId);
                        encoderInfo.LogOnInfo.Result = LogOnResult.ActivexVideoLossError;
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo, checkResult);
                        break;

                    // All eight stream-protocol codes map to ActivexRtspError. GetMessageId turns
                    // that into NW_LOG_CAMERA_TIMEOUT_ERR for both the log row and the event.
                    case ERR_RTSP_3001:
                    case ERR_RTSP_3002:
                    case ERR_RTSP_3003:
                    case ERR_RTSP_3004:
                    case ERR_RTSP_3005:
                    case ERR_RTSP_3006:
                    case ERR_RTSP_3007:
                    case ERR_RTSP_3008:
                        // RTSP
                        encoderInfo.LogOnInfo.Result = LogOnResult.ActivexRtspError;
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, encoderInfo);
                        break;

                    // Decode, buffer underflow and decoder switch codes are only written to the
                    // application log at error level. The channel's result is left as it was and
                    // no event is raised.
                    case DECODE_ERR_5001:
                    case DECODE_ERR_5002:
                    case DECODE_ERR_5003:
                    case DECODE_ERR_5004:
                        // Decode err
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Decode Err:" + e.errCode);
                        break;

                    case BUFFER_UNDERFLOW:
                        // Buffer underflow err
                        APLog.Print("Nt304", APLog.LogLevel.Error, "Buffer underflow in ActiveX");
                        break;

                    case CHANGE_QSVtoIPP:
                        //デコーダ切り替え --> ログだけ
                        APLog.Print("Nt304", APLog.LogLevel.Error, "QSVからIPPへデコーダーの切り替わりが発生");
                        break;

                    // Both resolution-change codes start as ResolutionChange, whose message id is
                    // empty. By default the event therefore fires without a log row.
                    case RESOLUTION_CHANGE:
                    case RESOLUTION_CHANGE_FROM_FISHEYE:
                        // 解像度変更エラー
                        NetworkErrorStatus resolutionChange = NetworkErrorStatus.ResolutionChange;
                        encoderInfo.LogOnInfo.Result = LogOnResult.ResolutionChange;
                        // Only with PerformanceLimitMessage above zero are the control's raw size
                        // and decode mode checked. If FrameRateCalculation says drawing must be
                        // reduced, status and result switch to the ReduceDrawing variants. That
                        // message id is also kept out of the database log, so it travels only in
                        // the event.
                        if (_performanceLimitMessage > 0)
                        {
                            int width = ((WebMediaActiveX)sender).RawImageWidth;
                            int height = ((WebMediaActiveX)sender).RawImageHeight;
                            int mpeg4Dec = ((WebMediaActiveX)sender).MPEG4DecMode;

                            if (FrameRateCalculation.CheckResolutionChangeReduceDrawing(width, height, mpeg4Dec))
                            {
                                resolutionChange = NetworkErrorStatus.ResolutionChangeReduceDrawing;
                                encoderInfo.LogOnInfo.Result = LogOnResult.ResolutionChangeReduceDrawing;
                            }
                        }
                        FireNetworkErrorEvent(resolutionChange, encoderInfo);
                        break;

                    // From Here PC_MOR X-GA←→VGA切替時対応
                    case PC_MOR_FINISH_STUDY:
                        // PC-MOR_学習完了(適用)コール
                        WebMediaActiveX webMediaActiveX = (WebMediaActiveX)sender;
                        // Stays zero unless the setting-software flag equals 1 and PC-MOR is
                        // enabled for the sender's camera; then the camera's normal-learn value is
                        // used. A nonzero value wins, and a zero from any cause falls back to the
                        // shared after-learning time.
                        int pcmorLine = 0;
                        // PC-MOR学習時間は機器依存のため、Equipment配下のとこに実装
                        // PC-MOR学習時間　分（別シスメニ有効かつPC-MOR学習有効の場合）
                        if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == 1 &&
                            PCMORComponent.Instance.GetPCMOREnable(webMediaActiveX.CameraId))
                        {
                            // PC-MOR学習時間　秒（学習終了時、画面描画秒数）
                            pcmorLine = PCMORComponent.Instance.GetPCMORNormalLearn(webMediaActiveX.CameraId);
                        }
                        // 別シスメニ無効の場合 または PC-MOR学習無効の場合
                        if (pcmorLine == 0)
                        {
                            //PC-MOR軽量化対応で描画スピードが一定でないため
                            //描画スピードが安定して停止している秒数を指定する。
                            webMediaActiveX.PCMORLinestep = PCMORComponent.Instance.PcMorAfterLearningTime;
                        }
                        // 3.4c PCMOR時間設定0秒以上(10～300秒)ならばSetする
                        else
                        {
                            webMediaActiveX.PCMORLinestep = pcmorLine;
                        }
                        // Raised with message false, so the message id is empty and no log row is
                        // written. The channel's result is left unchanged.
                        FireNetworkErrorEvent(NetworkErrorStatus.PCMORFinishStudy, encoderInfo, false);
                        break;

                    case PC_MOR_INITIALIZE_STUDY:
                        // PC-MOR 対象（今から学習）モード
                        WebMediaActiveX initActiveX = (WebMediaActiveX)sender;
                        // Mirrors the finish case for the start of learning. A nonzero per-camera
                        // initial-learn value is used, otherwise the shared before-learning time.
                        // Example: flag 1, PC-MOR enabled and initial-learn 20 give a line step of
                        // 20; flag 0 gives PcMorBeforeLearningTime.
                        int initLine = 0;
                        // 別シスメニ有効かつPC-MOR学習有効の場合
                        if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == 1 &&
                            PCMORComponent.Instance.GetPCMOREnable(initActiveX.CameraId))
                        {
                            // 学習中、画面描画秒数。1枚目
                            initLine = PCMORComponent.Instance.GetPCMORInitialLearn(initActiveX.CameraId);
                        }
                        // 別シスメニ無効の場合 または PC-MOR学習無効の場合は学習前の描画秒数をセットする
                        if (initLine == 0)
                        {
                            initActiveX.PCMORLinestep = PCMORComponent.Instance.PcMorBeforeLearningTime;
                        }
                        else
                        {
                            initActiveX.PCMORLinestep = initLine;
                        }

                        // Like the finish case, this event carries an empty message id and leaves
                        // the result unchanged.
                        FireNetworkErrorEvent(NetworkErrorStatus.PCMORInitializeStudy, encoderInfo, false);
                        break;
                    // To Here PC_MOR X-GA←→VGA切替時対応

                    case ACTIVEX_STATE_ERR:
                        //ActiveX状態異常
                        encoderInfo.LogOnInfo.Result = LogOnResult.ActiveXStateMissmatchError;
                        // The result becomes ActiveXStateMissmatchError, but the event is raised
                        // with message false. Only this error-level application log line records
                        // the code; the database log gets nothing.
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13000" + ": Status error (Not INITIALIZE) " + "," + "IP =" + _hostName);
                        FireNetworkErrorEvent(NetworkErrorStatus.ActiveXStateMissmatchError, encoderInfo, false);
                        break;

                    // From here through the remove-filter codes, each case only writes one
                    // error-level line naming the code, the failing part and the host. Results and
                    // events are left untouched.
                    case ACTIVEX_CREATE_PIN_ERR:
                        // ActiveX_CreatePin失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13001" + ": CreatePin error " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_FILTER_SET_ERR:
                        // ActiveX_FilterSet失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13002" + ": FilterSet error " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_FILTER_CONF_ERR:
                        // ActiveX_FilterConf失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13003" + ": FilterConf error " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_FILTER_CONNECT_ERR:
                        // ActiveX_FilterConnect失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13004" + ": FilterConnect error " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_FILTER_RUN_ERR:
                        // ActiveX_Filter_Run失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13005" + ": FilterRun error " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_MEDIA_CONTROL_RUN_ERR:
                        // ActiveX_MediaControl_Run失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13006" + ": m_pMediaControl->Run error " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_FILTER_STOP_ERR:
                        // ActiveX_Filter_Stop失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13200" + ": FilterStop error " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_MEDIA_CONTROL_STOP_ERR:
                        // ActiveX_MediaControl_Stop失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13201" + ": m_pMediaControl->Stop error " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_FILTER_RELEASE_ERR:
                        // ActiveX_Filter_Release失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13202" + ": FilterRelease error " + "," + "IP =" + _hostName);
                        break;

                    // Disconnect codes 13203–13215 and the not-stopped codes 13216–13228 differ
                    // only in the pin named in the log text. None of them changes state.
                    case ACTIVEX_DISCONNECT_ERR_13203:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13203" + ": Disconnect error E_FAIL (RTPReceiverOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13204:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13204" + ": Disconnect error E_FAIL (RTSPReceiverOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13205:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13205" + ": Disconnect error E_FAIL (H264RPHInputPin1) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13206:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13206" + ": Disconnect error E_FAIL (H264RPHOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13207:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13207" + ": Disconnect error E_FAIL (H264DecInputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13208:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13208" + ": Disconnect error E_FAIL (H264DecOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13209:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13209" + ": Disconnect error E_FAIL (H265DecInputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13210:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13210" + ": Disconnect error E_FAIL (H265DecOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13211:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13211" + ": Disconnect error E_FAIL (PlaybackInputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13212:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13212" + ": Disconnect error E_FAIL (PlaybackOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13213:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13213" + ": Disconnect error E_FAIL (SampleGrabberInputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13214:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13214" + ": Disconnect error E_FAIL (SampleGrabberOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_13215:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13215" + ": Disconnect error E_FAIL (RenderInputPin) " + "," + "IP =" + _hostName);
                        break;

                    // From Here 未切断による失敗
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13216" + ": Disconnect error Not Stopped (RTPReceiverOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13217" + ": Disconnect error Not Stopped (RTSPReceiverOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13218" + ": Disconnect error Not Stopped (H264RPHInputPin1) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13219" + ": Disconnect error Not Stopped (H264RPHOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13220" + ": Disconnect error Not Stopped (H264DecInputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13221" + ": Disconnect error Not Stopped (H264DecOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13222" + ": Disconnect error Not Stopped (H265DecInputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13223" + ": Disconnect error Not Stopped (H265DecOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13224" + ": Disconnect error Not Stopped (PlaybackInputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13225" + ": Disconnect error Not Stopped (PlaybackOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13226" + ": Disconnect error Not Stopped (SampleGrabberInputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13227" + ": Disconnect error Not Stopped (SampleGrabberOutputPin) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228:
                        // ActiveX_Disconnect_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13228" + ": Disconnect error Not Stopped (RenderInputPin) " + "," + "IP =" + _hostName);
                        break;

                    // To Here 未切断による失敗

                    case ACTIVEX_REMOVE_FILTER_ERR_13300:
                        // ActiveX_RemoveFilter_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13300" + ": RemoveFilter error (RTPReceiver) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_REMOVE_FILTER_ERR_13301:
                        // ActiveX_RemoveFilter_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13301" + ": RemoveFilter error (RTSPReceiver) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_REMOVE_FILTER_ERR_13302:
                        // ActiveX_RemoveFilter_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13302" + ": RemoveFilter error (H264RTPRPH) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_REMOVE_FILTER_ERR_13303:
                        // ActiveX_RemoveFilter_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13303" + ": RemoveFilter error (H264DecodeFilter) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_REMOVE_FILTER_ERR_13304:
                        // ActiveX_RemoveFilter_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13304" + ": RemoveFilter error (H265DecodeFilter) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_REMOVE_FILTER_ERR_13305:
                        // ActiveX_RemoveFilter_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13305" + ": RemoveFilter error (Playback) " + "," + "IP =" + _hostName);
                        break;

                    case ACTIVEX_REMOVE_FILTER_ERR_13306:
                        // ActiveX_RemoveFilter_失敗
                        APLog.Print("Nt304", APLog.LogLevel.Error, "ActiveX Notify = " + "13306" + ": RemoveFilter error (SampleGrabber) " + "," + "IP =" + _hostName);
                        break;

                    // Any code not listed is ignored apart from the start and end trace lines.
                    default:
                        break;
                }
            }
            else
            {
                APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + _hostName + ", err=" + e.errCode);
            }

            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.activeX_Err() End ip=" + _hostName + ", err=" + e.errCode);
        }

        /// <summary>
        /// カメラ映像ロス1回目の対象かどうか判断する
        /// true：対象、false：対象でない
        /// </summary>
        /// <param name="cameraId">カメラチャンネル</param>
        /// <returns></returns>
        private bool CheckFirstVideoLossError(int cameraId)
        {
            // Returns true when this is the camera's first video-loss report, or when the previous
            // one is older than the window. Either way the stored time becomes now.
            bool checkResult = true;
            if (_activexVideoLossErrorTime.ContainsKey(cameraId))
            {
                TimeSpan timeSpan = DateTime.Now - _activexVideoLossErrorTime[cameraId];
                // The window is three times the VideoLossInterval constant, compared inclusively.
                // Example: interval 20 gives 60 seconds. Reports at 0 s, 45 s and 120 s return
                // true, false (45 ≤ 60) and true (120 − 45 = 75 > 60).
                long timeLimit = ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3;

                APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.CheckFirstVideoLossError() 計算時刻=" + timeLimit.ToString() + ", 発生時刻差=" + timeSpan.TotalSeconds.ToString());

                if (timeSpan.TotalSeconds <= timeLimit)
                {
                    checkResult = false;
                }

                // Updated even when the result is false. Reports that keep arriving closer
                // together than the window keep suppressing the message for as long as they
                // continue.
                _activexVideoLossErrorTime[cameraId] = DateTime.Now;
            }
            else
            {
                _activexVideoLossErrorTime.Add(cameraId, DateTime.Now);
            }
            return checkResult;
        }

        /// <summary>
        /// NetworkErrorEventを発生させる関数。渡されたNetworkErrorStatusによって
        /// ログのメッセージなどが変えられる。ログ出力を行うかどうかは チャンネルごとに
        /// あるフラグで管理
        /// </summary>
        /// <param name="networkErrorInfo">ネットワークのステータス</param>
        /// <param name="encoderInfo">EncoderInfo</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, EncoderChInfo encoderInfo)
        {
            // Defaults the message flag to true, so the id derived from the channel's current
            // LogOnInfo.Result is used.
            FireNetworkErrorEvent(networkErrorInfo, encoderInfo, true);
        }

        /// <summary>
        /// NetworkErrorEventを発生させる関数。渡されたNetworkErrorStatusによって
        /// ログのメッセージなどが変えられる
        /// </summary>
        /// <param name="networkErrorInfo">ネットワークのステータス</param>
        /// <param name="encoderInfo">EncoderInfo</param>
        /// <param name="message">ログに表示を行う場合はtrue、表示を行わない場合はfalse</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, EncoderChInfo encoderInfo, bool message)
        {
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.FireNetworkErrorEvent() Start ip=" + _hostName);

            // A null channel makes the call do nothing apart from the trace lines.
            if (encoderInfo != null)
            {
                string messageId;
                // With message false the id is empty. That suppresses the database row and also
                // sends an empty id in the event.
                if (message)
                {
                    // LogOnResultからMessageIDを取得する
                    messageId = GetMessageId(encoderInfo.LogOnInfo.Result);
                }
                else
                {
                    // ログを出力しない
                    messageId = string.Empty;
                }

                // One timestamp is shared by the log row and the event, including its summer-time
                // flag and time zone. A row is written only for a non-empty id other than the OK
                // and reduced-drawing ids; those two still reach the event.
                AsDateTime now = AsDateTime.FromNow();
                // ネットワーク障害ログ出力
                if (messageId != "" && messageId != "NW_LOG_CAMERAUID_OK" && messageId != "NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING")
                {
                    //時刻地域・サマータイムの差がない場合、現在タイムスタンプがputするようにする
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog(now.Gmt, messageId, _equipmentId, encoderInfo.CameraId, now.Summertime, now.TimeZone);
                }
                APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component ネットワーク障害ログ出力=" + messageId);

                // NetworkErrorEventArgsをインスタンス化
                NetworkErrorEventArgs networkErrorEventArgs
                    = new NetworkErrorEventArgs(_equipmentId,
                                                encoderInfo.CameraId,
                                                messageId,
                                                networkErrorInfo,
                                                now, 
                                                false);

                // NetworkErrorEventを発生させる
                ErrorEventManager.Instance.FireNetworkErrorEvent(networkErrorEventArgs);
            }

            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.FireNetworkErrorEvent() End ip=" + _hostName);
        }

        /// <summary>
        /// logon
        /// </summary>
        /// <param name="encoderChInfo">エンコーダ情報</param>
        public void LogOn(EncoderChInfo encoderChInfo)
        {
            // Elapsed milliseconds are the difference of two TickCount readings. In the default
            // unchecked context the int subtraction gives the right span even across a counter
            // wrap.
            int startTime = Environment.TickCount;
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.EncoderLogOn() Start ip=" + _hostName);

            //ヘルスチェックOK以外の場合、CGIアクセスしない
            if (_healthCheckStatus != HealthCheckStatus.Ng)
            {
                // A channel that already has a Uid counts as logged on: no request is sent and the
                // result is set to Ok. Only an empty Uid, such as the one StartLogOnRetry leaves,
                // triggers the logon CGI, whose returned LogOnInfo replaces the channel's object.
                if (string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
                {
                    //Hostname解決値がnullの場合は、Cgi送信を抑止する。
                    if (ConvertHostNameToIpAddress() == true)
                    {
                        //Dictionaryに格納されているエンコーダーチャンネル情報からLogOn
                        //デコーダCgi
                        encoderChInfo.LogOnInfo = EncoderLogOnCgiSender.SendCgi(EncoderLogOnCgiSender.RetryState.NotRetry,
                            _hostName,
                            _httpPort,
                            _userName,
                            _password,
                            encoderChInfo.ImageFormat,
                            encoderChInfo.JpegResolution,
                            encoderChInfo.StreamType,
                            encoderChInfo.ChNumber,
                            _proxyName,
                            _proxyPort,
                            _proxySetting,
                            _sslFlag,
                            _authentication);
                    }
                    else
                    {
                        // When the host name cannot be converted, no request is sent and the
                        // result becomes Timeout, which maps to an empty message id.
                        APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.EncoderLogOn() ★ホスト名変換失敗");
                        encoderChInfo.LogOnInfo.Result = LogOnResult.Timeout;
                    }
                }
                else
                {
                    //UIDあり時はCGIを投げず常に正常を戻す
                    encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
                }
            }

            // With health status Ng none of the logon steps run, and the channel's LogOnInfo keeps
            // whatever it held before. Only the timing is logged.
            startTime = Environment.TickCount - startTime;
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.EncoderLogOn() End ip=" + _hostName + ", ★Time=" + startTime);
        }

        /// <summary>
        /// カメラ自動起動を使用する場合の、カメラ自動起動CGI実施関数
        /// </summary>
        /// <param name="encoderChInfo">対象カメラに依存するエンコーダー情報</param>
        public void LogOnAutoStart(EncoderChInfo encoderChInfo)
        {
            // Differs from LogOn in two ways. It first consults the multicast auto-start store,
            // keyed by equipment id, stream type and camera id as strings. It also sends the
            // auto-start CGI when the channel's mode allows it.
            int startTime = Environment.TickCount;
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.EncoderLogOnAutoStart() Start ip=" + _hostName);

            //ヘルスチェックOK以外の場合、CGIアクセスしない
            if (_healthCheckStatus != HealthCheckStatus.Ng)
            {
                //機器ID+フレーム種別+ｶﾒﾗIDでの存在チェック:有り…ﾏﾙﾁｷｬｽﾄPC以外の場合は、LogonResultを取得する:無し…Cgiを発行しLogonResultを作成
                if (!MultiAutoLogOnInfoManager.Instance.Search(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString()))
                {
                    // Store miss: the same logon rules apply as in LogOn. Afterwards the LogOnInfo
                    // is stored only if the result is Ok, Delivery is Multicast and
                    // MulticastAutoCheck finds a mode other than None for the channel's format and
                    // stream pair.
                    if (string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
                    {
                        //Hostname解決値がnullの場合は、Cgi送信を抑止する。
                        if (ConvertHostNameToIpAddress() == true)
                        {
                            // The whole LogOnInfo is replaced by what SendCgi returns. The
                            // Delivery and per-format mode fields checked afterwards come from
                            // that returned object.
                            encoderChInfo.LogOnInfo = EncoderLogOnCgiSender.SendCgi(EncoderLogOnCgiSender.RetryState.NotRetry,
                            _hostName,
                            _httpPort,
                            _userName,
                            _password,
                            encoderChInfo.ImageFormat,
                            encoderChInfo.JpegResolution,
                            encoderChInfo.StreamType,
                            encoderChInfo.ChNumber,
                            _proxyName,
                            _proxyPort,
                            _proxySetting,
                            _sslFlag,
                            _authentication);
                        }
                        else
                        {
                            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.EncoderLogOnAutoStart() ★ホスト名変換失敗");
                            encoderChInfo.LogOnInfo.Result = LogOnResult.Timeout;
                        }
                    }
                    else
                    {
                        //UIDあり時はCGIを投げず常に正常を戻す
                        encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
                    }

                    //result==Ok and モード==マルチキャスト and モード==異なる
                    // と同時に、当該EncoderChInfo内のLogonInfoに、自動起動、自動停止使用の設定が入っているものは、MultiAutoSettingListに格納する。
                    //　8.5 ◆初回接続時に、モード==マルチキャストであれば、画像格納Dictionary（画像の値は初回全チャンネル分設定を行うため、消さない。）
                    if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok &&
                        encoderChInfo.LogOnInfo.Delivery == CameraDelivery.Multicast &&
            MulticastAutoCheck(encoderChInfo))
                    {
                        //自動起動制御対象として、自動起動・停止で使用するコンテンツは格納する。
                        MultiAutoLogOnInfoManager.Instance.Add(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString(), encoderChInfo.LogOnInfo.Clone());
                    }
                }
                else
                {
                    //　8.5 ◆２回目以降は、StaticClassから読み出して、ディクショナリ上のチャンネルを更新する。
                    //マルチキャストPCのみ限定で、情報をストアから引き出す。
                    object tmp = MultiAutoLogOnInfoManager.Instance.GetValue(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString());
                    // Store hit: the stored LogOnInfo is used instead of sending the logon CGI.
                    // The cast requires the stored object to be a LogOnInfo. Clone is applied on
                    // the next line, before AutoStartOnCgiCheck can change any mode field.
                    encoderChInfo.LogOnInfo = (LogOnInfo)tmp;
                    encoderChInfo.LogOnInfo = (LogOnInfo)encoderChInfo.LogOnInfo.Clone(); //自動起動リストに保存されている場所と所在を切り離し
                }

                // 　logonCGIの結果として、　
                //　存在ストアの場合も、独自実施時も、両方とも、logonCGI結果がOKであること
                // 1)自動起動使用設定かつ、
                // 2)存在ストアはカウントが1回目とは限らないが、既に1がセットされている場合は
                // 　・離席中は、logonCGI時の前に、自動起動CGIを発行すること
                // 　・5.2.7.2_2のCGI実行に失敗工程では、結果チェックさせない。
                if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok && this.AutoStartOnCgiCheck(encoderChInfo))
                {
                    // 4.  マルチキャスト自動起動CGIを発行すること。結果NG時は、　
                    // 回数カウントデクリメント： 4.1  リザルトを認証エラーとする。
                    if (Equipments.Common.CameraAutoStartCgiSender.SendCgi(
                            this._hostName,
                            this._httpPort,
                            this._userName,
                            this._password,
                            (CompressType)encoderChInfo.ImageFormat,
                            (StreamType)encoderChInfo.StreamType,
                            this._proxyName,
                            this._proxyPort,
                            this._proxySetting,
                            this._sslFlag,
                            this._authentication))
                    {
                        //存在ストアに格納する
                        MultiAutoLogOnInfoManager.Instance.Add(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString(), encoderChInfo.LogOnInfo.Clone());
                    }
                    else
                    {
                        //存在ストアから情報を削除する
                        MultiAutoLogOnInfoManager.Instance.Delete(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString());
                        // A failed auto-start request deletes the store entry and sets
                        // MulticastAutoStartAuthenticationError, so the next call misses the store
                        // and logs on again. Example: a first call with mode None is not stored
                        // after logon, then AutoStartOnCgiCheck moves it to On and the CGI
                        // succeeds, so it is stored. A second call hits the store with mode On,
                        // and no CGI is sent.
                        encoderChInfo.LogOnInfo.Result = LogOnResult.MulticastAutoStartAuthenticationError;
                    }
                }
            }

            startTime = Environment.TickCount - startTime;
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.EncoderLogOn() End ip=" + _hostName + ", ★Time=" + startTime);
        }

        /// <summary>
        /// インターネットモードSETCGI
        /// </summary>
        /// <param name="encoderChInfo">エンコーダ情報</param>
        public void InternetModeSet(EncoderChInfo encoderChInfo)
        {
            int startTime = Environment.TickCount;
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.InternetModeSet() Start ip=" + _hostName);

            // Unlike LogOn, an Ng health status here overwrites the result with NG, and callers
            // see that value after the call.
            if (_healthCheckStatus != HealthCheckStatus.Ng)
            {
                // Only channels whose logon succeeded and that pass InternetModeSetCgiCheck get
                // the request. A failed request changes the result to
                // InternetModeSetAuthenticationError; a skipped one leaves it Ok.
                if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
                {
                    if (this.InternetModeSetCgiCheck(encoderChInfo))
                    {
                        // 4.  インターネットモードSETCGIを発行すること。結果NG時は、　
                        // 回数カウントデクリメント： 4.1  リザルトを認証エラーとする。
                        if (!Equipments.Common.CameraInternetModeSetCgiSender.SendCgi(
                            this._hostName,
                            this._httpPort,
                            this._userName,
                            this._password,
                            (CompressType)encoderChInfo.ImageFormat,
                            (StreamType)encoderChInfo.StreamType,
                            this._proxyName,
                            this._proxyPort,
                            this._proxySetting,
                            this._sslFlag,
                            this._authentication))
                        {
                            encoderChInfo.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                        }
                    }
                }
            }
            else
            {
                encoderChInfo.LogOnInfo.Result = LogOnResult.NG;
            }

            startTime = Environment.TickCount - startTime;
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.InternetModeSet() End ip=" + _hostName + ", ★Time=" + startTime);
        }

        /// <summary>
        /// logoff
        /// </summary>
        /// <param name="encoderInfo">エンコーダ情報</param>
        public void LogOff(EncoderChInfo encoderInfo)
        {
            // Sends nothing to the camera. For a non-null channel it only calls LogOnInfo.Clear,
            // and a null channel is ignored.
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.EncoderLogOff() Start ip=" + _hostName);

            //Logoffの全廃に併せて、このメソッドはロジックを持たず、Logonイベントで停止した
            //LogonResultの消去などを行う。
            if (encoderInfo != null)
            {

                //LogOff無くなったので、ENCMODE_OFFリセットなし
                encoderInfo.LogOnInfo.Clear();
            }

            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304Component.EncoderLogOff() End ip=" + _hostName);
        }

        /// <summary>
        /// ログオンリトライ開始
        /// </summary>
        /// <param name="encoderChInfo">リトライ開始を行うエンコーダーのチャンネル情報</param>
        public void StartLogOnRetry(EncoderChInfo encoderChInfo)
        {
            // ヘルスチェックOK以外の場合、リトライさせない
            if (_healthCheckStatus != HealthCheckStatus.Ng)
            {
                // Clearing the Uid matters: LogOn and LogOnAutoStart skip the CGI whenever a Uid
                // is present. Without this step, a later logon on this channel would report Ok
                // without contacting the camera. The current result is handed to the retry object,
                // and nothing happens while health status is Ng.
                if (encoderChInfo != null)
                {
                    encoderChInfo.LogOnInfo.Uid = string.Empty;
                    //エンコーダーチャンネルごとのリトライオブジェクトからブロッキングキュー型の使用苦化サーバーの動作を開始する
                    encoderChInfo.LogOnRetry.StartLogOnRetry(encoderChInfo.LogOnInfo.Result);
                }
            }
        }

        /// <summary>
        /// ログオンリトライ停止
        /// </summary>
        /// <param name="encoderChInfo">リトライ開始を行うエンコーダーのチャンネル情報</param>
        public void StopLogOnRetry(EncoderChInfo encoderChInfo)
        {
            if (encoderChInfo != null)
            {
                // Unlike starting, stopping ignores health status, so a retry can be stopped at
                // any time. A null channel is ignored.
                encoderChInfo.LogOnRetry.StopLogOnRetry();
            }
        }

        /// <summary>
        /// 音声メソッド開始用
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        public void StartAudioStatus(EncoderChInfo encoderChInfo)
        {
            //エンコーダーチャンネルごとの音声状態CGI用パーツに、CGI状態取得の動作開始を命令する。
            encoderChInfo.AudioStatus.StartCgi();
        }

        /// <summary>
        /// 音声メソッド停止用
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        public void StopAudioStatus(EncoderChInfo encoderChInfo)
        {
            // Neither audio method checks for null, and Dispose sets AudioStatus to null. Calling
            // either one after Dispose, or with a null channel, throws NullReferenceException.
            encoderChInfo.AudioStatus.StopCgi();
        }
        #endregion
        #endregion

        #region メソッド
        /// <summary>
        /// ＤＢより運用情報の操作
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        private void ReadDbInfo(int equipmentId)
        {
            //機器情報取得
            EquipmentModel equipment = null;
            // equipment must come back non-null, because its fields are read on the following
            // lines without a check.
            ASDBRemoteObjectWrapper.GetEquipmentInfo(equipmentId, ref equipment);

            _proxySetting = equipment.UseHttpFlag; //自機器でHTTP_PROXY選択許可設定を取得
            //運用情報取得
            SystemSettingModel systemSetting = null; //システム設定(HTTP_PROXYのSTRING記憶)
            ASDBRemoteObjectWrapper.GetSystemSetting(ref systemSetting);
            // Proxy fields are set only when the equipment allows HTTP proxy use; otherwise they
            // keep whatever they held. A null proxy address becomes empty strings in both the raw
            // and converted name fields.
            if (_proxySetting == true) //もし、自機の利用許可フラグがtrueであれば、以下を設定を起動する。
            {
                _proxyName = systemSetting.HttpProxyAddress; //設定値をConvert関数を通してフィールドに格納
                _convertedProxyName = systemSetting.HttpProxyAddress;
                if (_proxyName == null)
                {
                    _proxyName = string.Empty;
                    _convertedProxyName = string.Empty;
                }
                _proxyPort = systemSetting.HttpProxyPortNo;
            }
            // For a standalone camera the internet-mode flag comes from UseFtpFlag, and
            // InternetModeSetCgiCheck requires that flag to be true before any request is sent.
            _internetModeSetting = equipment.UseFtpFlag;//「ICF_FTPを使用する」チェックボックスは
            _authentication = equipment.Authentication;

            _sslFlag = equipment.SslFlag;

            // Auto tracking and _mikami are reset to the same fixed values on every load, in both
            // Load branches.
            _autoTracking = 0;
            _mikami = MikamiType.Normal;

            //カメラ一覧を取得
            Collection<CameraModel> cameraList = new Collection<CameraModel>();

            //カメラ一覧が取得できた？
            if (ASDBRemoteObjectWrapper.GetCameraList(equipmentId, ref cameraList) == 0)
            {
                //チャンネル単位のループ（エンコーダへアクセスするデータ）
                foreach (CameraModel camera in cameraList)
                {
                    // Channels are added only when GetCameraList returns 0; otherwise the table
                    // stays empty. Host, port and credentials are overwritten on each pass, so
                    // after the loop they hold the last camera's values, and every channel's
                    // requests go to that host.
                    _hostName = camera.IPAddress;
                    _convertedHostName = camera.IPAddress;
                    _httpPort = camera.HttpPortNo;

                    //機器単位の情報
                    _userName = equipment.EquipmentLoginId;
                    // The password is kept only in the form SecureStringConverter.Encode returns,
                    // and it is passed in that form to each CGI sender.
                    _password = SecureStringConverter.Encode(equipment.EquipmentLoginPass);

                    //ポート単位の情報
                    short encoderChId = (short)camera.ChannelId;

                    //カメラ情報
                    int imageFormat = camera.CompressType;
                    // The channel id is narrowed to short, and the table key is that short widened
                    // back to int. Two cameras with the same channel id make Dictionary.Add throw
                    // ArgumentException.
                    float frameRate = camera.FrameRate;
                    int cameraId = camera.CameraId;
                    int jpegResolution = camera.ResolutionType;
                    int strimType = camera.StreamType;

                    //エンコーダ情報オブジェクトを生成
                    EncoderChInfo encoderChInfo = new EncoderChInfo(encoderChId, imageFormat, frameRate, cameraId, jpegResolution, strimType);
                    //ログオンリトライオブジェクトを生成
                    encoderChInfo.LogOnRetry = new LogOnRetry(this, encoderChId);
                    //音声状態オブジェクトを生成
                    encoderChInfo.AudioStatus = new AudioStatusComponent(this, encoderChId);
                    //ログオン結果情報インスタンス
                    encoderChInfo.LogOnInfo = new LogOnInfo();

                    //エンコーダ情報ディクショナリ格納
                    EncoderChDictionary.Add(encoderChId, encoderChInfo);
                }
            }
        }

        /// <summary>
        /// ＤＢより運用情報の操作
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        private void ReadDbInfoForUnderRecorder(int cameraId)
        {
            //カメラ情報取得
            CameraModel camera = null;
            // Only a return of 0 fills anything. Otherwise no channel is added and the connection
            // fields stay as they were.
            if (ASDBRemoteObjectWrapper.GetCameraInfo(cameraId, ref camera) == 0)
            {
                _hostName = camera.IPAddress;
                _convertedHostName = camera.IPAddress;
                //ポート番号
                _httpPort = camera.HttpPortNo;

                //カメラログIDとパスワード
                _userName = camera.CameraLogId;
                // The credentials on this path are the camera's own login, not the recorder's.
                _password = SecureStringConverter.Encode(camera.CameraLogPass);

                //ポート単位の情報
                short encoderChId = (short)camera.EncChannelId;
                // EncChannelId becomes the EncoderChInfo's own channel id, while the table key and
                // the retry and audio helpers use camera.ChannelId. activeX_Err looks the channel
                // up by the control's ChannelNo, so that number must equal ChannelId.
                int imageFormat = camera.CompressType;
                //フレームレート
                float frameRate = camera.FrameRate;
                //解像度
                int jpegResolution = camera.ResolutionType;
                //ストリームタイプ
                int strimType = camera.StreamType;

                //エンコーダ情報オブジェクトを生成
                EncoderChInfo encoderChInfo = new EncoderChInfo(encoderChId, imageFormat, frameRate, cameraId, jpegResolution, strimType);
                //ログオンリトライオブジェクトを生成
                encoderChInfo.LogOnRetry = new LogOnRetry(this, camera.ChannelId);
                //音声状態オブジェクトを生成
                encoderChInfo.AudioStatus = new AudioStatusComponent(this, camera.ChannelId);
                //ログオン結果情報インスタンス
                encoderChInfo.LogOnInfo = new LogOnInfo();

                //エンコーダ情報ディクショナリ格納
                EncoderChDictionary.Add(camera.ChannelId, encoderChInfo);

                //インターネットモード
                if (camera.InternetModeType == 1)//インターネットモード有の場合のみ = Convert.ToBoolean(camera.InternetModeType) == true.「ICF_FTPを使用する」チェックボックスを保存する
                {
                    // InternetModeType must be exactly 1 to enable internet mode; every other
                    // value turns it off.
                    _internetModeSetting = true; //「インターネットモードSETを行う」チェック有でインターネットモードイエスフラグを立てるのが本来。現在は「ICF_FTPを使用する」チェックの値を使う。
                }
                else//インターネットモード無の場合は = != だからfalse（「インターネットモードSETを行う」チェックをフラグ代わり
                {
                    _internetModeSetting = false; //「インターネットモードSETを行う」チェック有でインターネットモードイエスフラグを立てるのが本来。現在は「ICF_FTPを使用する」チェックの値を使う。
                }

                _autoTracking = 0;
                _mikami = MikamiType.Normal;

                _authentication = camera.Authentication;
            }
        }

        /// <summary>
        /// LogOnResultからMessageIdを取得する
        /// </summary>
        /// <param name="result">LogOnInfoから取得したResult</param>
        /// <returns>MessageId</returns>
        private static string GetMessageId(LogOnResult result)
        {
            string messageId;
            // An empty id means no database row: NG, Timeout, ResolutionChange and every result
            // not listed return empty. Ok returns an id that FireNetworkErrorEvent also refuses to
            // log, so success reaches only the event.
            switch (result)
            {
                case LogOnResult.Ok:
                    // 正常
                    messageId = "NW_LOG_CAMERAUID_OK";
                    break;
                case LogOnResult.NG:
                    // NG
                    messageId = "";
                    break;
                case LogOnResult.UserAttestationError:
                    // カメラユーザー不整合
                    messageId = "NW_LOG_CAMERAUSER_ERR";
                    break;
                case LogOnResult.AuthenticationErr:
                    // 認証エラー
                    messageId = "NW_LOG_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.PortCompositeError:
                    // ポートコンポジット
                    messageId = "NW_LOG_PORT_COMPOSITE";
                    break;

                case LogOnResult.UserExcess:
                    // カメラアクセスユーザ超過
                    messageId = "NW_LOG_EXCESS_ERR";
                    break;

                case LogOnResult.StreamTypeMismatchError:
                    // VGAストリーミング機能ではありません。
                    messageId = "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";
                    break;

                case LogOnResult.StreamTypeOffError:
                    // ストリーム配信がオフ
                    messageId = "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";
                    break;

                case LogOnResult.CHError:
                    // カメラユーザー不整合
                    messageId = "NW_LOG_CH_ERR";
                    break;

                case LogOnResult.JpegD1Error:
                    // JPEGのD1機能ではありません。
                    messageId = "NW_LOG_JPEG_D1_ERR";
                    break;

                case LogOnResult.Timeout:
                    // 異常
                    messageId = "";
                    break;

                // From Here ActiveX、キー異常⇒接続中メッセージ修正
                case LogOnResult.ActivexVideoLossError:
                    //ActiveX画像なし
                    messageId = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
                    break;
                // To Here ActiveX、キー異常⇒接続中メッセージ修正

                case LogOnResult.MulticastAutoStartAuthenticationError:
                    // マルチキャスト開始不能
                    messageId = "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";
                    break;

                // RTSP errors share the camera timeout message id rather than having their own.
                case LogOnResult.ActivexRtspError:
                    // ActiveX RTSPエラー
                    messageId = "NW_LOG_CAMERA_TIMEOUT_ERR";
                    break;

                case LogOnResult.InternetModeSetAuthenticationError:
                    //インターネットモードSET CGI発行認証エラー
                    messageId = "NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR";
                    break;

                case LogOnResult.ResolutionChange:
                    //解像度変更エラー
                    messageId = "";
                    break;

                case LogOnResult.ResolutionChangeReduceDrawing:
                    // 解像度変更エラー
                    messageId = "NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING";
                    break;

                case LogOnResult.CertificateErr:
                    //SSL認証エラー
                    messageId = "NW_LOG_CERTIFICATE_ERR";
                    break;
                case LogOnResult.CertificateErrExpiredDate:
                    //SSL認証エラー_有効期限切れ
                    messageId = "NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE";
                    break;
                case LogOnResult.CertificateErrNameMismatch:
                    //SSL認証エラー_名前不一致
                    messageId = "NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH";
                    break;
                case LogOnResult.HttpsConnectionRefused:
                    //HTTPS通信エラー
                    messageId = "NW_LOG_HTTPS_CONNECTION_REFUSED";
                    break;

                // A LogOnResult with no case here produces an empty id, so it is raised but never
                // written to the log.
                default:
                    messageId = "";
                    break;
            }

            return messageId;
        }

        /// <summary>
        ///  マルチキャスト自動起動チェック関数
        /// </summary>
        /// <param name="encoderChInfo">エンコーダーチャンネル情報</param>
        /// <returns>true：マルチキャスト自動起動対象 false：マルチキャスト自動起動対象ではない</returns>
        private bool MulticastAutoCheck(EncoderChInfo encoderChInfo)
        {
            // MPEG4VGA
            if ((CompressType)encoderChInfo.ImageFormat == CompressType.Mpeg)
            {
                // Returns true only for an Mpeg or H264 channel with a Vga or D1 stream whose
                // matching mode field (Mpeg_1, Mpeg_2, H264_1 or H264_2) is anything other than
                // None. Every other format or stream type returns false.
                if (encoderChInfo.StreamType == (int)StreamType.Vga)
                {
                    //mpeg2vgaマルチキャスト自動設定 && on || 自動設定進行時on
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                // MPEG4D1
                else if (encoderChInfo.StreamType == (int)StreamType.D1)
                {
                    //mpeg2d1マルチキャスト自動=on
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            //H.264VGA
            else if ((CompressType)encoderChInfo.ImageFormat == CompressType.H264)
            {
                if (encoderChInfo.StreamType == (int)StreamType.Vga)
                {
                    //h264vgaマルチキャスト自動=on
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                //H.264D1
                else if (encoderChInfo.StreamType == (int)StreamType.D1)
                {
                    //h264d1マルチキャスト自動=on
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            // Reached for unsupported combinations and for a supported one whose mode is still
            // None.
            return false;
        }

        /// <summary>
        ///  マルチキャスト自動起動チェック関数
        /// </summary>
        /// <param name="encoderChInfo">エンコーダーチャンネル情報</param>
        /// <returns>true：マルチキャスト自動起動対象 false：マルチキャスト自動起動対象ではない</returns>
        private bool AutoStartOnCgiCheck(EncoderChInfo encoderChInfo)
        {
            // MPEG4VGA
            if ((CompressType)encoderChInfo.ImageFormat == CompressType.Mpeg)
            {
                // Decides whether to send the auto-start CGI and advances the matching mode as a
                // side effect: None becomes On and Off_image becomes On_image, both returning
                // true. On, On_image and any other value return false unchanged. LogOnAutoStart
                // calls it only on an Ok result, and then stores the changed mode or deletes the
                // entry.
                if (encoderChInfo.StreamType == (int)StreamType.Vga)
                {
                    //mpeg2vga=0
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.None)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 = MultiAutoSetting.On; //設定ONとして、設定取得要求。
                        return true;
                    }
                    //mpeg2vga=4
                    else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.Off_image)
                    {
                        //自動起動CGI再実行 ★初版アプリである4.0では、「onで再要求する」方式をとるが、５以上は単一block2本以上のカメラに対応したきめ細かい制御アルゴリズムが必要なので現状採用せず。

                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 = MultiAutoSetting.On_image;
                        return true;// onかonimageを問わない。
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.D1)
                {
                    //存在ストアを使わない
                    //mpeg2d1=0
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.None)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 = MultiAutoSetting.On; //設定ONとして、設定取得要求。
                        return true;
                    }
                    //mpeg2d1=4
                    else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.Off_image)
                    {
                        //自動起動CGI再実行 ★初版アプリである4.0では、「onで再要求する」方式をとるが、５以上は単一block2本以上のカメラに対応したきめ細かい制御アルゴリズムが必要なので現状採用せず。
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 = MultiAutoSetting.On_image;
                        return true;// onかonimageを問わない。
                    }
                }
            }
            else if ((CompressType)encoderChInfo.ImageFormat == CompressType.H264)
            {
                if (encoderChInfo.StreamType == (int)StreamType.Vga)
                {
                    //存在ストアを使わない
                    //h264vga==0
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.None)
                    {
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off_image)
                    {
                        //自動起動CGI再実行 ★初版アプリである4.0では、「onで再要求する」方式をとるが、５以上は単一block2本以上のカメラに対応したきめ細かい制御アルゴリズムが必要なので現状採用せず。
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == (int)StreamType.D1)
                {
                    //存在ストアを使わない
                    //h264d1==0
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
            // An unsupported format or stream type, or a mode that is already on, sends no request
            // and changes nothing.
            return false;
        }

        /// <summary>
        /// マルチ自動設定用音声ステート
        /// </summary>
        /// <param name="encoderChInfo">エンコーダーチャンネル情報</param>
        /// <returns>true：要求する false：要求しない</returns>
        public bool MulticastAutoAudioCheck(EncoderChInfo encoderChInfo)
        {
            // MPEG4VGA
            if ((CompressType)encoderChInfo.ImageFormat == CompressType.Mpeg)
            {
                // Returns true when the matching mode is On or None, so On_image, Off_image and
                // other values give false, as do unsupported combinations. Unlike
                // AutoStartOnCgiCheck, it changes no field.
                if (encoderChInfo.StreamType == (int)StreamType.Vga)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.On ||
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                // MPEG4D1
                else if (encoderChInfo.StreamType == (int)StreamType.D1)
                {
                    //mpeg2d1マルチキャスト自動=on
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.On ||
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            //H.264VGA
            else if ((CompressType)encoderChInfo.ImageFormat == CompressType.H264)
            {
                if (encoderChInfo.StreamType == (int)StreamType.Vga)
                {
                    //h264vgaマルチキャスト自動=on
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.On ||
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                //H.264D1
                else if (encoderChInfo.StreamType == (int)StreamType.D1)
                {
                    //h264d1マルチキャスト自動=on
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.On ||
                        encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// インターネットモードSETCGIをCGI発行するかの判定
        /// インターネットモードSETCGI判定関数
        /// </summary>
        /// <param name="encoderChInfo">エンコーダーチャンネル情報</param>
        /// <returns>true：発行 false：発行しない</returns>
        private bool InternetModeSetCgiCheck(EncoderChInfo encoderChInfo)
        {
            //ユーザ側のInternetモードSET設定を前提とする
            if (_internetModeSetting == true)
            {
                // Requires the internet-mode flag set in Load and, for the channel's format and
                // stream pair, an RtspMode field equal to Internet. Example: H264, D1,
                // RtspMode_h264_2 Internet and the flag true give true. The same channel with the
                // flag false returns false without the mode being read.
                if ((CompressType)encoderChInfo.ImageFormat == CompressType.Mpeg)
                {
                    if (encoderChInfo.StreamType == (int)StreamType.Vga)
                    {
                        //mpeg4vgaRTSP自動=2:internet
                        if (encoderChInfo.LogOnInfo.RtspMode_mpeg_1 == (int)CameraRtspMode.Internet)
                        {
                            return true;
                        }
                    }
                    else if (encoderChInfo.StreamType == (int)StreamType.D1)
                    {
                        //mpeg4d1RTSP=2:internet
                        if (encoderChInfo.LogOnInfo.RtspMode_mpeg_2 == (int)CameraRtspMode.Internet)
                        {
                            return true;
                        }
                    }
                }
                else if ((CompressType)encoderChInfo.ImageFormat == CompressType.H264)
                {
                    if (encoderChInfo.StreamType == (int)StreamType.Vga)
                    {
                        //h264vgaRTSP自動=2:internet
                        if (encoderChInfo.LogOnInfo.RtspMode_h264_1 == (int)CameraRtspMode.Internet)
                        {
                            return true;
                        }
                    }
                    else if (encoderChInfo.StreamType == (int)StreamType.D1)
                    {
                        //h264d1RTSP=2:internet
                        if (encoderChInfo.LogOnInfo.RtspMode_h264_2 == (int)CameraRtspMode.Internet)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 機器がNt304の場合にエンコーダ情報から該当する情報の解像度とコーデックの設定する
        /// </summary>
        /// <param name="encoderChInfo">エンコーダー情報</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <param name="priority">指定禁止オプション</param>
        public void ChangeStreamModeSet(EncoderChInfo encoderChInfo, int screenNumber, int priority)
        {
            int startTime = Environment.TickCount;
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304.ChangeStreamModeSet() Start ip=" + _hostName);

            // Same health rule as InternetModeSet: Ng sets the result to NG, and a result other
            // than Ok skips the request and leaves the result as it is.
            if (_healthCheckStatus != HealthCheckStatus.Ng)
            {
                //ログオンの結果がOKのとき
                if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
                {
                    // Starting values passed by ref; GetSreamMode may replace them according to
                    // the screen division count, and whatever remains is sent. The line rate
                    // starts from HealthCheckTime, 30.
                    int quantity = 4096;
                    int resolution = 1280;
                    string preference = "fine";
                    int lineRate = HealthCheckTime;

                    StreamModeCalculation.GetSreamMode(screenNumber, ref quantity, ref resolution, ref preference, ref lineRate);

                    //cgi発行先を現在運用中のlogon_cgi発行先とする
                    if (!CameraChangeStreamModeCgiSender.SendCgi(_hostName, _httpPort, _userName, _password, (CompressType)encoderChInfo.ImageFormat, (StreamType)encoderChInfo.StreamType, _proxyName, _proxyPort, _proxySetting, priority, quantity, resolution, preference, lineRate, _sslFlag, _authentication))
                    {
                        // A failed stream-mode request reports InternetModeSetAuthenticationError,
                        // the same result the internet-mode path uses, so it maps to the same log
                        // message id.
                        encoderChInfo.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                    }
                }
            }
            else
            {
                encoderChInfo.LogOnInfo.Result = LogOnResult.NG;
            }

            startTime = Environment.TickCount - startTime;
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304.ChangeStreamModeSet() End ip=" + _hostName + ", ★Time=" + startTime);
        }

        /// <summary>
        /// 機器がNt304の場合にエンコーダ情報から該当する情報の解像度とコーデックの設定する
        /// </summary>
        /// <param name="encoderChInfo">エンコーダー情報</param>
        /// <param name="screenNumber">画面分割数</param>
        public void ChangeJpegModeSet(EncoderChInfo encoderChInfo, int screenNumber)
        {
            int startTime = Environment.TickCount;
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304.ChangeStreamModeSet() Start ip=" + _hostName);

            if (_healthCheckStatus != HealthCheckStatus.Ng)
            {
                //ログオンの結果がOKのとき
                if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
                {
                    // Starting values passed by ref to GetJpegMode, which may replace them
                    // according to the screen division count. The level and the channel number go
                    // into the JPEG mode request.
                    string resolution = "VGA";
                    float frameRate = 1.0f;
                    int level = 5;

                    StreamModeCalculation.GetJpegMode(screenNumber, ref resolution, ref level, ref frameRate);

                    //cgi発行先を現在運用中のlogon_cgi発行先とする
                    if (!CameraChangeJpegModeCgiSender.SendCgi(_hostName, _httpPort, _userName, _password, _proxyName, _proxyPort, _proxySetting, level, encoderChInfo.ChNumber, _sslFlag, _authentication))
                    {
                        // A failure uses the same InternetModeSetAuthenticationError result as the
                        // stream-mode path.
                        encoderChInfo.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                    }
                }
            }
            else
            {
                encoderChInfo.LogOnInfo.Result = LogOnResult.NG;
            }

            startTime = Environment.TickCount - startTime;
            APLog.Print("Nt304", APLog.LogLevel.Trace, "Nt304.ChangeStreamModeSet() End ip=" + _hostName + ", ★Time=" + startTime);
        }

        /// <summary>
        /// エラー発生時のログ出力
        /// </summary>
        /// <param name="info">カメラ音声情報</param>
        /// <param name="encoderChKey">エンコーダチャンネルキー</param>
        public void Certificate_CameraAudioInfo_Error(CameraAudioInfo info, int encoderChKey)
        {
            // A null info does nothing. Each certificate or HTTPS result writes one network error
            // row through the three-argument AddNetworkErrorLog and raises no event; any other
            // result is ignored. encoderChKey must be a table key, or the lookup throws
            // KeyNotFoundException.
            if ((info != null))
            {
                if (info.Result == CameraAudioResult.CertificateError)
                {
                    //SSL認証エラー
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR",
                                                               _equipmentId,
                                                               EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (info.Result == CameraAudioResult.CertificateErrExpiredDate)
                {
                    //SSL認証エラー_有効期限切れ
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(期限切れ)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE",
                                                               _equipmentId,
                                                               EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (info.Result == CameraAudioResult.CertificateErrNameMismatch)
                {
                    //SSL認証エラー_名前不一致
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(名前不一致)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH",
                                                               _equipmentId,
                                                               EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (info.Result == CameraAudioResult.HttpsConnectionRefused)
                {
                    //SSL認証エラー_Https通信エラー
                    APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(HTTPS通信エラー)");
                    ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_HTTPS_CONNECTION_REFUSED",
                                                               _equipmentId,
                                                               EncoderChDictionary[encoderChKey].CameraId);
                }
            }
        }

        /// <summary>
        /// エラー発生時のログ出力
        /// </summary>
        /// <param name="e">WebException</param>
        /// <param name="encoderChKey">エンコーダチャンネルキー</param>
        public void Certificate_WebException_Error(WebException e, int encoderChKey)
        {
            if (e != null)
            {
                // errcode must be stored in the exception's Data as a boxed int, because the
                // unboxing cast throws InvalidCastException for any other type. Codes 1, 2, 4 and
                // 16 select certificate error, expired, name mismatch and HTTPS refused; any other
                // code writes nothing.
                if (e.Data.Contains("errcode") == true)
                {
                    int errcode = (int)e.Data["errcode"];
                    if (errcode == 1)
                    {
                        //SSL認証エラー
                        APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR",
                                                                   _equipmentId,
                                                                   EncoderChDictionary[encoderChKey].CameraId);
                    }
                    else if (errcode == 2)
                    {
                        //SSL認証エラー_有効期限切れ
                        APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(期限切れ)");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE",
                                                                   _equipmentId,
                                                                   EncoderChDictionary[encoderChKey].CameraId);
                    }
                    else if (errcode == 4)
                    {
                        //SSL認証エラー_名前不一致
                        APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(名前不一致)");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH",
                                                                   _equipmentId,
                                                                   EncoderChDictionary[encoderChKey].CameraId);
                    }
                    else if (errcode == 16)
                    {
                        //SSL認証エラー_Https通信エラー
                        APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(HTTPS通信エラー)");
                        ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_HTTPS_CONNECTION_REFUSED",
                                                                   _equipmentId,
                                                                   EncoderChDictionary[encoderChKey].CameraId);
                    }
                }
            }
        }

        /// <summary>
        /// エラー発生時のログ出力
        /// </summary>
        /// <param name="error">エラーコード</param>
        /// <param name="encoderChKey">エンコーダチャンネルキー</param>
        public void Certificate_Error(int error, int encoderChKey)
        {
            // Here codes 1 to 4 select certificate error, expired, name mismatch and HTTPS
            // refused, and any other value writes nothing. Like the other certificate helpers, it
            // only writes a log row and raises no event.
            if (error == 1)
            {
                //SSL認証エラー
                APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み");
                ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR",
                                                            _equipmentId,
                                                            EncoderChDictionary[encoderChKey].CameraId);
            }
            else if (error == 2)
            {
                //SSL認証エラー_有効期限切れ
                APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(期限切れ)");
                ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE",
                                                            _equipmentId,
                                                            EncoderChDictionary[encoderChKey].CameraId);
            }
            else if (error == 3)
            {
                //SSL認証エラー_名前不一致
                APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(名前不一致)");
                ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH",
                                                            _equipmentId,
                                                            EncoderChDictionary[encoderChKey].CameraId);
            }
            else if (error == 4)
            {
                //SSL認証エラー_Https通信エラー
                APLog.PrintEx("ASM300", APLog.LogLevel.Trace, "証明書エラーログ書き込み(HTTPS通信エラー)");
                ASDBRemoteObjectWrapper.AddNetworkErrorLog("NW_LOG_HTTPS_CONNECTION_REFUSED",
                                                            _equipmentId,
                                                            EncoderChDictionary[encoderChKey].CameraId);
            }
        }
        #endregion

        #region DISPOSE処理(インスタンス)
        /// <summary>
        /// インスタンスDISPOSE処理
        /// </summary>
        /// <filterpriority>2</filterpriority>
        public void Dispose()
        {
            // Standard pattern: the per-channel helpers are released through Dispose(true), then
            // finalization is suppressed for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// インスタンスDISPOSE処理
        /// </summary>
        /// <param name="disposing">マネージドリソースフラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed path does work. For each channel whose LogOnRetry is set, both
            // helpers are disposed and set to null, so a second Dispose skips them; channels stay
            // in the table. AudioStatus must be non-null whenever LogOnRetry is, which holds for
            // channels built by Load.
            if (disposing)
            {
                foreach (EncoderChInfo enoderChInfo in EncoderChDictionary.Values)
                {
                    if (enoderChInfo.LogOnRetry != null)
                    {
                        enoderChInfo.AudioStatus.Dispose();
                        enoderChInfo.AudioStatus = null;

                        enoderChInfo.LogOnRetry.Dispose();
                        enoderChInfo.LogOnRetry = null;
                    }
                }
            }
        }
        #endregion
    }
}
