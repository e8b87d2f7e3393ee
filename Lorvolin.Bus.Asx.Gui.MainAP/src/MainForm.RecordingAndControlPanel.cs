/*
 * Handles the main window's recording-stop click, the press-and-hold recording gauge, opening the
 * SD record list, and the left accordion of control panels, and builds the equipment tree. The SD
 * list path reads the camera list of the selected area's equipment twice: once to decide whether
 * SD play is allowed, and once to choose between two list windows. The accordion keeps its state
 * in _panelOpenRowNo, _lastTimePanelOpenRowNo, _panelOpenHeight and _nonDisplayPanelCount. A click
 * calls ReplaceTheCloseBitmap, then ReplaceTheOpenBitmap, then ExpandtlpControl. Row heights
 * depend on the user's permission categories, so IsCountNonDisplayPanel must have run before
 * tlpControl_Resize uses its count. SetEquipmentTree rebuilds the equipment tree from the
 * equipment and camera lists, the licence options and the user's camera partition.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using APLog = Lorvolin.Bus.Asx.FW.APLogLib.APLog;
using AsDB = Lorvolin.Bus.Asx.Logic.AsDB;
using Permission = Lorvolin.Bus.Asx.FW.Account.PermissionController;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : Form
    {
        #region "MainForm(Main Operation) メインウィンドゥ操作"

        #region "picRecordingStop_MouseClick 録画スタート"
        /// <summary>
        /// Stops recording for the selected area. An SD monitor area is handed to the SD stop
        /// handler. Any other area writes an operation log and broadcasts the HDD record-stop
        /// message to every image window. The wait cursor and JudgmentFlag are set before the
        /// branch and restored in the finally block, so both return to normal even when a step
        /// throws.
        /// </summary>
        public void picRecordingStop_MouseClick(object sender, MouseEventArgs e)
        {
            // A null e lets other code call this handler directly without a mouse event. Right and
            // middle clicks do nothing.
            if (e == null || e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "picRecordingStop_MouseClick()");

                try
                {
                    // JudgmentFlag stays false for the length of the stop request, and the finally
                    // block sets it back to true on every exit from the try.
                    _cu950ControllerEventManager.JudgmentFlag = false;

                    Cursor = Cursors.WaitCursor;    //マウスカーソルを砂時計へ変更

                    // The equipment type of the entry in _areaInfo at _selectArea picks the path.
                    // An SD monitor goes to picSDRecordingStop_MouseClick with a null sender and
                    // null event args instead of being sent the HDD command.
                    if (_areaInfo[_selectArea].imageInfo.equipmentType == (short)AsDB.CategoryCommon.EquipmentType.SDMonitorType)
                    {
                        //SD録画終了
                        picSDRecordingStop_MouseClick(null, null);
                    }
                    else
                    {
                        //オペログ
                        OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_STOP");

                        //画像の録画報告を受けて録画ボタンを切り替えるため、ここでは他画像の録画ボタンの変更は行わない
                        allIP_SendMessage(MainDefine.WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_RECORD_STOP, System.IntPtr.Zero);
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;       //マウスカーソルを元に戻す
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }
        #endregion

        #region "picRecording_MouseDown 録画ゲージ"
        /// <summary>
        /// Starts RecButtonMovementTimer when the left button is pressed on one of the two icon
        /// bands of the recording gauge. The timer keeps running until picRecording_MouseUp turns
        /// it off, which gives press-and-hold behaviour.
        /// </summary>
        private void picRecording_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "picRecording_MouseDown()");

                // The point comes from the live cursor position converted into the gauge's client
                // coordinates, not from e.Location. It is kept in _clickPoint after the handler
                // returns.
                _clickPoint = picRecording.PointToClient(System.Windows.Forms.Cursor.Position);

                // Two bands of the gauge start the repeat timer: the top icon (Y between 0 and
                // _iconHeight - 1) and the second icon (between _iconHeight + _iconGap + 1 and 2 *
                // _iconHeight + _iconGap + 1). A click anywhere else does nothing. With
                // _iconHeight 20 and _iconGap 4, the bands are Y 1..18 and Y 26..44, each excluding
                // its end points.
                if (_clickPoint.Y > 0 && _clickPoint.Y < _iconHeight - 1)
                {
                    // Enabling the timer is this band's only effect. The early return and the
                    // fall-through in the second band end the same way.
                    RecButtonMovementTimer.Enabled = true;
                    return;
                }
                else if (_clickPoint.Y > _iconHeight + _iconGap + 1 && _clickPoint.Y < _iconHeight * 2 + _iconGap + 1)
                {
                    RecButtonMovementTimer.Enabled = true;
                }
            }
        }
        #endregion

        #region "picRecording_MouseUp 録画ゲージ"
        /// <summary>
        /// Turns the timer off on any button release, without checking the button or the position.
        /// So it also ends a hold that started on either band, and it does nothing harmful when the
        /// timer is already off.
        /// </summary>
        private void picRecording_MouseUp(object sender, MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "picRecording_MouseUp()");
            RecButtonMovementTimer.Enabled = false;
        }
        #endregion

        #region Check SD Play

        /// <summary>
        /// Returns true only when the first camera listed for the selected area's equipment passes
        /// CapabilityInfoCommon.CheckSDPlay. The result stays false if the camera-info command is
        /// unavailable or fails, if GetCameraList returns anything but 0, or if the list is empty.
        /// </summary>
        private bool checkSDPlayCurrentArea()
        {
            CommandInfo resultcommand;
            bool enableSdplay     = false;
            string displayCatalog = "";
            string versionCatalog = "";

            // QueryCommand hands back the camera-info command through resultcommand. Unless that
            // is non-null with Success status, no camera is read and the method falls through to
            // the false result.
            Permission.Instance.QueryCommand(Define.COMMAND_TYPE_CAMERAINFO, null, out resultcommand);
            if ((null != resultcommand) && (resultcommand.CommandStatus == FW.Common.CommandStatus.Success))
            {
                ICameraInfo cameraInfo = (ICameraInfo)(resultcommand.Command);
                Collection<CameraModel> cameras = new Collection<CameraModel>();

                // GetCameraList returning 0 means the list was filled. Any other return value
                // skips the loop.
                if (0 == cameraInfo.GetCameraList(_areaInfo[_selectArea].imageInfo.equipmentID, out cameras))
                {
                    // The loop breaks on both paths, so only the first camera in the list ever
                    // decides the answer.
                    foreach (CameraModel camera in cameras)
                    {
                        displayCatalog    = camera.DispCatalogName;
                        versionCatalog    = camera.VersionNo;
                        // This local is a separate variable whose name differs from the result
                        // variable enableSdplay only in the case of one letter. The result is set
                        // only when this check passes.
                        bool enableSdPlay = CapabilityInfoCommon.CheckSDPlay(displayCatalog, versionCatalog);

                        if (!enableSdPlay)
                        {
                            break;
                        }

                        enableSdplay = true;
                        break;
                    }
                }
            }
            // When the answer is false, the catalog name and version of the camera that was read
            // are logged. Both are empty strings when no camera was reached.
            if (false == enableSdplay)
            {
                FW.APLogLib.APLog.Print("MainForm", FW.APLogLib.APLog.LogLevel.INFO, "checkSDPlayCurrentArea() Didn't SD Play. " + displayCatalog + ", Version = " + versionCatalog);
            }
            return enableSdplay;
        }
        /// <summary>
        /// Returns the SD log form value that CapabilityInfoCommon.CheckSDLogForm gives for the
        /// first camera of the selected area's equipment. It returns 0 when the command fails,
        /// GetCameraList does not return 0, or the list is empty. picList_MouseClick treats 0 as
        /// the path for the plain list form.
        /// </summary>
        private int checkSDLogForm()
        {
            CommandInfo resultcommand;
            int sdLogForm = 0;
            string displayCatalog = "";
            string versionCatalog = "";

            Permission.Instance.QueryCommand(Define.COMMAND_TYPE_CAMERAINFO, null, out resultcommand);
            if ((null != resultcommand) && (resultcommand.CommandStatus == FW.Common.CommandStatus.Success))
            {
                ICameraInfo cameraInfo = (ICameraInfo)(resultcommand.Command);
                Collection<CameraModel> cameras = new Collection<CameraModel>();

                if (0 == cameraInfo.GetCameraList(_areaInfo[_selectArea].imageInfo.equipmentID, out cameras))
                {
                    foreach (CameraModel camera in cameras)
                    {
                        displayCatalog    = camera.DispCatalogName;
                        versionCatalog    = camera.VersionNo;
                        // Only the first camera is used; the unconditional break ends the loop
                        // after it.
                        sdLogForm = CapabilityInfoCommon.CheckSDLogForm(displayCatalog, versionCatalog);
                        break;
                    }
                }
            }
            // A result of 0 is logged with whatever catalog and version were read, which may be
            // empty strings.
            if (0 == sdLogForm)
            {
                FW.APLogLib.APLog.Print("MainForm", FW.APLogLib.APLog.LogLevel.INFO, "checkSDPlayCurrentArea() Didn't SD Play. " + displayCatalog + ", Version = " + versionCatalog);
            }
            return sdLogForm;
        }
        #endregion

        #region "SD一覧表示"
        /// <summary>
        /// SD一覧表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picList_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click opens the list. Any other button leaves the window untouched.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "picList_MouseClick()");
                // This is the first of two separate camera-list queries made by this handler.
                bool enableSdplay = checkSDPlayCurrentArea();
                if (false == enableSdplay)
                {
                    // The warning is shown before the wait cursor is set and before the operation
                    // log is written. A refused request therefore leaves neither of them.
                    MessageBox.Show(
                    _mainRM.GetString("MF_MSG_SD_RECORD_LIST_ERR"),
                    _mainRM.GetString("MF_MSG_SD_RECORD_LIST_ERR_TITLE"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                    return;
                }

                try
                {
                    Cursor = Cursors.WaitCursor;    //マウスカーソルを砂時計へ変更
                    //オペログ
                    OperationLogWriterLap("OPE_LOG_SD_DOWNLOAD_LIST_CLICK", true, true, false);

                    // This is the second camera-list query. Its value both picks the window type
                    // and is passed into the portal form.
                    int sdLogForm = checkSDLogForm();
                    
                    // A non-zero form value opens SDLogListDispPortalCGIForm, which also receives
                    // m_Mutex, m_memAreaPointer and the value itself. A value of 0 opens
                    // SDLogListDispForm.
                    if (0 != sdLogForm)
                    {
                        // Each window type is kept as a single instance in its field. When one
                        // already exists it is only activated. It keeps the image info it was
                        // created with, even if _selectArea has changed since.
                        if (_frmSdLogListPortalCGI == null)
                        {
                            _frmSdLogListPortalCGI = new SDLogListDispPortalCGIForm(_areaInfo[_selectArea].imageInfo, new SDLogListDispPortalCGIForm.EdgeRecording(this.EdgeRecording), m_Mutex, m_memAreaPointer, sdLogForm);
                            // Both window types share frmSDLogListDisp_Closed as their Closed
                            // handler.
                            _frmSdLogListPortalCGI.Closed += new EventHandler(frmSDLogListDisp_Closed);
                            _frmSdLogListPortalCGI.Show(this);
                        }
                        else
                        {
                            _frmSdLogListPortalCGI.Activate();
                        }                      
                    }
                    else
                    {
                        // The plain list form receives only the image info and the EdgeRecording
                        // callback.
                        if (_frmSdLogList == null)
                        {
                            _frmSdLogList = new SDLogListDispForm(_areaInfo[_selectArea].imageInfo, new SDLogListDispForm.EdgeRecording(this.EdgeRecording));
                            _frmSdLogList.Closed += new EventHandler(frmSDLogListDisp_Closed);
                            _frmSdLogList.Show(this);
                        }
                        else
                        {
                            _frmSdLogList.Activate();
                        }              
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;       //マウスカーソルを元に戻す
                }
            }
        } //End picList_MouseClick
        #endregion '"SD一覧表示"

        #endregion '"MainForm(Main Operation) メインウィンドゥ操作"
        #region "MainForm(左パネル操作）左パネルリサイズ処理"

        #region "tlpControl_Resize 各ボタンパネルのリサイズ"
        /// <summary>
        /// Recomputes the height of the open panel and then reapplies the current open row. The
        /// value uses _nonDisplayPanelCount as last set by IsCountNonDisplayPanel, and the title
        /// height and vertical margin are added back. For example, Height 600, RowCount 10,
        /// _nonDisplayPanelCount 1, _panelCloseHeight 30, title 25 and margin 6 give 600 - 9 * 30 +
        /// 25 + 6 = 361.
        /// </summary>
        private void tlpControl_Resize(object sender, EventArgs e)
        {
            //計算式：各ボタンパネルのサイズ = tlpControlのサイズ - close状態させている行数 * close時の各ボタンパネルサイズ
            _panelOpenHeight = tlpControl.Height - (tlpControl.RowCount - _nonDisplayPanelCount) * _panelCloseHeight + this.pnlEquipmentTreeTitle.Height + tlpControl.Margin.Vertical;

            //指定された行を開く
            ExpandtlpControl(_panelOpenRowNo);
        } //End tlpControl_Resize
        #endregion '"各ボタンパネルのリサイズ"

        #region "ExpandtlpControl 指定された行を開く"
        /// <summary>
        /// 指定された行を開く
        /// </summary>
        private void ExpandtlpControl(int rowNo)
        {
            // Sets each panel row to one of three heights: open for rowNo, closed for a row whose
            // permission category is granted, and 0 for a row whose category is denied. A rowNo
            // that matches no panel row, such as -1, leaves every permitted row closed.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "ExpandtlpControl()");

            // With a zero height the row sizing is skipped, but row 9 is still zeroed and rowNo is
            // still stored, so the next Resize applies it.
            if (tlpControl.Height > 0)
            {
                for (int i = 0; i < tlpControl.RowCount; i++)
                {

                    // Panel rows that share one permission category share one case body.
                    // Permission is queried again for every row on every call.
                    switch (i)
                    {
                        case (int)MainDefine.PANELNUM.EQUIPMENT:

                        case (int)MainDefine.PANELNUM.GROUP:

                        case (int)MainDefine.PANELNUM.SEQUENCE:
                            // 選択した行
                            if (i == rowNo)
                            {
                                // The selected row is opened before permission is checked. This
                                // break leaves the switch, not the for loop, so the remaining rows
                                // are still processed.
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                                break;
                            }

                            // 選択してない行
                            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_DEFAULT) == true)
                            {
                                // A row with a granted category keeps only its header showing. A
                                // denied row gets height 0 and is not counted by
                                // IsCountNonDisplayPanel.
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;

                        // The play category governs these two rows, matching the weight of 2 used
                        // in IsCountNonDisplayPanel.
                        case (int)MainDefine.PANELNUM.EASINESSPLAYBACK:

                        case (int)MainDefine.PANELNUM.SEARCH:
                            // 選択した行
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                                break;
                            }

                            // 選択してない行
                            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_PLAY) == true)
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;

                        case (int)MainDefine.PANELNUM.DOWNLOAD:
                            // 選択した行
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                                break;
                            }

                            // 選択してない行
                            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_DOWNLOAD) == true)
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;

                        case (int)MainDefine.PANELNUM.ALARM:
                            // 選択した行
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                                break;
                            }

                            // 選択してない行
                            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_ALARMLOG) == true)
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;

                        case (int)MainDefine.PANELNUM.TROUBLE:
                            // 選択した行
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                                break;
                            }

                            // 選択してない行
                            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_HARDWAREERRORLOG) == true)
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;

                        case (int)MainDefine.PANELNUM.NWTROUBLE:
                            // 選択した行
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                                break;
                            }

                            // 選択してない行
                            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_NETWORKERRORLOG) == true)
                            {
                                tlpControl.RowStyles[i].Height = _panelCloseHeight;
                            }
                            else
                            {
                                tlpControl.RowStyles[i].Height = 0;
                            }
                            break;
                        
                        // Indexes outside the panel enumeration keep their RowStyles height here.
                        // Row 9 is forced to 0 after the loop.
                        default:
                            break;
                    }
                }
            }

            //ブランクエリアを0にする
            tlpControl.RowStyles[9].Height = 0;

            // The stored rowNo is what tlpControl_Resize reopens after a size change. A value of
            // -1 means every panel is closed.
            _panelOpenRowNo = rowNo;
        }
        #endregion '"指定された行を開く"

        #region "IsCountNonDisplayPanel 非表示に指定されている各ボタンパネル数をカウント"
        /// <summary>
        /// 非表示に指定されている各ボタンパネル数をカウント
        /// </summary>
        private void IsCountNonDisplayPanel()
        {
            // Counts the panel rows whose permission category the user holds, weighted by the
            // number of rows each category governs in ExpandtlpControl: 3 for the default
            // category, 2 for play and 1 for each of the other four. That adds up to 9 rows. The
            // method stores 10 minus that count.
            int countNonDisplayPanel = 0;

            //操作パネルは複数あるので条件に合致した数をカウント
            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_DEFAULT) == true)
            {
                // The default category covers the EQUIPMENT, GROUP and SEQUENCE rows.
                countNonDisplayPanel = countNonDisplayPanel + 3;
            }

            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_PLAY) == true)
            {
                countNonDisplayPanel = countNonDisplayPanel + 2;
            }

            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_DOWNLOAD) == true)
            {
                countNonDisplayPanel = countNonDisplayPanel + 1;
            }

            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_ALARMLOG) == true)
            {
                countNonDisplayPanel = countNonDisplayPanel + 1;
            }

            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_HARDWAREERRORLOG) == true)
            {
                countNonDisplayPanel = countNonDisplayPanel + 1;
            }

            if (Permission.Instance.QueryCommandCategory(Define.CATEGORY_TYPE_NETWORKERRORLOG) == true)
            {
                countNonDisplayPanel = countNonDisplayPanel + 1;
            }

            // With all categories granted the count is 9 and _nonDisplayPanelCount is 1. With only
            // the default and play categories it is 5 and the field is 5. Then, with RowCount 10,
            // tlpControl_Resize subtracts 5 closed headers.
            _nonDisplayPanelCount = 10 - countNonDisplayPanel;
        } //End IsCountNonDisplayPanel

        #endregion '"非表示に指定されている各ボタンパネル数をカウント"

        #region "ControlPanel_MouseClick 開閉ボタンを押したとき"
        /// <summary>
        /// 開閉ボタンを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlPanel_MouseClick(object sender, MouseEventArgs e)
        {
            // Toggles the accordion. Clicking the open row closes it and leaves every panel
            // closed. Clicking another row closes the previous one and opens the clicked one.
            if (e.Button == MouseButtons.Left)
            {
                // The row index comes from the clicked control's Tag. Convert.ToInt32 turns a null
                // Tag into 0 and throws on text that is not a number.
                int rowNo = Convert.ToInt32(((Control)sender).Tag);

                //リサイズ用の行番を-1して渡す。
                if (rowNo == _panelOpenRowNo)
                {
                    // The open row is clicked again: its closed image is set, and -1 is carried
                    // forward so that no row matches from here on.
                    ReplaceTheCloseBitmap(rowNo);
                    rowNo = -1;
                }

                //前回オープンした行がクローズ以外なら、前回オープンしていた行をClose画像に変える。
                if (rowNo != _lastTimePanelOpenRowNo)
                {
                    // The previous row is closed before the new one is opened. The notice rows
                    // share alarmUpdateTimer, so when switching from one notice row to another the
                    // close turns the timer off and the open then turns it back on.
                    ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                }
                // With -1 no case matches, and the call only resets _lastTimePanelOpenRowNo to -1.
                ReplaceTheOpenBitmap(rowNo);
                ExpandtlpControl(rowNo);
                //都度更新されるとちらつくので、押下後に1回だけ実行する
                this.Refresh();
            }
        }
        #endregion '"開閉ボタンを押したとき"

        #region "ReplaceTheOpenBitmap 開く行の画像をオープン画像に変える"
        /// <summary>
        /// 開く行の画像をオープン画像に変える
        /// </summary>
        /// <param name="rowNo"></param>
        private void ReplaceTheOpenBitmap(int rowNo)
        {
            // Shows the open image and the base label colour for rowNo, and makes that panel's
            // controls tab stops. Some rows also load data first: easy playback times, default
            // download times with a condition check, or alarm, trouble and network-trouble notices
            // under a wait cursor. The three notice rows also start alarmUpdateTimer.
            switch (rowNo)
            {
                case (int)MainDefine.PANELNUM.EQUIPMENT:
                    // The label colour set here is the same clrPaneleBase that
                    // ReplaceTheCloseBitmap uses, so only the image and tab stops mark the open
                    // state.
                    picEquipmentsTree.Image = imgOpenpanelOpen;
                    lblEquipmentsTree.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.tvwEquipments.TabStop = true;
                    this.tvwSearchRecorder.TabStop = true;
                    this.txtSearchRecorder.TabStop = true;
                    break;

                case (int)MainDefine.PANELNUM.GROUP:
                    picGroup.Image = imgOpenpanelOpen;
                    lblGroup.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.lvwGroup.TabStop = true;
                    this.lvwSearchGroup.TabStop = true;
                    this.txtSearchGroup.TabStop = true;
                    break;

                case (int)MainDefine.PANELNUM.SEQUENCE:
                    picSequence.Image = imgOpenpanelOpen;
                    lblSequence.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.cboSequenceSelection.TabStop = true;
                    this.cboSequenceInterval.TabStop = true;
                    break;

                case (int)MainDefine.PANELNUM.EASINESSPLAYBACK:
                    //Easiness Playback用の録画データ日時リストを取得
                    SetEasinessPlayBackTime();

                    // SetEasinessPlayBackTime runs before the image changes, so the recording
                    // date-time list is loaded when the panel opens.
                    picEasinessPlayBack.Image = imgOpenpanelOpen;
                    lblEasinessPlayBack.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.monthCalendar.TabStop = true;
                    this.cboEasinessPlayBackHour.TabStop = true;
                    this.cboEasinessPlayBackMinute.TabStop = true;
                    this.chkSdPlay.TabStop = true;
                    break;

                case (int)MainDefine.PANELNUM.SEARCH:
                    picSearch.Image = imgOpenpanelOpen;
                    lblSearch.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.lvwSearchResult.TabStop = true;
                    break;

                case (int)MainDefine.PANELNUM.DOWNLOAD:
                    //録画データ一覧画面のタイムコードのデフォルトを開始：「00:00:00」終了：「23:59:59_29」
                    SetDefaultDisplayDownloadTime();

                    // CheckDownloadCondition runs right after the default start and end times have
                    // been set.
                    CheckDownloadCondition();

                    picDownLoad.Image = imgOpenpanelOpen;
                    lblDownLoad.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.tvwDownload.TabStop = true;
                    this.dtpDownloadFromDate.TabStop = true;
                    this.dtpDownloadToDate.TabStop = true;
                    this.cboDownloadFromHour.TabStop = true;
                    this.cboDownloadFromMinute.TabStop = true;
                    this.cboDownloadFromSec.TabStop = true;
                    this.cboDownloadToHour.TabStop = true;
                    this.cboDownloadToMinute.TabStop = true;
                    this.cboDownloadToSec.TabStop = true;
                    this.chkReservedSD.TabStop = true;
                    this.chkDvdBurn.TabStop = true;
                    this.chkViewer.TabStop = true;
                    this.chkAudio.TabStop = true;
                    break;

                case (int)MainDefine.PANELNUM.ALARM:
                    // If the notice fetch throws, the finally block restores the cursor. The
                    // exception then leaves the method before the timer is enabled and before
                    // _lastTimePanelOpenRowNo is updated.
                    try
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        GetAlarmLogInfo(false);

                        // All three notice rows share alarmUpdateTimer. Opening any of them starts
                        // it and closing any of them stops it.
                        alarmUpdateTimer.Enabled = true;

                        picAlarmNotice.Image = imgOpenpanelOpen;
                        lblAlarmNotice.BackColor = clrPaneleBase;

                        //2014/02/20 Tab進入制御対応
                        this.lvwAlarmLog.TabStop = true;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    break;

                case (int)MainDefine.PANELNUM.TROUBLE:
                    try
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        GetTroubleNoticeInfo(false);

                        alarmUpdateTimer.Enabled = true;

                        lblTroubleNotice.BackColor = clrPaneleBase;
                        picTroubleNotice.Image = imgOpenpanelOpen;

                        //2014/02/20 Tab進入制御対応
                        this.lvwTroubleNotice.TabStop = true;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    break;

                case (int)MainDefine.PANELNUM.NWTROUBLE:
                    try
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        //ネットワーク通信異常情報の取得＆反映
                        GetNwAlarmNoticeInfo(false);

                        alarmUpdateTimer.Enabled = true;
                        lblNWTroubleNotice.BackColor = clrPaneleBase;
                        picNWTroubleNotice.Image = imgOpenpanelOpen;

                        //2014/02/20 Tab進入制御対応
                        this.lvwNwAlarmNotice.TabStop = true;
                        // A break inside try still runs the finally block, so the cursor is
                        // restored on this path too.
                        break;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
            }
            // Every call records rowNo here, including values that matched no case, such as -1.
            _lastTimePanelOpenRowNo = rowNo;
        }  //End ReplaceTheOpenBitmap 
        #endregion '"開く行の画像をオープン画像に変える"

        #region "ReplaceTheCloseBitmap 閉じる行の画像をクローズ画像に変える"
        /// <summary>
        /// 閉じる行の画像をクローズ画像に変える
        /// </summary>
        /// <param name="rowNo"></param>
        private void ReplaceTheCloseBitmap(int rowNo)
        {
            // Reverses ReplaceTheOpenBitmap for one row: the closed image, the base label colour
            // and tab stops turned off. The three notice rows also turn off the shared
            // alarmUpdateTimer. A rowNo that matches no case changes nothing.
            switch (rowNo)
            {
                case (int)MainDefine.PANELNUM.EQUIPMENT:
                    picEquipmentsTree.Image = imgOpenpanelClose;
                    lblEquipmentsTree.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.tvwEquipments.TabStop = false;
                    this.tvwSearchRecorder.TabStop = false;
                    this.txtSearchRecorder.TabStop = false;
                    break;

                case (int)MainDefine.PANELNUM.GROUP:
                    picGroup.Image = imgOpenpanelClose;
                    lblGroup.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.lvwGroup.TabStop = false;
                    break;

                case (int)MainDefine.PANELNUM.SEQUENCE:
                    picSequence.Image = imgOpenpanelClose;
                    lblSequence.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.cboSequenceSelection.TabStop = false;
                    this.cboSequenceInterval.TabStop = false;
                    break;

                case (int)MainDefine.PANELNUM.EASINESSPLAYBACK:
                    picEasinessPlayBack.Image = imgOpenpanelClose;
                    lblEasinessPlayBack.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.monthCalendar.TabStop = false;
                    this.cboEasinessPlayBackHour.TabStop = false;
                    this.cboEasinessPlayBackMinute.TabStop = false;
                    this.chkSdPlay.TabStop = false;
                    break;

                case (int)MainDefine.PANELNUM.SEARCH:
                    picSearch.Image = imgOpenpanelClose;
                    lblSearch.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.lvwSearchResult.TabStop = false;
                    break;

                case (int)MainDefine.PANELNUM.DOWNLOAD:
                    picDownLoad.Image = imgOpenpanelClose;
                    lblDownLoad.BackColor = clrPaneleBase;

                    //2014/02/20 Tab進入制御対応
                    this.tvwDownload.TabStop = false;
                    this.dtpDownloadFromDate.TabStop = false;
                    this.dtpDownloadToDate.TabStop = false;
                    this.cboDownloadFromHour.TabStop = false;
                    this.cboDownloadFromMinute.TabStop = false;
                    this.cboDownloadFromSec.TabStop = false;
                    this.cboDownloadToHour.TabStop = false;
                    this.cboDownloadToMinute.TabStop = false;
                    this.cboDownloadToSec.TabStop = false;
                    this.chkReservedSD.TabStop = false;
                    this.chkDvdBurn.TabStop = false;
                    this.chkViewer.TabStop = false;
                    this.chkAudio.TabStop = false;
                    break;

                case (int)MainDefine.PANELNUM.ALARM:
                    picAlarmNotice.Image = imgOpenpanelClose;
                    lblAlarmNotice.BackColor = clrPaneleBase;
                    // Closing this row stops the timer even if another notice row is opened next.
                    // ControlPanel_MouseClick restarts it by opening after closing.
                    alarmUpdateTimer.Enabled = false;

                    //2014/02/20 Tab進入制御対応
                    this.lvwAlarmLog.TabStop = false;
                    break;

                case (int)MainDefine.PANELNUM.TROUBLE:
                    picTroubleNotice.Image = imgOpenpanelClose;
                    lblTroubleNotice.BackColor = clrPaneleBase;
                    alarmUpdateTimer.Enabled = false;

                    //2014/02/20 Tab進入制御対応
                    this.lvwTroubleNotice.TabStop = false;
                    break;

                case (int)MainDefine.PANELNUM.NWTROUBLE:
                    picNWTroubleNotice.Image = imgOpenpanelClose;
                    lblNWTroubleNotice.BackColor = clrPaneleBase;
                    alarmUpdateTimer.Enabled = false;

                    //2014/02/20 Tab進入制御対応
                    this.lvwNwAlarmNotice.TabStop = false;
                    break;
            }
        } //End ReplaceTheCloseBitmap 
        #endregion '"閉じる行の画像をクローズ画像に変える"

        #region "SetEquipmentTree 機種ツリー作成"
        /// <summary>
        /// 機種ツリー作成
        /// </summary>
        private void SetEquipmentTree()
        {
            // Rebuilds tvwEquipments from the equipment list. It drops some equipment types,
            // licence-gated types and equipment outside the user's partition, then adds the
            // permitted cameras either under their equipment node or as top-level nodes. SD
            // monitor cameras are placed according to FourStreamMode. In HSMode, recorder entries
            // are added at the end.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "SetEquipmentTree()");

            // The tree is cleared first and rebuilt in full on every call. An exception in the
            // middle leaves only the nodes added before it.
            this.tvwEquipments.Nodes.Clear();

            //機器一覧表示API呼び出し
            CommandInfo equipmentCommand;

            // If the equipment-info command is missing or fails, no equipment nodes are added. The
            // HSMode recorders below are still added.
            Permission.Instance.QueryCommand(Define.COMMAND_TYPE_EQUIPMENTINFO, null, out equipmentCommand);
            if ((null != equipmentCommand) && (equipmentCommand.CommandStatus == FW.Common.CommandStatus.Success))
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)(equipmentCommand.Command);

                //機器一覧取得
                Collection<EquipmentModel> equipments = new Collection<EquipmentModel>();

                if (0 == equipmentInfo.GetEquipmentList(out equipments))
                {
                    //取得した機器情報と照らし合わせて機器インスタンスリスト内の機器情報を更新する
                    foreach (EquipmentModel equipment in equipments)
                    {
                        // AtoVInputBox and NotDefine equipment never appear in the tree, and
                        // neither do their cameras.
                        if ((equipment.EquipmentType != (short)AsDB.CategoryCommon.EquipmentType.AtoVInputBox) && (equipment.EquipmentType != (short)AsDB.CategoryCommon.EquipmentType.NotDefine))
                        {
                            // ライセンスキーにライブロジック補正がなければツリーを加えない
                            if ((equipment.EquipmentType == (short)AsDB.CategoryCommon.EquipmentType.PresenterType) && (!ConstantManager.OptionList.Contains(OptionFunction.LIVE_LOGICAL_CORRECTION)))
                            {
                                // This continue skips the presenter equipment and all of its
                                // cameras when the licence option list lacks live logical
                                // correction.
                                continue;
                            }

                            //機種アクセスチェック
                            if (Permission.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(Partition.DEVICE_TYPE_EQUIPMENT, equipment.EquipmentId))
                            {
                                // One node is created for each permitted equipment. It reaches the
                                // tree only through the two branches below that add it.
                                EquipmentTreeNode equipmentNode = new EquipmentTreeNode();

                                //一般機材：フレックス・；VI
                                if (equipment.EquipmentType == (short)AsDB.CategoryCommon.EquipmentType.AVCHDRecorderType
                                    || equipment.EquipmentType == (short)AsDB.CategoryCommon.EquipmentType.VIType
                                    || equipment.EquipmentType == (short)AsDB.CategoryCommon.EquipmentType.PresenterType)

                                {
                                    // Equipment whose catalog name is VI is skipped entirely,
                                    // cameras included, unless the virtual-area option is
                                    // licensed.
                                    if (equipment.CatalogName == "VI" && !ConstantManager.OptionList.Contains(OptionFunction.VIRTUAL_AREA))
                                    {
                                        continue;
                                    }

                                    equipmentNode.Text = equipment.EquipmentName;
                                    equipmentNode.EquipmentName = equipment.EquipmentName;
                                    equipmentNode.EquipmentId = equipment.EquipmentId;
                                    equipmentNode.EquipmentType = equipment.EquipmentType;
                                    int imageIndex = GuiLib.IconManager.SerchEquipmentIconType(equipment.EquipmentId);
                                    equipmentNode.ImageIndex = imageIndex;
                                    equipmentNode.SelectedImageIndex = imageIndex;
                                    // The equipment node is added at the top level before its
                                    // cameras. Camera nodes appended to it later in the camera
                                    // loop appear under it.
                                    this.tvwEquipments.Nodes.Add(equipmentNode);
                                }
                                else if (equipment.EquipmentType == (short)AsDB.CategoryCommon.EquipmentType.SDMonitorType && equipment.FourStreamMode == 1)
                                {
                                    // An SD monitor in FourStreamMode 1 gets an equipment node
                                    // only when its first listed camera passes the check below.
                                    // The node then shows that camera's FourStreamChName and
                                    // camera icon.
                                    equipmentNode.EquipmentName = equipment.EquipmentName;
                                    equipmentNode.EquipmentId = equipment.EquipmentId;
                                    equipmentNode.EquipmentType = equipment.EquipmentType;
                                    CommandInfo cameraCommand;
                                    Permission.Instance.QueryCommand(Define.COMMAND_TYPE_CAMERAINFO, null, out cameraCommand);
                                    if ((null != cameraCommand) && (cameraCommand.CommandStatus == FW.Common.CommandStatus.Success))
                                    {

                                        ICameraInfo cameraInfo = (ICameraInfo)(cameraCommand.Command);
                                        Collection<CameraModel> cameras = new Collection<CameraModel>();

                                        if (0 == cameraInfo.GetCameraList(equipment.EquipmentId, out cameras))
                                        {
                                            foreach (CameraModel camera in cameras)
                                            {
                                                // The node is refused when the first camera is not
                                                // cropping-capable with StreamType 2 and the
                                                // equipment's icon type is not FishEyeCamera. The
                                                // break then leaves the node out of the tree.
                                                if ((camera.StreamType != 2 || !CapabilityInfoCommon.CheckCroppingModeFunction(camera.DispCatalogName, camera.VersionNo)) && EquipmentManager.Instance.GetInfo(equipment.EquipmentId, "IconType", null) != "FishEyeCamera")
                                                {
                                                    break; // 4ストリームモードは不可能
                                                }
                                                equipmentNode.Text = camera.FourStreamChName;
                                                int imageIndex = GuiLib.IconManager.SerchCameraIconType(camera.PanTiltType);
                                                equipmentNode.ImageIndex = imageIndex;
                                                equipmentNode.SelectedImageIndex = imageIndex;
                                                this.tvwEquipments.Nodes.Add(equipmentNode);
                                                break;
                                            }
                                        }
                                    }
                                }
                                //機材以外（カメラのみ）ツリーに追加
                                if (equipment.EquipmentType != (short)AsDB.CategoryCommon.EquipmentType.PresenterType)
                                {
                                    //回線を取得
                                    CommandInfo cameraCommand;

                                    // Cameras are queried again for every non-presenter equipment,
                                    // independently of the query in the SD branch above.
                                    Permission.Instance.QueryCommand(Define.COMMAND_TYPE_CAMERAINFO, null, out cameraCommand);
                                    if ((null != cameraCommand) && (cameraCommand.CommandStatus == FW.Common.CommandStatus.Success))
                                    {

                                        ICameraInfo cameraInfo = (ICameraInfo)(cameraCommand.Command);
                                        Collection<CameraModel> cameras = new Collection<CameraModel>();

                                        if (0 == cameraInfo.GetCameraList(equipment.EquipmentId, out cameras))
                                        {
                                            foreach (CameraModel camera in cameras)
                                            {
                                                // 注：NetworkMIC操作パネルから論理カメラが抜けている為、一時的にここで除外処理を行います。
                                                if (!MicInfoManager.Instance.CheckNetworkMic(camera.CatalogName, camera.VersionNo) && Permission.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(Partition.DEVICE_TYPE_CAMERA, camera.CameraId))
                                                {
                                                    // A node is built for each camera that is not a
                                                    // network microphone and that the user's partition
                                                    // enables.
                                                    EquipmentTreeNode tn = new EquipmentTreeNode();

                                                    tn.Text = camera.CameraName;
                                                    tn.CameraName = camera.CameraName;
                                                    tn.CameraId = camera.CameraId;
                                                    tn.CameraCh = camera.ChannelId;
                                                    tn.EquipmentId = camera.EquipmentId;
                                                    tn.EquipmentName = equipment.EquipmentName;
                                                    // EquipmentId is assigned twice; the node keeps this
                                                    // second value, the equipment's id.
                                                    tn.EquipmentId = equipment.EquipmentId;
                                                    tn.EquipmentType = equipment.EquipmentType;
                                                    int imageIndex = GuiLib.IconManager.SerchCameraIconType(camera.PanTiltType);
                                                    tn.ImageIndex = imageIndex;
                                                    tn.SelectedImageIndex = imageIndex;

                                                    //4ストリームモードで処理が変わる
                                                    if (equipment.EquipmentType == (short)AsDB.CategoryCommon.EquipmentType.SDMonitorType)
                                                    {
                                                        // FourStreamMode decides where an SD monitor camera
                                                        // goes. Mode 0 adds every camera at the top level;
                                                        // mode 2 adds only cameras with EncChannelId 1.
                                                        switch (equipment.FourStreamMode)
                                                        {
                                                            case 0:
                                                                this.tvwEquipments.Nodes.Add(tn);
                                                                break;
                                                            case 1:
                                                                // In mode 1, a cropping-capable StreamType 2 camera,
                                                                // or a fisheye icon type, puts the camera under the
                                                                // equipment node with the equipment icon. Other
                                                                // cameras follow the EncChannelId rule below.
                                                                if ((camera.StreamType == 2 && CapabilityInfoCommon.CheckCroppingModeFunction(camera.DispCatalogName, camera.VersionNo)) || EquipmentManager.Instance.GetInfo(equipment.EquipmentId, "IconType", null) == "FishEyeCamera")
                                                                {
                                                                    tn.Text        = camera.CameraName;
                                                                    imageIndex     = GuiLib.IconManager.SerchEquipmentIconType(equipment.EquipmentId);
                                                                    tn.ImageIndex  = imageIndex;
                                                                    tn.SelectedImageIndex = imageIndex;
                                                                    equipmentNode.Nodes.Add(tn);
                                                                }
                                                                else
                                                                {
                                                                    // Only the camera with EncChannelId 1 is added, at
                                                                    // the top level, showing FourStreamChName as both
                                                                    // its text and its camera name.
                                                                    if (camera.EncChannelId == 1)
                                                                    {
                                                                        tn.Text = camera.FourStreamChName;
                                                                        tn.CameraName = camera.FourStreamChName;
                                                                        this.tvwEquipments.Nodes.Add(tn);
                                                                    }
                                                                }
                                                                break;
                                                            case 2:
                                                                if (camera.EncChannelId == 1)
                                                                {
                                                                    this.tvwEquipments.Nodes.Add(tn);
                                                                }
                                                                break;
                                                            default:
                                                                // Any mode other than 0, 1 or 2 throws, which ends
                                                                // the whole rebuild with the tree partly filled.
                                                                throw new Exception("4ストリームモードエラー");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Cameras of non-SD equipment go under
                                                        // equipmentNode. They become visible only if the
                                                        // branches above added that node to the tree.
                                                        equipmentNode.Nodes.Add(tn);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // When the HSMode constant is 1, each entry in the recorder name list becomes a
            // top-level AVCHD recorder node. Its key is the equipment id and its value is the text
            // and name.
            if (1 == ConstantManager.Instance.GetAsInt("HSMode"))
            {
                Dictionary<int, string> recorderNameDic = TalvatoDvrManager.Instance.GetRecorderNameList();
                foreach (var v in recorderNameDic)
                {
                    var en = new EquipmentTreeNode();
                    en.Text = v.Value;
                    en.EquipmentName = v.Value;
                    en.EquipmentId = v.Key;
                    en.EquipmentType = (short)AsDB.CategoryCommon.EquipmentType.AVCHDRecorderType;
                    // Every one of these recorder nodes uses the same icon, looked up by one fixed
                    // key rather than by the recorder's id.
                    int imageIndex = GuiLib.IconManager.SerchEquipmentIconType("SANYODVR");
                    en.ImageIndex = imageIndex;
                    en.SelectedImageIndex = imageIndex;
                    this.tvwEquipments.Nodes.Add(en);
                }
            }
        } //End SetEquipmentTree
        #endregion '"機種ツリー作成"
        #endregion '"MainForm(左パネル操作）左パネルリサイズ処理"
    }
}
