/*
 * Reacts to alarm, network-error and hardware-error notifications for the live monitoring screen
 * by driving the live display windows through window messages. An alarm first passes a chain of
 * early exits: startup, popup and stream flags, permission, switch setting, network mic and camera
 * partition. It then either switches to a linked camera group, or places the camera in this
 * monitor's next image area or in the other live window with the lowest display rank, after which
 * ranks are renumbered so windows are reused oldest first. CheckPossibleToAdd and
 * alarmCameraIDList decide whether the camera is already on screen, and
 * SpecifiedAlarmImageDisplayArea walks the area numbers of the current layout onward from
 * _displayedLastAreaNo. Network errors become restart or stop messages for every live window, are
 * forwarded to the main application unless they are health messages, and end by clearing the
 * equipment's reconnect flag in a shared memory block under two nested mutexes.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using System.IO;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Gui.MainAP;
// The main application hosts the MainAPRemote class (remoteobjects.xml); the proxy casts only to it.
using MainAPRemoteObject = Lorvolin.Bus.Asx.Gui.MainAPRemote.MainAPRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    public partial class LiveMainForm : Form
    {
        #region イベントハンドラ

            #region アラームイベント通知イベント
        #region AlarmEvent
        /// <summary>
        /// アラームイベント発生をクライアントへ通知
        /// </summary>
        /// <param name="sender">非同期メッセージオブジェクト</param>
        /// <param name="e">アラームイベント通知データ</param>
        public void AlarmEventHandler(object sender,AlarmEventArgs e)
        {
            // Every return before the wait cursor is set leaves the screen untouched. The remote
            // object is told the handler was entered before the permission and setting checks, so
            // it is notified even when those checks then drop the alarm.
            APLog.Print("TRACE" , APLog.LogLevel.ERROR , "LiveMonitor.AlarmEventHandler()");
            APLog.Print("TRACE" , APLog.LogLevel.ERROR , "LiveMonitor.AlarmEventHandler() EquipmentId=" + e.EquipmentId.ToString("d") + ", CameraId=" + e.CameraId.ToString("d") + ", message=" + e.Message);

            // While the form is still starting up, alarms are ignored entirely, before even the
            // remote notification below.
            if (this._startupFlag)
            {
                APLog.Print("TRACE" , APLog.LogLevel.ERROR , "LiveMonitor.AlarmEventHandler(return)");
                return;
            }

            // Alarms not flagged for popup never cause an automatic live switch.
            if (!e.Popup)
            {
                APLog.Print("TRACE" , APLog.LogLevel.ERROR , "LiveMonitor.AlarmEventHandler() 自動ライブ切り替えなし");
                return;
            }
            // Alarms whose IsFourStreamMatch is false are dropped without logging.
            if (!e.IsFourStreamMatch)
            {
                return;
            }

            // アラームを受信したことをライブ監視起動モジュールに通知する
            LiveMonitorRemoteObject.NotifyEnteredAlarmHandler();
            // アラームログ参照権限チェック

            if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG))
            {
                return;
            }

            // An AutoLiveSwitchType of 0 disables automatic switching; further down the same value
            // also limits which live windows, by index, take part in rank numbering.
            if (_systemSettingModel.AutoLiveSwitchType == 0)
            {
                return;
            }

            // Alarms from a camera ID that MicInfoManager reports as a network mic are dropped.
            if (MicInfoManager.Instance.CheckNetworkMic(e.CameraId))
            {
                return;
            }


            //----------------------------------------------------------------
            // 顔検索アラーム受信
            //カメラ、 "顔検索アラーム", 連番, エラーコード
            if (e.Message.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg))
            {
                // Only the text before the first comma is kept, so the later group lookups, the
                // GrpAlarmMsg comparison and the message sent to the live windows all use just
                // that first field.
                if (e.Message.Contains(","))
                {
                    e.Message = e.Message.Split(',')[0];
                }
            }

            // The wait cursor set here is reset at the end of the handler and on the
            // partition-check return below.
            Cursor = Cursors.WaitCursor;
            // The window state at entry is kept to decide at the end whether the refresh has to be
            // deferred because the form was minimized.
            FormWindowState liveScreenWindowState = WindowState;

            // screenLength is the number of cameras the alarm layout may show. The sequence
            // settings 103 and 203 both count as 3, and the value is capped by
            // _liveMaxScreenNumber; for example a setting of 9 with a maximum of 4 gives 4.
            int screenLength = _systemSettingModel.AutoLiveScreenCount;
            if (screenLength == 103 || screenLength == 203)
            {
                screenLength = 3;
            }
            if (this._liveMaxScreenNumber <= screenLength)
            {
                screenLength = this._liveMaxScreenNumber;
            }

            // The alarm is dropped unless both the equipment and the camera pass the logged-on
            // user's camera partition check.
            if (!CheckUsableEquipmentAndCamera(e.EquipmentId , e.CameraId))
            {
                Cursor = Cursors.Default;
                return;
            }

            // From a normal, group or sequence view, a camera not already listed blanks every live
            // window and switches to the alarm state starting at area 0; in any other state the
            // area after the last one used is chosen instead. The previous state is saved in both
            // branches so the end of the handler can tell whether the state changed.
            if (this._monitaStateType == MonitaStateType.NormalState || this._monitaStateType == MonitaStateType.GroupState || this._monitaStateType == MonitaStateType.SequenceState)
            {
                // 現状の表示状態を保持する
                this._prevMonitaState = this._monitaStateType;

                //通常モードの場合、設定数以内の場合前回の表示位置の次の位置に表示する
                bool isDisp = CheckPossibleToAdd(e.CameraId, e.Message);
                if (!isDisp)
                {
                    //表示カメラを黒くする
                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF , 0 , IntPtr.Zero);

                    //グループ連携の場合はステート変更しない
                    if (!(_alarmLinkageFlg && AlarmLinkageDataManager.Instance.GetGroupSeq(e.CameraId, e.Message) != 0))
                    {
                        // アラーム状態にする
                        ChangeMonitaState(LiveMainForm.MonitaStateType.AlarmState);
                        iaSelectPositon = 0;
                        mnuLiveMainPopUp.Close();
                    }
                }
            }
            else
            {
                // 現状の表示状態を保持する
                this._prevMonitaState = this._monitaStateType;
                // 指定の画像型モードで増えたときにどの画像エリアに表示するか
                iaSelectPositon = SpecifiedAlarmImageDisplayArea();
            }
            // CheckPossibleToAdd returns true when the camera is already shown for this alarm, so
            // everything below runs only for a camera not yet in alarmCameraIDList.
            if (!CheckPossibleToAdd(e.CameraId, e.Message))
            {
                //追加不許可の時


                //表示数と指定数を調べ、超えている場合は表示タイマーの低いものは消す
                bool allIpAlarmDisp = true;
                int tmpDispTimer = 0;
                int clsDisp = 0;

                // Picks the target window: among open live windows with a nonzero rank, the one
                // with the smallest rank, the least recently used, wins. For example ranks {0, 3,
                // 1} choose index 2.
                for (int cnt = 0; cnt < liveAppWin.Length; cnt++)
                {
                    if (liveAppWin[cnt] != IntPtr.Zero)
                    {
                        if (this._alarmDispRankArray[cnt] != 0)
                        {
                            allIpAlarmDisp = false;
                            // 表示タイマーの低いものは消す
                            if (tmpDispTimer == 0 || tmpDispTimer > this._alarmDispRankArray[cnt])
                            {
                                tmpDispTimer = this._alarmDispRankArray[cnt];
                                clsDisp = cnt;
                            }
                            this._alarmTimerCount = 0;
                        }
                    }
                }

                // If no window holds a rank yet, this monitor becomes the target and ranks 1, 2,
                // ... are assigned in index order to open windows whose index is below
                // AutoLiveSwitchType; all other windows get 0 and are skipped by the selection
                // above. This monitor keeps its rank in _alarmDispRank, while the others are told
                // theirs by WMP_MONI_P_NUMBERING.
                if (allIpAlarmDisp)
                {
                    int timerCount = 1;

                    clsDisp = this._monitorNo;

                    for (int cnt = 0; cnt < liveAppWin.Length; cnt++)
                    {
                        if (liveAppWin[cnt] != IntPtr.Zero && cnt < _systemSettingModel.AutoLiveSwitchType)
                        {
                            this._alarmDispRankArray[cnt] = timerCount;
                            if (cnt == this._monitorNo)
                            {
                                this._alarmDispRank = timerCount;
                            }
                            else
                            {
                                this.SendMessageString(liveAppWin[cnt] , LiveMainForm.WMP_MONI_P_NUMBERING , timerCount.ToString("d"));
                            }
                            timerCount++;
                        }
                        else
                        {
                            this._alarmDispRankArray[cnt] = 0;
                        }
                    }
                }
                this._alarmTimerCount = 0;

                // 自動切換え間引き
                if (LiveMonitorRemoteObject.IsAlarmBusy())
                {
                    APLog.Print("LiveMainForm.AlarmEventHandler" , APLog.LogLevel.ERROR , "アラーム自動切換え間引き実行");
                }
                else
                {
                    // アラームを表示する
                    int dpAreaNo = iaSelectPositon;
                    int eqId = e.EquipmentId;
                    int caId = e.CameraId;
                    // rcEqId is the equipment ID placed in the message for this monitor. For an
                    // alarm from a face matching server, with the option licensed and permitted,
                    // it is replaced by the ID FMServerDataManager returns for the camera, while a
                    // message to another window still carries the original equipment ID.
                    int rcEqId = e.EquipmentId;

                    // 顔検索機能が有効で顔照合サーバからのアラームの場合
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceMatching)
                        && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                        && FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId))
                    {
                        rcEqId = FMServerDataManager.Instance.GetEquipmentID(e.CameraId);
                    }
                    //----------------------------------------------------------------
                    // グループ表示機能
                    bool LinkGroupFlg = false;
                    // If the alarm maps to a group that is also listed in the group-change menu,
                    // the live windows are put into linkage mode and the display switches to that
                    // group through the same handler as a menu click. _alarmLinkageMsgFlg and
                    // _alarmMsg are set around that call and cleared after it, and
                    // alarmCameraIDList is reduced to this one camera so a repeat of the same
                    // alarm is recognised by CheckPossibleToAdd.
                    int grpSeq = AlarmLinkageDataManager.Instance.GetGroupSeq(caId, e.Message);
                    if (grpSeq != 0)
                    {
                        for (int cnt = 0; cnt < this.mnuGroupChangToolStripMenuItem.DropDownItems.Count; cnt++)
                        {
                            if (this.mnuGroupChangToolStripMenuItem.DropDownItems[cnt] is GroupListMenuItem)
                            {
                                GroupListMenuItem gM = (GroupListMenuItem)this.mnuGroupChangToolStripMenuItem.DropDownItems[cnt];
                                if (gM.GroupSeq == grpSeq)
                                {
                                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMonitor.CheckPossibleToAdd() AlarmLinkage Group [grpSeq = " + grpSeq.ToString() + "]");
                                    this._alarmLinkageFlg = true;
                                    this._alarmLinkageMsgFlg = true;
                                    this._alarmMsg = e.Message;
                                    this.allIP_SendMessage(WM_MONI_P_ALARM_LINKAGE, 1, IntPtr.Zero);
                                    this.mnuGroupToolStripMenuItem_Click(gM, null);
                                    AlarmLinkageDataManager.Instance.GrpAlarmMsg = this._alarmMsg;
                                    this.alarmCameraIDList.Clear();
                                    this.alarmCameraIDList.Add(e.CameraId);
                                    LinkGroupFlg = true;
                                    this._alarmLinkageMsgFlg = false;
                                    this._alarmMsg = "";
                                    break;
                                }
                            }
                        }
                    }

                    // Without a group match, any active linkage is ended first: all windows are
                    // blanked, video is stopped, the camera list and group message are cleared and
                    // linkage mode is turned off, and only then is the camera shown normally.
                    if (!LinkGroupFlg)
                    {

                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMonitor.CheckPossibleToAdd() AlarmLinkage Normal [_alarmLinkageFlg = " + _alarmLinkageFlg.ToString() + "]");
                        if (this._alarmLinkageFlg)
                        {
                            this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                            this.allIP_SendMessage(WM_MONI_P_VIDEO_OFF, 0, IntPtr.Zero);

                            this.alarmCameraIDList.Clear();
                            AlarmLinkageDataManager.Instance.GrpAlarmMsg = "";
                            this.allIP_SendMessage(LiveMainForm.WM_MONI_P_ALARM_LINKAGE, 0, IntPtr.Zero);
                        }
                        this._alarmLinkageFlg = false;

                        // Display on this monitor: the screen count becomes an area mode, with 3
                        // expanded to 301 for setting 103 and to 302 otherwise, the same expansion
                        // SpecifiedAlarmImageDisplayArea uses.
                        if (clsDisp == this._monitorNo)
                        {

                            int addBoxNum = screenLength;
                            if (addBoxNum == 3)
                            {
                                if (_systemSettingModel.AutoLiveScreenCount == 103)
                                {
                                    addBoxNum = 301;
                                }
                                else
                                {
                                    addBoxNum = 302;
                                }
                            }

                            // カメラの追加
                            String msg = ScreenCntToAreaMode(addBoxNum).ToString("d") + ",";
                            msg = msg + dpAreaNo.ToString("d") + ",";
                            msg = msg + rcEqId.ToString("d") + ",";
                            msg = msg + caId.ToString("d") + ",";
                            msg = msg + e.Message;
                            // alarmCameraIDList holds at most screenLength IDs and drops the
                            // oldest first, so with screenLength 4 a fifth alarm camera removes
                            // the first one.
                            alarmCameraIDList.Add(e.CameraId);
                            if (screenLength < alarmCameraIDList.Count)
                            {
                                alarmCameraIDList.RemoveAt(0);
                            }
                            this.allIP_SendMessageString(1, msg);
                            // Recording the area just used makes the next
                            // SpecifiedAlarmImageDisplayArea call return the area after it.
                            this._displayedLastAreaNo = iaSelectPositon;
                        }
                        else
                        {
                            // _renumberFlg is cleared before another window is asked to show the
                            // camera; renumbering on this path happens only if the flag is set
                            // again afterwards. The message carries this form's handle, an empty
                            // field, equipment and camera IDs and the alarm text.
                            this._renumberFlg = false;
                            // カメラの追加
                            String msg = ",";
                            msg = msg + eqId.ToString("d") + ",";
                            msg = msg + caId.ToString("d") + ",";
                            msg = msg + e.Message;
                            this.SendMessageString(liveAppWin[clsDisp], LiveMainForm.WMP_MONI_P_DISPLAY_CAMERA , this.Handle.ToString() + "," + msg);
                        }
                        // Ranks are rebuilt when this monitor's layout has no area after the one
                        // just filled, so the next area would be 0, or when _renumberFlg is set.
                        bool reFlg = false;
                        if (clsDisp == this._monitorNo)
                        {
                            if (SpecifiedAlarmImageDisplayArea() == 0)
                            {
                                reFlg = true;
                            }
                        }
                        else
                        {
                            if (this._renumberFlg)
                            {
                                reFlg = true;
                            }
                        }
                        if (reFlg)
                        {
                            // Renumbering starts just after the target window and wraps around, so
                            // the target ends with the highest rank and the window after it gets
                            // rank 1, making that window the next one chosen. For example with
                            // three eligible windows and clsDisp 0, indexes 1, 2 and 0 get ranks
                            // 1, 2 and 3.
                            int timerCount = 1;
                            int next = clsDisp + 1;
                            for (int cnt = next; cnt < next + liveAppWin.Length; cnt++)
                            {
                                int cnt2 = cnt % liveAppWin.Length;
                                if (liveAppWin[cnt2] != IntPtr.Zero && cnt2 < _systemSettingModel.AutoLiveSwitchType)
                                {
                                    this._alarmDispRankArray[cnt2] = timerCount;
                                    if (cnt2 == this._monitorNo)
                                    {
                                        this._alarmDispRank = timerCount;
                                    }
                                    else
                                    {
                                        this.SendMessageString(liveAppWin[cnt2] , LiveMainForm.WMP_MONI_P_NUMBERING , timerCount.ToString("d"));
                                    }
                                    timerCount++;
                                }
                                else
                                {
                                    this._alarmDispRankArray[cnt2] = 0;
                                }
                            }
                        }
                    }
                }
            }

            // The form is set to the stored _liveFormWindowState regardless of its state at entry.
            WindowState = this._liveFormWindowState;

            // A refresh is needed only when the monitor state changed; if the form was minimized
            // on entry, it is deferred 100 ms through tmrAlarmLiveRefreshWait instead of being
            // sent at once.
            if (this._prevMonitaState != this._monitaStateType)
            {
                if (liveScreenWindowState == FormWindowState.Minimized)
                {
                    this.tmrAlarmLiveRefreshWait.Interval = 100;
                    this.tmrAlarmLiveRefreshWait.Enabled = true;
                }
                else
                {
                    this.allIP_SendMessage(LiveMainForm.WM_MAIN_P_AREA_REFLESH , 0 , IntPtr.Zero);
                }

            }
            Cursor = Cursors.Default;
        }


        #region 対象カメラが読み込まれているかチェック

        /// <summary>
        /// 対象カメラが読み込まれているかチェック
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>Yes:対象カメラが読み込まれている、No:対象カメラが読み込まれていない</returns>
        private Boolean CheckUsableEquipmentAndCamera(int equipmentId, int cameraId)
        {
            // Returns true only when the partition's EnableCameras reports both Contains(0,
            // equipmentId) and Contains(1, cameraId); either one failing rejects the alarm.
            APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMonitor.CheckUsableEquipmentAndCamera()");

            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0 , equipmentId) && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1 , cameraId))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region アラーム通知カメラ以外はアラーム表示可能か

        /// <summary>
        /// アラーム通知カメラ以外はアラーム表示可能か
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="alarmMessage">アラームメッセージ</param>
        /// <returns>Yes:アラーム表示可能</returns>
        private Boolean CheckPossibleToAdd(Int32 cameraId, String alarmMessage)
        {
            // True means the camera is already on display for this alarm, so the caller does not
            // add it again. For a linked group, the group must be in the group-change menu, the
            // camera in alarmCameraIDList and the message equal to GrpAlarmMsg; outside linkage
            // mode, list membership alone counts. An empty list, an unlisted group, or an alarm
            // with no group during linkage all give false.
            APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMonitor.CheckPossibleToAdd()");

            int grpSeq = AlarmLinkageDataManager.Instance.GetGroupSeq(cameraId, alarmMessage);
            if (grpSeq != 0)
            {
                for (int cnt = 0; cnt < this.mnuGroupChangToolStripMenuItem.DropDownItems.Count; cnt++)
                {
                    if (this.mnuGroupChangToolStripMenuItem.DropDownItems[cnt] is GroupListMenuItem)
                    {
                        GroupListMenuItem gM = (GroupListMenuItem)this.mnuGroupChangToolStripMenuItem.DropDownItems[cnt];
                        if (gM.GroupSeq == grpSeq)
                        {
                            foreach (var item in this.alarmCameraIDList)
                            {
                                if (item == cameraId && AlarmLinkageDataManager.Instance.GrpAlarmMsg == alarmMessage)
                                {
                                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMonitor.CheckPossibleToAdd() Disp = true");
                                    return true;
                                }
                            }

                        }
                    }
                }
            }
            else if (!this._alarmLinkageFlg)
            {
                foreach (var item in this.alarmCameraIDList)
                {
                    if (item == cameraId)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMonitor.CheckPossibleToAdd() Disp = true");
                        return true;
                    }
                }
            }
            APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMonitor.CheckPossibleToAdd() Disp = false");
            return false;
        }

        /// <summary>
        /// アラーム通知カメラ以外はアラーム表示可能か
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>Yes:アラーム表示可能</returns>
        private Boolean CheckPossibleAllToAdd(Int32 cameraId)
        {
            // Only membership in alarmCameraAllIDList is checked, with no regard to group or
            // message; an empty list gives false.
            APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMonitor.CheckPossibleToAdd()");
            foreach (var item in this.alarmCameraAllIDList)
            {
                if (item == cameraId)
                {
                    return true;
                }
            }
            return false;

        }

        #endregion

        #region 指定の画像型モードで増えたときにどの画像エリアに表示するか

        /// <summary>
        /// 指定の画像型モードで増えたときにどの画像エリアに表示するか
        /// </summary>
        /// <returns>画像エリア番号</returns>
        private Int32 SpecifiedAlarmImageDisplayArea()
        {
            // Returns the area number after _displayedLastAreaNo in the current layout, wrapping
            // to 0, and returns 0 for layouts it does not handle.
            APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMonitor.SpecifiedAramImageDisplayArea()");
            Int32 result = 0;

            // The layout's screen count selects the area numbers from _screenComponent; 3 is
            // widened to 301 or 302 in the same way as when the alarm message is built.
            Int32 areaModeType = AreaModeToScreenCnt(this.iaAreaMode);
            // 100 marks that nothing was found, so the area numbers from GetAreaNo are expected to
            // stay below 100.
            int minNum = 100;

            if (areaModeType == 3)
            {
                if (this.iaAreaMode == ImageAreaUC.AreaModeType.SEQ103)
                {
                    areaModeType = 301;
                }
                else
                {
                    areaModeType = 302;
                }
            }

            int[] allPosition = this._screenComponent.GetAreaNo(areaModeType);

            switch (this.iaAreaMode)
            {
                case ImageAreaUC.AreaModeType.TypeInvalid:
                    result = 0;
                    break;
                // For one, four and nine screens, the next area is the smallest listed number
                // above the last one used; with none above it, result stays 0 and display wraps to
                // the first area. For example areas {0,1,2,3} give 2 after 1 and 0 after 3.
                case ImageAreaUC.AreaModeType.TypeOne:
                    //枠を小さい順に確認し指定のエリア番号より大きい番号を見つける
                    for (int cnt = 0; cnt < allPosition.Length; cnt++)
                    {
                        if (allPosition[cnt] > this._displayedLastAreaNo)
                        {
                            minNum = Math.Min(minNum, allPosition[cnt]);
                        }
                    }
                    //見つかった場合はそのエリアに表示する
                    if (minNum != 100)
                    {
                        // 画像エリアNo
                        result = minNum;
                    }
                    break;
                case ImageAreaUC.AreaModeType.TypeFour:
                    //枠を小さい順に確認し指定のエリア番号より大きい番号を見つける
                    for (int cnt = 0; cnt < allPosition.Length; cnt++)
                    {
                        if (allPosition[cnt] > this._displayedLastAreaNo)
                        {
                            minNum = Math.Min(minNum, allPosition[cnt]);
                        }
                    }
                    //見つかった場合はそのエリアに表示する
                    if (minNum != 100)
                    {
                        // 画像エリアNo
                        result = minNum;
                    }
                    break;
                case ImageAreaUC.AreaModeType.TypeNine:
                    //枠を小さい順に確認し指定のエリア番号より大きい番号を見つける
                    for (int cnt = 0; cnt < allPosition.Length; cnt++)
                    {
                        if (allPosition[cnt] > this._displayedLastAreaNo)
                        {
                            minNum = Math.Min(minNum, allPosition[cnt]);
                        }
                    }
                    //見つかった場合はそのエリアに表示する
                    if (minNum != 100)
                    {
                        // 画像エリアNo
                        result = minNum;
                    }
                    break;
                case ImageAreaUC.AreaModeType.TypeSixteen:
                    // These grids number their areas in rows of 8 whatever their width, so only
                    // the first four numbers of each row are used: 0-3, 8-11, 16-19, 24-27. Inside
                    // a row the next area is last + 1, the end of a row jumps to the next row
                    // start (3 to 8) and 27 wraps to 0; any other value leaves 0.
                    if ((0 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 2)
                        || (8 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 10)
                        || (16 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 18)
                        || (24 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 26))
                    {
                        result = this._displayedLastAreaNo + 1;
                    }
                    else if (this._displayedLastAreaNo == 3)
                    {
                        result = 8;
                    }
                    else if (this._displayedLastAreaNo == 11)
                    {
                        result = 16;
                    }
                    else if (this._displayedLastAreaNo == 19)
                    {
                        result = 24;
                    }
                    else if (this._displayedLastAreaNo == 27)
                    {
                        result = 0;
                    }
                    break;
                case ImageAreaUC.AreaModeType.TypTwentyFive:
                    // Same scheme with five areas per row, 0-4 through 32-36, so 4 goes to 8 and
                    // 36 wraps to 0.
                    if ((0 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 3)
                        || (8 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 11)
                        || (16 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 19)
                        || (24 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 27)
                        || (32 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 35))
                    {
                        result = this._displayedLastAreaNo + 1;
                    }
                    else if (this._displayedLastAreaNo == 4)
                    {
                        result = 8;
                    }
                    else if (this._displayedLastAreaNo == 12)
                    {
                        result = 16;
                    }
                    else if (this._displayedLastAreaNo == 20)
                    {
                        result = 24;
                    }
                    else if (this._displayedLastAreaNo == 28)
                    {
                        result = 32;
                    }
                    else if (this._displayedLastAreaNo == 36)
                    {
                        result = 0;
                    }
                    break;
                case ImageAreaUC.AreaModeType.ThirtySix:
                    // Six areas per row, 0-5 through 40-45; 5 goes to 8 and 45 wraps to 0.
                    if ((0 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 4)
                        || (8 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 12)
                        || (16 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 20)
                        || (24 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 28)
                        || (32 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 36)
                        || (40 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 44))
                    {
                        result = this._displayedLastAreaNo + 1;
                    }
                    else if (this._displayedLastAreaNo == 5)
                    {
                        result = 8;
                    }
                    else if (this._displayedLastAreaNo == 13)
                    {
                        result = 16;
                    }
                    else if (this._displayedLastAreaNo == 21)
                    {
                        result = 24;
                    }
                    else if (this._displayedLastAreaNo == 29)
                    {
                        result = 32;
                    }
                    else if (this._displayedLastAreaNo == 37)
                    {
                        result = 40;
                    }
                    else if (this._displayedLastAreaNo == 45)
                    {
                        result = 0;
                    }
                    break;
                case ImageAreaUC.AreaModeType.ThirtyNine:
                    // Seven areas per row, 0-6 through 48-54; 6 goes to 8 and 54 wraps to 0.
                    if ((0 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 5)
                        || (8 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 13)
                        || (16 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 21)
                        || (24 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 29)
                        || (32 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 37)
                        || (40 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 45)
                        || (48 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 53))
                    {
                        result = this._displayedLastAreaNo + 1;
                    }
                    else if (this._displayedLastAreaNo == 6)
                    {
                        result = 8;
                    }
                    else if (this._displayedLastAreaNo == 14)
                    {
                        result = 16;
                    }
                    else if (this._displayedLastAreaNo == 22)
                    {
                        result = 24;
                    }
                    else if (this._displayedLastAreaNo == 30)
                    {
                        result = 32;
                    }
                    else if (this._displayedLastAreaNo == 38)
                    {
                        result = 40;
                    }
                    else if (this._displayedLastAreaNo == 46)
                    {
                        result = 48;
                    }
                    else if (this._displayedLastAreaNo == 54)
                    {
                        result = 0;
                    }
                    break;
                case ImageAreaUC.AreaModeType.SixtyFour:
                    // Here the numbers 0-63 are used without gaps, so the next area is simply last
                    // + 1 and 63 wraps to 0.
                    if ((0 <= this._displayedLastAreaNo && this._displayedLastAreaNo <= 62))
                    {
                        result = this._displayedLastAreaNo + 1;
                    }
                    else if (this._displayedLastAreaNo == 63)
                    {
                        result = 0;
                    }
                    break;
                case ImageAreaUC.AreaModeType.SEQ103:
                case ImageAreaUC.AreaModeType.SEQ203:
                case ImageAreaUC.AreaModeType.PrevImg301:
                case ImageAreaUC.AreaModeType.PrevImg302:
                case ImageAreaUC.AreaModeType.PrevImgPrm02:
                    //枠を小さい順に確認し指定のエリア番号より大きい番号を見つける
                    for (int cnt = 0; cnt < allPosition.Length; cnt++)
                    {
                        if (allPosition[cnt] > this._displayedLastAreaNo)
                        {
                            minNum = Math.Min(minNum, allPosition[cnt]);
                        }
                    }
                    //見つかった場合はそのエリアに表示する
                    if (minNum != 100)
                    {
                        // 画像エリアNo
                        result = minNum;
                    }
                    break;
                case ImageAreaUC.AreaModeType.FCImgFixed:
                case ImageAreaUC.AreaModeType.FCImgFlexDfx:
                case ImageAreaUC.AreaModeType.FCImgFlex:
                case ImageAreaUC.AreaModeType.FCImgFlexEnt:
                case ImageAreaUC.AreaModeType.FCImgFlexExtraEnt:
                    // Face layouts and unknown modes always give area 0.
                    break;
                default:
                    break;
            }
            return result;
        }

        #endregion
        #region NetworkError
        public void NetworkErrorEventHandler(NetworkErrorEventArgs e)
        {
            // m_LiveSeqMutex is held for the whole handler without a timeout, and m_Mutex is taken
            // inside it only for the shared memory write; both are released in reverse order at
            // the end.
            WaitMutex( m_LiveSeqMutex , -1 );
            APLog.Print("TRACE" , APLog.LogLevel.ERROR , "LiveMonitor.NetworkErrorEventHandler()");
            APLog.Print("TRACE" , APLog.LogLevel.ERROR , "LiveMonitor.NetworkErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString("d") + ", CameraId=" + e.CameraId.ToString("d") + ", ErrInfo=" + e.NetworkErrorInfo + ", MessageId=" + e.MessageId);

            // Each error kind maps to one broadcast to all live windows, with the equipment ID as
            // wParam and the camera ID as lParam. A fisheye recovery sends nothing and is not
            // forwarded; it only clears the flag at the end.
            if (e.NetworkErrorInfo == NetworkErrorStatus.NETWORK_ISCSI_ERR)
            {
                // ISレイヤ障害
                // 再接続を行わせる。
                this.allIP_SendMessage(WM_MONI_P_DEL_AND_RESTART,e.EquipmentId,(IntPtr)e.CameraId);
            }
            else if (e.NetworkErrorInfo == NetworkErrorStatus.NETWORK_FISHEYE_ERR)
            {
                // 魚眼変換エラー
                // LiveIpObjectに通知して再接続を要求する。
                this.allIP_SendMessage(WM_MAIN_P_FISHEYE_RECEIVE_CHANGE, e.EquipmentId, (IntPtr)e.CameraId);
            }
            else if (e.NetworkErrorInfo != NetworkErrorStatus.NETWORK_FISHEYE_RECOVERY)
            {
                if (e.NetworkErrorInfo == NetworkErrorStatus.NETWORK_NW_HARD_ERR ||
                    e.NetworkErrorInfo == NetworkErrorStatus.NETWORK_HOST_ERR  ||
                    e.NetworkErrorInfo == NetworkErrorStatus.NETWORK_DETECT_ERR)
                {
                    this.allIP_SendMessage(WM_MONI_P_RESTART_NOGOOD, e.EquipmentId, (IntPtr)e.CameraId);
                }
                else
                {
                    // Other errors stop the affected area with a text message; for example
                    // equipment 3, camera 12 and error code 5 give "3,12,5,StatusReset".
                    string str = "";
                    str = str + e.EquipmentId.ToString("d") + ",";
                    str = str + e.CameraId.ToString("d") + ",";
                    str = str + ((int)e.NetworkErrorInfo).ToString("d") + ",";
                    str = str + "StatusReset";

                    this.allIP_SendMessageString(LiveMainForm.WMP_MONI_P_STOP_AREA, str);
                }

                // Health OK and NG messages are not forwarded. All other errors go to the main
                // application, but only when its remote object client is registered. A failed
                // remote call is only logged, so the mutexes below are still released.
                if (e.MessageId != "NW_LOG_HEALTH_OK" && 
                    e.MessageId != "NW_LOG_HEALTH_ENCODER_OK" &&
                    e.MessageId != "NW_LOG_HEALTH_CAMERA_OK" &&
                    e.MessageId != "NW_LOG_HEALTH_NG" &&
                    e.MessageId != "NW_LOG_HEALTH_ENCODER_NG" &&
                    e.MessageId != "NW_LOG_HEALTH_CAMERA_NG" &&
                    RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject mainAPRemoteObject = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");

                    try
                    {
                        mainAPRemoteObject.NotifyNetworkError(e.EquipmentId, e.CameraId, e.MessageId, e.NetworkErrorInfo, e.RiseNetworkErrorTime, true);
                    }
                    catch(Exception ex)
                    {
                        APLog.Print("LiveMainForm.NetworkErrorEventHandler()", APLog.LogLevel.ERROR, ex.ToString());
                    }
                }
            }

            // Every branch ends here, clearing this equipment's reconnect flag to 0 in shared
            // memory.
            WaitMutex( m_Mutex , -1 );
            // 共有メモリの接続完了フラグを：０にする
            this.EquipmentIDProcWaitFlgSetInfoShare( e.EquipmentId, 0 );
            ReleaseMutex( m_Mutex );
            ReleaseMutex( m_LiveSeqMutex );
        }

        /// <summary>
        /// 対象カメラ・対象Treeの再接続完了フラグを設定する
        /// </summary>
        private unsafe void EquipmentIDProcWaitFlgSetInfoShare( int eqipId, int state )
        {
            // state is written into the flag of every record whose equipment ID matches, not only
            // the first, and an ID with no record leaves the block unchanged. BitConverter uses
            // the machine's byte order both to read the ID and to write the flag.
            int i;
            int ret;

            #region 再接続中を示す共有メモリフラグ設定
            ret = 0;

            try
            {
                // The block is treated as 64 records of 12 bytes (64 * 12 = 768); the equipment ID
                // is a 4-byte int at offset 0 and the flag a 2-byte short at offset 8 of each
                // record. Changing the record size or count means changing SHARED_MEMORY_SIZE, 64 and 12
                // together.
                UnmanagedMemoryStream shmStream = new UnmanagedMemoryStream( (byte*)(void*)m_memAreaPointer , SHARED_MEMORY_SIZE , SHARED_MEMORY_SIZE , FileAccess.ReadWrite );
                byte[] ridBytes = new byte[4];
                byte[] proWaitBytes = new byte[2];

                for ( i = 0 ; i < 64 ; i++ )
                {
                    shmStream.Position = ( i * 12 );
                    shmStream.Read( ridBytes, 0, 4 );

                    ret = BitConverter.ToInt32( ridBytes , 0 );
                    if ( eqipId == ret )
                    {
                        // state is narrowed to a short, so only values from -32768 to 32767 are
                        // kept intact; the call in this file passes 0.
                        proWaitBytes = BitConverter.GetBytes( (short)state );

                        shmStream.Position = ( i * 12 ) + 8; // コンテナIDから8byte目にﾌﾗｸﾞを設定
                        shmStream.Write( proWaitBytes, 0, 2 );
                    }
                }
                shmStream.Close();	// ここで共有メモリデータを見えるようにする
            }
            catch ( Exception exception )
            {
                // Any exception from the stream is logged under the Nd300 tag and then handed to
                // ExceptionManager.Instance.ThrowException.
                APLog.Print( "Nd300" , APLog.LogLevel.ERROR , "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + exception.ToString() );
                ExceptionManager.Instance.ThrowException( exception );
            }
            #endregion
        }
        #endregion
        #endregion
        #endregion


        #region ハードウェアエラーイベント
        #region HardwareError
        /// <summary>
        /// ハードウェアエラーイベント発生をクライアントへ通知
        /// </summary>
        /// <param name="e">ハードウェアエラーイベント通知データ</param>
        public void HardwareErrorEventHandler(HardwareErrorEventArgs e)
        {
            // Hardware errors are only logged; nothing is sent to the live windows.
            APLog.Print("TRACE" , APLog.LogLevel.ERROR , "LiveMonitor.HardwareErrorEventHandler()");
            APLog.Print("TRACE" , APLog.LogLevel.ERROR , "LiveMonitor.HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString("d") + ", CameraId=" + e.CameraId.ToString("d") + ", message=" + e.Message);
        }
        #endregion
        #endregion

        #endregion

    }
	
}
