/*
 * Handles the main form's recording-stop, record-button hold, SD log list and side-panel events.
 * Stopping a recording either writes an operation log and broadcasts a stop message to all
 * equipment, or passes the work to the SD stop handler for SD monitor equipment. Two checks read
 * the first camera registered for the selected area and report SD playback support and the SD log
 * format. The side panel is a table layout whose rows open and close like an accordion.
 * _panelOpenRowNo, _lastTimePanelOpenRowNo, _panelOpenHeight and _nonDisplayPanelCount tie the
 * resize, expand, count and click handlers together, and IsCountNonDisplayPanel must have set the
 * hidden-row count before a resize uses it.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Windows.Interop;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;



using Lorvolin.Bus.Asx.Logic.DataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainForm_4K : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Stops recording for the selected display area; runs on a left click or when called from
        /// code with no event data.
        /// </summary>
        public void picRecordingStop_MouseClick(object sender, MouseEventArgs e)
        {
            // A null e is accepted so the handler can also be run directly from code. Other
            // buttons are ignored.
            if (e == null || e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "picRecordingStop_MouseClick()");
                try
                {
                    // JudgmentFlag is held false only while the stop runs. The finally block sets
                    // it back to true and restores the cursor even if sending throws.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // Equipment that is not the SD monitor type stops through an operation log
                    // entry and a broadcast to all equipment. SD monitor equipment goes to the SD
                    // stop path instead.
                    if (_areaInfo[_selectArea].imageInfo.equipmentType != (int)Lorvolin.Bus.Asx.Logic.AsDB.CategoryCommon.EquipmentType.SDMonitorType)
                    {
                        // The operation log is written before the stop message is sent, so the
                        // click is logged even if sending fails.
                        OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_STOP");

                        //プロセス間制御情報「全機器対象」
                        allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_RECORD_STOP, IntPtr.Zero);
                    }
                    else
                    {
                        // The SD stop handler is called directly with a null sender and null event
                        // data rather than through an event.
                        picSDRecordingStop_MouseClick(null, null);
                    }
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        /// <summary>
        /// 録画制御
        /// </summary>
        private void picRecording_MouseDown(object sender, MouseEventArgs e)
        {
            // Unlike the stop handler, e is used here without a null check, so this handler
            // expects a real mouse event.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "picRecording_MouseDown()");
                // The point comes from the current cursor position converted to picRecording's
                // client coordinates, not from e.Location. It is kept in _clickPoint.
                _clickPoint = picRecording.PointToClient(Cursor.Position);

                // Only two vertical bands start the movement timer: Y from 1 to 29 and Y from 137
                // to 169, all bounds exclusive. For example, Y = 150 starts it, while Y = 30 or Y
                // = 100 leaves it off.
                if (_clickPoint.Y > 0 && _clickPoint.Y < 30)
                {
                    this.RecButtonMovementTimer.Enabled = true;
                }
                else if (_clickPoint.Y > 136 && _clickPoint.Y < 170)
                {
                    this.RecButtonMovementTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 録画スタート
        /// </summary>
        private void picRecording_MouseUp(object sender, MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Trace, "picRecording_MouseUp()");
            // The timer is switched off on any button release, wherever the pointer is. It
            // therefore runs only while the button is held after a press in one of the two bands.
            this.RecButtonMovementTimer.Enabled = false;
        }
        
        /// <summary>
        /// 表示エリア画像のSD再生対応チェック
        /// </summary>
        /// <returns>true:対応 , false:非対応</returns>
        private bool checkSDPlayCurrentArea()
        {
            // Reports true only when the first camera listed for the selected area's equipment
            // passes CapabilityInfoCommon.CheckSDPlay. If the command query fails, the list lookup
            // fails or the list is empty, the result stays false.
            bool retBool = false;
            // 通信種別情報取得
            CommandInfo comInfo;
            // The camera-info command comes from PermissionController. A null result or a status
            // other than OK skips the lookup and leaves the result false.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out comInfo);

            string modelCode = "";
            string versionNo = "";

            if (comInfo != null && comInfo.CommandStatus == CommandStatus.OK)
            {
                ICameraInfo icameraInfo = (ICameraInfo)comInfo.Command;
                Collection<CameraModel> cameraList = new Collection<CameraModel>();
                // Cameras are looked up by the equipment ID of the image in the currently selected
                // area. Any return code other than Success is treated as unsupported.
                if (icameraInfo.GetCameraList(_areaInfo[_selectArea].imageInfo.equipmentID, out cameraList) == (int)DBConstant.DBReturnCode.Success)
                {
                    // Only the first camera is examined, because both branches break out of the
                    // loop. A later camera that supports SD play is never considered.
                    foreach (CameraModel camera in cameraList)
                    {
                        modelCode = camera.DispCatalogName;
                        versionNo = camera.VersionNo;

                        if (!CapabilityInfoCommon.CheckSDPlay(modelCode, versionNo))
                        {
                            break;
                        }
                        retBool = true;
                        break;

                    }
                }
            }
            // On failure the model code and version of the camera examined are logged. They are
            // empty strings when no camera was reached.
            if (retBool == false)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "checkSDPlayCurrentArea() Didn't SD Play. " + modelCode + ", Version = " + versionNo);
            }

            return retBool;

        }

        /// <summary>
        /// 表示エリア画像のSD再生対応チェック
        /// </summary>
        /// <returns>0:非対応 , それ以外:対応形式</returns>
        private int checkSDLogForm()
        {
            // Returns the SD log format of the first camera listed for the selected area, as given
            // by CapabilityInfoCommon.CheckSDLogForm. It returns 0 when the query fails, the list
            // is empty or the camera has no supported format.
            int retValue = 0;
            // 通信種別情報取得
            CommandInfo comInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out comInfo);

            string modelCode = "";
            string versionNo = "";

            if (comInfo != null && comInfo.CommandStatus == CommandStatus.OK)
            {
                ICameraInfo icameraInfo = (ICameraInfo)comInfo.Command;
                Collection<CameraModel> cameraList = new Collection<CameraModel>();
                if (icameraInfo.GetCameraList(_areaInfo[_selectArea].imageInfo.equipmentID, out cameraList) == (int)DBConstant.DBReturnCode.Success)
                {
                    foreach (CameraModel camera in cameraList)
                    {
                        modelCode = camera.DispCatalogName;
                        versionNo = camera.VersionNo;

                        // Only the first camera's format is taken, because the loop breaks right
                        // after this call.
                        retValue = CapabilityInfoCommon.CheckSDLogForm(modelCode, versionNo);
                        break;
                    }
                }
            }
            // Logs the model and version when no format was found.
            if (retValue == 0)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "checkSDPlayCurrentArea() Didn't SD Play. " + modelCode + ", Version = " + versionNo);
            }

            return retValue;
        }

        /// <summary>
        /// リストボタンを押したときのイベント
        /// </summary>
        private void picList_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens the SD recording list for the selected area on a left click, choosing the
            // window type from the camera's SD log format.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "picList_MouseClick()");

                // Cameras without SD play support get an error box, and the handler returns before
                // the cursor changes or anything is logged.
                bool sdPlayResult = checkSDPlayCurrentArea();
                if (!sdPlayResult)
                {
                    MessageBox.Show(_mainRM.GetString("MF_MSG_SD_RECORD_LIST_ERR")
                        , _mainRM.GetString("MF_MSG_SD_RECORD_LIST_ERR_TITLE")
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation
                        , MessageBoxDefaultButton.Button1
                        , (MessageBoxOptions)0);
                    return;
                }
                try
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // The list-click operation is logged before the camera's format is queried and
                    // a window is opened.
                    OperationLogWriterLap("OPE_LOG_SD_DOWNLOAD_LIST_CLICK", true, true, false);

                // A non-zero format selects the PortalCGI list window, which is also given the
                // format value, m_Mutex and m_memAreaPointer. A format of 0 falls back to the
                // plain list window.
                int logFormVerResult = checkSDLogForm();
                if (logFormVerResult != 0)
                    {
                        // PORTALCGI
                        if (_frmSdLogListPortalCGI == null)
                        {
                        // Only one PortalCGI list window exists at a time. While
                        // _frmSdLogListPortalCGI is non-null, a later click only brings the
                        // existing window to the front.
                        _frmSdLogListPortalCGI = new SDLogListDispPortalCGIForm_4K(_areaInfo[_selectArea].imageInfo, new SDLogListDispPortalCGIForm_4K.EdgeRecording(EdgeRecording), m_Mutex, m_memAreaPointer, logFormVerResult);
                            _frmSdLogListPortalCGI.Closed += new EventHandler(frmSDLogListDisp_Closed);
                            // Show(this) makes the main form the owner of this modeless window, so
                            // the window stays above the main form.
                            this._frmSdLogListPortalCGI.Show(this);
                        }
                        else
                        {
                            _frmSdLogListPortalCGI.Activate();
                        }
                    }
                    else
                    {
                        if (_frmSdLogList == null)
                        {
                            // The plain list window also exists once at a time. It shares the
                            // frmSDLogListDisp_Closed handler with the PortalCGI window.
                            _frmSdLogList = new SDLogListDispForm_4K(_areaInfo[_selectArea].imageInfo, new SDLogListDispForm_4K.EdgeRecording(EdgeRecording));
                            _frmSdLogList.Closed += new EventHandler(frmSDLogListDisp_Closed);
                            this._frmSdLogList.Show(this);
                        }
                        else
                        {
                            _frmSdLogList.Activate();
                        }
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Restores the default cursor whether the window opened or an exception is
                    // rethrown.
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 各パネルの大きさに合わせて、設定
        /// パネルの大きさが変更したときに、表示を更新する必要があるため使用
        /// </summary>
        private void tlpControl_Resize(object sender, EventArgs e)
        {
            // Open-panel height is the layout height minus one closed height for each visible row,
            // plus the title height and the vertical margin. For example, with Height 800,
            // RowCount 10, 1 hidden row, closed height 30, title height 30 and margin 6, the
            // result is 800 − 9×30 + 30 + 6 = 566.
            _panelOpenHeight = tlpControl.Height
                - ((tlpControl.RowCount - _nonDisplayPanelCount) * _panelCloseHeight)   // 行数
                + pnlEquipmentTreeTitle.Height
                + tlpControl.Margin.Vertical;

            // Re-applies the row heights for the panel that is currently open, so the new open
            // height takes effect.
            ExpandtlpControl(_panelOpenRowNo);        
        }

        /// <summary>
        /// 開パネルトラッキングレイアウト親部品
        /// </summary>
        /// <param name="rowNo">行数</param>
        private void ExpandtlpControl(int rowNo)
        {
            // Sets every row height so that rowNo is open, rows the user may see are closed, and
            // rows the user may not see are hidden. A rowNo of -1 opens none.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "ExpandtlpControl()");

            // With a zero-height layout the row heights are left as they are. Row 9 is still
            // zeroed and rowNo is still recorded.
            if (tlpControl.Height > 0)
            {
                // Rows map to permission categories: rows 0–2 default, 3–4 play, 5 download, 6
                // alarm log, 7 hardware error log, 8 network error log. The open row is tested
                // before its permission, so it always gets the open height.
                for (int i = 0; i < tlpControl.RowCount; i++)
                {
                    switch (i)
                    {
                        case 0:
                        case 1:
                        case 2:
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT))
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;

                        case 3:
                        case 4:
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;

                        case 5:
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DOWNLOAD))
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;

                        case 6:
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG))
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;

                        case 7:
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG))
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;

                        case 8:
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG))
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;
                    }
                }
            }
            // Row 9 always has zero height. RowStyles is indexed directly, so the layout needs at
            // least ten row styles.
            tlpControl.RowStyles[9].Height = 0;
            // Recording the row lets a later resize reopen the same panel and lets the click
            // handler detect a second click on it.
            _panelOpenRowNo = rowNo;
        }


        /// <summary>
        /// 非表示パネルをカウント
        /// </summary>
        private void IsCountNonDisplayPanel()
        {
            // Counts the visible rows using the same category-to-row mapping as ExpandtlpControl,
            // for at most 9 rows.
            int count = 0;  //ユーザー権限の管理数

            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT))
            {
                count += 3;
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                count += 2;   // EasinessPlayBackとSearch 
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DOWNLOAD))
            {
                count++;
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG))
            {
                count++;
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG))
            {
                count++;
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG))
            {
                count++;
            }

            // Ten minus the visible rows gives the number of hidden rows. With every category
            // permitted this is 1, the always-zero row 9. With only default and play permitted,
            // the count is 5, so 5 rows are hidden.
            _nonDisplayPanelCount = 10 - count;

        }


        #region パネルの開閉
        /// <summary>
        /// 各パネルを開けて表示サイズ、背景などの変更
        /// </summary>
        private void ControlPanel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The clicked panel's row number is stored in the control's Tag. A null Tag
                // converts to 0.
                int rowNo = Convert.ToInt32(((Control)sender).Tag);

                //同パネルを２回以上クリックしたなら、行数を戻す
                if (rowNo == _panelOpenRowNo)
                {
                    ReplaceTheCloseBitmap(rowNo);
                    rowNo = -1;
                }
                //他のパネルをクリックしたら、最終行を取り指す
                if (rowNo != _lastTimePanelOpenRowNo)
                {
                    ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                }
                // Called with -1 as well. No case matches, so only the last-opened row is reset to
                // -1.
                ReplaceTheOpenBitmap(rowNo);
                // Row heights are applied after the images and tab stops have been swapped.
                ExpandtlpControl(rowNo);

                // Repaints at once so the new row heights and images appear together.
                this.Refresh();
            }

        }

        /// <summary>
        /// 開閉時に背景を入れ替え、他の操作無効、使用不可能なところを閉じる
        /// </summary>
        /// <param name="rowNo"></param>
        private void ReplaceTheOpenBitmap(int rowNo)
        {
            // For each row, switches the panel's header image to the open image and puts that
            // panel's input controls back into the tab order. Rows outside 0–8 change nothing
            // here.
            switch (rowNo)
            {
                case 0:
                    picEquipmentsTree.Image = imgOpenpanelOpen;
                    lblEquipmentsTree.BackColor = clrPaneleBase;
                    tvwEquipments.TabStop = true;       // 機器選択機能　
                    tvwSearchRecorder.TabStop = true;
                    txtSearchRecorder.TabStop = true;
                    break;

                case 1:
                    picGroup.Image = imgOpenpanelOpen;
                    lblGroup.BackColor = clrPaneleBase;
                    lvwGroup.TabStop = true;
                    lvwSearchGroup.TabStop = true;
                    txtSearchGroup.TabStop = true;
                    break;

                case 2:
                    picSequence.Image = imgOpenpanelOpen;
                    lblSequence.BackColor = clrPaneleBase;
                    cboSequenceSelection.TabStop = true;    // シーケンス機能
                    cboSequenceInterval.TabStop = true;
                    break;
                
                case 3:
                    // The easy-playback time is set before the panel is shown.
                    SetEasinessPlayBackTime();
                    picEasinessPlayBack.Image = imgOpenpanelOpen;
                    lblEasinessPlayBack.BackColor = clrPaneleBase;
                    monthCalendar.IsTabStop = true;               // 簡易再生  カレンダーコンボボックス
                    cboEasinessPlayBackHour.TabStop = true;         // 簡易再生　時間設定コンボボックス
                    cboEasinessPlayBackMinute.TabStop = true;       // 簡易再生　分設定コンボボックス
                    chkSdPlay.IsTabStop = true;
                    break;

                case 4:
                    picSearch.Image = imgOpenpanelOpen;
                    lblSearch.BackColor = clrPaneleBase;
                    lvwSearchResult.TabStop = true;
                    break;

                case 5:    // ダウンロード
                    // The default download period is filled in and the download conditions are
                    // checked before the panel becomes visible.
                    SetDefaultDisplayDownloadTime();
                    CheckDownloadCondition();
                    picDownLoad.Image = imgOpenpanelOpen;
                    lblDownLoad.BackColor = clrPaneleBase;
                    tvwDownload.TabStop = true;
                    dtpDownloadFromDate.IsTabStop = true;
                    dtpDownloadToDate.IsTabStop = true;
                    cboDownloadFromHour.TabStop = true;
                    cboDownloadFromMinute.TabStop = true;
                    cboDownloadFromSec.TabStop = true;
                    cboDownloadToHour.TabStop = true;
                    cboDownloadToMinute.TabStop = true;
                    cboDownloadToSec.TabStop = true;
                    chkReservedSD.IsTabStop = true;
                    chkDvdBurn.IsTabStop = true;
                    chkViewer.IsTabStop = true;
                    chkAudio.IsTabStop = true;
                    break;

                case 6:   // アラーム通知
                    // Notice panels load their list under a wait cursor and then start
                    // alarmUpdateTimer. The finally block restores the cursor if loading throws.
                    try
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        // Passes false to the alarm log load on opening.
                        GetAlarmLogInfo(false);
                        this.alarmUpdateTimer.Enabled = true;
                        picAlarmNotice.Image = imgOpenpanelOpen;
                        lblAlarmNotice.BackColor = clrPaneleBase;
                        lvwAlarmLog.TabStop = true;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    break;

                case 7: // 故障通知
                    try
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        GetTroubleNoticeInfo(false);
                        this.alarmUpdateTimer.Enabled = true;   // アラーム故障通知とタイマー共有
                        lblTroubleNotice.BackColor = clrPaneleBase;
                        picTroubleNotice.Image = imgOpenpanelOpen;
                        lvwTroubleNotice.TabStop = true;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    break;

                case 8:    // ネットワーク異常通知
                    try
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        // Network-error notices start the same alarmUpdateTimer as the alarm and
                        // hardware-error panels.
                        GetNwAlarmNoticeInfo(false);
                        this.alarmUpdateTimer.Enabled = true;
                        lblNWTroubleNotice.BackColor = clrPaneleBase;
                        picNWTroubleNotice.Image = imgOpenpanelOpen;
                        lvwNwAlarmNotice.TabStop = true;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    break;
            }

            // Records the row even when it matched no case, so -1 marks that no panel is open.
            _lastTimePanelOpenRowNo = rowNo;
        }


        /// <summary>
        /// 閉じたパネルの背景を入れ替え
        /// </summary>
        private void ReplaceTheCloseBitmap(int rowNo)
        {
            // Undoes ReplaceTheOpenBitmap for a row by showing the closed image and taking the
            // panel's controls out of the tab order. It does not change _lastTimePanelOpenRowNo,
            // and -1 or unknown rows do nothing.
            switch (rowNo)
            {
                case 0:
                    picEquipmentsTree.Image = imgOpenpanelClose;
                    lblEquipmentsTree.BackColor = clrPaneleBase;
                    tvwEquipments.TabStop = false;
                    tvwSearchRecorder.TabStop = false;
                    txtSearchRecorder.TabStop = false;
                    break;

                case 1:
                    picGroup.Image = imgOpenpanelClose;
                    lblGroup.BackColor = clrPaneleBase;
                    lvwGroup.TabStop = false;
                    lvwSearchGroup.TabStop = false;
                    txtSearchGroup.TabStop = false;
                    break;

                case 2:
                    picSequence.Image = imgOpenpanelClose;
                    lblSequence.BackColor = clrPaneleBase;
                    cboSequenceSelection.TabStop = false;
                    cboSequenceInterval.TabStop = false;
                    break;

                case 3:
                    picEasinessPlayBack.Image = imgOpenpanelClose;
                    lblEasinessPlayBack.BackColor = clrPaneleBase;
                    monthCalendar.IsTabStop = false;                   //簡易再生　カレンダーコンボボックス
                    cboEasinessPlayBackHour.TabStop = false;            //簡易再生　時間設定コンボボックス
                    cboEasinessPlayBackMinute.TabStop = false;          //簡易再生　分設定コンボボックス
                    chkSdPlay.IsTabStop = false;
                    break;
                
                case 4:
                    picSearch.Image = imgOpenpanelClose;
                    lblSearch.BackColor = clrPaneleBase;
                    lvwSearchResult.TabStop = false;
                    break;

                case 5:   // ダウンロード
                    picDownLoad.Image = imgOpenpanelClose;
                    lblDownLoad.BackColor = clrPaneleBase;
                    tvwDownload.TabStop = false;
                    dtpDownloadFromDate.IsTabStop = false;
                    dtpDownloadToDate.IsTabStop = false;
                    cboDownloadFromHour.TabStop = false;
                    cboDownloadFromMinute.TabStop = false;
                    cboDownloadFromSec.TabStop = false;
                    cboDownloadToHour.TabStop = false;
                    cboDownloadToMinute.TabStop = false;
                    cboDownloadToSec.TabStop = false;
                    chkReservedSD.IsTabStop = false;
                    chkDvdBurn.IsTabStop = false;
                    chkViewer.IsTabStop = false;
                    chkAudio.IsTabStop = false;
                    break;

                case 6:   // アラーム通知
                    picAlarmNotice.Image = imgOpenpanelClose;
                    lblAlarmNotice.BackColor = clrPaneleBase;
                    // Closing any of the three notice panels stops the shared alarmUpdateTimer.
                    this.alarmUpdateTimer.Enabled = false;
                    lvwAlarmLog.TabStop = false;
                    break;

                case 7: // 故障通知
                    picTroubleNotice.Image = imgOpenpanelClose;
                    lblTroubleNotice.BackColor = clrPaneleBase;
                    this.alarmUpdateTimer.Enabled = false;   // アラーム故障通知とタイマー共有
                    lvwTroubleNotice.TabStop = false;
                    break;

                case 8:    // ネットワーク異常通知
                    picNWTroubleNotice.Image = imgOpenpanelClose;
                    lblNWTroubleNotice.BackColor = clrPaneleBase;
                    this.alarmUpdateTimer.Enabled = false;
                    lvwNwAlarmNotice.TabStop = false;
                    break;
            }
        }


        #endregion

    }
}
