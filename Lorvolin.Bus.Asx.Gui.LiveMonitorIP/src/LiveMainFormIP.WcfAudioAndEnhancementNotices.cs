/*
 * Receives notices and requests from a WCF service and applies them to the image area control
 * uiaImageArea and to a few form fields. Most handlers wrap their work in BeginInvoke, so it runs
 * later on the form's UI thread while the service call returns at once. The two handlers that must
 * return a value, and a few of the notices, do their work on the caller's thread instead. Every
 * handler logs a START and END trace pair and catches any exception, logging its message, so no
 * failure is passed back to the service. The audio handler's WindowChange case zeroes _prevState
 * and _prevSpeed, and the visibility-enhancement handler reads them to choose between applying a
 * setting to the display and only storing its parameters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// [WCFスレッド]音声抽出情報通知
        /// </summary>
        public void SvExtractionAudioNtyEvent(SvExtractionAudioNtyData.AudioType type, SvExtractionAudioNtyData data)
        {
            // BeginInvoke queues the lambda on the form's UI thread and returns at once, so the
            // service call does not wait for the display to change. An exception thrown later
            // inside the lambda cannot reach the caller, which is why the try block sits inside
            // it.
            BeginInvoke(new Action(() => {
                try {
                    APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvExtractionAudioNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");
                    // Every case except WindowChange acts only when _LiveMonitorIdx is 10 or 11
                    // and _LiveMonitorIPIdx is 0. In any other state the notice is logged and
                    // dropped. A type with no case passes through the switch with no effect.
                    switch (type)
                    {
                        case SvExtractionAudioNtyData.AudioType.AudioControl:                 // 音声制御
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    // Unlike most later cases, this one does not test data for
                                    // null. A null data throws here, and the catch below logs it,
                                    // so neither the close nor the mode change happens.
                                    int val = Convert.ToInt32(data.settingMode);
                                    // cmnImageArea is closed for every mode value, including 3,
                                    // which otherwise changes only the always-display flag.
                                    this.cmnImageArea.Close();
                                    // Mode values work like this: 1 turns extraction-audio mode
                                    // on, and 2 turns it on and sets
                                    // _exAudioIconAlwaysDispleayMode. 3 clears that flag without
                                    // touching the mode. Any other value, such as 0, turns the
                                    // mode off and leaves the flag as it was.
                                    if (val == 1)
                                    {
                                        this.uiaImageArea.SetExtractionAudioMode(true);
                                    }
                                    else if (val == 2)
                                    {
                                        this.uiaImageArea.SetExtractionAudioMode(true);
                                        _exAudioIconAlwaysDispleayMode = true;
                                    }
                                    else if (val == 3)
                                    {
                                        _exAudioIconAlwaysDispleayMode = false;
                                    }
                                    else
                                    {
                                        this.uiaImageArea.SetExtractionAudioMode(false);
                                    }
                                }
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.ExAudioStart:                 // 音声抽出開始
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    if (data != null)
                                    {
                                        // Only an exact settingMode of 1 switches channel index 0
                                        // of SetExtractionAudio on; 0, 2 or any other value
                                        // switches it off.
                                        if (Convert.ToInt32(data.settingMode) == 1)
                                        {
                                            uiaImageArea.SetExtractionAudio(0, true);
                                        }
                                        else
                                        {
                                            uiaImageArea.SetExtractionAudio(0, false);
                                        }
                                    }
                                }
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.AmbientSoundStart:            // 環境音抽出開始
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    if (data != null)
                                    {
                                        // Same rule as the extraction case, applied to channel
                                        // index 1 of SetExtractionAudio.
                                        if (Convert.ToInt32(data.settingMode) == 1)
                                        {
                                            uiaImageArea.SetExtractionAudio(1, true);
                                        }
                                        else
                                        {
                                            uiaImageArea.SetExtractionAudio(1, false);
                                        }
                                    }
                                }
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.VoiceNoiseReductionStart:     // 声雑音除去開始
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    if (data != null)
                                    {
                                        // The numeric setting goes straight to SetVoiceClear with
                                        // no range check here.
                                        int val = Convert.ToInt32(data.settingMode);
                                        // 声雑音除去確認
                                        uiaImageArea.SetVoiceClear(val);
                                    }
                                }
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.SetAreaInfo:                  // 領域情報設定
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    // Nothing is read from data, so this case and the registration
                                    // case below run even when data is null.
                                    this.uiaImageArea.ReloadExtractionAudioInfo();
                                }
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.RegArea:                      // 領域登録
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    this.uiaImageArea.RegExtractionAudioInfo();
                                }
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.EnaAreaAmbientSoundStart:     // 領域環境音抽出開始
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    if (data != null)
                                    {
                                        // Nothing in data is used beyond the null test. The check
                                        // is always called with false, and its return value is
                                        // discarded.
                                        bool val = false;
                                        // 環境音抽出判定に OFF 設定を行う。
                                        uiaImageArea.CheckSelectAreaExtractionAudioEnable(val);
                                    }
                                }
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.NrMode:                      // NRモード
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    if (data != null)
                                    {
                                        int val = Convert.ToInt32(data.settingMode);
                                        uiaImageArea.SetNoiseReduction(val);
                                    }
                                }
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.WindowChange:                // ウィンドウ切替
                            // WindowChange is not gated by the monitor indices. With non-null data
                            // it zeroes both saved values, so the next visibility-enhancement
                            // notice passes the state and speed test and follows settingMode
                            // alone.
                            if (data != null)
                            {
                                _prevState = 0;
                                _prevSpeed = 0;
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.GroupID:                     // グループ ID
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    if (data != null)
                                    {
                                        int val = Convert.ToInt32(data.settingMode);
                                        // The group ID number is forwarded as received, with no
                                        // range check.
                                        this.uiaImageArea.SetExtractionAudioGroupID(val);
                                    }
                                }
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.AreaChange:                  // 領域切替
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    if (data != null)
                                    {
                                        // Convert.ToBoolean on an int gives false for 0 and true
                                        // for any other value, so a settingMode of 2 counts as on
                                        // just like 1. The area check's answer is then used to
                                        // switch extraction audio on or off.
                                        bool val = Convert.ToBoolean(Convert.ToInt32(data.settingMode));
                                        // 音声抽出判定
                                        bool exAudio = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(val);
                                        // 音声抽出機能の OFF 設定、または領域に応じた ON/OFF 設定を実行する。
                                        this.uiaImageArea.ExecExtractionAudio(exAudio);
                                        // 常時表示モードで対象領域が魚眼モードの時、音声抽出モードを設定する
                                        ImageAreaUC.FishEyeReceiveModeType af;
                                        ImageAreaUC.FishEyeDecodeModeType fd;
                                        // The current area mode becomes a screen count, which is
                                        // recomputed with AreaModeType.OneMode whatever the real
                                        // mode is. GetAreaNo then maps that count to area indices,
                                        // and only idx[0] is queried for its fisheye modes. If the
                                        // array is empty, the indexing throws and is caught below,
                                        // after ExecExtractionAudio has already run.
                                        int areaNo = AreaModeToScreenCnt(this.uiaImageArea.AreaMode);
                                        ImageAreaUC.AreaModeType areamode = ImageAreaUC.AreaModeType.OneMode;        //常に通常分割モードで指定する
                                        areaNo = GetScreenCount(areaNo, areamode);
                                        int[] idx = this.uiaImageArea.ScreenCompnent.GetAreaNo(areaNo);
                                        this.uiaImageArea.GetFishEyeMode(idx[0], out af, out fd);
                                        // The mode is set to the computed on/off state only in
                                        // always-display mode, and only when the first area shows
                                        // a panorama, or a two-plane 360 view decoded as PTZ.
                                        // Otherwise the mode is left as it was.
                                        if (_exAudioIconAlwaysDispleayMode == true)
                                        {
                                            if (af == ImageAreaUC.FishEyeReceiveModeType.Panorama || (af == ImageAreaUC.FishEyeReceiveModeType.TwoPlane360 && fd == ImageAreaUC.FishEyeDecodeModeType.PTZ))
                                            {
                                                uiaImageArea.SetExtractionAudioMode(exAudio);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case SvExtractionAudioNtyData.AudioType.ChgMicVolume:                  // マイク集音レベル調整
                            if (_LiveMonitorIdx == 10 ||
                                _LiveMonitorIdx == 11)
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    if (data != null)
                                    {
                                        // The microphone level is forwarded as received, with no
                                        // range check here.
                                        var val = Convert.ToInt32(data.settingMode);
                                        this.uiaImageArea.ChgMicVolume(val);
                                    }
                                }
                            }
                            break;
                    }
                    // END is logged only when no exception was thrown; a failure logs the error
                    // line instead.
                    APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvExtractionAudioNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// [WCFスレッド]ASR500をクローズ通知
        /// </summary>
        public void SvASR500PantiltCloseNtyEvent()
        {
            // This notice is not queued with BeginInvoke: the pan-tilt reset runs before the call
            // returns to the service.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvASR500PantiltCloseNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");
                this.uiaImageArea.ASR500PanTiltReset();
                APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvASR500PantiltCloseNtyEvent()" + e.Message);
            }
        }
        /// <summary>
        /// [WCFスレッド]ASR500プロセスの生死通知
        /// </summary>
        public Int32 SvLifeCheckReqEvent()
        {

            // -1 is the failure answer. It is kept when the window-message timeout flag is set and
            // when anything throws.
            Int32 ret = -1;

            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvLifeCheckReqEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");

                // Returning a value needs a synchronous answer, so unlike the notices this check
                // is not queued.
                if (this._wndMsgTimeoutError)
                {
                    ret = -1;
                }
                else
                {
                    // Otherwise the caller receives _LiveMonitorIPIdx, so a monitor at index 0
                    // answers 0, and only -1 marks a failed check.
                    ret = this._LiveMonitorIPIdx;
                }

                APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvLifeCheckReqEvent()" + e.Message);
                ret = -1;
            }
            return ret;
        }
        /// <summary>
        /// [WCFスレッド]表示クリア指示
        /// </summary>
        public void SvAreaClearNtyEvent(SvAreaClearNtyData data)
        {
            // Queued on the UI thread like the other display notices. A null data throws when
            // data.area is read, after the pan-tilt reset has already run, and the exception is
            // logged.
            BeginInvoke(new Action(() => {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvAreaClearNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");

                // The pan-tilt reset runs before the area is restarted with blank information.
                this.uiaImageArea.ASR500PanTiltReset();

                //フォーム引数
                ImageAreaUC.ImageInfo info = new ImageAreaUC.ImageInfo
                {
                    equipmentID = 0,
                    equipmentName = "",
                    equipmentType = 0,
                    cameraID = 0,
                    cameraCH = 0,
                    cameraName = "",
                    type = "",
                    iconType = "",
                    additionImageInfo =
                    {
                        alarmMessage = ""
                    },
                    getTarget = 0,
                    streamType = 0,
                    isLive = false,
                };
                // The blank ImageInfo has zero IDs, empty names and isLive false. Its nested
                // additionImageInfo initializer sets alarmMessage on the object that member
                // already holds rather than creating a new one. Starting it on data.area gives
                // that area a cleared display.
                this.uiaImageArea.StartLiveSingularImage(info, data.area);
                // The image area's play state is set to Live only after the cleared area has
                // started.
                this.uiaImageArea.PlayState = ImageAreaUC.PlayStateType.Live;

                // The fisheye count from CheckDisplayFishEye(0) replaces the earlier value of
                // _fishEyeFormCloseCount.
                this._fishEyeFormCloseCount = this.CheckDisplayFishEye(0);

                APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvAreaClearNtyEvent()" + e.Message);
            }
            }));
        }
        /// <summary>
        /// [WCFスレッド]視界支援通知
        /// </summary>
        public void SvVisibleEnhancementNtyEvent(SvVisibleEnhancementNtyData.EnhancementType type, SvVisibleEnhancementNtyData data)
        {
            // Queued on the UI thread. Unlike the audio handler, no case here is gated by the
            // monitor indices, and each case that reads data does nothing when data is null.
            BeginInvoke(new Action(() => {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvVisibleEnhancementNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");
                    switch (type)
                    {
                        case SvVisibleEnhancementNtyData.EnhancementType.Enhancement:           // 視界支援
                            if (data != null)
                            {
                                // The first four cases share one test. When _prevState is at most
                                // 1, _prevSpeed is at most 1 and settingMode is true, the change
                                // is applied to the display; otherwise only the parameters are
                                // stored. For example, _prevState 0, _prevSpeed 2 and settingMode
                                // true takes the parameter-only branch.
                                bool val = data.settingMode;
                                //本体・速度→非大・大
                                if (_prevState <= 1 && !(_prevSpeed > 1) && val)
                                {
                                    uiaImageArea.SetVisibilityEnhancement(data);
                                }
                                else
                                {
                                    uiaImageArea.SetVisibilityEnhancementParam(data);
                                }
                                // The cropping check for the selected camera is refreshed only
                                // when the display method is not DotByDot. Starting passes true,
                                // and stopping passes false.
                                if(SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
                                {
                                    uiaImageArea.CheckSelectedAreaCroppingEnable(true, _selectCameraID);
                                }
                            }
                            break;
                        case SvVisibleEnhancementNtyData.EnhancementType.EnhancementStop:       // 視界支援解除
                            if (data != null)
                            {
                                bool val = data.settingMode;
                                //本体・速度→非大・大
                                if (_prevState <= 1 && !(_prevSpeed > 1) && val)
                                {
                                    // Stopping mirrors starting: this branch clears the
                                    // enhancement on the display, and the other only clears the
                                    // stored parameters.
                                    uiaImageArea.ClearVisibilityEnhancement(true);
                                }
                                else
                                {
                                    uiaImageArea.SetVisibilityEnhancementClear();
                                }
                                if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
                                {
                                    uiaImageArea.CheckSelectedAreaCroppingEnable(false, _selectCameraID);
                                }
                            }
                            break;
                        case SvVisibleEnhancementNtyData.EnhancementType.MaskArea:              // マスク領域設定
                            if (data != null)
                            {
                                // The start ratio pair becomes the top-left corner and the end
                                // pair the bottom-right. Both are passed on without ordering or
                                // range checks.
                                var topLeft = new Point(data.startRatioX, data.startRatioY);
                                var bottomRight = new Point(data.endRatioX, data.endRatioY);
                                bool val = data.settingMode;
                                //本体・速度→非大・大
                                if (_prevState <= 1 && !(_prevSpeed > 1) && val)
                                {
                                    uiaImageArea.SetVisibilityEnhancementMaskArea(topLeft, bottomRight);
                                }
                                else
                                {
                                    uiaImageArea.SetMaskParam(topLeft, bottomRight);
                                }
                            }
                            break;
                        case SvVisibleEnhancementNtyData.EnhancementType.MaskAreaClear:         // マスク領域クリア
                            if (data != null)
                            {
                                bool val = data.settingMode;
                                //本体・速度→非大・大
                                if (_prevState <= 1 && !(_prevSpeed > 1) && val)
                                {
                                    // Clearing the mask mirrors setting it, with the same state,
                                    // speed and settingMode test choosing the display or the
                                    // stored parameters.
                                    uiaImageArea.ClearVisibilityEnhancementMaskArea();
                                }
                                else
                                {
                                    uiaImageArea.SetMaskClear();
                                }
                            }
                            break;
                        case SvVisibleEnhancementNtyData.EnhancementType.VisibilityText:        // 視界強調文言
                            if (data != null)
                            {
                                bool val = data.textDisp;
                                int pos = data.pos;
                                // textDisp and pos are passed with the localized string
                                // COM_MSG_VISIBILITY_ENHANCEMENT_TEXT and the name of the form's
                                // current font.
                                uiaImageArea.SetVisibilityEnhancementText(val, pos, LocRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_TEXT"), this.Font.Name);
                            }
                            break;
                        case SvVisibleEnhancementNtyData.EnhancementType.CameraText:            // カメラ名表示
                            if (data != null)
                            {
                                uiaImageArea.CameraTextVisible = data.textDisp;
                                uiaImageArea.CameraTextSize = data.fontSize;
                                // pos is cast straight to CameraTextPositionType. A C# enum cast
                                // does not check its value, so a number with no named member is
                                // stored as it is.
                                uiaImageArea.CameraTextPosition =
                                    (ImageAreaUC.CameraTextPositionType)data.pos;
                            }
                            break;
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvVisibleEnhancementNtyEvent()" + e.Message);
                }
            }));
        }
        /// <summary>
        /// [WCFスレッド]画像転送指示
        /// </summary>
        public void SvImageSendNtyEvent(SvImageSendNtyData.SendType type)
        {
            BeginInvoke(new Action(() => {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvImageSendNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");
                    // Only Start and Stop are handled; any other send type is logged and ignored.
                    switch (type)
                    {
                        case SvImageSendNtyData.SendType.Start:
                            this.uiaImageArea.StartSendImage();
                            break;
                        case SvImageSendNtyData.SendType.Stop:
                            this.uiaImageArea.StopSendImage();
                            break;
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvImageSendNtyEvent()" + e.Message);
                }
            }));
        }
        /// <summary>
        /// [WCFスレッド]歪補正中情報要求
        /// </summary>
        public SvDistortionCorrectionReqDataRes SvDistortionCorrectionReqEvent(SvDistortionCorrectionReqData data)
        {
            SvDistortionCorrectionReqDataRes ret = new SvDistortionCorrectionReqDataRes();
            // result starts false and becomes true only after the distortion flag has been read.
            // An early exit or an exception therefore leaves a response that reports failure.
            ret.result = false;

            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvDistortionCorrectionReqEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");

                // A request is answered only when _LiveMonitorIdx is exactly 10 and data is
                // present. Unlike the audio handlers, 11 is not accepted here. Otherwise the
                // default failure response is returned.
                if (this._LiveMonitorIdx == 10 &&
                    data != null)
                {
                    ImageAreaUC.AreaModeType mode = (ImageAreaUC.AreaModeType)data.areaMode;
                    int areaNo = data.selectArea;
                    // The area number in the full layout is translated to a view number in the
                    // child layout. -1 means the area has no view there, and the response reports
                    // failure.
                    int viewNo = FullAreaNoToChildLayoutNo(mode, areaNo);
                    if (viewNo != -1)
                    {
                        // The distortion-correction state of that view is returned in
                        // getDisioration, a field name used as it stands.
                        ret.getDisioration = this.uiaImageArea.GetDistortionCorrectionEnable(viewNo);
                        ret.result = true;
                    }
                    else
                    {
                        ret.result = false;
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvDistortionCorrectionReqEvent()" + e.Message);
            }

            return ret;

        }
        /// <summary>
        /// [WCFスレッド] SD連動通知
        /// </summary>
        /// <param name="data">
        /// </param>
        public void SvSdBackupNtyEvent(SvSdBackupNtyData data)
        {
            // Not queued: the work runs on the caller's thread before the call returns.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvSdBackupNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");
                // The handler acts only while a frame is selected. val 0 starts a backup of the
                // selected position, 1 queries it, and other values do nothing. A null data throws
                // only when a frame is selected and is caught below.
                if (this.uiaImageArea.SelectFrame)
                {
                    if (data.val == 0)
                    {
                        this.uiaImageArea.SdBackup(this.uiaImageArea.SelectPositon);
                    }
                    else if (data.val == 1)
                    {
                        this.uiaImageArea.HasQuerySdBackup(this.uiaImageArea.SelectPositon);
                    }
                }
                APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvSdBackupNtyEvent()" + e.Message);
            }
        }

        /// <summary>
        /// [WCFスレッド] 異常発生位置リセット通知
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvResetSelNtyEvent(SvResetSelNtyData.ResetType type, SvResetSelNtyData data)
        {
            // Queued on the UI thread, so the reset happens after the service call has returned.
            BeginInvoke(new Action(() => {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvResetSelNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");
                    // The three reset types act only on a selected frame and never read data.
                    // MuteReset is not gated and copies data.val into Mute, so a null data throws
                    // only in that case.
                    switch (type)
                    {
                        case SvResetSelNtyData.ResetType.AlarmReset:
                            if (this.uiaImageArea.SelectFrame)
                            {
                                this.uiaImageArea.AlarmResetSelectArea();
                            }
                            break;
                        case SvResetSelNtyData.ResetType.ErrorReset:
                            if (this.uiaImageArea.SelectFrame)
                            {
                                this.uiaImageArea.ErrorResetSelectArea();
                            }
                            break;
                        case SvResetSelNtyData.ResetType.ManualAlarmReset:
                            if (this.uiaImageArea.SelectFrame)
                            {
                                this.uiaImageArea.ManualAlarmSelectArea();
                            }
                            break;
                        case SvResetSelNtyData.ResetType.MuteReset:
                            this.uiaImageArea.Mute = data.val;
                            break;
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvResetSelNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// [WCFスレッド] アプリケション(再)起動不備通知
        /// </summary>
        /// <param name="data"></param>
        public void SvRestartNogoodNtyEvent(SvRestartNogoodNtyData data)
        {
            // Queued on the UI thread. A null data throws only when the restart condition holds
            // and data is read.
            BeginInvoke(new Action(() => {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvRestartNogoodNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");
                    // The restart runs when the image area is in Play state or this monitor's IP
                    // index is 0.
                    if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play ||
                        this._LiveMonitorIPIdx == 0)
                    {
                        this.uiaImageArea.RestartFromNoGood(data.equipmentId, data.cameraId);
                        // PlayState is read again after RestartFromNoGood, so the stream-checked
                        // flags are cleared according to the state the restart leaves.
                        if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                        {
                            ClearStreamCheckedFlag();
                        }
                        // Refresh repaints the form at once instead of waiting for the next paint
                        // message.
                        this.Refresh();
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvRestartNogoodNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// [WCFスレッド]サウンド通知
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvSoundNtyEvent(SvSoundNtyData.SoundType type, SvSoundNtyData data)
        {
            // Queued on the UI thread, so the sound change happens after the service call has
            // returned.
            BeginInvoke(new Action(() => {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvSoundNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");
                    switch (type)
                    {
                        case SvSoundNtyData.SoundType.Receive:
                            // For both receive and send, val 0 stops and 1 starts; other values
                            // change nothing. A null data throws when val is read and is only
                            // logged.
                            if (data.val == 0)
                            {
                                this.uiaImageArea.StopReceive();
                            }
                            else if (data.val == 1)
                            {
                                this.uiaImageArea.StartReceive();
                            }
                            break;
                        case SvSoundNtyData.SoundType.Send:
                            if (data.val == 0)
                            {
                                this.uiaImageArea.StopSend();
                            }
                            else if (data.val == 1)
                            {
                                this.uiaImageArea.StartSend();
                            }
                            break;
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvSoundNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// [WCFスレッド]設定画面から削除（BE-TRACEと同)
        /// </summary>
        public void SvDelAndRestartNtyEvent(SvDelAndRestartNtyData data)
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DebugShort, "[WCF] SvDelAndRestartNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " START");
                // The Play and index test is made on the caller's thread when the notice arrives.
                // The deletion runs later and may see a different state.
                if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play ||
                    this._LiveMonitorIPIdx == 0)
                {
                    // The WCF call returns before the delete runs. An exception inside this lambda
                    // is not caught by the surrounding try, so it is caught and logged inside it.
                    this.BeginInvoke(new Action(() => {
                        try
                        {
                            this.uiaImageArea.DeleteAreaAndRestart(data.equipmentId, data.cameraId);
                            // PlayState is checked after the deletion, so the stream-checked flags
                            // are cleared only if the area is still playing at that point.
                            if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                            {
                                ClearStreamCheckedFlag();
                            }
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvDelAndRestartNtyEvent()" + ex.Message);
                        }
                    }));
                }
                // END marks only that the deletion was queued, or skipped, not that it has
                // finished.
                APLog.Print("WCF   　", APLog.LogLevel.DebugShort, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                // This catch covers only the test and the queuing; failures in the deletion itself
                // are logged by the inner catch.
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvDelAndRestartNtyEvent()" + e.Message);
            }
        }
    }
}
