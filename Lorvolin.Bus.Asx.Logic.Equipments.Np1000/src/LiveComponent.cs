/*
 * Runs live video for one Np1000 camera through a single WebMedia ActiveX control. StartLive logs
 * on through the shared Np1000Component. Only when logon succeeds does it pick one of four
 * property-setting helpers by the logon's delivery mode, apply decode size, buffering,
 * authentication and interpolation settings, and start the control. StopLive stops audio send and
 * live decoding, clears the image, stops the audio status check and logs off, and it also decides
 * whether the equipment's logon retry is stopped or started. The equipment object is the state
 * every call shares: its LogOnInfo supplies the ports, Uid, URLs and audio values the helpers
 * write. StartLive writes _liveLayoutType just before SetWebVideoDualJPEG reads it, so that helper
 * depends on that order.
 */
using System;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// Np1000ライブ機能クラス
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        /// <summary>ポート番号</summary>
        private const string PORT_CAMERA = "my_port";

        /// <summary>ActiveXのリトライ間隔</summary>
        public const int ActiveXRetryTime = 10;

        /// <summary>ActiveXのリトライ回数</summary>
        public const int ActiveXRetryCount = -1;

        #region 定数

        // パーミッション制御カテゴリ定数 (音声)
        /// <summary>音声パーミッション制御カテゴリ</summary>
        private const string CATEGORY_TYPE_AUDIO = "audio";

        // パーミッション制御カテゴリ定数 (操作)
        /// <summary>操作パーミッション制御カテゴリ</summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        // デコードバッファ数
        /// <summary>デコードバッファ数</summary>
        private const int DEC_BUF = 2;

        #endregion

        #region フィールド

        /// <summary>Np1000コンポーネント</summary>
        private Np1000Component _equipment;

        /// <summary>ライブ開始時のレイアウト種別</summary>
        private AreaLayoutType _liveLayoutType;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">Np1000Component</param>
        public LiveComponent(IEquipment equipment)
        {
            // An object of any other IEquipment type makes this cast throw InvalidCastException.
            // Every later method uses _equipment directly, so the constructor fixes which camera
            // all calls act on.
            _equipment = (Np1000Component)equipment;
        }

        #region ILive メンバ

        /// <summary>
        /// ライブを開始します。
        /// </summary>
        /// <param name="activeX">映像を設定するActiveXオブジェクトの配列を渡します。</param>
        /// <param name="screenNumber">画面分割数を渡します。</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">ミューテックスオブジェクト</param>
        /// <param name="notStartSST">SST停止フラグ</param>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, bool notStartSST)
        {
            // The shared memory, area number, mutex and SST flag are not used. Only the ActiveX
            // array and split count are forwarded, so the result is whatever the two-argument
            // StartLive returns: true, or an exception from inside it.
            return StartLive(activeX, screenNumber);
        }

        /// <summary>
        /// ライブを開始します。
        /// </summary>
        /// <param name="activeX">映像を設定するActiveXオブジェクトの配列を渡します。</param>
        /// <param name="screenNumber">画面分割数を渡します。</param>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // StartLive returns true on every path that does not throw, including a failed logon,
            // which it reports through FireNetworkErrorEvent instead. The array must hold exactly
            // one control, and after a successful logon that control's AxHost is cast to
            // AxWebMedia without a check, so any other host type throws there.
            const string PROC_NAME = "LiveComponent.StartLive()";
            // Every log line in this class uses the "Np1000" source and the DEBUG3 level. The
            // start and end lines of StartLive and StopLive carry the host name.
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " Start ip=" + _equipment.HostName);

            // Environment.TickCount counts milliseconds. The difference taken at the end of the
            // method gives the time for the whole call, logon included.
            var procStartTime = Environment.TickCount;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Exactly one element is required because every setting below is applied to activeX[0]
            // only. An empty array, or one with two or more controls, throws before the status is
            // set to Updating and before any logon is tried.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // 映像を更新中に設定
            activeX[0].Status = VideoActiveXStatus.Updating;

            // StopLive starts a logon retry after a failed logon. That retry is stopped here
            // before this call logs on again itself.
            _equipment.StopLogOnRetry(); // ログオンリトライスレッド停止
            // The outcome of this logon is read from _equipment.LogOnInfo right after the call. On
            // success, that object's delivery mode, audio mode, ports, Uid, bitrate and intervals
            // drive the rest of this method and the helper it calls.
            _equipment.LogOn(); // ログオン

            // Any result other than Ok skips all control setup and the control's StartLive, and
            // goes to the error event in the else branch. The ActiveX then stays in Updating
            // status, and the method still returns true.
            if (_equipment.LogOnInfo.Result == LogOnResult.Ok)
            {
                // ログオンの結果配信方式の判別
                AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;

                #region 音声関連プロパティー設定

                // Audio is set up only when both the equipment's audio setting and the screen's
                // audio capability are on. Otherwise the else branch forces the control's
                // AudioMode to 0.
                if (_equipment.AudioSetting && activeX[0].AudioPossibleScreen)
                {
                    // モニタ画面のみ音声出力状態機能開始
                    if (activeX[0].AudioIconDisplayMonitor)
                    {
                        // Only a screen that shows the audio icon on the monitor updates the
                        // equipment's audio status here. The control's AudioMode switch further
                        // down runs for every audio-capable screen, whether or not this flag is
                        // set.
                        switch (_equipment.LogOnInfo.Delivery)
                        {
                            // 配信方式：マルチキャストの場合
                            case Delivery.Multicast:
                                // マルチキャストの場合は非排他モードしかないので、必ずスタートさせる
                                // ただし、スタートする時間を短縮するためStepで初期値を設定し、スレッド処理ではライブ中のみStepを入力しないようにする
                                _equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.Initial;
                                _equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;
                                _equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                break;

                            // 配信方式：自動ユニキャスト・手動ユニキャスト・自動ユニキャスト2の場合
                            case Delivery.AutoUnicast:
                            // ManualUnicast and AutoUnicast2 fall through to the same handling as
                            // AutoUnicast.
                            case Delivery.ManualUnicast:
                            case Delivery.AutoUnicast2:
                                // With AudioMode Off the status is seeded directly, as in the
                                // multicast case. Any other audio mode starts the equipment's
                                // audio status check instead, which StopLive later stops through
                                // StopAudioStatus.
                                if (_equipment.LogOnInfo.AudioMode == AudioMode.Off)
                                {
                                    // 常時オフの場合は、必ずスタートさせる
                                    // ただし、スタートする時間を短縮するためStepで初期値を設定し、スレッド処理ではライブ中のみStepを入力しないようにする
                                    _equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.Initial;
                                    _equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;
                                    _equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                }
                                else
                                {
                                    // 常時オフの場合以外は、音声出力状態チェックをスタート
                                    _equipment.StartAudioStatus();
                                }
                                break;

                            // 配信方式：デュアルJpegの場合
                            case Delivery.DualJpeg:
                                // デュアルJpegの場合は、何もしない
                                break;

                            // 配信方式：それ以外の場合
                            default:
                                // Delivery values not listed leave the equipment's audio status
                                // untouched.
                                break;
                        }
                    }

                    // The equipment's audio mode is reduced to the control's two values. Auto and
                    // the two handstanding modes give 1; Off, Monitor and any unknown value give
                    // 0. For example, a logon that reports Monitor still yields control AudioMode
                    // 0, even though audio is enabled.
                    switch (_equipment.LogOnInfo.AudioMode)
                    {
                        case AudioMode.Off:     //0
                            webVideoCtrl.AudioMode = 0;
                            break;
                        case AudioMode.Monitor: //2
                            webVideoCtrl.AudioMode = 0;
                            break;
                        case AudioMode.Auto:    //1
                        case AudioMode.Handstanding_ptt: //3
                        case AudioMode.Handstanding_call: //4
                            webVideoCtrl.AudioMode = 1;
                            break;
                        default:
                            webVideoCtrl.AudioMode = 0;
                            break;
                    }
                }
                else
                {
                    // Without the equipment audio setting or the screen's audio capability, the
                    // control always runs with AudioMode 0, whatever the logon reported.
                    webVideoCtrl.AudioMode = 0;
                }

                #endregion

                // カメラインターネットモードを取得する。
                var cameraInternetModeNum =
                    ConstantManager.Instance.GetAsInt("CameraInternetmode");
                // 端末配信方式の設定
                switch (_equipment.LogOnInfo.Delivery)
                {
                    // マルチキャストの場合
                    case Delivery.Multicast:
                        // Only the listed delivery modes call a setter. AutoUnicast2 shares the
                        // auto-unicast setter. Any other value sets no delivery-specific
                        // properties on the control before StartLive.
                        SetWebVideoMulticast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        break;

                    // 自動ユニキャストの場合
                    case Delivery.AutoUnicast:
                    case Delivery.AutoUnicast2:
                        // cameraInternetModeNum is read before this switch, but only the
                        // auto-unicast helper uses it, to choose between line-type and RTP
                        // transmission. AutoUnicast2 reaches the same helper with the same value.
                        SetWebVideoAutoUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel,
                                               cameraInternetModeNum);
                        break;

                    // 手動ユニキャストの場合
                    case Delivery.ManualUnicast:
                        SetWebVideoManualUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        break;

                    // デュアルJpegの場合
                    case Delivery.DualJpeg:
                        // The layout is stored before SetWebVideoDualJPEG runs because that helper
                        // reads _liveLayoutType, not the ActiveX. It uses the field to choose 640
                        // or 320 for Auto resolution when the split count is above 6 and is not
                        // one of the square grids. The field is written only on this path, so
                        // other delivery modes leave the previous value in place.
                        _liveLayoutType = activeX[0].LayoutType;
                        // screenNumber is passed so the JPEG resolution and the frame-rate
                        // calculation can follow the split count.
                        SetWebVideoDualJPEG(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, screenNumber);
                        break;
                }

                #region DotByDotを設定する。
                //条件：DotByDot_PanelNumberにスクリーン数が一定の数以上のみDotByDot実施。

                if (activeX[0].DotByDotMode == 1 &&
                    ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                {
                    // DotByDot applies only when the ActiveX DotByDotMode is 1 and the split count
                    // does not exceed the DotByDot_PanelNumber constant. dotByDotSize is then read
                    // from a per-layout constant key and mapped further down to a decode width and
                    // height.
                    int dotByDotSize;
                    // The key depends on the split count and, for some counts, on the quoridor
                    // type or on whether the layout is Large1. For example, 2 splits with Vertical
                    // read DotByDot_2v, and any other quoridor type reads DotByDot_2h. A count
                    // with no case, such as 8, gives 0, which clears the decode size.
                    switch (screenNumber)
                    {
                        case 1:
                            dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_1");
                            break;
                        case 2:
                            if(activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_2v");
                            }
                            else
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_2h");
                            }
                            break;
                        case 4:
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_4v");
                            }
                            else
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_4");
                            }
                            break;
                        case 5:
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_5v");
                            }
                            else
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_5h");
                            }
                            break;
                        case 6:
                            // For 6 splits, Free and any unlisted quoridor type share the plain
                            // DotByDot_6 key.
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Vertical:
                                    dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_6v");
                                    break;
                                case AreaQuoridorType.Horizontal:
                                    dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_6h");
                                    break;
                                case AreaQuoridorType.Free:
                                default:
                                    dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_6");
                                    break;
                            }
                            break;
                        case 9:
                            dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_9");
                            break;
                        case 16:
                            dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_16");
                            break;
                        case 25:
                            dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_25");
                            break;
                        case 36:
                            dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_36");
                            break;
                        case 49:
                            dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_49");
                            break;
                        case 64:
                            dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_64");
                            break;
                        // For 3 splits, Vertical takes precedence over the layout, so a vertical
                        // Large1 layout still reads DotByDot_3v. Only non-vertical layouts are
                        // split into Large1, which reads 3l, and the rest, which read 3s.
                        case 3:
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_3v");
                            }
                            else
                            if (activeX[0].LayoutType == AreaLayoutType.Large1)
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_3l");
                            }
                            else
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_3s");
                            }
                            break;
                        // For 7 splits the layout type matters only when the quoridor type is Free
                        // or unlisted. Vertical and Horizontal have their own keys whatever the
                        // layout.
                        case 7:
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Vertical:
                                    dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_7v");
                                    break;
                                case AreaQuoridorType.Horizontal:
                                    dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_7h");
                                    break;
                                case AreaQuoridorType.Free:
                                default:
                                    if (activeX[0].LayoutType == AreaLayoutType.Large1)
                                    {
                                        dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_7l");
                                    }
                                    else
                                    {
                                        dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_7s");
                                    }
                                    break;
                            }
                            break;
                        // For 10 and 13 splits only the layout type is checked, so the quoridor
                        // type has no effect on the key.
                        case 10:
                            if (activeX[0].LayoutType == AreaLayoutType.Large1)
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_10l");
                            }
                            else
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_10s");
                            }
                            break;
                        case 13:
                            if (activeX[0].LayoutType == AreaLayoutType.Large1)
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_13l");
                            }
                            else
                            {
                                dotByDotSize = ConstantManager.Instance.GetAsInt("DotByDot_13s");
                            }
                            break;
                        default:
                            dotByDotSize = 0;
                            break;
                    }

                    // The configured size is treated as a width. Only 1920, 1280, 640 and 320
                    // produce a decode size; any other value, 0 included, sets both dimensions to
                    // 0. For example, 1280 with a Vertical quoridor gives 1280x1920, and any other
                    // quoridor gives 1280x960.
                    switch (dotByDotSize)
                    {
                        case 0:
                            webVideoCtrl.MPEG4DecWidth = 0;
                            webVideoCtrl.MPEG4DecHeight = 0;
                            break;
                        case 1920:
                            // For 1920 the height follows the quoridor type. Horizontal and Free
                            // give 1920x1280, Vertical gives 1920x1920, and any other value falls
                            // back to 0x0.
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Horizontal:
                                case AreaQuoridorType.Free:
                                    webVideoCtrl.MPEG4DecWidth = 1920;
                                    webVideoCtrl.MPEG4DecHeight = 1280;
                                    break;

                                case AreaQuoridorType.Vertical:
                                    webVideoCtrl.MPEG4DecWidth = 1920;
                                    webVideoCtrl.MPEG4DecHeight = 1920;
                                    break;

                                default:
                                    webVideoCtrl.MPEG4DecWidth = 0;
                                    webVideoCtrl.MPEG4DecHeight = 0;
                                    break;
                            }
                            break;
                        case 1280:
                            if (activeX[0].QuoridorType == AreaQuoridorType.Vertical)
                            {
                                webVideoCtrl.MPEG4DecWidth = 1280;
                                webVideoCtrl.MPEG4DecHeight = 1920;
                            }
                            else
                            {
                                webVideoCtrl.MPEG4DecWidth = 1280;
                                webVideoCtrl.MPEG4DecHeight = 960;
                            }
                            break;

                        case 640:
                            webVideoCtrl.MPEG4DecWidth = 640;
                            webVideoCtrl.MPEG4DecHeight = 480;
                            break;

                        case 320:
                            webVideoCtrl.MPEG4DecWidth = 320;
                            webVideoCtrl.MPEG4DecHeight = 240;
                            break;
                        default:
                            webVideoCtrl.MPEG4DecWidth = 0;
                            webVideoCtrl.MPEG4DecHeight = 0;
                            break;
                    }
                    // DotByDotView(1) is called after the decode size is set, even when that size
                    // ended up as 0x0.
                    webVideoCtrl.DotByDotView(1);
                }
                else
                {
                    // Without DotByDot the decode size is reset to 0x0, except at 25 or more
                    // splits, where 320x240 is used. For example, 16 splits keep 0x0 and 36 splits
                    // get 320x240.
                    webVideoCtrl.MPEG4DecWidth = 0;
                    webVideoCtrl.MPEG4DecHeight = 0;
                    if (screenNumber >= 25)
                    {
                        webVideoCtrl.MPEG4DecWidth = 320;
                        webVideoCtrl.MPEG4DecHeight = 240;
                    }
                    webVideoCtrl.DotByDotView(0);
                    //javascript側で画面リサイズを行うので、ElectronicZoomをリセットしておく。
                    webVideoCtrl.EleZoom = 1;
                }

                #endregion

                // 認証情報設定
                if (string.IsNullOrEmpty(_equipment.UserName))
                {
                    // A null or empty user name sends empty credentials with authentication type
                    // 0, and the stored password is not decoded at all.
                    webVideoCtrl.SetUserAuth(string.Empty, string.Empty, 0);
                }
                else
                {
                    // The stored password goes through SecureStringConverter.Decode only to be
                    // handed to the control. It is passed together with the authentication value
                    // converted by the equipment.
                    webVideoCtrl.SetUserAuth(_equipment.UserName, SecureStringConverter.Decode(_equipment.Password), _equipment.ConvertAuthentication(_equipment.Authentication));
                }

                #region 通常のMPEG4か高速モードかを設定する。

                // Without PCMOR, the decode mode is computed from the split count, the logon
                // resolution, the layout and the quoridor type. With PCMOR enabled, it depends
                // only on the PCMOR component's frame-rate setting: 1 selects mode 2 and any other
                // value selects mode 0.
                if (!activeX[0].PcMorEnable)
                {
                    webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForCamera(screenNumber, _equipment.LogOnInfo.Resolution, activeX[0].LayoutType,
                        activeX[0].QuoridorType);
                }
                else if (PCMORComponent.Instance.PcMorFrameRate == 1)
                {
                    webVideoCtrl.MPEG4DecMode = 2; // 高速モード
                }
                else
                {
                    webVideoCtrl.MPEG4DecMode = 0; //通常モード
                }

                #endregion

                // レコーダータイプを普通のカメラにする
                webVideoCtrl.RecorderType = 0;

                // Fluctuation buffering is considered only for 16 splits or fewer. Above that, and
                // whenever the control's MPEG4FluctionCtrl is not 1, the decode buffer count is
                // DEC_BUF and the receive wait is 0.
                if (screenNumber <= 16)
                {

                    // MPEG4FluctionCtrl is read from the control itself, so its current value
                    // there, not a configuration key, decides which buffering path runs.
                    if (webVideoCtrl.MPEG4FluctionCtrl == 1)
                    {
                        // The buffer count is read per split count; for example, 4 splits read
                        // MPEG4FluctionBuffer_4. The constant table therefore needs a key for each
                        // split count that can reach this branch.
                        string keyName = "MPEG4FluctionBuffer_" + screenNumber.ToString();
                        webVideoCtrl.DecodeBufferCount = ConstantManager.Instance.GetAsInt(keyName);
                        //レシーブバッファを使用するのは、Internetモード時のみ
                        if (_equipment.InternetModeSetting)
                        {
                            // Receive buffering time applies only when the equipment's
                            // internet-mode setting is on. Otherwise the wait stays 0, even with
                            // fluctuation control active.
                            webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("ReceiveBufferTime");
                        }
                        else
                        {
                            webVideoCtrl.ReceiveWaitTime = 0;
                        }
                    }
                    else
                    {
                        webVideoCtrl.DecodeBufferCount = DEC_BUF;
                        webVideoCtrl.ReceiveWaitTime = 0;
                    }
                }
                else
                {
                    webVideoCtrl.DecodeBufferCount = DEC_BUF;
                    webVideoCtrl.ReceiveWaitTime = 0;
                }

                //半調モードを設定する。
                if (activeX[0].HalfTone == 1)
                {
                    // HalfTone 1 selects interpolation mode 5. Any other value, 0 included, uses
                    // mode 0.
                    webVideoCtrl.InterpolationMode = 5;
                }
                else
                {
                    webVideoCtrl.InterpolationMode = 0;
                }

                // The control's StartLive is timed on its own so its duration can be logged apart
                // from the logon and setup.
                APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " webVideoCtrl.StartLive() Start");
                var webVideoCtrlStartTime = Environment.TickCount;
                // The UDP port is sampled before and after the control's StartLive. If the value
                // changes, RandomUdpPort is told the port now in use; if it stays the same,
                // nothing is registered.
                int before = webVideoCtrl.UDPPort;
                webVideoCtrl.StartLive();
                int after = webVideoCtrl.UDPPort;

                //UDPポートの取得失敗時の処理確認およびレアケース考慮で 念のための確認
                if (before != after)
                {
                    /*現在のポートを登録*/
                    RandomUdpPort.SetCurPort(after);
                }
                var webVideoCtrlEndTime = Environment.TickCount;
                // The TickCount difference is the number of milliseconds spent inside the
                // control's StartLive alone.
                webVideoCtrlEndTime = webVideoCtrlEndTime - webVideoCtrlStartTime;
                APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " webVideoCtrl.StartLive() End time=" + webVideoCtrlEndTime.ToString());

                // The health-check state is set to Live right after the control starts, whether or
                // not the UDP port changed.
                _equipment.HealthCheckResult = HealthCheckStatus.Live;  // ヘルスチェック状態セット

                // Camera operation (VMD and drag zoom) is handled only for a single-screen layout.
                // Multi-screen layouts leave VmdEnable, DragZoomEnable and the VMD area pattern as
                // they were.
                if (1 == screenNumber)
                {
                    // The "control" permission category gates all operation settings. Without it,
                    // and also when neither a listed catalog name nor fixed electronic zoom on the
                    // NS lineup matches, none of the operation properties change.
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                    {
                        // NS-202AかNS95x、または固定電子ズーム有効かつNSラインナップの場合
                        if (_equipment.EquipmentType.CatalogName == "IND_NS202A" ||
                            _equipment.EquipmentType.CatalogName == "IND_NS950" ||
                            _equipment.EquipmentType.CatalogName == "NS202A" ||
                            _equipment.EquipmentType.CatalogName == "NS95x" ||
                            (activeX[0].FixedEleZoomEnable &&
                             ConstantManager.Lineup == ConstantManager.LineupType.NS
                        ))
                        {
                            //モニタエリア/シーケンスエリアの場合、操作不可

                            if (activeX[0].Monitor == 0 || 
                                ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0)
                            {
                                // Operation is enabled only when the area is not a monitor area
                                // (or LiveMonitorPTZEnable is non-zero), the area is not a
                                // sequence, and the lineup is NS, or ASM with ASM20PTZEnable
                                // non-zero. Each failing check logs and disables both VMD and drag
                                // zoom.
                                if (!activeX[0].Sequence)
                                {
                                    if (ConstantManager.Lineup == ConstantManager.LineupType.NS ||
                                        // プロダクトがASM20の場合でASM20PTZの有効フラグが有効の場合
                                        (ConstantManager.Lineup == ConstantManager.LineupType.ASM && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                                    {
                                        // パーミッション処理
                                        // 操作
                                        APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " カメラ操作可能");
                                        // Enabling pairs VmdEnable 1 on the control with
                                        // DragZoomEnable on the ActiveX wrapper, and every
                                        // disabling branch sets both back together.
                                        webVideoCtrl.VmdEnable = 1;
                                        activeX[0].DragZoomEnable = true;
                                    }
                                    else
                                    {
                                        APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " カメラ操作不可");
                                        webVideoCtrl.VmdEnable = 0;
                                        activeX[0].DragZoomEnable = false;
                                    }
                                }
                                else
                                {
                                    APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " カメラ操作不可");
                                    webVideoCtrl.VmdEnable = 0;
                                    activeX[0].DragZoomEnable = false;
                                }
                            }
                            else
                            {
                                APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " カメラ操作不可");
                                webVideoCtrl.VmdEnable = 0;
                                activeX[0].DragZoomEnable = false;
                            }
                            // The VMD area pattern is reset on every path that passes the catalog
                            // check, whether operation ended up enabled or not.
                            webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);//パターンの初期化処理
                        }
                    }
                }
            }
            else
            {
                // The failed result is logged and passed with FailedLogOn to the network error
                // event. No helper runs and the control is not started, so a later StopLive with
                // FailedLogOn is what starts the retry.
                APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " ★ログイン失敗=" + _equipment.LogOnInfo.Result.ToString());

                // ログオン結果が成功以外の場合、エラーページ表示
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.FailedLogOn, _equipment.LogOnInfo.Result);
            }

            // procStartTime is reused to hold the elapsed milliseconds for the whole call.
            procStartTime = Environment.TickCount - procStartTime;
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " End ip=" + _equipment.HostName + ", time=" + procStartTime.ToString());

            // true is returned even after a failed logon, so callers learn of that failure only
            // through the network error event.
            return true;
        }

        /// <summary>
        /// ライブを停止します。
        /// </summary>
        /// <param name="activeX">映像を設定するActiveXオブジェクトの配列を渡します。</param>
        /// <param name="networkErrorStatus">ネットワークエラーの状態を渡します。</param>
        /// <param name="shareMemName">共有メモリ名</param>
        /// <param name="procNo">プロセス番号</param>
        /// <param name="memMutex">ミューテックスオブジェクト</param>
        /// <param name="statusReset">ステータスリセットフラグ</param>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, bool statusReset)
        {
            // Only the ActiveX array and error status are forwarded. The shared memory name,
            // process number, mutex and statusReset flag have no effect.
            return StopLive(activeX, networkErrorStatus);
        }

        /// <summary>
        /// ライブを停止します。
        /// </summary>
        /// <param name="activeX">映像を設定するActiveXオブジェクトの配列を渡します。</param>
        /// <param name="networkErrorStatus">ネットワークエラーの状態を渡します。</param>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // StopLive needs the same single-element array as StartLive and returns true on every
            // path that does not throw. Its order is: settle the logon retry, mark the screen
            // stopped, stop audio send and live, disable VMD, clear the image, stop the audio
            // status check, then log off.
            const string PROC_NAME = "LiveComponent.StopLive()";
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());

            var procStartTime = Environment.TickCount;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // As in StartLive, an empty or multi-element array throws before any retry or control
            // state is changed.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // ログオン失敗以外の場合
            if (networkErrorStatus != NetworkErrorStatus.FailedLogOn)
            {
                // For any status other than FailedLogOn, a running logon retry is stopped.
                _equipment.StopLogOnRetry(); // ログオンリトライスレッド停止
            }
            else
            {
                // ポート番号重複以外の場合、ログオンリトライ開始
                if (_equipment.LogOnInfo.Result != LogOnResult.PortCompositeError)
                {
                    // For FailedLogOn, the retry is started with the last logon result. A
                    // PortCompositeError result starts no retry, and this branch does not stop one
                    // either.
                    _equipment.StartLogOnRetry(_equipment.LogOnInfo.Result);
                }
            }

            // The status becomes Stopped before the control is touched, also after a failed logon
            // where StartLive never started the control.
            activeX[0].Status = VideoActiveXStatus.Stopped; // 映像の停止中を設定

            // The cast throws when AxHost is not an AxWebMedia.
            AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;

            // StopSend is called before the control's StopLive, so audio sending is stopped first.
            webVideoCtrl.StopSend(); // 音声送信の停止

            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " webVideoCtrl.StopLive() Start");
            var webVideoCtrlStartTime = Environment.TickCount;
            // The time spent in the control's StopLive is logged separately from the total for the
            // call.
            webVideoCtrl.StopLive();
            var webVideoCtrlEndTime = Environment.TickCount;
            webVideoCtrlEndTime = webVideoCtrlEndTime - webVideoCtrlStartTime;
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " webVideoCtrl.StopLive() End time=" + webVideoCtrlEndTime.ToString());

            // VMD is turned off on every stop, which undoes an enable done for single-screen
            // operation in StartLive.
            webVideoCtrl.VmdEnable = 0;  // ビデオモーションディテクションOFF

            webVideoCtrl.ClearImage();    // 画面クリア

            // This stops the audio status check that StartLive starts for unicast delivery when
            // audio mode is not Off. It is called on every stop, whether or not that check was
            // started.
            _equipment.StopAudioStatus(); // 音声出力状態チェックスレッド停止

            // Logoff comes last. After a failed logon it still runs, right after the retry started
            // above.
            _equipment.LogOff(); // ログオフ

            procStartTime = Environment.TickCount - procStartTime;
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " End ip=" + _equipment.HostName + ", time=" + procStartTime.ToString());

            return true;
        }

        /// <summary>
        /// ヘルスチェック状態セット
        /// </summary>
        /// <param name="HealthCheckResult">ヘルスチェック状態</param>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, "LiveComponent.HealthCheckStatusSet()");
            // Only stores the given state on the equipment. StartLive sets the same field to Live
            // once the control starts.
            _equipment.HealthCheckResult = HealthCheckResult;
        }

        /// <summary>
        /// WEBVideoCtrlのプロパティ（マルチキャスト用）を設定します。
        /// </summary>
        /// <param name="webVideoCtrl">WEBVideoCtrl</param>
        /// <param name="mute">ミュートレベル</param>
        /// <param name="volume">音量レベル</param>
        private void SetWebVideoMulticast(AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Writes every property the control needs for multicast delivery, taken from the
            // equipment and its LogOnInfo; StartLive starts the control afterwards. Unlike the
            // unicast helpers it sets MultiCastMode to MultiCast and MultiCastAddr from the logon,
            // and it sets no FixUDPPort. It assigns DstUDPPort once, for audio send.
            const string PROC_NAME = "LiveComponent.SetWebVideoMulticast()";
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " Start");

            // アクセス方式（UDP）
            webVideoCtrl.AccessType = (int)CSConstants.AccessType.UDP;

            //プロキシの設定
            if (_equipment.ProxySetting)
            {
                // With a proxy, the UDP access type set just above is overwritten with TCP
                // tunneling, so UDP is used only when no proxy is configured.
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                // アクセス方式（TCP）
                webVideoCtrl.AccessType = (int)CSConstants.AccessType.TCPTunneling;
            }

            webVideoCtrl.ImageFormat = 1; // 映像の表示形式
            webVideoCtrl.RateEstimateMode = 0; // レート適応制御
            // HttpPort comes from the equipment, while the video and audio UDP ports and the send
            // port below come from the logon result.
            webVideoCtrl.HttpPort = _equipment.HttpPort; // カメラのポート番号
            webVideoCtrl.RetryCount = ActiveXRetryCount; // リトライ回数
            // ActiveXRetryTime is also written to HttpTimeout and MicrophoneVolume further down,
            // so changing that constant changes all three properties.
            webVideoCtrl.RetryTime = ActiveXRetryTime; // リトライ間隔

            // 伝送方式（RTP）
            webVideoCtrl.TransMethod = (int)CSConstants.TransMethod.RTP;

            // 復号時の表示方式（拡大モード）　なにもしない
            webVideoCtrl.ShowMode = (int)CSConstants.ShowMode.DoNotNothing;

            // マルチキャスト中継（あり）
            webVideoCtrl.MultiCastMode = (int)CSConstants.MultiCastMode.MultiCast;

            // マルチキャストアドレス
            webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;

            // ローカルポート番号
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;

            // 映像再生上限フレームレート(0=null)
            webVideoCtrl.MaxViewRate = 0;

            // モバイルアクセスモードの切替（実行しない）:基本的に、ViewerManagerで先にStopするため、ここは0固定を設定しとく。
            webVideoCtrl.MPEG4ViewMode = 0;

            // ネットワークで用いるポート名称
            webVideoCtrl.MyPortString = PORT_CAMERA;

            // WEBサーバー(カメラ)への接続完了までの制限時間
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // カメラ制御アドレス
            webVideoCtrl.MPEG4Url = "http://" + _equipment.ConvertedHostName + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;
            // The start and stop URLs differ only in connect=start versus connect=stop, and both
            // carry the logon Uid. A Uid from the current logon must therefore exist before this
            // helper runs.
            webVideoCtrl.MPEG4StopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;

            // カメラのヘルスチェックURL
            webVideoCtrl.HealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;

            // ヘルスチェック時間(秒指定)
            webVideoCtrl.HealthCheckTime = 30;

            // 映像音声　ライブ受信音声フォーマット（大容量の為常時、PCM方式）
            webVideoCtrl.VoiceFormat = (int)CSConstants.VoiceFormat.PCM;

            // 音声受信画質
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;

            // 音声送信画質
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;

            // 音声の配信方式（RTP）
            webVideoCtrl.AudioTransMethod = (int)CSConstants.AudioTransMethod.RTPANDRTSP;

            // 音声の送信方式（RTP）
            webVideoCtrl.AudioTransSendMethod = (int)CSConstants.AudioTransMethod.RTPANDRTSP;

            // 音声受信ローカルポート番号
            webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;

            // 音声送信先ポート
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;

            // 音声送信先ホスト
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;

            // ミュート状態
            webVideoCtrl.Mute = mute;

            // 音量
            webVideoCtrl.Volume = volume;

            // 音声誤り抑圧モード(1=わずかにミュートする)
            webVideoCtrl.ErrorConcealment = (int)CSConstants.AudioErrorConcealment.Mute;

            // 受信音声バッファ長
            webVideoCtrl.VoiceBuffer = 500;

            // 音声スレッドのインターバル（受信）（反映するまでに5回StartLive動かすこと）
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;

            // 音声スレッドのインターバル（送信）（反映するまでに5回StartLive動かすこと）
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            // The send start and stop URLs built below append AudioMyPortString and DstUDPPort,
            // both read back from the control after being set above. For example, with OutPort
            // 5000 the query ends in &my_port=5000.
            webVideoCtrl.VoiceSendFormat = (int)CSConstants.VoiceFormat.PCM;    //音声送信フォーマットは常時、PCM形式

            // マイク感度調整
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            // コマンド送信port
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;

            // RTSPurl（音声受信用）
            webVideoCtrl.RTPUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid;

            // RTSPurl（音声受信停止用）
            webVideoCtrl.RTPStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid;

            // RTSPurl（音声送信用）
            webVideoCtrl.RTPStartSendUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;

            // RTSPurl（音声送信停止用）
            webVideoCtrl.RTPStopSendUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;

            // 音声側ヘルスチェックURL
            webVideoCtrl.AudioHealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;

            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " End");
        }

        /// <summary>
        /// WEBVideoCtrlのプロパティ（自動ユニキャスト用）を設定します。
        /// </summary>
        /// <param name="webVideoCtrl">WEBVideoCtrl</param>
        /// <param name="mute">ミュートレベル</param>
        /// <param name="volume">音量レベル</param>
        /// <param name="cameraInternetModeNum">カメラインターネットモードの値</param>
        private void SetWebVideoAutoUnicast(AxWebMedia webVideoCtrl, int mute, int volume, int cameraInternetModeNum)
        {
            // Sets the same properties as the manual unicast helper with two differences. The
            // transmission method can switch to line type with RTSP host and path, and FixUDPPort
            // is Change here but NotChange there. DstUDPPort is assigned twice from the same
            // OutPort value.
            const string PROC_NAME = "LiveComponent.SetWebVideoAutoUnicast()";
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " Start");

            // アクセス方式（UDP）
            webVideoCtrl.AccessType = (int)CSConstants.AccessType.UDP;

            //プロキシの設定
            if (_equipment.ProxySetting)
            {
                // With a proxy, the access type becomes TCP tunneling, replacing the UDP value set
                // just before.
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                // アクセス方式（TCP）
                webVideoCtrl.AccessType = (int)CSConstants.AccessType.TCPTunneling;
            }

            webVideoCtrl.ImageFormat = 1; // 映像の表示形式
            webVideoCtrl.RateEstimateMode = 0; // レート適応制御
            webVideoCtrl.HttpPort = _equipment.HttpPort; // カメラのポート番号
            webVideoCtrl.RetryCount = ActiveXRetryCount; // リトライ回数
            webVideoCtrl.RetryTime = ActiveXRetryTime; // リトライ間隔

            // 伝送方式
            // カメラインターネットモードが有効かつカメラ側の設定も有効の場合は、RTSPで接続する
            if (cameraInternetModeNum == (int)CSConstants.CameraInternetMode.INTERNET_ON
                && _equipment.CameraInternetModeSetting == "True")
            {
                // Line-type transmission is chosen only when the global camera internet mode
                // equals INTERNET_ON and the equipment's setting is exactly the string "True". Any
                // other string, lower-case "true" included, keeps RTP. RTSPDstHost and
                // RTSPPathName are set only in this branch.
                webVideoCtrl.TransMethod = (int)CSConstants.TransMethod.LineType;
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;    //外線モード接続に使用するRTSPDstHost
                webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
            }
            else
            {
                // 伝送方式（RTP）
                webVideoCtrl.TransMethod = (int)CSConstants.TransMethod.RTP;
            }

            // 復号時の表示方式（拡大モード）なにもしない
            webVideoCtrl.ShowMode = (int)CSConstants.ShowMode.DoNotNothing;
            // マルチキャスト中継（なし）
            webVideoCtrl.MultiCastMode = (int)CSConstants.MultiCastMode.UniCast;
            // ローカルポート番号
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            // UDPポート番号（配信サーバー）
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            // ネットワーク上で用いるポート名称
            webVideoCtrl.MyPortString = PORT_CAMERA;
            // 再送パケットの送信先ポート番号制御（変更する）
            webVideoCtrl.FixUDPPort = (int)CSConstants.FixUDPPort.Change;
            // 映像再生上限フレームレート(0=null)
            webVideoCtrl.MaxViewRate = 0;
            // モバイルアクセスモードの切替（実行しない）:基本的に、ViewerManagerで先にStopするため、ここは0固定を設定しとく。
            webVideoCtrl.MPEG4ViewMode = 0;
            // WEBサーバー(カメラ)への接続完了までの制限時間
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;
            // カメラ制御URL
            webVideoCtrl.MPEG4Url = "http://" + _equipment.ConvertedHostName + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;
            // The video start, stop and health-check URLs use protocol=rtp even when line-type
            // transmission was chosen above.
            webVideoCtrl.MPEG4StopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;
            // カメラのヘルスチェックURL
            webVideoCtrl.HealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;
            // ヘルスチェック時間(秒指定)
            webVideoCtrl.HealthCheckTime = 30;
            // 映像音声　ライブ受信音声フォーマット(大容量の為常時PCM)
            webVideoCtrl.VoiceFormat = (int)CSConstants.VoiceFormat.PCM;
            // 音声受信画質
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            // 音声送信画質
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            // 音声の配信方式（RTP）
            webVideoCtrl.AudioTransMethod = (int)CSConstants.AudioTransMethod.RTPANDRTSP;
            // 音声の送信方式（RTP）
            webVideoCtrl.AudioTransSendMethod = (int)CSConstants.AudioTransMethod.RTPANDRTSP;
            // 音声受信ローカルポート番号
            webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
            // 音声送信先ポート
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            // 音声送信先ホスト
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;
            // ミュート状態
            webVideoCtrl.Mute = mute;
            // 音量
            webVideoCtrl.Volume = volume;
            // 音声誤り抑圧モード(1=わずかにミュートする)
            webVideoCtrl.ErrorConcealment = (int)CSConstants.AudioErrorConcealment.Mute;
            // 受信音声バッファ長
            webVideoCtrl.VoiceBuffer = 500;
            // 音声スレッドのインターバル（受信）（反映するまでに5回StartLive動かすこと）
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            // 音声スレッドのインターバル（送信）（反映するまでに5回StartLive動かすこと）
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            // 音声送信フォーマット(大容量の為常時PCM)
            webVideoCtrl.VoiceSendFormat = (int)CSConstants.VoiceFormat.PCM;
            // マイク感度調整
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            // コマンド送信port
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            // RTSPurl（音声受信用）
            webVideoCtrl.RTPUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid;
            // RTSPurl（音声受信停止用）
            webVideoCtrl.RTPStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid;
            // RTSPurl（音声送信用）
            webVideoCtrl.RTPStartSendUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;
            // RTSPurl（音声送信停止用）
            webVideoCtrl.RTPStopSendUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;
            // 音声側ヘルスチェックURL
            webVideoCtrl.AudioHealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;

            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " End");
        }

        /// <summary>
        /// WEBVideoCtrlのプロパティ（手動ユニキャスト用）を設定します。
        /// </summary>
        /// <param name="webVideoCtrl">WEBVideoCtrl</param>
        /// <param name="mute">ミュートレベル</param>
        /// <param name="volume">音量レベル</param>
        private void SetWebVideoManualUnicast(AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Transmission is always RTP and FixUDPPort is NotChange; these two settings set it
            // apart from the auto-unicast setup. All other properties, the URLs and the audio send
            // query included, are built the same way from the equipment and LogOnInfo.
            const string PROC_NAME = "LiveComponent.SetWebVideoManualUnicast()";
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " Start");

            // アクセス方式（UDP）
            webVideoCtrl.AccessType = (int)CSConstants.AccessType.UDP;

            //プロキシの設定
            if (_equipment.ProxySetting)
            {
                // As in the other helpers, a configured proxy switches the access type to TCP
                // tunneling.
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                // アクセス方式（TCP）
                webVideoCtrl.AccessType = (int)CSConstants.AccessType.TCPTunneling;
            }

            webVideoCtrl.ImageFormat = 1; // 映像の表示形式
            webVideoCtrl.RateEstimateMode = 0; // レート適応制御
            webVideoCtrl.HttpPort = _equipment.HttpPort; // カメラのポート番号
            webVideoCtrl.RetryCount = ActiveXRetryCount; // リトライ回数
            webVideoCtrl.RetryTime = ActiveXRetryTime; // リトライ間隔

            // 伝送方式（RTP）
            webVideoCtrl.TransMethod = (int)CSConstants.TransMethod.RTP;

            // 復号時の表示方式（拡大モード）　なにもしない
            webVideoCtrl.ShowMode = (int)CSConstants.ShowMode.DoNotNothing;

            // マルチキャスト中継（なし）
            webVideoCtrl.MultiCastMode = (int)CSConstants.MultiCastMode.UniCast;

            // ローカルポート番号
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;

            // UDPポート番号（配信サーバー）
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;

            // ネットワーク上で用いるポート名称
            webVideoCtrl.MyPortString = PORT_CAMERA;

            // 再送パケットの送信先ポート番号制御（変更しない）
            webVideoCtrl.FixUDPPort = (int)CSConstants.FixUDPPort.NotChange;

            // 映像再生上限フレームレート(0=null)
            webVideoCtrl.MaxViewRate = 0;

            // モバイルアクセスモードの切替（実行しない）:基本的に、ViewerManagerで先にStopするため、ここは0固定を設定しとく。
            webVideoCtrl.MPEG4ViewMode = 0;

            // WEBサーバー(カメラ)への接続完了までの制限時間
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // カメラ制御アドレス
            webVideoCtrl.MPEG4Url = "http://" + _equipment.ConvertedHostName + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.MPEG4StopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;

            // カメラのヘルスチェックURL
            webVideoCtrl.HealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;

            // ヘルスチェック時間(秒指定)
            webVideoCtrl.HealthCheckTime = 30;

            // 映像音声　ライブ受信音声フォーマット（大容量の為常時、PCM方式）
            webVideoCtrl.VoiceFormat = (int)CSConstants.VoiceFormat.PCM;

            // 音声受信画質
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;

            // 音声送信画質
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;

            // 音声の配信方式（RTP）
            webVideoCtrl.AudioTransMethod = (int)CSConstants.AudioTransMethod.RTPANDRTSP;

            // 音声の送信方式（RTP）
            webVideoCtrl.AudioTransSendMethod = (int)CSConstants.AudioTransMethod.RTPANDRTSP;

            // 音声受信ローカルポート番号
            webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;

            // 音声送信先ポート
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;

            // 音声送信先ホスト
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;

            // ミュート状態
            webVideoCtrl.Mute = mute;

            // 音量
            webVideoCtrl.Volume = volume;

            // 音声誤り抑圧モード(1=わずかにミュートする)
            webVideoCtrl.ErrorConcealment = (int)CSConstants.AudioErrorConcealment.Mute;

            // 受信音声バッファ長
            webVideoCtrl.VoiceBuffer = 500;

            // 音声スレッドのインターバル（受信）（反映するまでに5回StartLive動かすこと）
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;

            // 音声スレッドのインターバル（送信）（反映するまでに5回StartLive動かすこと）
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            // 音声送信フォーマット（大容量の為常時、PCM方式）
            webVideoCtrl.VoiceSendFormat = (int)CSConstants.VoiceFormat.PCM;
            // マイク感度調整
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            // コマンド送信port
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;

            // RTSPurl（音声受信用）
            webVideoCtrl.RTPUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid;

            // RTSPurl（音声受信停止用）
            webVideoCtrl.RTPStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid;

            // RTSPurl（音声送信用）
            webVideoCtrl.RTPStartSendUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;

            // RTSPurl（音声送信停止用）
            webVideoCtrl.RTPStopSendUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;

            // 音声側ヘルスチェックURL
            webVideoCtrl.AudioHealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid;

            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " End");
        }

        /// <summary>
        /// WEBVideoCtrlのプロパティ（デュアルJpeg用）を設定します。
        /// </summary>
        /// <param name="webVideoCtrl">WEBVideoCtrl</param>
        /// <param name="mute">ミュートレベル</param>
        /// <param name="volume">音量レベル</param>
        /// <param name="screenNumber">画面分割数</param>
        private void SetWebVideoDualJPEG(AxWebMedia webVideoCtrl, int mute, int volume, int screenNumber)
        {
            // Configures the control for JPEG push over HTTP: image format 0, HTTP audio
            // transport, and a JPEG push URL whose resolution and frame rate come from the
            // equipment's JPEG settings and the split count. Unlike the other helpers it uses the
            // port name "PORT" instead of PORT_CAMERA. It sets no MPEG4 or RTP URLs, no audio UDP
            // ports and no destination host.
            const string PROC_NAME = "LiveComponent.SetWebVideoDualJPEG()";
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " Start");

            // アクセス方式（UDP）
            webVideoCtrl.AccessType = (int)CSConstants.AccessType.UDP;

            //プロキシの設定
            if (_equipment.ProxySetting)
            {
                // A configured proxy switches the access type to TCP tunneling here too.
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                // アクセス方式（TCP）
                webVideoCtrl.AccessType = (int)CSConstants.AccessType.TCPTunneling;
            }

            // 映像の表示形式（JPEG）
            webVideoCtrl.ImageFormat = 0;
            // レート適応制御（変更しない）
            webVideoCtrl.RateEstimateMode = 0;
            // カメラのポート番号
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            // リトライ回数
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            // リトライ間隔
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // 伝送方式（RTP）
            webVideoCtrl.TransMethod = (int)CSConstants.TransMethod.RTP;

            // 復号時の表示方式（拡大モード）　なにもしない
            webVideoCtrl.ShowMode = (int)CSConstants.ShowMode.DoNotNothing;

            // マルチキャスト中継（なし）
            webVideoCtrl.MultiCastMode = (int)CSConstants.MultiCastMode.UniCast;

            // ローカルポート番号
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            // ネットワーク上で用いるポート名称
            webVideoCtrl.MyPortString = "PORT";
            // 再送パケットの送信先ポート番号制御（変更する）
            webVideoCtrl.FixUDPPort = (int)CSConstants.FixUDPPort.Change;

            // WEBサーバー(カメラ)への接続完了までの制限時間
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // 解像度を取得し、解像度に応じて配信フレームレートを計算して、配信フレームレートと解像度でリンクを設定する。
            string resolution;

            // Auto resolution follows the split count. The square grids from 9 to 64 get 320,
            // counts up to 6 get 640, and other counts get 640 only when the stored layout is
            // Large1, otherwise 320. Fixed settings map HD to 1280, VGA to 640, QVGA to 320, and
            // any unknown value to 640. For example, Auto with 7 splits in a non-Large1 layout
            // yields 320.
            switch (_equipment.JpegResolution)
            {
                case ResolutionType.Auto:
                    switch (screenNumber)
                    {
                        case 9:
                        case 16:
                        case 25:
                        case 36:
                        case 49:
                        case 64:
                            resolution = "320";
                            break;
                        default:
                            if (screenNumber <= 6)
                            {
                                resolution = "640";
                            }
                            else if (_liveLayoutType == AreaLayoutType.Large1)
                            {
                                resolution = "640";
                            }
                            else
                            {
                                resolution = "320";
                            }
                            break;
                    }
                    break;
                case ResolutionType.HD:
                    resolution = "1280";
                    break;
                case ResolutionType.VGA:
                    resolution = "640";
                    break;
                case ResolutionType.QVGA:
                    resolution = "320";
                    break;
                default:
                    resolution = "640";
                    break;
            }

            // NP100Xシリーズの配信フレームレート(JPEG)を計算する。
            var np100XLiveRate =
                FrameRateCalculation.GetCameraLiveRate(screenNumber, _equipment.AllFrameRate,
                                                       int.Parse(resolution),
                                                       _equipment.JpegFrameRate);

            webVideoCtrl.MaxViewRate = 0;
            // The calculated rate is divided by 100 to give the value sent in the URL; a rate of
            // 150 becomes 1.5. The resolution string is parsed back to int for the calculation,
            // and only the fixed digit strings chosen above can reach that parse.
            var frameRate = np100XLiveRate / 100f;
            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " NP100xLiveRate=" + np100XLiveRate + "Resolution=" + resolution);
            // The frame rate is formatted with the ja-JP culture rather than the thread's current
            // culture, so the decimal separator in the URL is always a period. The resolution is
            // sent as the same string used for the rate calculation.
            webVideoCtrl.JPEGPushUrl = "http://" + _equipment.ConvertedHostName
                                        + "/cgi-bin/jpeg?connect=start&UID=" + _equipment.LogOnInfo.Uid
                                        + "&framerate=" + frameRate.ToString(new System.Globalization.CultureInfo("ja-JP")) + "&resolution=" + resolution;
            // The stop URL carries only the Uid, with no frame rate or resolution.
            webVideoCtrl.JPEGPushStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/jpeg?connect=stop&UID=" + _equipment.LogOnInfo.Uid;

            // カメラのヘルスチェックURL
            webVideoCtrl.HealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=jpeg&protocol=http&UID=" + _equipment.LogOnInfo.Uid;

            // ヘルスチェック時間(秒指定)
            webVideoCtrl.HealthCheckTime = 30;

            // 受信音声フォーマット（PCM方式）
            webVideoCtrl.VoiceFormat = (int)CSConstants.VoiceFormat.PCM;
            
            // 音声受信画質
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;

            // 音声送信画質
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;

            // 音声の配信方式（HTTP）
            webVideoCtrl.AudioTransMethod = (int)CSConstants.AudioTransMethod.HTTP;

            // 音声の送信方式（HTTP）
            webVideoCtrl.AudioTransSendMethod = (int)CSConstants.AudioTransMethod.HTTP;

            // ミュート状態
            webVideoCtrl.Mute = mute;

            // 音量
            webVideoCtrl.Volume = volume;

            // 受信音声バッファ長
            webVideoCtrl.VoiceBuffer = 500;

            // 音声スレッドのインターバル（受信）
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            // 音声スレッドのインターバル（送信）
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            // 音声送信フォーマット（大容量の為常時、PCM方式）
            webVideoCtrl.VoiceSendFormat = (int)CSConstants.VoiceFormat.PCM;
            // マイク感度調整
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            // 音声の配信URL
            webVideoCtrl.HTTPPushUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID=" + _equipment.LogOnInfo.Uid;

            // 音声配信停止URL
            webVideoCtrl.HTTPPushStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID=" + _equipment.LogOnInfo.Uid;

            // 音声送信開始URL
            webVideoCtrl.HTTPStartSendUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;

            // 音声送信停止URL
            webVideoCtrl.HTTPStopSendUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;

            // 音声側ヘルスチェックURL
            webVideoCtrl.AudioHealthCheckUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;

            // 音声送信先：スピーカー
            webVideoCtrl.HTTPSpkrUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";

            APLog.Print("Np1000", APLog.LogLevel.DEBUG3, PROC_NAME + " End");
        }

        /// <summary>
        /// カレントモニタのウィンドウハンドルを設定
        /// </summary>
        /// <param name="WindowHandle">カレントモニタのウィンドウハンドル</param>
        /// <returns>設定結果</returns>
        public int setASR500CurrentMonitor(IntPtr WindowHandle)
        {
            // Always returns 0 and does not use the handle.
            return 0;
        }

        /// <summary>
        /// 大容量マルチカメラライブUCオブジェクトの取得
        /// </summary>
        /// <returns>大容量マルチカメラライブUCオブジェクト</returns>
        public IVideoActiveX getASR500MultiLiveUC()
        {
            // Always returns null, so callers get no multi-live object from this component.
            return null;
        }

        /// <summary>
        /// 暗号化キー設定
        /// </summary>
        /// <param name="activeX">ActiveXオブジェクトの配列</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cipherKey">暗号化キー</param>
        public void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey)
        {
        }

        #endregion

        #endregion
    }
}
