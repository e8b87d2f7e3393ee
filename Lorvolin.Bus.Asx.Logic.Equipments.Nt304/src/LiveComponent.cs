/*
 * Runs live playback for one encoder device through WebMedia player controls. StartLive works
 * through the given display areas in order. For each one it picks a stream for channels set to
 * automatic, logs the channel on, and configures the control for the delivery the log-on returned:
 * multicast, multicast auto-start, automatic or manual unicast, or dual JPEG. It then sets decode
 * size, authentication, buffering and camera control before it calls the control's own StartLive.
 * StopLive reverses this per area: it stops or restarts the log-on retry according to the network
 * error status, removes the multicast auto-start registration when asked, stops the control and
 * clears the channel's log-on information. Both paths share channel state through the equipment's
 * EncoderChDictionary, and the Set* helpers must run after log-on because the URLs they build use
 * the UID, ports and addresses that log-on returned.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using AxWEBMEDIALib;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    using StreamType = Lorvolin.Bus.Asx.Logic.Equipments.Nt304.LiveStreamType;

    /// <summary>
    /// ライブのクラス
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        /// <summary>
        /// This name is sent to the camera as a query parameter in the audio send URLs, for example
        /// "&amp;my_port=&lt;DstUDPPort&gt;". JPEG delivery uses "PORT" instead.
        /// </summary>
        private const string PORT_CAMERA = "my_port";
        private const string CATEGORY_TYPE_AUDIO = "audio";
        /// <summary>
        /// This is the decode buffer count used when configured buffering does not apply.
        /// </summary>
        private const int DEC_BUF = 2;
        /// <summary>
        /// StartLive passes this category to the permission check. Without it, camera control and
        /// drag zoom stay off even in single-area layout.
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// <summary>
        /// カメラとの機種
        /// </summary>
        private Nt304Component _equipment;

        /// <summary>
        /// RetryTime and RetryCount are given to the player for all delivery types. A count of -1
        /// is passed through unchanged; how the player interprets it is up to the control.
        /// </summary>
        public const int ActiveXRetryTime = 10;
        public const int ActiveXRetryCount = -1;

        /// <summary>
        /// 分割数に対する再生解像度（QVGAサイズ）
        /// </summary>
        private readonly string JPEG_RESOLUTION_VGA_1 = ConstantManager.Instance.GetAsString("JPEG_VGA_1");
        /// <summary>
        /// These fields are read once, when a LiveComponent is constructed, so a later change to a
        /// setting is not seen by an existing instance. Each value is passed through
        /// ChangeJpegResolution, so only "QVGA" yields "320" and any other text yields "640".
        /// </summary>
        private readonly string JPEG_RESOLUTION_VGA_2 = ConstantManager.Instance.GetAsString("JPEG_VGA_2");
        private readonly string JPEG_RESOLUTION_VGA_4 = ConstantManager.Instance.GetAsString("JPEG_VGA_4");
        private readonly string JPEG_RESOLUTION_VGA_5_S = ConstantManager.Instance.GetAsString("JPEG_VGA_5s");
        private readonly string JPEG_RESOLUTION_VGA_5_L = ConstantManager.Instance.GetAsString("JPEG_VGA_5l");
        private readonly string JPEG_RESOLUTION_VGA_6_S = ConstantManager.Instance.GetAsString("JPEG_VGA_6s");
        private readonly string JPEG_RESOLUTION_VGA_6_L = ConstantManager.Instance.GetAsString("JPEG_VGA_6l");
        /// <summary>
        /// This value is used for six areas when the layout is not a rectangle and the corridor is
        /// not horizontal. A horizontal corridor uses the "6s" value and a rectangle uses "6l".
        /// </summary>
        private readonly string JPEG_RESOLUTION_VGA_6 = ConstantManager.Instance.GetAsString("JPEG_VGA_6");
        private readonly string JPEG_RESOLUTION_VGA_9 = ConstantManager.Instance.GetAsString("JPEG_VGA_9");
        private readonly string JPEG_RESOLUTION_VGA_12 = ConstantManager.Instance.GetAsString("JPEG_VGA_12");
        private readonly string JPEG_RESOLUTION_VGA_16 = ConstantManager.Instance.GetAsString("JPEG_VGA_16");
        private readonly string JPEG_RESOLUTION_VGA_25 = ConstantManager.Instance.GetAsString("JPEG_VGA_25");
        private readonly string JPEG_RESOLUTION_VGA_36 = ConstantManager.Instance.GetAsString("JPEG_VGA_36");
        private readonly string JPEG_RESOLUTION_VGA_49 = ConstantManager.Instance.GetAsString("JPEG_VGA_49");
        private readonly string JPEG_RESOLUTION_VGA_64 = ConstantManager.Instance.GetAsString("JPEG_VGA_64");
        /// <summary>
        /// The suffixes are chosen in SetWebVideoDualJPEG. "l" is used for a rectangle layout, "v"
        /// for a rectangle layout with a vertical corridor (three and seven areas only), and "s"
        /// for every other layout.
        /// </summary>
        private readonly string JPEG_RESOLUTION_VGA_3_S = ConstantManager.Instance.GetAsString("JPEG_VGA_3s");
        private readonly string JPEG_RESOLUTION_VGA_3_L = ConstantManager.Instance.GetAsString("JPEG_VGA_3l");
        private readonly string JPEG_RESOLUTION_VGA_3_V = ConstantManager.Instance.GetAsString("JPEG_VGA_3v");
        private readonly string JPEG_RESOLUTION_VGA_7_S = ConstantManager.Instance.GetAsString("JPEG_VGA_7s");
        private readonly string JPEG_RESOLUTION_VGA_7_L = ConstantManager.Instance.GetAsString("JPEG_VGA_7l");
        private readonly string JPEG_RESOLUTION_VGA_7_V = ConstantManager.Instance.GetAsString("JPEG_VGA_7v");
        private readonly string JPEG_RESOLUTION_VGA_10_S = ConstantManager.Instance.GetAsString("JPEG_VGA_10s");
        private readonly string JPEG_RESOLUTION_VGA_10_L = ConstantManager.Instance.GetAsString("JPEG_VGA_10l");
        private readonly string JPEG_RESOLUTION_VGA_13_S = ConstantManager.Instance.GetAsString("JPEG_VGA_13s");
        private readonly string JPEG_RESOLUTION_VGA_13_L = ConstantManager.Instance.GetAsString("JPEG_VGA_13l");
        
        /// <summary>
        /// The equipment must be an Nt304Component. Any other implementation throws
        /// InvalidCastException here.
        /// </summary>
        public LiveComponent(IEquipment equipment)
        {
            // All channel state, settings and log-on calls go through this equipment reference for
            // as long as the component lives.
            this._equipment = (Nt304Component)equipment;
        }


        /// <summary>
        /// ライブストリームの再生を行います。
        /// </summary>
        /// <param name="activeX">再生を行うWebVideoコントロールの配列</param>
        /// <param name="screenNumber">エリア数</param>
        /// <param name="notStartSST">SSTスキップフラグ</param>
        /// <param name="shareMemName">内蔵SST用共有メモリの情報</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリのMutexオブジェクト</param>
        /// <returns></returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool notStartSST)
        {
            // This overload ignores the shared memory, area number, mutex and SST flag, and starts
            // playback only from the controls and the screen number.
            return this.StartLive(activeX, screenNumber);
        }


        /// <summary>
        /// ライブストリームの再生を行います。
        /// </summary>
        /// <param name="activeX">再生を行うWebVideoコントロールの配列</param>
        /// <param name="screenNumber">エリア数</param>
        /// <returns></returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // ライブ再生開始時間の計測
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StartLive() Start ip=" + this._equipment.HostName);
            // A null array throws, but an empty array returns true without doing anything. Each
            // element's ChannelNo must be a key of EncoderChDictionary, or the dictionary lookup
            // throws.
            if (activeX == null)
            {
                throw new System.ArgumentNullException("activeX");
            }

            // TickCount is in milliseconds and only feeds the timing log. The subtraction stays
            // correct across a wrap of the int counter.
            int startTime = System.Environment.TickCount;
            // Areas are handled strictly in array order. An exception on one area, such as a
            // failed stream check, an unsupported image format or a bad cast, leaves earlier areas
            // started and later areas untouched.
            for (int index = 0; index < activeX.Length; index++)
            {
                // ActiveXのステータスを「再描画」に設定する。
                activeX[index].Status = VideoActiveXStatus.Redraw;

                // カメラ情報保存領域から取得したエンコーダ情報
                EncoderChInfo encoderCh = _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo];

                // ベースストリーム設定値が自動のチャンネルのみストリーム値を計算し上書き
                if (encoderCh.BaseStreamType == (int)StreamType.BaseStreamType.AUTO_SETTING)
                {
                    // The catch swallows every exception from this block, including the
                    // "screenNumberError" thrown by the default case and any failure to read a
                    // missing configuration key. A screen number with no case therefore never
                    // fails here; it falls back to choosing the stream by aspect ratio.
                    try
                    {
                        // Each case reads a key named after the area count, such as
                        // "Stream_auto_9" for 9 areas. Counts whose layout comes in more than one
                        // shape add a suffix taken from the layout type.
                        switch (screenNumber)
                        {
                            // Worked trace for one area: a configured value v stores v + 1 as the
                            // channel's StreamType. The configured value must therefore equal
                            // STREAM - 1 or STREAM_2 - 1 for the check after the try to pass.
                            case 1:
                                int stream1 = ConstantManager.Instance.GetAsInt("Stream_auto_1");
                                // The configured value is one lower than the stored stream type,
                                // so it is shifted by one before it is stored. The check after the
                                // try then accepts only STREAM or STREAM_2. Any configured value
                                // that does not land on one of those two throws
                                // "StreamTypeXmlError".
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream1 + 1;

                                break;
                            // Two areas use one key whatever the layout type. This differs from 3,
                            // 5, 6, 7, 10 and 13 areas, which all branch on LayoutType.
                            case 2:
                                int stream2 = ConstantManager.Instance.GetAsInt("Stream_auto_2");
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream2 + 1;

                                break;
                            case 4:
                                int stream4 = ConstantManager.Instance.GetAsInt("Stream_auto_4");
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream4 + 1;

                                break;
                            case 5:
                                // For the 5-area layout only Square and Rect are handled. Any
                                // other layout type leaves the channel's StreamType as it was, and
                                // the check below then validates that old value instead.
                                switch (activeX[index].LayoutType)
                                {
                                    // Square layouts read the key with suffix "s" and rectangle
                                    // layouts read the key with suffix "l". The same pairing is
                                    // used for 3, 6, 10 and 13 areas.
                                    case AreaLayoutType.AreaLayoutTypeSquare:
                                        int stream5s = ConstantManager.Instance.GetAsInt("Stream_auto_5s");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream5s + 1;
                                        break;
                                    case AreaLayoutType.AreaLayoutTypeRect:
                                        int stream5l = ConstantManager.Instance.GetAsInt("Stream_auto_5l");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream5l + 1;
                                        break;
                                }
                                break;
                            // Six areas follow the same Square and Rect split as five areas, and
                            // the corridor type is not consulted. The JPEG resolution path does
                            // consult the corridor for six areas.
                            case 6:
                                switch (activeX[index].LayoutType)
                                {
                                    case AreaLayoutType.AreaLayoutTypeSquare:
                                        int stream6s = ConstantManager.Instance.GetAsInt("Stream_auto_6s");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream6s + 1;
                                        break;
                                    case AreaLayoutType.AreaLayoutTypeRect:
                                        int stream6l = ConstantManager.Instance.GetAsInt("Stream_auto_6l");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream6l + 1;
                                        break;
                                }
                                break;
                            // From 9 to 64 areas, including 12, each count has a single key that
                            // every layout type in that count shares.
                            case 9:
                                int stream9 = ConstantManager.Instance.GetAsInt("Stream_auto_9");
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream9 + 1;
                                break;
                            case 12:
                                int stream12 = ConstantManager.Instance.GetAsInt("Stream_auto_12");
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream12 + 1;
                                break;
                            case 16:
                                int stream16 = ConstantManager.Instance.GetAsInt("Stream_auto_16");
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream16 + 1;
                                break;
                            case 25:
                                int stream25 = ConstantManager.Instance.GetAsInt("Stream_auto_25");
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream25 + 1;
                                break;
                            case 36:
                                int stream36 = ConstantManager.Instance.GetAsInt("Stream_auto_36");
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream36 + 1;
                                break;
                            case 49:
                                int stream49 = ConstantManager.Instance.GetAsInt("Stream_auto_49");
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream49 + 1;
                                break;
                            case 64:
                                int stream64 = ConstantManager.Instance.GetAsInt("Stream_auto_64");
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream64 + 1;
                                break;
                            // Three areas follow the same pattern as five areas. A layout that is
                            // neither Square nor Rect leaves StreamType unchanged for the check
                            // below.
                            case 3:
                                switch (activeX[index].LayoutType)
                                {
                                    case AreaLayoutType.AreaLayoutTypeSquare:
                                        int stream3s = ConstantManager.Instance.GetAsInt("Stream_auto_3s");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream3s + 1;
                                        break;
                                    case AreaLayoutType.AreaLayoutTypeRect:
                                        int stream3l = ConstantManager.Instance.GetAsInt("Stream_auto_3l");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream3l + 1;
                                        break;
                                }
                                break;
                            case 7:

                                switch (activeX[index].LayoutType)
                                {
                                    case AreaLayoutType.AreaLayoutTypeSquare:
                                        int stream7s = ConstantManager.Instance.GetAsInt("Stream_auto_7s");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream7s + 1;
                                        break;
                                    case AreaLayoutType.AreaLayoutTypeRect:
                                        // In a 7-area rectangle layout only the vertical corridor
                                        // type gets its own key. Every other corridor type,
                                        // including horizontal, uses the "7l" key.
                                        switch (activeX[index].QuoridorType)
                                        {
                                            case AreaQuoridorType.VerticalLayout:
                                                int stream7v = ConstantManager.Instance.GetAsInt("Stream_auto_7v");
                                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream7v + 1;
                                                break;
                                            default:
                                                int stream7l = ConstantManager.Instance.GetAsInt("Stream_auto_7l");
                                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream7l + 1;
                                                break;
                                        }
                                        break;
                                }
                                break;
                            // Ten and thirteen areas split only on Square or Rect. The corridor
                            // type is not read here, unlike the seven-area case above.
                            case 10:
                                switch (activeX[index].LayoutType)
                                {
                                    case AreaLayoutType.AreaLayoutTypeSquare:
                                        int stream10s = ConstantManager.Instance.GetAsInt("Stream_auto_10s");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream10s + 1;
                                        break;
                                    case AreaLayoutType.AreaLayoutTypeRect:
                                        int stream10l = ConstantManager.Instance.GetAsInt("Stream_auto_10l");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream10l + 1;
                                        break;
                                }
                                break;
                            case 13:
                                switch (activeX[index].LayoutType)
                                {
                                    case AreaLayoutType.AreaLayoutTypeSquare:
                                        int stream13s = ConstantManager.Instance.GetAsInt("Stream_auto_13s");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream13s + 1;
                                        break;
                                    case AreaLayoutType.AreaLayoutTypeRect:
                                        int stream13l = ConstantManager.Instance.GetAsInt("Stream_auto_13l");
                                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = stream13l + 1;
                                        break;
                                }
                                break;
                            default:
                                throw new System.ArgumentException("screenNumberError");

                        }
                    }
                    catch
                    {
                        // This is the fallback when the layout has no auto-stream setting. 4:3
                        // areas get STREAM, and 16:9, 9:16 and any unknown ratio get STREAM_2. The
                        // result always passes the check below.
                        switch (activeX[index].RateType)
                        {
                            case SizeRateType.Rate4_3:
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = (int)StreamType.Mpeg4StreamType.STREAM;
                                break;
                            case SizeRateType.Rate16_9:
                            case SizeRateType.Rate9_16:
                            default:
                                _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType = (int)StreamType.Mpeg4StreamType.STREAM_2;
                                break;
                        }
                        // This log line is the only trace that a configured key was missing or
                        // invalid, or that some other exception in the block was swallowed. It
                        // records the area's ratio and the stream that was finally chosen.
                        APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StartLive() Stream auto setting was not found in XML. RateType : " + activeX[index].RateType + ", StreamType : " + _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType);
                    }

                    // This validation runs only for channels whose base stream type is
                    // AUTO_SETTING. The exception leaves the loop, so channels earlier in the
                    // array are already playing and the rest are never started.
                    if (_equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType != (int)StreamType.Mpeg4StreamType.STREAM &&
                        _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo].StreamType != (int)StreamType.Mpeg4StreamType.STREAM_2)
                    {
                        // The message string is a tag that identifies the failure, not a parameter
                        // name.
                        throw new System.ArgumentException("StreamTypeXmlError");
                    }
                }

                // ライブ再生を行う際のカメラ情報（エンコーダ情報）をセットする
                EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo];

                // ログオフの必要があるかを確認し、ログオフ処理を行なう
                _equipment.StopLogOnRetry(encoderChInfo);

                // When MulticastAutoStart is 1, the auto-start log-on replaces both the normal
                // log-on and the internet-mode setup. Any other value, including 0, takes the
                // normal path.
                int ma_start = ConstantManager.Instance.GetAsInt("MulticastAutoStart");

                // 上位コンポーネントから指定されたストリームを指定する
                if (activeX[index].StreamType != (int)StreamType.Mpeg4StreamType.NONE)
                {
                    // A stream chosen by the caller overrides both the auto-selected stream and
                    // the stored stream. It is written into the channel information before LogOn
                    // or LogOnAutoStart is called, so both the log-on and the Set* helpers receive
                    // the channel with this stream.
                    encoderChInfo.StreamType = activeX[index].StreamType;
                }

                // 実際に設定変更したストリームを保存する
                activeX[index].ExecStreamType = encoderChInfo.StreamType;
                
                if (ma_start != 1)
                {
                    // ログオン
                    _equipment.LogOn(encoderChInfo);

                    // インターネットモードの場合はライブ再生前に以下の設定を実施する
                    // インターネットモード通信禁止を解除
                    // 認証情報を設定
                    _equipment.InternetModeSet(encoderChInfo);
                }
                else
                {
                    // ログオン
                    _equipment.LogOnAutoStart(encoderChInfo);
                }

                // ログオンが成功したら、カメラ情報と紐付いているWebVideoコントロールの初期化を行いながら、
                // ライブ再生を行う
                if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
                {
                    // From here on, the channel's log-on information (delivery, UID, ports, audio
                    // mode and ratio) drives every setting below. A failed log-on never reaches
                    // this code.
                    APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StartLive() Ch=" + encoderChInfo.ChNumber);
                    // The cast assumes the control hosted by this area is an AxWebMedia. Any other
                    // host type throws InvalidCastException here.
                    AxWebMedia webVideoCtrl = (AxWebMedia)activeX[index].AxHost;

                    // 音声有りの場合
                    if (_equipment.AudioSetting && ((WebMediaActiveX)webVideoCtrl).AudioPossibleScreen)
                    {
                        // Audio is wired up only for encoder channel 1. Every other channel is
                        // forced to no audio, whatever the camera's two-way audio setting is.
                        if (encoderChInfo.ChNumber == 1)
                        {
                            // 音声アイコンの表示設定
                            if (activeX[index].AudioIconDisplayMonitor)
                            {
                                // A delivery type not listed in this switch leaves the audio
                                // status untouched and starts no status watcher.
                                switch (encoderChInfo.LogOnInfo.Delivery)
                                {
                                    // On multicast the upstream audio status is fixed to Disable
                                    // without polling the camera. Only the audio mode is copied
                                    // from the log-on information.
                                    case Delivery.Multicast:
                                        // ログオン情報から参照する
                                        encoderChInfo.AudioStatus.AudioInfo.OutStatus = OutStatus.Disable;
                                        encoderChInfo.AudioStatus.AudioInfo.AudioMode = encoderChInfo.LogOnInfo.AudioMode;
                                        encoderChInfo.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                        break;

                                    case Delivery.AutoUnicast:
                                    case Delivery.ManualUnicast:
                                    case Delivery.DualJpeg:
                                        // 双方向音声が「OFF」なら、上り音声ステータスは「停止（マイク回線不通）」で設定
                                        if (encoderChInfo.LogOnInfo.AudioMode == AudioMode.AudioOff)
                                        {
                                            encoderChInfo.AudioStatus.AudioInfo.OutStatus = OutStatus.Disable;
                                            encoderChInfo.AudioStatus.AudioInfo.AudioMode = encoderChInfo.LogOnInfo.AudioMode;
                                            encoderChInfo.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                        }
                                        // 双方向音声が「OFF」でないなら、
                                        // アイコンの表示設定の監視処理を別スレッドで行い、常時カメラステータスをチェックする。
                                        else
                                        {
                                            // For unicast and JPEG with audio on, a background
                                            // status watcher is started. StopLive stops it again
                                            // through StopAudioStatus.
                                            _equipment.StartAudioStatus(encoderChInfo);
                                        }
                                        break;
                                }
                            }

                            // This switch reads the log-on's audio mode, not
                            // AudioStatus.AudioInfo.AudioMode. The icon handling above therefore
                            // cannot change the player's audio mode.
                            switch (encoderChInfo.LogOnInfo.AudioMode)
                            {
                                // 双方向音声設定が「オフ」の場合
                                case AudioMode.AudioOff:
                                    webVideoCtrl.AudioMode = (int)WebVideoAudioType.NONE;
                                    break;

                                // 双方向音声設定が「送信のみ」の場合
                                case AudioMode.AudioSending:
                                    // 送信の場合、受信で再生を行うことはないので
                                    // NONEを設定する。
                                    webVideoCtrl.AudioMode = (int)WebVideoAudioType.NONE;
                                    break;

                                // 双方向音声設定が「携帯電話」「両方向双方向－標準」
                                // 「両方向双方向－エコーキャンセラ」の場合
                                case AudioMode.MobilePhone:
                                case AudioMode.Bidirectional:
                                case AudioMode.EchoCanceller:
                                    // The lookup key is the equipment id, the stream type and the
                                    // camera id, all as strings. The same triple is used for
                                    // Search and Delete in StopLive, so the three must stay in
                                    // step.
                                    MultiAutoLogOnInfoManager manager = MultiAutoLogOnInfoManager.Instance;
                                    // The three variables named isMulticastAutoStart hold the
                                    // parts of the lookup key as strings. They are not flags.
                                    string isMulticastAutoStart = _equipment.EquipmentId.ToString();
                                    string isMulticastAutoStart2 = encoderChInfo.StreamType.ToString();
                                    string isMulticastAutoStart3 = encoderChInfo.CameraId.ToString();
                                    // If this channel is not registered as multicast auto-start,
                                    // two-way audio is always enabled for these modes. Only
                                    // auto-start channels consult the camera's audio setting.
                                    if(!manager.Search(isMulticastAutoStart, isMulticastAutoStart2, isMulticastAutoStart3))
                                    {
                                        webVideoCtrl.AudioMode = (int)WebVideoAudioType.SEND_RECV;
                                        break;
                                    }
                                    // マルチキャスト自動起動の場合は、カメラ情報から音声の有効/無効を確認する。
                                    if (_equipment.MulticastAutoAudioCheck(encoderChInfo))
                                    {
                                        // 音声が有効なら、双方向再生
                                        webVideoCtrl.AudioMode = (int)WebVideoAudioType.SEND_RECV;
                                        break;
                                    }
                                    // 上記以外は音声なし
                                    webVideoCtrl.AudioMode = (int)WebVideoAudioType.NONE;
                                    // When auto-start audio is disabled on the camera, the stored
                                    // audio mode is also set to off. Later audio handling then
                                    // treats the channel as silent, not just the player.
                                    encoderChInfo.AudioStatus.AudioInfo.AudioMode = AudioMode.AudioOff;
                                    break;

                                // 各双方向音声設定が「NONE」の場合
                                default:
                                    // Any audio mode not listed above disables player audio.
                                    webVideoCtrl.AudioMode = (int)WebVideoAudioType.NONE;
                                    break;
                            }
                        }
                        else
                        {
                            // カメラのchが1以外の場合は、
                            // カメラの双方向音声設定に関わらず、音声なしとする
                            webVideoCtrl.AudioMode = (int)WebVideoAudioType.NONE;
                        }
                    }
                    // 音声なしの場合
                    else
                    {
                        // This path is taken when the equipment has no audio setting, or when the
                        // control's screen does not allow audio. The channel number plays no part
                        // here.
                        webVideoCtrl.AudioMode = (int)WebVideoAudioType.NONE;
                    }

                    // A delivery type outside these four cases leaves the player's connection
                    // settings as they were from its previous use.
                    switch (encoderChInfo.LogOnInfo.Delivery)
                    {
                        case Delivery.Multicast:
                            MultiAutoLogOnInfoManager manager = MultiAutoLogOnInfoManager.Instance;

                            // マルチキャスト自動起動でない場合（通常のマルチキャスト起動）
                            string isMulticastAutoStart = _equipment.EquipmentId.ToString();
                            string isMulticastAutoStart2 = encoderChInfo.StreamType.ToString();
                            string isMulticastAutoStart3 = encoderChInfo.CameraId.ToString();
                            // The multicast auto-start registration decides the configuration. A
                            // registered channel gets empty video URLs, because the stream is
                            // already flowing and must not be started by an HTTP request.
                            if(!manager.Search(isMulticastAutoStart, isMulticastAutoStart2, isMulticastAutoStart3))
                            {
                                // 一般のMPEG4マルチキャスト再生共通設定
                                this.SetWebVideoMulticast(
                                    webVideoCtrl,
                                    encoderChInfo,
                                    activeX[index].MuteLevel,
                                    activeX[index].VolumeLevel,
                                    activeX[index].ChannelNo,
                                    activeX[index].StreamType);
                            }
                            // マルチキャスト自動起動の場合
                            else
                            {
                                // マルチキャスト自動起動MPEG4/JPEGマルチキャスト再生共通設定
                                this.SetWebVideoMulticastAutoStart(
                                    webVideoCtrl,
                                    encoderChInfo,
                                    activeX[index].MuteLevel,
                                    activeX[index].VolumeLevel,
                                    activeX[index].ChannelNo,
                                    activeX[index].StreamType);
                            }

                            break;

                        // Automatic unicast sets FixUDPPort to NoPortFix and manual unicast sets
                        // Fix. In internet mode, only automatic unicast appends a channel segment
                        // to the RTSP path. Otherwise the two helpers set the same properties.
                        case Delivery.AutoUnicast:
                            // 一般のMPEG4ユニキャスト再生共通設定
                            this.SetWebVideoAutoUnicast(
                                webVideoCtrl,
                                encoderChInfo,
                                activeX[index].MuteLevel,
                                activeX[index].VolumeLevel,
                                activeX[index].ChannelNo,
                                activeX[index].StreamType);

                            break;

                        case Delivery.ManualUnicast:
                            // 手動ユニキャスト再生
                            this.SetWebVideoManualUnicast(
                                webVideoCtrl,
                                encoderChInfo,
                                activeX[index].MuteLevel,
                                activeX[index].VolumeLevel,
                                activeX[index].ChannelNo,
                                activeX[index].StreamType);

                            break;

                        // JPEG delivery is the only helper that takes the screen number, because
                        // its resolution and frame rate depend on the area count. It takes no
                        // stream type.
                        case Delivery.DualJpeg:
                            // JPEG送信・受信共通設定
                            this.SetWebVideoDualJPEG(
                                webVideoCtrl,
                                screenNumber,
                                encoderChInfo,
                                activeX[index].MuteLevel,
                                activeX[index].VolumeLevel,
                                activeX[index].ChannelNo);

                            break;
                    }

                    //拡大モードの場合はオプションの設定を変更する
                    // ドットバイドット表示（等倍表示）を行う場合
                    if (activeX[0].DotByDotMode == (int)Asx.FW.OptionFlag.flag.ON && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                    {
                        // mode holds a decode width in pixels (0, 320, 640, 1280 or 1920) read
                        // from configuration. Any other value falls to the default below and
                        // disables fixed-size decoding.
                        int mode;

                        //分割数により変更
                        switch (screenNumber)
                        {
                            case 1:
                                mode = ConstantManager.Instance.GetAsInt("DotByDot_1");
                                break;
                            case 2:
                                // Only the vertical corridor type has its own key here. Horizontal
                                // and default both use the "2h" key.
                                switch (activeX[index].QuoridorType)
                                {
                                    case AreaQuoridorType.VerticalLayout:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_2v");
                                        break;
                                    default:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_2h");
                                        break;
                                }
                                break;
                            // For four areas, a corridor that is not vertical uses the plain
                            // "DotByDot_4" key rather than an "h" variant.
                            case 4:
                                switch (activeX[index].QuoridorType)
                                {
                                    case AreaQuoridorType.VerticalLayout:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_4v");
                                        break;
                                    default:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_4");
                                        break;
                                }
                                break;
                            case 5:
                                switch (activeX[index].QuoridorType)
                                {
                                    case AreaQuoridorType.VerticalLayout:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_5v");
                                        break;
                                    default:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_5h");
                                        break;
                                }
                                break;
                            // Six and seven areas distinguish vertical, horizontal and other
                            // corridors. For seven areas the other-corridor case is split again by
                            // layout type, while six areas uses the plain "DotByDot_6" key.
                            case 6:
                                switch (activeX[index].QuoridorType)
                                {
                                    case AreaQuoridorType.VerticalLayout:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_6v");
                                        break;
                                    case AreaQuoridorType.HorizontalLayout:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_6h");
                                        break;
                                    default:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_6");
                                        break;
                                }
                                break;
                            case 9:
                                mode = ConstantManager.Instance.GetAsInt("DotByDot_9");
                                break;
                            case 16:
                                mode = ConstantManager.Instance.GetAsInt("DotByDot_16");
                                break;
                            case 25:
                                mode = ConstantManager.Instance.GetAsInt("DotByDot_25");
                                break;
                            case 36:
                                mode = ConstantManager.Instance.GetAsInt("DotByDot_36");
                                break;
                            case 49:
                                mode = ConstantManager.Instance.GetAsInt("DotByDot_49");
                                break;
                            case 64:
                                mode = ConstantManager.Instance.GetAsInt("DotByDot_64");
                                break;
                            // For three areas the corridor is checked first. A vertical corridor
                            // uses "3v" whatever the layout type, and only other corridors split
                            // into "3l" for a rectangle and "3s" otherwise.
                            case 3:
                                switch (activeX[index].QuoridorType)
                                {
                                    case AreaQuoridorType.VerticalLayout:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_3v");
                                        break;
                                    default:
                                        if (activeX[index].LayoutType == AreaLayoutType.AreaLayoutTypeRect)
                                        {
                                            mode = ConstantManager.Instance.GetAsInt("DotByDot_3l");
                                        }
                                        else
                                        {
                                            mode = ConstantManager.Instance.GetAsInt("DotByDot_3s");
                                        }
                                        break;
                                }
                                break;
                            case 7:
                                switch (activeX[index].QuoridorType)
                                {
                                    case AreaQuoridorType.VerticalLayout:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_7v");
                                        break;
                                    case AreaQuoridorType.HorizontalLayout:
                                        mode = ConstantManager.Instance.GetAsInt("DotByDot_7h");
                                        break;
                                    default:
                                        if (activeX[index].LayoutType == AreaLayoutType.AreaLayoutTypeRect)
                                        {
                                            mode = ConstantManager.Instance.GetAsInt("DotByDot_7l");
                                        }
                                        else
                                        {
                                            mode = ConstantManager.Instance.GetAsInt("DotByDot_7s");
                                        }
                                        break;
                                }
                                break;
                            // Ten and thirteen areas ignore the corridor and split only on whether
                            // the layout is a rectangle.
                            case 10:
                                if (activeX[index].LayoutType == AreaLayoutType.AreaLayoutTypeRect)
                                {
                                    mode = ConstantManager.Instance.GetAsInt("DotByDot_10l");
                                }
                                else
                                {
                                    mode = ConstantManager.Instance.GetAsInt("DotByDot_10s");
                                }
                                break;
                            case 13:
                                if (activeX[index].LayoutType == AreaLayoutType.AreaLayoutTypeRect)
                                {
                                    mode = ConstantManager.Instance.GetAsInt("DotByDot_13l");
                                }
                                else
                                {
                                    mode = ConstantManager.Instance.GetAsInt("DotByDot_13s");
                                }
                                break;
                            default:
                                // Screen numbers with no dot-by-dot key, such as 12, get mode 0,
                                // which means no fixed decode size.
                                mode = 0;
                                break;
                        }

                        // The height follows from the width and the camera's aspect ratio. For
                        // example, 640 gives 480 at 4:3 and 360 at 16:9.
                        switch (mode)
                        {
                            //等倍なし
                            case 0:
                                webVideoCtrl.MPEG4DecWidth = 0;
                                webVideoCtrl.MPEG4DecHeight = 0;
                                break;
                            case 1920:
                                // At width 1920 only a vertical or horizontal corridor gets a
                                // fixed size (1920x1920 or 1920x1280). Any other corridor type
                                // falls back to 0x0.
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.VerticalLayout:
                                        webVideoCtrl.MPEG4DecWidth = 1920;
                                        webVideoCtrl.MPEG4DecHeight = 1920;
                                        break;
                                    case AreaQuoridorType.HorizontalLayout:
                                        webVideoCtrl.MPEG4DecWidth = 1920;
                                        webVideoCtrl.MPEG4DecHeight = 1280;
                                        break;
                                    default:
                                        webVideoCtrl.MPEG4DecWidth = 0;
                                        webVideoCtrl.MPEG4DecHeight = 0;
                                        break;
                                }
                                break;
                            // The corridor here is read from the first area, while the key above
                            // was chosen from the current area's corridor. For example, width 1280
                            // on a vertical corridor gives 1280x1920. Otherwise it gives 1280x960
                            // at RATE_4_3 and 1280x720 for any other ratio.
                            case 1280:
                                //縦向きになるとき
                                if (activeX[0].QuoridorType == AreaQuoridorType.VerticalLayout)
                                {
                                    webVideoCtrl.MPEG4DecWidth = 1280;
                                    webVideoCtrl.MPEG4DecHeight = 1920;
                                }
                                else
                                {
                                    if (encoderChInfo.LogOnInfo.Ratio == APSize.SizeRate.RATE_4_3)
                                    {
                                        webVideoCtrl.MPEG4DecWidth = 1280;
                                        webVideoCtrl.MPEG4DecHeight = 960;
                                    }
                                    else
                                    {
                                        webVideoCtrl.MPEG4DecWidth = 1280;
                                        webVideoCtrl.MPEG4DecHeight = 720;
                                    }
                                }
                                break;
                            // Widths 640 and 320 ignore the corridor. Any ratio other than
                            // RATE_4_3 gets the 16:9 height.
                            case 640:
                                if (encoderChInfo.LogOnInfo.Ratio == APSize.SizeRate.RATE_4_3)
                                {
                                    webVideoCtrl.MPEG4DecWidth = 640;
                                    webVideoCtrl.MPEG4DecHeight = 480;
                                }
                                else
                                {
                                    webVideoCtrl.MPEG4DecWidth = 640;
                                    webVideoCtrl.MPEG4DecHeight = 360;
                                }
                                break;
                            case 320:
                                if (encoderChInfo.LogOnInfo.Ratio == APSize.SizeRate.RATE_4_3)
                                {
                                    webVideoCtrl.MPEG4DecWidth = 320;
                                    webVideoCtrl.MPEG4DecHeight = 240;
                                }
                                else
                                {
                                    webVideoCtrl.MPEG4DecWidth = 320;
                                    webVideoCtrl.MPEG4DecHeight = 180;
                                }
                                break;
                            default:
                                webVideoCtrl.MPEG4DecWidth = 0;
                                webVideoCtrl.MPEG4DecHeight = 0;
                                break;
                        }
                        // DotByDotView is switched on even when mode ended as 0x0.
                        webVideoCtrl.DotByDotView((int)Asx.FW.OptionFlag.flag.ON);
                    }
                    else
                    {
                        //ソフトデコード時のサイズ
                        webVideoCtrl.MPEG4DecWidth = 0;
                        webVideoCtrl.MPEG4DecHeight = 0;

                        // Outside dot-by-dot mode, 25 or more areas fix the decode size at 320
                        // wide: 320x240 at RATE_4_3, or 320x180 for any other ratio. Fewer areas
                        // keep 0x0.
                        if (screenNumber >= 25)
                        {
                            if (encoderChInfo.LogOnInfo.Ratio == APSize.SizeRate.RATE_4_3)
                            {
                                webVideoCtrl.MPEG4DecWidth = 320;
                                webVideoCtrl.MPEG4DecHeight = 240;
                            }
                            else
                            {
                                webVideoCtrl.MPEG4DecWidth = 320;
                                webVideoCtrl.MPEG4DecHeight = 180;
                            }
                        }
                        // Outside dot-by-dot mode the player instead scales the image to fill its
                        // area (EleZoom on).
                        webVideoCtrl.DotByDotView((int)Asx.FW.OptionFlag.flag.OFF);

                        //画面の拡大
                        webVideoCtrl.EleZoom = (int)Asx.FW.OptionFlag.flag.ON;
                    }

                    // 認証設定
                    if (String.IsNullOrEmpty(_equipment.UserName))
                    {
                        // With no user name, authentication is set to empty strings and 0.
                        // Credentials set on this control for an earlier camera are therefore
                        // replaced.
                        webVideoCtrl.SetUserAuth("", "", 0);
                    }
                    else
                    {
                        // The stored password is decoded with SecureStringConverter just before it
                        // is handed to the control. ConvertAuthentication turns the equipment's
                        // authentication setting into the value the control takes.
                        webVideoCtrl.SetUserAuth(_equipment.UserName, SecureStringConverter.Decode(_equipment.Password), _equipment.ConvertAuthentication(_equipment.Authentication));
                    }
                    //品質重視表示フラグ（MPEG4デコードサイズモード）
                    // PC-MOR未使用の場合
                    if (!activeX[0].PcMorEnable)
                    {
                        // Without PcMor, the decode mode is computed from the area count, the
                        // resolution from log-on, this area's layout type and the first area's
                        // corridor type. Whether PcMor is on is itself read from the first area.
                        webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForCamera(screenNumber, encoderChInfo.LogOnInfo.Resolution, activeX[index].LayoutType, activeX[0].QuoridorType);
                    }
                    else
                    {
                        // With PcMor on, the decode mode follows only the global PcMor frame-rate
                        // flag. Layout and resolution are ignored.
                        int pcMorFrameRate = PCMORComponent.Instance.PcMorFrameRate;  // PC-MOR再生フレームレート
                        // Only the exact ON value selects full-frame decoding. OFF or any other
                        // value selects frame dropping.
                        if (pcMorFrameRate == (int)Asx.FW.OptionFlag.flag.ON)
                        {
                            // 全フレーム
                            webVideoCtrl.MPEG4DecMode = (int)Asx.FW.MPEG4DecMode.FullFrame;
                        }
                        else
                        {
                            // フレーム間間引き再生
                            webVideoCtrl.MPEG4DecMode = (int)Asx.FW.MPEG4DecMode.DroppingFrame; 
                        }
                    }

                    // 記録ファイルは常に 0 を設定
                    webVideoCtrl.RecorderType = (int)RECORDING_DATA_FORMAT.MPEG4;

                    // JPEG解像度変更設定
                    int nCPS = ConstantManager.Instance.GetAsInt("ChangeJpegResolution");
                    // A non-zero HSMode forces JPEG resolution switching on, whatever
                    // ChangeJpegResolution is set to. SetWebVideoDualJPEG repeats the same rule,
                    // and the two must agree.
                    if (ConstantManager.Instance.GetAsInt("HSMode") != 0)
                    {
                        //HSモードの場合は解像度で変更しない
                        nCPS = (int)Asx.FW.OptionFlag.flag.ON;
                    }

                    // JPEG delivery with switching on updates the JPEG mode. Every other case goes
                    // to the stream-mode update.
                    if (encoderChInfo.LogOnInfo.Delivery == Delivery.DualJpeg && nCPS > 0)
                    {
                        // The JPEG mode is updated after the player is configured but before the
                        // player's StartLive call below.
                        _equipment.ChangeJpegModeSet(encoderChInfo, screenNumber);
                    }
                    else
                    {
                        // リアルタイムフレームレートコントロール
                        int nSTR = ConstantManager.Instance.GetAsInt("ChangeResolution");
                        // Only an exact ON or OFF value triggers the stream-mode update. Any other
                        // configured value skips it.
                        if( nSTR == (int)Asx.FW.OptionFlag.flag.ON || nSTR == (int)Asx.FW.OptionFlag.flag.OFF )
                        {
                            // nSTR is passed on unchanged, so ChangeStreamModeSet receives whether
                            // switching is set on or off.
                            _equipment.ChangeStreamModeSet(encoderChInfo, screenNumber, nSTR);
                        }
                    }

					// Configured buffering is used only up to 16 areas and only when the control's
					// fluctuation control is on. For example, 9 areas reads
					// "MPEG4FluctionBuffer_9". Every other case uses DEC_BUF (2) with no receive
					// wait.
					if (screenNumber <= 16)
					{
						if (webVideoCtrl.MPEG4FluctionCtrl == (int)Asx.FW.OptionFlag.flag.ON)
						{
							string bufKeyName = "MPEG4FluctionBuffer_" + screenNumber.ToString();

							// デコードバッファ
							webVideoCtrl.DecodeBufferCount = ConstantManager.Instance.GetAsInt(bufKeyName);
							// 受信待ちバッファ
							if (_equipment.InternetModeSetting)
							{
								// インターネットモードのときは規定値に変更
								webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("ReceiveBufferTime");
							}
							else
							{
								// インターネットモードでないときは0
								webVideoCtrl.ReceiveWaitTime = 0;
							}
						}
						else
						{
							// 設定値が切の場合は初期値
							webVideoCtrl.DecodeBufferCount = DEC_BUF;
							// 受信待ちバッファ
							// 0
							webVideoCtrl.ReceiveWaitTime = 0;
						}
					}
					else
					{
                        // 設定値が切の場合は初期値
						webVideoCtrl.DecodeBufferCount = DEC_BUF;
						// 受信待ちバッファ
						// 0
						webVideoCtrl.ReceiveWaitTime = 0;
					}

					//高画質画像処理
					// 0でOFF、5でHalfTone
					if (activeX[0].HalfTone == (int)Asx.FW.OptionFlag.flag.ON)
					{
						// 5 selects halftone interpolation and 0 turns interpolation off, as the
						// comment above states. The flag comes from the first area.
						webVideoCtrl.InterpolationMode = 5;
					}
					else
					{
						webVideoCtrl.InterpolationMode = 0;
					}

                    // 現在時刻取得
                    DateTime currentTime = DateTime.UtcNow;
					// PC-MOR初回学習処理を行う状態で、かつ
					// 品質重視表示開始が押された状態で、かつ
					//  引き継ぎ時間が取れていれば引き継ぎ時間判定に入る
					if (activeX[index].MORInitialLearnMode == APSystemConfig.LEARN.LEARN_START &&
						activeX[index].PcMorEnable           &&
						activeX[index].LastTimePlay != null)
					{
						// 現在時刻が（前回時刻＋PC_MOR_CONTINUATION_LEARN_TIME分）より未来、
						//   または現在時刻が(前回時刻－PC_MOR_CONTINUATION_LEARN_TIME分)より前
						if (currentTime > activeX[index].LastTimePlay.Gmt.AddMinutes(PCMORComponent.Instance.PC_MOR_CONTINUATION_LEARN_TIME)  ||
							 (activeX[index].LastTimePlay.Gmt.AddMinutes((PCMORComponent.Instance.PC_MOR_CONTINUATION_LEARN_TIME * -1)) > currentTime))
						{
							// PC-MOR初回学習処理
							activeX[index].StartMORInitialLearn(); 
							
							// 学習時の画像サイズを保存
							activeX[index].prevMorLearnImageWidth  = activeX[index].RawImageWidth;
 							// The width and height are saved together right after learning starts.
 							// If the current time is within PC_MOR_CONTINUATION_LEARN_TIME minutes
 							// either side of LastTimePlay, learning is not restarted and the sizes
 							// saved earlier stay. For example, with a 10-minute window and
 							// playback stopped 5 minutes ago, nothing restarts. After 11 minutes,
 							// learning starts again.
 							activeX[index].prevMorLearnImageHeight = activeX[index].RawImageHeight;
						}
					}

                    // Only the control's own StartLive call is timed here, separately from the
                    // timing of the whole method.
                    APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StartLive() webVideoCtrl.StartLive() Start");
                    int webVideoStartTime = System.Environment.TickCount;
                    // ポートの変更処理
					int iBeforePort = webVideoCtrl.UDPPort;
					
                    // All properties and URLs for this area are set before this call. Nothing
                    // after it changes the stream URLs; only VMD, drag zoom and the area pattern
                    // are set afterwards.
                    webVideoCtrl.StartLive();

					// The control may change UDPPort during its StartLive. A changed value is
					// passed to RandomUdpPort.SetCurPort, and an unchanged one is not. For
					// example, 5000 before and 5002 after gives SetCurPort(5002).
					int iAfterPort = webVideoCtrl.UDPPort;
					if(iBeforePort != iAfterPort)
					{
						RandomUdpPort.SetCurPort(iAfterPort);
					}

                    webVideoStartTime = System.Environment.TickCount - webVideoStartTime;
                    APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StartLive() webVideoCtrl.StartLive() End time=" + webVideoStartTime);
                    // This is set after every successful start, so a later health check begins
                    // from the "OutResponse" state.
                    _equipment.HealthCheckResult = HealthCheckStatus.OutResponse;
                    // Camera control and drag zoom are set up only in single-area layout and only
                    // when the user has the "control" command permission.
                    if (screenNumber == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                    {
                        bool cameraControlEnable = false;
                        // Areas shown on a monitor other than 0 get control only when
                        // LiveMonitorPTZEnable is non-zero.
                        if (activeX[index].Monitor == 0 ||　//モニタに表示
                            ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0)
						{
                            // Control is not enabled during sequence (cycle) playback.
                            if(activeX[index].Sequence == false)
                            {//サイクル再生中でなければ
                            	// && binds tighter than ||, so this reads as: LINEUP_300, or
                            	// LINEUP_290 with ASM20PTZEnable non-zero.
                            	if ((int)ConstantManager.Lineup == (int)Asx.FW.Lineup.LINEUP_300 ||
							    (int)ConstantManager.Lineup == (int)Asx.FW.Lineup.LINEUP_290 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)
							    {
								    cameraControlEnable = true;
								    // The log tag here and in the disable block is "Nd400", while
								    // the rest of the class uses "Nt304". A search of the logs by
								    // tag needs both.
								    APLog.Print("Nd400", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StartLive() カメラ操作可能");
								    // Drag zoom with one VMD area is set up only when fixed
								    // electronic zoom is enabled on LINEUP_300. Otherwise VMD is
								    // turned off and the area maximum is set to 0.
								    if (activeX[index].FixedEleZoomEnable && ((int)ConstantManager.Lineup == (int)Asx.FW.Lineup.LINEUP_300))
								    {
									    activeX[index].DragZoomEnable = true;
									    webVideoCtrl.VmdEnable = (int)Asx.FW.OptionFlag.flag.ON;
									    if ((int)ConstantManager.Lineup == (int)Asx.FW.Lineup.LINEUP_290)
									    {
										    webVideoCtrl.VMDAreaMax = 2;
									    }
									    else
									    {
										    webVideoCtrl.VMDAreaMax = 1;
									    }
								    }
								    else
								    {
									    activeX[index].DragZoomEnable = false;
									    webVideoCtrl.VmdEnable = (int)Asx.FW.OptionFlag.flag.OFF;
									    webVideoCtrl.VMDAreaMax = 0;
								    }
							    }
						    }
					    }
                        // Every path that did not enable control ends here, so VMD and drag zoom
                        // are always off in that case.
                        if (!cameraControlEnable)
                        {
						    APLog.Print("Nd400", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StartLive() カメラ操作不可");
						    // VMDAreaMax is not reset on this path, so it keeps whatever value the
						    // control last had.
						    webVideoCtrl.VmdEnable = (int)Asx.FW.OptionFlag.flag.OFF;
						    activeX[index].DragZoomEnable = false;
                        }
					    // The VMD area pattern is reset whether or not control was enabled.
					    webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);
                    }
                }
                else
                {
                    // A failed log-on does not throw. The result is logged, a NoResponse network
                    // error is raised, and the loop continues with the next area.
                    APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StartLive() ★ログイン失敗=" + encoderChInfo.LogOnInfo.Result);
                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.NoResponse, encoderChInfo);
                }
            }

            // ライブ再生開始の処理時間計測
            startTime = System.Environment.TickCount - startTime;
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StartLive() End ip=" + this._equipment.HostName + ", time=" + startTime);

            // Returns true even if some or all channels failed to log on. Failures are reported
            // only through network error events.
            return true;
        }


        /// <summary>
        /// ライブストリームの停止を行います。
        /// </summary>
        /// <param name="activeX">再生を行うWebVideoコントロールの配列</param>
        /// <param name="networkErrorStatus">ネットワークエラーのステータス</param>
        /// <param name="shareMemName">内蔵SST用共有メモリの情報</param>
        /// <param name="procNo">プロセスNO</param>
        /// <param name="memMutex">共有メモリのMutexオブジェクト</param>
        /// <param name="statusReset">ステータスをリセットするかのフラグ</param>
        /// <returns></returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, bool statusReset)
        {
            // This overload ignores shared memory, process number, mutex and the status reset
            // flag.
            return this.StopLive(activeX, networkErrorStatus);
        }


        /// <summary>
        /// ライブストリームの停止を行います。
        /// </summary>
        /// <param name="activeX">再生を行うWebVideoコントロールの配列</param>
        /// <param name="networkErrorStatus">ネットワークエラーのステータス</param> 
        /// <returns></returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // ライブ再生停止開始時間の計測
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StopLive() Start ip=" + this._equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());
            // As in StartLive, a null array throws and an empty array returns true. Each ChannelNo
            // must exist in EncoderChDictionary.
            if (activeX == null)
            {
                throw new System.ArgumentNullException("activeX");
            }

            // The timing covers the whole loop, including the log-on retry handling and registry
            // cleanup, and feeds only the End log line.
            int startTime = System.Environment.TickCount;

            // Areas are stopped in array order. An exception for one area, such as a missing
            // channel key or a bad cast, leaves the later areas running.
            for (int index = 0; index < activeX.Length; index++)
            {
                // The channel is looked up once, and the same EncoderChInfo is used for every step
                // below, up to the clearing of its log-on information.
                EncoderChInfo encoderCh = _equipment.EncoderChDictionary[(int)activeX[index].ChannelNo];

                APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StopLive() Ch=" + encoderCh.ChNumber);
                // On NoResponse the log-on retry is started so playback can resume. For every
                // other status any running retry is stopped.
                if (networkErrorStatus != NetworkErrorStatus.NoResponse)
                {
                    // 指定カメラ情報のログオン処理リトライを停止する。ログオン処理リトライ中ではない場合は何も行わない。
                    _equipment.StopLogOnRetry(encoderCh);
                }
                else
                {
                    // ログオフエラーの場合、ログオン再開処理を行わない
                    switch(encoderCh.LogOnInfo.Result)
                    {
                        // These results come from configuration or authentication errors that a
                        // retry would repeat, so no retry is started for them.
                        case LogOnResult.PortCompositeError:
                        case LogOnResult.JpegD1Error:
                        case LogOnResult.MulticastAutoStartAuthenticationError:
                        case LogOnResult.InternetModeSetAuthenticationError:
                            break;
                        default:
                            // 指定カメラ情報のログオン再開処理を行う。
                            _equipment.StartLogOnRetry(encoderCh);
                            break;
                    }
                }

				// ログオンリトライストップ後、クリア判定
				if((networkErrorStatus == NetworkErrorStatus.NoResponse) ||
				   (networkErrorStatus == NetworkErrorStatus.MultiAutoLogOnInfoClear))
				{
				    // Search runs before Delete, so Delete is called only for a registered key.
				    // Only NoResponse and MultiAutoLogOnInfoClear remove the entry. Any other
				    // status keeps it, so a later StartLive still finds the channel and takes the
				    // auto-start configuration.
				    if (MultiAutoLogOnInfoManager.Instance.Search((_equipment.EquipmentId).ToString(),
				                                                   encoderCh.StreamType.ToString(),
				                                                   encoderCh.CameraId.ToString()) == true)
					{
						MultiAutoLogOnInfoManager.Instance.Delete((_equipment.EquipmentId).ToString(),
				                                          encoderCh.StreamType.ToString(),
				                                          encoderCh.CameraId.ToString());
					}
				}

                AxWebMedia webVideoCtrl = (AxWebMedia)activeX[index].AxHost;

                // The status changes to Stop before the player is stopped, so code that checks the
                // status during the stop already sees it stopped.
                activeX[index].Status = VideoActiveXStatus.Stop;

                // Outgoing audio is stopped before the live stream is stopped.
                webVideoCtrl.StopSend();

                // The last frame time is kept for StartLive's PC-MOR window check. A null frame
                // time keeps the previous value.
                if (activeX[index].FrameDate!=null)
                {
                    activeX[index].LastTimePlay = activeX[index].FrameDate;
                }
                APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");
                int webVideoStartTime = System.Environment.TickCount;
                // StopSend before this call and ClearImage after it give the same order as
                // ForcedStop: sending first, then live display, then the image.
                webVideoCtrl.StopLive();
                webVideoStartTime = System.Environment.TickCount - webVideoStartTime;
                APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + webVideoStartTime);
                // Unlike ForcedStop, ClearImage is not wrapped in a try here. An exception from it
                // ends the loop before the audio watcher stops and the log-on information is
                // cleared.
                webVideoCtrl.ClearImage();

                // 自他カメラ停止以外の場合は、音声ステータスの監視を停止する
                if (networkErrorStatus != NetworkErrorStatus.SelfOrOtherCameraStop)
                {
                    // On SelfOrOtherCameraStop the audio watcher keeps running, unless the icon
                    // check below stops it.
                    _equipment.StopAudioStatus(encoderCh);
                }

                // 音声アイコンの表示設定を解除
                if (_equipment.AudioSetting && ((WebMediaActiveX)webVideoCtrl).AudioPossibleScreen && activeX[index].ChannelNo == 1)
                {
                    // This stop also runs on SelfOrOtherCameraStop when the area shows the audio
                    // icon. The check above compares the area's ChannelNo with 1, while StartLive
                    // compares the encoder's ChNumber.
                    if (activeX[index].AudioIconDisplayMonitor)
                    {
                        _equipment.StopAudioStatus(encoderCh);
                    }
                }

                // The log-on information is cleared last, after the stream-type lookups above have
                // used the channel's current values.
                encoderCh.LogOnInfo.Clear();
            }

            // ライブ再生停止の処理時間計測
            startTime = System.Environment.TickCount - startTime;
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.StopLive() End ip=" + this._equipment.HostName + ", time=" + startTime);
            // As in StartLive, the result is always true. Failures surface only as exceptions.
            return true;
        }


        /// <summary>
        /// 引数で指定されたヘルスチェック結果をプロパティにセットする
        /// </summary>
        /// <param name="HealthCheckResult">ヘルスチェック結果</param>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.HealthCheckStatusSet()");
            // This only stores the result. It does not start or stop any playback.
            _equipment.HealthCheckResult = HealthCheckResult;
        }

        #region privateメソッド
        #region MPEG4再生関連
        #region MPEG4マルチキャスト再生共通

        /// <summary>
        /// MPEG4マルチキャスト再生共通設定
        /// </summary>
        private void SetWebVideoMulticast(AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int streamType)
        {
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.SetWebVideoMulticast() Start");

            // AccessType is reset to Normal first, so a control earlier configured for a proxy
            // loses that access type when no proxy is set.
            webVideoCtrl.AccessType = (int)Asx.FW.AccessType.Normal;

            // ProxyServer連携対応
            if (_equipment.ProxySetting)
            {
                // The proxy name and port are written only when a proxy is set. Otherwise they
                // keep their previous values, and only AccessType is reset.
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;

                // With a proxy the access type becomes non-tunnelled proxy. Without one it stays
                // Normal, as set above.
                webVideoCtrl.AccessType = (int)Asx.FW.AccessType.ProxyNontunnel;
            }

            // ImageFormat is checked up to three times in this method: for the player format, for
            // the RTSP path and for the URLs. Each check accepts the same two formats and throws
            // on any other.
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
            {
                webVideoCtrl.ImageFormat = (int)WebVideoForamatType.MPEG4_FORMAT;
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = (int)WebVideoForamatType.WEB_MEDIA_H264_FORMAT;
            }
            else
            {
                // Only MPEG4 and H264 are accepted. Any other image format throws, using the tag
                // as the exception text.
                throw new System.ArgumentNullException("CameraImageFormatError");
            }
            webVideoCtrl.RateEstimateMode = (int)Asx.FW.ModeEstimateMode.RateEstimateMode_NoSetting;
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            webVideoCtrl.RetryCount = ActiveXRetryCount;

            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // 上位コンポーネントから指定されたストリームを指定する
            if (streamType != (int)StreamType.Mpeg4StreamType.NONE)
            {
                // A stream chosen by the caller is written back into the shared channel
                // information, so later readers see the same choice.
                _equipment.EncoderChDictionary[channel].StreamType = streamType;
            }

            // インターネットモードの場合
            if (_equipment.InternetModeSetting)
            {
                // TRANS_RTSP
                webVideoCtrl.TransMethod = (int)WebVideoTransType.RTSP_TRANS;
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
                if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
                }
                else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/h264";
                }
                else
                {
                    throw new System.ArgumentNullException("CameraImageFormatError");
                }

                // With stream NONE the RTSP path has no stream segment. Any other value that is
                // not STREAM_2 uses stream_1.
                if (_equipment.EncoderChDictionary[channel].StreamType != (int)StreamType.Mpeg4StreamType.NONE)
                {
                    switch (_equipment.EncoderChDictionary[channel].StreamType)
                    {
                        case (int)StreamType.Mpeg4StreamType.STREAM:
                            // For example, MPEG4 with STREAM gives "/MediaInput/mpeg4/stream_1",
                            // and H264 with STREAM_2 gives "/MediaInput/h264/stream_2".
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case (int)StreamType.Mpeg4StreamType.STREAM_2:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                }
            }
            // インターネットモードでない場合
            else
            {
                // TRANS_NORMAL
                webVideoCtrl.TransMethod = (int)WebVideoTransType.NORMAL_TRANS;
            }

            // Every helper in this class sets the same fixed display mode.
            webVideoCtrl.ShowMode = (int)WebVideoShowType.NORMAL_MODE;

            // マルチキャストを使う
            webVideoCtrl.MultiCastMode = (int)WebVideoMultiType.MULTICAST_USE;

            // マルチキャストアドレス
            webVideoCtrl.MultiCastAddr = manageEncoderUid.LogOnInfo.MulticastAddress;
            // UDPポート番号
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;

            // 最大フレームレート数を設定しない
            webVideoCtrl.MaxViewRate = 0;

            // 固定値（UNICAST)
            webVideoCtrl.MPEG4ViewMode = (int)WebVideoMpegType.MPEG4_UNICAST;

            // 固定値 my_port
            webVideoCtrl.MyPortString = PORT_CAMERA;

			
            // HTTP timeout, in the control's units. All delivery types use the same value.
            webVideoCtrl.HttpTimeout = 15;// HTTPタイムアウト
			
            // ストリーム設定
            string streamSetting = string.Empty;
            // A stream chosen by the caller, handled in the next switch, wins over the channel's
            // stream. If both are NONE, streamSetting stays empty and the URLs carry no stream
            // parameter.
            if (_equipment.EncoderChDictionary[channel].StreamType != (int)StreamType.Mpeg4StreamType.NONE)
            {
                // For example, a caller stream of NONE with the channel on STREAM_2 gives
                // "&stream=2". A channel value that is neither STREAM nor STREAM_2 gives
                // "&stream=1".
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case (int)StreamType.Mpeg4StreamType.STREAM:
                        streamSetting = "&stream=1";
                        break;
                    case (int)StreamType.Mpeg4StreamType.STREAM_2:
                        streamSetting = "&stream=2";
                        break;
                    default:
                        streamSetting = "&stream=1";
                        break;
                }
            }

            // ストリーム設定（上位コンポーネントから指定されたストリーム）
            switch (streamType)
            {
                // A caller stream other than NONE was already written into the channel above. Both
                // switches therefore give the same result unless the caller passed NONE.
                case (int)StreamType.Mpeg4StreamType.STREAM:  // ストリーム１
                    streamSetting = "&stream=1";
                    break;

                case (int)StreamType.Mpeg4StreamType.STREAM_2:  // ストリーム２
                    streamSetting = "&stream=2";
                    break;

                case (int)StreamType.Mpeg4StreamType.NONE:  // ストリーム指定なし
                    break;

                default:  // 左記以外の場合、ストリーム１
                    streamSetting = "&stream=1";
                    break;
            }

            // HealthCheckTime設定
            webVideoCtrl.HealthCheckTime = 30;

            // MPEG4かH264かでURLを変更する
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
            {
                // 映像再生開始URL
                webVideoCtrl.MPEG4Url =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/mpeg4?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // 映像再生停止URL
                webVideoCtrl.MPEG4StopUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/mpeg4?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // ヘルスチェック用URL
                webVideoCtrl.HealthCheckUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/keep_alive?" +
                    "mode=mpeg4" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
            {
                // 映像再生開始URL
                webVideoCtrl.H264StartUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/h264?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // 映像再生停止URL
                webVideoCtrl.H264StopUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/h264?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // ヘルスチェック用URL
                webVideoCtrl.HealthCheckUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/keep_alive?" +
                    "mode=h264" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // インターネットモードの場合
            if (_equipment.InternetModeSetting)
            {
                // In internet mode outgoing audio goes over HTTP. In normal mode it goes over RTP,
                // to the port the camera gave at log-on.
                webVideoCtrl.AudioTransSendMethod = (int)WebVideoTransSendType.TRANS_SEND_HTTP;

                webVideoCtrl.HTTPStartSendUrl =
                    "http://" +
                                        _equipment.ConvertedHostName +
                                        "/cgi-bin/audio?" +
                                        "connect=start" +
                                        "&protocol=http" +
                                        "&mode=out" +
                                        "&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid;

                    webVideoCtrl.HTTPStopSendUrl = "http://" +
                                                             _equipment.ConvertedHostName +
                                                             "/cgi-bin/audio?" +
                                                             "connect=stop" +
                                                             "&protocol=http" +
                                                             "&mode=out" +
                                                             "&UID=" +
                                                             manageEncoderUid.LogOnInfo.Uid;

                    // The speaker URL carries no UID, unlike the other audio URLs.
                    webVideoCtrl.HTTPSpkrUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
                    // The HTTP audio health check carries no stream parameter, while the RTP
                    // version in the other branch appends streamSetting.
                    webVideoCtrl.AudioHealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;
            }
            else
            {
                // AudioUDPPort, DstUDPPort and DstHost are set only in normal mode. In internet
                // mode they keep their previous values.
                webVideoCtrl.AudioTransSendMethod = (int)WebVideoTransSendType.NORMAL_TRANS_SEND;

                webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;

                // DstUDPPort must be set before the send URLs are built below, because they embed
                // it.
                webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;// デジタル音声送信用にカメラが指定した宛先ポート番号を使用してください

                webVideoCtrl.DstHost = _equipment.ConvertedHostName;

                // 固定値（my_port）
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;

                // The receive URLs (mode=in) carry no port. Only the send URLs below add the
                // my_port parameter.
                webVideoCtrl.RTPUrl = "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&mode=in" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting;

                webVideoCtrl.RTPStopUrl = "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&mode=in" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting;

                // Example: "...&mode=out&UID=<uid>&my_port=<OutPort>&stream=1". The port parameter
                // name comes from AudioMyPortString, which is set just above.
                webVideoCtrl.RTPStartSendUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&mode=out" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    "&" +
                    webVideoCtrl.AudioMyPortString +
                    "=" +
                    webVideoCtrl.DstUDPPort +
                    streamSetting;

                webVideoCtrl.RTPStopSendUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&mode=out" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    "&" +
                    webVideoCtrl.AudioMyPortString +
                    "=" +
                    webVideoCtrl.DstUDPPort +
                    streamSetting;

                webVideoCtrl.AudioHealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamSetting;
            }
			

            // 音声フォーマット(0:PCM,1:AAC)
            // FIX値のため直接定義
            // 注：AACは使用しない
            webVideoCtrl.VoiceFormat = (int)WebVideoVoiceFormat.PCM_FORMAT;
			
            // The receive and send bit rates both take the single AudioBitrate returned by log-on.
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;// RTP音声受信ビットレート
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;// RTP音声送信ビットレート
            // Audio receive stays NORMAL_AUDIO_TRANS even in internet mode, where sending uses
            // HTTP. Only the JPEG helper sets HTTP receive.
            webVideoCtrl.AudioTransMethod = (int)WebVideoTransType.NORMAL_AUDIO_TRANS;// TRANS_NORMAL
            webVideoCtrl.Mute = mute;// ミュート設定
            webVideoCtrl.Volume = volume;// 音量
            // Error concealment is switched on by each MPEG4 and H264 helper. The JPEG helper does
            // not set it.
            webVideoCtrl.ErrorConcealment = ((int)Asx.FW.ErrorConcealment.ON);			

            webVideoCtrl.VoiceBuffer = (int)Asx.FW.VoiceBuffer.BUFFER;// 受信バッファ(ミリ秒)
		
            // The receive wait and send period come from the log-on's InInterval and OutInterval,
            // in milliseconds as the inline notes state.
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;// デジタル音声受信待ち時間（ms単位）
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;// デジタル音声送信周期（ms単位）
            webVideoCtrl.VoiceSendFormat = (int)WebVideoVoiceFormat.PCM_FORMAT;// 固定値
            webVideoCtrl.MicrophoneVolume = (int)Asx.FW.MicrophoneVolume.VOLUME;// マイク入力音量
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.SetWebVideoMulticast() End");
        }

        /// <summary>
        /// MPEG4マルチキャスト自動起動再生共通
        /// </summary>
        private void SetWebVideoMulticastAutoStart(AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int streamType)
        {
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.SetWebVideoMulticastAutoStart() Start");

            // The opening settings, including the proxy handling and the image format check, match
            // SetWebVideoMulticast.
            webVideoCtrl.AccessType = (int)Asx.FW.AccessType.Normal;

            // ProxyServer連携対応
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = (int)Asx.FW.AccessType.ProxyNontunnel;
            }

            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
            {
                webVideoCtrl.ImageFormat = (int)WebVideoForamatType.MPEG4_FORMAT;
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = (int)WebVideoForamatType.WEB_MEDIA_H264_FORMAT;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }
            webVideoCtrl.RateEstimateMode = (int)Asx.FW.ModeEstimateMode.RateEstimateMode_NoSetting;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            // Unlike normal multicast, internet mode is not considered here. Transfer is always
            // normal and audio is always sent over RTP.
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            // TRANS_NORMAL
            webVideoCtrl.TransMethod = (int)WebVideoTransType.NORMAL_TRANS;
            webVideoCtrl.ShowMode = (int)WebVideoShowType.NORMAL_MODE;
            // マルチキャストを使う
            webVideoCtrl.MultiCastMode = (int)WebVideoMultiType.MULTICAST_USE;
            // マルチキャストアドレス
            webVideoCtrl.MultiCastAddr = manageEncoderUid.LogOnInfo.MulticastAddress;
            // UDPポート番号
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;

            // 最大フレームレート数を設定しない
            webVideoCtrl.MaxViewRate = 0;

            // 固定値（UNICAST)
            webVideoCtrl.MPEG4ViewMode = (int)WebVideoMpegType.MPEG4_UNICAST;

            // 固定値 my_port
            webVideoCtrl.MyPortString = PORT_CAMERA;

			
            webVideoCtrl.HttpTimeout = 15;// HTTPタイムアウト設定
			
            // ストリーム設定
            string streamSetting = string.Empty;
            // The stream selection here affects only the audio send URLs, because every video URL
            // is empty.
            if (_equipment.EncoderChDictionary[channel].StreamType != (int)StreamType.Mpeg4StreamType.NONE)
            {
                // Unlike the other MPEG4 and H264 helpers, this helper does not write the caller's
                // stream back into the channel. The caller's stream still wins in the next switch
                // unless it is NONE.
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case (int)StreamType.Mpeg4StreamType.STREAM:
                        streamSetting = "&stream=1";
                        break;
                    case (int)StreamType.Mpeg4StreamType.STREAM_2:
                        streamSetting = "&stream=2";
                        break;
                    default:
                        streamSetting = "&stream=1";
                        break;
                }
            }

            // ストリーム設定（上位コンポーネントから指定されたストリーム）
            switch (streamType)
            {
                // For example, a caller stream of STREAM_2 puts "&stream=2" at the end of both
                // RTPStartSendUrl and RTPStopSendUrl.
                case (int)StreamType.Mpeg4StreamType.STREAM:  // ストリーム１
                    streamSetting = "&stream=1";
                    break;

                case (int)StreamType.Mpeg4StreamType.STREAM_2:  // ストリーム２
                    streamSetting = "&stream=2";
                    break;

                case (int)StreamType.Mpeg4StreamType.NONE:  // ストリーム指定なし
                    break;

                default:  // 左記以外の場合、ストリーム１
                    streamSetting = "&stream=1";
                    break;
            }

            // HealthCheckTime設定
            webVideoCtrl.HealthCheckTime = 30;

            // MPEG4かH264かでURLを変更する
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
            {
                // 映像再生開始URL
                webVideoCtrl.MPEG4Url = "";

                // 映像再生停止URL
                webVideoCtrl.MPEG4StopUrl = "";
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
            {
                // 映像再生開始URL
                webVideoCtrl.H264StartUrl = "";

                // 映像再生停止URL
                webVideoCtrl.H264StopUrl = "";
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // ヘルスチェック用URL設定
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
            {
                // ヘルスチェック用URL
                webVideoCtrl.HealthCheckUrl = "";
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
            {
                // ヘルスチェック用URL
                webVideoCtrl.HealthCheckUrl = "";
            }
            else
            {
                // This second format check only chooses which branch blanks the health check URL.
                // Both branches set the same empty value, and any other format throws.
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // 音声フォーマット(0:PCM,1:AAC)
            // FIX値のため直接定義
            // 注：AACは使用しない
            webVideoCtrl.VoiceFormat = (int)WebVideoVoiceFormat.PCM_FORMAT;
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;// RTP音声受信ビットレート
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;// RTP音声送信ビットレート

            webVideoCtrl.AudioTransMethod = (int)WebVideoTransType.NORMAL_AUDIO_TRANS;// TRANS_NORMAL

            // 音声送信はRTPのみ
            webVideoCtrl.AudioTransSendMethod = (int)WebVideoTransSendType.NORMAL_TRANS_SEND;

            // Ports come from log-on as in normal multicast. The camera's OutPort is also embedded
            // in the send URLs below.
            webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;

            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;// デジタル音声送信用にカメラが指定した宛先ポート番号を使用してください
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;

            webVideoCtrl.Mute = mute;// ミュート設定
            webVideoCtrl.Volume = volume;// 音量
            webVideoCtrl.ErrorConcealment = ((int)Asx.FW.ErrorConcealment.ON);
            webVideoCtrl.VoiceBuffer = ((int)Asx.FW.VoiceBuffer.BUFFER);// 受信バッファ(ミリ秒)
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;// デジタル音声受信待ち時間（ms単位）
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;// デジタル音声送信周期（ms単位）
            webVideoCtrl.VoiceSendFormat = (int)WebVideoVoiceFormat.PCM_FORMAT;// 固定値
            webVideoCtrl.MicrophoneVolume = (int)Asx.FW.MicrophoneVolume.VOLUME;// マイク入力音量

            // 固定値 my_port
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;

            // 受信用URLは、マルチキャスト自動起動の場合は、関連しないため設定不要
            webVideoCtrl.RTPUrl = "";
            webVideoCtrl.RTPStopUrl = "";

            // 送信用URLは、カメラ情報毎にストリームの指定が異なるURLを設定する。
            webVideoCtrl.RTPStartSendUrl =
                "http://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio?" +
                "connect=start" +
                "&protocol=rtp" +
                "&mode=out" +
                "&UID=" +
                manageEncoderUid.LogOnInfo.Uid +
                "&" +
                webVideoCtrl.AudioMyPortString +
                "=" +
                webVideoCtrl.DstUDPPort +
                streamSetting;

            // The stop URL mirrors the start URL with connect=stop. For example, with OutPort 5000
            // and STREAM, both end in "&my_port=5000&stream=1".
            webVideoCtrl.RTPStopSendUrl =
                "http://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio?" +
                "connect=stop" +
                "&protocol=rtp" +
                "&mode=out" +
                "&UID=" +
                manageEncoderUid.LogOnInfo.Uid +
                "&" +
                webVideoCtrl.AudioMyPortString +
                "=" +
                webVideoCtrl.DstUDPPort +
                streamSetting;

            // RTP監視URL（設定は不要）
            webVideoCtrl.AudioHealthCheckUrl = "";
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.SetWebVideoMulticastAutoStart() End");
        }
        #endregion

        #region MPEG4ユニキャスト再生共通

        /// <summary>
        /// MPEG4ユニキャスト再生共通設定
        /// </summary>
        private void SetWebVideoAutoUnicast(AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int streamType)
        {
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.SetWebVideoAutoUnicast() Start");

            webVideoCtrl.AccessType = (int)Asx.FW.AccessType.Normal;

            // ProxyServer連携対応
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;

                webVideoCtrl.AccessType = (int)Asx.FW.AccessType.ProxyNontunnel;
            }

            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
            {
                webVideoCtrl.ImageFormat = (int)WebVideoForamatType.MPEG4_FORMAT;
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = (int)WebVideoForamatType.WEB_MEDIA_H264_FORMAT;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = (int)Asx.FW.ModeEstimateMode.RateEstimateMode_NoSetting;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // 上位コンポーネントから指定されたストリームを指定する
            if (streamType != (int)StreamType.Mpeg4StreamType.NONE)
            {
                // The caller's stream is written back before the RTSP path is built, so the path
                // below reflects it.
                _equipment.EncoderChDictionary[channel].StreamType = streamType;
            }

            // インターネットモードの場合
            if (_equipment.InternetModeSetting)
            {
                // TRANS_RTSP
                webVideoCtrl.TransMethod = (int)WebVideoTransType.RTSP_TRANS;
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
                if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
                }
                else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/h264";
                }
                else
                {
                    throw new System.ArgumentNullException("CameraImageFormatError");
                }
                if (_equipment.EncoderChDictionary[channel].StreamType != (int)StreamType.Mpeg4StreamType.NONE)
                {
                    switch (_equipment.EncoderChDictionary[channel].StreamType)
                    {
                        // For example, H264 on STREAM_2 for channel 3 gives
                        // "/MediaInput/h264/stream_2/ch_3". With stream NONE it gives
                        // "/MediaInput/h264/ch_3".
                        case (int)StreamType.Mpeg4StreamType.STREAM:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case (int)StreamType.Mpeg4StreamType.STREAM_2:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                }

                // This segment is added after the stream segment, so the channel comes last in the
                // path.
                webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/ch_" + _equipment.EncoderChDictionary[channel].ChNumber;
            }
            // インターネットモードでない場合
            else
            {
                // TRANS_NORMAL
                webVideoCtrl.TransMethod = (int)WebVideoTransType.NORMAL_TRANS;
            }

            webVideoCtrl.ShowMode = (int)WebVideoShowType.NORMAL_MODE;

            // ユニキャスト再生
            webVideoCtrl.MultiCastMode = (int)WebVideoMultiType.UNICAST_USE;

            // UDPポート番号
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;

            // 固定値 my_port
            webVideoCtrl.MyPortString = PORT_CAMERA;

            // FIXモードポート番号指定はしない
            webVideoCtrl.FixUDPPort = (int)Asx.FW.FixUdpPort.NoPortFix;

            // 最大フレームレート数を設定しない
            webVideoCtrl.MaxViewRate = 0;

            // 固定値（UNICAST)
            webVideoCtrl.MPEG4ViewMode = (int)WebVideoMpegType.MPEG4_UNICAST;

			
            webVideoCtrl.HttpTimeout = 15;// HTTPタイムアウト
			
            // ストリーム設定
            string streamSetting = string.Empty;
            // Stream selection for the URLs works as in SetWebVideoMulticast. The channel's stream
            // gives a first value, and the caller's stream replaces it unless the caller's stream
            // is NONE.
            if (_equipment.EncoderChDictionary[channel].StreamType != (int)StreamType.Mpeg4StreamType.NONE)
            {
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case (int)StreamType.Mpeg4StreamType.STREAM:
                        streamSetting = "&stream=1";
                        break;
                    case (int)StreamType.Mpeg4StreamType.STREAM_2:
                        streamSetting = "&stream=2";
                        break;
                    default:
                        streamSetting = "&stream=1";
                        break;
                }
            }

            // ストリーム設定（上位コンポーネントから指定されたストリーム）
            switch (streamType)
            {
                case (int)StreamType.Mpeg4StreamType.STREAM:  // ストリーム１
                    streamSetting = "&stream=1";
                    break;

                case (int)StreamType.Mpeg4StreamType.STREAM_2:  // ストリーム２
                    streamSetting = "&stream=2";
                    break;

                case (int)StreamType.Mpeg4StreamType.NONE:  // ストリーム指定なし
                    break;

                default:  // 左記以外の場合、ストリーム１
                    streamSetting = "&stream=1";
                    break;
            }

            // HealthCheckTime設定
            webVideoCtrl.HealthCheckTime = 30;

            // MPEG4かH264かでURLを変更する
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
            {
                // 映像再生開始URL
                webVideoCtrl.MPEG4Url =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/mpeg4?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // 映像再生停止URL
                webVideoCtrl.MPEG4StopUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/mpeg4?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // ヘルスチェック用URL
                webVideoCtrl.HealthCheckUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/keep_alive?" +
                    "mode=mpeg4" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
            {
                // 映像再生開始URL
                webVideoCtrl.H264StartUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/h264?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // 映像再生停止URL
                webVideoCtrl.H264StopUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/h264?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // ヘルスチェック用URL
                webVideoCtrl.HealthCheckUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/keep_alive?" +
                    "mode=h264" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // インターネットモードの場合
            if (_equipment.InternetModeSetting)
            {
                // Audio is sent over HTTP in internet mode here too. The RTP audio ports and RTP
                // URLs are not set on this branch.
                webVideoCtrl.AudioTransSendMethod = (int)WebVideoTransSendType.TRANS_SEND_HTTP;

                webVideoCtrl.HTTPStartSendUrl =
                    "http://" +
                                        _equipment.ConvertedHostName +
                                        "/cgi-bin/audio?" +
                                        "connect=start" +
                                        "&protocol=http" +
                                        "&mode=out" +
                                        "&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid;

                webVideoCtrl.HTTPStopSendUrl = "http://" +
                                                             _equipment.ConvertedHostName +
                                                             "/cgi-bin/audio?" +
                                                             "connect=stop" +
                                                             "&protocol=http" +
                                                             "&mode=out" +
                                                             "&UID=" +
                                                             manageEncoderUid.LogOnInfo.Uid;

                webVideoCtrl.HTTPSpkrUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
                webVideoCtrl.AudioHealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;
            }
            else
            {
                webVideoCtrl.AudioTransSendMethod = (int)WebVideoTransSendType.NORMAL_TRANS_SEND;

                webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;

                webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;// デジタル音声送信用にカメラが指定した宛先ポート番号を使用してください

                webVideoCtrl.DstHost = _equipment.ConvertedHostName;

                // 固定値 my_port
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;

                webVideoCtrl.RTPUrl = "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&mode=in" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting;

                webVideoCtrl.RTPStopUrl = "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&mode=in" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting;

                webVideoCtrl.RTPStartSendUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&mode=out" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    "&" +
                    webVideoCtrl.AudioMyPortString +
                    "=" +
                    webVideoCtrl.DstUDPPort +
                    streamSetting;

                webVideoCtrl.RTPStopSendUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&mode=out" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    "&" +
                    webVideoCtrl.AudioMyPortString +
                    "=" +
                    webVideoCtrl.DstUDPPort +
                    streamSetting;

                webVideoCtrl.AudioHealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamSetting;
            }
			

            // 音声フォーマット(0:PCM,1:AAC)
            // FIX値のため直接定義
            // 注：AACは使用しない
            webVideoCtrl.VoiceFormat = (int)WebVideoVoiceFormat.PCM_FORMAT;
			
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;// RTP音声受信ビットレート
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;// RTP音声送信ビットレート
            webVideoCtrl.AudioTransMethod = (int)WebVideoTransType.NORMAL_AUDIO_TRANS;// TRANS_NORMAL
            webVideoCtrl.Mute = mute;// ミュート設定
            webVideoCtrl.Volume = volume;// 音量
            webVideoCtrl.ErrorConcealment = (int)Asx.FW.ErrorConcealment.ON;			

            webVideoCtrl.VoiceBuffer = (int)Asx.FW.VoiceBuffer.BUFFER;// 受信バッファ(ミリ秒)
		
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;// デジタル音声受信待ち時間（ms単位）
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;// デジタル音声送信周期（ms単位）
            webVideoCtrl.VoiceSendFormat = (int)WebVideoVoiceFormat.PCM_FORMAT;// 固定値
            webVideoCtrl.MicrophoneVolume = (int)Asx.FW.MicrophoneVolume.VOLUME;// マイク入力音量
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.SetWebVideoAutoUnicast() End");
        }
        #endregion

        #region MPEG4手動ユニキャスト再生

        /// <summary>
        /// MPEG4手動ユニキャスト再生設定
        /// </summary>
        private void SetWebVideoManualUnicast(AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int streamType)
        {
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.SetWebVideoManualUnicast() Start");

            webVideoCtrl.AccessType = (int)Asx.FW.AccessType.Normal;

            // ProxyServer連携対応
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = (int)Asx.FW.AccessType.ProxyNontunnel;
            }

            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
            {
                webVideoCtrl.ImageFormat = (int)WebVideoForamatType.MPEG4_FORMAT;
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = (int)WebVideoForamatType.WEB_MEDIA_H264_FORMAT;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }
            webVideoCtrl.RateEstimateMode = (int)Asx.FW.ModeEstimateMode.RateEstimateMode_NoSetting;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // 上位コンポーネントから指定されたストリームを指定する
            if (streamType != (int)StreamType.Mpeg4StreamType.NONE)
            {
                // As in automatic unicast, this write comes before the RTSP path and both stream
                // switches read the value.
                _equipment.EncoderChDictionary[channel].StreamType = streamType;
            }

            // インターネットモードの場合
            if (_equipment.InternetModeSetting)
            {
                // TRANS_RTSP
                webVideoCtrl.TransMethod = (int)WebVideoTransType.RTSP_TRANS;
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
                if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
                }
                else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/h264";
                }
                else
                {
                    throw new System.ArgumentNullException("CameraImageFormatError");
                }

                // No channel segment is appended afterwards in this helper, so the RTSP path ends
                // with the stream segment, for example "/MediaInput/mpeg4/stream_1".
                if (_equipment.EncoderChDictionary[channel].StreamType != (int)StreamType.Mpeg4StreamType.NONE)
                {
                    switch (_equipment.EncoderChDictionary[channel].StreamType)
                    {
                        case (int)StreamType.Mpeg4StreamType.STREAM:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case (int)StreamType.Mpeg4StreamType.STREAM_2:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                }
            }
            // インターネットモードでない場合
            else
            {
                // TRANS_NORMAL
                webVideoCtrl.TransMethod = (int)WebVideoTransType.NORMAL_TRANS;
            }

            webVideoCtrl.ShowMode = (int)WebVideoShowType.NORMAL_MODE;

            // ユニキャスト再生
            webVideoCtrl.MultiCastMode = (int)WebVideoMultiType.UNICAST_USE;

            // UDPポート番号
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;

            // 固定値 my_port
            webVideoCtrl.MyPortString = PORT_CAMERA;

            // FIXモードポート番号指定は、固定設定 1:指定する にする
            webVideoCtrl.FixUDPPort = (int)Asx.FW.FixUdpPort.Fix;

            // 最大フレームレート数を設定しない
            webVideoCtrl.MaxViewRate = 0;

            // 個別再生のため、固定値（UNICAST)
            webVideoCtrl.MPEG4ViewMode = (int)WebVideoMpegType.MPEG4_UNICAST;

			
            webVideoCtrl.HttpTimeout = 15;// HTTPタイムアウト
			
            // ストリーム設定
            string streamSetting = string.Empty;
            if (_equipment.EncoderChDictionary[channel].StreamType != (int)StreamType.Mpeg4StreamType.NONE)
            {
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case (int)StreamType.Mpeg4StreamType.STREAM:
                        streamSetting = "&stream=1";
                        break;
                    case (int)StreamType.Mpeg4StreamType.STREAM_2:
                        streamSetting = "&stream=2";
                        break;
                    default:
                        streamSetting = "&stream=1";
                        break;
                }
            }

            // ストリーム設定（上位コンポーネントから指定されたストリーム）
            switch (streamType)
            {
                case (int)StreamType.Mpeg4StreamType.STREAM:  // ストリーム１
                    streamSetting = "&stream=1";
                    break;

                case (int)StreamType.Mpeg4StreamType.STREAM_2:  // ストリーム２
                    streamSetting = "&stream=2";
                    break;

                case (int)StreamType.Mpeg4StreamType.NONE:  // ストリーム指定なし
                    break;

                default:  // 左記以外の場合、ストリーム１
                    streamSetting = "&stream=1";
                    break;
            }

            // HealthCheckTime設定
            webVideoCtrl.HealthCheckTime = 30;

            // MPEG4かH264かでURLを変更する
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.MPEG4)
            {
                // 映像再生開始URL
                webVideoCtrl.MPEG4Url =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/mpeg4?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // 映像再生停止URL
                webVideoCtrl.MPEG4StopUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/mpeg4?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // ヘルスチェック用URL
                webVideoCtrl.HealthCheckUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/keep_alive?" +
                    "mode=mpeg4" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)Asx.FW.ImageFormat.H264)
            {
                // 映像再生開始URL
                webVideoCtrl.H264StartUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/h264?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // 映像再生停止URL
                webVideoCtrl.H264StopUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/h264?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;

                // ヘルスチェック用URL
                webVideoCtrl.HealthCheckUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/keep_alive?" +
                    "mode=h264" +
                    "&protocol=rtp" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting +
                    "&ch=" +
                    manageEncoderUid.ChNumber;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // インターネットモードの場合
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.AudioTransSendMethod = (int)WebVideoTransSendType.TRANS_SEND_HTTP;

                webVideoCtrl.HTTPStartSendUrl =
                    "http://" +
                                        _equipment.ConvertedHostName +
                                        "/cgi-bin/audio?" +
                                        "connect=start" +
                                        "&protocol=http" +
                                        "&mode=out" +
                                        "&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid;

                webVideoCtrl.HTTPStopSendUrl = "http://" +
                                                             _equipment.ConvertedHostName +
                                                             "/cgi-bin/audio?" +
                                                             "connect=stop" +
                                                             "&protocol=http" +
                                                             "&mode=out" +
                                                             "&UID=" +
                                                             manageEncoderUid.LogOnInfo.Uid;

                webVideoCtrl.HTTPSpkrUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
                webVideoCtrl.AudioHealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;
            }
            else
            {
                // Outside internet mode, manual unicast uses the same RTP audio setup as automatic
                // unicast.
                webVideoCtrl.AudioTransSendMethod = (int)WebVideoTransSendType.NORMAL_TRANS_SEND;

                webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;

                webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;// デジタル音声送信用にカメラが指定した宛先ポート番号を使用してください
                webVideoCtrl.DstHost = _equipment.ConvertedHostName;

                // 固定値 my_port
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;

                webVideoCtrl.RTPUrl = "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&mode=in" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting;

                webVideoCtrl.RTPStopUrl = "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&mode=in" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    streamSetting;

                webVideoCtrl.RTPStartSendUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=start" +
                    "&protocol=rtp" +
                    "&mode=out" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    "&" +
                    webVideoCtrl.AudioMyPortString +
                    "=" +
                    webVideoCtrl.DstUDPPort +
                    streamSetting;

                webVideoCtrl.RTPStopSendUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/audio?" +
                    "connect=stop" +
                    "&protocol=rtp" +
                    "&mode=out" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    "&" +
                    webVideoCtrl.AudioMyPortString +
                    "=" +
                    webVideoCtrl.DstUDPPort +
                    streamSetting;

                webVideoCtrl.AudioHealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamSetting;
            }
			

            // 音声フォーマット(0:PCM,1:AAC)
            // FIX値のため直接定義
            // 注：AACは使用しない
            webVideoCtrl.VoiceFormat = (int)WebVideoVoiceFormat.PCM_FORMAT;
			
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;// RTP音声受信ビットレート
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;// RTP音声送信ビットレート
            webVideoCtrl.AudioTransMethod = (int)WebVideoTransType.NORMAL_AUDIO_TRANS;// TRANS_NORMAL
            webVideoCtrl.Mute = mute;// ミュート設定
            webVideoCtrl.Volume = volume;// 音量
            webVideoCtrl.ErrorConcealment = (int)Asx.FW.ErrorConcealment.ON;			

            webVideoCtrl.VoiceBuffer = (int)Asx.FW.VoiceBuffer.BUFFER;// 受信バッファ(ミリ秒)
		
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;// デジタル音声受信待ち時間（ms単位）
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;// デジタル音声送信周期（ms単位）
            webVideoCtrl.VoiceSendFormat = (int)WebVideoVoiceFormat.PCM_FORMAT;// 固定値
            webVideoCtrl.MicrophoneVolume = (int)Asx.FW.MicrophoneVolume.VOLUME;// マイク入力音量
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.SetWebVideoManualUnicast() End");
        }
        #endregion
        #endregion

        #region JPEG再生関連
        #region JPEG送受信共通

        /// <summary>
        /// JPEG送受信共通設定
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoコントロール</param>
        /// <param name="screenNumber">エリア個数</param>
        /// <param name="manageEncoderUid">カメラ情報保存情報</param>
        /// <param name="mute">ミュート</param>
        /// <param name="volume">ボリューム</param>
        /// <param name="channel">チャンネル</param>
        private void SetWebVideoDualJPEG(AxWebMedia webVideoCtrl, int screenNumber, EncoderChInfo manageEncoderUid, int mute, int volume, int channel)
        {
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.SetWebVideoDualJPEG() Start");

            webVideoCtrl.AccessType = (int)Asx.FW.AccessType.Normal;

            // ProxyServer連携対応
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;

                webVideoCtrl.AccessType = (int)Asx.FW.AccessType.ProxyNontunnel;
            }

            // The JPEG format is fixed here and the channel's ImageFormat is not read, so this
            // helper never throws the format error. It can still throw "screenNumberError" below.
            webVideoCtrl.ImageFormat = (int)WebVideoForamatType.JPEG_FORMAT;

            webVideoCtrl.RateEstimateMode = (int)Asx.FW.ModeEstimateMode.RateEstimateMode_NoSetting;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            // Transfer is always normal. Internet mode has no effect on video in this helper.
            webVideoCtrl.TransMethod = (int)WebVideoTransType.NORMAL_TRANS;
            webVideoCtrl.ShowMode = (int)WebVideoShowType.NORMAL_MODE;

            // JPEGは常にUNIキャスト
            webVideoCtrl.MultiCastMode = (int)WebVideoMultiType.UNICAST_USE;

            // UDPポート番号
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;

            // 固定値 PORT
            webVideoCtrl.MyPortString = "PORT";

            // FixUDPPort is NoPortFix, as in automatic unicast.
            webVideoCtrl.FixUDPPort = (int)Asx.FW.FixUdpPort.NoPortFix;

            webVideoCtrl.HttpTimeout = 15;// HTTPタイムアウト
			
            // encoderCh is read only for its log-on delivery. manageEncoderUid supplies the UID,
            // channel number and frame rate for the URLs.
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[channel];

            // Every path to the URL leaves resolution as "320" or "640", either from
            // ChangeJpegResolution or from a literal. The int.Parse call below therefore always
            // gets a number.
            string resolution;
            int frameRate;
            // This reads the switching setting. A value above 0 means switching is on in the check
            // below.
            int changeJpegResolution = ConstantManager.Instance.GetAsInt("ChangeJpegResolution");
            // This must match the switching rule in StartLive. There, the same condition sends the
            // channel to ChangeJpegModeSet instead of ChangeStreamModeSet.
            if (ConstantManager.Instance.GetAsInt("HSMode") != 0)
            {
                //HSモードの場合は解像度で変更しない
                changeJpegResolution = (int)Asx.FW.OptionFlag.flag.ON;
            }

            // Delivery is always DualJpeg in this method, so only the switching flag decides which
            // branch runs.
            if (encoderCh.LogOnInfo.Delivery == Delivery.DualJpeg && changeJpegResolution > 0)
            {
                // "VGA", 5 and 1 are starting values that GetJpegMode may replace through ref. hsm
                // is not used afterwards.
                resolution = "VGA";
                float setfps = 1;
                int hsm = 5;
                // 分割数から解像度と送信フレームレートを取得する
                StreamModeCalculation.GetJpegMode(screenNumber, ref resolution, ref hsm, ref setfps);
                // Frames per second become hundredths. For example, 0.5 fps gives 50. Results
                // below 1, such as 0.004 fps giving 0, are raised to 1, so the URL never asks for
                // a zero rate.
                frameRate = (int)(setfps * 100);
                if (frameRate < 1)
                {
                    frameRate = 1;
                }
                // The text left by GetJpegMode is mapped to a width: "QVGA" becomes "320", and
                // "VGA" or any other text becomes "640".
                resolution = ChangeJpegResolution(resolution);
            }
            else
            {
                // 解像度を設定
                int jpegResolution = _equipment.EncoderChDictionary[channel].JpegResolution;

                // Resolution code 1 picks the size by layout from configuration. Codes 3 and 9 to
                // 13 give 640, and codes 2, 7 and 8 give 320. Any other code, including 0, gives
                // 640.
                switch (jpegResolution)
                {
                    // Code 1 reads a configured name for the layout and converts it with
                    // ChangeJpegResolution. Only "QVGA" in that setting yields "320"; any other
                    // text yields "640".
                    case 1:
                        switch (screenNumber)
                        {
                            case 1:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_1);
                                break;

                            case 2:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_2);
                                break;

                            case 4:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_4);
                                break;

                            case 5:
                                // The control is cast to IVideoActiveX to read its layout, so the
                                // hosted control must implement that interface or the cast throws.
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.AreaLayoutTypeRect)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_5_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_5_S);
                                }
                                break;

                            // With six areas, a rectangle uses "6l". A layout that is not a
                            // rectangle uses "6" unless its corridor is horizontal, in which case
                            // it uses "6s".
                            case 6:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.AreaLayoutTypeRect)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_6_L);
                                }
                                else if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.HorizontalLayout)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_6);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_6_S);
                                }
                                break;

                            case 9:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_9);
                                break;

                            case 12:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_12);
                                break;

                            case 16:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_16);
                                break;

                            case 25:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_25);
                                break;

                            case 36:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_36);
                                break;

                            case 49:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_49);
                                break;

                            case 64:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_64);
                                break;

                            // With three and seven areas, a rectangle layout uses "v" for a
                            // vertical corridor and "l" otherwise. A layout that is not a
                            // rectangle uses "s".
                            case 3:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.AreaLayoutTypeRect)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.VerticalLayout)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_3_V);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_3_L);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_3_S);
                                }
                                break;

                            case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.AreaLayoutTypeRect)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.VerticalLayout)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_7_V);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_7_L);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_7_S);
                                }
                                break;

                            case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.AreaLayoutTypeRect)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_10_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_10_S);
                                }
                                break;

                            case 13:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.AreaLayoutTypeRect)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_13_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_VGA_13_S);
                                }
                                break;

                            default:
                                // With resolution code 1, an unsupported screen number throws
                                // here. Nothing in this method catches it.
                                throw new System.ArgumentException("screenNumberError");
                        }
                        break;
                    case 3:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                        resolution = "640";
                        break;

                    case 2:
                    case 7:
                    case 8:
                        resolution = "320";
                        break;

                    default:
                        // 設定エラーの場合は解像度を 640(VGA)に変換する
                        resolution = "640";
                        break;
                }

                // フレームレートを設定
                frameRate = FrameRateCalculation.GetCameraLiveRate(screenNumber, _equipment.AllFrameRate, int.Parse(resolution), manageEncoderUid.FrameRate);
            }

            // 最大フレームレート数を設定しない
            webVideoCtrl.MaxViewRate = 0;

            //JPEG時は1/100s
            float fFrameRate = (float)frameRate / 100;
            // JpegResolution 0 is also the case that leaves the resolution out of the URL below,
            // so the log line leaves it out too.
            if (_equipment.EncoderChDictionary[channel].JpegResolution == 0)
            {
                APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "Nt304LiveRate=" + frameRate.ToString());
            }
            else
            {
                APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "Nt304LiveRate=" + frameRate.ToString() + "Resolution=" + resolution);
            }

            // HealthCheckTime設定
            webVideoCtrl.HealthCheckTime = 30;

            // With resolution code 0, the resolution parameter is left out and the camera uses its
            // own setting. Every other code sends it explicitly.
            if (_equipment.EncoderChDictionary[channel].JpegResolution == 0)
            {
                // 映像再生開始URL
                webVideoCtrl.JPEGPushUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/jpeg?" +
                    "connect=start" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    "&framerate=" +
                    fFrameRate.ToString(new CultureInfo("ja-JP")) +
                    "&ch=" +
                    manageEncoderUid.ChNumber;
            }
            else
            {
                // The frame rate goes back from hundredths to frames per second. For example,
                // frameRate 50 with resolution "640" on channel 1 gives
                // "...&framerate=0.5&resolution=640&ch=1", and the ja-JP culture writes the
                // decimal point as ".".
                webVideoCtrl.JPEGPushUrl =
                    "http://" +
                    _equipment.ConvertedHostName +
                    "/cgi-bin/jpeg?" +
                    "connect=start" +
                    "&UID=" +
                    manageEncoderUid.LogOnInfo.Uid +
                    "&framerate=" +
                    fFrameRate.ToString(new CultureInfo("ja-JP")) +
                    "&resolution=" +
                    resolution +
                    "&ch=" +
                    manageEncoderUid.ChNumber;
            }

            // 映像再生停止URL
            webVideoCtrl.JPEGPushStopUrl =
                "http://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/jpeg?" +
                "connect=stop" +
                "&UID=" +
                manageEncoderUid.LogOnInfo.Uid +
                "&ch=" +
                manageEncoderUid.ChNumber;

            // ヘルスチェック用URL
            webVideoCtrl.HealthCheckUrl =
                "http://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/keep_alive?" +
                "mode=jpeg" +
                "&protocol=http" +
                "&UID=" +
                manageEncoderUid.LogOnInfo.Uid +
                "&ch=" +
                manageEncoderUid.ChNumber;

            // 音声フォーマット(0:PCM,1:AAC)
            // FIX値のため直接定義
            // 注：AACは使用しない
            webVideoCtrl.VoiceFormat = (int)WebVideoVoiceFormat.PCM_FORMAT;

            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;// RTP音声受信ビットレート
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;// RTP音声送信ビットレート

            // 1 selects HTTP audio receive, as the inline comment says. This matches the HTTP
            // audio URLs set below.
            webVideoCtrl.AudioTransMethod = 1;// HTTP受信
            // Audio is both received and sent over HTTP in this helper, so no RTP ports or RTP
            // URLs are set.
            webVideoCtrl.AudioTransSendMethod = (int)WebVideoTransSendType.TRANS_SEND_HTTP;

            webVideoCtrl.Mute = mute;// ミュート設定
            webVideoCtrl.Volume = volume;// 音量

            webVideoCtrl.VoiceBuffer = (int)Asx.FW.VoiceBuffer.BUFFER;// 受信バッファ(ミリ秒)

            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;// デジタル音声受信待ち時間（ms単位）
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;// デジタル音声送信周期（ms単位）
            webVideoCtrl.VoiceSendFormat = (int)WebVideoVoiceFormat.PCM_FORMAT;// 固定値
            webVideoCtrl.MicrophoneVolume = (int)Asx.FW.MicrophoneVolume.VOLUME;// マイク入力音量

            // HTTP受信用URL設定
            webVideoCtrl.HTTPPushUrl =
                "http://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio?" +
                "connect=start" +
                "&protocol=http" +
                "&mode=in" +
                "&UID=" +
                manageEncoderUid.LogOnInfo.Uid;

            // The stop URLs differ from the start URLs only in connect=stop. No audio URL in this
            // helper carries a channel or stream parameter.
            webVideoCtrl.HTTPPushStopUrl =
                "http://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio?" +
                "connect=stop" +
                "&protocol=http" +
                "&mode=in" +
                "&UID=" +
                manageEncoderUid.LogOnInfo.Uid;

            webVideoCtrl.HTTPStartSendUrl =
                "http://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio?" +
                "connect=start" +
                "&protocol=http" +
                "&mode=out" +
                "&UID=" +
                manageEncoderUid.LogOnInfo.Uid;

            webVideoCtrl.HTTPStopSendUrl =
                "http://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/audio?" +
                "connect=stop" +
                "&protocol=http" +
                "&mode=out" +
                "&UID=" +
                manageEncoderUid.LogOnInfo.Uid;

            // HTTPヘルスチェック用URL設定
            webVideoCtrl.AudioHealthCheckUrl =
                "http://" +
                _equipment.ConvertedHostName +
                "/cgi-bin/keep_alive?" +
                "mode=audio" +
                "&protocol=http" +
                "&UID=" +
                manageEncoderUid.LogOnInfo.Uid;

            // スピーカ再生用URL設定
            webVideoCtrl.HTTPSpkrUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
            APLog.Print("Nt304", Asx.FW.APLogLib.APLog.LogLevel.Information, "LiveComponent.SetWebVideoDualJPEG() End");
        }


        /// <summary>
        /// 選択されているJPEG解像度が、VGAだったら640、QVGAだったら320にして返却する
        /// </summary>
        /// <param name="resolution">選択されたJPEG解像度</param>
        /// <returns>選択されたJPEG解像度が、VGAだったら640、QVGAだったら320</returns>
        private string ChangeJpegResolution(string resolution)
        {
            // Only "QVGA" and "VGA" are recognised. Any other text, including an empty string or a
            // null value, becomes "640".
            switch (resolution)
            {
                // The match is exact and case-sensitive, so "qvga" or " VGA" becomes "640".
                case "QVGA":
                    resolution = "320";
                    break;
                case "VGA":
                    resolution = "640";
                    break;
                default:
                    // 設定エラーの場合は解像度を 640(VGA)に変換する
                    resolution = "640";
                    break;
            }
            return resolution;
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// ASR-500モニタウィンドウハンドル登録処理
        /// </summary>
        /// <param name="WindowHandle">現在のモニタのウィンドウハンドル</param>
        /// <returns>1:エラー,0:正常</returns>
        public int setASR500CurrentMonitor(IntPtr WindowHandle)
        {
            // This device has no such monitor, so the call always reports success.
            return 0;
        }

        /// <summary>
        /// ASR-500ワイド録画再生専用コントロールの取得
        /// </summary>
        /// <returns>ASR-500ワイド録画再生専用コントロール</returns>
        public IVideoActiveX getASR500MultiLiveUC()
        {
            // This device always returns null, and callers must handle that.
            return null;
        }


        /// <summary>
        /// 暗号化コントロールにキーとカメラIDで設定
        /// </summary>
        /// <param name="activeX">設定コントロール配列</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cipherKey">キー内容</param>
        public void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey)
        {
        }
    }
}
