/*
 * Starts and stops live video from a 4K2K camera on WebMedia ActiveX controls. StartLive logs each
 * channel on and sets the control's audio mode. It then lets one of five setters fill in ports,
 * RTSP paths and the start, stop and keep-alive URLs before the control's own StartLive runs; the
 * delivery type and the multicast auto-start memory choose the setter. StopLive tears each channel
 * down and uses the network error status to cancel or start a logon retry. Channel state is shared
 * through the equipment's EncoderChDictionary, keyed by each control's ChannelNo. For
 * independent-type equipment, the logged-on UID is also written to shared-memory slots guarded by
 * a mutex.
 */
using System;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Account;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// The only instance field is the equipment reference. StartLive, StopLive and the setters
    /// therefore all read and change the same channel info objects held by the equipment. Both
    /// public StartLive and StopLive return true unless they throw.
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        // This file compares the plain ints of EncoderChInfo and IVideoActiveX (stream 2-5, CompressType
        // image format) with these names, so here they are int constants of the same values.
        private static class StreamType
        {
            /// <summary>
            /// After maps to stream_1 and &amp;stream=1, MobilePhone to 2, Second to 3 and Third to
            /// 4. Any other value that is not None falls back to 1, in both the RTSP paths and the
            /// URL parameters.
            /// </summary>
            public const int None = (int)Equipments.StreamType.None, After = (int)Equipments.StreamType.After,
                MobilePhone = (int)Equipments.StreamType.MobilePhone, Second = (int)Equipments.StreamType.Second,
                Third = (int)Equipments.StreamType.Third;
        }

        private static class ImageFormat
        {
            /// <summary>
            /// Every setter except DualJPEG accepts only these two formats. Any other ImageFormat
            /// makes it throw ArgumentNullException named CameraImageFormatError. Nothing catches
            /// that exception in StartLive, so the remaining controls in the array are not
            /// processed.
            /// </summary>
            public const int H264 = (int)CompressType.H264, H265 = (int)CompressType.H265;
        }

        /// <summary>
        /// This is the port-mapping key given to MyPortString and AudioMyPortString. The RTP send
        /// URLs then carry it as &amp;my_port=&lt;DstUDPPort&gt;, for example &amp;my_port=5000
        /// when the logon's OutPort is 5000. DualJPEG uses PORT instead.
        /// </summary>
        private const string PORT_CAMERA = "my_port";        // ポート番号の文字列
        /// <summary>
        /// Every setter writes this to RetryTime. SetWebVideoMulticastAutoStart also writes it to
        /// MicrophoneVolume, which gives the same 10 that the other setters write as a literal.
        /// </summary>
        public const int ActiveXRetryTime = 10;				// ActiveXのリトライ間隔(秒)

        /// <summary>
        /// Every setter writes -1 to RetryCount. Logon retries are driven separately, through
        /// StopLogOnRetry and StartLogOnRetry in StartLive and StopLive.
        /// </summary>
        public const int ActiveXRetryCount = -1;			// ActiveXのリトライ回数

        /// <summary>
        /// Set once in the constructor. The host, ports, credentials, SSL and proxy settings,
        /// channel dictionary, stream mode flags and health-check result all come from it.
        /// </summary>
        private Camera4K2KComponent _equipment;               // Camera4K2K機器のインスタンス
        private const string CATEGORY_TYPE_AUDIO = "audio";             //制御権限：音声

        /// <summary>
        /// StartLive checks this permission category before it configures drag zoom, pan and tilt
        /// on a single-screen view.
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";         //制御権限：制御・再生

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器コンポーネント</param>
        public LiveComponent(IEquipment equipment){
            // The cast throws InvalidCastException unless the equipment is a Camera4K2KComponent.
            // Construction does nothing else.
            _equipment = (Camera4K2KComponent)equipment;
        }

        /// <summary>
        /// ライブタイプの映像をActiveXを使って表示する
        /// </summary>
        /// <param name="activeX">映像表示ActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>実行成功？</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // This overload passes a fresh mutex and SharedMemoryName.MAX. MAX makes the main
            // overload skip the shared-memory branch, so this mutex is never waited on and areaNo
            // 0 is never read.
            Mutex emptyMemMutex = new Mutex();
            SharedMemoryName shareMemName = SharedMemoryName.MAX;
            return StartLive(activeX, screenNumber, shareMemName, 0, emptyMemMutex,false);
        }

        /// <summary>
        /// ライブタイプの映像をActiveXを使って表示する
        /// </summary>
        /// <param name="activeX">映像表示ActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>実行成功？</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex,bool notStartSST)
        {
            // Each control is handled in turn. The stream type is resolved, any pending logon
            // retry is stopped and the logon is made. Only when the result is Ok is the control
            // configured and started. A failed logon raises DisplayStartFailed for that channel
            // and the loop moves on, so one bad camera does not stop the others.
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);
            // Start tick for the total time logged at the end. Subtracting TickCount values gives
            // the right span even when the counter wraps.
            int startTime = System.Environment.TickCount;
            if (activeX == null)
            {
                // A null array throws. An empty array only logs and returns true.
                throw new ArgumentNullException("activeX");
            }
            for (int index = 0; index < activeX.Length; index++)
            {
                // Status is set to Moving first and not changed again here, even when logon fails.
                // StopLive later sets NoDisplay.
                activeX[index].Status = VideoActiveXStatus.Moving;
                // The channel info returned here is the same object that StopLive and the setters
                // use, so anything written to it persists between calls.
                EncoderChInfo manageEncoderUid = _equipment.EncoderChDictionary[activeX[index].ChannelNo];
                // A control stream type of None keeps the stream type last stored for the channel.
                // For example, if Second is stored and the control passes None, ExecStreamType
                // becomes Second.
                if (activeX[index].StreamType != StreamType.None)
                {
                    manageEncoderUid.StreamType = activeX[index].StreamType;
                }
                activeX[index].ExecStreamType = manageEncoderUid.StreamType;

                // Any retry already running for this channel is stopped before the new logon, so
                // only this attempt decides LogOnInfo.Result below.
                _equipment.StopLogOnRetry(manageEncoderUid);
                manageEncoderUid.ScreenNumber = screenNumber;

                //マルチキャスト自動開始の設定によりログオン方法を切り替える
                if(ConstantManager.Instance.GetAsInt("MulticastAutoStart") != 1)
                {
                    // Plain logon is followed by InternetModeSet. Both run before any setter reads
                    // _equipment.InternetModeSetting to choose RTSP or multicast/UDP paths.
                    _equipment.LogOn(manageEncoderUid, activeX[index].LayoutType, activeX[index].QuoridorType);
                    _equipment.InternetModeSet(manageEncoderUid);
                }
                else
                {
                    // When MulticastAutoStart is 1, only the auto-start logon runs and
                    // InternetModeSet is not called.
                    _equipment.LogOnAutoStart(manageEncoderUid, activeX[index].LayoutType, activeX[index].QuoridorType);
                }

                // All setup below needs an Ok logon. Any other result skips the setters and the
                // control's StartLive and goes straight to the DisplayStartFailed event.
                if (manageEncoderUid.LogOnInfo.Result == LogOnResult.Ok)
                {
                    APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() Ch=" + manageEncoderUid.ChNumber);
                    // The cast throws unless AxHost is an AxWebMedia. The same object is later
                    // cast to WebMediaActiveX for AudioPossibleScreen, SDRecorderMode and the AES
                    // password.
                    AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[index].AxHost; //12BC追加

                    //独立引出フラグがTrueの場合
                    if ("True" == _equipment.EquipmentType.GetInfo("IndependenceType") && shareMemName != SharedMemoryName.MAX)
                    {
                        // This runs once for every control whose logon succeeds, and each run
                        // writes this channel's UID into the slots of all controls in the array.
                        // The slots therefore end up holding the UID of the last channel that
                        // logged on successfully.
                        CameraLogOnWithInfoShare(shareMemName, areaNo, memMutex, activeX, manageEncoderUid);
                    }

                    //12BC-MM対応
                    if (_equipment.FourStreamMode == 1 && manageEncoderUid.ChNumber != 1) { webVideoCtrl.AudioMode = webVideoCtrl.cAudioMode_None; } 
                    else if (_equipment.AudioSetting && ((WebMediaActiveX)webVideoCtrl).AudioPossibleScreen)
                    {
                        #region Audioストリームの接続、制御
                        // This block is reached only when four-stream mode is off or this is
                        // channel 1, audio is enabled on the equipment and audio is possible on
                        // this screen. In every other case the control's audio mode becomes none.
                        // The audio status below is updated only for the control that shows the
                        // audio icon.
                        if (activeX[index].AudioIconDisplayMonitor)
                        {
                            //資料室対応（再生画面に切り替えたときの音声を制御）
                            switch (manageEncoderUid.LogOnInfo.Delivery)
                            {
                                // For multicast, the audio status is marked Normal and Ok with the
                                // logon's audio mode, without calling StartAudioStatus.
                                case Delivery.Multicast:
                                    manageEncoderUid.AudioStatus.AudioInfo.OutStatus = OutStatus.Normal;
                                    manageEncoderUid.AudioStatus.AudioInfo.AudioMode = manageEncoderUid.LogOnInfo.AudioMode;
                                    manageEncoderUid.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                    break;
                                case Delivery.AutoUnicast:
                                    // no break
                                case Delivery.ManualUnicast:
                                    // no break
                                case Delivery.DualJpeg:
                                    // For the three other deliveries, StartAudioStatus is called
                                    // only when the logon reports an audio mode. AudioMode.None
                                    // gets the same direct Normal/Ok status as multicast.
                                    if (manageEncoderUid.LogOnInfo.AudioMode == AudioMode.None)
                                    {
                                        manageEncoderUid.AudioStatus.AudioInfo.OutStatus = OutStatus.Normal;
                                        manageEncoderUid.AudioStatus.AudioInfo.AudioMode = manageEncoderUid.LogOnInfo.AudioMode;
                                        manageEncoderUid.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                    }
                                    else
                                    {
                                        _equipment.StartAudioStatus(manageEncoderUid);
                                    }
                                    break;
                                // Any other delivery value leaves the audio status as it was.
                                default:
                                    break;
                            }
                        }

                        // The control only ever receives two audio modes here. None, Out and
                        // unknown modes map to none; In, InOut_Full and InOut_Half map to In.
                        switch (manageEncoderUid.LogOnInfo.AudioMode)
                        {
                            case AudioMode.None:
                                webVideoCtrl.AudioMode = webVideoCtrl.cAudioMode_None;
                                break;
                            case AudioMode.Out:
                                webVideoCtrl.AudioMode = webVideoCtrl.cAudioMode_None;
                                break;
                            case AudioMode.In:             // no break
                            case AudioMode.InOut_Full: // no break
                            case AudioMode.InOut_Half:     //12BC-MM対応
                                //単局ライブ時にMemoryを参照し、Multicastで視聴するとき、視聴元が音声タイプ「片方向」だったら
                                if (MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(), manageEncoderUid.StreamType.ToString(), manageEncoderUid.CameraId.ToString()))
                                {
                                    if (_equipment.MulticastAutoAudioCheck(manageEncoderUid))
                                    {
                                        webVideoCtrl.AudioMode = webVideoCtrl.cAudioMode_In;
                                    }
                                    else
                                    {
                                        webVideoCtrl.AudioMode = webVideoCtrl.cAudioMode_None; //サーバ側の音声タイプは[片方向]が設定されている
                                        manageEncoderUid.AudioStatus.AudioInfo.AudioMode = AudioMode.None;
                                    }
                                }
                                else
                                {
                                    // Without an auto-start entry, input audio is enabled
                                    // directly.
                                    webVideoCtrl.AudioMode = webVideoCtrl.cAudioMode_In;
                                }
                                break;

                            default:
                                webVideoCtrl.AudioMode = webVideoCtrl.cAudioMode_None;
                                break;
                        }
                        #endregion
                    }
                    else
                    {
                        webVideoCtrl.AudioMode = webVideoCtrl.cAudioMode_None;
                    }

                    #region WebVideoActiveXのプロパティーを設定

                    // The delivery type from logon selects the setter. An unknown value configures
                    // no connection properties, yet the common settings below and the control's
                    // StartLive still run.
                    switch (manageEncoderUid.LogOnInfo.Delivery)
                    {
                        case Delivery.Multicast: // マルチキャスト
                            MultiAutoLogOnInfoManager multiAutoLogOnInfoManager = MultiAutoLogOnInfoManager.Instance;
                            //メモリを参照し、マルチキャスト自動開始を実施した場合は、映像表示をyes、映像表示準備完了イベントが発行されるとすれ違い発生。
                            if (multiAutoLogOnInfoManager.Search(_equipment.EquipmentId.ToString(), manageEncoderUid.StreamType.ToString(), manageEncoderUid.CameraId.ToString()))
                            {
                                // A hit in the auto-start memory selects the setter that leaves
                                // the video start, stop and health-check URLs empty. StopLive
                                // deletes the entry after DisplayStartFailed or
                                // GetDeviceUnitError, so the next start falls back to
                                // SetWebVideoMulticast.
                                SetWebVideoMulticastAutoStart(webVideoCtrl, manageEncoderUid, activeX[index].MuteLevel, activeX[index].VolumeLevel, activeX[index].ChannelNo, activeX[index].StreamType);
                            }
                            else{
                                SetWebVideoMulticast(webVideoCtrl, manageEncoderUid, activeX[index].MuteLevel, activeX[index].VolumeLevel, activeX[index].ChannelNo, activeX[index].StreamType);
                            }
                            break;

                        case Delivery.AutoUnicast:
                            SetWebVideoAutoUnicast(webVideoCtrl, manageEncoderUid, activeX[index].MuteLevel, activeX[index].VolumeLevel, activeX[index].ChannelNo, activeX[index].StreamType);
                            break;

                        case Delivery.ManualUnicast:
                            SetWebVideoManualUnicast(webVideoCtrl, manageEncoderUid, activeX[index].MuteLevel, activeX[index].VolumeLevel, activeX[index].ChannelNo,activeX[index].StreamType);
                            break;

                        case Delivery.DualJpeg:
                            // DualJPEG is the only setter that receives screenNumber, which it
                            // needs for the JPEG frame rate. It takes no stream type.
                            SetWebVideoDualJPEG(webVideoCtrl, screenNumber, manageEncoderUid, activeX[index].MuteLevel, activeX[index].VolumeLevel, activeX[index].ChannelNo);
                            break;
                        default :
                            break;
                    }

                    //ドット・バイ・ドット指示
                    if (activeX[0].DotByDotMode == 1 && (ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber))
                    {
                        // Dot-by-dot mode, half tone, PC-MOR and the drag-zoom checks all read
                        // activeX[0], so the first control's settings apply to every control in
                        // the array. Dot-by-dot is used only when the DotByDot_PanelNumber
                        // constant is at least screenNumber. For example, a constant of 4 allows
                        // one to four screens, and a fifth screen falls back to normal scaling.
                        webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.Dot, activeX[index].LayoutType, activeX[index].QuoridorType); //パネル向けにスケーリングした横解像度
                        webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.Dot, activeX[index].LayoutType, activeX[index].QuoridorType); //パネル向けにスケーリングした縦解像度
                        webVideoCtrl.DotByDotView(1);                                                   //ドット・バイ・ドットで表示する
                    }
                    else
                    {
                        webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.Normal, activeX[index].LayoutType, activeX[index].QuoridorType);   //パネル向けにスケーリングした横解像度
                        webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.Normal, activeX[index].LayoutType, activeX[index].QuoridorType);  //パネル向けにスケーリングした縦解像度
                        webVideoCtrl.DotByDotView(0);                                                   //ドット・バイ・ドットで表示しない
                        // EleZoom is reset to 1 only on the normal path. The dot-by-dot path
                        // leaves it as it was.
                        webVideoCtrl.EleZoom = 1;
                    }
                    // A null or empty user name sends blank credentials with authentication type
                    // 0. Otherwise the stored password is decoded only for this call, and the
                    // authentication setting is converted for the control.
                    if (string.IsNullOrEmpty(_equipment.UserName))
                    {
                        webVideoCtrl.SetUserAuth("", "", 0);
                    }
                    else
                    {
                        webVideoCtrl.SetUserAuth(_equipment.UserName, SecureStringConverter.Decode(_equipment.Password), _equipment.ConvertAuthentication(_equipment.Authentication));
                    }
                    
                    if (!activeX[0].PcMorEnable)
                    {       
                        // Without PC-MOR, the decode frame-rate mode comes from screen count,
                        // logon resolution and layout.
                        webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForCamera(screenNumber, manageEncoderUid.LogOnInfo.Resolution, activeX[index].LayoutType, activeX[index].QuoridorType);      //デコードフレームレートモード
                    }
                    else
                    {
                        //12BCでは通常用のレスポンス優先ﾓｰﾄﾞを0、低遅延用を2としている
                        int mode = PCMORComponent.Instance.PcMorFrameRate;
                        // With PC-MOR, frame rate 1 selects decode mode 2. Any other value selects
                        // 0.
                        if (mode == 1)
                        {
                            webVideoCtrl.MPEG4DecMode = 2; // 品質優先ﾓｰﾄﾞ:低遅延通信用
                        }
                        else
                        {
                            webVideoCtrl.MPEG4DecMode = 0; // 品質優先ﾓｰﾄﾞ:通常
                        }
                    }
                    webVideoCtrl.RecorderType = 0;       //記録装置タイプ	ASソフトではなにもしない

                    // ChangeStreamModeSet runs only when the value is 0 or 1, and a nonzero HSMode
                    // forces 1. For example, ChangeResolution 2 with HSMode 0 skips the call,
                    // while the same value with HSMode 1 calls it with 1.
                    int changeResolution = ConstantManager.Instance.GetAsInt("ChangeResolution"); //ストリームモードを変更するか判定
                    
                    if (ConstantManager.Instance.GetAsInt("HSMode") != 0)
                    {
                        changeResolution = 1;
                    }

                    if (changeResolution == 0 || changeResolution == 1) // 切り替えの可能性がある場合
                    {
                        _equipment.ChangeStreamModeSet(manageEncoderUid, screenNumber, changeResolution);

                    }


                    // Both decoder types must be set before DecodeBufferCount below, because that
                    // count reads H264DecoderType back from the control. Moving this line after it
                    // would size the buffer for the previous decoder type.
                    webVideoCtrl.H264DecoderType = DecodeSizeCalculation.GetH264DecoderType(_equipment.DispCatalogName, screenNumber, activeX[index].LayoutType);   //デコーダータイプ	130F-1
                    webVideoCtrl.HEVCDecoderType = DecodeSizeCalculation.GetH265DecoderType(_equipment.DispCatalogName);	   //デコーダータイプ	130F-1 ※15K追加

                    // The buffer count also depends on the control's current MPEG4FluctionCtrl and
                    // on whether internet mode is on.
                    webVideoCtrl.DecodeBufferCount = DecodeSizeCalculation.GetDecodeBufferCount(screenNumber, webVideoCtrl.MPEG4FluctionCtrl, webVideoCtrl.H264DecoderType
                        , _equipment.InternetModeSetting);				                               //デコーダーバッファ数	130F-1
                    // Internet mode gets a receive wait of 0. Otherwise the wait comes from the
                    // 4K2KCameraReceiveBufferTime constant.
                    if (_equipment.InternetModeSetting == false)
                    {
                        webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("4K2KCameraReceiveBufferTime");
                    }
                    else
                    {
                        webVideoCtrl.ReceiveWaitTime = 0;
                    }
                    APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() 画面数：" + screenNumber + 
                        ", H264DecoderType = " + webVideoCtrl.H264DecoderType + ", MPEG4FluctionCtrl=" + webVideoCtrl.MPEG4FluctionCtrl);
                    APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() DecodeBufferCount = " + webVideoCtrl.DecodeBufferCount);
                    APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() ReceiveWaitTime = " + webVideoCtrl.ReceiveWaitTime);
                    
                    // HalfTone 1 on the first control selects cubic interpolation. Any other value
                    // selects nearest neighbour.
                    if (activeX[0].HalfTone == 1)
                    {
                        webVideoCtrl.InterpolationMode = webVideoCtrl.cInterpolationMode_Cubic;			//補間モード（デフォルト:バイキュービック法）
                    }
                    else
                    {
                        webVideoCtrl.InterpolationMode = webVideoCtrl.cInterpolationMode_NearNeighbor; //補間モード（デフォルト:最近傍法）
                    }


                    ((WebMediaActiveX)activeX[index].AxHost).OutputWebMediaProperty();

                    // The SSL and scheme settings are made here, after the setters, because the
                    // setters do not set them. With SSL, RTSP video and audio both use scheme 1
                    // and IgnoreSSLError is 1. Without SSL, both use cRTSPScheme_RTSP.
                    if (_equipment.SslFlag)
                    {
                        webVideoCtrl.IgnoreSSLError = 1; //SSLエラーを無視する
                        webVideoCtrl.RTSPScheme = 1; //RTSP over HTTPS通信を使用する
                        webVideoCtrl.RTSPSchemeAudio = 1; //RTSP over HTTPS通信を使用する
                    }
                    else
                    {
                        webVideoCtrl.IgnoreSSLError = 0; //SSLエラーを無視しない
                        webVideoCtrl.RTSPScheme = webVideoCtrl.cRTSPScheme_RTSP;    //RTSP over HTTP/RTSP over HTTPs通信を使用しない
                        webVideoCtrl.RTSPSchemeAudio = webVideoCtrl.cRTSPScheme_RTSP;//RTSP over HTTP/RTSP over HTTPs通信を使用しない
                    }


                    ((WebMediaActiveX)webVideoCtrl).SDRecorderMode = webVideoCtrl.cSDRecorder_Play; //不要プロパティ

                    // Without cipher, the AES password is set to an empty string. setCipherKey can
                    // change the key later on a running control.
                    if (_equipment.Cipher )
                    {
                        ((WebMediaActiveX)webVideoCtrl).SetAESPassword(_equipment.CipherKey); //12E追加
                    }
                    else
                    {
                        ((WebMediaActiveX)webVideoCtrl).SetAESPassword(""); //12E追加
                    }

                    #endregion

                    #region コントロールのStartLiveメソッドを実行
                    // The control's own StartLive is timed separately from the whole call.
                    APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() webVideoCtrl.StartLive() Start");
                    int startlive_int_start_time = System.Environment.TickCount;
                    //UDP子機ポート切り替え対応
                    int UDPPort_before = webVideoCtrl.UDPPort;
                    // The UDP port is read before and after the control starts. If the start
                    // changed it, RandomUdpPort records the new port as current; for example,
                    // 50000 before and 50002 after stores 50002.
                    webVideoCtrl.StartLive();
                    int UDPPort_after = webVideoCtrl.UDPPort;
                    if (UDPPort_before != UDPPort_after)
                    {
                        RandomUdpPort.SetCurPort(UDPPort_after);
                    } 
                    int startlive_int_end_time = System.Environment.TickCount;
                    startlive_int_end_time = startlive_int_end_time - startlive_int_start_time;
                    APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() webVideoCtrl.StartLive() End time=" + startlive_int_end_time); 
                    #endregion
                    // HealthCheckResult belongs to the whole equipment. It is set ON after each
                    // started control, and HealthCheckStatusSet can overwrite it.
                    _equipment.HealthCheckResult = HealthCheckStatus.ON; //ヘルスチェック成功
                    //ASAX対応
                    //マルチ画面表示時は制御・再生権限がなくてもドラッグによるズーム・パン・チルトを可能とする
                    if (screenNumber == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                    {
                        //カメラ操作不可（再生画面且つ、12Aから継承している制約に当てはまる）
                        if (activeX[0].Monitor == 0 || ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0)
                        {
                            // Drag control is configured only for a single screen with control
                            // permission. The first control must also be off the monitor (Monitor
                            // 0), or LiveMonitorPTZEnable must be nonzero, and a sequence view
                            // turns it off. With more screens or without permission, VmdEnable and
                            // DragZoomEnable are not touched.
                            if (activeX[0].Sequence != true)
                            {
                                // Lineup 300 always allows camera operation. Lineup 290 allows it
                                // only when ASM20PTZEnable is nonzero.
                                if (ConstantManager.Lineup == ConstantManager.LineupValue.Lineup300 ||
                                   (ConstantManager.Lineup == ConstantManager.LineupValue.Lineup290 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                                {
                                    APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() カメラ操作可能");
                                    // VmdEnable is 1 when the model and version support drag zoom.
                                    // It is also 1 when fixed electronic zoom is enabled outside
                                    // lineup 290. In every other case it is 0, which allows pan
                                    // and tilt only.
                                    if (CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version))
                                    {
                                        //カメラ画面をドラッグでバーチャルズーム可能にする
                                        webVideoCtrl.VmdEnable = 1;
                                    }
                                    else if (activeX[0].FixedEleZoomEnable == false || ConstantManager.Lineup == ConstantManager.LineupValue.Lineup290)
                                    {
                                        //パンティルト可能
                                        webVideoCtrl.VmdEnable = 0;
                                    }
                                    else
                                    {
                                        //パンチルトズーム可能(固定ズーム機能)
                                        webVideoCtrl.VmdEnable = 1;
                                    }

                                    // DragZoomEnable is written only on the first control.
                                    activeX[0].DragZoomEnable = true;
                                }
                                else
                                {
                                    APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() カメラ操作不可");
                                    //カメラ操作不可（再生画面且つ、12Aから継承している制約に当てはまる）
                                    webVideoCtrl.VmdEnable = 0;
                                    activeX[0].DragZoomEnable = false;
                                }

                                // This VMD area pattern is set on every branch that configures
                                // drag control.
                                webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0); //12BC追加
                            }
                            else
                            {
                                APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() カメラ操作不可");
                                //カメラ操作不可（再生画面且つ、12Aから継承している制約に当てはまる）
                                webVideoCtrl.VmdEnable = 0;
                                activeX[0].DragZoomEnable = false;

                                webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0); //12BC追加
                            }
                        }
                        else
                        {
                            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() カメラ操作不可");
                            //カメラ操作不可（再生画面且つ、12Aから継承している制約に当てはまる）
                            webVideoCtrl.VmdEnable = 0;
                            activeX[0].DragZoomEnable = false;

                            webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0); //12BC追加
                        }
                    }                   
                }
                else
                {
                    APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() ★ログイン失敗=" + manageEncoderUid.LogOnInfo.Result);

                    // After a failed logon, only the event is raised. The control stays Moving,
                    // and the method still returns true.
                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.DisplayStartFailed, manageEncoderUid);
                }
            }

            // Total time for the whole call, across all controls.
            startTime = System.Environment.TickCount - startTime;
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StartLive() End ip=" + _equipment.HostName
                + ", time=" + startTime);
            // Returns true whenever the loop completes, including when some or all logons failed.
            return true;
        }


        /// <summary>
        /// ライブタイプの映像表示を停止する
        /// </summary>
        /// <param name="activeX">映像表示ActiveXの配列</param>
        /// <returns>実行成功？</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // As in StartLive's short overload, MAX skips the shared-memory log-off, so this mutex
            // is never waited on.
            Mutex memMutex = new Mutex();
            SharedMemoryName shareMemName = SharedMemoryName.MAX;
             return StopLive(activeX, networkErrorStatus, shareMemName, 0, memMutex, false );
        }

        /// <summary>
        /// ライブタイプの映像表示を停止する
        /// </summary>
        /// <param name="activeX">映像表示ActiveXの配列</param>
        /// <returns>実行成功？</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, bool statusReset)
        {
            // Each control is stopped in turn. The logon retry is cancelled or started, the
            // auto-start memory is pruned after a failure, the control is stopped and cleared,
            // audio status is stopped and the channel's camera data is cleared. A shared-memory
            // slot is released once after the loop.
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());
            int startTime = System.Environment.TickCount;
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            for (int index = 0; index < activeX.Length; index++)
            {
                // The channel info is the same object StartLive filled in, so the layout written
                // next is visible to later logons.
                EncoderChInfo manageEncoderUid = _equipment.EncoderChDictionary[activeX[index].ChannelNo];
                APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StopLive() Ch=" + manageEncoderUid.ChNumber);

                //ネットワークエラーが原因で映像表示終了する前にRetry機能を停止するか判定する
                //ネットワークがつながっていた状況で終了する場合のみ、Retry機能を停止する
                manageEncoderUid.LayoutType = activeX[index].LayoutType;
                manageEncoderUid.QuoridorType = activeX[index].QuoridorType;
                // For any status except DisplayStartFailed, a running retry is cancelled. After
                // DisplayStartFailed, a retry is started unless the logon result is one of the six
                // listed in the switch below. For example, Timeout starts a retry and
                // ResolutionError does not.
                if (networkErrorStatus != NetworkErrorStatus.DisplayStartFailed)
                {
                    _equipment.StopLogOnRetry(manageEncoderUid);
                }
                else {
                    switch (manageEncoderUid.LogOnInfo.Result)
                    {
                        //CameraOpenで保留中のログインは棄却しない
                        case LogOnResult.PortCompositeError:
                        //マルチキャスト間引きはCameraOpenで棄却
                        case LogOnResult.ResolutionError:
                        //依頼票007番に対応（非インターネット接続のG.711分は棄却しない）
                        case LogOnResult.G711Error:
                        //依頼票020番に対応（マルチキャスト自動開始分は棄却しない）
                        case LogOnResult.MulticastAutoStartAuthenticationError:
                        //依頼票012番に対応（4ストリームモードは棄却しない）
                        case LogOnResult.FourStreamModeError:
                        //依頼票023番に対応
                        case LogOnResult.InternetModeSetAuthenticationError:
                            break;
                        // Every other logon result, including Ok and NoOperation, starts a retry.
                        default:
                            //上記以外はログオンのリトライを開始する
                            _equipment.StartLogOnRetry(manageEncoderUid);
                            break;
                    }
                }

                //4K2Kで選択したカメラの情報をマルチキャスト自動開始用のメモリから破棄するか判定
                if (networkErrorStatus == NetworkErrorStatus.DisplayStartFailed || networkErrorStatus == NetworkErrorStatus.GetDeviceUnitError)
                {
                    // After DisplayStartFailed or GetDeviceUnitError, the auto-start entry is
                    // deleted. The next StartLive then finds no entry, so it uses
                    // SetWebVideoMulticast and direct input audio instead of the auto-start paths.
                    if (MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(), manageEncoderUid.StreamType.ToString(), manageEncoderUid.CameraId.ToString()))
                    {
                        MultiAutoLogOnInfoManager.Instance.Delete(_equipment.EquipmentId.ToString(), manageEncoderUid.StreamType.ToString(), manageEncoderUid.CameraId.ToString());
                    }
                }
                // Status becomes NoDisplay before the control is stopped, whatever the network
                // status.
                activeX[index].Status = VideoActiveXStatus.NoDisplay;
                AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[index].AxHost; //12BC追加

                // StopSend runs before StopLive, the same order ForcedStop uses.
                webVideoCtrl.StopSend();
