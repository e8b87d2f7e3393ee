/*
 * Handles notifications that reach the live view of an operation tab. NetworkErrorEventHandlerLive
 * maps each network error status to one request sent through _liveIP_Assist.WcfCtl: a restart, a
 * fisheye change, an area stop, or a cipher-key prompt. The Cl...NtyEvent callbacks update local
 * state such as full-screen mode, group or sequence selection, and monitor check flags, then
 * report the result back through the same WcfCtl channel. The callbacks share _groupStatus,
 * _sequenceStatus, _groupSeq, _sequenceSeq and the display control's SequenceTimer, so a group
 * change or video-off stops and discards a running sequence timer, and a sequence start does the
 * same before starting a new one. Every Cl...NtyEvent callback catches and logs its own
 * exceptions, so none of them propagates to the caller.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.GuiLib;

using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;






namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// プレイバック
    /// </summary>
    public partial class OperationContent : Border, IDisposable
    {
        #region コールバック関数

        /// <summary>
        /// ネットワーク異常通知（映像受信・音声受信・エラー検知通知）コールバック関数
        /// </summary>
        /// <param name="e"></param>
        public void NetworkErrorEventHandlerLive(NetworkErrorEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "LiveMonitor.NetworkErrorEventHandler()");
            // Both ids are formatted with the "d" specifier, so they are logged as plain decimal
            // numbers next to the status and the message id.
            APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "LiveMonitor.NetworkErrorEventHandler() " +
                                                "EquipmentId=" + e.EquipmentId.ToString("d") +
                                                ", CameraId=" + e.CameraId.ToString("d") +
                                                ", ErrInfo=" + e.NetworkErrorInfo +
                                                ", MessageId=" + e.MessageId);
            // Exactly one branch runs for each status. Any status not listed falls through to the
            // final else and stops the area, so a status added later is handled as an area stop
            // unless a branch is added here.
            if (e.NetworkErrorInfo == NetworkErrorStatus.MediaReceiveTimeout)
            {
                // A media receive timeout only asks for the camera's playback to restart, so the
                // area keeps its camera instead of being stopped.
                _liveIP_Assist.WcfCtl.MoniRestartNty(SvMoniRestartNtyData.RestartType.Play, e.EquipmentId, e.CameraId);
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.FisheyeChangeNg)
            {
                // A failed fisheye change is answered by sending a Change-type fisheye control
                // request for the same equipment and camera.
                _liveIP_Assist.WcfCtl.FisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType.Change, e.EquipmentId, e.CameraId);
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.IeOperationTimeout)
            {
                //IE操作誤検出防止のため何もしない
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.EventError ||
                     e.NetworkErrorInfo == NetworkErrorStatus.SvHealthTimeout ||
                     e.NetworkErrorInfo == NetworkErrorStatus.CamPowerStatusNg)
            {
                // These three statuses share one outcome, a Stop-type restart request, instead of
                // the area stop in the final else.
                _liveIP_Assist.WcfCtl.MoniRestartNty(SvMoniRestartNtyData.RestartType.Stop, e.EquipmentId, e.CameraId);
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.MainConnectLost)
            {
                // areaId stays 0 when no area shows the camera, so the check below treats an
                // unmatched camera like one shown in the first area.
                int areaId = 0;
                bool normalFlg = true;
                bool wakuFlg = true;

                // シーケンスが動作しているかしていないか
                if (displayControl.SequenceTimer != null && displayControl.SequenceTimer.IsEnabled == true)
                {
                    // While a sequence is cycling the areas, no cipher dialog is shown, because
                    // areaId may no longer point at this camera by the time a key would be sent.
                    normalFlg = false;
                }

                // 表示エリアを探す
                for (int i = 0; i < _commonData._areaInfo.Length; i++)
                {
                    // This is a linear search where the first match wins. Example: if camera 7 is
                    // shown in areas 1 and 3, areaId becomes 1.
                    if (_commonData._areaInfo[i].imageInfo.cameraID == e.CameraId)
                    {
                        areaId = i;
                        break;
                    }
                }

                // 表示エリア１画面が動作しているかしていないか
                if (_commonData._areaMode != AreaModeType.One && areaId > 0)
                {
                    // Example: in a four-area layout with the camera found at index 2, wakuFlg
                    // becomes false and no dialog appears. At index 0 the dialog is still offered.
                    wakuFlg = false;
                }

                //　シーケンスが停止して、１画面に表示しているか
                if (normalFlg == true && wakuFlg == true)
                {
                    // The thread only queues work on the control's Dispatcher and then ends. The
                    // dialog is therefore created and shown on the UI thread, and this handler
                    // returns without waiting for the user.
                    Thread editThread = new Thread(
                    () =>
                    {
                        Dispatcher.BeginInvoke(
                        (Action)(() =>
                        {
                            // The dialog is owned by the window that contains this control, so it
                            // stays in front of that window while it is open.
                            CipherConfirmDialog cc = new Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs.CipherConfirmDialog(Window.GetWindow(this));
                            // Only a confirmed dialog sends a key. Cancelling or closing the
                            // dialog leaves the connection as it is.
                            if (cc.ShowDialog().Value == true)
                            {
                                // The entered password is sent with the camera id and the areaId
                                // captured by the closure when the handler ran.
                                _liveIP_Assist.WcfCtl.SetCipherKeyNty(e.CameraId, cc.Pass1.Password, areaId);
                            }
                        }
                        ));
                    }
                    );
                    editThread.Start();
                }
            }
            else
            {
                // The numeric value of the status is passed as the reason for stopping the
                // equipment and camera area.
                _liveIP_Assist.WcfCtl.StopAreaNty(e.EquipmentId, e.CameraId, (int)e.NetworkErrorInfo, true);
            }

            // Health OK/NG messages and the four statuses handled locally above are not forwarded.
            // The rest are forwarded only while the main application's remote object is
            // registered. Example: EventError with any non-health message id is forwarded, and
            // MediaReceiveTimeout never is.
            if (e.MessageId != "NW_LOG_HEALTH_OK" &&
                e.MessageId != "NW_LOG_HEALTH_ENCODER_OK" &&
                e.MessageId != "NW_LOG_HEALTH_CAMERA_OK" &&
                e.MessageId != "NW_LOG_HEALTH_NG" &&
                e.MessageId != "NW_LOG_HEALTH_ENCODER_NG" &&
                e.MessageId != "NW_LOG_HEALTH_CAMERA_NG" &&
                e.NetworkErrorInfo != NetworkErrorStatus.MediaReceiveTimeout &&
                e.NetworkErrorInfo != NetworkErrorStatus.FisheyeChangeNg &&
                e.NetworkErrorInfo != NetworkErrorStatus.IeOperationTimeout &&
                e.NetworkErrorInfo != NetworkErrorStatus.MainConnectLost &&
                RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                // The object is fetched under the same key that was just checked, and it is cast
                // to the main application's remote interface.
                MainAPRemoteObject mainAPRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                try
                {
                    // The time the error was raised is passed on, so the main application records
                    // when it occurred rather than when it was forwarded.
                    mainAPRemote.NotifyNetworkError(e.EquipmentId,
                                                        e.CameraId,
                                                        e.MessageId,
                                                        e.NetworkErrorInfo,
                                                        e.RiseNetworkErrorTime,
                                                        true);
                }
                catch (Exception ex)
                {
                    // A failed remote call is logged and swallowed, so the END trace below still
                    // runs.
                    APLog.Print("LiveMainForm.NetworkErrorEventHandler()", APLog.LogLevel.MIDDLE, ex.ToString());
                }
            }

            APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
        }

        #region WCF側制御通知

        /// <summary>
        /// 【画面⇒WCF】全画面化状態通知 コールバック関数
        /// </summary>
        /// <param name="data">【画面⇒WCF】全画面化状態通知データ</param>
        public void ClFullScreenNtyEvent(ClFullScreenNtyData data)
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClFullScreenNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " START");
                // _fullStatus is cleared first, and each branch then sets it to match the flag
                // that is reported.
                _fullStatus = false;
                if (data.fullScreenFlg == true)
                {
                    // The boolean request is sent as an integer, 1 for full screen and 0 for
                    // normal.
                    _liveIP_Assist.WcfCtl.FullScreenNty(1);
                    _fullStatus = true;
                }
                else
                {
                    _liveIP_Assist.WcfCtl.FullScreenNty(0);
                    _fullStatus = false;
                }

                // The new state is applied to the containing window if it is a MasterWindow or a
                // ChildWindow. Any other window type, or no window, leaves the window unchanged,
                // although the WCF notice has already been sent.
                Window parentWindow = Window.GetWindow(this);

                MasterWindow mw = parentWindow as MasterWindow;
                if (mw != null)
                {
                    mw.IsFullscreenMode = _fullStatus;
                }
                else
                {
                    ChildWindow cw = parentWindow as ChildWindow;
                    if (cw != null)
                    {
                        cw.IsFullscreenMode = _fullStatus;
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFullScreenNtyEvent()" + ex.Message);
            }
        }

        public void ClLiveCloseNtyEvent()
        {
            try
            {
                // This callback only records its start and end and changes no state.
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClLiveCloseNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " START");
                APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClLiveCloseNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// 【画面⇒WCF】グループ変更通知 コールバック関数
        /// </summary>
        /// <param name="data">【画面⇒WCF】グループ変更通知データ</param>
        public void ClGroupChangeNtyEvent(ClGroupChangeNtyData data)
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClGroupChangeNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " START");
                // Selecting a group switches the view out of sequence mode. _sequenceSeq is reset
                // to -1, the same value the sequence branch uses to clear _groupSeq.
                _groupStatus = true;
                _sequenceStatus = false;
                _sequenceSeq = -1;
                //シーケンスステータスの更新
                if (_displayControl.SequenceTimer != null && _displayControl.SequenceTimer.IsEnabled == true)
                {
                    // A running sequence is first reported as stopped, then halted and discarded,
                    // and the temporary full-screen flag is cleared.
                    _liveIP_Assist.WcfCtl.SequenceStateNty(false);
                    _displayControl.SequenceTimer.Stop();
                    _displayControl.SequenceTimer = null;
                    _commonData._flgFullScreenForm = false;	//全画面表示を一時解除フラグ
                }
                // If no tree item matches the group number, the mode flags stay cleared but no
                // group is shown.
                GroupTreeViewItem groupInfo = GetGroupTreeViewItem(GroupTreeView.Items, data.GroupNo);
                if (groupInfo != null)
                {
                    // The field keeps the requested GroupNo, while the WCF notice below uses the
                    // GroupSeq stored in the matched item.
                    _groupSeq = data.GroupNo;

                    //グループ変更通知
                    _liveIP_Assist.WcfCtl.GroupChangeNty(groupInfo.GroupInfo.GroupSeq);
                    //Draw all live area stop
                    _liveIP_Assist.WcfCtl.StopAllAreaNty(0);

                    #region "3.5-5.4-change from here"
                    //接続方向変更
                    bool camDownFlg = false;
                    // The loop checks every camera group without breaking and sets the flag when
                    // any entry has an EquipmentId above zero. Example: ids 0, 0 and 3 give
                    // CamLayoutNty(1), and all zeros give CamLayoutNty(0).
                    foreach (CameraGroupDataModel camGrp in groupInfo.GroupInfo.CameraGroupData)
                    {
                        if (camGrp.EquipmentId > 0)
                        {
                            camDownFlg = true;
                        }
                    }

                    if (camDownFlg == true)
                    {
                        _liveIP_Assist.WcfCtl.CamLayoutNty(1);
                    }
                    else
                    {
                        _liveIP_Assist.WcfCtl.CamLayoutNty(0);
                    }
                    #endregion "3.5-5.4-change to here"

                    // The group is selected only after the areas are stopped and the layout is
                    // sent, so the selection starts from an empty display.
                    _cu950Control.GroupSelect(groupInfo.GroupInfo, "");
                }


                APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClGroupChangeNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// 【画面⇒WCF】シーケンス通知 コールバック関数
        /// </summary>
        /// <param name="data">【画面⇒WCF】シーケンス通知データ</param>
        public void ClSequenceNtyEvent(ClSequenceNtyData data, ClSequenceNtyData.SequenceType type)
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClSequenceNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " START");
                //Sequence表示
                switch (type)
                {
                    #region "Start Sequence"
                    case ClSequenceNtyData.SequenceType.ShowSequence:
                        APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "LiveMainForm.mnuSequenceToolStripMenuItem_Click()");
                		// This is the mirror of a group change: group mode and the group selection
                		// are cleared and sequence mode is set.
                		_groupStatus = false;
                        _groupSeq = -1;
                		_sequenceStatus = true;

                        try
                        {
                            //シーケンスステータスの更新
                            if (_displayControl.SequenceTimer != null && _displayControl.SequenceTimer.IsEnabled == true)
                            {
                                // The old timer is halted and discarded without a false state
                                // notice, because the thread below reports the state as true.
                                _displayControl.SequenceTimer.Stop();
                                _displayControl.SequenceTimer = null;
                                _commonData._flgFullScreenForm = false;	//全画面表示を一時解除フラグ
                            }

                            //表示エリアとシーケンス設定取得
                            SequenceTreeViewItem sequenceItem = GetSequenceTreeViewItem(SequenceTreeView.Items, data.SequenceSeq);
                            // If the sequence is not found, no sequence is started, but the thread
                            // below still sends the Start notices with the requested number.
                            if (sequenceItem != null)
                            {
                                _sequenceSeq = data.SequenceSeq;
                                //接続方向変更
                                bool camDownFlg = false;
                                // Each sequence step holds its own camera groups. The flag is set
                                // if any camera in any step has an EquipmentId above zero.
                                foreach (CameraGroupModel seqCameraGrp in sequenceItem.SequenceInfo.SeqCameraGroupData)
                                {
                                    foreach (CameraGroupDataModel camGrp in seqCameraGrp.CameraGroupData)
                                    {
                                        if (camGrp.EquipmentId > 0)
                                        {
                                            camDownFlg = true;
                                        }
                                    }
                                }

                                if (camDownFlg == true)
                                {
                                    _liveIP_Assist.WcfCtl.CamLayoutNty(1);
                                }
                                else
                                {
                                    _liveIP_Assist.WcfCtl.CamLayoutNty(0);
                                }

                                //デポ状態のステータス更新
                                int moveTime = 0;
                                // The interval comes from the combo box that belongs to the
                                // current _tabGrpId. A value outside 0 to 4 leaves moveTime at 0.
                                switch (_tabGrpId)
                                {
                                    case 0:
                                        moveTime = (int)SequenceIntervalComboBox.SelectedValue;
                                        break;
                                    case 1:
                                        moveTime = (int)SequenceIntervalComboBoxLive1.SelectedValue;
                                        break;
                                    case 2:
                                        moveTime = (int)SequenceIntervalComboBoxLive2.SelectedValue;
                                        break;
                                    case 3:
                                        moveTime = (int)SequenceIntervalComboBoxLive3.SelectedValue;
                                        break;
                                    case 4:
                                        moveTime = (int)SequenceIntervalComboBoxLive4.SelectedValue;
                                        break;
                                }

                                // The sequence is started with the found settings and the chosen
                                // interval.
                                _displayControl.StartSequence(sequenceItem.SequenceInfo, moveTime);
                            }

                            // Both notices run on a new background thread, in order: the state is
                            // reported as true, then a Start-type sequence notice is sent.
                            Thread editThread =
                            new Thread(() =>
                            {
                                //Editへのシーケンス通知
                                _liveIP_Assist.WcfCtl.SequenceStateNty(true);
                                _liveIP_Assist.WcfCtl.SequenceNty(SvSequenceNtyData.SequenceType.Start, data.SequenceSeq);
                            }
                            );
                            editThread.Start();
                        }
                        catch
                        {
                            // The exception is rethrown to the outer catch, which logs it.
                            throw;
                        }
                        break;
                    #endregion "Start Sequence"

                //Sequece開始・停止
                case ClSequenceNtyData.SequenceType.StartStopSequence:
                    APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "LiveMainForm.mnuSequenceStartStopToolStripMenuItem_Click()");
                    // SequenceSeq works as a toggle here: 1 stops the sequence and any other value
                    // starts it. Both paths then send a Stop-type SequenceNty that carries the
                    // same value.
                    if (data.SequenceSeq == 1)
                    {
                        //regDB
                        OperationLogWriter.Write("OPE_LOG_LIVE_STOP_SEQUENCE", 0, 0, OPELOG_FORM_LIVE);
                        // The timer is paused but kept, so a later start resumes the same sequence
                        // rather than building a new one.
                        _displayControl.SequenceTimer.Stop();
                        _commonData._flgFullScreenForm = false;	//全画面表示を一時解除フラグ
                        // The sequence icons are updated only on tabs whose TabId is not 0.
                        if (TabId != 0)
                        {
                            SequenceIconGrid.Visibility = System.Windows.Visibility.Visible;
                            SEC_ON.Visibility = System.Windows.Visibility.Hidden;
                            SEC_OFF.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                    else
                    {
                        //regDB
                        OperationLogWriter.Write("OPE_LOG_LIVE_START_SEQUENCE", 0, 0, OPELOG_FORM_LIVE);
                        // The existing timer is restarted, so a sequence must already have been
                        // set up by ShowSequence.
                        _displayControl.SequenceTimer.Start();
                        if (TabId != 0)
                        {
                            SequenceIconGrid.Visibility = System.Windows.Visibility.Visible;
                            SEC_ON.Visibility = System.Windows.Visibility.Visible;
                            SEC_OFF.Visibility = System.Windows.Visibility.Hidden;
                        }
                    }

                    //Editへのシーケンス通知
                    _liveIP_Assist.WcfCtl.SequenceNty(SvSequenceNtyData.SequenceType.Stop, data.SequenceSeq);
                    break;

                // Any other sequence type only reaches the END trace.
                default:
                    break;
            }
            APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClSequenceNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// 【画面⇒WCF】開局停局完了通知 コールバック関数
        /// </summary>
        /// <param name="data">【画面⇒WCF】開局停局完了通知データ</param>
        public void ClMoniVisibleNtyEvent(ClMoniVisibleNtyData data, ClMoniVisibleNtyData.VisibleType type)
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClMoniVisibleNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " START");
                SvMoniCheckNtyData moniStatus = new SvMoniCheckNtyData();

                // For each type below, visibleFlg true is sent as 1 and false as 0. A type not
                // listed changes nothing.
                switch (type)
                {
                    case ClMoniVisibleNtyData.VisibleType.Group:
                        if (data.visibleFlg == true)
                        {
                            //開局通知（Visible=True）のとき
                            if (TabId != 0)
                            {
                                // The status grid is shown only when TabId is not 0, but the check
                                // flag and the notice are updated on every tab.
                                StatusGrid.Visibility = System.Windows.Visibility.Visible;
                            }
                            _groupInfoCheckStatus = true;
                            _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.Group, 1);
                        }
                        else
                        {
                            //停止通知（Visible=False）のとき
                            if (TabId != 0)
                            {
                                // Collapsed, unlike Hidden, also frees the space the grid took up
                                // in the layout.
                                StatusGrid.Visibility = System.Windows.Visibility.Collapsed;
                            }
                            _groupInfoCheckStatus = false;
                            _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.Group, 0);
                        }
                        break;
                    // Camera visibility only updates its flag and the Camera check notice.
                    case ClMoniVisibleNtyData.VisibleType.Camera:
                        if (data.visibleFlg == true)
                        {
                            //開局通知（Visible=True）のとき
                            _cameraInfoCheckStatus = true;
                            //モニタ中
                            _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.Camera, 1);
                        }
                        else
                        {
                            //停止通知（Visible=False）のとき
                            _cameraInfoCheckStatus = false;
                            _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.Camera, 0);
                            //停止中
                        }
                        break;
                    // This visibility type is reported as the AvmdTraceCheck type.
                    case ClMoniVisibleNtyData.VisibleType.LanguageTrace:
                        //branch20111018 start
                        if (data.visibleFlg == true)
                        {
                            //開局通知（Visible=True）のとき
                            //モニタ中
                            _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.AvmdTraceCheck, 1);
                            // The flag is set before the change handler is called, so the handler
                            // sees the new value.
                            _mnuAvmdTraceLine_Checked = true;
                            mnuAvmdTraceLine_CheckedChanged();
                        }
                        else
                        {
                            //停止通知（Visible=False）のとき
                            //停止中
                            _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.AvmdTraceCheck, 0);
                            _mnuAvmdTraceLine_Checked = false;
                            mnuAvmdTraceLine_CheckedChanged();
                        }
                        //branch20111018 end
                        break;
                    // The menu type sends nothing over WCF and only toggles the menu panel.
                    case ClMoniVisibleNtyData.VisibleType.Menu:
                        if (data.visibleFlg == true)
                        {
                            SetMenuPanelState(true);
                        }
                        else
                        {
                            SetMenuPanelState(false);
                        }
                        break;
                    // The operation type only reports its check state and keeps no local flag.
                    case ClMoniVisibleNtyData.VisibleType.Operation:
                        if (data.visibleFlg == true)
                        {
                            _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.Operation, 1);
                        }
                        else
                        {
                            _liveIP_Assist.WcfCtl.MoniCheckNty(SvMoniCheckNtyData.MoniCheckType.Operation, 0);
                        }
                        break;
                    // The Evmode type uses its own Evmode check notice and sets
                    // _mnuEvmode_Checked, but calls no change handler.
                    case ClMoniVisibleNtyData.VisibleType.Evmode:
                        if (data.visibleFlg == true)
                        {
                            //開局通知（Visible=True）のとき
                            //モニタ中
                            _liveIP_Assist.WcfCtl.EvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType.EvmodeType, 1);
                            _mnuEvmode_Checked = true;
                        }
                        else
                        {
                            //停止通知（Visible=False）のとき
                            //停止中
                            _liveIP_Assist.WcfCtl.EvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType.EvmodeType, 0);
                            _mnuEvmode_Checked = false;
                        }
                        break;
                }


                APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// 【画面⇒WCF】ハードウェア異常通知 コールバック関数
        /// </summary>
        /// <param name="data">【画面⇒WCF】ハードウェア異常通知</param>
        public void ClHardwareErrorNtyEvent(ClHardwareErrorNtyData data, ClHardwareErrorNtyData.HardwareErrorType type)
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClHardwareErrorNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " START");


                // The notice fields are copied into locals and then passed in this order to the
                // event args constructor.
                int tzone = 0;
                Boolean summertime = false;
                int equId = 0;
                int camID = 0;
                string messageId = "";
                DateTime occurTime = data.occurTime;
                tzone = data.timeZone;
                summertime = data.summertime;
                equId = data.equipmentID;
                camID = data.cameraId;
                messageId = data.messageID;
                int conStatus = data.CameraConState;

                //ハードウェアエラー発生時（1）
                HardwareErrorEventArgs nee = new HardwareErrorEventArgs(occurTime, tzone, summertime, equId, camID, messageId, 0,0);
                // The constructed args, with their last two arguments fixed at 0, are handed to
                // the handler below on the same thread.
                HardwareErrorEventHandler(nee);
                APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClHardwareErrorNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// The handler only writes the ids and the message to the trace log and takes no further
        /// action.
        /// </summary>
        public void HardwareErrorEventHandler(HardwareErrorEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "LiveMonitor.HardwareErrorEventHandler()");
            APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "LiveMonitor.HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString("d") + ", CameraId=" + e.CameraId.ToString("d") + ", message=" + e.Message);
            
        }

        public void ClVideoOffNtyEvent()
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClVideoOffNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " START");
                //シーケンスステータスの更新
                if (_displayControl.SequenceTimer != null && _displayControl.SequenceTimer.IsEnabled == true)
                {
                    // A running sequence is halted, discarded and its full-screen flag cleared,
                    // and only then reported as stopped.
                    _displayControl.SequenceTimer.Stop();
                    _displayControl.SequenceTimer = null;
                    _commonData._flgFullScreenForm = false;	//全画面表示を一時解除フラグ
                    _liveIP_Assist.WcfCtl.SequenceStateNty(false);
                }

                // The video-off notice is sent whether or not a sequence was running.
                _liveIP_Assist.WcfCtl.VideoOffNty(SvVideoOffNtyData.VideoOffType.Normal, 0);
                APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClVideoOffNtyEvent()" + ex.Message);
            }
        }

        public void ClAlarmResetNtyEvent()
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClAlarmResetNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " START");
                // If the containing window is not a MasterWindow, the application's main window is
                // tried. If that is not one either, the alarm reset is skipped.
                MasterWindow mw = (Window.GetWindow(this) as MasterWindow) ?? (Application.Current.MainWindow as MasterWindow);
                if (mw != null)
                {
                    // The alarm reset reuses the menu handler of the master window's alarm
                    // control, so it follows the same path as the menu item.
                    mw.LiveMonitorAlarmEventControl.mnuAlarmModeCancelToolStripMenuItem_Click();
                }
                APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClAlarmResetNtyEvent()" + ex.Message);
            }
        }

        public void ClForcusCamExistChkNtyEvent(ClForcusCamExistChkNtyData data)
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClForcusCamExistChkNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " START");
                // The focus-camera existence flag is forwarded unchanged.
                _liveIP_Assist.WcfCtl.ForcusCamExistNty(data.forcusCameraExistFlg);
                APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClForcusCamExistChkNtyEvent()" + ex.Message);
            }
        }
        /*-- Event対応 start --*/
        /// <summary>
        /// 【画面→WCF】ダウンロード通知コールバック関数
        /// </summary>
        public void ClFlgDownloadNtyEvent()
        {
            try
            {
                // This callback only records its start and end and changes no state.
                APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "[WCF] ClFlgDownloadNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " START");
                APLog.Print("WCF   　", APLog.LogLevel.MIDDLE, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFlgDownloadNtyEvent()" + ex.Message);
            }
        }
        #endregion
        #endregion

    }
}
