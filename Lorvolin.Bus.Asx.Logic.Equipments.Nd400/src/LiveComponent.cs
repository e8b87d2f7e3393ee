/*
 * Runs live video for one recorder-type equipment: it logs on to the recorder, fills each ActiveX
 * video control with stream URLs, ports, decoding and audio settings, starts it, and later stops
 * it and logs off. StartLive and StopLive each have two overloads. One overload shares a single
 * recorder session among processes through a named shared-memory table guarded by a Mutex, with
 * each control's slot computed by infoShareLocalProcCheck and areaNoToShareMemAreaNo. The other
 * overload logs on and off directly. Channels whose image comes from the camera itself are handed
 * to that camera's own ILive command instead of being configured here. StartLive sets
 * HealthCheckResult to OK, and StopLive reads it together with the session Uid to choose a normal
 * or a forced stop.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using LogOnResult = Lorvolin.Bus.Asx.Logic.Equipments.Common.LogOnResult;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// NVRのライブロジック
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        /// <summary>
        /// Used as both MyPortString and AudioMyPortString in the MPEG-4 and H.264 setters, so the
        /// video and audio port strings of a recorder stream carry the same label.
        /// </summary>
        private const string PORT_RECORDER = "PORT";
        private const int SLEEP_INTERVAL = 50;
        /// <summary>
        /// Permission category checked before the single-screen zoom and VMD settings are applied
        /// in both StartLive overloads.
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";
        /// <summary>
        /// レコーダー
        /// </summary>
        private Nd400Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">レコーダ</param>
        public LiveComponent(IEquipment equipment)
        {
            // Only Nd400Component instances are accepted: any other IEquipment implementation
            // throws InvalidCastException here. A null argument is stored as null and fails on
            // first use.
            _equipment = (Nd400Component)equipment;
        }

        /// <summary>
        /// 情報共有の対象機器判定処理
        /// </summary>
        /// <param name="areaNo">判定する領域番号</param>
        /// <returns>判定結果</returns>
        private int infoShareLocalProcCheck(int areaNo)
        {
            // Maps an area number to one of four groups, 0 to 3, which areaNoToShareMemAreaNo then
            // takes as its procNo. Areas below 32 give 0 or 1 and the rest give 2 or 3. Within
            // each, the remainder modulo 8 picks the lower half (0–3) or the upper half (4–7).
            // Example: area 13 gives 13 % 8 = 5, so 1; area 37 gives 3; area 34 gives 2.
            int checkValue = 0;

            if (areaNo < 32)
            {
                // In C# a negative areaNo leaves a remainder of zero or below, so it also lands in
                // the lower half and yields 0.
                if ((areaNo % 8) < 4)
                {
                    checkValue = 0;
                }
                else
                {
                    checkValue = 1;
                }
            }
            else
            {
                if ((areaNo % 8) < 4)
                {
                    checkValue = 2;
                }
                else
                {
                    checkValue = 3;
                }
            }

            return checkValue;
        }
        /// <summary>
        /// 情報共有ログオン処理
        /// </summary>
        /// <param name="shareMemName">情報共有メモリ名</param>
        /// <param name="areaNo">領域番号</param>
        /// <param name="memMutex">情報共有メモリ操作用Mutex</param>
        /// <param name="activeXList">ライブを開始するアクティブX配列</param>
        /// <returns>ログイン結果</returns>
        private LogOnResult RecorderLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, Mutex memMutex, IVideoActiveX[] activeXList)
        {
            // Kept only if ExceptionManager.ThrowException returns after a failure. Every normal
            // path replaces it with either the logon result or SuccessNotLogout.
            LogOnResult result = LogOnResult.NotAvailable;
            // Tells the catch block whether this thread has reached the wait, so a failure thrown
            // before WaitMutex does not release a mutex that was never taken.
            bool mutexHeld = false;

            try
            {
                // The return value of WaitMutex is not checked. It is false for a null mutex, in
                // which case no lock is taken at all, and for an abandoned one. The flag below is
                // set either way.
                WaitMutex(memMutex);
                mutexHeld = true;

                long tmpUid = 0;
                int localProcCheck;
                bool mainCamExist = false;

                // Stops at the first channel whose display source is the recorder, so log lines
                // appear only for channels up to and including that one. mainCamExist is true when
                // at least one control takes its image from the recorder rather than the camera.
                for (int i = 0; i < activeXList.Length; i++)
                {
                    // DisplayImage is indexed by camera ID; a missing camera ID throws here,
                    // inside the mutex-protected block, and is handled by the catch below.
                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() " + "Ch=" + activeXList[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeXList[i].CameraId] == (int)Camera.ConnectionType.Camera ? "Camera" : "Recorder"));
                    if (_equipment.DisplayImage[activeXList[i].CameraId] == (int)Camera.ConnectionType.Recorder)
                    {
                        mainCamExist = true;
                        break;
                    }
                }

                // Searches the shared table for a UID already registered under this equipment ID,
                // passing the negation of mainCamExist as the third argument. A positive result is
                // a session another slot holds and can be reused.
                tmpUid = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId, !mainCamExist);
                // Zero or a negative value means nothing can be reused. UID is cleared to 0 before
                // RecorderLogOn is called, so the logon does not start from an earlier value.
                if (tmpUid <= 0)
                {
                    _equipment.UID = 0;
                    result = _equipment.RecorderLogOn(LogOnCondition.NotProcess);
                }
                else
                {
                    // Reusing the shared session skips the network logon and reports
                    // SuccessNotLogout, which StartLive accepts just like Success.
                    _equipment.UID = tmpUid;
                    result = LogOnResult.SuccessNotLogout;
                }

                // The group comes from the caller's own area number and is applied to every
                // control's Tag. All controls passed in are therefore registered under this
                // caller's group. Example: areaNo 13 gives group 1, and a control with Tag 2 is
                // written to slot 2 + 4 = 6.
                localProcCheck = this.infoShareLocalProcCheck(areaNo);

                foreach (IVideoActiveX activeX in activeXList)
                {
                    // Tag is unboxed to int, so every control must carry an int Tag; any other
                    // boxed type throws InvalidCastException.
                    int areaNoTemp = this.areaNoToShareMemAreaNo(localProcCheck, (int)activeX.Tag);

                    // Every control gets a slot, including those whose source is the camera, and
                    // the slot is written whatever the logon result, carrying the UID the
                    // equipment holds at this point.
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNoTemp, _equipment.UID);
                }

                // Released here on the normal path, and in the catch when an exception occurs.
                // Everything between WaitMutex and here runs while other processes wait.
                ReleaseMutex(memMutex);
                mutexHeld = false;
            }
            catch (Exception ex)
            {
                // Releases only when this thread reached the wait; releasing a Mutex the thread
                // does not own would throw a second exception from inside the catch.
                if (mutexHeld)
                {
                    ReleaseMutex(memMutex);
                }
                APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.RecorderLogOnWithInfoShare() " + "★Exception ex=" + ex.ToString());
                // The exception is logged and then handed to the shared ExceptionManager instead
                // of being rethrown here, so what the caller sees depends on that manager.
                ExceptionManager.Instance.ThrowException(ex);
            }
            // StartLive treats Success and SuccessNotLogout as logged on; any other value makes it
            // fire AfterLogOnFail and return false.
            return result;
        }

        /// <summary>
        /// 情報共有ログオフ処理
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラーシステムで定義しているNetworkErrorStatus</param>
        /// <param name="shareMemName">情報共有メモリ名</param>
        /// <param name="areaNo">領域番号</param>
        /// <param name="memMutex">情報共有メモリ操作用Mutex</param>
        private void RecorderLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Stays 0 on every path, so each write to the area's slot clears it.
            long tmpUid = 0;
            bool mutexHeld = false;
            try
            {
                // The listed statuses share the default branch, so any status other than the four
                // authentication and logon-failure cases below takes this path.
                switch (networkErrorStatus)
                {
                    case NetworkErrorStatus.LiveStop:
                    case NetworkErrorStatus.DisconnectByDeviceError:
                    case NetworkErrorStatus.DisconnectByOtherException:
                    case NetworkErrorStatus.LinkageImageProcFail:
                    case NetworkErrorStatus.DisconnectByMoveFail:
                    case NetworkErrorStatus.NetworkConnectingError:
                    case NetworkErrorStatus.NetworkRestarting:
                    case NetworkErrorStatus.DisconnectByMoveSuccessful:
                    case NetworkErrorStatus.OtherException:
                    default:
                        // Clearing this area's slot and counting what remains happen under one
                        // lock, so another process using the same mutex cannot change the table
                        // between the two steps.
                        WaitMutex(memMutex);
                        mutexHeld = true;
                        SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, tmpUid);
                        long tmpTarget = SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);
                        ReleaseMutex(memMutex);
                        mutexHeld = false;

                        // When no slot still holds a UID for this equipment, the recorder is
                        // logged off in full. Otherwise the NotReleaseUId variant is called,
                        // because other slots still refer to the session. Both calls run after the
                        // mutex is released.
                        if(tmpTarget <= 0)
                        {
                            _equipment.RecorderLogOff(networkErrorStatus);
                        }
                        else
                        {
                            _equipment.RecorderLogOffNotReleaseUId(networkErrorStatus);
                        }
                        break;
                    // For authentication and logon failures no logoff is sent. The slot is cleared
                    // only when more than one entry exists for this equipment, so a single entry
                    // is left in place.
                    case NetworkErrorStatus.DisconnectByUserUnauthentication:
                    case NetworkErrorStatus.DisconnectByDeviceUserUnauthentication:
                    case NetworkErrorStatus.DisconnectByDeviceProtocolUnauthentication:
                    case NetworkErrorStatus.AfterLogOnFail:
                        WaitMutex(memMutex);
                        mutexHeld = true;
                        // This count is read under the lock before the write, so its result and
                        // the clearing below see the same table state.
                        if (SharedMemoryComponent.EquipmentIDSearchCount(shareMemName, _equipment.EquipmentId) > 1)
                        {
                            tmpUid = 0;
                            SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, tmpUid);
                        }
                        ReleaseMutex(memMutex);
                        mutexHeld = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                if (mutexHeld)
                {
                    ReleaseMutex(memMutex);
                }
                APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.RecorderLogOffWithInfoShare() " + "★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ミューテックスの獲得を行います。
        /// </summary>
        /// <param name="mutex">ミューテックス情報</param>
        ///<returns>処理成功フラグ(true:成功、false:失敗)</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            // Blocks with no timeout until the mutex is free. A null mutex returns false at once,
            // and callers then update shared memory without any lock. When WaitOne throws
            // AbandonedMutexException, .NET still gives ownership to this thread. The exception is
            // only logged and false is returned, and callers pair the wait with ReleaseMutex
            // regardless of the result.
            try
            {
                if(mutex != null)
                {
                    return mutex.WaitOne();
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Warn, ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// ミューテックスのリリースを行います。
        /// </summary>
        /// <param name="mutex">ミューテックス情報</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            // A null mutex is skipped. Only AbandonedMutexException is caught; any other exception
            // from ReleaseMutex reaches the caller's catch.
            try
            {
                if(mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Warn, ex.ToString());
            }
        }

        /// <summary>
        /// 指定したActiveXのライブを開始する。
        /// </summary>
        /// <param name="activeX">ライブを開始するActiveXのリスト</param>
        /// <param name="screenNumber">同時配信の画面数</param>
        /// <param name="shareMemName">情報共有メモリ名</param>
        /// <param name="areaNo">領域番号</param>
        /// <param name="memMutex">情報共有メモリ操作用Mutex</param>
        /// <param name="notStartSST">指定カメラの未開始配信フラグ</param>
        /// <returns>ライブ開始に成功した時true</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName,
                               int areaNo, Mutex memMutex, bool notStartSST)
        {
            // Start tick for the elapsed milliseconds logged at both exits. Subtracting
            // Environment.TickCount values stays correct across its wrap-around as long as the
            // call takes less than about 24 days.
            int liveStartTime = Environment.TickCount;

            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);
            if(activeX == null)
            {
                throw new System.ArgumentNullException("activeX");
            }

            // Every control is marked Starting before logon, so the status changes even when logon
            // fails and the method returns false.
            for (int i = 0; i < activeX.Length; i++)
            {
                activeX[i].Status = VideoActiveXStatus.Starting;
            }

            LogOnResult loginResult = RecorderLogOnWithInfoShare(shareMemName, areaNo, memMutex, activeX);
            // StartStatus gets the same shared-memory arguments on success and on failure, so
            // status tracking starts with either result.
            if ((loginResult == LogOnResult.Success) || (loginResult == LogOnResult.SuccessNotLogout))
            {
                _equipment.StartStatus(loginResult, shareMemName, areaNo, memMutex);
            }
            else
            {
                // Elapsed time is computed here only for the failure log; the success path
                // computes it again at the end.
                liveStartTime = Environment.TickCount - liveStartTime;
                APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.StartLive() " + "★ログイン失敗=" + loginResult.ToString());
                // A failed logon is reported through the equipment's network-error event with
                // AfterLogOnFail, and no control is configured or started.
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.AfterLogOnFail, loginResult);

                _equipment.StartStatus(loginResult, shareMemName, areaNo, memMutex);
                APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + liveStartTime.ToString());
                return false;
            }

            // The recorder frame rate depends on how many screens share the stream. JPEG streams
            // receive it divided by 10 with integer division, so 155 becomes 15.
            int liveRate = FrameRateCalculation.GetRecorderLiveRate(screenNumber, _equipment.AllFrameRate);
            for (int i = 0; i < activeX.Length; i++)
            {
                // Checked for each entry inside the start loop, so controls before a mismatching
                // one have already been started when the exception is thrown.
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new System.ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() " + "Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera ? "Camera" : "Recorder"));
                // Camera-sourced channels are delegated to the camera's own live command with a
                // one-element array and notStartSST false. If that query does not succeed, the
                // channel is skipped without notice and nothing here changes its Starting status.
                if (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera)
                {
                    CommandInfo cameraWebMediaActiveX = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                    if (cameraWebMediaActiveX.CommandStatus == CommandStatus.Succeeded)
                    {
                        ILive cameraLiveComponent = (ILive)cameraWebMediaActiveX.Command;
                        cameraLiveComponent.StartLive(new IVideoActiveX[]{activeX[i]}, screenNumber, shareMemName, areaNo, memMutex, false);
                    }
                }
                else
                {
                    // AxHost must hold an AxWebMedia for recorder-sourced channels; any other type
                    // throws InvalidCastException.
                    AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost ;
                    short camCh = activeX[i].ChannelNo;

                    // ImageFormat is indexed by camera ID. A format other than JPEG, MPEG-4 or
                    // H.264 throws ArgumentException, again after earlier entries have been
                    // started.
                    int strimformat = _equipment.ImageFormat[activeX[i].CameraId];
                    switch (strimformat)
                    {
                        case (int)Camera.ImageFormat.Jpeg:
                            webVideoJpegSet(camCh, webVideoCtrl, liveRate/10);
                            break;
                        case (int)Camera.ImageFormat.Mpeg4:
                            webVideoMpegSet(camCh, webVideoCtrl);
                            break;
                        case (int)Camera.ImageFormat.H264:
                            webVideoH264Set(camCh, webVideoCtrl, screenNumber);
                            break;
                        default:
                            throw new System.ArgumentException("CompressType");
                    }

                    // With fisheye decoding on, an ImageFitToControl of 0 is replaced with 2
                    // before the crop is set up. With it off, the stored maximum decode rate for
                    // the control is cleared.
                    if (activeX[i].FishEyeDecodeEnabled == FishEyeEnable.FISHEYE_DECODE_ENABLE)
                    {
                        if (activeX[i].ImageFitToControl == 0)
                        {
                            activeX[i].ImageFitToControl = 2;
                        }

                        // Crop処理用にアクティブX数の設定情報とアクティブXIndexを渡す
                        _equipment.SetFishEyeCrop((WebMediaActiveX)activeX[i], false, true);
                    }
                    else
                    {
                        // デコード最大レート保持領域初期化
                        ((WebMediaActiveX)activeX[i]).ClearFishEyeDecodeMaxRate();
                    }

                    // The PC MOR flag, the monitor, the dot-by-dot mode and the HalfTone setting
                    // are read from activeX[0] for every entry, so the first control decides them
                    // for the whole batch. Layout and QuoridorType come from each entry.
                    if (!activeX[0].PcMorEnable)
                    {
                        // ラインナップ（ASM200）のレコーダにPCモアは使えないが、
                        // このコードに来た際に（ソフトで）PCモアが有効になっていた場合に二重化チェックをしておく
                        webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, activeX[0].Monitor, activeX[i].LayoutType, activeX[i].QuoridorType);
                    }
                    else if (PCMORComponent.Instance.PcMorFrameRate == (int)MonitorFrameRate.LOW)
                    {
                        // With PC MOR enabled, the decode mode depends only on the PC MOR frame
                        // rate: LOW gives QUARTER, and any other value gives HALF.
                        webVideoCtrl.MPEG4DecMode = (int)Mpeg4DecodeMode.QUARTER;
                    }
                    else
                    {
                        webVideoCtrl.MPEG4DecMode = (int)Mpeg4DecodeMode.HALF;
                    }

                    // Dot-by-dot decoding is used only when the first control enables it and the
                    // screen count does not exceed the DotByDot_PanelNumber constant. With that
                    // constant at 4, screenNumber 9 falls back to the normal size. Electronic zoom
                    // is turned on only in the normal branch.
                    if ((activeX[0].DotByDotMode == (int)DotByDotEnable.DOTBYDOT_ENABLE) && (ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber))
                    {
                        webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.Enable, activeX[i].LayoutType, activeX[i].QuoridorType);
                        webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.Enable, activeX[i].LayoutType, activeX[i].QuoridorType);
                        webVideoCtrl.DotByDotView((int)DotByDotEnable.DOTBYDOT_ENABLE);
                    }
                    else
                    {
                        webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.Disable, activeX[i].LayoutType, activeX[i].QuoridorType);
                        webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.Disable, activeX[i].LayoutType, activeX[i].QuoridorType);
                        webVideoCtrl.DotByDotView((int)DotByDotEnable.DOTBYDOT_DISABLE);
                        webVideoCtrl.EleZoom = (int)EleZoomSelectableStatus.Enable;
                    }

                    // Audio starts disabled. It is turned on only when the control's screen allows
                    // audio and the equipment's audio setting is on, and the bitrate and interval
                    // are then taken from per-camera tables.
                    webVideoCtrl.AudioMode = (int)AudioSelectableStatus.Disable;
                    webVideoCtrl.RecorderType = (int)RecorderType.NVR;
                    if ( (activeX[i].AudioPossibleScreen == true) && (_equipment.AudioSetting == true))
                    {
                        webVideoCtrl.AudioMode = (int)AudioSelectableStatus.Enable;
                        webVideoCtrl.Mute = activeX[i].MuteLevel;
                        webVideoCtrl.Volume = activeX[i].VolumeLevel;
                        webVideoCtrl.VoiceBitRate = _equipment.AudioBitrate[activeX[i].CameraId];
                        webVideoCtrl.VoiceInterval = _equipment.AudioInterval[activeX[i].CameraId];
                        webVideoCtrl.VoiceFormat = (int)AudioCodingStatus.AAC;
                        webVideoCtrl.VoiceBuffer = 500;
                    }

                    // H264デコーダータイプ設定
                    webVideoCtrl.H264DecoderType = DecodeSizeCalculation.GetH264DecoderType(_equipment.CameraDispCatalogName[activeX[i].CameraId], screenNumber, activeX[i].LayoutType, null);

                    // デコードバッファ数設定
                    webVideoCtrl.DecodeBufferCount = DecodeSizeCalculation.GetDecodeBufferCount(screenNumber, webVideoCtrl.MPEG4FluctionCtrl, webVideoCtrl.H264DecoderType, _equipment.InternetModeSetting);

                    // 受信バッファリング時間設定
                    if (!_equipment.InternetModeSetting &&
                        _equipment.CameraCatalogName[activeX[i].CameraId] == "CAMERA_4K2K")
                    {
                        // In intranet mode, a camera whose CameraCatalogName is CAMERA_4K2K gets
                        // its receive buffer time from a constant instead of the calculated value.
                        webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("4K2KCameraReceiveBufferTime");
                    }
                    else
                    {
                        // This call and the DecodeBufferCount call above both read the
                        // H264DecoderType just assigned and the control's MPEG4FluctionCtrl, so
                        // the decoder type must be set first.
                        webVideoCtrl.ReceiveWaitTime = DecodeSizeCalculation.GetReceiveWaitTime(screenNumber, webVideoCtrl.MPEG4FluctionCtrl, webVideoCtrl.H264DecoderType, _equipment.InternetModeSetting);
                    }

                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() 画面数：" + screenNumber + ", " +
                                                                                     "H264DecoderType = " + webVideoCtrl.H264DecoderType + ", " +
                                                                                     "MPEG4FluctionCtrl=" + webVideoCtrl.MPEG4FluctionCtrl);
                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() DecodeBufferCount = " + webVideoCtrl.DecodeBufferCount);
                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() ReceiveWaitTime = " + webVideoCtrl.ReceiveWaitTime);
                    // These five URL properties are emptied on every start. None of them is
                    // assigned by the format setters above, which fill the start, stop and push
                    // URLs.
                    webVideoCtrl.H264PullUrl = "";
                    webVideoCtrl.HTTPPullUrl = "";
                    webVideoCtrl.MPEG4PullUrl = "";
                    webVideoCtrl.AudioHealthCheckUrl = "";
                    webVideoCtrl.HealthCheckUrl = "";

                    // ネットワークマイク連携
                    if(_equipment.AudioSetting &&
                       ((WebMediaActiveX)webVideoCtrl).AudioPossibleScreen &&
                       _equipment.MicInfo[activeX[i].CameraId].CheckNetworkMicLinkageCamera() &&
                       _equipment.ImageFormat[activeX[i].CameraId] != (int)Camera.ImageFormat.Jpeg)
                    {
                        // Network microphone linkage needs audio on for the equipment, an
                        // audio-capable screen, a linked camera and a non-JPEG stream. When all
                        // four hold, the control is flagged, its extraction audio is cleared, and
                        // SetPrevNoiseReduction is applied with its camera ID.
                        activeX[i].UsedNetworkMic = true;
                        _equipment.MicInfo[activeX[i].CameraId].SetNetworkMicCommon(webVideoCtrl);
                        ExtractionAudioManager.Instance.ClearExtractionAudio(activeX[i]);
                        ExtractionAudioManager.Instance.SetPrevNoiseReduction(activeX[i], activeX[i].CameraId);
                    }

                    //中間調ライブ再生
                    if (activeX[0].HalfTone == (int)HalfTone.PATTERN1)
                    {
                        // Interpolation follows the first control's HalfTone for every entry:
                        // PATTERN1 selects mode 5, and any other value selects 0.
                        webVideoCtrl.InterpolationMode = 5;
                    }
                    else
                    {
                        webVideoCtrl.InterpolationMode = 0;
                    }

                    ((WebMediaActiveX)webVideoCtrl).OutputWebMediaProperty();

                    // 動き学習状態の再取得を即時に行えるように最終経過時間をチェックして、
                    // (常時学習モードのときのみ)前回終了処理から経過していれば動き検知の初回学習を実施します。
                    // ※動き学習状態取得は、学習途中の場合のみ行うため
                    DateTime utcNow = DateTime.UtcNow;
                    // Initial motion learning runs again only in always-learn mode, with PC MOR on
                    // and a stored last stop time. It starts when now lies outside a window of
                    // PC_MOR_CONTINUATION_LEARN_TIME minutes on either side of that time. With 10
                    // minutes and a last stop at 12:00 UTC, learning starts after 12:10 or before
                    // 11:50; the second case covers a clock set back. StopLive writes
                    // LastTimePlay.
                    if(activeX[i].MORInitialLearnMode == (int)UC_Webmedia.MORLearnType.MOR_LEARN_ALWAYS &&
                        activeX[i].PcMorEnable &&
                        activeX[i].LastTimePlay != null)
                    {
                        // 前回ライブ停止時の停止時間から決められた時間経過してた場合
                        if ((utcNow > activeX[i].LastTimePlay.Gmt.AddMinutes(PCMORComponent.Instance.PC_MOR_CONTINUATION_LEARN_TIME))
                         || (utcNow < activeX[i].LastTimePlay.Gmt.AddMinutes(PCMORComponent.Instance.PC_MOR_CONTINUATION_LEARN_TIME * -1))
                         )
                        {
                            // NVRモアはWebMediaとUC_WebMedia_Stream_MorYの処理は同じため
                            activeX[i].StartMORInitialLearn();

                            // 前回学習した際のイメージの幅と高さを覚えておく
                            // ※いれかえを検出できるように
                            activeX[i].prevMorLearnImageWidth = activeX[i].RawImageWidth;
                            activeX[i].prevMorLearnImageHeight = activeX[i].RawImageHeight;
                        }
                    }

                    // ライブ開始
                    APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.StartLive() axWebMedia.StartLive() Start");
                    int webAxStartTicket,webAxEndTime,localPort,curPort;
                    webAxStartTicket=Environment.TickCount;
                    // The UDP port is read before the start call and compared after it, since
                    // StartLiveEx may move the control to another port. A changed port is passed
                    // to RandomUdpPort.SetCurPort.
                    localPort = webVideoCtrl.UDPPort;

                    int startLiveWaitTime = ConstantManager.Instance.GetAsInt("StartLiveWaitTime");
                    // Only when notStartSST is set and the StartLiveWaitTime constant is positive
                    // does the thread sleep that many milliseconds. The sleep runs before each
                    // recorder-sourced start, so three such entries wait three times.
                    if (notStartSST && startLiveWaitTime > 0)
                    {
                        Thread.Sleep(startLiveWaitTime);
                    }

                    ((WebMediaActiveX)webVideoCtrl).StartLiveEx(_equipment.CameraDispCatalogName[activeX[i].CameraId]);

                    curPort = webVideoCtrl.UDPPort;
                    if (localPort != curPort)
                    {
                        RandomUdpPort.SetCurPort(curPort);
                    }

                    webAxEndTime=Environment.TickCount;
                    webAxEndTime= webAxEndTime -webAxStartTicket ;
                    // HealthCheckResult is set to OK right after this for each started recorder
                    // channel. StopLive uses OK together with a non-empty Uid to choose a normal
                    // stop over a forced one.
                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() axWebMedia.StartLive() End time=" + webAxEndTime.ToString());

                    //ヘルスチェック状態設定
                    _equipment.HealthCheckResult = HealthCheckStatus.OK;

                    // 画面数が 1の場合のみ電子ズーム設定
                    if (screenNumber == (int)ScreenNumber.SingleScreen)
                    {
                        // Zoom and VMD settings apply only on a single screen, and only when the
                        // user holds the control permission or the equipment sets
                        // ElZoomNoPermissionCheck to 1. A first control in dot-by-dot mode skips
                        // them entirely.
                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) ||
                               _equipment.ElZoomNoPermissionCheck == 1)
                        {
                            if (activeX[0].DotByDotMode != (int)DotByDotEnable.DOTBYDOT_ENABLE)
                            {
                                // モニター出力の時はモニター出力可能オプションが有効かどうかのチェックも行う
                                // ASM200の場合は、PTZデスクトップ機能だけはTriggerCmdで実装されているので、オプションでチェック
                                if ((activeX[i].Monitor == (int)RecorderMonitor.DispMaster) || (ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0))
                                {
                                    // Camera control needs a non-sequence control and a Lineup of
                                    // either ASM300, or ASM30 with the ASM20PTZEnable constant
                                    // non-zero. Drag zoom and VMD are enabled only when the
                                    // control also has FixedEleZoomEnable and Lineup is ASM300.
                                    if (!activeX[i].Sequence &&
                                        ((ConstantManager.Lineup == ConstantManager.LineupValue.ASM300) ||
                                         ((ConstantManager.Lineup == ConstantManager.LineupValue.ASM30) && (ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))))
                                    {
                                        APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() カメラ操作可能");
                                        if ((activeX[i].FixedEleZoomEnable) &&
                                            (ConstantManager.Lineup == ConstantManager.LineupValue.ASM300))
                                        {
                                            // マウスクリックでVMDエリアを変更する機能は PステーションNEXTではASM20/300共に無効
                                            // マウスクリック⇒ズームイン の機能は Pステーションでは有効
                                            activeX[i].DragZoomEnable = true;
                                            webVideoCtrl.VmdEnable = 1;
                                            // NVRの場合、マウスクリックで指定したポイントのエリアをアクティブにして、そのエリアの電子ズーム設定を取得します
                                            // VMDエリア最大数を 2 に設定 (0 or 1 で取得する)
                                            if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM30)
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
                                            // Without fixed electronic zoom, VMD and drag zoom are
                                            // turned off and VMDAreaMax is set to 0.
                                            activeX[i].DragZoomEnable = false;
                                            webVideoCtrl.VmdEnable = 0;
                                            // VMDエリア最大数を 0 に設定 (デフォルトのVMDエリアで取得する)
                                            webVideoCtrl.VMDAreaMax = 0;
                                        }
                                    }
                                    else
                                    {
                                        // Both refusal branches turn VMD and drag zoom off but
                                        // leave VMDAreaMax at whatever value it already had.
                                        APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() カメラ操作不可");
                                        webVideoCtrl.VmdEnable = 0;
                                        activeX[i].DragZoomEnable = false;
                                    }
                                }
                                else
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() カメラ操作不可");
                                    webVideoCtrl.VmdEnable = 0;
                                    activeX[i].DragZoomEnable = false;
                                }
                                // The area pattern is set after every branch above, whether or not
                                // VMD was enabled.
                                webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);

                            }
                        }
                    }

                }
            }

            liveStartTime = Environment.TickCount - liveStartTime;
            // The logged time covers logon, every delegated camera start, the optional sleeps and
            // each StartLiveEx call.
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + liveStartTime.ToString());
            return true;
        }

        /// <summary>
        /// 指定したActiveXのライブを開始する。
        /// </summary>
        /// <param name="activeX">ライブを開始するActiveXのリスト</param>
        /// <param name="screenNumber">同時配信の画面数</param>
		/// <returns>ライブ開始に成功した時true</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            int liveStartTime = Environment.TickCount;

            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);
            if(activeX == null)
            {
                throw new System.ArgumentNullException("activeX");
            }

            for (int i = 0; i < activeX.Length; i++)
            {
                activeX[i].Status = VideoActiveXStatus.Starting;
            }

            // No shared-memory lookup is done here, so each call logs on by itself.
            // A session this process already holds (another area live) answers ALREADY_UID_ERR and is used.
            LogOnResult loginResult = _equipment.RecorderLogOn(LogOnCondition.NotProcess);
            // StartStatus is called here without shared-memory arguments, on success and on
            // failure alike.
            if((loginResult == LogOnResult.Success) || (loginResult == LogOnResult.SuccessNotLogout) || (loginResult == LogOnResult.ALREADY_UID_ERR)){
                _equipment.StartStatus(loginResult);
            }
            else
            {
                liveStartTime = Environment.TickCount - liveStartTime;
                APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.StartLive() " + "★ログイン失敗=" + loginResult.ToString());
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.AfterLogOnFail, loginResult);

                _equipment.StartStatus(loginResult);
                APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + liveStartTime.ToString());
                return false;
            }


            // Computed once per call and shared by all entries, like the screen count it is
            // derived from.
            int liveRate = FrameRateCalculation.GetRecorderLiveRate(screenNumber, _equipment.AllFrameRate);

            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new System.ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() " + "Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera ? "Camera" : "Recorder"));
                if (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera)
                {
                    CommandInfo cameraWebMediaActiveX = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                    if(cameraWebMediaActiveX.CommandStatus == CommandStatus.Succeeded)
                    {
                        ILive cameraLiveComponent = (ILive)cameraWebMediaActiveX.Command;
                        // Camera-sourced channels are delegated through the camera's two-argument
                        // overload, so no shared-memory state is touched for them either.
                        cameraLiveComponent.StartLive(new IVideoActiveX[]{activeX[i]}, screenNumber);
                    }
                }
                else
                {
                    AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                    short camCh = activeX[i].ChannelNo;

                    int strimformat = _equipment.ImageFormat[activeX[i].CameraId];
                    switch (strimformat)
                    {
                        case (int)Camera.ImageFormat.Jpeg:
                            webVideoJpegSet(camCh, webVideoCtrl, liveRate/10);
                            break;
                        case (int)Camera.ImageFormat.Mpeg4:
                            webVideoMpegSet(camCh, webVideoCtrl);
                            break;
                        case (int)Camera.ImageFormat.H264:
                            webVideoH264Set(camCh, webVideoCtrl, screenNumber);
                            break;
                        default:
                            throw new System.ArgumentException("CompressType");
                    }

                    // This overload always uses the non-dot-by-dot decode size, makes no
                    // DotByDotView call and enables electronic zoom unconditionally below. Fisheye
                    // cropping, motion learning and the start delay of the other overload are not
                    // applied.
                    webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.Disable, activeX[i].LayoutType, activeX[i].QuoridorType);
                    webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.Disable, activeX[i].LayoutType, activeX[i].QuoridorType);

                    if (!activeX[0].PcMorEnable)
                    {
                        // ラインナップ（ASM200）のレコーダにPCモアは使えないが、
                        // このコードに来た際に（ソフトで）PCモアが有効になっていた場合に二重化チェックをしておく
                        webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForRecorder(screenNumber, activeX[0].Monitor, activeX[i].LayoutType, activeX[i].QuoridorType);
                    }
                    else if (PCMORComponent.Instance.PcMorFrameRate == (int)MonitorFrameRate.LOW)
                    {
                        webVideoCtrl.MPEG4DecMode = (int)Mpeg4DecodeMode.QUARTER;
                    }
                    else
                    {
                        webVideoCtrl.MPEG4DecMode = (int)Mpeg4DecodeMode.HALF;
                    }

                    webVideoCtrl.EleZoom = (int)EleZoomSelectableStatus.Enable;
                    webVideoCtrl.AudioMode = (int)AudioSelectableStatus.Disable;
                    webVideoCtrl.RecorderType = (int)RecorderType.NVR;
                    if ((activeX[i].AudioPossibleScreen == true) && (_equipment.AudioSetting == true))
                    {
                        webVideoCtrl.AudioMode = (int)AudioSelectableStatus.Enable;
                        webVideoCtrl.Mute = activeX[i].MuteLevel;
                        webVideoCtrl.Volume = activeX[i].VolumeLevel;
                        webVideoCtrl.VoiceBitRate = _equipment.AudioBitrate[activeX[i].CameraId];
                        webVideoCtrl.VoiceInterval = _equipment.AudioInterval[activeX[i].CameraId];
                        webVideoCtrl.VoiceFormat = (int)AudioCodingStatus.AAC;
                        webVideoCtrl.VoiceBuffer = 500;
                    }

                    // H264デコーダータイプ設定
                    webVideoCtrl.H264DecoderType = DecodeSizeCalculation.GetH264DecoderType(_equipment.CameraDispCatalogName[activeX[i].CameraId], screenNumber, activeX[i].LayoutType, null);

                    // デコードバッファ数設定
                    webVideoCtrl.DecodeBufferCount = DecodeSizeCalculation.GetDecodeBufferCount(screenNumber, webVideoCtrl.MPEG4FluctionCtrl, webVideoCtrl.H264DecoderType, _equipment.InternetModeSetting);

                    // 受信バッファリング時間設定
                    if (!_equipment.InternetModeSetting &&
                        _equipment.CameraDispCatalogName[activeX[i].CameraId] == "CAMERA_4K2K")
                    {
                        webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("4K2KCameraReceiveBufferTime");
                    }
                    else
                    {
                        // The same calculation as in the other overload, fed with the decoder type
                        // assigned just above.
                        webVideoCtrl.ReceiveWaitTime = DecodeSizeCalculation.GetReceiveWaitTime(screenNumber, webVideoCtrl.MPEG4FluctionCtrl, webVideoCtrl.H264DecoderType, _equipment.InternetModeSetting);
                    }

                    webVideoCtrl.H264PullUrl = "";
                    webVideoCtrl.HTTPPullUrl = "";
                    webVideoCtrl.MPEG4PullUrl = "";
                    webVideoCtrl.AudioHealthCheckUrl = "";
                    webVideoCtrl.HealthCheckUrl = "";

                    // ネットワークマイク連携
                    if(_equipment.AudioSetting &&
                       ((WebMediaActiveX)webVideoCtrl).AudioPossibleScreen &&
                       _equipment.MicInfo[activeX[i].CameraId].CheckNetworkMicLinkageCamera() &&
                       _equipment.ImageFormat[activeX[i].CameraId] != (int)Camera.ImageFormat.Jpeg)
                    {
                        activeX[i].UsedNetworkMic = true;
                        _equipment.MicInfo[activeX[i].CameraId].SetNetworkMicCommon(webVideoCtrl);
                        ExtractionAudioManager.Instance.ClearExtractionAudio(activeX[i]);
                        ExtractionAudioManager.Instance.SetPrevNoiseReduction(activeX[i], activeX[i].CameraId);
                    }
                    
                    //中間調ライブ再生
                    if (activeX[0].HalfTone == (int)HalfTone.PATTERN1)
                    {
                        webVideoCtrl.InterpolationMode = 5;
                    }
                    else
                    {
                        webVideoCtrl.InterpolationMode = 0;
                    }

                    ((WebMediaActiveX)webVideoCtrl).OutputWebMediaProperty();
    

                    // ライブ開始
                    APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.StartLive() axWebMedia.StartLive() Start");
                    int webAxStartTicket,webAxEndTime,localPort,curPort;
                    webAxStartTicket=Environment.TickCount;
                    // As in the other overload, a port change caused by StartLiveEx is passed on
                    // to RandomUdpPort.
                    localPort = webVideoCtrl.UDPPort;
                    ((WebMediaActiveX)webVideoCtrl).StartLiveEx(_equipment.CameraDispCatalogName[activeX[i].CameraId]);
                    curPort = webVideoCtrl.UDPPort;
                    if(localPort != curPort)
                    {
                        RandomUdpPort.SetCurPort(curPort);
                    }
                    webAxEndTime=Environment.TickCount;
                    webAxEndTime= webAxEndTime -webAxStartTicket ;
                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() axWebMedia.StartLive() End time=" + webAxEndTime.ToString());

                    //ヘルスチェック状態設定
                    _equipment.HealthCheckResult = HealthCheckStatus.OK;

                    // 画面数が 1の場合のみ電子ズーム設定
                    if (screenNumber == (int)ScreenNumber.SingleScreen &&
                        PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                    {
                        // モニター出力の時はモニター出力可能オプションが有効かどうかのチェックも行う
                        // ASM200の場合は、PTZデスクトップ機能だけはTriggerCmdで実装されているので、オプションでチェック
                        if ((activeX[i].Monitor == (int)RecorderMonitor.DispMaster) || (ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0))
                        {
                            // In this overload, the permission check above has no
                            // ElZoomNoPermissionCheck override and there is no dot-by-dot test,
                            // since dot-by-dot is never enabled here.
                            if (!activeX[i].Sequence &&
                                ((ConstantManager.Lineup == ConstantManager.LineupValue.ASM300) ||
                                 ((ConstantManager.Lineup == ConstantManager.LineupValue.ASM30) && (ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))))
                            {
                                APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() カメラ操作可能");
                                if ((activeX[i].FixedEleZoomEnable) &&
                                    (ConstantManager.Lineup == ConstantManager.LineupValue.ASM300))
                                {
                                    // マウスクリックでVMDエリアを変更する機能は PステーションNEXTではASM20/300共に無効
                                    // マウスクリック⇒ズームイン の機能は Pステーションでは有効
                                    activeX[i].DragZoomEnable = true;
                                    webVideoCtrl.VmdEnable = 1;
                                    // NVRの場合、マウスクリックで指定したポイントのエリアをアクティブにして、そのエリアの電子ズーム設定を取得します
                                    // VMDエリア最大数を 2 に設定 (0 or 1 で取得する)
                                    if(ConstantManager.Lineup == ConstantManager.LineupValue.ASM30)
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
                                    activeX[i].DragZoomEnable = false;
                                    webVideoCtrl.VmdEnable = 0;
                                    // VMDエリア最大数を 0 に設定 (デフォルトのVMDエリアで取得する)
                                    webVideoCtrl.VMDAreaMax = 0;
                                }
                            }
                            else
                            {
                                APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() カメラ操作不可");
                                webVideoCtrl.VmdEnable = 0;
                                activeX[i].DragZoomEnable = false;
                            }
                        }
                        else
                        {
                            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() カメラ操作不可");
                            webVideoCtrl.VmdEnable = 0;
                            activeX[i].DragZoomEnable = false;
                        }
                        webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);
                    }
                }
            }

            liveStartTime = Environment.TickCount - liveStartTime;
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + liveStartTime.ToString());
            // The return is true even when a delegated camera start was skipped or returned false,
            // because its result is not checked.
            return true;
        }

        private void webVideoJpegSet(short camCh, AxWEBMEDIALib.AxWebMedia webVideoCtrl, int viewRate)
        {
            // Configures a control for JPEG: UDP video, HTTP audio, unlimited retries, and pull,
            // push, push-stop and audio URLs built from the converted host name, the session Uid
            // and the channel. viewRate caps the view rate unless the host turns out to be
            // encrypted.
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.webVideoJpegSet() Start");

            //推定レートモードは 0:推定処理ON
            //推定レートモードは 1:推定処理OFF
            webVideoCtrl.RateEstimateMode = (int)RateEstimateMode.Ignore;
            webVideoCtrl.ImageFormat = (int)ImageCodingFormat.JPEG;
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            // Proxy name and port are set only in proxy mode; in direct mode any proxy values
            // already on the control are left as they were.
            if (!_equipment.ProxySetting)
            {
                webVideoCtrl.AccessType = (int)AccessType.Direct;
            }
            else
            {
                webVideoCtrl.AccessType = (int)AccessType.Proxy;
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }

            webVideoCtrl.RetryCount = (int)PullCount.Infinity;
            webVideoCtrl.RetryTime = (int)PullRetryTime.DefaultValue;

            webVideoCtrl.TransMethod = (int)TransmissionMethods.UDP;
            webVideoCtrl.ShowMode = (int)MonitorImageShowMode.Normal;
            webVideoCtrl.MaxViewRate = viewRate;

            HsSecurity hsSecurity = new HsSecurity();
            // Each URL is assigned raw and then replaced by the result of GetParamUri, so the
            // property holds the processed form once the pair of lines has run.
            webVideoCtrl.JPEGPullUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/pull.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh;
            webVideoCtrl.JPEGPullUrl = hsSecurity.GetParamUri(webVideoCtrl.JPEGPullUrl);

            webVideoCtrl.JPEGPushUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=JPEG";
            webVideoCtrl.JPEGPushUrl = hsSecurity.GetParamUri(webVideoCtrl.JPEGPushUrl);

            webVideoCtrl.JPEGPushStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=JPEG";
            webVideoCtrl.JPEGPushStopUrl = hsSecurity.GetParamUri(webVideoCtrl.JPEGPushStopUrl);

            // The frame-rate CGI carries no UID and is not passed through GetParamUri.
            webVideoCtrl.GetLiveFrameRateCgi =
                "http://" + _equipment.ConvertedHostName + "/cgi-bin/hdrinfo.cgi";


            webVideoCtrl.HTTPPushUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=AUDIO";
            webVideoCtrl.HTTPPushUrl = hsSecurity.GetParamUri(webVideoCtrl.HTTPPushUrl);

            webVideoCtrl.HTTPPushStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
            webVideoCtrl.HTTPPushStopUrl = hsSecurity.GetParamUri(webVideoCtrl.HTTPPushStopUrl);

            webVideoCtrl.AudioTransMethod = (int)TransmissionMethods.HTTP;

            // The host name is parsed with Uri to get its host part. When HsSecurity reports that
            // host as encrypted, the view rate is set to 0 and the frame-rate CGI is cleared,
            // overriding the values assigned above.
            Uri uri = new Uri("http://" + _equipment.ConvertedHostName);
            if (hsSecurity.IsEnCrypt(uri.Host))
            {
                webVideoCtrl.MaxViewRate = 0;
                webVideoCtrl.GetLiveFrameRateCgi = string.Empty;
            }

            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.webVideoJpegSet() End");
        }

        private void webVideoMpegSet(short camCh, AxWEBMEDIALib.AxWebMedia webVideoCtrl)
        {
            // Configures MPEG-4. Transport is UDP in intranet mode and HTTP in internet mode, and
            // the video port comes from RandomUdpPort. Internet mode adds INTERNETMODE=ON to the
            // start URLs, while the stop URLs are the same in both modes.
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.webVideoMpegSet() Start");

            //推定レートモードは 0:推定処理ON
            //推定レートモードは 1:推定処理OFF
            webVideoCtrl.RateEstimateMode = (int)RateEstimateMode.Ignore;
            webVideoCtrl.ImageFormat = (int)ImageCodingFormat.MPEG4;
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            if (!_equipment.ProxySetting)
            {
                webVideoCtrl.AccessType = (int)AccessType.Direct;
            }
            else
            {
                webVideoCtrl.AccessType = (int)AccessType.Proxy;
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }

            webVideoCtrl.RetryCount = (int)PullCount.Infinity;
            webVideoCtrl.RetryTime = (int)PullRetryTime.DefaultValue;

            if (!_equipment.InternetModeSetting)
            {
                // イントラネットモード
                webVideoCtrl.TransMethod = (int)TransmissionMethods.UDP;
            }
            else
            {
                // インターネットモード
                webVideoCtrl.TransMethod = (int)TransmissionMethods.HTTP;
            }

            webVideoCtrl.ShowMode = (int)MonitorImageShowMode.Normal;
            webVideoCtrl.MultiCastMode = (int)ServerCommunicationMode.Normal;
            // The audio port below is derived from this video port, so both come from a single
            // allocation.
            int webVideoPort = RandomUdpPort.NextPortNumber();
            webVideoCtrl.UDPPort = webVideoPort;
            webVideoCtrl.MyPortString = PORT_RECORDER;
            webVideoCtrl.FixUDPPort = (int)FixedPortStatus.Disable;
            webVideoCtrl.MaxViewRate = (int)MaxViewRate.NoRestriction;

            // Each URL built below is processed by the same HsSecurity instance.
            webVideoCtrl.MPEG4ViewMode = (int)Mpeg4ViewModes.Video_Sync;

            HsSecurity hsSecurity = new HsSecurity();

            if (!_equipment.InternetModeSetting)
            {
                webVideoCtrl.MPEG4Url = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=MPEG4";
            }
            else
            {
                webVideoCtrl.MPEG4Url = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&COMP=MPEG4";
            }

            webVideoCtrl.MPEG4Url = hsSecurity.GetParamUri(webVideoCtrl.MPEG4Url);

            webVideoCtrl.MPEG4StopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=MPEG4";
            webVideoCtrl.MPEG4StopUrl = hsSecurity.GetParamUri(webVideoCtrl.MPEG4StopUrl);

            webVideoCtrl.AudioMyPortString = PORT_RECORDER;
            // The audio port is the video port plus the width of the MPEG-4 port range. With
            // MPEG4Port_MinValue 10000, MPEG4Port_MaxValue 10999 and a video port of 10020, audio
            // uses 11019.
            webVideoCtrl.AudioUDPPort = webVideoPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
            webVideoCtrl.ErrorConcealment = (int)ErrorConcealmentStatus.Enable;

            // Intranet mode sends audio over UDP and sets the RTP start and stop URLs; internet
            // mode sends it over HTTP and sets the HTTP push URLs instead. The URLs of the other
            // mode are not touched.
            if(!_equipment.InternetModeSetting){
                webVideoCtrl.AudioTransMethod = (int)TransmissionMethods.UDP;
                webVideoCtrl.RTPUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=AUDIO";
                webVideoCtrl.RTPUrl = hsSecurity.GetParamUri(webVideoCtrl.RTPUrl);

                webVideoCtrl.RTPStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
                webVideoCtrl.RTPStopUrl = hsSecurity.GetParamUri(webVideoCtrl.RTPStopUrl);
            }else{
                webVideoCtrl.AudioTransMethod = (int)TransmissionMethods.HTTP;
                webVideoCtrl.HTTPPushUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&COMP=AUDIO";
                webVideoCtrl.HTTPPushUrl = hsSecurity.GetParamUri(webVideoCtrl.HTTPPushUrl);

                webVideoCtrl.HTTPPushStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
                webVideoCtrl.HTTPPushStopUrl = hsSecurity.GetParamUri(webVideoCtrl.HTTPPushStopUrl);
            }
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.webVideoMpegSet() End");
        }

        private void webVideoH264Set(short camCh, AxWEBMEDIALib.AxWebMedia webVideoCtrl, int screenNumber)
        {
            // Uses the same transport, port and audio setup as webVideoMpegSet. The start URL
            // depends on the ChangeResolution constant and on stream parameters chosen for the
            // screen count.
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.webVideoH264Set() Start");

            //推定レートモードは 0:推定処理ON
            //推定レートモードは 1:推定処理OFF
            webVideoCtrl.RateEstimateMode = (int)RateEstimateMode.Ignore;
            webVideoCtrl.ImageFormat = (int)ImageCodingFormat.H264;
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            if (!_equipment.ProxySetting)
            {
                webVideoCtrl.AccessType = (int)AccessType.Direct;
            }
            else
            {
                webVideoCtrl.AccessType = (int)AccessType.Proxy;
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }

            webVideoCtrl.RetryCount = (int)PullCount.Infinity;
            webVideoCtrl.RetryTime = (int)PullRetryTime.DefaultValue;

            // intraモード面から呼び出されていた場合（LAN内）はUDP、そうじゃなかった場合
            // はHTTPを中継して利用する。
            switch (_equipment.InternetModeSetting)
            {
                case false:
                    // イントラネットモード
                    webVideoCtrl.TransMethod = (int)TransmissionMethods.UDP;
                    break;
                case true:
                    // インターネットモード
                    webVideoCtrl.TransMethod = (int)TransmissionMethods.HTTP;
                    break;
            }

            webVideoCtrl.ShowMode = (int)MonitorImageShowMode.Normal;
            webVideoCtrl.MultiCastMode = (int)ServerCommunicationMode.Normal;
            int webVideoPort = RandomUdpPort.NextPortNumber();
            webVideoCtrl.UDPPort = webVideoPort;
            webVideoCtrl.MyPortString = PORT_RECORDER;
            webVideoCtrl.FixUDPPort = (int)FixedPortStatus.Disable;
            webVideoCtrl.MaxViewRate = (int)MaxViewRate.NoRestriction;

            webVideoCtrl.MPEG4ViewMode = (int)Mpeg4ViewModes.Video_Sync;

            // Selects the start URL form: 0 uses camlive.cgi with resolution and bitrate, 1 adds
            // the frame rate, and any other value uses push.cgi with no stream parameters.
            int resolution = ConstantManager.Instance.GetAsInt("ChangeResolution");
            // These defaults are passed by ref to GetSreamMode, which may replace them for the
            // given screen count; the values left after that call go into the URL.
            int bitRate = 4096;
            int frameSize = 1280;
            string quality = "fine";
            int frameRate = 30;
            StreamModeCalculation.GetSreamMode(screenNumber, ref bitRate, ref frameSize, ref quality, ref frameRate);

            HsSecurity hsSecurity = new HsSecurity();

            switch (_equipment.InternetModeSetting)
            {
                case false:
                    // イントラネットモード
                    switch (resolution)
                    {
                        case 0:
                            webVideoCtrl.H264StartUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/camlive.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&RESOLUTION=" + frameSize + "&BITRATE=" + bitRate;
                            break;

                        case 1:
                            webVideoCtrl.H264StartUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/camlive.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&RESOLUTION=" + frameSize + "&FRAMERATE=" + frameRate + "&BITRATE=" + bitRate;
                            break;

                        default:
                            webVideoCtrl.H264StartUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=H264";
                            break;
                    }
                    // Both mode branches process their start URL through GetParamUri before
                    // leaving the switch.
                    webVideoCtrl.H264StartUrl = hsSecurity.GetParamUri(webVideoCtrl.H264StartUrl);
                    break;
                case true:
                    // インターネットモード
                    switch (resolution)
                    {
                        case 0:
                            webVideoCtrl.H264StartUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/camlive.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&RESOLUTION=" + frameSize + "&BITRATE=" + bitRate;
                            break;

                        case 1:
                            webVideoCtrl.H264StartUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/camlive.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&RESOLUTION=" + frameSize + "&FRAMERATE=" + frameRate + "&BITRATE=" + bitRate;
                            break;

                        default:
                            webVideoCtrl.H264StartUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&COMP=H264";
                            break;
                    }
                    webVideoCtrl.H264StartUrl = hsSecurity.GetParamUri(webVideoCtrl.H264StartUrl);
                    break;
            }

            // The stop URL depends only on the resolution constant and never carries INTERNETMODE.
            switch (resolution)
            {
                case 0:
                case 1:
                    webVideoCtrl.H264StopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/camlive.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP";
                    break;
                default:
                    webVideoCtrl.H264StopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=H264";
                    break;
            }
            webVideoCtrl.H264StopUrl = hsSecurity.GetParamUri(webVideoCtrl.H264StopUrl);

            webVideoCtrl.AudioMyPortString = PORT_RECORDER;
            // Same offset from the video port as in the MPEG-4 setter.
            webVideoCtrl.AudioUDPPort = webVideoPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue"); ;
            webVideoCtrl.ErrorConcealment = (int)ErrorConcealmentStatus.Enable;

            if (!_equipment.InternetModeSetting)
            {
                webVideoCtrl.AudioTransMethod = (int)TransmissionMethods.UDP;
                webVideoCtrl.RTPUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=AUDIO";
                webVideoCtrl.RTPUrl = hsSecurity.GetParamUri(webVideoCtrl.RTPUrl);

                webVideoCtrl.RTPStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
                webVideoCtrl.RTPStopUrl = hsSecurity.GetParamUri(webVideoCtrl.RTPStopUrl);
            }
            else
            {
                webVideoCtrl.AudioTransMethod = (int)TransmissionMethods.HTTP;
                webVideoCtrl.HTTPPushUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&COMP=AUDIO";
                webVideoCtrl.HTTPPushUrl = hsSecurity.GetParamUri(webVideoCtrl.HTTPPushUrl);

                webVideoCtrl.HTTPPushStopUrl = "http://" + _equipment.ConvertedHostName + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
                webVideoCtrl.HTTPPushStopUrl = hsSecurity.GetParamUri(webVideoCtrl.HTTPPushStopUrl);
            }
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.webVideoH264Set() End");
        }

        /// <summary>
        /// 指定したActiveXのライブ停止する。
        /// </summary>
        /// <param name="activeX">ライブ停止するActiveXのリスト</param>
        /// <param name="networkErrorStatus">ネットワークエラーシステムで定義しているNetworkErrorStatus</param>
        /// <param name="shareMemName">情報共有メモリ名</param>
        /// <param name="procNo">処理番号</param>
        /// <param name="memMutex">情報共有メモリ操作用Mutex</param>
        /// <param name="statusReset">機器情報初期化フラグ</param>
        /// <returns>ライブ停止に成功した時true</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, bool statusReset)
        {
            // areaNoTemp is recomputed for every entry from procNo and that control's Tag.
            int liveStopTime = Environment.TickCount;
            int areaNoTemp = 0;
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString() );
            if (activeX == null)
            {
                throw new System.ArgumentNullException("activeX");
            }

            AxWEBMEDIALib.AxWebMedia webVideoCtrl ;

            // A normal stop (StopLiveEx) is used only when the last health check was OK and a
            // session Uid exists; otherwise StopLiveCompelEx forces the stop. Both branches
            // release each entry's shared-memory slot.
            if((_equipment.HealthCheckResult == HealthCheckStatus.OK) && (!string.IsNullOrEmpty(_equipment.Uid)))
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new System.ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }
                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() " + "Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera ? "Camera" : "Recorder"));
                    if (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera)
                    {
                        CommandInfo cameraWebMediaActiveX = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                        if(cameraWebMediaActiveX.CommandStatus == CommandStatus.Succeeded)
                        {
                            ILive cameraLiveComponent = (ILive)cameraWebMediaActiveX.Command;
                            // The delegated camera stop gets statusReset false, so only this call
                            // can reset the equipment status.
                            cameraLiveComponent.StopLive(new IVideoActiveX[]{activeX[i]}, networkErrorStatus, shareMemName, procNo, memMutex, false);
                        }

                        // Camera-sourced entries still release their own slot, because
                        // RecorderLogOnWithInfoShare registered one for every control. procNo is
                        // used directly as the group, so it has to be the value
                        // infoShareLocalProcCheck gave at start for the slot to match.
                        areaNoTemp = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNoTemp, memMutex);
                    }
                    else
                    {
                        webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                        // Saved before the stop; StartLive compares this time with the current
                        // time to decide whether to rerun motion learning.
                        activeX[i].LastTimePlay = activeX[i].FrameDate;

                        APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");
                        int webAxStartTicket,webAxEndTime;
                        webAxStartTicket=Environment.TickCount;
                        ((WebMediaActiveX)webVideoCtrl).StopLiveEx();

                        webAxEndTime=Environment.TickCount;
                        webAxEndTime= webAxEndTime -webAxStartTicket ;
                        APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + webAxEndTime.ToString());

                        // A Pvxp3 decoder type is set back to Pvxp, and only in the normal-stop
                        // branch.
                        if(webVideoCtrl.H264DecoderType == (int)MPlusLib.MPlusDecodeType.MPlusDecodeType_Pvxp3)
                        {
                            //PVXP3のデコードをクリア
                            webVideoCtrl.H264DecoderType = (int)MPlusLib.MPlusDecodeType.MPlusDecodeType_Pvxp;
                        }
                        // デコード最大レート保持領域初期化
                        ((WebMediaActiveX)webVideoCtrl).ClearFishEyeDecodeMaxRate();

                        activeX[i].Status = VideoActiveXStatus.Stopped;
                        areaNoTemp = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                        // Logoff runs once per entry, each call clearing its own slot. For most
                        // statuses, the recorder is logged off in full only when the call that
                        // clears the last remaining slot for this equipment finds no other UID.
                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNoTemp, memMutex);
                        webVideoCtrl.VmdEnable = 0;
                        //フレームバッファクリア
                        ((WebMediaActiveX)webVideoCtrl).ClearVideoImage();
                    }
                }
            }
            else
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new System.ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }
                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() " + "Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera ? "Camera" : "Recorder"));

                    if (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera)
                    {
                        CommandInfo cameraWebMediaActiveX = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                        if(cameraWebMediaActiveX.CommandStatus == CommandStatus.Succeeded)
                        {
                            ILive cameraLiveComponent = (ILive)cameraWebMediaActiveX.Command;
                            cameraLiveComponent.StopLive(new IVideoActiveX[]{activeX[i]}, networkErrorStatus, shareMemName, procNo, memMutex, false);
                        }

                        areaNoTemp = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNoTemp, memMutex);
                    }
                    else
                    {
                        webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                        // In the forced-stop branch, a null FrameDate leaves the stored
                        // LastTimePlay unchanged.
                        if(activeX[i].FrameDate != null)
                        {
                            activeX[i].LastTimePlay = activeX[i].FrameDate;
                        }

                        APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.StopLive() webVideoCtrl.StopLiveCompel() Start");
                        int webAxStartTicket,webAxEndTime;
                        webAxStartTicket=Environment.TickCount;
                        ((WebMediaActiveX)webVideoCtrl).StopLiveCompelEx();

                        webAxEndTime=Environment.TickCount;
                        webAxEndTime= webAxEndTime -webAxStartTicket ;
                        APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() webVideoCtrl.StopLiveCompel() End time=" + webAxEndTime.ToString());

                        // Status is set to Stopped before the slot is released, so it reads
                        // Stopped even if the logoff throws.
                        activeX[i].Status = VideoActiveXStatus.Stopped;
                        areaNoTemp = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                        RecorderLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNoTemp, memMutex);
                        webVideoCtrl.VmdEnable = 0;
                        //フレームバッファクリア
                        ((WebMediaActiveX)webVideoCtrl).ClearVideoImage();
                    }
                }
            }

            if (statusReset)
            {
                // Runs after all entries are stopped and their slots released, replacing the
                // status data with a fresh StatusInfoData.
                _equipment.Status.Data = new StatusInfoData();
            }

            liveStopTime = Environment.TickCount - liveStopTime;
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + liveStopTime.ToString());
            // The return is true whether or not delegated camera stops succeeded.
            return true;
        }

        /// <summary>
        /// 指定したActiveXのライブ停止する。
        /// </summary>
        /// <param name="activeX">ライブ停止するActiveXのリスト</param>
        /// <param name="networkErrorStatus">ネットワークエラーシステムで定義しているNetworkErrorStatus</param>
        /// <returns>ライブ停止に成功した時true</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            int liveStopTime = Environment.TickCount;
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString() );
            if (activeX == null)
            {
                throw new System.ArgumentNullException("activeX");
            }

            AxWEBMEDIALib.AxWebMedia webVideoCtrl;

            // Same rule as the shared-memory overload: OK health and a non-empty Uid give a normal
            // stop, and anything else a forced one.
            if((_equipment.HealthCheckResult == HealthCheckStatus.OK) && (!string.IsNullOrEmpty(_equipment.Uid)))
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new System.ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }
                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() " + "Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera ? "Camera" : "Recorder"));
                    if (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera)
                    {
                        CommandInfo cameraWebMediaActiveX = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                        if(cameraWebMediaActiveX.CommandStatus == CommandStatus.Succeeded)
                        {
                            ILive cameraLiveComponent = (ILive)cameraWebMediaActiveX.Command;
                            // Camera entries are stopped through the camera's two-argument
                            // overload and cause no separate recorder logoff here.
                            cameraLiveComponent.StopLive(new IVideoActiveX[]{activeX[i]}, networkErrorStatus);
                        }
                    }
                    else
                    {
                        webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;

                        APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");
                        int webAxStartTicket,webAxEndTime;
                        webAxStartTicket=Environment.TickCount;
                        ((WebMediaActiveX)webVideoCtrl).StopLiveEx();

                        webAxEndTime=Environment.TickCount;
                        webAxEndTime= webAxEndTime -webAxStartTicket ;
                        APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + webAxEndTime.ToString());

                        // This overload saves no LastTimePlay and does not reset the decoder type.
                        activeX[i].Status = VideoActiveXStatus.Stopped;
                        webVideoCtrl.VmdEnable = 0;
                        //フレームバッファクリア
                        ((WebMediaActiveX)webVideoCtrl).ClearVideoImage();
                    }

                }
            }
            else
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new System.ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }
                    APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() " + "Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera ? "Camera" : "Recorder"));
                    if (_equipment.DisplayImage[activeX[i].CameraId] == (int)Camera.ConnectionType.Camera)
                    {
                        CommandInfo cameraWebMediaActiveX = EquipmentManager.Instance.QueryCommand(activeX[i].CameraId, "Live", null);
                        if(cameraWebMediaActiveX.CommandStatus == CommandStatus.Succeeded)
                        {
                            ILive cameraLiveComponent = (ILive)cameraWebMediaActiveX.Command;
                            cameraLiveComponent.StopLive(new IVideoActiveX[]{activeX[i]}, networkErrorStatus);
                        }
                    }
                    else
                    {
                        webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;

                        APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.StopLive() webVideoCtrl.StopLiveCompel() Start");
                        int webAxStartTicket,webAxEndTime;
                        webAxStartTicket=Environment.TickCount;
                        ((WebMediaActiveX)webVideoCtrl).StopLiveCompelEx();

                        webAxEndTime=Environment.TickCount;
                        webAxEndTime= webAxEndTime -webAxStartTicket ;
                        APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() webVideoCtrl.StopLiveCompel() End time=" + webAxEndTime.ToString());

                        activeX[i].Status = VideoActiveXStatus.Stopped;
                        webVideoCtrl.VmdEnable = 0;
                        //フレームバッファクリア
                        ((WebMediaActiveX)webVideoCtrl).ClearVideoImage();
                    }
                }
            }

            // RecorderLogOff is called once, after all entries, whatever the health state or
            // status, and without consulting any shared-memory slot.
            _equipment.RecorderLogOff(networkErrorStatus);

            liveStopTime = Environment.TickCount - liveStopTime;
            APLog.Print("Nd400", APLog.LogLevel.Warn, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + liveStopTime.ToString());
            return true;
        }

        /// <summary>
        /// 領域IDを計算します。
        /// </summary>
        /// <param name="procNo">処理番号</param>
        /// <param name="areaNo">領域番号</param>
        /// <returns>領域ID</returns>
        public int areaNoToShareMemAreaNo(int procNo , int areaNo)
        {
            // The slot is areaNo plus an offset of 0, 4, 32 or 36 for groups 0 to 3; any other
            // procNo returns 0. Example: group 3 with area 2 gives 38. Groups do not overlap only
            // while areaNo stays within 0–3, since area 4 in group 0 and area 0 in group 1 both
            // give 4.
            int tempNo = 0;

            switch(procNo)
            {
                case 0 :
                    tempNo = areaNo;
                    break;
                case 1 :
                    tempNo = areaNo + 4;
                    break;
                case 2 :
                    tempNo = areaNo + 32;
                    break;
                case 3 :
                    tempNo = areaNo + 36;
                    break;
            }
            return  tempNo;
        }
        //---------------------------------------------------------------------
        /// <summary>
        /// 機器情報保持クラスにヘルスチェック状態を保持する
        /// </summary>
        /// <param name="HealthCheckResult">ヘルスチェック状態値</param>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            // StopLive reads this value to choose a normal or a forced stop, and StartLive sets it
            // to OK after each recorder-sourced start.
            APLog.Print("Nd400",  APLog.LogLevel.Warn, "LiveComponent.HealthCheckStatusSet()");
            _equipment.HealthCheckResult = HealthCheckResult;
        }
        public int setASR500CurrentMonitor(IntPtr WindowHandle)
        {
            // Returns 0 and has no other effect.
            return 0;
        }
        public IVideoActiveX getASR500MultiLiveUC()
        {
            // Returns null; no multi-live control is provided here.
            return null ;
        }
        /// <summary>
        /// The body is empty, so the controls, camera ID and key passed in are ignored.
        /// </summary>
        public void setCipherKey(IVideoActiveX[] activeX, int cameraId,string cipherKey)
        {}
    }
}
