/*
 * Configures one AxWebMedia player for a capability camera and starts or stops its live view.
 * StartLive first resolves the stream, using configuration keys chosen by screen count and layout
 * when the base stream type is Auto1. It then logs on, and only after a successful log-on does it
 * set audio, delivery, decode size, credentials, buffers, SSL and cipher before starting the
 * player. The SetWebVideo* helpers build URLs from _equipment.StreamType and _equipment.LogOnInfo,
 * so both must be settled first. StopLive undoes a session in a fixed order.
 */
using System;
// The names this component gives the aspect ratio and the system lineup.
using Ratio = Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera.RatioType;
using SystemLineup = Lorvolin.Bus.Asx.FW.Common.ConstantManager.LineupValue;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using AxWEBMEDIALib;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// カメラのライブを制御を行うクラスです。
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        #region コンポーネント、定数フィールド

        /// <summary>
        /// ActiveXへの通知ポート文字列
        /// </summary>
        private const string PORT_CAMERA = "my_port";

        /// <summary>
        /// ActiveXリトライ時間(秒)
        /// </summary>
        public const int ActiveXRetryTime = 10;

        /// <summary>
        /// ActiveXリトライ回数
        /// </summary>
        public const int ActiveXRetryCount = -1;

        /// <summary>
        /// 音声のコマンドカテゴリ
        /// </summary>
        private const string CATEGORY_TYPE_AUDIO = "audio";

        /// <summary>
        /// カメラ操作のコマンドカテゴリ
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";
        /// <summary>
        /// Decode buffer count used whenever the fluctuation-buffer setting is not taken from
        /// configuration, that is for more than 16 screens or when MPEG4FluctionCtrl is off.
        /// </summary>
        private const int DEC_BUF = 2;

        /// <summary>
        /// カメラ
        /// </summary>
        private CapabilityCameraComponent _equipment;
        /// <summary>
        /// These 75 keys (25 each for the 1.3M, 3M and 2M capture modes) are read once per instance
        /// at construction. A configuration change after a LiveComponent exists is not seen by it.
        /// SetWebVideoDualJPEG picks one of them by capture mode, screen count and layout, and
        /// ChangeJpegResolution turns its value into a width string.
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_1 = ConstantManager.Instance.GetAsString("JPEG_1.3M_1");
        private readonly string JPEG_RESOLUTION_13M_2 = ConstantManager.Instance.GetAsString("JPEG_1.3M_2");
        private readonly string JPEG_RESOLUTION_13M_4 = ConstantManager.Instance.GetAsString("JPEG_1.3M_4");
        private readonly string JPEG_RESOLUTION_13M_5_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_5s");
        private readonly string JPEG_RESOLUTION_13M_5_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_5l");
        private readonly string JPEG_RESOLUTION_13M_6_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_6s");
        private readonly string JPEG_RESOLUTION_13M_6_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_6l");
        private readonly string JPEG_RESOLUTION_13M_6 = ConstantManager.Instance.GetAsString("JPEG_1.3M_6");
        private readonly string JPEG_RESOLUTION_13M_9 = ConstantManager.Instance.GetAsString("JPEG_1.3M_9");
        private readonly string JPEG_RESOLUTION_13M_12 = ConstantManager.Instance.GetAsString("JPEG_1.3M_12");
        private readonly string JPEG_RESOLUTION_13M_16 = ConstantManager.Instance.GetAsString("JPEG_1.3M_16");
        private readonly string JPEG_RESOLUTION_13M_25 = ConstantManager.Instance.GetAsString("JPEG_1.3M_25");
        private readonly string JPEG_RESOLUTION_13M_36 = ConstantManager.Instance.GetAsString("JPEG_1.3M_36");
        private readonly string JPEG_RESOLUTION_13M_49 = ConstantManager.Instance.GetAsString("JPEG_1.3M_49");
        private readonly string JPEG_RESOLUTION_13M_64 = ConstantManager.Instance.GetAsString("JPEG_1.3M_64");
        private readonly string JPEG_RESOLUTION_13M_3_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_3s");
        private readonly string JPEG_RESOLUTION_13M_3_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_3l");
        private readonly string JPEG_RESOLUTION_13M_3_V = ConstantManager.Instance.GetAsString("JPEG_1.3M_3v");
        private readonly string JPEG_RESOLUTION_13M_7_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_7s");
        private readonly string JPEG_RESOLUTION_13M_7_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_7l");
        private readonly string JPEG_RESOLUTION_13M_7_V = ConstantManager.Instance.GetAsString("JPEG_1.3M_7v");
        private readonly string JPEG_RESOLUTION_13M_10_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_10s");
        private readonly string JPEG_RESOLUTION_13M_10_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_10l");
        private readonly string JPEG_RESOLUTION_13M_13_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_13s");
        private readonly string JPEG_RESOLUTION_13M_13_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_13l");
        private readonly string JPEG_RESOLUTION_3M_1 = ConstantManager.Instance.GetAsString("JPEG_3M_1");
        private readonly string JPEG_RESOLUTION_3M_2 = ConstantManager.Instance.GetAsString("JPEG_3M_2");
        private readonly string JPEG_RESOLUTION_3M_4 = ConstantManager.Instance.GetAsString("JPEG_3M_4");
        private readonly string JPEG_RESOLUTION_3M_5_S = ConstantManager.Instance.GetAsString("JPEG_3M_5s");
        private readonly string JPEG_RESOLUTION_3M_5_L = ConstantManager.Instance.GetAsString("JPEG_3M_5l");
        private readonly string JPEG_RESOLUTION_3M_6_S = ConstantManager.Instance.GetAsString("JPEG_3M_6s");
        private readonly string JPEG_RESOLUTION_3M_6_L = ConstantManager.Instance.GetAsString("JPEG_3M_6l");
        private readonly string JPEG_RESOLUTION_3M_6 = ConstantManager.Instance.GetAsString("JPEG_3M_6");
        private readonly string JPEG_RESOLUTION_3M_9 = ConstantManager.Instance.GetAsString("JPEG_3M_9");
        private readonly string JPEG_RESOLUTION_3M_12 = ConstantManager.Instance.GetAsString("JPEG_3M_12");
        private readonly string JPEG_RESOLUTION_3M_16 = ConstantManager.Instance.GetAsString("JPEG_3M_16");
        private readonly string JPEG_RESOLUTION_3M_25 = ConstantManager.Instance.GetAsString("JPEG_3M_25");
        private readonly string JPEG_RESOLUTION_3M_36 = ConstantManager.Instance.GetAsString("JPEG_3M_36");
        private readonly string JPEG_RESOLUTION_3M_49 = ConstantManager.Instance.GetAsString("JPEG_3M_49");
        private readonly string JPEG_RESOLUTION_3M_64 = ConstantManager.Instance.GetAsString("JPEG_3M_64");
        private readonly string JPEG_RESOLUTION_3M_3_S = ConstantManager.Instance.GetAsString("JPEG_3M_3s");
        private readonly string JPEG_RESOLUTION_3M_3_L = ConstantManager.Instance.GetAsString("JPEG_3M_3l");
        private readonly string JPEG_RESOLUTION_3M_3_V = ConstantManager.Instance.GetAsString("JPEG_3M_3v");
        private readonly string JPEG_RESOLUTION_3M_7_S = ConstantManager.Instance.GetAsString("JPEG_3M_7s");
        private readonly string JPEG_RESOLUTION_3M_7_L = ConstantManager.Instance.GetAsString("JPEG_3M_7l");
        private readonly string JPEG_RESOLUTION_3M_7_V = ConstantManager.Instance.GetAsString("JPEG_3M_7v");
        private readonly string JPEG_RESOLUTION_3M_10_S = ConstantManager.Instance.GetAsString("JPEG_3M_10s");
        private readonly string JPEG_RESOLUTION_3M_10_L = ConstantManager.Instance.GetAsString("JPEG_3M_10l");
        private readonly string JPEG_RESOLUTION_3M_13_S = ConstantManager.Instance.GetAsString("JPEG_3M_13s");
        private readonly string JPEG_RESOLUTION_3M_13_L = ConstantManager.Instance.GetAsString("JPEG_3M_13l");
        private readonly string JPEG_RESOLUTION_2M_1 = ConstantManager.Instance.GetAsString("JPEG_2M_1");
        private readonly string JPEG_RESOLUTION_2M_2 = ConstantManager.Instance.GetAsString("JPEG_2M_2");
        private readonly string JPEG_RESOLUTION_2M_4 = ConstantManager.Instance.GetAsString("JPEG_2M_4");
        private readonly string JPEG_RESOLUTION_2M_5_S = ConstantManager.Instance.GetAsString("JPEG_2M_5s");
        private readonly string JPEG_RESOLUTION_2M_5_L = ConstantManager.Instance.GetAsString("JPEG_2M_5l");
        private readonly string JPEG_RESOLUTION_2M_6_S = ConstantManager.Instance.GetAsString("JPEG_2M_6s");
        private readonly string JPEG_RESOLUTION_2M_6_L = ConstantManager.Instance.GetAsString("JPEG_2M_6l");
        private readonly string JPEG_RESOLUTION_2M_6 = ConstantManager.Instance.GetAsString("JPEG_2M_6");
        private readonly string JPEG_RESOLUTION_2M_9 = ConstantManager.Instance.GetAsString("JPEG_2M_9");
        private readonly string JPEG_RESOLUTION_2M_12 = ConstantManager.Instance.GetAsString("JPEG_2M_12");
        private readonly string JPEG_RESOLUTION_2M_16 = ConstantManager.Instance.GetAsString("JPEG_2M_16");
        private readonly string JPEG_RESOLUTION_2M_25 = ConstantManager.Instance.GetAsString("JPEG_2M_25");
        private readonly string JPEG_RESOLUTION_2M_36 = ConstantManager.Instance.GetAsString("JPEG_2M_36");
        private readonly string JPEG_RESOLUTION_2M_49 = ConstantManager.Instance.GetAsString("JPEG_2M_49");
        private readonly string JPEG_RESOLUTION_2M_64 = ConstantManager.Instance.GetAsString("JPEG_2M_64");
        private readonly string JPEG_RESOLUTION_2M_3_S = ConstantManager.Instance.GetAsString("JPEG_2M_3s");
        private readonly string JPEG_RESOLUTION_2M_3_L = ConstantManager.Instance.GetAsString("JPEG_2M_3l");
        private readonly string JPEG_RESOLUTION_2M_3_V = ConstantManager.Instance.GetAsString("JPEG_2M_3v");
        private readonly string JPEG_RESOLUTION_2M_7_S = ConstantManager.Instance.GetAsString("JPEG_2M_7s");
        private readonly string JPEG_RESOLUTION_2M_7_L = ConstantManager.Instance.GetAsString("JPEG_2M_7l");
        private readonly string JPEG_RESOLUTION_2M_7_V = ConstantManager.Instance.GetAsString("JPEG_2M_7v");
        private readonly string JPEG_RESOLUTION_2M_10_S = ConstantManager.Instance.GetAsString("JPEG_2M_10s");
        private readonly string JPEG_RESOLUTION_2M_10_L = ConstantManager.Instance.GetAsString("JPEG_2M_10l");
        private readonly string JPEG_RESOLUTION_2M_13_S = ConstantManager.Instance.GetAsString("JPEG_2M_13s");
        private readonly string JPEG_RESOLUTION_2M_13_L = ConstantManager.Instance.GetAsString("JPEG_2M_13l");

        #endregion

        #region コンストラクタ

        /// <summary>
        /// The equipment must be a CapabilityCameraComponent, or the cast throws
        /// InvalidCastException. Every method reads and writes this shared object's StreamType,
        /// LogOnInfo and HealthCheckResult.
        /// </summary>
        public LiveComponent(IEquipment equipment)
        {
            _equipment = (CapabilityCameraComponent)equipment;
        }

        #endregion

        #region StartLive

        /// <summary>
        /// ライブを開始します。
        /// </summary>
        /// <param name="activeX">ライブに使用するActiveXです。</param>
        /// <param name="screenNumber">表示面数です。</param>
        /// <returns>ライブ開始の可否です。可能な場合はtrue、不可な場合はfalseを返します。</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // This overload passes shareMemName 0, which makes the later shared-memory check in
            // the full StartLive false. The mutex is therefore never waited on, and area number 0
            // is unused.
            Mutex dummyMutex = new Mutex();
            SharedMemoryName dummyShareMemName = 0;

            return this.StartLive(activeX, screenNumber, dummyShareMemName, 0, dummyMutex,false);
        }

        /// <summary>
        /// ライブを開始します。
        /// </summary>
        /// <param name="activeX">ライブに使用するActiveXです。</param>
        /// <param name="screenNumber">表示面数です。</param>
        /// <param name="shareMemName"></param>
        /// <param name="areaNo"></param>
        /// <param name="memMutex"></param>
        /// <returns>ライブ開始の可否です。可能な場合はtrue、不可な場合はfalseを返します。</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex,bool notStartSST)
        {
            // befTime measures the whole start for the closing log line only; it does not affect
            // behaviour.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);
            int befTime = Environment.TickCount;

            // A null array throws before any state changes, so the equipment keeps its previous
            // stream type and log-on state.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Exactly one player is required. Every later step reads only activeX[0], so a longer
            // array would be rejected rather than partly used.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // The status is set before any step that can throw, so a failed start leaves the
            // player marked Starting. StopLive later sets Stopping.
            activeX[0].Status = VideoActiveXStatus.Starting;

            // Automatic stream selection runs only for a base stream type of Auto1. Otherwise the
            // stream type already on the equipment is kept, unless the player overrides it below.
            if (_equipment.BaseStreamType == StreamType.Auto1)
            {
                // Models without the four-stream function read "Stream_auto_*" keys, and
                // four-stream models read "S2_Stream_auto_*" keys. Their fallbacks differ as well:
                // two streams for the former, four for the latter.
                if ( ! CapabilityInfoCommon.Check4StreamFunction(_equipment.DispCatalogName, _equipment.Version) ) {
                    //autoSize判断
                    try
                    {
                        // The screen count picks the key, and multi-layout counts also depend on
                        // the player's LayoutType. For example, screenNumber 4 reads
                        // "Stream_auto_4".
                        switch (screenNumber)
                        {
                            case 1:
                                int _Stream_auto_1 = ConstantManager.Instance.GetAsInt("Stream_auto_1");
                                // Each configured value is offset by one before the cast. A
                                // configured 1 becomes (StreamType)2, and a configured 0 becomes
                                // (StreamType)1. The check after the branches decides whether the
                                // result is acceptable.
                                _equipment.StreamType = (StreamType)(_Stream_auto_1 + 1);
                                break;
                            case 2:
                                int _Stream_auto_2 = ConstantManager.Instance.GetAsInt("Stream_auto_2");
                                _equipment.StreamType = (StreamType)(_Stream_auto_2 + 1);
                                break;
                            case 4:
                                int _Stream_auto_4 = ConstantManager.Instance.GetAsInt("Stream_auto_4");
                                _equipment.StreamType = (StreamType)(_Stream_auto_4 + 1);
                                break;
                            case 5:
                                // A LayoutType that is neither Vertical nor Horizontal matches no
                                // inner case, so StreamType keeps whatever value it already had
                                // and only the later range check applies.
                                switch (activeX[0].LayoutType)
                                {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_5_S = ConstantManager.Instance.GetAsInt("Stream_auto_5s");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_5_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        int _Stream_auto_5_L = ConstantManager.Instance.GetAsInt("Stream_auto_5l");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_5_L + 1);
                                        break;
                                }
                                break;
                            case 6:
                                switch (activeX[0].LayoutType)
                                {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_6_S = ConstantManager.Instance.GetAsInt("Stream_auto_6s");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_6_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        int _Stream_auto_6_L = ConstantManager.Instance.GetAsInt("Stream_auto_6l");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_6_L + 1);
                                        break;
                                }
                                break;
                            case 9:
                                int _Stream_auto_9 = ConstantManager.Instance.GetAsInt("Stream_auto_9");
                                _equipment.StreamType = (StreamType)(_Stream_auto_9 + 1);
                                break;
                            case 12:
                                int _Stream_auto_12 = ConstantManager.Instance.GetAsInt("Stream_auto_12");
                                _equipment.StreamType = (StreamType)(_Stream_auto_12 + 1);
                                break;
                            case 16:
                                int _Stream_auto_16 = ConstantManager.Instance.GetAsInt("Stream_auto_16");
                                _equipment.StreamType = (StreamType)(_Stream_auto_16 + 1);
                                break;
                            case 25:
                                int _Stream_auto_25 = ConstantManager.Instance.GetAsInt("Stream_auto_25");
                                _equipment.StreamType = (StreamType)(_Stream_auto_25 + 1);
                                break;
                            case 36:
                                int _Stream_auto_36 = ConstantManager.Instance.GetAsInt("Stream_auto_36");
                                _equipment.StreamType = (StreamType)(_Stream_auto_36 + 1);
                                break;
                            case 49:
                                int _Stream_auto_49 = ConstantManager.Instance.GetAsInt("Stream_auto_49");
                                _equipment.StreamType = (StreamType)(_Stream_auto_49 + 1);
                                break;
                            case 64:
                                int _Stream_auto_64 = ConstantManager.Instance.GetAsInt("Stream_auto_64");
                                _equipment.StreamType = (StreamType)(_Stream_auto_64 + 1);
                                break;
                            case 3:
                                switch (activeX[0].LayoutType)
                                {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_3_S = ConstantManager.Instance.GetAsInt("Stream_auto_3s");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_3_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        int _Stream_auto_3_L = ConstantManager.Instance.GetAsInt("Stream_auto_3l");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_3_L + 1);
                                        break;
                                }
                                break;
                            case 7:
                                switch (activeX[0].LayoutType)
                                {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_7_S = ConstantManager.Instance.GetAsInt("Stream_auto_7s");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_7_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        // For seven horizontal screens, a portrait area uses the
                                        // "7v" key and any other area uses "7l".
                                        if (activeX[0].QuoridorType != AreaQuoridorType.Portrait)
                                        {
                                            int _Stream_auto_7_L = ConstantManager.Instance.GetAsInt("Stream_auto_7l");
                                            _equipment.StreamType = (StreamType)(_Stream_auto_7_L + 1);
                                        }
                                        else
                                        {
                                            int _Stream_auto_7_V = ConstantManager.Instance.GetAsInt("Stream_auto_7v");
                                            _equipment.StreamType = (StreamType)(_Stream_auto_7_V + 1);
                                        }
                                        break;
                                }
                                break;
                            case 10:
                                switch (activeX[0].LayoutType)
                                {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_10_S = ConstantManager.Instance.GetAsInt("Stream_auto_10s");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_10_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        int _Stream_auto_10_L = ConstantManager.Instance.GetAsInt("Stream_auto_10l");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_10_L + 1);
                                        break;
                                }
                                break;
                            case 13:
                                switch (activeX[0].LayoutType)
                                {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_13_S = ConstantManager.Instance.GetAsInt("Stream_auto_13s");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_13_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        int _Stream_auto_13_L = ConstantManager.Instance.GetAsInt("Stream_auto_13l");
                                        _equipment.StreamType = (StreamType)(_Stream_auto_13_L + 1);
                                        break;
                                }
                                break;

                            // An unsupported screen count throws inside the try. The bare catch
                            // below catches it, so the count falls back to the rate-type mapping
                            // instead of failing the start.
                            default:
                                throw new ArgumentException("screenNumberError");
                        }
                    }
                    catch
                    {
                        // Any exception from the configuration lookup or from the default case
                        // lands here. XGA_4VGA maps to Stream1, and every other rate type maps to
                        // Stream2 on these models.
                        switch (activeX[0].RateType)
                        {
                            case SizeRateType.XGA_4VGA:
                                _equipment.StreamType = StreamType.Stream1;
                                break;
                            case SizeRateType.VGAorHFullorQ720:
                            case SizeRateType.HD:
                            default:
                                _equipment.StreamType = StreamType.Stream2;
                                break;
                        }
                        APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Stream auto setting was not found in XML. RateType : " + activeX[0].RateType + ", StreamType : " + _equipment.StreamType);
                    }
                } else {
                    // Same structure as the branch above, but with the "S2_" key prefix for models
                    // that support four streams.
                    try
                    {
                        switch (screenNumber) {
                            case 1:
                                int _Stream_auto_1 = ConstantManager.Instance.GetAsInt("S2_Stream_auto_1");
                                _equipment.StreamType = (StreamType) (_Stream_auto_1 + 1);
                                break;
                            case 2:
                                int _Stream_auto_2 = ConstantManager.Instance.GetAsInt("S2_Stream_auto_2");
                                _equipment.StreamType = (StreamType) (_Stream_auto_2 + 1);
                                break;
                            case 4:
                                int _Stream_auto_4 = ConstantManager.Instance.GetAsInt("S2_Stream_auto_4");
                                _equipment.StreamType = (StreamType) (_Stream_auto_4 + 1);
                                break;
                            case 5:
                                switch (activeX[0].LayoutType) {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_5_S = ConstantManager.Instance.GetAsInt("S2_Stream_auto_5s");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_5_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        int _Stream_auto_5_L = ConstantManager.Instance.GetAsInt("S2_Stream_auto_5l");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_5_L + 1);
                                        break;
                                }
                                break;
                            case 6:
                                switch (activeX[0].LayoutType) {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_6_S = ConstantManager.Instance.GetAsInt("S2_Stream_auto_6s");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_6_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        int _Stream_auto_6_L = ConstantManager.Instance.GetAsInt("S2_Stream_auto_6l");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_6_L + 1);
                                        break;
                                }
                                break;
                            case 9:
                                int _Stream_auto_9 = ConstantManager.Instance.GetAsInt("S2_Stream_auto_9");
                                _equipment.StreamType = (StreamType) (_Stream_auto_9 + 1);
                                break;
                            case 12:
                                int _Stream_auto_12 = ConstantManager.Instance.GetAsInt("S2_Stream_auto_12");
                                _equipment.StreamType = (StreamType) (_Stream_auto_12 + 1);
                                break;
                            case 16:
                                int _Stream_auto_16 = ConstantManager.Instance.GetAsInt("S2_Stream_auto_16");
                                _equipment.StreamType = (StreamType) (_Stream_auto_16 + 1);
                                break;
                            case 25:
                                int _Stream_auto_25 = ConstantManager.Instance.GetAsInt("S2_Stream_auto_25");
                                _equipment.StreamType = (StreamType) (_Stream_auto_25 + 1);
                                break;
                            case 36:
                                int _Stream_auto_36 = ConstantManager.Instance.GetAsInt("S2_Stream_auto_36");
                                _equipment.StreamType = (StreamType) (_Stream_auto_36 + 1);
                                break;
                            case 49:
                                int _Stream_auto_49 = ConstantManager.Instance.GetAsInt("S2_Stream_auto_49");
                                _equipment.StreamType = (StreamType) (_Stream_auto_49 + 1);
                                break;
                            case 64:
                                int _Stream_auto_64 = ConstantManager.Instance.GetAsInt("S2_Stream_auto_64");
                                _equipment.StreamType = (StreamType) (_Stream_auto_64 + 1);
                                break;
                            case 3:
                                switch (activeX[0].LayoutType) {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_3_S = ConstantManager.Instance.GetAsInt("S2_Stream_auto_3s");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_3_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        int _Stream_auto_3_L = ConstantManager.Instance.GetAsInt("S2_Stream_auto_3l");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_3_L + 1);
                                        break;
                                }
                                break;
                            case 7:
                                switch (activeX[0].LayoutType) {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_7_S = ConstantManager.Instance.GetAsInt("S2_Stream_auto_7s");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_7_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        if (activeX[0].QuoridorType != AreaQuoridorType.Portrait) {
                                            int _Stream_auto_7_L = ConstantManager.Instance.GetAsInt("S2_Stream_auto_7l");
                                            _equipment.StreamType = (StreamType) (_Stream_auto_7_L + 1);
                                        } else {
                                            int _Stream_auto_7_V = ConstantManager.Instance.GetAsInt("S2_Stream_auto_7v");
                                            _equipment.StreamType = (StreamType) (_Stream_auto_7_V + 1);
                                        }
                                        break;
                                }
                                break;
                            case 10:
                                switch (activeX[0].LayoutType) {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_10_S = ConstantManager.Instance.GetAsInt("S2_Stream_auto_10s");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_10_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        int _Stream_auto_10_L = ConstantManager.Instance.GetAsInt("S2_Stream_auto_10l");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_10_L + 1);
                                        break;
                                }
                                break;
                            case 13:
                                switch (activeX[0].LayoutType) {
                                    case AreaLayoutType.Vertical:
                                        int _Stream_auto_13_S = ConstantManager.Instance.GetAsInt("S2_Stream_auto_13s");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_13_S + 1);
                                        break;
                                    case AreaLayoutType.Horizontal:
                                        int _Stream_auto_13_L = ConstantManager.Instance.GetAsInt("S2_Stream_auto_13l");
                                        _equipment.StreamType = (StreamType) (_Stream_auto_13_L + 1);
                                        break;
                                }
                                break;

                            default:
                                throw new ArgumentException("screenNumberError");
                        }
                    }
                    catch
                    {
                        // The four-stream fallback spreads rate types over all four streams:
                        // XGA_4VGA to Stream1, VGAorHFullorQ720 to Stream2, QVGA to Stream3, and
                        // HD or anything else to Stream4.
                        switch (activeX[0].RateType)
                        {
                            case SizeRateType.XGA_4VGA:
                                _equipment.StreamType = StreamType.Stream1;
                                break;
                            case SizeRateType.VGAorHFullorQ720:
                                _equipment.StreamType = StreamType.Stream2;
                                break;
                            case SizeRateType.QVGA:
                                _equipment.StreamType = StreamType.Stream3;
                                break;
                            case SizeRateType.HD:
                            default:
                                _equipment.StreamType = StreamType.Stream4;
                                break;
                        }
                        APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() [S2] Stream auto setting was not found in XML. RateType : " + activeX[0].RateType + ", StreamType : " + _equipment.StreamType);
                    }
                }
                // This check sits outside both try blocks, so a configured value outside the four
                // streams throws StreamTypeXmlError out of StartLive. For example, a configured 4
                // gives (StreamType)5 and is accepted only if that value is one of Stream1 to
                // Stream4.
                if (_equipment.StreamType != StreamType.Stream1
                 && _equipment.StreamType != StreamType.Stream2
                 && _equipment.StreamType != StreamType.Stream3
                 && _equipment.StreamType != StreamType.Stream4)
                {
                    throw new ArgumentException("StreamTypeXmlError");
                }
            }

            //ActiveXでストリームが指定されている場合はそのストリームを使用する
            if (activeX[0].StreamType != (int)StreamType.DEFAULT)
            {
                _equipment.StreamType = (StreamType)activeX[0].StreamType;
            }

            // The resolved stream is written back to the player so the caller can see which stream
            // was actually used.
            activeX[0].ExecStreamType = (int)_equipment.StreamType;

            //リトライを止める
            _equipment.StopLogOnRetry();

            // A MulticastAutoStart value of exactly 1 selects the auto-start log-on, which skips
            // InternetModeSet. Any other value, including a missing 0, uses the normal log-on
            // followed by the proxy and internet connection setup.
            if (ConstantManager.Instance.GetAsInt("MulticastAutoStart") != 1)
            {
                //ログオン
                _equipment.LogOn();

                //プロキシ、iライブ接続設定
                _equipment.InternetModeSet();
            }
            else
            {
                //ログオン
                _equipment.LogOnAutoStart();
            }

            // Everything that configures or starts the player depends on a successful log-on.
            // LogOnInfo supplies the UID, ports, delivery, audio mode and ratio used below.
            if (_equipment.LogOnInfo.Result == LogOnResult.Ok)
            {
                // The player's host control is cast to AxWebMedia. A host of any other type throws
                // InvalidCastException here, after log-on has already happened.
                AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;

                //#9873
                if ("True" == _equipment.EquipmentType.GetInfo("IndependenceType") && shareMemName != (SharedMemoryName)0)
                {
                    // Runs only when the equipment type's IndependenceType is exactly the string
                    // "True" and a shared-memory name was given. The short StartLive overload
                    // passes 0, so it never reaches this step.
                    this.CameraLogOnWithInfoShare(shareMemName, areaNo, memMutex, activeX);
                }

                //音声が許可しているか
                //ダイアレイアウト配下の音声可能画面に割り当てられているか
                //音声処理中ステータスコードを取得するか
                if (_equipment.AudioSetting && activeX[0].AudioPossibleScreen && _equipment.AudioFunction > 0)
                {
                    //音声処理中ステータスコードを取得する
                    if (activeX[0].AudioIconDisplayMonitor)
                    {
                        //デリバリ制御
                        switch (_equipment.LogOnInfo.Delivery)
                        {
                            //マルチキャストの場合はJavaからのAudioIF（getSpeakerStatus）で代用しているため、
                            //送信状態は送信停止、受信状態、音声のモードはログオン結果の音声モードをセット
                            //マルチキャスト
                            case Delivery.Multicast:
                                // The audio block is entered only when audio is allowed on the
                                // equipment, the player sits in an audio-capable screen and the
                                // audio function is above 0. For multicast, the status is filled
                                // in locally from the log-on audio mode instead of starting status
                                // polling.
                                this._equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.OutStop;
                                this._equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;
                                this._equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                break;
                            //オート
                            //マニュアル
                            //DualJPEG
                            case Delivery.AutoUnicast:
                            case Delivery.ManualUnicast:
                            case Delivery.DualJpeg:
                                //音声なしモードの場合は取得しない
                                if (_equipment.LogOnInfo.AudioMode == AudioMode.None)
                                {
                                    // With unicast or Dual JPEG and no audio mode there is nothing
                                    // to poll, so the status is set directly, as for multicast.
                                    this._equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.OutStop;
                                    this._equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;
                                    this._equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                }
                                else
                                {
                                    // Unicast or Dual JPEG with any audio mode other than None
                                    // starts status polling on the equipment; StopLive stops it
                                    // again with StopAudioStatus.
                                    this._equipment.StartAudioStatus();
                                }
                                break;

                            default:
                                break;
                        }
                    }

                    //音声設定
                    switch (_equipment.LogOnInfo.AudioMode)
                    {
                        //音声なしモード
                        case AudioMode.None:
                            // The player's audio stays off for AudioMode.None.
                            webVideoCtrl.AudioMode = 0;
                            break;

                        //SSTモード
                        case AudioMode.Tcp:
                            // TCP mode also leaves the player's audio mode at 0.
                            webVideoCtrl.AudioMode = 0;
                            break;

                        //オートSST
                        //リサンプルSST
                        //アップリンクなし
                        case AudioMode.AutoTrans:
                        case AudioMode.ResampleTrans:
                        case AudioMode.NoUplink:
                            // For the three automatic audio modes, audio is switched on unless
                            // this camera and stream already have an auto-start entry whose audio
                            // check fails.
                            MultiAutoLogOnInfoManager multiAutoLogOnInfoManager = MultiAutoLogOnInfoManager.Instance;
                            // The auto-start entry is looked up by equipment ID, the stream type's
                            // name and the child ID. The stream type resolved above is therefore
                            // part of the key, and StopLive deletes the entry using the same three
                            // values.
                            if (!multiAutoLogOnInfoManager.Search(_equipment.EquipmentId.ToString(), _equipment.StreamType.ToString(), _equipment.ChildId.ToString()))
                            {
                                webVideoCtrl.AudioMode = 1;
                            }
                            else
                            {
                                //音声ON
                                if (_equipment.MulticastAutoAudioCheck())
                                {
                                    // An existing auto-start entry keeps audio on only while
                                    // MulticastAutoAudioCheck reports true.
                                    webVideoCtrl.AudioMode = 1;
                                }
                                else
                                {
                                    //音声OFF
                                    webVideoCtrl.AudioMode = 0;
                                    // When auto-start audio is refused, the stored audio mode is
                                    // also cleared to None, so the status object matches the
                                    // player's disabled audio.
                                    _equipment.AudioStatus.AudioInfo.AudioMode = AudioMode.None;//#9686
                                }
                            }

                            break;

                        default:
                            // Any other audio mode leaves the player's audio off.
                            webVideoCtrl.AudioMode = 0;
                            break;
                    }

                }
                else
                {
                    // Reached when audio is not allowed, the screen cannot carry audio, or the
                    // audio function is 0 or less.
                    webVideoCtrl.AudioMode = 0;
                }

                //デリバリ制御
                switch (_equipment.LogOnInfo.Delivery)
                {
                    //マルチキャスト
                    case Delivery.Multicast:
                        // Multicast uses the normal setup, with start, stop and health-check URLs,
                        // unless an auto-start entry already exists for this camera and stream. In
                        // that case the auto-start setup with empty push URLs is used.
                        MultiAutoLogOnInfoManager multiAutoLogOnInfoManager = MultiAutoLogOnInfoManager.Instance;
                        // The player's own stream type is passed on, so the setup helper can apply
                        // it again or build a stream parameter from it.
                        if (!multiAutoLogOnInfoManager.Search(_equipment.EquipmentId.ToString(), _equipment.StreamType.ToString(), _equipment.ChildId.ToString()))
                        { SetWebVideoMulticast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, activeX[0].StreamType); }
                        else
                        { SetWebVideoMulticastAutoStart(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, activeX[0].StreamType); }
                        break;

                    //オート
                    case Delivery.AutoUnicast:
                        // Auto unicast lets the player choose its port; the manual variant below
                        // fixes it.
                        SetWebVideoAutoUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, activeX[0].StreamType);
                        break;

                    //マニュアル
                    case Delivery.ManualUnicast:
                        // Manual unicast differs from auto unicast mainly by FixUDPPort 1, which
                        // keeps the UDP port given at log-on.
                        SetWebVideoManualUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, activeX[0].StreamType);
                        break;

                    //DualJPEG
                    case Delivery.DualJpeg:
                        // Dual JPEG gets the screen count instead of a stream type, because its
                        // resolution and frame rate are derived from the count. A delivery value
                        // outside the four cases configures nothing here.
                        SetWebVideoDualJPEG(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, screenNumber);
                        break;
                }

                //等倍設定
                if (activeX[0].DotByDotMode == 1 && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                {
                    // Actual-size mode applies only when the player requests it and the screen
                    // count is no larger than DotByDot_PanelNumber. For example, with a panel
                    // limit of 4, a 9-screen layout takes the normal sizing branch below.
                    int DotByDotNumber;
                    // Each screen count reads its own DotByDot key, and some counts also split by
                    // area orientation or layout. The value read is treated as a width code by the
                    // next switch.
                    switch (screenNumber)
                    {
                        //1面
                        case 1:
                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_1");
                            break;
                        //2面 - 縦
                        case 2:
                            // Two screens read "DotByDot_2v" for a portrait area and "DotByDot_2h"
                            // otherwise.
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Portrait:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_2v");
                                    break;
                                default:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_2h");
                                    break;
                            }
                            break;
                        //4面
                        case 4:
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Portrait:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_4v");
                                    break;
                                default:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_4");
                                    break;
                            }
                            break;
                        //5面
                        case 5:
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Portrait:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_5v");
                                    break;
                                default:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_5h");
                                    break;
                            }
                            break;
                        //6面
                        case 6:
                            switch (activeX[0].QuoridorType)
                            {
                                // Six screens split three ways: portrait reads "6v", landscape
                                // reads "6h", and any other orientation reads plain "6".
                                case AreaQuoridorType.Portrait:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_6v");
                                    break;
                                case AreaQuoridorType.Landscape:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_6h");
                                    break;
                                default:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_6");
                                    break;
                            }
                            break;
                        //9面
                        case 9:
                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_9");
                            break;
                        //16面
                        case 16:
                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_16");
                            break;
                        //25
                        case 25:
                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_25");
                            break;
                        //36
                        case 36:
                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_36");
                            break;
                        //49
                        case 49:
                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_49");
                            break;
                        //64
                        case 64:
                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_64");
                            break;
                        //3面
                        case 3:
                            // Three screens check orientation first; for non-portrait areas the
                            // layout then chooses "3l" for horizontal or "3s" otherwise.
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Portrait:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_3v");
                                    break;
                                default:
                                    switch (activeX[0].LayoutType)
                                    {
                                        case AreaLayoutType.Horizontal:
                                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_3l");
                                            break;
                                        default:
                                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_3s");
                                            break;
                                    }
                                    break;
                            }
                            break;
                        //7面
                        case 7:
                            // Seven screens use orientation first and fall back to the layout only
                            // for orientations that are neither portrait nor landscape.
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Portrait:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_7v");
                                    break;
                                case AreaQuoridorType.Landscape:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_7h");
                                    break;
                                default:
                                    switch (activeX[0].LayoutType)
                                    {
                                        case AreaLayoutType.Horizontal:
                                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_7l");
                                            break;
                                        default:
                                            DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_7s");
                                            break;
                                    }
                                    break;
                            }
                            break;
                        //10面
                        case 10:
                            // Ten screens depend on layout only: horizontal reads "10l", any other
                            // layout reads "10s".
                            switch (activeX[0].LayoutType)
                            {
                                case AreaLayoutType.Horizontal:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_10l");
                                    break;
                                default:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_10s");
                                    break;
                            }
                            break;
                        //13面
                        case 13:
                            switch (activeX[0].LayoutType)
                            {
                                case AreaLayoutType.Horizontal:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_13l");
                                    break;
                                default:
                                    DotByDotNumber = ConstantManager.Instance.GetAsInt("DotByDot_13s");
                                    break;
                            }
                            break;

                        default:
                            // Counts without a key here, such as 12, get width code 0. That clears
                            // the decode size to 0 by 0 in the next switch.
                            DotByDotNumber = 0;
                            break;
                    }


                    // The configured code selects the decode size. Landscape sizes follow the
                    // log-on aspect ratio. For example, code 640 gives 640 by 480 at 4:3 and 640
                    // by 360 for any other ratio.
                    switch (DotByDotNumber)
                    {
                        //0:1カメ専用
                        case 0:
                            // A 0 by 0 decode size leaves the decoder size unspecified.
                            webVideoCtrl.MPEG4DecWidth = 0;
                            webVideoCtrl.MPEG4DecHeight = 0;
                            break;
                        //1280
                        case 1280:
                            // Width code 1280 gives 1280 by 1920 in a portrait area. Otherwise it
                            // gives 1280 by 960 at 4:3, or 1280 by 720 for any other ratio.
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Portrait:
                                    webVideoCtrl.MPEG4DecWidth = 1280;
                                    webVideoCtrl.MPEG4DecHeight = 1920;
                                    break;
                                default:
                                    switch (_equipment.LogOnInfo.Ratio)
                                    {
                                        case Ratio.Ratio4_3:
                                            webVideoCtrl.MPEG4DecWidth = 1280;
                                            webVideoCtrl.MPEG4DecHeight = 960;
                                            break;
                                        default:
                                            webVideoCtrl.MPEG4DecWidth = 1280;
                                            webVideoCtrl.MPEG4DecHeight = 720;
                                            break;
                                    }
                                    break;
                            }
                            break;
                        //640
                        case 640:
                            // Width code 640 ignores area orientation and depends only on the
                            // aspect ratio.
                            switch (_equipment.LogOnInfo.Ratio)
                            {
                                case Ratio.Ratio4_3:
                                    webVideoCtrl.MPEG4DecWidth = 640;
                                    webVideoCtrl.MPEG4DecHeight = 480;
                                    break;
                                default:
                                    webVideoCtrl.MPEG4DecWidth = 640;
                                    webVideoCtrl.MPEG4DecHeight = 360;
                                    break;
                            }
                            break;
                        //320
                        case 320:
                            switch (_equipment.LogOnInfo.Ratio)
                            {
                                case Ratio.Ratio4_3:
                                    webVideoCtrl.MPEG4DecWidth = 320;
                                    webVideoCtrl.MPEG4DecHeight = 240;
                                    break;
                                default:
                                    webVideoCtrl.MPEG4DecWidth = 320;
                                    webVideoCtrl.MPEG4DecHeight = 180;
                                    break;
                            }
                            break;
                        //1920
                        case 1920:
                            // Width code 1920 gives a square 1920 by 1920 in portrait and 1920 by
                            // 1280 in normal or landscape areas. Any other orientation clears the
                            // size to 0 by 0.
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Portrait:
                                    webVideoCtrl.MPEG4DecWidth = 1920;
                                    webVideoCtrl.MPEG4DecHeight = 1920;
                                    break;
                                case AreaQuoridorType.Normal:
                                case AreaQuoridorType.Landscape:
                                    webVideoCtrl.MPEG4DecWidth = 1920;
                                    webVideoCtrl.MPEG4DecHeight = 1280;
                                    break;
                                default:
                                    webVideoCtrl.MPEG4DecWidth = 0;
                                    webVideoCtrl.MPEG4DecHeight = 0;
                                    break;
                            }
                            break;
                        //2992
                        case 2992:
                            // Width code 2992 always uses a square decode size. Codes not listed,
                            // for example 800, fall to the default and get 0 by 0.
                            webVideoCtrl.MPEG4DecWidth = 2992;
                            webVideoCtrl.MPEG4DecHeight = 2992;
                            break;

                        default:
                            webVideoCtrl.MPEG4DecWidth = 0;
                            webVideoCtrl.MPEG4DecHeight = 0;
                            break;
                    }

                    // Actual-size viewing is switched on only after the decode size has been set.
                    webVideoCtrl.DotByDotView(1);

                }
                else
                {
                    //横2面シングルワイド表示はサイズを調整する
                    if (screenNumber == 1 || (screenNumber == 3 && activeX[0].LayoutType == AreaLayoutType.Horizontal
                            && activeX[0].QuoridorType != AreaQuoridorType.Portrait))
                    {
                        // A single screen, or three screens in a horizontal non-portrait layout,
                        // decode at 2048 by 1536.
                        webVideoCtrl.MPEG4DecWidth = 2048;
                        webVideoCtrl.MPEG4DecHeight = 1536;
                    }
                    else
                    {
                        // 1280 by 960 is the starting size for every other count; the checks below
                        // may clear it or shrink it.
                        webVideoCtrl.MPEG4DecWidth = 1280;
                        webVideoCtrl.MPEG4DecHeight = 960;
                        // Two screens, four non-portrait screens and the horizontal seven, ten and
                        // thirteen-screen layouts get no fixed decode size.
                        if ((screenNumber == 2)
                            || (screenNumber == 4
                                && activeX[0].QuoridorType != AreaQuoridorType.Portrait)
                            || (screenNumber == 7
                                && activeX[0].LayoutType == AreaLayoutType.Horizontal
                                    && activeX[0].QuoridorType != AreaQuoridorType.Portrait)
                            || (screenNumber == 10
                                && activeX[0].LayoutType == AreaLayoutType.Horizontal)
                            || (screenNumber == 13
                                && activeX[0].LayoutType == AreaLayoutType.Horizontal))
                        {
                            //デコードサイズ指定しない。
                            webVideoCtrl.MPEG4DecWidth = 0;
                            // For these layouts, 0 by 0 leaves the decode size unspecified instead
                            // of forcing 1280 by 960.
                            webVideoCtrl.MPEG4DecHeight = 0;
                        }
                        else
                        {
                            // 25 or more screens shrink the decode size to 320 wide, with 240
                            // height at 4:3 and 180 otherwise. For example, 36 screens at 16:9
                            // give 320 by 180, while 9 or 16 screens keep 1280 by 960.
                            if (screenNumber >= 25)
                            {
                                switch (_equipment.LogOnInfo.Ratio)
                                {
                                    case Ratio.Ratio4_3:
                                        webVideoCtrl.MPEG4DecWidth = 320;
                                        webVideoCtrl.MPEG4DecHeight = 240;
                                        break;
                                    default:
                                        webVideoCtrl.MPEG4DecWidth = 320;
                                        webVideoCtrl.MPEG4DecHeight = 180;
                                        break;
                                }
                            }
                        }
                    }
                    // The normal branch turns actual-size viewing off and resets electronic zoom
                    // to 1, so state left over from a previous actual-size session is cleared.
                    webVideoCtrl.DotByDotView(0);
                    webVideoCtrl.EleZoom = 1;//標準
                }

                //ユーザー名、パスワード認証
                if (string.IsNullOrEmpty(_equipment.UserName))
                {
                    // An empty or null user name sends blank credentials with authentication mode
                    // 0, and the stored password is not decoded at all.
                    webVideoCtrl.SetUserAuth("", "", 0);
                }
                else
                {
                    // The stored password is decoded only at this point and handed straight to the
                    // player, together with the equipment's authentication setting converted for
                    // the control.
                    webVideoCtrl.SetUserAuth(_equipment.UserName, SecureStringConverter.Decode(_equipment.Password), this._equipment.ConvertAuthentication(_equipment.Authentication));
                }

                //MPEG4フレームレート
                if (activeX[0].PcMorEnable == false)
                {
                    // Without the PcMor setting, the decode mode comes from FrameRateCalculation
                    // using the screen count, log-on resolution, layout and orientation.
                    webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForCamera(screenNumber, _equipment.LogOnInfo.Resolution, activeX[0].LayoutType, activeX[0].QuoridorType);
                }
                else
                {
                    if(PCMORComponent.Instance.PcMorFrameRate == 1)
                    {
                        // With the PcMor setting, a component frame rate of exactly 1 selects
                        // decode mode 2; any other value selects 0.
                        webVideoCtrl.MPEG4DecMode = 2;//フレームレートを3に
                    }
                    else
                    {
                        webVideoCtrl.MPEG4DecMode = 0;//フレームレートを最適
                    }
                    
                }

                //レコーダーでないモード
                webVideoCtrl.RecorderType = 0;

                //ストリームチェンジモード
                int ChangeResolution = ConstantManager.Instance.GetAsInt("ChangeResolution");
                // Only configured values 0 and 1 trigger the stream-mode change. Any other value,
                // or a missing key that reads as something else, leaves the stream mode alone.
                if (ChangeResolution == 0 || ChangeResolution == 1)
                {
                    // The screen count and the configured mode are passed on so the equipment can
                    // pick its stream-change behaviour.
                    _equipment.ChangeStreamModeSet(screenNumber, ChangeResolution);
                }

                //面数が16以下の場合
                if (screenNumber <= 16)
                {
                    //フラクション制御オン
                    if (webVideoCtrl.MPEG4FluctionCtrl == 1)
                    {
                        // The buffer count key is built from the screen count; for example, 9
                        // screens read "MPEG4FluctionBuffer_9". Counts without a matching key
                        // depend on what GetAsInt returns for it.
                        String MPEG4FluctionBuffer = "MPEG4FluctionBuffer_" + screenNumber.ToString();

                        //デコードバッファ数セット                    
                        webVideoCtrl.DecodeBufferCount = ConstantManager.Instance.GetAsInt(MPEG4FluctionBuffer);

                        //Web経由での受信
                        if (_equipment.InternetModeSetting)
                        {
                            //受信バッファ時間設定
                            webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("ReceiveBufferTime");
                        }
                        else
                        {
                            // Outside internet mode, the receive wait is 0 even with fluctuation
                            // control on.
                            webVideoCtrl.ReceiveWaitTime = 0;
                        }
                    }
                    else
                    {
                        //デコードバッファ数セット                    
                        webVideoCtrl.DecodeBufferCount = DEC_BUF;
                        // With fluctuation control off, the fixed DEC_BUF count of 2 is used and
                        // no receive wait is added.
                        webVideoCtrl.ReceiveWaitTime = 0;
                    }
                }
                else
                {
                    //デコードバッファ数セット                    
                    webVideoCtrl.DecodeBufferCount = DEC_BUF;
                    // More than 16 screens also use the fixed two-buffer decode with no receive
                    // wait, whatever the fluctuation setting.
                    webVideoCtrl.ReceiveWaitTime = 0;
                }

                //ハーフトーン対応
                if (activeX[0].HalfTone == 1)
                {
                    // Halftone value 1 selects interpolation mode 5; any other value selects mode
                    // 0.
                    webVideoCtrl.InterpolationMode = 5;//ハーフトーン
                }
                else
                {
                    webVideoCtrl.InterpolationMode = 0;//バイリニア
                }

                //SSL通信設定(HTTPSオプションのオンオフ切替)
                if (_equipment.SslFlag)
                {
                    // The SSL flag switches three settings together: SSL error handling, the RTSP
                    // scheme for video and the RTSP scheme for audio.
                    webVideoCtrl.IgnoreSSLError = 1;//オン
                    webVideoCtrl.RTSPScheme = 1;//HTTPS
                    webVideoCtrl.RTSPSchemeAudio = 1;//HTTPS
                }
                else
                {
                    // Without SSL, all three settings go back to 0, so a player reused after an
                    // SSL session does not keep HTTPS schemes.
                    webVideoCtrl.IgnoreSSLError = 0;//オフ
                    webVideoCtrl.RTSPScheme = 0;//HTTP
                    webVideoCtrl.RTSPSchemeAudio = 0;//HTTP
                }

                // レコーダ⇔カメラ時にレコーダに送られるパラメータ設定
                ((WebMediaActiveX)webVideoCtrl).SDRecorderMode = 0;



                // E-10 「暗号化」フラグの設定
                if (_equipment.Cipher)
                {
                    ((WebMediaActiveX)webVideoCtrl).SetAESPassword(_equipment.CipherKey);
                }
                else
                {
                    ((WebMediaActiveX)webVideoCtrl).SetAESPassword("");
                }


                //WebVideoCtrlにライブ制御を実行させる
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent webVideoCtrl.StartLive() Start");
                // befTime2 times only the player's own StartLive call, for the log line below.
                int befTime2 = Environment.TickCount;

                // The UDP port is read before and after starting, because the player may choose a
                // different port during StartLive.
                int befUDPPort = webVideoCtrl.UDPPort;
                webVideoCtrl.StartLive();
                int curUDPPort = webVideoCtrl.UDPPort;

                if (befUDPPort != curUDPPort)
                {
                    // A changed port is recorded with RandomUdpPort, so that component knows the
                    // port now in use; an unchanged port is not reported again.
                    RandomUdpPort.SetCurPort(curUDPPort);
                }

                int nowTime2 = Environment.TickCount;
                // TickCount is in milliseconds, so nowTime2 is the start duration in ms.
                nowTime2 = nowTime2 - befTime2;

                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent webVideoCtrl.StartLive() End time=" + nowTime2);

                // Health status is marked Enable only after the player has been started on the
                // successful log-on path. Failed log-ons leave it unchanged.
                _equipment.HealthCheckResult = HealthCheckStatus.Enable;

                // Drag-zoom setup is considered only for a single screen with control permission,
                // or with ElZoomNoPermissionCheck set to 1. The model must also support drag zoom
                // with control permission, or the player must have fixed e-zoom on a SYSTEM300
                // lineup.
                if ((screenNumber == 1)
                    //カメラ操作パーミッション
                    && (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)
                    //L-11-1 制御不可モードが解除の場合
                    || _equipment.ElZoomNoPermissionCheck == 1)
                    //カメラ機能一覧
                    && ((CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version)
                        && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                    //300シリーズの場合は、常にe-ズームの制御を行う
                       || (activeX[0].FixedEleZoomEnable && ConstantManager.Lineup == SystemLineup.SYSTEM300)))
                {

                    // Main-monitor players (Monitor 0) pass, and other monitors pass only when
                    // LiveMonitorPTZEnable is nonzero.
                    if (activeX[0].Monitor == 0
                            || ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0)
                    {

                        // Players running a sequence never get drag zoom.
                        if (activeX[0].Sequence == false)
                        {

                            // Drag zoom is enabled on SYSTEM300, or on SYSTEM290 when
                            // ASM20PTZEnable is nonzero; every other lineup disables it.
                            if (ConstantManager.Lineup == SystemLineup.SYSTEM300
                                || (ConstantManager.Lineup == SystemLineup.SYSTEM290
                                && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                            {
                                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作可能");

                                // VmdEnable on the control and DragZoomEnable on the player are
                                // always set as a pair, so the two stay in agreement.
                                webVideoCtrl.VmdEnable = 1;
                                activeX[0].DragZoomEnable = true;
                            }
                            else
                            {
                                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作不可");

                                webVideoCtrl.VmdEnable = 0;
                                activeX[0].DragZoomEnable = false;
                            }
                        }
                        else
                        {
                            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作不可");

                            webVideoCtrl.VmdEnable = 0;
                            activeX[0].DragZoomEnable = false;
                        }
                    }
                    else
                    {
                        APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() カメラ操作不可");

                        webVideoCtrl.VmdEnable = 0;
                        activeX[0].DragZoomEnable = false;
                    }

                    // The area pattern is reset inside the drag-zoom branch whether or not zoom
                    // ended up enabled; single-screen sessions that fail the outer test skip it.
                    webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);
                }

            }
            else
            {
                // A failed log-on configures nothing on the player and raises a network error
                // event carrying the log-on result. StartLive still returns true.
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent ★ログイン失敗=" + _equipment.LogOnInfo.Result);
                //ログオンエラー
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnError, _equipment.LogOnInfo.Result);
            }

            befTime = Environment.TickCount - befTime;
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + befTime);
            // True is returned on every path that does not throw, including a failed log-on, so
            // the caller cannot tell failure from this value.
            return true;
        }

        #endregion

        #region StopLive

        /// <summary>
        /// ライブを終了します。
        /// </summary>
        /// <param name="activeX">ライブを行っているActiveXです。</param>
        /// <param name="networkErrorStatus">機器状態</param>
        /// <returns>ライブ終了の可否です。可能な場合はtrue、不可な場合はfalseを返します。</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // As with StartLive, shareMemName 0 keeps the shared-memory cleanup from running.
            Mutex dummyMutex = new Mutex();
            SharedMemoryName dummyShareMemName = 0;

            return this.StopLive(activeX, networkErrorStatus, dummyShareMemName, 0, dummyMutex,false);
        }

        /// <summary>
        /// ライブを終了します。
        /// </summary>
        /// <param name="activeX">ライブを行っているActiveXです。</param>
        /// <param name="networkErrorStatus">機器状態</param>
        /// <param name="shareMemName"></param>
        /// <param name="procNo"></param>
        /// <param name="memMutex"></param>
        /// <param name="statusReset"></param>
        /// <returns>ライブ終了の可否です。可能な場合はtrue、不可な場合はfalseを返します。</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, bool statusReset)
        {
            // The log line records the status that decides retry handling below.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());
            int befTime = Environment.TickCount;

            // Argument checks run before any retry or player change, so a bad array leaves the
            // session untouched.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // StopLive uses only activeX[0], matching the single-player rule in StartLive.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            //ライブ停止要求からのログオフ完了
            //意図的なライブ要求の停止
            if (networkErrorStatus != NetworkErrorStatus.LogOnError)
            {
                //リトライを止める
                _equipment.StopLogOnRetry();
            }
            //意図的でない停止
            else
            {
                // Any status other than LogOnError is treated as a deliberate stop and ends
                // retries. A log-on error decides from the stored log-on result whether a new
                // retry starts.
                switch (_equipment.LogOnInfo.Result)
                {
                    //ポートが競合している
                    case LogOnResult.PortCompositeError:
                    //解像度エラー
                    case LogOnResult.ResolutionError:
                    //G711で縦横1280以上
                    case LogOnResult.G711Error:
                    //マルチキャスト自動開始したとき認証以外のエラー
                    case LogOnResult.MulticastAutoStartAuthenticationError:
                    //代理設定/iライブ接続時に認証エラー
                    case LogOnResult.InternetModeSetAuthenticationError:
                    //解像度オーバー
                    case LogOnResult.ResolutionOver:
                        //リトライを開始しない
                        break;
                    //アクティブXでRtsp以外指定して失敗
                    case LogOnResult.ActivexRtspError:
                    //運用中に解像度が変わった際
                    case LogOnResult.ResolutionChange:
                    //運用中に解像度が変わった際の映像描画停止
                    case LogOnResult.ResolutionChangeReduceDrawing:
                    // The ActiveX RTSP and resolution-change results share this case with every
                    // unlisted result, so all of them start a retry. Only the six results listed
                    // above do not.
                    default:
                        //リトライを開始する
                        _equipment.StartLogOnRetry(_equipment.LogOnInfo.Result);
                        break;
                }
            }

            //起動済み情報からエントリを削除する
            if (networkErrorStatus == NetworkErrorStatus.LogOnError || networkErrorStatus == NetworkErrorStatus.Success)
            {
                // The auto-start entry is removed only for LogOnError or Success. It is keyed by
                // the current StreamType, which must still equal the value used when the session
                // started.
                MultiAutoLogOnInfoManager multiAutoLogOnInfoManager = MultiAutoLogOnInfoManager.Instance;
                if (multiAutoLogOnInfoManager.Search(_equipment.EquipmentId.ToString(), _equipment.StreamType.ToString(), _equipment.ChildId.ToString()))
                {
                    multiAutoLogOnInfoManager.Delete(_equipment.EquipmentId.ToString(), _equipment.StreamType.ToString(), _equipment.ChildId.ToString());
                }
            }

            // The status changes before the player is told to stop, so callers can see the
            // transition while StopLive is still running.
            activeX[0].Status = VideoActiveXStatus.Stopping;

            // Throws InvalidCastException if the player host is not an AxWebMedia.
            AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;

            //サーバへのソース送り停止
            webVideoCtrl.StopSend();

            //WebVideoCtrlにライブ停止を実行させる
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent webVideoCtrl.StopLive() Start");
            int befTime2 = Environment.TickCount;

            // Sending to the camera is stopped before live reception, and the image is cleared
            // only after StopLive has returned.
            webVideoCtrl.StopLive();

            int nowTime2 = Environment.TickCount;
            nowTime2 = nowTime2 - befTime2;

            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent webVideoCtrl.StopLive() End time=" + nowTime2);

            //カメラ操作不可設定
            webVideoCtrl.VmdEnable = 0;

            // フレームキャプチャなどで引っかかる可能性があるので、差し替える
            webVideoCtrl.ClearImage();

            //音声ステータス監視（コントロールモードと会話モードを監視している）を止める
            _equipment.StopAudioStatus();

            //ログオフ
            _equipment.LogOff();

            //#9873
            if ("True" == _equipment.EquipmentType.GetInfo("IndependenceType") && shareMemName != (SharedMemoryName)0)
            {
                // Cleanup runs under the same IndependenceType and nonzero-name test as in
                // StartLive.
                int shareMemAreaNo = 0;
                // Unlike StartLive, which derives the process number from the area number,
                // StopLive uses the procNo it is given and the player's Tag as the area. The Tag
                // must unbox to int or this cast throws.
                shareMemAreaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[0].Tag);
                this.CameraLogOffWithInfoShare(networkErrorStatus, shareMemName, shareMemAreaNo, memMutex);
            }

            befTime = Environment.TickCount - befTime;
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + befTime);
            // Like StartLive, StopLive returns true on every path that does not throw.
            return true;
        }

        #endregion

        #region HealthCheckStatusSet
        /// <summary>
        /// ヘルスチェックレスポンス異常状態に設定する
        /// </summary>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.HealthCheckStatusSet()");

            // Only the stored health status changes; the player is not touched.
            _equipment.HealthCheckResult = HealthCheckResult;
        }
        #endregion HealthCheckStatusSet

        #region SetWebVideo

        /// <summary>
        /// ライブクラスにマルチキャスト方式での配信設定を行います。
        /// </summary>
        /// <param name="webVideoCtrl">映像を表示するためのActiveXです。</param>
        /// <param name="volume">音量です。</param>
        /// <param name="mute">ミュートフラグです。</param>
        private void SetWebVideoMulticast(AxWebMedia webVideoCtrl, int mute, int volume,int streamtype)
        {
            // Multicast setup used when no auto-start entry exists; it builds full start, stop and
            // health-check URLs from the log-on UID and stream.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoMulticast() Start");

            //接続方法
            webVideoCtrl.AccessType = 1;

            //プロキシ設定
            if (_equipment.ProxySetting)
            {
                // A proxy switches the access type from 1 to 2 and uses the converted proxy name.
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            //画像形式
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                // MPEG-4 maps to image format 1 and H.264 to 2. Any other compression type throws
                // before URLs are built.
                webVideoCtrl.ImageFormat = 1;
            }
            //H.264
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = 2;
            }
            else
            {
                // An unsupported compression type throws ArgumentNullException with the message
                // CameraImageFormatError.
                throw new ArgumentNullException("CameraImageFormatError");
            }
            webVideoCtrl.RateEstimateMode = 0;

            //HTTPポート
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            //リトライ回数
            webVideoCtrl.RetryCount = ActiveXRetryCount;

            //リトライ時間
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // A player stream type other than DEFAULT is written back to the shared equipment. It
            // repeats the override made in StartLive, so both carry the same value.
            if(streamtype != (int)StreamType.DEFAULT)
            {
                _equipment.StreamType = (StreamType)streamtype;
            }

            //iライブ接続
            if (_equipment.InternetModeSetting)
            {
                //RTSP接続。
                webVideoCtrl.TransMethod = 4;

                //RTSP接続ホスト名
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;

                //RTSP MPEG4 Path name
                if (_equipment.ImageFormat == CompressType.Mpeg4)
                {
                    // In internet mode the RTSP path starts with the codec and gains a stream
                    // suffix below. For example, H.264 on Stream2 gives
                    // "/MediaInput/h264/stream_2".
                    webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
                }
                else if (_equipment.ImageFormat == CompressType.H264)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/h264";
                }
                else
                {
                    throw new ArgumentNullException("CameraImageFormatError");
                }

                //iSee#8319 [EQ判定]ストリーム切替 追加対応
                if (_equipment.StreamType != StreamType.DEFAULT)
                {
                    // A DEFAULT stream leaves the path without a suffix. Any other value outside
                    // the four streams gets "/stream_1".
                    switch (_equipment.StreamType)
                    {
                        //ストリーム１
                        case StreamType.Stream1:
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;

                        //ストリーム２
                        case StreamType.Stream2:
                            webVideoCtrl.RTSPPathName += "/stream_2";
                            break;

                        //ストリーム３
                        case StreamType.Stream3:
                            webVideoCtrl.RTSPPathName += "/stream_3";
                            break;
                        //ストリーム4
                        case StreamType.Stream4:
                            webVideoCtrl.RTSPPathName += "/stream_4";
                            break;
                        // Unknown stream values are treated as stream 1 in the path.
                        default:
                            // stream1と同様 
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;
                    }
                }
            }
            else
            {
                //UDP接続
                webVideoCtrl.TransMethod = 0;
            }

            //ライブ設定
            //自動表示
            webVideoCtrl.ShowMode = 0;
            //マルチキャストライブネゴ
            webVideoCtrl.MultiCastMode = 1;//マルチキャストライブネゴ
            //マルチキャスト
            webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;
            //UDP
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;

            //速度優先
            webVideoCtrl.MaxViewRate = 0;

            //動きを優先
            webVideoCtrl.MPEG4ViewMode = 0;

            //アクティブXへの通知方法
            webVideoCtrl.MyPortString = PORT_CAMERA;

            //HTTP応答時間
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // ストリームパラメータ
            String streamParam = String.Empty;
            // The stream parameter stays empty for DEFAULT. Stream1 to Stream4 give "&stream=1" to
            // "&stream=4", and any other value gives "&stream=1".
            if (this._equipment.StreamType != StreamType.DEFAULT)
            {
                switch (this._equipment.StreamType)
                {
                    //ストリーム１
                    case StreamType.Stream1:
                        streamParam = "&stream=1";
                        break;
                    //ストリーム２
                    case StreamType.Stream2:
                        streamParam = "&stream=2";
                        break;
                    //ストリーム３
                    case StreamType.Stream3:
                        streamParam = "&stream=3";
                        break;
                    //ストリーム4
                    case StreamType.Stream4:
                        streamParam = "&stream=4";
                        break;
                    default:
                        // stream1と同様 
                        streamParam = "&stream=1";
                        break;
                }
            }

            // Each URL is SSLString, "://", the converted host, the CGI path with the log-on UID,
            // and the stream parameter. With UID 42 and Stream2, the H.264 start URL ends in
            // "/cgi-bin/h264?connect=start&protocol=rtp&UID=42&stream=2".
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                //開始url
                webVideoCtrl.MPEG4Url = _equipment.SSLString
                                        + "://"
                                        + _equipment.ConvertedHostName
                                        + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID="
                                        + _equipment.LogOnInfo.Uid
                                        + streamParam;
                //停止url
                webVideoCtrl.MPEG4StopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID="
                                           + _equipment.LogOnInfo.Uid 
                                           + streamParam;
                //ヘルスチェック送信url
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString
                                             + "://"
                                             + _equipment.ConvertedHostName
                                             + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID="
                                             + _equipment.LogOnInfo.Uid
                                             + streamParam;
                
            }
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                //開始url
                webVideoCtrl.H264StartUrl = _equipment.SSLString
                                            + "://"
                                            + _equipment.ConvertedHostName
                                            + "/cgi-bin/h264?connect=start&protocol=rtp&UID="
                                            + _equipment.LogOnInfo.Uid
                                            + streamParam;

                //停止url
                webVideoCtrl.H264StopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/h264?connect=stop&protocol=rtp&UID="
                                           + _equipment.LogOnInfo.Uid 
                                           + streamParam;
                //ヘルスチェック送信url
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID="
                                           + _equipment.LogOnInfo.Uid
                                           + streamParam;
            }
            else
            {
                // Same format check as at the top, repeated before the URL strings are used.
                throw new ArgumentNullException("CameraImageFormatError");
            }

            //ヘルスチェック送信間隔
            webVideoCtrl.HealthCheckTime = 30;

            // Internet mode sends audio by HTTP post, without a stream parameter. Otherwise audio
            // uses RTP with the log-on UDP ports.
            if (_equipment.InternetModeSetting)
            {
                //iライブ接続は音声（送信）はHTTP Postに切替える
                webVideoCtrl.AudioTransSendMethod = 1;

                //開始url
                webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString
                                                + "://"
                                                + _equipment.ConvertedHostName
                                                + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID="
                                                + _equipment.LogOnInfo.Uid;
                //停止url
                webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString
                                               + "://"
                                               + _equipment.ConvertedHostName
                                               + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID="
                                               + _equipment.LogOnInfo.Uid;
                // Post url
                webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/audio_out";


                //ヘルスチェック送信url(RTPRTCP と同じポートなので強制)
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString
                                                   + "://"
                                                   + _equipment.ConvertedHostName
                                                   + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID="
                                                   + _equipment.LogOnInfo.Uid ;
            }
            else
            {
                //RTPRTCP方式
                webVideoCtrl.AudioTransSendMethod = 0;

                //受信UDPポート
                webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
                //送信UDPポート
                webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
                //送信ホスト
                webVideoCtrl.DstHost = _equipment.ConvertedHostName;

                //アクティブXへの通知方法
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;

                //開始url
                webVideoCtrl.RTPUrl = _equipment.SSLString
                                      + "://"
                                      + _equipment.ConvertedHostName
                                      + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID="
                                     + _equipment.LogOnInfo.Uid 
                                     + streamParam;
                //停止url
                webVideoCtrl.RTPStopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID="
                                           + _equipment.LogOnInfo.Uid 
                                           + streamParam;

                //開始url
                webVideoCtrl.RTPStartSendUrl = _equipment.SSLString
                                               + "://"
                                               + _equipment.ConvertedHostName
                                               + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID="
                                               + _equipment.LogOnInfo.Uid
                                               + "&"
                                               + webVideoCtrl.AudioMyPortString
                                               + "="
                                               + webVideoCtrl.DstUDPPort
                                               + streamParam;
                //停止url
                webVideoCtrl.RTPStopSendUrl = _equipment.SSLString
                                              + "://"
                                              + _equipment.ConvertedHostName
                                              + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID="
                                              + _equipment.LogOnInfo.Uid
                                              + "&"
                                              + webVideoCtrl.AudioMyPortString
                                              + "="
                                              + webVideoCtrl.DstUDPPort
                                              + streamParam;

                //ヘルスチェック送信url
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString
                                                   + "://"
                                                   + _equipment.ConvertedHostName
                                                   + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID="
                                                   + _equipment.LogOnInfo.Uid
                                                   + streamParam;
            }

            //音声フォーマット
            webVideoCtrl.VoiceFormat = 0;
            //音声ビットレート
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声送信ビットレートを音声ビットレートに合せる(バグ対応)
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声転送方式
            webVideoCtrl.AudioTransMethod = 0;

            //ミュートスイッチ
            webVideoCtrl.Mute = mute;

            //ボリューム
            webVideoCtrl.Volume = volume;

            //音声復号
            webVideoCtrl.ErrorConcealment = 1;
            //タイムアウト確認時間ms
            webVideoCtrl.VoiceBuffer = 500;
            //受信最大転送間隔
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            //送信最大転送間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            //送信フォーマット(32K)
            webVideoCtrl.VoiceSendFormat = 0;
            //マイクのボリューム
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            // Every audio setting in the last block comes from LogOnInfo, so it reflects the
            // log-on made just before this call.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoMulticast() End");
        }

        /// <summary>
        /// ライブクラスにマルチキャスト自動開始方式での配信設定を行います。
        /// </summary>
        /// <param name="webVideoCtrl">映像を表示するためのActiveXです。</param>
        /// <param name="volume">音量です。</param>
        /// <param name="mute">ミュートフラグです。</param>
        private void SetWebVideoMulticastAutoStart(AxWebMedia webVideoCtrl, int mute, int volume,int streamtype)
        {
            // Auto-start multicast leaves the video start, stop and health URLs empty. It builds
            // only the RTP audio send URLs, and always uses UDP with no internet-mode branch.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoMulticastAutoStart() Start");

            //接続方法
            webVideoCtrl.AccessType = 1;

            //プロキシ設定
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            //画像形式
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.ImageFormat = 1;
            }
            //H.264
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = 2;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }
            webVideoCtrl.RateEstimateMode = 0;

            //HTTPポート
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            //リトライ回数
            webVideoCtrl.RetryCount = ActiveXRetryCount;

            //リトライ時間
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            //UDPモード
            webVideoCtrl.TransMethod = 0;


            //ライブ設定
            //自動表示
            webVideoCtrl.ShowMode = 0;
            //マルチキャストライブネゴ
            webVideoCtrl.MultiCastMode = 1;//マルチキャストライブネゴ
            //マルチキャスト
            webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;
            //UDP
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;

            //速度優先
            webVideoCtrl.MaxViewRate = 0;

            //動きを優先
            webVideoCtrl.MPEG4ViewMode = 0;

            //アクティブXへの通知方法
            webVideoCtrl.MyPortString = PORT_CAMERA;

            //HTTP応答時間
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;
         
            // The stream parameter is first derived from the equipment's stream type, as in the
            // other helpers. The switch on the player's value below can replace it.
            String streamParam = String.Empty;
            if (this._equipment.StreamType != StreamType.DEFAULT)
            {
                switch (this._equipment.StreamType)
                {
                    //ストリーム１
                    case StreamType.Stream1:
                        streamParam = "&stream=1";
                        break;
                    //ストリーム２
                    case StreamType.Stream2:
                        streamParam = "&stream=2";
                        break;
                    //ストリーム３
                    case StreamType.Stream3:
                        streamParam = "&stream=3";
                        break;
                    //ストリーム4
                    case StreamType.Stream4:
                        streamParam = "&stream=4";
                        break;
                    default:
                        // stream1と同様 
                        streamParam = "&stream=1";
                        break;
                }
            }

            // The player's raw integer wins over the equipment value: 2 to 5 give "&stream=1" to
            // "&stream=4", and 0 keeps the parameter from above. For example, 3 gives "&stream=2"
            // whatever the equipment's stream type is.
            switch (streamtype)
            {
                //ストリーム１
                case 2:
                    streamParam = "&stream=1";
                    break;
                //ストリーム２
                case 3:
                    streamParam = "&stream=2";
                    break;
                //ストリーム３
                case 4:
                    streamParam = "&stream=3";
                    break;
                //ストリーム4
                case 5:
                    streamParam = "&stream=4";
                    break;
                //ストリーム自動設定
                case 0:
                    // Zero keeps the parameter derived from the equipment's stream type.
                    break;
                // Any other nonzero value, for example 1 or 6, forces "&stream=1".
                default:
                    // stream1と同様 
                    streamParam = "&stream=1";
                    break;
            }

            //自動開始の場合はプッシュ用のURLが必要ありません。

            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                //開始url
                webVideoCtrl.MPEG4Url = "";
                //停止url
                webVideoCtrl.MPEG4StopUrl = "";
            }
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                //開始url
                webVideoCtrl.H264StartUrl = "";
                //停止url
                webVideoCtrl.H264StopUrl = "";
            }
            else
            {
                // Unsupported formats still throw even though no URL uses the format here.
                throw new ArgumentNullException("CameraImageFormatError");
            }

            //ヘルスチェック送信間隔
            webVideoCtrl.HealthCheckTime = 30;

            // The health-check URL is empty for both formats, so auto-start sessions send no video
            // keep-alive from these settings.
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                //ヘルスチェック送信url
                webVideoCtrl.HealthCheckUrl = "";
            }
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                //ヘルスチェック送信url
                webVideoCtrl.HealthCheckUrl = "";
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            //音声フォーマット
            webVideoCtrl.VoiceFormat = 0;
            //音声ビットレート
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声受信、送信ビットレートを音声ビットレートに合せる(対策)
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声転送方式
            webVideoCtrl.AudioTransMethod = 0;
            //音声（転送）UDPモード
            webVideoCtrl.AudioTransSendMethod = 0;
            //受信UDPポート
            webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
            //送信UDPポート
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            //送信ホスト
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;

            //ミュートスイッチ
            webVideoCtrl.Mute = mute;

            //ボリューム
            webVideoCtrl.Volume = volume;

            //音声復号
            webVideoCtrl.ErrorConcealment = 1;
            //タイムアウト確認時間ms
            webVideoCtrl.VoiceBuffer = 500;
            //受信最大転送間隔
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            //送信最大転送間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            //送信フォーマット(32K)
            webVideoCtrl.VoiceSendFormat = 0;
            //マイクのボリューム
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            //アクティブXへの通知方法
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;

            //自動開始の場合はプッシュ用のURLが必要ありません。

            //開始url
            webVideoCtrl.RTPUrl = "";
            //停止url
            webVideoCtrl.RTPStopUrl = "";

            //開始url
            webVideoCtrl.RTPStartSendUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID="
                                           + _equipment.LogOnInfo.Uid
                                           + "&"
                                           + webVideoCtrl.AudioMyPortString
                                           + "="
                                           + webVideoCtrl.DstUDPPort
                                           + streamParam;
            //停止url
            webVideoCtrl.RTPStopSendUrl = _equipment.SSLString
                                          + "://"
                                          + _equipment.ConvertedHostName
                                          + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID="
                                          + _equipment.LogOnInfo.Uid
                                          + "&"
                                          + webVideoCtrl.AudioMyPortString
                                          + "="
                                          + webVideoCtrl.DstUDPPort
                                          + streamParam;

            //ヘルスチェック送信url
            webVideoCtrl.AudioHealthCheckUrl = "";

            // Unlike the other helpers, this one never writes the player's stream type back to the
            // equipment; it only uses it for the audio URL parameter.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoMulticastAutoStart() End");
        }

        /// <summary>
        /// ライブクラスにオート方式での配信設定を行います。
        /// </summary>
        /// <param name="webVideoCtrl">映像を表示するためのActiveXです。</param>
        /// <param name="volume">音量です。</param>
        /// <param name="mute">ミュートフラグです。</param>
        private void SetWebVideoAutoUnicast(AxWebMedia webVideoCtrl, int mute, int volume,int streamtype)
        {
            // Auto unicast shares its URL construction with multicast. It differs in MultiCastMode
            // 0, a destination UDP port and FixUDPPort 0.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoAutoUnicast() Start");

            //接続方法
            webVideoCtrl.AccessType = 1;

            //プロキシ設定
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            //画像形式
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.ImageFormat = 1;
            }
            //H.264
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = 2;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }
            webVideoCtrl.RateEstimateMode = 0;

            //HTTPポート
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            //リトライ回数
            webVideoCtrl.RetryCount = ActiveXRetryCount;

            //リトライ時間(秒)
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // As in the multicast setup, a non-DEFAULT player stream updates the equipment before
            // paths and URLs are built from it.
            if (streamtype != (int)StreamType.DEFAULT)
            {
                _equipment.StreamType = (StreamType)streamtype;
            }

            //iライブ接続
            if (_equipment.InternetModeSetting)
            {
                //RTSP接続。
                webVideoCtrl.TransMethod = 4;

                //RTSP接続ホスト名
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;

                //RTSP MPEG4 Path name
                if (_equipment.ImageFormat == CompressType.Mpeg4)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
                }
                else if (_equipment.ImageFormat == CompressType.H264)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/h264";
                }
                else
                {
                    throw new ArgumentNullException("CameraImageFormatError");
                }

                //iSee#8319 [EQ判定]ストリーム切替 追加対応
                if (_equipment.StreamType != StreamType.DEFAULT)
                {
                    switch (_equipment.StreamType)
                    {
                        //ストリーム１
                        case StreamType.Stream1:
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;

                        //ストリーム２
                        case StreamType.Stream2:
                            webVideoCtrl.RTSPPathName += "/stream_2";
                            break;

                        //ストリーム３
                        case StreamType.Stream3:
                            webVideoCtrl.RTSPPathName += "/stream_3";
                            break;
                        //ストリーム4
                        case StreamType.Stream4:
                            webVideoCtrl.RTSPPathName += "/stream_4";
                            break;
                        default:
                            // stream1と同様 
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;
                    }
                }
            }
            else
            {
                //UDP接続
                webVideoCtrl.TransMethod = 0;
            }

            //ライブ設定
            //自動表示
            webVideoCtrl.ShowMode = 0;
            //マルチキャストライブネゴ
            webVideoCtrl.MultiCastMode = 0; // uniキャストライブネゴ
            //UDP
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            //ポート番号
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;

            //アクティブXへの通知方法
            webVideoCtrl.MyPortString = PORT_CAMERA;

            //ポート番号変更なし
            webVideoCtrl.FixUDPPort = 0;

            //速度優先
            webVideoCtrl.MaxViewRate = 0;

            //動きを優先
            webVideoCtrl.MPEG4ViewMode = 0;

            //HTTP応答時間
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;
           

            // Same stream parameter rules as the multicast setup: empty for DEFAULT, otherwise
            // "&stream=1" to "&stream=4", and unknown values give 1.
            String streamParam = String.Empty;
            if (this._equipment.StreamType != StreamType.DEFAULT)
            {
                switch (this._equipment.StreamType)
                {
                    //ストリーム１
                    case StreamType.Stream1:
                        streamParam = "&stream=1";
                        break;
                    //ストリーム２
                    case StreamType.Stream2:
                        streamParam = "&stream=2";
                        break;
                    //ストリーム３
                    case StreamType.Stream3:
                        streamParam = "&stream=3";
                        break;
                    //ストリーム4
                    case StreamType.Stream4:
                        streamParam = "&stream=4";
                        break;
                    default:
                        // stream1と同様 
                        streamParam = "&stream=1";
                        break;
                }
            }

            //画像形式(デフォルトMPEG4, ブラウザ経由ならs1、s2、s3、s4)
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                //開始url
                webVideoCtrl.MPEG4Url = _equipment.SSLString
                                        + "://"
                                        + _equipment.ConvertedHostName
                                        + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID="
                                        + _equipment.LogOnInfo.Uid
                                        + streamParam;
                //停止url
                webVideoCtrl.MPEG4StopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID="
                                           + _equipment.LogOnInfo.Uid
                                           + streamParam;
                //ヘルスチェック送信url
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString
                                             + "://"
                                             + _equipment.ConvertedHostName
                                             + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID="
                                             + _equipment.LogOnInfo.Uid
                                             + streamParam;
                
            }
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                //開始url
                webVideoCtrl.H264StartUrl = _equipment.SSLString
                                            + "://"
                                            + _equipment.ConvertedHostName
                                            + "/cgi-bin/h264?connect=start&protocol=rtp&UID="
                                            + _equipment.LogOnInfo.Uid
                                            + streamParam;

                //停止url
                webVideoCtrl.H264StopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/h264?connect=stop&protocol=rtp&UID="
                                           + _equipment.LogOnInfo.Uid
                                           + streamParam;
                //ヘルスチェック送信url
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID="
                                           + _equipment.LogOnInfo.Uid
                                           + streamParam;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            //ヘルスチェック送信間隔
            webVideoCtrl.HealthCheckTime = 30;

            // Audio routing matches the multicast setup: HTTP post in internet mode, RTP ports
            // otherwise.
            if (_equipment.InternetModeSetting)
            {
                //iライブ接続は音声（送信）はHTTP Postに切替える
                webVideoCtrl.AudioTransSendMethod = 1;

                //開始url
                webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString
                                                + "://"
                                                + _equipment.ConvertedHostName
                                                + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID="
                                                + _equipment.LogOnInfo.Uid;
                //停止url
                webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString
                                               + "://"
                                               + _equipment.ConvertedHostName
                                               + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID="
                                               + _equipment.LogOnInfo.Uid;
                // Post url
                webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/audio_out";

                //ヘルスチェック送信url(RTPRTCP と同じポートなので強制)
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString
                                                   + "://"
                                                   + _equipment.ConvertedHostName
                                                   + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID="
                                                   + _equipment.LogOnInfo.Uid;
            }
            else
            {
                //RTPRTCP方式
                webVideoCtrl.AudioTransSendMethod = 0;

                //受信UDPポート
                webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
                //送信UDPポート
                webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
                //送信ホスト
                webVideoCtrl.DstHost = _equipment.ConvertedHostName;

                //アクティブXへの通知方法
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;

                //開始url
                webVideoCtrl.RTPUrl = _equipment.SSLString
                                      + "://"
                                      + _equipment.ConvertedHostName
                                      + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID="
                                      + _equipment.LogOnInfo.Uid
                                      + streamParam;
                //停止url
                webVideoCtrl.RTPStopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID="
                                           + _equipment.LogOnInfo.Uid
                                           + streamParam;

                //開始url
                webVideoCtrl.RTPStartSendUrl = _equipment.SSLString
                                               + "://"
                                               + _equipment.ConvertedHostName
                                               + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID="
                                               + _equipment.LogOnInfo.Uid
                                               + "&"
                                               + webVideoCtrl.AudioMyPortString
                                               + "="
                                               + webVideoCtrl.DstUDPPort
                                               + streamParam;
                //停止url
                webVideoCtrl.RTPStopSendUrl = _equipment.SSLString
                                              + "://"
                                              + _equipment.ConvertedHostName
                                              + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID="
                                              + _equipment.LogOnInfo.Uid
                                              + "&"
                                              + webVideoCtrl.AudioMyPortString
                                              + "="
                                              + webVideoCtrl.DstUDPPort
                                              + streamParam;

                //ヘルスチェック送信url
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString
                                                  + "://"
                                                  + _equipment.ConvertedHostName
                                                  + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID="
                                                  + _equipment.LogOnInfo.Uid
                                                  + streamParam;
            }

            //音声フォーマット
            webVideoCtrl.VoiceFormat = 0;
            //音声ビットレート
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声送信ビットレートを音声ビットレートに合せる(バグ対応)
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声転送方式
            webVideoCtrl.AudioTransMethod = 0;

            //ミュートスイッチ
            webVideoCtrl.Mute = mute;

            //ボリューム
            webVideoCtrl.Volume = volume;

            //音声復号
            webVideoCtrl.ErrorConcealment = 1;
            //タイムアウト確認時間ms
            webVideoCtrl.VoiceBuffer = 500;
            //受信最大転送間隔
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            //送信最大転送間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            //送信フォーマット(32K)
            webVideoCtrl.VoiceSendFormat = 0;
            //マイクのボリューム
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            // The resulting setup differs from manual unicast only in FixUDPPort.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoAutoUnicast() End");
        }

        /// <summary>
        /// ライブクラスにマニュアル方式での配信設定を行います。
        /// </summary>
        /// <param name="webVideoCtrl">映像を表示するためのActiveXです。</param>
        /// <param name="volume">音量です。</param>
        /// <param name="mute">ミュートフラグです。</param>
        private void SetWebVideoManualUnicast(AxWebMedia webVideoCtrl, int mute, int volume,int streamtype)
        {
            // Manual unicast is set up like auto unicast, except that FixUDPPort 1 keeps the
            // log-on UDP port.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoManualUnicast() Start");

            //接続方法
            webVideoCtrl.AccessType = 1;

            //プロキシ設定
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            //画像形式
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.ImageFormat = 1;
            }
            //H.264
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = 2;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }
            webVideoCtrl.RateEstimateMode = 0;

            //HTTPポート
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            //リトライ回数
            webVideoCtrl.RetryCount = ActiveXRetryCount;

            //リトライ時間
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // The equipment's stream type is updated here too, before the suffix and parameter are
            // derived.
            if (streamtype != (int)StreamType.DEFAULT)
            {
                _equipment.StreamType = (StreamType)streamtype;
            }

            //iライブ接続
            if (_equipment.InternetModeSetting)
            {
                //RTSP接続。
                webVideoCtrl.TransMethod = 4;

                //RTSP接続ホスト名
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;

                //RTSP MPEG4 Path name
                if (_equipment.ImageFormat == CompressType.Mpeg4)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
                }
                else if (_equipment.ImageFormat == CompressType.H264)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/h264";
                }
                else
                {
                    throw new ArgumentNullException("CameraImageFormatError");
                }

                //iSee#8319 [EQ判定]ストリーム切替 追加対応
                if (_equipment.StreamType != StreamType.DEFAULT)
                {
                    switch (_equipment.StreamType)
                    {
                        //ストリーム１
                        case StreamType.Stream1:
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;

                        //ストリーム２
                        case StreamType.Stream2:
                            webVideoCtrl.RTSPPathName += "/stream_2";
                            break;

                        //ストリーム３
                        case StreamType.Stream3:
                            webVideoCtrl.RTSPPathName += "/stream_3";
                            break;
                        //ストリーム4
                        case StreamType.Stream4:
                            webVideoCtrl.RTSPPathName += "/stream_4";
                            break;
                        default:
                            // stream1と同様 
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;
                    }
                }
            }
            else
            {
                //UDP接続
                webVideoCtrl.TransMethod = 0;
            }

            //ライブ設定
            //自動表示
            webVideoCtrl.ShowMode = 0;
            //uniキャストライブネゴ
            webVideoCtrl.MultiCastMode = 0;
            //UDP
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            //ポート番号
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;

            //アクティブXへの通知方法
            webVideoCtrl.MyPortString = PORT_CAMERA;

            //ポート番号指定
            webVideoCtrl.FixUDPPort = 1;

            //速度優先
            webVideoCtrl.MaxViewRate = 0;

            //動きを優先
            webVideoCtrl.MPEG4ViewMode = 0;

            //HTTP応答時間
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // Stream parameter rules match the other unicast and multicast helpers.
            String streamParam = String.Empty;
            if (this._equipment.StreamType != StreamType.DEFAULT)
            {
                switch (this._equipment.StreamType)
                {
                    //ストリーム１
                    case StreamType.Stream1:
                        streamParam = "&stream=1";
                        break;
                    //ストリーム２
                    case StreamType.Stream2:
                        streamParam = "&stream=2";
                        break;
                    //ストリーム３
                    case StreamType.Stream3:
                        streamParam = "&stream=3";
                        break;
                    //ストリーム4
                    case StreamType.Stream4:
                        streamParam = "&stream=4";
                        break;
                    default:
                        // stream1と同様 
                        streamParam = "&stream=1";
                        break;
                }
            }

            //画像形式(デフォルトMPEG4, ブラウザ経由ならs1、s2、s3、s4)
            if (_equipment.ImageFormat == CompressType.Mpeg4)
            {
                //開始url
                webVideoCtrl.MPEG4Url = _equipment.SSLString
                                        + "://"
                                        + _equipment.ConvertedHostName
                                        + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID="
                                        + _equipment.LogOnInfo.Uid
                                        + streamParam;
                //停止url
                webVideoCtrl.MPEG4StopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID="
                                           + _equipment.LogOnInfo.Uid
                                           + streamParam;
                //ヘルスチェック送信url
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString
                                             + "://"
                                             + _equipment.ConvertedHostName
                                             + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID="
                                             + _equipment.LogOnInfo.Uid
                                             + streamParam;
                
            }
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                //開始url
                webVideoCtrl.H264StartUrl = _equipment.SSLString
                                            + "://"
                                            + _equipment.ConvertedHostName
                                            + "/cgi-bin/h264?connect=start&protocol=rtp&UID="
                                            + _equipment.LogOnInfo.Uid
                                            + streamParam;

                //停止url
                webVideoCtrl.H264StopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/h264?connect=stop&protocol=rtp&UID="
                                           + _equipment.LogOnInfo.Uid
                                           + streamParam;
                //ヘルスチェック送信url
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID="
                                           + _equipment.LogOnInfo.Uid
                                           + streamParam;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            //ヘルスチェック送信間隔
            webVideoCtrl.HealthCheckTime = 30;

            // Audio routing follows InternetModeSetting, as in the other two helpers.
            if (_equipment.InternetModeSetting)
            {
                //iライブ接続は音声（送信）はHTTP Postに切替える
                webVideoCtrl.AudioTransSendMethod = 1;

                //開始url
                webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString
                                                + "://"
                                                + _equipment.ConvertedHostName
                                                + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID="
                                                + _equipment.LogOnInfo.Uid;
                //停止url
                webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString
                                               + "://"
                                               + _equipment.ConvertedHostName
                                               + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID="
                                               + _equipment.LogOnInfo.Uid;
                // Post url
                webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/audio_out";

                //ヘルスチェック送信url(RTPRTCP と同じポートなので強制)
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString
                                                   + "://"
                                                   + _equipment.ConvertedHostName
                                                   + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID="
                                                   + _equipment.LogOnInfo.Uid;
            }
            else
            {
                //RTPRTCP方式
                webVideoCtrl.AudioTransSendMethod = 0;

                //受信UDPポート
                webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
                //送信UDPポート
                webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
                //送信ホスト
                webVideoCtrl.DstHost = _equipment.ConvertedHostName;

                //アクティブXへの通知方法
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;

                //開始url
                webVideoCtrl.RTPUrl = _equipment.SSLString
                                      + "://"
                                      + _equipment.ConvertedHostName
                                      + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID="
                                      + _equipment.LogOnInfo.Uid
                                      + streamParam;
                //停止url
                webVideoCtrl.RTPStopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID="
                                           + _equipment.LogOnInfo.Uid
                                           + streamParam;

                //開始url
                webVideoCtrl.RTPStartSendUrl = _equipment.SSLString
                                               + "://"
                                               + _equipment.ConvertedHostName
                                               + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID="
                                               + _equipment.LogOnInfo.Uid
                                               + "&"
                                               + webVideoCtrl.AudioMyPortString
                                               + "="
                                               + webVideoCtrl.DstUDPPort
                                               + streamParam;
                //停止url
                webVideoCtrl.RTPStopSendUrl = _equipment.SSLString
                                              + "://"
                                              + _equipment.ConvertedHostName
                                              + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID="
                                              + _equipment.LogOnInfo.Uid
                                              + "&"
                                              + webVideoCtrl.AudioMyPortString
                                              + "="
                                              + webVideoCtrl.DstUDPPort
                                              + streamParam;

                //ヘルスチェック送信url
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString
                                                  + "://"
                                                  + _equipment.ConvertedHostName
                                                  + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID="
                                                  + _equipment.LogOnInfo.Uid
                                                  + streamParam;
            }

            //音声フォーマット
            webVideoCtrl.VoiceFormat = 0;
            //音声ビットレート
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声送信ビットレートを音声ビットレートに合せる(バグ対応)
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声転送方式
            webVideoCtrl.AudioTransMethod = 0;

            //ミュートスイッチ
            webVideoCtrl.Mute = mute;

            //ボリューム
            webVideoCtrl.Volume = volume;

            //音声復号
            webVideoCtrl.ErrorConcealment = 1;
            //タイムアウト確認時間ms
            webVideoCtrl.VoiceBuffer = 500;
            //受信最大転送間隔
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            //送信最大転送間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            //送信フォーマット(32K)
            webVideoCtrl.VoiceSendFormat = 0;
            //マイクのボリューム
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            // All audio values again come from LogOnInfo.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoManualUnicast() End");
        }


        /// <summary>
        /// Dual JPEG setup picks a JPEG width from the resolution setting, the screen count and
        /// layout. It turns that width into a frame rate and builds HTTP push URLs for video and
        /// audio. Layout and orientation are read from the control cast to IVideoActiveX, not from
        /// the activeX array passed to StartLive.
        /// </summary>
        private void SetWebVideoDualJPEG(AxWebMedia webVideoCtrl, int mute, int volume, int screenNumber)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoDualJPEG() Start");

            //接続方法
            webVideoCtrl.AccessType = 1;

            //プロキシ設定
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            //画像形式
            webVideoCtrl.ImageFormat = 0;
            // Image format 0 is used for JPEG; the compression type is not checked here.
            webVideoCtrl.RateEstimateMode = 0;

            //HTTPポート
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            //リトライ回数
            webVideoCtrl.RetryCount = ActiveXRetryCount;

            //リトライ時間
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            //UDPモード
            webVideoCtrl.TransMethod = 0;

            //ライブ設定
            //自動表示
            webVideoCtrl.ShowMode = 0;
            //uniキャストライブネゴ
            webVideoCtrl.MultiCastMode = 0;
            //UDP
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;

            //DualJPEG処理では使用しない。アクティブXの接続識別のためDual JPEGで使用するポート番号を入力する。
            webVideoCtrl.MyPortString = "PORT";

            //ポート番号変更なし
            webVideoCtrl.FixUDPPort = 0;

            //HTTP応答時間
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;
            

            //解像度を判断してActiveXに渡すFPSを作る
            String Resolution;
            // The rate is an integer from FrameRateCalculation, later divided by 100 for the URL.
            int CapabilityCameraLiveRate;
            // DualAuto derives the width from the capture mode and screen layout. Every other
            // resolution type maps to a fixed width string.
            switch (_equipment.JpegResolution)
            {
                // DualAuto reads the log-on capture mode. Modes 3, 13 and 2 use their configured
                // key sets, and no capture mode falls back to 320 or 640.
                case ResolutionType.DualAuto:

                    //ワイド固定は一画面モードの解像度にする
                    if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode3)
                    {
                        // Capture mode 3 reads the JPEG_3M keys. The chosen name is turned into a
                        // width and then checked against the model's supported widths.
                        switch (screenNumber)
                        {
                            case 1:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_1);
                                break;
                            case 2:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_2);
                                break;
                            case 4:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_4);
                                break;
                            case 5:
                                // Five screens use "5l" for a horizontal layout and "5s" for any
                                // other layout.
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_5_L);
                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_5_S);
                                        break;
                                }
                                break;
                            case 6:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6_L);
                                        break;
                                    default:
                                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Landscape)
                                        {
                                            // For six screens in a non-horizontal layout, any
                                            // orientation other than landscape reads the plain "6"
                                            // key. Landscape reads "6s".
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6);
                                        }
                                        else
                                        {
                                            // Landscape six-screen layouts use the "6s" key.
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6_S);
                                        }
                                        break;
                                }
                                break;
                            case 9:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_9);
                                break;
                            case 12:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_12);
                                break;
                            case 16:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_16);
                                break;
                            case 25:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_25);
                                break;
                            case 36:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_36);
                                break;
                            case 49:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_49);
                                break;
                            case 64:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_64);
                                break;
                            case 3:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Portrait)
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_L);
                                        }
                                        else
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_V);
                                        }

                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_S);
                                        break;
                                }
                                break;
                            case 7:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Portrait)
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_L);
                                        }
                                        else
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_V);
                                        }

                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_S);
                                        break;
                                }
                                break;
                            case 10:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_10_L);
                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_10_S);
                                        break;
                                }
                                break;
                            case 13:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_13_L);
                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_13_S);
                                        break;
                                }
                                break;
                            default:
                                // An unsupported screen count throws screenNumberError. No catch
                                // in this method or in StartLive handles it, so it leaves
                                // StartLive after log-on.
                                throw new ArgumentException("screenNumberError");
                        }

                        // A width the model does not list falls back to "640". For example, a
                        // configured "QXGA" becomes "2048" and stays so only if the model supports
                        // QXGA.
                        Resolution = CheckJpegResolutionRange(Resolution);
                    }
                    else if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode13)
                    {
                        // Capture mode 13 follows the same screen and layout rules with the
                        // JPEG_1.3M keys.
                        switch (screenNumber)
                        {
                            case 1:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_1);
                                break;
                            case 2:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_2);
                                break;
                            case 4:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_4);
                                break;
                            case 5:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_5_L);
                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_5_S);
                                        break;
                                }
                                break;
                            case 6:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6_L);
                                        break;
                                    default:
                                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Landscape)
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6);
                                        }
                                        else
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6_S);
                                        }
                                        break;
                                }
                                break;
                            case 9:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_9);
                                break;
                            case 12:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_12);
                                break;
                            case 16:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_16);
                                break;
                            case 25:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_25);
                                break;
                            case 36:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_36);
                                break;
                            case 49:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_49);
                                break;
                            case 64:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_64);
                                break;
                            case 3:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Portrait)
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_L);
                                        }
                                        else
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_V);
                                        }

                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_S);
                                        break;
                                }
                                break;
                            case 7:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Portrait)
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_L);
                                        }
                                        else
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_V);
                                        }

                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_S);
                                        break;
                                }
                                break;
                            case 10:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_10_L);
                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_10_S);
                                        break;
                                }
                                break;
                            case 13:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_13_L);
                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_13_S);
                                        break;
                                }
                                break;
                            default:
                                throw new ArgumentException("screenNumberError");
                        }

                        Resolution = CheckJpegResolutionRange(Resolution);
                        
                    }
                    else if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode2)
                    {
                        // Capture mode 2 uses the JPEG_2M keys under the same rules.
                        switch (screenNumber)
                        {
                            case 1:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_1);
                                break;
                            case 2:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_2);
                                break;
                            case 4:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_4);
                                break;
                            case 5:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_5_L);
                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_5_S);
                                        break;
                                }
                                break;
                            case 6:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_6_L);
                                        break;
                                    default:
                                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Landscape)
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_6);
                                        }
                                        else
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_6_S);
                                        }
                                        break;
                                }
                                break;
                            case 9:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_9);
                                break;
                            case 12:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_12);
                                break;
                            case 16:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_16);
                                break;
                            case 25:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_25);
                                break;
                            case 36:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_36);
                                break;
                            case 49:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_49);
                                break;
                            case 64:
                                Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_64);
                                break;
                            case 3:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Portrait)
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_3_L);
                                        }
                                        else
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_3_V);
                                        }

                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_3_S);
                                        break;
                                }
                                break;
                            case 7:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Portrait)
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_7_L);
                                        }
                                        else
                                        {
                                            Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_7_V);
                                        }

                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_7_S);
                                        break;
                                }
                                break;
                            case 10:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_10_L);
                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_10_S);
                                        break;
                                }
                                break;
                            case 13:
                                switch (((IVideoActiveX)webVideoCtrl).LayoutType)
                                {
                                    case AreaLayoutType.Horizontal:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_13_L);
                                        break;
                                    default:
                                        Resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_13_S);
                                        break;
                                }
                                break;
                            default:
                                throw new ArgumentException("screenNumberError");
                        }

                        Resolution = CheckJpegResolutionRange(Resolution);
                    }
                    else
                    {
                        // Without a capture mode, the square grids of 9 to 64 screens use width
                        // 320 and every other count uses 640. The screen count is not validated on
                        // this path.
                        if (screenNumber == 9
                        || screenNumber == 16
                        || screenNumber == 25
                        || screenNumber == 36
                        || screenNumber == 49
                        || screenNumber == 64)
                        {
                            // These widths are not passed through CheckJpegResolutionRange, so
                            // they are used even if the model does not list them.
                            Resolution = "320";
                        }
                        else
                        {
                            Resolution = "640";
                        }
                    }
                    break;
                // Fixed resolution types map straight to a width. For example, SVGA gives "800"
                // and FullHD_2H gives "1920".
                case ResolutionType.QXGA:
                    Resolution = "2048";
                    break;
                case ResolutionType.XGA:
                case ResolutionType.FullHD_4:
                case ResolutionType.FullHD_10:
                    Resolution = "1280";
                    break;
                case ResolutionType.SVGA:
                    Resolution = "800";
                    break;
                case ResolutionType.VGA:
                case ResolutionType.PixelplusCWide:
                case ResolutionType.PixelplusCWide2:
                case ResolutionType.WVGA2W:
                case ResolutionType.WVGA2H:
                case ResolutionType.WVGA2S:
                    Resolution = "640";
                    break;
                case ResolutionType.QVGA:
                case ResolutionType.PixelplusC:
                case ResolutionType.PixelplusCH:
                    Resolution = "320";
                    break;
                case ResolutionType.FullHD_2H:
                    Resolution = "1920";
                    break;
                case ResolutionType.QQVGA_3W:
                case ResolutionType.QQVGA_3H:
                case ResolutionType.QQVGA_3S:
                    Resolution = "160";
                    break;
                case ResolutionType.QuadraVGA_5:
                    Resolution = "400";
                    break;
                case ResolutionType.QuadraXGA_5:
                    Resolution = "1600";
                    break;
                // Unlisted resolution types get "640"; every branch leaves Resolution as a decimal
                // string, which int.Parse below relies on.
                default:
                    Resolution = "640";
                    break;
            }
            //ActiveXに渡すFPSを作る
            CapabilityCameraLiveRate = FrameRateCalculation.GetCameraLiveRate(screenNumber, _equipment.AllFrameRate, int.Parse(Resolution), _equipment.JpegFrameRate);
            // Speed-priority viewing is set again here because Dual JPEG has its own frame-rate
            // parameter.
            webVideoCtrl.MaxViewRate = 0;//速度優先
            // The integer rate is hundredths. For example, 150 gives 1.5 and 25 gives 0.25, which
            // the ja-JP culture formats with a dot decimal separator in the URL.
            float joinCapabilityCameraLiveRate = ((float)CapabilityCameraLiveRate / 100);

            // The log records the integer rate before division and the width string actually sent.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent CapabilityCameraLiveRate=" +CapabilityCameraLiveRate + "Resolution=" + Resolution);

            //開始url
            webVideoCtrl.JPEGPushUrl = _equipment.SSLString
                                       + "://" 
                                       + _equipment.ConvertedHostName
                                       + "/cgi-bin/jpeg?connect=start&UID="
                                       + _equipment.LogOnInfo.Uid
                                       + "&framerate="
                                       + joinCapabilityCameraLiveRate.ToString(new System.Globalization.CultureInfo("ja-JP"))
                                       + "&resolution="
                                       + Resolution;
            //停止url
            webVideoCtrl.JPEGPushStopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/jpeg?connect=stop&UID="
                                           + _equipment.LogOnInfo.Uid;

            //ヘルスチェック送信url
            webVideoCtrl.HealthCheckUrl = _equipment.SSLString
                                          + "://"
                                          + _equipment.ConvertedHostName
                                          + "/cgi-bin/keep_alive?mode=jpeg&protocol=http&UID="
                                          + _equipment.LogOnInfo.Uid;

            //ヘルスチェック送信間隔(秒)
            webVideoCtrl.HealthCheckTime = 30;

            //音声フォーマット
            webVideoCtrl.VoiceFormat = 0;
            //音声ビットレート
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            // The send bit rate copies the receive bit rate, as in the other setup helpers.
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            //受信方式
            webVideoCtrl.AudioTransMethod = 1;
            //送信方式
            webVideoCtrl.AudioTransSendMethod = 1;

            //ミュートスイッチ
            webVideoCtrl.Mute = mute;

            //ボリューム
            webVideoCtrl.Volume = volume;

            //タイムアウト確認時間ms
            webVideoCtrl.VoiceBuffer = 500;
            //受信最大転送間隔
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            //送信最大転送間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            //送信フォーマット(32K)
            webVideoCtrl.VoiceSendFormat = 0;
            //マイクのボリューム
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            //開始url
            webVideoCtrl.HTTPPushUrl = _equipment.SSLString
                                       + "://"
                                       + _equipment.ConvertedHostName
                                       + "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID="
                                       + _equipment.LogOnInfo.Uid;
            //停止url
            webVideoCtrl.HTTPPushStopUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID="
                                           + _equipment.LogOnInfo.Uid;
            //開始url
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString
                                            + "://"
                                            + _equipment.ConvertedHostName
                                            + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID="
                                            + _equipment.LogOnInfo.Uid;
            //停止url
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString
                                           + "://"
                                           + _equipment.ConvertedHostName
                                           + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID="
                                           + _equipment.LogOnInfo.Uid;
            // ヘルスチェック送信url
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString
                                               + "://"
                                               + _equipment.ConvertedHostName
                                               + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID="
                                               + _equipment.LogOnInfo.Uid;
            // Post Url
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString
                                       + "://"
                                       + _equipment.ConvertedHostName
                                       + "/cgi-bin/audio_out";

            // Both audio directions use HTTP here: mode=in for pushing audio from the camera and
            // mode=out for sending to it.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoDualJPEG() End");
        }

        /// <summary>
        /// Maps a configured resolution name to a width string. For example, "VGA" gives "640" and
        /// "SXVGA" gives "1280". Any other name, including an empty or missing configuration value,
        /// throws ArgumentNullException with JpegResolutionError.
        /// </summary>
        private string ChangeJpegResolution(string resolution)
        {
            switch (resolution)
            {
                case "QVGA":
                    resolution = "320";
                    break;
                case "VGA":
                    resolution = "640";
                    break;
                case "SVGA":
                    resolution = "800";
                    break;
                case "SXVGA":
                    resolution = "1280";
                    break;
                case "QXGA":
                    resolution = "2048";
                    break;
                case "FHD":
                    resolution = "1920";
                    break;
                default:
                    // This exception reaches SetWebVideoDualJPEG's caller, because nothing there
                    // catches it.
                    throw new ArgumentNullException("JpegResolutionError");
            }

            return resolution;
        }

        /// <summary>
        /// Returns the requested width only if a resolution type supported by the model maps to the
        /// same width string; otherwise it returns "640". For example, "1920" on a model whose list
        /// holds only VGA and QVGA gives "640".
        /// </summary>
        private string CheckJpegResolutionRange(string resolution)
        {
            // "640" is returned even if the model's list holds no 640-wide type.
            string returnResolution = "640";
            // The supported list is looked up for this model by catalog name and version.
            List<ResolutionType> resolutionTypes = CapabilityInfoCommon.GetResolutionTypes(_equipment.DispCatalogName, _equipment.Version);

            // Iteration stops at the first type whose width string equals the request. Several
            // types map to the same width, so duplicates in the list are harmless.
            foreach (ResolutionType eachResolution in resolutionTypes)
            {
                string strResolution = string.Empty;
                switch (eachResolution)
                {
                    case ResolutionType.QXGA:
                        strResolution = "2048";
                        break;
                    case ResolutionType.XGA:
                    case ResolutionType.FullHD_4:
                    case ResolutionType.FullHD_10:
                        strResolution = "1280";
                        break;
                    case ResolutionType.SVGA:
                        strResolution = "800";
                        break;
                    case ResolutionType.VGA:
                    case ResolutionType.PixelplusCWide:
                    case ResolutionType.PixelplusCWide2:
                    case ResolutionType.WVGA2W:
                    case ResolutionType.WVGA2H:
                    case ResolutionType.WVGA2S:
                        strResolution = "640";
                        break;
                    case ResolutionType.QVGA:
                    case ResolutionType.PixelplusC:
                    case ResolutionType.PixelplusCH:
                        strResolution = "320";
                        break;
                    case ResolutionType.FullHD_2H:
                        strResolution = "1920";
                        break;
                    case ResolutionType.QQVGA_3W:
                    case ResolutionType.QQVGA_3H:
                    case ResolutionType.QQVGA_3S:
                        strResolution = "160";
                        break;
                    case ResolutionType.QuadraVGA_5:
                        strResolution = "400";
                        break;
                    case ResolutionType.QuadraXGA_5:
                        strResolution = "1600";
                        break;
                    default:
                        // Types without a width mapping get an empty string, which the check below
                        // never matches.
                        strResolution = string.Empty;
                        break;
                }

                // The comparison is an exact string match, so "0640" would not match "640".
                if (!string.IsNullOrEmpty(strResolution) && resolution == strResolution)
                {
                    returnResolution = resolution;
                    break;
                }
            }


            // The result is always one of the width strings from the switch above or the "640"
            // fallback.
            return returnResolution;
        }

        #endregion

        #region ASRLive

        /// <summary>
        /// ライブモニター選択の基準となった座標に、ライブ映像表示の起点となるモニター番号を設定します。
        /// </summary>
        /// <param name="WindowHandle">ウィンドウハンドル</param>
        /// <returns>成功時 : 1<br/>失敗時 : 0</returns>
        public int setASR500CurrentMonitor(IntPtr WindowHandle)
        {
            // Always reports failure with 0 for this camera type.
            return 0;
        }

        /// <summary>
        /// LiveMonitorViewer.exe のActiveX IDを取得する
        /// </summary>
        /// <returns></returns>
        public IVideoActiveX getASR500MultiLiveUC()
        {
            // No player ID is provided for this camera type, so callers receive null.
            return null;
        }

        #endregion

        #region [e-ズーム]
        
        #region 共有メモリ関連
        /// <summary>
        /// 共有メモリに機器IDと接続IDをセットする
        /// </summary>
        /// <param name="memMutex">mutexハンドル</param>
        private void CameraLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, Mutex memMutex, IVideoActiveX[] activeXList)
        {
            // The mutex is held while the process number is derived from areaNo and each player's
            // Tag becomes a shared-memory slot. Each slot gets the equipment ID and the log-on UID
            // parsed as an integer. A non-numeric UID or a failed write is logged and handed to
            // ExceptionManager, and the finally block releases the mutex on every path.
            try
            {
                //mutex
                WaitMutex(memMutex);

                //プロセス番号を取得
                int procNo = infoShareLocalProcCheck(areaNo);

                // Each player in the array gets its own slot, but all of them share the process
                // number computed once from areaNo.
                foreach (IVideoActiveX eachActiveX in activeXList)
                {
                    //機器エリア番号から、共有メモリのエリア№に変換する
                    int shareMemAreaNo = 0;
                    // The Tag must unbox to int, or the cast throws and is handled by the catch
                    // below.
                    shareMemAreaNo = this.areaNoToShareMemAreaNo(procNo, (int)eachActiveX.Tag);

                    //自プロセスのエリアに機器IDと接続状態をセットする。
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, shareMemAreaNo, int.Parse(this._equipment.LogOnInfo.Uid));

                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged before ExceptionManager takes over.
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.CameraLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
            finally
            {
                //mutex開放
                ReleaseMutex(memMutex);
            }
        }

        /// <summary>
        /// 共有メモリの接続情報をリセットする
        /// </summary>
        /// <param name="memMutex">mutexハンドル</param>
        private void CameraLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            //接続IDをセットする。
            long sharedMemLogOnID = -1;

            // Writes -1 as the log-on ID in this process's slot, then asks the shared memory to
            // search for the equipment ID across processes. The release call sits inside the try,
            // after both steps.
            try
            {
                //mutex
                WaitMutex(memMutex);

                //自プロセスのエリアに機器IDと接続状態をセットする。
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, sharedMemLogOnID);

                //他プロセスのエリアから機器検索し、存在しない場合は共有メモリからエントリを削除し、接続状態をリセットする。
                SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);

                //mutex開放
                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                // Errors are logged and handed to ExceptionManager in the same way as in the
                // log-on method.
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.CameraLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 共有メモリのmutex Lock 処理
        /// </summary>
        /// <param name="mutex">mutexハンドル</param>
        /// <returns></returns>
        private static bool WaitMutex(Mutex mutex)
        {
            // Returns the wait result, or false for a null mutex. An AbandonedMutexException is
            // logged and also gives false, even though in .NET that exception means the wait
            // completed and the calling thread now owns the mutex.
            try
            {
                if (mutex != null)
                {
                    // WaitOne without a timeout blocks until the mutex is free.
                    return mutex.WaitOne();
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.DEBUG, ex.ToString());
            }
            // Callers in this class ignore the return value and go on either way.
            return false;
        }
        /// <summary>
        /// 共有メモリのmutex Unlock 処理
        /// </summary>
        /// <param name="mutex"></param>
        private static void ReleaseMutex(Mutex mutex)
        {
            // A null mutex is skipped.
            try
            {
                if (mutex != null)
                {
                    // Only AbandonedMutexException is caught here.
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.DEBUG, ex.ToString());
            }
        }

        /// <summary>
        /// areaNoよりプロセス番号を算出
        /// </summary>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private int infoShareLocalProcCheck(int areaNo)
        {
            // The area number gives one of four process numbers. Below 32, areas 0 to 3 of each
            // block of 8 give 0 and areas 4 to 7 give 1; from 32 upward the same split gives 2 and
            // 3. For example, 5 gives 1, 40 gives 2 and 45 gives 3.
            int procNo = 0;

            // Negative area numbers also take this branch. In C# the remainder of a negative
            // number is negative or zero, so it is below 4 and gives process 0.
            if (areaNo < 32)
            {
                if (areaNo % 8 < 4)
                {
                    procNo = 0;
                }
                else
                {
                    procNo = 1;
                }
            }
            else if (areaNo % 8 < 4)
            {
                // From 32 upward the low half of each block of 8 gives process 2.
                procNo = 2;
            }
            else
            {
                procNo = 3;
            }

            return procNo;
        }

        /// <summary>
        /// procNo, areaNoよりshareMemoryAreaNoを算出
        /// </summary>
        /// <param name="procNo"></param>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // The offset depends on the process number: 0 adds nothing, 1 adds 4, 2 adds 32 and 3
            // adds 36. For example, process 1 with area 2 gives slot 6, and process 3 with area 2
            // gives slot 38.
            int shareMemAreaNo = 0;

            switch (procNo)
            {
                case 0:
                    shareMemAreaNo = areaNo;
                    break;
                case 1:
                    shareMemAreaNo = areaNo + 4;
                    break;
                case 2:
                    shareMemAreaNo = areaNo + 32;
                    break;
                case 3:
                    shareMemAreaNo = areaNo + 32 + 4;
                    break;
                // Any other process number leaves the slot at 0.
                default:
                    break;
            }
            return shareMemAreaNo;
        }


        #endregion

        #endregion [e-ズーム]

        /// <summary>
        /// Applies the cipher key to every player in the array whose CameraId matches. Each player
        /// must belong to this equipment, and every exception is caught and only logged, so the
        /// caller never sees a failure.
        /// </summary>
        public void setCipherKey(IVideoActiveX[] activeX, int cameraId, String cipherKey){
            try
            {
                // A null array throws inside the try, so it ends up only as a log entry.
                if (activeX == null)
                {
                    throw new ArgumentNullException("activeX");
                }

                // A player with a different equipment ID stops the loop with an exception.
                // Matching players earlier in the array have already been handled by then.
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");

                    // Several players may share the camera ID; each of them is updated.
                    if (activeX[i].CameraId == cameraId)
                    {
                        APLog.PrintEx("LiveComponent", APLog.LogLevel.DEBUG, "IDが一致した。");
                        // The player host must be an AxWebMedia, or the cast throws and is logged
                        // below.
                        AxWebMedia webVideoCtrl = (AxWebMedia)activeX[i].AxHost;
                        ((WebMediaActiveX)webVideoCtrl).SetAESPassword(cipherKey);
                        ((WebMediaActiveX)webVideoCtrl).CancelAESPassword();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, not the stack trace.
                APLog.PrintEx("LiveComponent", APLog.LogLevel.DEBUG, ex.Message);
            }
        }
    }
}
