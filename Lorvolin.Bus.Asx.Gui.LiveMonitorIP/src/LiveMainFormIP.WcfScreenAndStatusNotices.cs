/*
 * Receives notices and requests from the live-monitor WCF server and applies them to the image
 * area control, `uiaImageArea`, of this live form. Most notice handlers post their work to the UI
 * thread with BeginInvoke and return at once. Each handler logs START/END markers and catches
 * every exception itself, logging only its message, so a failed notice never reaches the WCF
 * caller. The playtime request is answered synchronously with a result object. SvGetStatusNtyEvent
 * and GetPlayStatus share `_prevState`/`_prevSpeed` to detect play and stop transitions between
 * successive status notices. The fisheye Display and Close notices share the saved control
 * position kept in FishEyeCropPosManager's registry values.
 */
using System;
using System.Drawing;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

using System.Diagnostics.Eventing;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ライブ画面
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region SetWindowPos
        #endregion

        #region < ワイパー非同期 停止/開始処理 >

        /// <summary>
        /// ワイパー非同期 停止/開始処理
        /// </summary>
        /// <param name="type">イベント種別</param>
        /// <param name="data">ワイパー通知データ</param>
        public void SvWiperNtyEvent(SvWiperNtyData.Type type, SvWiperNtyData data)
        {
            // BeginInvoke queues the lambda on the form's UI thread and returns at once, so the
            // WCF thread never waits for the wiper command. It needs the form's window handle to
            // exist. Notices posted this way run in the order they arrive.
            this.BeginInvoke(new Action(() =>
                {
                    // The try sits inside the lambda because exceptions thrown there are raised on
                    // the UI thread, not on the thread that called this method.
                    try
                    {
                        APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvWiperNtyEvent() ");

                        //アプリケーションログ出力（フェーズ2対応版）
                        APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                        // The raw integers from the notice are cast straight to enums. A value
                        // with no matching member still casts, and it shows as a bare number in
                        // the log line below.
                        ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                        int selectArea = data.selectArea;
                        ImageAreaUC.WiperCtrlType wiperType = (ImageAreaUC.WiperCtrlType)data.wiperType;
                        APLog.Print("SvWiperNtyEvent", APLog.LogLevel.DEBUG, "type = " + type.ToString()
                                                                    + " , areaMode = " + areaMode.ToString()
                                                                    + " , selectPositon = " + selectArea.ToString()
                                                                    + " , wiper = " + wiperType.ToString());

                        // Reset before either branch runs. Both branches then overwrite it with
                        // the slot mapped from the area mode and full-area number.
                        int position = 0;

                        // Only the On type starts the wiper. Every other type value, not just an
                        // explicit off, takes the stop branch.
                        if (type == SvWiperNtyData.Type.On)
                        {
                            APLog.Print("SvWiperNtyEvent", APLog.LogLevel.DEBUG, "ワイパーON");
                            // FullAreaNoToChildLayoutNo turns the server's full-area number into
                            // this form's child layout slot. It returns -1 when the area is not
                            // one of this form's slots.
                            position = FullAreaNoToChildLayoutNo(areaMode, selectArea);
                            APLog.Print("SvWiperNtyEvent", APLog.LogLevel.DEBUG, "childPosition = " + position.ToString());

                            // A -1 slot means the area is shown elsewhere, so the notice is logged
                            // and otherwise ignored.
                            if (position != -1)
                            {
                                // Starting needs the wiper type from the notice. Stopping in the
                                // other branch needs only the slot.
                                uiaImageArea.OperatesCameraWiperStart(position, wiperType);
                            }
                        }
                        else
                        {
                            APLog.Print("SvWiperNtyEvent", APLog.LogLevel.DEBUG, "ワイパーOFF");
                            // Uses the same mapping as the On branch, so start and stop always
                            // address the same slot for a given area mode and area number.
                            position = FullAreaNoToChildLayoutNo(areaMode, selectArea);
                            APLog.Print("SvWiperNtyEvent", APLog.LogLevel.DEBUG, "childPosition = " + position.ToString());

                            if (position != -1)
                            {
                                // Stop has no wiper type argument, so any wiper running in that
                                // slot is stopped.
                                uiaImageArea.OperatesCameraWiperStop(position);
                            }
                        }

                        //アプリケーションログ出力（フェーズ2対応版）
                        APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                    }
                    catch (Exception msg)
                    {
                        // Only the exception message is logged; the stack trace is lost. The END
                        // marker is skipped in this case.
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvWiperNtyEvent()" + msg.Message);
                    }
                }));
        }
        #endregion

        #region < WCF 表示画面クローズ要求通知 >

        /// <summary>
        /// WCF表示画面クローズ要求通知#非同期で受信するイベント
        /// </summary>
        public void SvCloseNtyEvent()
        {
            // Posted to the UI thread so the playback teardown runs where the image area control
            // was created.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvCloseNtyEvent() ");

                    //アプリケーションログ出力（フェーズ2対応版）
                    APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    // All areas are stopped first and the video playback object is disposed after.
                    // This order means nothing is disposed while an area may still be using it.
                    uiaImageArea.StopAllArea();
                    uiaImageArea.EvVideoDispose();//VIA再生停止

                    //アプリケーションログ出力（フェーズ2対応版）
                    APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception msg)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCloseNtyEvent()" + msg.Message);
                }
            }));
        }

        #endregion


        #region < WCF 画面操作表示 >

        /// <summary>
        /// WCF画面操作表示#非同期で受信するイベント
        /// </summary>
        /// <param name="visible"></param>
        public void SvAreaRefleshNtyEvent(bool visible)
        {
            // The visibility flag is captured by the lambda, so the value from this notice is
            // applied even if a later notice is already queued behind it.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvAreaRefleshNtyEvent() ");

                    //アプリケーションログ出力（フェーズ2対応版）
                    APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    //顔照合機能と顔照合機能のアカウント権限がセットされている場合にフレームのクリア
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACEMATCH)
                        && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                        && _LiveMonitorIdx == (int)LiveMainIdx.BusUI
                        && !uiaImageArea.FaceDetectStartFlg)
                    {
                        // The face frame is cleared only when four things hold: the face-match
                        // option is licensed, the account has face-operation permission, this is
                        // the BusUI monitor, and face detection is not running.
                        uiaImageArea.ClearFaceFrame();
                    }

                    // Visibility is applied whether or not the face frame was cleared.
                    uiaImageArea.Visible = visible;
                    // Only the form holding the selected frame raises itself, so at most the
                    // focused monitor is brought to the front.
                    if (uiaImageArea.SelectFrame)
                    {
                        // With SWP_NOMOVE and SWP_NOSIZE the zero position and size are ignored,
                        // so the call changes only the Z order, putting the window at the top.
                        SetWindowPos(this.Handle, HWND_TOP, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);

                        // Refresh repaints at once, so the raised window does not show stale
                        // content until the next paint cycle.
                        this.Refresh();
                    }

                    //アプリケーションログ出力（フェーズ2対応版）
                    APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception msg)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAreaRefleshNtyEvent()" + msg.Message);
                }
            }));


        }

        #endregion


        #region < ライブ再生タイム取得通知（同期受信）>

        /// <summary>
        /// ライブ再生タイム取得通知（同期受信）
        /// </summary>
        public SvPlaytimeReqDataRes SvPlaytimeReqEvent()
        {
            // Unlike the notice handlers, this request is answered synchronously on the calling
            // thread, because the caller needs the returned object.
            SvPlaytimeReqDataRes res = new SvPlaytimeReqDataRes();
            // The result starts false, and it becomes true only after every time field has been
            // filled. An exception partway through therefore still returns false.
            res.result = false;
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvPlaytimeReqEvent() ");

                //アプリケーションログ出力（フェーズ2対応版）
                APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // Only the focused frame answers. Any other form reports false, so the caller can
                // tell which monitor owns the playtime.
                if (uiaImageArea.SelectFrame)
                {
                    // Playtime can be null when nothing is playing; that case also reports false.
                    AsDateTime time = uiaImageArea.Playtime;
                    if (time != null)
                    {
                        // The time is sent as GMT plus a separate time zone, so the receiver can
                        // rebuild local time.
                        res.playTime = time.Gmt;
                        res.timeZone = time.TimeZone;
                        if (time.Summertime)
                        {
                            // The daylight-saving flag is encoded as 1 for true and 0 for false,
                            // the same encoding SvGetStatusNtyEvent uses.
                            res.summertime = 1;
                        }
                        else
                        {
                            res.summertime = 0;
                        }
                        // Set last, after playTime, timeZone and summertime have all been written.
                        res.result = true;
                    }
                    else
                    {
                        // This repeats the initial value; it marks the no-playtime case
                        // explicitly.
                        res.result = false;
                    }
                }
                else
                {
                    // A false result here means only that this form was not focused.
                    res.result = false;//フォーカスされていなかった
                }

                //アプリケーションログ出力（フェーズ2対応版）
                APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception msg)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvPlaytimeReqEvent()" + msg.Message);
            }

            // Always returns a non-null object, even after an exception.
            return res;
        }

        #endregion

        #region < WCF 画面表示要求通知 >

        /// <summary>
        /// WCF画面表示要求通知#非同期で受信するイベント
        /// </summary>
        /// <param name="data">画面表示要求通知データ</param>
        public void SvAreaClearSearchNtyEvent(SvAreaClearSearchNtyData data)
        {
            // The nested lambda runs later on the UI thread; data is captured and read there.
            this.BeginInvoke(
                new Action(() =>
                {
                    try
                    {
                        APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvAreaClearSearchNtyEvent() ");

                        //アプリケーションログ出力（フェーズ2対応版）
                        APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                        // The area mode is cast from an integer, as in the wiper handler.
                        ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                        // A -1 slot means the area is not on this form, and the notice is ignored.
                        int position = FullAreaNoToChildLayoutNo(areaMode, data.selectArea);

                        // Only a valid slot gets the blank image descriptor below.
                        if (position != -1)
                        {
                            // Every field is set to zero or empty and isLive is false. Starting
                            // this descriptor in the slot replaces whatever the slot was showing
                            // with a descriptor naming no equipment or camera.
                            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
                            imageInfo.equipmentID = 0;
                            imageInfo.equipmentName = "";
                            imageInfo.equipmentType = 0;
                            imageInfo.cameraID = 0;
                            imageInfo.cameraCH = 0;
                            imageInfo.cameraName = "";
                            imageInfo.type = "";
                            imageInfo.iconType = "";
                            // The alarm message inside the nested addition info is blanked as
                            // well, so no earlier alarm text carries over into the slot.
                            imageInfo.additionImageInfo.alarmMessage = "";
                            imageInfo.getTarget = 0;
                            imageInfo.streamType = 0;
                            imageInfo.isLive = false;
                            // StartLiveSingularImage is given the blank descriptor for exactly one
                            // slot. Other slots keep their content.
                            uiaImageArea.StartLiveSingularImage(imageInfo, position);
                        }

                        //アプリケーションログ出力（フェーズ2対応版）
                        APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                    }
                    catch (Exception msg)
                    {
                        // Logged with the same trace prefix pattern as the other handlers; the END
                        // marker is skipped.
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAreaClearSearchNtyEvent()" + msg.Message);
                    }
                }));
        }

        #endregion


        #region < WCF 状態取得要求通知 >

        /// <summary>
        /// WCF状態取得要求通知#非同期で受信するイベント
        /// </summary>
        /// <param name="data"></param>
        public void SvGetStatusNtyEvent(SvGetStatusReqData data)
        {
            // res is built on the calling thread and later captured by the posted delegate. The
            // one object therefore carries both the values read here and those changed on the UI
            // thread.
            ClGetStatusNtyData res = new ClGetStatusNtyData();
            try
            {
                // The trace text names SvGetStatusReqEvent, so searches of the log must use that
                // name.
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvGetStatusReqEvent() ");

                //アプリケーションログ出力（フェーズ2対応版）
                APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // Unfocused forms return before any state is read or any work is posted. Only the
                // focused monitor updates its status.
                if (!uiaImageArea.SelectFrame)
                {
                    // This early return skips the END log line.
                    return;//フォーカスされていなかった
                }
                // A null request is checked only after focus, so an unfocused form never inspects
                // data.
                if (data == null)
                {
                    return;
                }

                //引数を格納しておく（Invokeの両方のブロックで同じ変数を使用するため。
                int iAreaMode = data.areaMode;

                // 【fe】ファイルエクスポートから、外部連動するために追加した
                bool blFlgDownloadForm = data.flgDownloadForm;

                // コントロールパネルチェックフラグ
                bool blControlPanelChecked = data.controlPanelChecked;

                // 【fe】ライブ再生状態 Trueは再生中、Falseは停止中
                bool blLivePlay = data.livePlay;

                // The sound state and both volume values are copied into locals. The posted
                // delegate then uses these copies rather than reading data later.
                int iSoundState = data.soundState;
                int iVolume = data.volume;
                int iVolume2317 = data.volume2317;

                // Always true here, because the early return above has already ensured the frame
                // is focused.
                res.PlaytimeData.selectFrame = true;
                // Playtime may be null; then the time fields of PlaytimeData keep their defaults.
                AsDateTime time = uiaImageArea.Playtime;
                if (time != null)
                {
                    res.PlaytimeData.playTime = time.Gmt;
                    res.PlaytimeData.timeZone = time.TimeZone;
                    if (time.Summertime)
                    {
                        // Same 1/0 encoding as in SvPlaytimeReqEvent.
                        res.PlaytimeData.summertime = 1;
                    }
                    else
                    {
                        res.PlaytimeData.summertime = 0;
                    }
                }

                // Tells the receiver which IP monitor instance, and which slot in it, produced the
                // status.
                res.liveMonitorIPIdx = this._LiveMonitorIPIdx;
                res.selectPositon = uiaImageArea.SelectPositon;

                // GetPlayStatus sets `_prevState` to 0, so the state from the previous notice must
                // be read before the call. Focus is already known here, so that reset always
                // happens on this path.
                int iPrevState = _prevState;
                // Fills equipmentID, mode and speed in res.PlaytimeData, or -1 for all three when
                // nothing is playing.
                GetPlayStatus(ref res);

                //無限ループ解消
                this.BeginInvoke(new Action(() =>
                    {
                        // Runs on the UI thread after this method has returned. iAreaMode,
                        // iPrevState and the other locals keep their values from the moment of
                        // capture.
                        APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvGetStatusNtyEvent.BeginInvoke(): iAreaMode=" + iAreaMode.ToString());
                        // Called before the state checks below, which read uiaImageArea's current
                        // play state.
                        Instance.GetMyDisplayArea(iAreaMode);

                        // The delegate compares against the state saved before GetPlayStatus
                        // reset it. A change from playing to not playing clears
                        // the play data to -1, the same marker GetPlayStatus uses for nothing
                        // playing, and a camera status notice is sent.
                        if (iPrevState == (int)ImageAreaUC.PlayStateType.Play && ((int)ImageAreaUC.PlayStateType.Play != (int)uiaImageArea.PlayState))
                        {
                            // The title is refreshed on a transition out of Play, before the play
                            // data is blanked.
                            SetTitle();
                            // Setting equipmentID to -1 also changes the camera-switch test
                            // further down: any playing equipment then counts as a switch.
                            res.PlaytimeData.equipmentID = -1;
                            res.PlaytimeData.mode = -1;
                            res.PlaytimeData.speed = -1;


                            // 【fe】カメラを停止した場合、カメラ状態更新通知を行う
                            ControlUIPanel._clCommunicationClient.SendToServer((int)ClCommunication.WcfEventType.ClCmdCalled, (int)ClCommunication.WcfCmdType.CameraStatusNty, new ClCameraStatusNtyData());

                            // Logged only on the stop transition.
                            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvGetStatusNtyEvent.BeginInvoke(): 終了 ");
                        }
                        else if (iPrevState != (int)ImageAreaUC.PlayStateType.Play && ((int)ImageAreaUC.PlayStateType.Play == (int)uiaImageArea.PlayState))
                        {
                            // Start transition: the state was not Play at the last notice but is
                            // Play now. The title is refreshed and one camera status notice is
                            // sent.
                            SetTitle();

                            // 【fe】カメラを開始した場合、カメラ状態更新通知を行う
                            ControlUIPanel._clCommunicationClient.SendToServer((int)ClCommunication.WcfEventType.ClCmdCalled, (int)ClCommunication.WcfCmdType.CameraStatusNty, new ClCameraStatusNtyData());

                            // Logged only on the start transition.
                            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvGetStatusNtyEvent.BeginInvoke(): 開始 ");
                        }

                        // 【fe】コントロールパネルチェックフラグか、ライブ再生状態が条件から外れた場合カメラ状態更新通知を行う
                        if (ControlUIPanel._blControlPanelChecked != blControlPanelChecked || ControlUIPanel._blLivePlay != blLivePlay)
                        {
                            // This check is independent of the transition checks above, so one
                            // pass can send two camera status notices.
                            ControlUIPanel._clCommunicationClient.SendToServer((int)ClCommunication.WcfEventType.ClCmdCalled, (int)ClCommunication.WcfCmdType.CameraStatusNty, new ClCameraStatusNtyData());
                            // The new flag values are stored after sending. A repeated notice with
                            // the same flags then sends nothing more.
                            ControlUIPanel._blControlPanelChecked = blControlPanelChecked;
                            ControlUIPanel._blLivePlay = blLivePlay;
                        }

                        // The else branch runs in every case except one: moving from a state that
                        // was neither Play nor Pause into Play or Pause. For example, Pause to
                        // Play or Play to Stop runs it, and Stop to Play does not.
                        if (iPrevState != (int)ImageAreaUC.PlayStateType.Play &&
                            iPrevState != (int)ImageAreaUC.PlayStateType.Pause &&
                            ((int)ImageAreaUC.PlayStateType.Play == (int)uiaImageArea.PlayState ||
                                (int)ImageAreaUC.PlayStateType.Pause == (int)uiaImageArea.PlayState))
                        {
                        }
                        else
                        {
                            //トップからイベント受信
                            int unifiedEquipmentID = uiaImageArea.GetPlayEquipmentID();
                            int mode = -1;
                            int speed = -1;
                            // Mode and speed are read only when playing with a known equipment ID.
                            // Otherwise they stay at -1.
                            if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play && unifiedEquipmentID != -1)
                            {
                                uiaImageArea.GetPlayStatus(unifiedEquipmentID, out mode, out speed);
                                // A debug trace of the values just read.
                                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvGetStatusNtyEvent.BeginInvoke(): PlayStateType.Play unifiedEquipmentID = " + unifiedEquipmentID.ToString() + ", mode = " + mode.ToString() + ", speed = " + speed.ToString());
                            }

                            //カメラ切り替えが発生
                            if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play &&
                                res.PlaytimeData.equipmentID != unifiedEquipmentID)
                            {
                                // The overload taking an ID targets the newly playing equipment.
                                // The parameterless call below is used in every other case.
                                UpdateBoxViewerWindow(unifiedEquipmentID);

                                // true is passed only on a detected camera switch.
                                UpdateFishEyeControl(true);
                            }
                            else
                            {
                                UpdateBoxViewerWindow();

                                UpdateFishEyeControl(false);
                            }

                            if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                            {
                                // The form accepts input only while playing; any other state
                                // disables it.
                                this.Enabled = true;//チーミング解除
                            }
                            else
                            {
                                this.Enabled = false;//チーミング
                            }
                        }

                        if (ImageAreaUC.PlayStateType.Play == uiaImageArea.PlayState)
                        {
                            // The sound state is looked up per area mode. Only Push, Pull and
                            // BusPlayback are remapped; any other value is passed on unchanged.
                            SoundStatusType sound = uiaImageArea.SoundState(iAreaMode);
                            if (sound == SoundStatusType.Push)
                            {
                                //音声出力する
                                SetSpeaker(SoundStatusType.Push, iSoundState);
                            }
                            else if (sound == SoundStatusType.Pull)
                            {
                                SetSpeaker(SoundStatusType.Pull, iSoundState);
                            }
                            else if (sound == SoundStatusType.BusPlayback && uiaImageArea.SelectFrame && uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                            {
                                // BusPlayback is driven as Pull only when this frame is focused
                                // and playing. Otherwise it falls to the last branch and is passed
                                // as BusPlayback.
                                SetSpeaker(SoundStatusType.Pull, iSoundState);
                            }
                            else
                            {
                                // The captured request sound state goes with every call, so the
                                // speaker setting follows the request values.
                                SetSpeaker(sound, iSoundState);
                            }

                            //強制的に音量合わせる
                            uiaImageArea.setSpeakerVolume(iVolume, iVolume2317);
                        }

                        // Stored for the next status notice, where it becomes iPrevState. This
                        // write follows the reset to 0 that GetPlayStatus made earlier.
                        _prevState = (int)uiaImageArea.PlayState;
                        // The speed is saved alongside the state, replacing the 0 that
                        // GetPlayStatus wrote.
                        _prevSpeed = uiaImageArea.SpeedValue;

                        // 【fe】カメラ状態の格納
                        uiaImageArea.RegistCameraStatus(res);

                        // Marks the end of the posted UI work. The END line below is usually
                        // logged earlier, because BeginInvoke does not wait.
                        APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvGetStatusNtyEvent.BeginInvoke(): 終了 ");
                    }));

                //アプリケーションログ出力（フェーズ2対応版）
                APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception msg)
            {
                // This catch covers only the part run on the calling thread. Errors inside the
                // posted delegate are not caught here.
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvGetStatusReqEvent()" + msg.Message);
            }
        }

        #endregion


        #region < Task用の再生状態取得処理 >

        /// <summary>
        /// Task用の再生状態取得メソッド
        /// </summary>
        /// <param name="data"></param>
        public void GetPlayStatus(ref ClGetStatusNtyData data)
        {
            // Exceptions are logged and swallowed. The caller then continues with whatever fields
            // were already set.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] GetPlayStatus() ");

                // When the frame is not focused, nothing is written, and both data and the saved
                // previous state stay unchanged.
                if (uiaImageArea.SelectFrame){//フォーカスされていたら状態を取得する

                    // A negative speed means reverse playback.
                    int speed = 0;//負の数が逆方向を表す
                    // The chained assignment sets both mode and speed to -1, replacing the 0 from
                    // the line above.
                    int mode = speed = -1;
                    int unifiedEquipmentID = -1;

                    // These resets are why SvGetStatusNtyEvent copies `_prevState` before calling
                    // this method.
                    _prevState = 0;
                    _prevSpeed = 0;

                    // -1 means no equipment is playing in the focused area.
                    unifiedEquipmentID = uiaImageArea.GetPlayEquipmentID();

                    if (unifiedEquipmentID != -1)
                    {
                        object iconType = null;
                        EquipmentManager.Instance.GetInfo(unifiedEquipmentID, "IconType", iconType);
                    }

                    // Play data is reported only when both conditions hold: the state is Play and
                    // the equipment ID is known.
                    if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play && unifiedEquipmentID != -1)
                    {
                        uiaImageArea.GetPlayStatus(unifiedEquipmentID, out mode, out speed);

                        // The IDs, mode and speed are written into the caller's object, so the
                        // caller sees them after the call returns.
                        data.PlaytimeData.equipmentID = unifiedEquipmentID;
                        data.PlaytimeData.mode = mode;
                        data.PlaytimeData.speed = speed;

                    }
                    else
                    {
                        // -1 in all three fields marks nothing playing. SvGetStatusNtyEvent writes
                        // the same marker on a stop transition.
                        data.PlaytimeData.equipmentID = -1;//NotPlay;
                        data.PlaytimeData.mode = -1;
                        data.PlaytimeData.speed = -1;
                    }

                    // Logs the final values; on the not-playing path these are the -1 initial
                    // values.
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GetPlayStatus() unifiedEquipmentID = " + unifiedEquipmentID.ToString() + " , mode = " + mode.ToString() + " , speed = " + speed.ToString());
                }

            }
            catch (Exception msg)
            {
                // Logged with the method name; the caller receives no signal that the call failed.
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] GetPlayStatus()" + msg.Message);
            }
        }

        #endregion


        #region < WCF フォーカスするカメラ有無通知 >

        /// <summary>
        /// WCFフォーカスするカメラ有無通知#非同期で受信するイベント
        /// </summary>
        /// <param name="data">フォーカスするカメラ有無通知データ</param>
        public void SvForcusCamExistNtyEvent(SvForcusCamExistNtyData data)
        {
            // This handler runs directly on the thread that delivered the notice, without
            // BeginInvoke.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvForcusCamExistNtyEvent() ");

                //アプリケーションログ出力（フェーズ2対応版）
                APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // The flag is kept in a field as well as applied to the control just after.
                m_forcusCameraExistFlg = data.forcusCameraExistFlg;
                //クリアコントロール
                cmnClear.Enabled = m_forcusCameraExistFlg;

                //アプリケーションログ出力（フェーズ2対応版）
                APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception msg)
            {
                // On an exception the field may already be updated while the control state is not.
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvForcusCamExistNtyEvent()" + msg.Message);
            }
        }
        #endregion


        #region < WCFカメラヘルスチェック結果通知 >

        /// <summary>
        /// WCFカメラヘルスチェック結果通知#非同期で受信するイベント
        /// </summary>
        /// <param name="type">通知の種別</param>
        /// <param name="data">イベントデータ</param>
        public void SvHealthCheckNtyEvent(SvHealthCheckNtyData.HealthCheckSetType type, SvHealthCheckNtyData data)
        {
            // Posted to the UI thread; type and data are captured for the delegate.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvHealthCheckNtyEvent() ");

                    //アプリケーションログ出力（フェーズ2対応版）
                    APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    // Only Normal and Abnormal are handled. Any other type leaves the health
                    // status unchanged.
                    switch (type)
                    {
                        //正常
                        case SvHealthCheckNtyData.HealthCheckSetType.Normal:
                            {
                                //正常セットする
                                uiaImageArea.HealthCheckStatusSet(data.equipmentID, HealthCheckStatus.NORMAL);
                                // Normal sets the NORMAL status for that equipment ID.
                                break;
                            }
                        //異常
                        case SvHealthCheckNtyData.HealthCheckSetType.Abnormal:
                            {
                                //異常セットする
                                uiaImageArea.HealthCheckStatusSet(data.equipmentID, HealthCheckStatus.ABNORMAL);
                                // Abnormal sets the ABNORMAL status.
                                break;
                            }
                    }

                    //アプリケーションログ出力（フェーズ2対応版）
                    APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception msg)
                {
                    // Logged on the UI thread, because the try runs inside the posted delegate.
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvHealthCheckNtyEvent()" + msg.Message);
                }
            }));
        }
        #endregion

        #region < WCF停止除外解除通知 >

        /// <summary>
        /// WCF停止除外解除通知#非同期で受信するイベント
        /// </summary>
        public void SvEquipExclusionClearNtyEvent()
        {
            // Runs on the calling thread, without BeginInvoke.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvEquipExclusionClearNtyEvent() ");

                //アプリケーションログ出力（フェーズ2対応版）
                APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // The mutex is taken before the flags are cleared, so other holders of
                // `m_shareMemMutex` do not run at the same time as the reset.
                WaitMutex(m_shareMemMutex, -1);
                // Clears every equipment's wait flag, not just selected ones.
                EquipmentIDProcWaitFlgAllOff();
                // Release comes straight after the clear, so the mutex is held only for that one
                // call.
                ReleaseMutex(m_shareMemMutex);

                //アプリケーションログ出力（フェーズ2対応版）
                APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception msg)
            {
                // Logged with the trace prefix like the other handlers.
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvEquipExclusionClearNtyEvent()" + msg.Message);
            }
        }
        #endregion

        #region < WCF表示クリア通知 >

        /// <summary>
        /// WCF表示クリア通知#非同期で受信するイベント
        /// </summary>
        public void SvImageAreaClearNtyEvent()
        {
            // Posted to the UI thread like the other display notices.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvImageAreaClearNtyEvent() ");

                    //アプリケーションログ出力（フェーズ2対応版）
                    APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    // Clear is applied to the whole image area, not to one slot.
                    uiaImageArea.Clear();

                    //アプリケーションログ出力（フェーズ2対応版）
                    APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception msg)
                {
                    // On failure only the message is logged.
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvImageAreaClearNtyEvent()" + msg.Message);
                }
            }));
        }
        #endregion

        #region < WCF魚眼制御通知 >

        /// <summary>
        /// WCF魚眼制御通知#非同期で受信するイベント
        /// </summary>
        /// <param name="type">制御通知種別</param>
        /// <param name="data">魚眼制御通知データ</param>
        public void SvFisheyeCtlNtyEvent(SvFisheyeCtlNtyData.FisheyeCtlDataType type, SvFisheyeCtlNtyData data)
        {
            // The whole switch runs on the UI thread. The Check case posts a second delegate of
            // its own.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvFisheyeCtlNtyEvent() ");

                    //アプリケーションログ出力（フェーズ2対応版）
                    APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    // Types not matched by any case do nothing.
                    switch (type)
                    {
                        //魚眼コントロール表示通知
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.Display:
                            //MF画面からの通知は無視
                            if ((_LiveMonitorIdx == (int)LiveMainIdx.BusUI) ||
                                (_LiveMonitorIdx == (int)LiveMainIdx.Bus2317UI))
                            {
                                // Only the IP base monitor handles the Display notice.
                                if (_LiveMonitorIPIdx == (int)ImageAreaUC.LiveMonitorIPType.IPBase)
                                {
                                    // The registry is reloaded first, so the display flag and
                                    // position saved by an earlier Close are read fresh.
                                    FishEyeCropPosManager.Instance.GetRegistry();
                                    // The control is shown only when the saved flag is 1 and the
                                    // area is not in sequence mode.
                                    if ((FishEyeCropPosManager.Instance.FishEyeControlDisplay == 1) && (uiaImageArea.Sequence == false))
                                    {
                                        Point point = new Point(FishEyeCropPosManager.Instance.FishEyeControlX,
                                                                FishEyeCropPosManager.Instance.FishEyeControlY);
                                        // The control is placed at the saved X and Y.
                                        DisplayFishEyeControl(point);
                                    }
                                }
                            }
                            break;
                        //魚眼コントロール終了通知
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.Close:
                            //MF画面からの通知は無視
                            if ((_LiveMonitorIdx == (int)LiveMainIdx.BusUI) ||
                                (_LiveMonitorIdx == (int)LiveMainIdx.Bus2317UI))
                            {
                                // Close is handled by the same monitors as Display.
                                if (_LiveMonitorIPIdx == (int)ImageAreaUC.LiveMonitorIPType.IPBase)
                                {
                                    // With the control open, its location is saved with flag 1, so
                                    // the next Display notice reopens it there. Otherwise flag and
                                    // position are reset to 0.
                                    if (_fishEyeForm != null)
                                    {
                                        // Values are written to the manager before SetRegistry
                                        // persists them.
                                        FishEyeCropPosManager.Instance.FishEyeControlDisplay = 1;
                                        FishEyeCropPosManager.Instance.FishEyeControlX = _fishEyeForm.Location.X;
                                        FishEyeCropPosManager.Instance.FishEyeControlY = _fishEyeForm.Location.Y;
                                        FishEyeCropPosManager.Instance.SetRegistry();

                                        // The form is closed only after its location has been read
                                        // and saved.
                                        _fishEyeForm.Close();
                                    }
                                    else
                                    {
                                        // With no form open, flag 0 means the next Display notice
                                        // will not show the control.
                                        FishEyeCropPosManager.Instance.FishEyeControlDisplay = 0;
                                        FishEyeCropPosManager.Instance.FishEyeControlX = 0;
                                        FishEyeCropPosManager.Instance.FishEyeControlY = 0;
                                        FishEyeCropPosManager.Instance.SetRegistry();
                                    }
                                }
                            }
                            break;
                        //フォーカス中のエリアが魚眼映像表示中か通知
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.Check:
                            // Only the focused frame checks its fisheye state; other forms ignore
                            // the notice.
                            if (uiaImageArea.SelectFrame)
                            {
                                // A second BeginInvoke queues this check behind the current
                                // message. It runs after this handler has returned.
                                this.BeginInvoke(new Action(() =>
                                {
                                    ImageAreaUC.FishEyeReceiveModeType receiveMode;
                                    ImageAreaUC.FishEyeDecodeModeType decodeMode;
                                    // The receive and decode modes are read for the selected
                                    // position, and all the checks below use that same position.
                                    uiaImageArea.GetFishEyeMode(uiaImageArea.SelectPositon, out receiveMode, out decodeMode);

                                    // Four conditions must all hold: image size above 640,
                                    // one-times electronic zoom, distortion correction enabled,
                                    // and the ReceivePos receive mode.
                                    if ((uiaImageArea.GetFishEyeImageSize(uiaImageArea.SelectPositon) > 640) &&
                                        (ImageAreaUC.ElectronicZoomType.OneTimes == uiaImageArea.SelectAreaElectronicZoom) &&
                                        uiaImageArea.GetDistortionCorrectionEnable(uiaImageArea.SelectPositon) &&
                                        (receiveMode == ImageAreaUC.FishEyeReceiveModeType.ReceivePos))
                                    {
                                        // Only the FishEyeCrop1 and FishEyeCrop4 decode modes show
                                        // the control.
                                        if ((ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == decodeMode) ||
                                            (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == decodeMode))
                                        {
                                            //魚眼コントロールを表示する
                                            DisplayFishEyeControl(MaintenanceData.Instance.FishEyeFormWindowPoint);
                                            // Called after the control is shown, with true as in
                                            // the camera-switch path.
                                            UpdateFishEyeControl(true);
                                            // The operation log is written only when the control
                                            // is actually shown.
                                            OperationLogWriterLap("OPE_LOG_FISHEYE_CONTROL", true, true, false);
                                            // This return leaves only the inner delegate, so the
                                            // error timer below is skipped.
                                            return;
                                        }
                                    }

                                    // The caption and text keys are stored in fields before the
                                    // timer is started.
                                    _stillErrorMessageCaption = "MF_MSG_FISHEYE_PAD_ERR_TITLE";
                                    _stillErrorMessageText = "MF_MSG_FISHEYE_PAD_ERR";
                                    // The error path runs after a 100 millisecond timer interval
                                    // instead of directly in this delegate.
                                    msgTimerstillErrorMessage.Interval = 100;
                                    msgTimerstillErrorMessage.Start();
                                }));
                            }
                            // Ends the Check case; non-focused forms reach here without posting
                            // anything.
                            break;
                        //選択中バス設定通知
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.Position:
                            {
                                // The camera ID is stored in a field and also passed straight on
                                // below.
                                _selectCameraID = data.cameraID;

                                // ファイルエクスポートの魚眼コントロールの再生メソッドを引コールする
                                uiaImageArea.ChangeFishEyeReceiveMode(data.cameraID);
                                // Ends the Position case after the receive mode change.
                                break;
                            }
                        //足跡クリア
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.ClearFootPrints:
                            {
                                // Delegates to FishEyeCropPosManager; no other state on this form
                                // is touched.
                                FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                            }
                            // Ends the ClearFootPrints case.
                            break;

                    }

                    //アプリケーションログ出力（フェーズ2対応版）
                    APLog.Print("WCF   \u3000", APLog.LogLevel.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception msg)
                {
                    // Catches errors from the switch; the nested Check delegate runs outside this
                    // try.
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvFisheyeCtlNtyEvent()" + msg.Message);
                }
            }));
        }

        #endregion
    }
}