#region コントロールのStopLiveメソッドを実行
                APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");
                int stoplive_int_start_time = System.Environment.TickCount;
                webVideoCtrl.StopLive();
                int stoplive_int_end_time = System.Environment.TickCount;
                stoplive_int_end_time = stoplive_int_end_time - stoplive_int_start_time;
                APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + stoplive_int_end_time); 
#endregion

                //12F（デバイス切断機能追加）対応SDK再生後続信号断設定がAutoの場合デコーダ切り替えが発生するので停止時元に戻す
                if (webVideoCtrl.H264DecoderType == webVideoCtrl.cH264DecoderType_SSD)
                {
                    // A decoder that switched to SSD is set back to SV, so the next start begins
                    // on the normal decoder.
                    webVideoCtrl.H264DecoderType = webVideoCtrl.cH264DecoderType_SV;
                }

#region 映像停止時、VMD領域表示、VMD描画枠を消去する
                webVideoCtrl.VmdEnable = 0;
                // VMD is turned off before ClearImage. ClearImage is not wrapped in a try here as
                // it is in ForcedStop, so an exception from it ends StopLive.
                webVideoCtrl.ClearImage();
#endregion

                //切断処理時（オーディオステータスのクリア（再度LiveやPlaybackを行うと、前回ライブのオーディオステータスが必ずロストすると思われるので、その対応））
                if (networkErrorStatus != NetworkErrorStatus.Full)
                {
                    // Audio status is stopped for every status except Full.
                    _equipment.StopAudioStatus(manageEncoderUid);
                }

                //マルチの場合は、その音声のアイコンを表示する立場である場合だけにする
                if(_equipment.AudioSetting && ((WebMediaActiveX)webVideoCtrl).AudioPossibleScreen && activeX[index].ChannelNo == 1 && activeX[index].AudioIconDisplayMonitor)
                {
                    // For channel 1, with audio enabled, possible on this screen and shown here,
                    // StopAudioStatus runs again. When the status is Full, this is the only call
                    // that stops audio for such a channel.
                    _equipment.StopAudioStatus(manageEncoderUid);
                }

                //いずれの場合も保持していたヘルスチェック結果は削除する。
                manageEncoderUid.LogOnInfo.CameraDataClear();
            }

            //独立引出フラグがTrueの場合
            if ("True" == _equipment.EquipmentType.GetInfo("IndependenceType") && shareMemName != SharedMemoryName.MAX)
            {
                int areaNoByShareMemAreaNo = 0;
                // The slot comes from procNo and the first control's Tag; for example, procNo 1
                // and Tag 2 give slot 6. StopLive takes the process number directly, whereas
                // log-on derives it from areaNo. Only this one slot is cleared, while log-on wrote
                // a slot for every control.
                areaNoByShareMemAreaNo = (this.areaNoToShareMemAreaNo(procNo, (int)(activeX[0].Tag)));
                CameraLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNoByShareMemAreaNo, memMutex);
            }

            startTime = System.Environment.TickCount - startTime;
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.StopLive() End ip=" + _equipment.HostName
                + ", time=" + startTime);
            // Always true once the loop and log-off complete.
            return true;
        }


        /// <summary>
        /// ヘルスチェック結果を設定する
        /// </summary>
        /// <param name="HealthCheckResult">ヘルスチェック結果</param>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.HealthCheckStatusSet()");

            // Overwrites the equipment-wide result that StartLive sets ON. The CGI posts in the
            // preset and zoom components pass this same value.
            _equipment.HealthCheckResult = HealthCheckResult;
            
        }

        #region ActiveXプロパティ設定処理

        /// <summary>
        /// WcatchPropertyComponentの各プロパティを設定する処理（Multicast）
        /// </summary>
        /// <param name="webVideoCtrl">WcatchPropertyComponent</param>
        /// <param name="manageEncoderUid">管理番号</param>
        private void SetWebVideoMulticast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel,int streamtype)
        {
            // Configures a control for multicast. Video comes from the multicast address and UDP
            // port, or over RTSP when internet mode is on, with start, stop and keep-alive URLs
            // built from the logon UID. Audio goes over HTTP pull in internet mode and over
            // RTP/UDP otherwise. StartLive sets the AudioMode.
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.SetWebVideoMulticast() Start");

            //同一係数
            #region 機器情報の同一係数を設定する
            webVideoCtrl.AccessType = webVideoCtrl.cAccessType_Direct;						//アクセス方式 直接アクセス


            // Proxy settings replace the direct access type set just above.
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName; //プロキシ名
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;//プロキシポート
                webVideoCtrl.AccessType = webVideoCtrl.cAccessType_Proxy;				//ホスト名で接続 プロキシ経由
            }

            // The format is read from the channel keyed by the control's ChannelNo, which
            // StartLive used to get manageEncoderUid.
            if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = webVideoCtrl.cImageFormat_H264;			//通信(映像)フォーマット H264
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
            {
                webVideoCtrl.ImageFormat = webVideoCtrl.cImageFormat_HEVC;
            }else{
                throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
            }

            webVideoCtrl.RateEstimateMode = 0;							//レート推定モード 1パス推定
            webVideoCtrl.HttpPort = _equipment.HttpPort;	//HTTP接続用ポート番号をカメラのHTTPポートに設定

            //ActiveXのリトライ機能をOFFにする
            webVideoCtrl.RetryCount = ActiveXRetryCount;			        //リトライ回数（HTTP通信が失敗した時の再訪回数）
            webVideoCtrl.RetryTime = ActiveXRetryTime;			            //リトライ間隔（HTTP通信が失敗した時の再訪間隔）
        #endregion

            #region マルチキャストの映像指定
            // In internet mode, video is pulled over RTSP from the converted host name instead of
            // being joined by multicast.
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.TransMethod = webVideoCtrl.cTransMethod_RTSP;
                webVideoCtrl.RTSPDstHost            = _equipment.ConvertedHostName;		//通信先ホスト名
                if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
                {
                    // An H.264 stream uses /MediaInput/h264 only on models without the H.265
                    // function. H.265 models and H.265 streams use /MediaInput.
                    if (!CameraSettingManager.Instance.CheckH265Function(_equipment.DispCatalogName))
                    {
                        webVideoCtrl.RTSPPathName = "/MediaInput/h264";
                    }
                    else
                    {
                        webVideoCtrl.RTSPPathName = "/MediaInput";
                    }
                }
                else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput";

                }
                else
                {
                    throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
                }//ASPC仕様没により追加
                // A stream suffix follows. For example, a channel stored as Second gives
                // /MediaInput/stream_3, and a channel stored as None gets no suffix.
                if (_equipment.EncoderChDictionary[channel].StreamType != StreamType.None)
                {
                    switch (_equipment.EncoderChDictionary[channel].StreamType)
                    {
                        case StreamType.After:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case StreamType.MobilePhone:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        case StreamType.Second:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_3";
                            break;
                        case StreamType.Third:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_4";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                }//ASPC仕様没により追加

            }
            else
            {
                // Outside internet mode, TransMethod 0 together with MultiCastMode 1 below selects
                // plain multicast.
                webVideoCtrl.TransMethod = 0;	//マルチキャスト
            }
            #endregion

            #region マルチキャストの制御
            webVideoCtrl.ShowMode = 0;	               										//この意味がいま一不明
            webVideoCtrl.MultiCastMode = 1;														//マルチキャストモード
            // The address and video port come from the logon reply held in LogOnInfo.
            webVideoCtrl.MultiCastAddr = manageEncoderUid.LogOnInfo.MulticastAddress;		//マルチキャストアドレス;
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;						//動画の受信用ポート番号
            webVideoCtrl.MaxViewRate = 0;													//使用しない
            webVideoCtrl.MPEG4ViewMode = 0;													//ウインドウサイズ指定(0は使用しない)
            webVideoCtrl.MyPortString = PORT_CAMERA;                                            //12D追加
            //マルチキャスト時のHTTPの経過監視時間
            webVideoCtrl.HttpTimeout = 15;														//Httpｺﾏﾝﾄﾞの経過監視時間
            #endregion

            #region ヘルスチェックで使うURLを組み立てる

            // The stream and channel parts are first taken from the channel's stored stream type.
            // A None stream adds no &stream part.
            string streamStr = "";
            if (_equipment.EncoderChDictionary[channel].StreamType != StreamType.None)
            {
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case StreamType.After:
                        streamStr = "&stream=1";
                        break;
                    case StreamType.MobilePhone:
                        streamStr = "&stream=2";
                        break;
                    case StreamType.Second:
                        streamStr = "&stream=3";
                        break;
                    case StreamType.Third:
                        streamStr = "&stream=4";
                        break;
                    default:
                        streamStr = "&stream=1";
                        break;
                }
            }
            string fourModeStr = "";
            // &ch= is added only in four-stream mode for the After stream. For example, ChNumber 3
            // gives &ch=3.
            if (_equipment.FourStreamMode == 1 && _equipment.EncoderChDictionary[channel].StreamType == StreamType.After)
            {
                fourModeStr = "&ch=" + manageEncoderUid.ChNumber.ToString();
            }
            //Ver.4.5.0-NK対応 ヘルスチェック設定を追加
            if (streamtype != StreamType.None)
            {
                // When the control passed a stream type, that type replaces streamStr and
                // fourModeStr. In internet mode it also appends its own suffix to the RTSP path
                // built above.
                if (_equipment.InternetModeSetting)
                {
                    switch (streamtype) {
                        case StreamType.After:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case StreamType.MobilePhone:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        case StreamType.Second:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_3";
                            break;
                        case StreamType.Third:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_4";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                }
                switch (streamtype) {
                    case StreamType.After:
                        streamStr = "&stream=1";
                        break;
                    case StreamType.MobilePhone:
                        streamStr = "&stream=2";
                        break;
                    case StreamType.Second:
                        streamStr = "&stream=3";
                        break;
                    case StreamType.Third:
                        streamStr = "&stream=4";
                        break;
                    default:
                        streamStr = "&stream=1";
                        break;
                }
                if (_equipment.FourStreamMode == 1 && streamtype == StreamType.After)
                {
                    fourModeStr = "&ch=" + manageEncoderUid.ChNumber.ToString();
                }
            }
            if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
            {
                // Example: with Uid 12, stream After and ChNumber 3 in four-stream mode, the start
                // URL ends in /cgi-bin/h264?connect=start&protocol=rtp&UID=12&stream=1&ch=3. The
                // stop and keep-alive URLs share the same tail. H.265 uses the h265 CGI and
                // mode=h265 but writes to the same H264StartUrl, H264StopUrl and HealthCheckUrl
                // properties.
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信開始URL

                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信停止URL

                //ヘルスチェック
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr; //15S カメラ制御のApi http or https ヘルスチェックURL
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
            {
                //動画配信開始
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=start&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信開始URL
                //動画配信停止
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=stop&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信停止URL
                //ヘルスチェック
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h265&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr; //15S カメラ制御のApi http or https ヘルスチェックURL
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");       //カメラ画像フォーマットエラー
            }			
            // The keep-alive interval is 30 seconds in every setter.
            webVideoCtrl.HealthCheckTime = 30;													//ヘルスチェックの送信間隔（秒）
            //Ver.4.5.0-NK対応 ここまで

            #endregion

            #region 音声の制御について
            //12BC-M対応
            if (_equipment.InternetModeSetting)
            {
                //AudioModeの設定は、呼び出し元で行っている
                webVideoCtrl.AudioTransSendMethod = webVideoCtrl.cAudioTransSendMethod_Httppull;     //送信のプロトコル　HTTP通信 pull接続
                // Internet mode sends audio by HTTP pull. These URLs carry only the UID, with no
                // stream or channel part, and the UDP audio ports are left untouched.
                webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;	    //カメラの音声を出力するURL
                webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;		//カメラの音声を停止するURL
                webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";						                //クライアントの音声をカメラへ送信するURL
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;	//ヘルスチェックURL
            }
            else
            {
            // Otherwise audio uses RTP over UDP. DstUDPPort must be set before the send URLs
            // below, because they read it back from the control.
            webVideoCtrl.AudioTransSendMethod = webVideoCtrl.cAudioTransSendMethod_UDP;		            //送信プロトコルをUDPにする
            //AudioModeの設定は、呼び出し元で行っている
            webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;			//音声受信ポート番号
            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;						//音声送信ポート番号
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;											//音声送信先
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;                                       //12D追加
            webVideoCtrl.RTPUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + manageEncoderUid.LogOnInfo.Uid+streamStr;	//音声受信URL
            webVideoCtrl.RTPStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;		//音声受信停止URL
            // Example: with Uid 12, OutPort 5000 and stream After, the send URL ends in
            // UID=12&my_port=5000&stream=1.
            webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort +streamStr;	//音声送信URL
            webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamStr;	    //音声送信停止URL
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;	//ヘルスチェックURL
            }

            //オーディオコーデック
            webVideoCtrl.VoiceFormat = webVideoCtrl.cVoiceFormat_Auto;					//VoiceFormat オートをセット
            // Receive and send bit rates both use the single AudioBitrate from logon.
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;			//VoiceBitRate 音声受信ビットレート（AAC、AMR時）
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;		//VoiceSendBitRate 音声送信ビットレート（AAC、AMR時）
            // The receive transport is UDP even in internet mode, where only the send side
            // switches to HTTP pull.
            webVideoCtrl.AudioTransMethod = webVideoCtrl.cAudioTransMethod_UDP;	        //音声受信プロトコル
            // Mute and volume come from the control's own MuteLevel and VolumeLevel.
            webVideoCtrl.Mute = mute;				                    //消音指定
            webVideoCtrl.Volume = volume;				                    //音量
            // Every setter except DualJPEG turns error concealment on.
            webVideoCtrl.ErrorConcealment = 1;			                //音声エラー対策機能の使用を判断
            webVideoCtrl.VoiceBuffer = 500;			                    //(500ms)音声バッファの時間
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;			//音声受信間隔
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;		//(10ms)音声送信間隔
            webVideoCtrl.VoiceSendFormat = webVideoCtrl.cVoiceSendFormat_Pcmu;	    //音声エンコード方式
            webVideoCtrl.MicrophoneVolume = 10;			                //マイク音量
              #endregion
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.SetWebVideoMulticast() End");
        }

        /// <summary>
        /// WcatchPropertyComponentの各プロパティを設定する処理(Multicast自動開始機能)
        /// </summary>
        /// <param name="webVideoCtrl">WcatchPropertyComponent</param>
        /// <param name="manageEncoderUid">管理番号</param>
        private void SetWebVideoMulticastAutoStart(AxWEBMEDIALib.AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int streamtype)
        {
            // Multicast setup for a camera found in the auto-start memory. It always uses plain
            // multicast, with no RTSP even in internet mode. The video start, stop and
            // health-check URLs and the audio receive and health URLs are left empty; only the RTP
            // audio send URLs are built. StartLive sets the SSL scheme settings later.
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.SetWebVideoMulticastAutoStart() Start");
            //●AP独自のパラメータ

            #region 機器情報の同一係数を設定する
            webVideoCtrl.AccessType = webVideoCtrl.cAccessType_Direct;						//アクセス方式 直接アクセス

            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;  //プロキシ名
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;//プロキシポート
                webVideoCtrl.AccessType = webVideoCtrl.cAccessType_Proxy;				//ホスト名で接続 プロキシ経由
            }

            if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = webVideoCtrl.cImageFormat_H264;			//通信(映像)フォーマット H264
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
            {
                webVideoCtrl.ImageFormat = webVideoCtrl.cImageFormat_HEVC;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
            }

            webVideoCtrl.RateEstimateMode = 0;							//レート推定モード 1パス推定
            webVideoCtrl.HttpPort = _equipment.HttpPort;	//HTTP接続用ポート番号をカメラのHTTPポートに設定

            //ActiveXのリトライ機能をOFFにする
            webVideoCtrl.RetryCount = ActiveXRetryCount;			        //リトライ回数（HTTP通信が失敗した時の再訪回数）
            webVideoCtrl.RetryTime = ActiveXRetryTime;			        //リトライ間隔（HTTP通信が失敗した時の再訪間隔）
            #endregion

            #region マルチキャストの映像指定
            // TransMethod is 0 regardless of InternetModeSetting.
            webVideoCtrl.TransMethod = 0;										//マルチキャスト
            #endregion

            #region マルチキャストの制御
            webVideoCtrl.ShowMode = 0;		                                    //この意味がいま一不明
            webVideoCtrl.MultiCastMode = 1;										//マルチキャストモード

            webVideoCtrl.MultiCastAddr = manageEncoderUid.LogOnInfo.MulticastAddress;		//マルチキャストアドレス
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;						//動画の受信用ポート番号
            webVideoCtrl.MaxViewRate = 0;										//使用しない
            webVideoCtrl.MPEG4ViewMode = 0;										//ウインドウサイズ指定(0は使用しない)

            webVideoCtrl.MyPortString = PORT_CAMERA;                                     //12D追加 

            //マルチキャスト時のHTTPの経過監視時間
            webVideoCtrl.HttpTimeout = 15;						                //Httpｺﾏﾝﾄﾞの経過監視時間
            //UNC-S対応 このあたりのプロパティ参照完了するまでIgnoreSSLError,RTSPScheme,RTSPSchemeAudioはここでセットしないようにする
           #endregion


            #region ヘルスチェック送信間隔
            string streamStr = "";
            // The channel's stored stream type gives the first value.
            if (_equipment.EncoderChDictionary[channel].StreamType != StreamType.None)
            {
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case StreamType.After:
                        streamStr = "&stream=1";
                        break;
                    case StreamType.MobilePhone:
                        streamStr = "&stream=2";
                        break;
                    case StreamType.Second:
                        streamStr = "&stream=3";
                        break;
                    case StreamType.Third:
                        streamStr = "&stream=4";
                        break;
                    default:
                        streamStr = "&stream=1";
                        break;
                }
            }
            // The passed stream type then wins unless it is None, which keeps the channel's value.
            // For example, a channel stored as Second with a control passing None gives &stream=3.
            // No &ch= part is built in this setter.
            switch (streamtype)
            {
                case StreamType.After:
                    streamStr = "&stream=1";
                    break;
                case StreamType.MobilePhone:
                    streamStr = "&stream=2";
                    break;
                case StreamType.Second:
                    streamStr = "&stream=3";
                    break;
                case StreamType.Third:
                    streamStr = "&stream=4";
                    break;
                case StreamType.None:
                    break;
                default:
                    streamStr = "&stream=1";
                    break;
            }
            if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
            {
                // Both formats leave the start and stop URLs empty, but the format check still
                // throws for any other format.
                webVideoCtrl.H264StartUrl = "";	//15S カメラ制御のApi http or https 動画配信開始URL

                webVideoCtrl.H264StopUrl = "";	//15S カメラ制御のApi http or https 動画配信停止URL
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
            {
                //動画配信開始
                webVideoCtrl.H264StartUrl = "";	//15S カメラ制御のApi http or https 動画配信開始URL
                //動画配信停止
                webVideoCtrl.H264StopUrl = "";	//15S カメラ制御のApi http or https 動画配信停止URL
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
            }			
            //ヘルスチェック送信間隔（秒）
            webVideoCtrl.HealthCheckTime = 30;
            
            //MultiCast自動開始
            //ヘルスチェックURL
            if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
            {
                webVideoCtrl.HealthCheckUrl = "";
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
            {
                webVideoCtrl.HealthCheckUrl = "";
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
            }
            #endregion

            #region 音声の制御について
            //オーディオコーデック
            webVideoCtrl.VoiceFormat = webVideoCtrl.cVoiceFormat_Auto;					//オートを設定
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;			//音声受信ビットレート（AAC、AMRの時）
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;		//音声送信ビットレート（AAC、AMRの時）
            webVideoCtrl.AudioTransMethod = webVideoCtrl.cAudioTransMethod_UDP;		//音声受信プロトコル
            // Audio uses UDP in both directions here, whatever the internet mode.
            webVideoCtrl.AudioTransSendMethod = webVideoCtrl.cAudioTransSendMethod_UDP;	//音声送信プロトコル
            webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;			//音声受信ポート番号
            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;						//音声送信ポート番号
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;				                //音声送信先
            webVideoCtrl.Mute = mute;						//消音指定
            webVideoCtrl.Volume = volume;						//音量
            webVideoCtrl.ErrorConcealment = 1;					//音声エラー対策機能の使用を判断

            webVideoCtrl.VoiceBuffer = 500;					                //(500ms)音声バッファの時間
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;			//音声受信間隔
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;		//(10ms)音声送信間隔
            webVideoCtrl.VoiceSendFormat = webVideoCtrl.cVoiceSendFormat_Pcmu;	//音声エンコード方式
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;					//マイク音量
            // AudioMyPortString is set before the send URLs below read it.
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;                //12D追加

            // The receive URLs are left empty; only the send URLs are filled.
            webVideoCtrl.RTPUrl = "";	//音声受信URL
            webVideoCtrl.RTPStopUrl = "";	//音声受信停止URL
            webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamStr;	//音声送信URL
            webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamStr;	//音声送信停止URL
            webVideoCtrl.AudioHealthCheckUrl = "";	//ヘルスチェックURL
            #endregion

            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.SetWebVideoMulticastAutoStart() End");
        }

        /// <summary>
        /// WcatchPropertyComponentの各プロパティを設定する処理（AutoUnicast）
        /// </summary>
        /// <param name="webVideoCtrl">WcatchPropertyComponent</param>
        /// <param name="manageEncoderUid">管理番号</param>
        private void SetWebVideoAutoUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel,int streamtype)
        {
            // Setup for automatic unicast. It matches the multicast setter except for these
            // points: MultiCastMode is 0, no multicast address is set, DstUDPPort comes from
            // OutPort and FixUDPPort is 0. In four-stream mode the RTSP path also ends in
            // /ch_<ChNumber>.
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.SetWebVideoAutoUnicast() Start");

            #region 機器情報の同一係数を設定する
            webVideoCtrl.AccessType = webVideoCtrl.cAccessType_Direct;						//アクセス方式 直接アクセス

            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;  //プロキシ名
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;//プロキシポート
                webVideoCtrl.AccessType = webVideoCtrl.cAccessType_Proxy;				//ホスト名で接続 プロキシ経由
            }

            if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = webVideoCtrl.cImageFormat_H264;			//通信(映像)フォーマット H264
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
            {
                webVideoCtrl.ImageFormat = webVideoCtrl.cImageFormat_HEVC;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
            }

            webVideoCtrl.RateEstimateMode = 0;							        //レート推定モード 1パス推定
            webVideoCtrl.HttpPort = _equipment.HttpPort;	    //HTTP接続用ポート番号をカメラのHTTPポートに設定

            //ActiveXのリトライ機能をOFFにする
            webVideoCtrl.RetryCount = ActiveXRetryCount;	                //リトライ回数（HTTP通信が失敗した時の再訪回数）
            webVideoCtrl.RetryTime = ActiveXRetryTime;			            //リトライ間隔（HTTP通信が失敗した時の再訪間隔）
            #endregion

            #region オートユニキャストの映像指定
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.TransMethod = webVideoCtrl.cTransMethod_RTSP;						    //RTSP通信
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;		                //通信先ホスト名
                if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
                {
                    if (!CameraSettingManager.Instance.CheckH265Function(_equipment.DispCatalogName))
                    {
                        webVideoCtrl.RTSPPathName = "/MediaInput/h264";
                    }
                    else
                    {
                        webVideoCtrl.RTSPPathName = "/MediaInput";
                    }
                }
                else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput";

                }
                else
                {
                    throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
                }	//ASPC仕様没により追加
                if (_equipment.EncoderChDictionary[channel].StreamType != StreamType.None)
                {
                    switch (_equipment.EncoderChDictionary[channel].StreamType)
                    {
                        case StreamType.After:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case StreamType.MobilePhone:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        case StreamType.Second:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_3";
                            break;
                        case StreamType.Third:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_4";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                }//ASPC仕様没により追加
                // Example: an H.265 stream stored as After on ChNumber 2 in four-stream mode gives
                // /MediaInput/stream_1/ch_2.
                if (_equipment.FourStreamMode == 1 && _equipment.EncoderChDictionary[channel].StreamType == StreamType.After)
                {
                    webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/ch_" + _equipment.EncoderChDictionary[channel].ChNumber.ToString();
                }  //12BC-Ms_2対応
            }
            else
            {
                // Outside internet mode TransMethod is 0. MultiCastMode 0 below makes this
                // unicast.
                webVideoCtrl.TransMethod = 0;	//マルチキャスト
            }
            #endregion

            #region オートユニキャストの制御
            webVideoCtrl.ShowMode = 0;                                                     //この意味がいま一不明
            webVideoCtrl.MultiCastMode = 0; //"0：非マルチキャスト"を指定する		                //マルチキャストモード
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;			            //動画の受信用ポート番号
            // DstUDPPort is set from OutPort here, and the UDP audio branch below sets it again
            // from the same OutPort.
            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;			        //動画の送信用ポート番号
            webVideoCtrl.MyPortString = PORT_CAMERA;                                        //1B2D追加

            // FixUDPPort is 0 here, while the manual-unicast setter sets 1.
            webVideoCtrl.FixUDPPort = 0;//UDPポートを固定するかどうか
            webVideoCtrl.MaxViewRate = 0;//ウインドウサイズを制限するかどうか
            webVideoCtrl.MPEG4ViewMode = 0;//ウインドウサイズ指定(0は使用しない)
            //マルチキャスト時のHTTPの経過監視時間
            webVideoCtrl.HttpTimeout = 15;//Httpｺﾏﾝﾄﾞの経過監視時間
            //UNC-S対応 このあたりのプロパティ参照完了するまでIgnoreSSLError,RTSPScheme,RTSPSchemeAudioはここでセットしないようにする

            #endregion

            #region ヘルスチェックで使うURLを組み立てる

            string streamStr = "";
            // As in the multicast setter, the channel's stored stream type gives the first
            // streamStr and fourModeStr.
            if (_equipment.EncoderChDictionary[channel].StreamType != StreamType.None)
            {
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case StreamType.After:
                        streamStr = "&stream=1";
                        break;
                    case StreamType.MobilePhone:
                        streamStr = "&stream=2";
                        break;
                    case StreamType.Second:
                        streamStr = "&stream=3";
                        break;
                    case StreamType.Third:
                        streamStr = "&stream=4";
                        break;
                    default:
                        streamStr = "&stream=1";
                        break;
                }
            }
            string fourModeStr = "";
            if (_equipment.FourStreamMode == 1 && _equipment.EncoderChDictionary[channel].StreamType == StreamType.After)
            {
                fourModeStr = "&ch=" + manageEncoderUid.ChNumber.ToString();
            }
            //Ver.4.5.0-NK対応 ヘルスチェック設定を追加
            if (streamtype != StreamType.None)
            {
                // In internet mode the passed stream's suffix is appended to the RTSP path. In
                // four-stream mode on After, a further /ch_ part follows it.
                if (_equipment.InternetModeSetting)
                {
                    switch (streamtype)
                    {
                        case StreamType.After:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case StreamType.MobilePhone:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        case StreamType.Second:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_3";
                            break;
                        case StreamType.Third:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_4";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                    if (_equipment.FourStreamMode == 1 && streamtype == StreamType.After)
                    {
                        webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/ch_" + _equipment.EncoderChDictionary[channel].ChNumber.ToString();
                    }  //12BC-Ms_2対応                  
                }
                switch (streamtype)
                {
                    case StreamType.After:
                        streamStr = "&stream=1";
                        break;
                    case StreamType.MobilePhone:
                        streamStr = "&stream=2";
                        break;
                    case StreamType.Second:
                        streamStr = "&stream=3";
                        break;
                    case StreamType.Third:
                        streamStr = "&stream=4";
                        break;
                    default:
                        streamStr = "&stream=1";
                        break;
                }
                if (_equipment.FourStreamMode == 1 && streamtype == StreamType.After)
                {
                    fourModeStr = "&ch=" + manageEncoderUid.ChNumber.ToString();
                }
            }

            // The URLs take the same shape as in the multicast setter, ending in UID, then stream,
            // then channel.
            if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信開始URL

                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信停止URL

                //ヘルスチェック
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr; //15S カメラ制御のApi http or https ヘルスチェックURL
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
            {
                //動画配信開始
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=start&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信開始URL
                //動画配信停止
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=stop&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信停止URL
                //ヘルスチェック
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h265&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr; //15S カメラ制御のApi http or https ヘルスチェックURL
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
            }
            webVideoCtrl.HealthCheckTime = 30;													//ヘルスチェックの送信間隔（秒）
            //Ver.4.5.0-NK対応 ここまで
            #endregion

            #region 音声の制御について
            //オーディオコーデック
            //12BC-M対応
            if (_equipment.InternetModeSetting)
            {
                //AudioModeの設定は、呼び出し元で行っている
                webVideoCtrl.AudioTransSendMethod = webVideoCtrl.cAudioTransSendMethod_Httppull;     //送信のプロトコル　HTTP通信 pull接続
                webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;	    //カメラの音声を出力するURL
                webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;		//カメラの音声を停止するURL
                webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";						                //クライアントの音声をカメラへ送信するURL
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;	//ヘルスチェックURL
            }
            else
            {
                // The UDP audio branch builds the same RTP receive, send and keep-alive URLs as
                // the multicast setter.
                webVideoCtrl.AudioTransSendMethod = webVideoCtrl.cAudioTransSendMethod_UDP;		//音声送信プロトコル	12B_401現状はこの設定
                //AudioModeの設定は、呼び出し元で行っている
                webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;			//音声受信ポート番号
                webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;						//音声送信ポート番号
                webVideoCtrl.DstHost = _equipment.ConvertedHostName;				                //音声送信先
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;                //1B2D追加
                webVideoCtrl.RTPUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;	//音声受信URL
                webVideoCtrl.RTPStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;		//音声受信停止URL
                webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamStr;	//音声送信URL
                webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamStr;	    //音声送信停止URL
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;	//ヘルスチェックURL
            }

            // VoiceFormat is written as 0 here, where the other setters assign cVoiceFormat_Auto.
            webVideoCtrl.VoiceFormat = 0;											//VoiceFormat オートをセット
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;			            //VoiceBitRate 音声受信ビットレート（AAC、AMR時）
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;		                //VoiceSendBitRate 音声送信ビットレート（AAC、AMR時）
            webVideoCtrl.AudioTransMethod = webVideoCtrl.cAudioTransMethod_UDP;		//音声受信プロトコル
            webVideoCtrl.Mute = mute;							                    //消音指定
            webVideoCtrl.Volume = volume;							                //音量

            webVideoCtrl.ErrorConcealment = 1;						                //音声エラー対策機能の使用を判断
            webVideoCtrl.VoiceBuffer = 500;						                    //(500ms)音声バッファの時間
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;			            //音声受信間隔
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;		            //(10ms)音声送信間隔
            webVideoCtrl.VoiceSendFormat = webVideoCtrl.cVoiceSendFormat_Pcmu;		//音声エンコード方式
            webVideoCtrl.MicrophoneVolume = 10;						                //マイク音量
            #endregion

            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.SetWebVideoAutoUnicast() End");
        }

        /// <summary>
        /// WcatchPropertyComponentの各プロパティを設定する処理（ManualUnicast）
        /// </summary>
        /// <param name="webVideoCtrl">WcatchPropertyComponent</param>
        /// <param name="manageEncoderUid">管理番号</param>
        private void SetWebVideoManualUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int streamtype)
        {
            // Setup for manual unicast. It matches automatic unicast except that FixUDPPort is 1
            // and the RTSP path gets no /ch_ part. The URLs still carry &ch= in four-stream mode.
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.SetWebVideoManualUnicast() Start");

            #region 機器情報の同一係数を設定する
            webVideoCtrl.AccessType = webVideoCtrl.cAccessType_Direct;						//アクセス方式 直接アクセス

            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;  //プロキシ名
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;//プロキシポート
               webVideoCtrl.AccessType = webVideoCtrl.cAccessType_Proxy;	//ホスト名で接続 プロキシ経由
            }
            if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = webVideoCtrl.cImageFormat_H264;			//通信(映像)フォーマット H264
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
            {
                webVideoCtrl.ImageFormat = webVideoCtrl.cImageFormat_HEVC;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
            }
            webVideoCtrl.RateEstimateMode = 0;							//レート推定モード 1パス推定
            webVideoCtrl.HttpPort = _equipment.HttpPort;	//HTTP接続用ポート番号をカメラのHTTPポートに設定

            //ActiveXのリトライ機能をOFFにする
            webVideoCtrl.RetryCount = ActiveXRetryCount;			        //リトライ回数（HTTP通信が失敗した時の再訪回数）
            webVideoCtrl.RetryTime = ActiveXRetryTime;			            //リトライ間隔（HTTP通信が失敗した時の再訪間隔）
        #endregion

            #region マニュアルユニキャストの映像指定
            // The RTSP path is built in the same way as for multicast: the base path, then the
            // channel's stream suffix, then the passed stream's suffix.
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.TransMethod = webVideoCtrl.cTransMethod_RTSP;	    //RTSP通信 
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;		                    //通信先ホスト名
                if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
                {
                    if (!CameraSettingManager.Instance.CheckH265Function(_equipment.DispCatalogName))
                    {
                        webVideoCtrl.RTSPPathName = "/MediaInput/h264";
                    }
                    else
                    {
                        webVideoCtrl.RTSPPathName = "/MediaInput";
                    }
                }
                else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput";

                }
                else
                {
                    throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
                }//ASPC仕様没により追加
                if (_equipment.EncoderChDictionary[channel].StreamType != StreamType.None)
                {
                    switch (_equipment.EncoderChDictionary[channel].StreamType)
                    {
                        case StreamType.After:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case StreamType.MobilePhone:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        case StreamType.Second:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_3";
                            break;
                        case StreamType.Third:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_4";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                }

            }
            else
            {
                webVideoCtrl.TransMethod = 0;	//マルチキャスト
            }
            #endregion

            #region マニュアルユニキャストの制御
            webVideoCtrl.ShowMode = 0;																//この意味がいま一不明
            webVideoCtrl.MultiCastMode = 0; //"0：非マルチキャスト"を指定する						//マルチキャストモード   
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;							        //動画の受信用ポート番号
            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;							    //動画の送信用ポート番号
            webVideoCtrl.MyPortString = PORT_CAMERA;                                                //1B2D追加

            // This fixed UDP port is what separates manual unicast from automatic unicast.
            webVideoCtrl.FixUDPPort = 1;															//UDPポートを固定するかどうか
            webVideoCtrl.MaxViewRate = 0;															//ウインドウサイズを制限するかどうか
            webVideoCtrl.MPEG4ViewMode = 0;															//ウインドウサイズ指定(0は使用しない)
            //マルチキャスト時のHTTPの経過監視時間
            webVideoCtrl.HttpTimeout = 15;															//Httpｺﾏﾝﾄﾞの経過監視時間
            //UNC-S対応 このあたりのプロパティ参照完了するまでIgnoreSSLError,RTSPScheme,RTSPSchemeAudioはここでセットしないようにする

            #endregion



            #region ヘルスチェックで使うURLを組み立てる
            string streamStr = "";
            if (_equipment.EncoderChDictionary[channel].StreamType != StreamType.None)
            {
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case StreamType.After:
                        streamStr = "&stream=1";
                        break;
                    case StreamType.MobilePhone:
                        streamStr = "&stream=2";
                        break;
                    case StreamType.Second:
                        streamStr = "&stream=3";
                        break;
                    case StreamType.Third:
                        streamStr = "&stream=4";
                        break;
                    default:
                        streamStr = "&stream=1";
                        break;
                }
            }
            // &ch= appears only in the URLs here, never in the RTSP path.
            string fourModeStr = "";
            if (_equipment.FourStreamMode == 1 && _equipment.EncoderChDictionary[channel].StreamType == StreamType.After)
            {
                fourModeStr = "&ch=" + manageEncoderUid.ChNumber.ToString();
            }
            //Ver.4.5.0-NK対応 ヘルスチェック設定を追加
            if (streamtype != StreamType.None)
            {
                if (_equipment.InternetModeSetting)
                {
                    switch (streamtype)
                    {
                        case StreamType.After:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case StreamType.MobilePhone:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        case StreamType.Second:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_3";
                            break;
                        case StreamType.Third:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_4";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                }
                switch (streamtype)
                {
                    case StreamType.After:
                        streamStr = "&stream=1";
                        break;
                    case StreamType.MobilePhone:
                        streamStr = "&stream=2";
                        break;
                    case StreamType.Second:
                        streamStr = "&stream=3";
                        break;
                    case StreamType.Third:
                        streamStr = "&stream=4";
                        break;
                    default:
                        streamStr = "&stream=1";
                        break;
                }
                if (_equipment.FourStreamMode == 1 && streamtype == StreamType.After)
                {
                    fourModeStr = "&ch=" + manageEncoderUid.ChNumber.ToString();
                }
            }
            // The start, stop and keep-alive URLs match the other setters, for example ending in
            // UID=12&stream=3 for stream Second.
            if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H264)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信開始URL

                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信停止URL

                //ヘルスチェック
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName+ "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr; //15S カメラ制御のApi http or https ヘルスチェックURL
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == ImageFormat.H265)
            {
                //動画配信開始
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName+ "/cgi-bin/h265?connect=start&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信開始URL
                //動画配信停止
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName+ "/cgi-bin/h265?connect=stop&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr;	//15S カメラ制御のApi http or https 動画配信停止URL
                //ヘルスチェック
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName+ "/cgi-bin/keep_alive?mode=h265&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr + fourModeStr; //15S カメラ制御のApi http or https ヘルスチェックURL
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");       //15K カメラ画像フォーマットエラー
            }	
            webVideoCtrl.HealthCheckTime = 30;														//ヘルスチェックの送信間隔（秒）
            //Ver.4.5.0-NK対応 ここまで

            #endregion

            #region 音声の制御について
            //オーディオコーデック
            //12BC-M対応
            if (_equipment.InternetModeSetting)
            {
                //AudioModeの設定は、呼び出し元で行っている
                webVideoCtrl.AudioTransSendMethod = webVideoCtrl.cAudioTransSendMethod_Httppull;     //送信のプロトコル　HTTP通信 pull接続
                webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;	    //カメラの音声を出力するURL
                webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;		//カメラの音声を停止するURL
                webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";						                //クライアントの音声をカメラへ送信するURL
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;	//ヘルスチェックURL
            }
            else
            {
                // UDP audio uses the logon's AudioUdpPort and OutPort, with the converted host
                // name as the send target.
                webVideoCtrl.AudioTransSendMethod = webVideoCtrl.cAudioTransSendMethod_UDP;				        //送信プロトコルをUDPにする
                //AudioModeの設定は、呼び出し元で行っている
                webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;				                //音声受信ポート番号
                webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;							                //音声送信ポート番号
                webVideoCtrl.DstHost = _equipment.ConvertedHostName;										        //音声送信先

                webVideoCtrl.AudioMyPortString = PORT_CAMERA;                                                       //1B2D追加


                webVideoCtrl.RTPUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + manageEncoderUid.LogOnInfo.Uid+streamStr;	//音声受信URL
                webVideoCtrl.RTPStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + manageEncoderUid.LogOnInfo.Uid + streamStr;		//音声受信停止URL
                webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort +streamStr;	//音声送信URL
                webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamStr;	    //音声送信停止URL
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + manageEncoderUid.LogOnInfo.Uid  + streamStr;	//ヘルスチェックURL
            }

            webVideoCtrl.VoiceFormat = webVideoCtrl.cVoiceFormat_Auto;		    //VoiceFormat オートをセット
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate; //VoiceBitRate 音声受信ビットレート（AAC、AMR時）

            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;		        //VoiceSendBitRate 音声送信ビットレート（AAC、AMR時）
            webVideoCtrl.AudioTransMethod = webVideoCtrl.cAudioTransMethod_UDP;		//音声受信プロトコル

            webVideoCtrl.Mute = mute;							    //消音指定
            webVideoCtrl.Volume = volume;							    //音量

            webVideoCtrl.ErrorConcealment = 1;						//音声エラー対策機能の使用を判断
            webVideoCtrl.VoiceBuffer = 500;						    //(500ms)音声バッファの時間
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;			    //音声受信間隔
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;		    //(10ms)音声送信間隔
            webVideoCtrl.VoiceSendFormat = webVideoCtrl.cVoiceSendFormat_Pcmu;//音声エンコード方式
            webVideoCtrl.MicrophoneVolume = 10;						//マイク音量
          #endregion

            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.SetWebVideoManualUnicast() End");
        }


        #region Dualjpeg最適化
        /// <summary>
        /// WcatchPropertyComponentの各プロパティを設定する処理（DualJPEG）
        /// </summary>
        /// <param name="webVideoCtrl">WcatchPropertyComponent</param>
        /// <param name="manageEncoderUid">管理番号</param>
        private void SetWebVideoDualJPEG(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int screenNumber, EncoderChInfo manageEncoderUid, int mute, int volume, int channel)
        {
            // JPEG over HTTP. The format is JPEG, TransMethod is 0 regardless of internet mode,
            // and audio uses HTTP pull both ways. No stream type is passed in; only the channel's
            // stored stream type decides the &ch= part, and the URLs carry no &stream part.
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.SetWebVideoDualJPEG() Start");

            #region 機器情報の同一係数を設定する
            webVideoCtrl.AccessType = webVideoCtrl.cAccessType_Direct;						//アクセス方式 直接アクセス

            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;  //プロキシ名
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;//プロキシポート
                webVideoCtrl.AccessType = webVideoCtrl.cAccessType_Proxy;				//ホスト名で接続 プロキシ経由
            }
            webVideoCtrl.ImageFormat = webVideoCtrl.cImageFormat_JPEG;							//通信(映像)フォーマット JPEG
            webVideoCtrl.RateEstimateMode = 0;							//レート推定モード 1パス推定
            webVideoCtrl.HttpPort = _equipment.HttpPort;	            //HTTP接続用ポート番号をカメラのHTTPポートに設定

            //ActiveXのリトライ機能をOFFにする
            webVideoCtrl.RetryCount = ActiveXRetryCount;			            //リトライ回数（HTTP通信が失敗した時の再訪回数）
            webVideoCtrl.RetryTime = ActiveXRetryTime;			                //リトライ間隔（HTTP通信が失敗した時の再訪間隔）
        #endregion

            #region 映像の伝送方式
            //Ver. 2.5.0指摘       
            // 動画はUnicast
            webVideoCtrl.TransMethod = 0;	//Unicast
        #endregion


            #region JPEG映像に関する制御

            //認証
            webVideoCtrl.ShowMode = 0;																//この意味がいま一不明
            webVideoCtrl.MultiCastMode = 0; //"0：非マルチキャスト"を指定する						//マルチキャストモード    
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;       //動画の受信用ポート番号
            // MyPortString is PORT here, not PORT_CAMERA.
            webVideoCtrl.MyPortString = "PORT";			    //動画受信用ポートのポートマッピング文字列

            webVideoCtrl.FixUDPPort = 0;		    //UDPポートを固定するかどうか
            //マルチキャスト時のHTTPの経過監視時間
            webVideoCtrl.HttpTimeout = 15;			//Httpｺﾏﾝﾄﾞの経過監視時間


            //カメラ制御のApi http or https JPEG伝送のカメラ制御はユニキャストが来たタイミングで行うので省略

            //JPEG伝送のフレームレート制御
            webVideoCtrl.MaxViewRate = 0;															                 //この意味がいま一不明
            // The frame rate comes from screen count, the equipment's overall rate, the logon
            // resolution and the channel's own rate.
            int rate = FrameRateCalculation.GetCameraLiveRate(screenNumber,
                _equipment.AllFrameRate,
                manageEncoderUid.LogOnInfo.Resolution,
                manageEncoderUid.FrameRate); //フレームレート指定(0以上)
            // The rate is sent divided by 100 and formatted with ja-JP culture. For example, rate
            // 5 gives framerate=0.05 and rate 150 gives framerate=1.5.
            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "Camera4K2K LiveRate=" + rate);
            //カメラ制御のフレームレートが5が指定できないため、％に変換
            float fRate = (float)rate / 100;
            string fourModeStr = "";
            // The channel part depends only on four-stream mode and the channel's stored After
            // stream.
            if (_equipment.FourStreamMode == 1 && _equipment.EncoderChDictionary[channel].StreamType == StreamType.After)
            {
                fourModeStr = "&ch=" + manageEncoderUid.ChNumber.ToString();
            }

            //ヘルスチェック送信間隔（秒）
            webVideoCtrl.HealthCheckTime = 30;

            //カメラ制御のApi http or https 動画配信開始URL
            webVideoCtrl.JPEGPushUrl =
                 _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/jpeg?" +
                                        "connect=start&" +
                                        "UID=" + manageEncoderUid.LogOnInfo.Uid + "&" +
                                        "framerate=" + fRate.ToString(new CultureInfo("ja-JP")) + "&" +
                                        "resolution=" + manageEncoderUid.LogOnInfo.Resolution.ToString(new CultureInfo("ja-JP")) + fourModeStr;

            //カメラ制御のApi http or https 動画配信停止URL
            webVideoCtrl.JPEGPushStopUrl =
                _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/jpeg?" +
                                        "connect=stop&" +
                                        "UID=" + manageEncoderUid.LogOnInfo.Uid + fourModeStr;

            //カメラ制御のApi http or https ヘルスチェックURL
            webVideoCtrl.HealthCheckUrl =
                _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?" +
                                        "mode=jpeg&" +
                                        "protocol=http&" +
                                        "UID=" + manageEncoderUid.LogOnInfo.Uid + fourModeStr;
            #endregion

            #region 音声の制御について

            //オーディオコーデック
            webVideoCtrl.VoiceFormat = webVideoCtrl.cVoiceFormat_Auto;				//VoiceFormat オートをセット
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;		            //VoiceBitRate 音声受信ビットレート（AAC、AMR時）
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;		            //VoiceSendBitRate 音声送信ビットレート（AAC、AMR時）
            //Ver2.4.6対応
            webVideoCtrl.AudioTransMethod = webVideoCtrl.cAudioTransMethod_Httppull;		    //音声受信プロトコル
            // Both audio directions use HTTP pull. Unlike the other setters, no UDP ports or RTP
            // URLs are set.
            webVideoCtrl.AudioTransSendMethod = webVideoCtrl.cAudioTransSendMethod_Httppull;		    //音声送信プロトコル HTTP通信 pull接続
            webVideoCtrl.Mute = mute;							//消音指定
            webVideoCtrl.Volume = volume;							//音量
            //ErrorConcealmentは参照しない
            webVideoCtrl.VoiceBuffer = 500;						//(500ms)音声バッファの時間
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;			//音声受信間隔
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;		//(10ms)音声送信間隔
            webVideoCtrl.VoiceSendFormat = webVideoCtrl.cVoiceSendFormat_Pcmu;		//音声エンコード方式
            webVideoCtrl.MicrophoneVolume = 10;						//マイク音量



            //カメラ制御のApi http or https 音声受信通信URL
            webVideoCtrl.HTTPPushUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID=" + manageEncoderUid.LogOnInfo.Uid;
            //カメラ制御のApi http or https 音声受信通信終了URL
            webVideoCtrl.HTTPPushStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID=" + manageEncoderUid.LogOnInfo.Uid;
            //カメラ制御のApi http or https 音声送信通信URL
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;
            //カメラ制御のApi http or https 音声送信通信終了URL
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + manageEncoderUid.LogOnInfo.Uid;

            //ヘルスチェックURL
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + manageEncoderUid.LogOnInfo.Uid;

            //カメラ制御のApi http or https クライアントの音声をカメラへ送信するURL
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
            //Ver. 2.5.0指摘
            #endregion

            APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.SetWebVideoDualJPEG() End");
        }  
        #endregion
   
        #endregion


        #region　ASR-500専用メソッド
        /// <summary>
        /// 現在映像を表示しているモニタのWindowHandleをActiveX側に通知する（本コンポーネントでは何もしない）
        /// </summary>
        /// <param name="WindowHandle">ウィンドウハンドル</param>
        /// <returns>常に0</returns>
        public int setASR500CurrentMonitor(IntPtr WindowHandle)
        {
            return 0;
        }

        /// <summary>
        /// マルチライブ用のActiveXを取得する（本コンポーネントでは何もしない）
        /// </summary>
        /// <returns>常にnull</returns>
        public IVideoActiveX getASR500MultiLiveUC()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// カメラへのログオンを情報共有側へ通知する
        /// </summary>
        /// <param name="shareMemName">　使用するメモリ領域名</param>
        /// <param name="areaNo">		  スロット番号(0～7）</param>
        /// <param name="memMutex">Mutexオブジェクト</param>
        /// <param name="activeXList">映像表示ActiveXの配列</param>
        /// <param name="encoderInfo">エンコーダチャンネル情報</param>
        private void CameraLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, Mutex memMutex, IVideoActiveX[] activeXList,EncoderChInfo encoderInfo)
        {
            // The process comes from areaNo, and each control's slot from its Tag. For example,
            // areaNo 5 gives process 1, and Tag 2 then gives slot 6. The UID must parse as an int;
            // any exception is logged and handed to ExceptionManager, and the mutex is released in
            // finally either way.
            try
            {
                // A null mutex makes WaitMutex and ReleaseMutex do nothing.
                WaitMutex(memMutex);

                    int LocalProcFlag = this.infoShareLocalProcCheck(areaNo);

                foreach (IVideoActiveX webVideoCtrl in activeXList)
                {
                    int areaNoByShareMemAreaNo = 0;
                    areaNoByShareMemAreaNo = this.areaNoToShareMemAreaNo(LocalProcFlag, (int)webVideoCtrl.Tag);
                    // The same parsed UID is written for every control in the array.
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNoByShareMemAreaNo, int.Parse(encoderInfo.LogOnInfo.Uid));
                }
            }
            catch (System.Exception ex)
            {
                APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.CameraLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
            finally
            {
                ReleaseMutex(memMutex);
            }
        }

        /// <summary>
        /// カメラからのログオフを情報共有側へ通知する
        /// </summary>
        /// <param name="networkErrorStatus">情報共有に設定したいネットワーク切断状態</param>
        /// <param name="shareMemName">　使用するメモリ領域名</param>
        /// <param name="areaNo">		  スロット番号</param>
        /// <param name="memMutex">Mutexオブジェクト</param>
        private void CameraLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // -1 is written as the camera ID in place of the UID written at log-on.
            // EquipmentIDSearch then runs on the same equipment while the mutex is still held.
            int cameraID = -1;
            try
            {
                WaitMutex(memMutex);

                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, cameraID);
                SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);

                ReleaseMutex(memMutex);
            }
            catch (System.Exception ex)
            {
                APLog.Print(Camera4K2KComponent.COMPONENT_NAME, APLog.LogLevel.Verbose, "LiveComponent.CameraLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 指定したミューテックス（マルチプロセス間でロックをかけるオブジェクト）を取得する
        /// </summary>
        /// <param name="mutex">取得するミューテックスへの参照</param>
        /// <returns> 成否</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            // Returns WaitOne's result. It returns false for a null mutex and after an
            // AbandonedMutexException. That exception still gives this thread ownership, so the
            // later ReleaseMutex is still needed.
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne();
                }
            }
            catch (System.Threading.AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Verbose, ex.ToString());

            }

            return false;
        }

        /// <summary>
        /// ミューテックスを開放する
        /// </summary>
        /// <param name="mutex">取得するミューテックスへの参照</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            // A null mutex is skipped. Only AbandonedMutexException is caught and logged.
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (System.Threading.AbandonedMutexException ex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Verbose, ex.ToString());
            }

        }

        //=========================================================================
        // 関数名：infoShareLocalProcCheck
        // 機能概要：情報共有用のプロセス判定を行う
        //
        // パラメータ：areaNo スロット番号
        //
        // 戻り値　：0 プロセス0
        //           1 プロセス1
        //           2 プロセス2
        //           3 プロセス3
        //
        //※注意※スロット番号はこんな感じ
        //　　┌─────┬─────┐
        //　　│	 0    │  1 　   │　プロセス0
        //　　├─────┼─────┤
        //　　│   4     │  5   　 |　プロセス1
        //　　└─────┴─────┘
        //
        //　　┌─────┬─────┐
        //　　│	 32    │  33 　   │　プロセス2
        //　　├─────┼─────┤
        //　　│   36     │  37   　 |　プロセス3
        //　　└─────┴─────┘
        //=========================================================================
        private int infoShareLocalProcCheck(int areaNo)
        {
            // Slot numbers repeat in blocks of 8. A remainder of 0 to 3 gives the first process of
            // a pair and 4 to 7 the second; below 32 the pair is processes 0 and 1, and from 32
            // upward it is 2 and 3. For example, 5 gives 1, 33 gives 2 and 37 gives 3.
            int processNo = 0;

            // プロセス内の判定（下位スロット判定）
            if ((areaNo < 32))
            {
                if ((areaNo % 8) < 4)
                {
                    processNo = 0;        // プロセス０
                }
                else
                {
                    processNo = 1;        // プロセス１
                }
            }
            else
            {
                if ((areaNo % 8) < 4)
                {
                    processNo = 2;        // プロセス２
                }
                else
                {
                    processNo = 3;        // プロセス３
                }
            }

            return (processNo);
        }

        /// <summary>
        /// 情報共有用スロット番号を取得する
        /// </summary>
        /// <param name="procNo">自プロセス番号</param>
        /// <param name="areaNo">    スロット番号</param>
        /// <returns>情報共有用スロット番号  </returns>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // Adds the process offset 0, 4, 32 or 36, and any other procNo gives 0. For example,
            // procNo 3 with slot 1 gives 37, which infoShareLocalProcCheck maps back to process 3.
            int shareMemAreaNo = 0;

            //スロット番号はプロセス番号に連動してずらす（4分割等を考慮している）
            switch (procNo)
            {
                case 0:
                    shareMemAreaNo = areaNo;      // プロセス０
                    break;
                case 1:
                    shareMemAreaNo = areaNo + 4;  // プロセス１
                    break;
                case 2:
                    shareMemAreaNo = areaNo + 32; // プロセス２
                    break;
                case 3:
                    shareMemAreaNo = areaNo + 36; // プロセス３
                    break;
            }

            return shareMemAreaNo;
        }

        //Ver.2.4.3対応 ライブ中の暗号化解除処理追加
        /*機器とカメラのIDからビデオアクティブＸの暗号鍵を付け替える
　       * @param activeX		ビデオアクティブＸ
         * @param cameraId		カメラID
         * @param cipherKey	繋ぎ変える暗号鍵
         */
		public void setCipherKey( IVideoActiveX[] activeX , int cameraId , string cipherKey )
		{
            // Every exception inside, including the null-array and equipment-mismatch ones, is
            // caught and only logged, so the caller never sees it. A mismatch ends the loop, and
            // controls already rekeyed keep their new key.
            try
            {
                if (activeX == null)
                {
                    throw new ArgumentNullException("activeX");
                }

                for (int index = 0; index < activeX.Length; index++)
                {
                    if (_equipment.EquipmentId != activeX[index].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }
                    // Only controls whose CameraId matches are changed. SetAESPassword is followed
                    // at once by CancelAESPassword on the same control.
                    if (activeX[index].CameraId == cameraId)
                    {
                        APLog.PrintEx("LiveComponent", APLog.LogLevel.Verbose, "IDが一致した。");


                        AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[index].AxHost;
                        ((WebMediaActiveX)webVideoCtrl).SetAESPassword(cipherKey);
                        ((WebMediaActiveX)webVideoCtrl).CancelAESPassword();
                    }
                }
            }
            catch (Exception e)
            {
                APLog.PrintEx("LiveComponent", APLog.LogLevel.Verbose, e.Message);
            }

			
			
		}
    }
}
