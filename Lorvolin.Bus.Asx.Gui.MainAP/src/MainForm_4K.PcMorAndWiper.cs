/*
 * Switches the main form's controls on or off for the edit/monitor mode and shows a delayed
 * toolbar tooltip. It sends wiper on/off requests for the selected live area from mouse clicks or
 * controller keys, cancels equipment drags that have no data in the shared memory map, and assigns
 * an equipment's cameras to image areas to start live view. Every wiper handler builds a
 * comma-separated "area mode, area[, wiper mode]" string and sends it with allIP_SendMessageString
 * while the controller event manager's JudgmentFlag is held false.
 * StartLiveForEquipmentAndPosition first updates the shared _areaInfo table, then sends the image
 * processes either a single camera-select message or a full 64-area layout string, and finally
 * refreshes, restarts timers and writes operation logs. The methods read and update the shared
 * fields _areaMode, _selectArea, _playState and _areaInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Shapes;
using System.Linq;
using System.Windows.Documents;

using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;



using System.Xml.Serialization;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using System.Net.NetworkInformation;
using Lorvolin.Bus.Asx.Gui.MainAP;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Xml.Linq;
using System.Windows.Media.Effects;

using Application = System.Windows.Forms.Application;
using CheckBox = System.Windows.Controls.CheckBox;
using Color = System.Windows.Media.Color;
using Cursors = System.Windows.Forms.Cursors;
using DataFormats = System.Windows.Forms.DataFormats;
using DateTime = System.DateTime;
using DragDropEffects = System.Windows.Forms.DragDropEffects;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using GroupBox = System.Windows.Controls.GroupBox;
using Image = System.Drawing.Image;
using ListBox = System.Windows.Controls.ListBox;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using RichTextBox = System.Windows.Controls.RichTextBox;
using Path = System.Windows.Shapes.Path;
using Size = System.Drawing.Size;

using Timer = System.Windows.Forms.Timer;
using ToolTip = System.Windows.Forms.ToolTip;
using TreeNode = System.Windows.Forms.TreeNode;
using TreeView = System.Windows.Forms.TreeView;
using UserControl = System.Windows.Controls.UserControl;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Represents the main form of the ASM200ope application.
    /// </summary>
    public partial class MainForm_4K : System.Windows.Forms.Form
    {
        /// <summary>
        /// Control EditMonitorMode.
        /// </summary>
        /// <param name="morEnable">MORR log-in condition.</param>
        private void SetMORRRectEditMonitorMode(bool morEnable)
        {
            // Passing false disables every listed panel, menu item and toolbar button. Passing
            // true re-enables them, except the multi-area stroke switch buttons, which this method
            // only ever turns off. The log line records the flag so mode changes can be traced.
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SetMORRRectEditMonitorMode() enable = " + morEnable);

            this.pnlEquipmentTreeDetails.Enabled = morEnable;    // 機器ツリー
            this.pnlGroupDetails.Enabled = morEnable;            // グループリスト
            this.pnlSequenceDetails.Enabled = morEnable;         // シーケンスリスト
            this.pnlEasynessPlayBackDetails.Enabled = morEnable; // かんたん再生
            this.pnlGroupDetails.Enabled = morEnable;            // グループリスト
            this.pnlDownloadDetails.Enabled = morEnable;         // ダウンロードリスト
            this.pnlAlarmNoticeDetails.Enabled = morEnable;      // アラーム通知
            this.pnlTroubleNoticeDetails.Enabled = morEnable;    // 装置障害通知
            this.pnlNwTroubleNoticeDetails.Enabled = morEnable;  // ネットワーク障害通知
            this.pnlOperation.Enabled = morEnable;               // 操作パネル

            this.mnuStillPicturePreservation.Enabled = morEnable;              // 静止画像保存
            this.mnuPrint.Enabled = morEnable;                                 // 印刷
            this.mnuFileConversion.Enabled = morEnable;                        // ファイル変換
            this.mnuControlPanel.Enabled = morEnable;                          // コントロールパネル表示
            this.mnuOperationPanel.Enabled = morEnable;                        // 操作パネル表示
            this.mnuStatusIndication.Enabled = morEnable;                      // ステータス表示
            this.mnuFaceFrame.Enabled = morEnable;                             // 顔枠
            this.mnuEvMode.Enabled = morEnable;
            this.mnuExtractionAudioMode.Enabled = morEnable;                   // 抽出音声
            this.mnuCroppingFrame.Enabled = morEnable;                         // 切り出し枠
            this.mnuAvmdInfo.Enabled = morEnable;                              // 動体枠
            this.mnuCameraSelectDisplayMode.Enabled = morEnable;               // 選択カメラ表示モード
            this.mnuStrokesSwitch.Enabled = morEnable;                         // 画面切替
            this.mnuFullScreen.Enabled = morEnable;                            // 全画面
            this.mnuMonitoringScreen.Enabled = morEnable;                      // モニタ対応画面
            this.mnuMapForm.Enabled = morEnable;                               // マップ
            this.mnuFaceMatching.Enabled = morEnable;                          // 顔照合
            this.mnuDecoderControl.Enabled = morEnable;                        // デコーダアラーム
            this.mnuReportEntry.Enabled = morEnable;                           // [Task_55016対応]
            this.mnuAlarmReport.Enabled = morEnable;
            this.mnuPlugin.Enabled = morEnable;                                // プラグインツール
            this.mnuSearchForm.Enabled = morEnable;                            // 検索
            this.tbrStillPicturePreservation.Enabled = morEnable;              // 静止画保存
            this.tbrPrint.Enabled = morEnable;                                 // 印刷
            this.tbrOneDisplayMode.Enabled = morEnable;
            this.tbrStrokesSwitch1.Enabled = morEnable;                        // 画面切替
            this.tbrSelectFrameDisplayMode.Enabled = morEnable;                // 選択フレーム表示
            this.tbrFullScreen.Enabled = morEnable;                            // 全画面
            this.tbrSearch.Enabled = morEnable;                                // 検索
            this.tbrVisibilityEnhancement.Enabled = morEnable;                 // 視認性向上
            this.tbrFaceMatchingButton.Enabled = morEnable;                    // 顔照合
            this.tbrHeatmap.Enabled = morEnable;                               // ヒートマップ
            this.tbrFileConversion.Enabled = morEnable;                        // ファイル変換
            this.tbrDecoderControl.Enabled = morEnable;                        // デコード制御
            this.tbrReportEntry.Enabled = morEnable;                           // [Task_55016対応]
            this.tbrPlugin.Enabled = morEnable;                                // プラグインツール
            // The POS search button is changed only when _aeSearchForPos exists; while that field
            // is null, the button's state is left as it is.
            if (this._aeSearchForPos != null)
            {
                this.tbrPosSearch.Enabled = morEnable;
            }

            // On disable, each layout button is greyed out one by one. There is no matching enable
            // branch, so a later call with true leaves these buttons disabled until other code
            // changes them.
            if (morEnable == false)
            {
                this.tbrStrokesSwitch4A.Enabled = morEnable;
                this.tbrStrokesSwitch4B.Enabled = morEnable;
                this.tbrStrokesSwitch4C.Enabled = morEnable;
                this.tbrStrokesSwitch4D.Enabled = morEnable;
                this.tbrStrokesSwitch6.Enabled = morEnable;
                this.tbrStrokesSwitch9.Enabled = morEnable;
                this.tbrStrokesSwitch16.Enabled = morEnable;
                this.tbrStrokesSwitch25.Enabled = morEnable;
                this.tbrStrokesSwitch36.Enabled = morEnable;
                this.tbrStrokesSwitch49.Enabled = morEnable;
                this.tbrStrokesSwitch64.Enabled = morEnable;
                this.tbrStrokesSwitch3A.Enabled = morEnable;
                this.tbrStrokesSwitch3B.Enabled = morEnable;
                this.tbrStrokesSwitch7.Enabled = morEnable;
                this.tbrStrokesSwitch10.Enabled = morEnable;
                this.tbrStrokesSwitch13.Enabled = morEnable;

                // Open visibility-enhancement windows are closed on disable only when the licence
                // option list contains EdgeRecordingVisibilityEnhancement; without that option,
                // neither form field is checked here.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EdgeRecordingVisibilityEnhancement))
                {
                    if (this._ieSelectForm != null)
                    {
                        // 視認性向上クローズ
                        this._ieSelectForm.Closed -= this.VisibilityEnhancementSelectForm_Closed;
                        // The Closed handler is detached before Close, so
                        // VisibilityEnhancementSelectForm_Closed does not run for this close.
                        // Nulling the field records that no selection form is open.
                        this._ieSelectForm.Close();
                        this._ieSelectForm = null;
                    }
                    if (this._ieForm != null)
                    {
                        // 視認性向上クローズ
                        this._ieForm.Closed -= this.VisibilityEnhancementForm_Closed;
                        // Same order as for the selection form: detach
                        // VisibilityEnhancementForm_Closed, close the form, then clear _ieForm.
                        this._ieForm.Close();
                        this._ieForm = null;
                    }
                }
            }
        }

        /// <summary>
        /// ToolBar mouse leave
        /// </summary>
        /// <param name="sender">Any object</param>
        /// <param name="e">MouseEvent</param>
        private void tbrMain_MouseLeave(object sender, EventArgs e)
        {
            // Closes and disposes the tooltip window when the pointer leaves the toolbar and
            // resets the move counter, so the next hover waits for the move threshold again. If no
            // tooltip was shown, the counter is not reset, so moves counted before leaving carry
            // over to the next hover.
            if (this._toolTipForm != null)
            {
                this._toolTipForm.Close();
                this._toolTipForm.Dispose();
                this._toolTipForm = null;
                this._toolTipMoveCount = 0;
            }
        }

        /// <summary>
        /// ToolBar Mouse Move
        /// </summary>
        /// <param name="sender">Any object</param>
        /// <param name="e">Event args</param>
        private void tbrMain_MouseMove(object sender, MouseEventArgs e)
        {
            // A tooltip is created only after five counted move events. The counter starts at 0,
            // the first five moves raise it to 5, and the sixth move creates the form. Sender is
            // cast to ToolStripButton, and its Name is the key into ToolTipForm.DicToolTipText, so
            // the handler must only receive buttons whose names are listed there.
            if (this._toolTipForm == null && this._toolTipMoveCount >= 5)
            {
                // The tooltip is placed at the cursor's current X. Its Y is 10 pixels below the
                // toolbar's bottom edge, found by converting the toolbar's top-left corner to
                // screen coordinates and adding the toolbar's height.
                Point screenMenuLocation = this.tbrMain.PointToScreen(new Point(0, 0));
                screenMenuLocation.Offset(0, this.tbrMain.Size.Height);
                this._toolTipForm = new ToolTipForm(((ToolStripButton)sender).Font, ToolTipForm.DicToolTipText[((ToolStripButton)sender).Name]);
                this._toolTipForm.Location = new Point(System.Windows.Forms.Cursor.Position.X, screenMenuLocation.Y + 10);
                this._toolTipForm.Show(this);
                // Activate returns activation to the main form after the tooltip window is shown.
                this.Activate();
            }
            // The counter stops at 5, so it cannot grow during long hovers, and the threshold
            // check stays true until MouseLeave resets it.
            if (this._toolTipMoveCount < 5)
            {
                this._toolTipMoveCount++;
            }
        }

        /// <summary>
        /// Starts the wiper of the selected live camera.
        /// </summary>	
        public void picWiperStart_MouseClick(Object sender, MouseEventArgs e)
        {
            // Null event args are accepted so code can call this handler as well as a left click;
            // other mouse buttons are ignored. The request is sent only during live play and only
            // when JudgeLiveIPCroppingMode returns -1.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (this._playState == ImageAreaUC.PlayStateType.Live &&
                    this.JudgeLiveIPCroppingMode() == -1)
                {
                    APLog.Print("MainForm", APLog.LogLevel.INFO, "picWiperStart_MouseClick()");
                    try
                    {
                        // The message is "areaMode,area,wiperMode", and the "d" format prints the
                        // enums as their numeric values. In one-area mode the area field is always
                        // 0; otherwise it is _selectArea. For example, an _areaMode value of 2,
                        // _selectArea 5 and the third wiper entry selected give "2,5,2".
                        string str = this._areaMode.ToString("d", null) + ",";
                        if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            str = str + "0";
                        }
                        else
                        {
                            str = str + this._selectArea.ToString("d", null);
                        }

                        // Cu950のイベントを無視する
                        this._cu950ControllerEventManager.JudgmentFlag = false;

                        // The JudgmentFlag cleared above is restored in the finally block,
                        // together with the cursor. Controller events are therefore blocked only
                        // while the request is sent, even if the send throws.
                        Cursor = Cursors.WaitCursor;
                        int mode = 0;
                        // Combo indices 0 to 3 map one-to-one to wiper modes 0 to 3. Any other
                        // index, including -1 when nothing is selected, leaves mode at 0.
                        switch (this.cboWiper.SelectedIndex)
                        {
                            case 0:
                                mode = 0;
                                break;
                            case 1:
                                mode = 1;
                                break;
                            case 2:
                                mode = 2;
                                break;
                            case 3:
                                mode = 3;
                                break;
                        }
                        str = str + ",";
                        str = str + mode.ToString("d", null);
                        this.allIP_SendMessageString(WMP_MAIN_P_WIPER_ON, str);
                        // The operation log key uses mode plus one, so mode 0 logs
                        // OPE_LOG_CAM_CLICK_WIPER_ON1 and mode 3 logs OPE_LOG_CAM_CLICK_WIPER_ON4.
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_ON" + (mode + 1).ToString("d", null), true, true, false);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stops the wiper of the selected live camera.
        /// </summary>	
        public void picWiperStop_MouseClick(Object sender, MouseEventArgs e)
        {
            // Uses the same guards as the start handler: a left click or null args, live play, and
            // JudgeLiveIPCroppingMode returning -1.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (this._playState == ImageAreaUC.PlayStateType.Live &&
                    this.JudgeLiveIPCroppingMode() == -1)
                {
                    APLog.Print("MainForm", APLog.LogLevel.INFO, "picWiperStop_MouseClick()");
                    try
                    {
                        // The stop message has only two fields, "areaMode,area", with no wiper
                        // mode. In one-area mode it always sends area 0, whatever _selectArea
                        // holds.
                        string str = this._areaMode.ToString("d", null) + ",";
                        if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            str = str + "0";
                        }
                        else
                        {
                            str = str + this._selectArea.ToString("d", null);
                        }

                        // Cu950のイベントを無視する
                        this._cu950ControllerEventManager.JudgmentFlag = false;

                        Cursor = Cursors.WaitCursor;
                        this.allIP_SendMessageString(WMP_MAIN_P_WIPER_OFF, str);
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_OFF", true, true, false);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// Starts the wiper of the selected camera from the controller.
        /// </summary>	
        public void picWiperOnForController(Object sender, Cu950KeyEventArgs e)
        {
            // The controller key path does not check the cropping mode. Instead it asks the camera
            // information command whether the selected area's camera supports a wiper.
            if (this._playState == ImageAreaUC.PlayStateType.Live)
            {
                CommandInfo commandInfo;
                // The camera information command is obtained through PermissionController. If the
                // command is null or failed, or the selected area has no camera (ID 0),
                // wiperButtomFlag stays false.
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

                OperationDataModel.CameraModel cameraModel;
                bool wiperButtomFlag = false;
                if (commandInfo != null &&
                    this._areaInfo[this._selectArea].imageInfo.cameraID != 0 &&
                    commandInfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraInfo cameraInfo = (ICameraInfo)commandInfo.Command;
                    cameraInfo.GetCameraInfo(this._areaInfo[this._selectArea].imageInfo.cameraID, out cameraModel);
                    // A plain camera qualifies only when its PanTiltType is PanTiltUnit. A Dvr
                    // area qualifies when CapabilityInfoCommon.CheckWiperFunction accepts its
                    // catalog name and version number. Any other equipment type leaves the flag
                    // false.
                    if (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)Logic.ManageData.EquipmentType.Camera)
                    {
                        if (cameraModel.PanTiltType == (int)PanTiltType.PanTiltUnit)
                        {
                            wiperButtomFlag = true;
                        }
                    }
                    else if (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)Logic.ManageData.EquipmentType.Dvr)
                    {
                        wiperButtomFlag = CapabilityInfoCommon.CheckWiperFunction(cameraModel.DispCatalogName, cameraModel.VersionNo);
                    }
                }

                if (wiperButtomFlag == true)
                {
                    try
                    {
                        // Builds and sends the same "areaMode,area,wiperMode" message as
                        // picWiperStart_MouseClick, with the mode taken from cboWiper in the same
                        // way.
                        string str = this._areaMode.ToString("d", null) + ",";
                        if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            str = str + "0";
                        }
                        else
                        {
                            str = str + this._selectArea.ToString("d", null);
                        }

                        // Cu950のイベントを無視する
                        this._cu950ControllerEventManager.JudgmentFlag = false;

                        Cursor = Cursors.WaitCursor;
                        int mode = 0;
                        switch (this.cboWiper.SelectedIndex)
                        {
                            case 0:
                                mode = 0;
                                break;
                            case 1:
                                mode = 1;
                                break;
                            case 2:
                                mode = 2;
                                break;
                            case 3:
                                mode = 3;
                                break;
                        }
                        str = str + ",";
                        str = str + mode.ToString("d", null);
                        this.allIP_SendMessageString(WMP_MAIN_P_WIPER_ON, str);
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_ON" + (mode + 1).ToString("d", null), true, true, false);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
                else if (ConstantManager.Instance.GetAsInt("VideoTecMode") == (int)EdgeVideoTecMode.CompatiblePlayBack)
                {
                    // When the camera has no wiper and the VideoTecMode setting equals
                    // CompatiblePlayBack, the key press is handed to picCloseAux4OffForController
                    // instead. Otherwise the key press does nothing.
                    this.picCloseAux4OffForController(sender, e);
                }
            }
        }

        /// <summary>
        /// Stops the wiper of the selected camera from the controller.
        /// </summary>	
        public void picWiperOffForController(Object sender, Cu950KeyEventArgs e)
        {
            // Repeats the capability check from picWiperOnForController, but sends the two-field
            // wiper-off message and has no fallback when the camera lacks a wiper.
            if (this._playState == ImageAreaUC.PlayStateType.Live)
            {
                CommandInfo commandInfo;
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

                OperationDataModel.CameraModel cameraModel;
                bool wiperButtomFlag = false;
                if (commandInfo != null &&
                    this._areaInfo[this._selectArea].imageInfo.cameraID != 0 &&
                    commandInfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraInfo cameraInfo = (ICameraInfo)commandInfo.Command;
                    cameraInfo.GetCameraInfo(this._areaInfo[this._selectArea].imageInfo.cameraID, out cameraModel);
                    if (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)Logic.ManageData.EquipmentType.Camera)
                    {
                        if (cameraModel.PanTiltType == (int)PanTiltType.PanTiltUnit)
                        {
                            wiperButtomFlag = true;
                        }
                    }
                    else if (this._areaInfo[this._selectArea].imageInfo.equipmentType == (int)Logic.ManageData.EquipmentType.Dvr)
                    {
                        wiperButtomFlag = CapabilityInfoCommon.CheckWiperFunction(cameraModel.DispCatalogName, cameraModel.VersionNo);
                    }
                }

                if (wiperButtomFlag == true)
                {
                    try
                    {
                        string str = this._areaMode.ToString("d", null) + ",";
                        if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            str = str + "0";
                        }
                        else
                        {
                            str = str + this._selectArea.ToString("d", null);
                        }

                        // Cu950のイベントを無視する
                        this._cu950ControllerEventManager.JudgmentFlag = false;

                        Cursor = Cursors.WaitCursor;
                        this.allIP_SendMessageString(WMP_MAIN_P_WIPER_OFF, str);
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_OFF", true, true, false);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        this._cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }

        /// <summary>
        /// ドラッグ状態を確認
        /// </summary>
        /// <param name="sender">外部からの使用禁止</param>
        /// <param name="e">外部からの使用禁止</param>
        private void tvwEquipments_QueryContinueDrag(object sender, System.Windows.QueryContinueDragEventArgs e)
        {
            // 前回チェックしてから、指定時間が経過しているか
            if (DateTime.Now - this._prevDragStateCheckTime > this._dragStateCheckInterval)
            {
                // The shared memory map is read at most once per _dragStateCheckInterval. Calls in
                // between return without changing e.Action, so the drag continues.
                APLog.Print("MainForm", APLog.LogLevel.INFO, "tvwEquipments_QueryContinueDrag()");
                OperationDataModel.EquipmentModel dragEquipmentModel;
                DragDropEffects effect;

                // ドラッグ状態を確認。ドラッグ中の情報がなければキャンセル。
                if (!DragDropMemoryMap.ReadMemoryMap(out dragEquipmentModel, out effect))
                {
                    APLog.Print("MainForm", APLog.LogLevel.INFO, "tvwEquipments_QueryContinueDrag() No Data. Drag Cancel.");
                    // Setting Cancel ends the drag when the memory map holds no drag data.
                    e.Action = System.Windows.DragAction.Cancel;
                }

                // The timestamp is refreshed after every check, whether or not the drag was
                // cancelled, so the next read waits a full interval.
                this._prevDragStateCheckTime = DateTime.Now;
            }
        }

        /// <summary>
        /// 選択した機器の映像ライブ視聴スタート
        /// </summary>
        /// <param name="eq">機器情報</param>
        /// <param name="position">映像を表示するエリア番号</param>
        private void StartLiveForEquipmentAndPosition(OperationDataModel.EquipmentModel eq, int position)
        {
            // Assigns the equipment's cameras to image areas, starting from position, and starts
            // live view. A non-Dvr equipment with an empty camera list returns after logging and
            // before any state is changed.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "StartLiveForEquipmentAndPosition() position = " + position);

            if (eq.EquipmentType != (int)Logic.ManageData.EquipmentType.Dvr && eq.CameraList.Count == 0)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "StartLiveForEquipmentAndPosition() No Camera.");
                return;
            }

            // Mouse wheel events at the time of instantaneous switching cause AP to go down.
            this._cu950ControllerEventManager.DisposeDataMode = true;

            // GPTコントロールを停止する
            this.StopControlTimer();

            this.StopImageAreaReportEntry();                                                    //[Task_55016対応]

            // The extraction audio and cropping group IDs are sent as 0 and _lastGroupID is
            // cleared, so the switch starts with no group selected.
            this.allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");

            this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");

            this._lastGroupID = 0;

            // On control panel pages 2 and 3, the mic return handler is run with null arguments,
            // as if it had been clicked.
            if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
            {
                this.picMicReturn_MouseClick(null, null);
            }

            // When leaving playback with PlayContiniue set, the status timer is stopped and the
            // current play time and play status are requested before the areas change. The same
            // condition later decides whether PlayContinue runs, and the timer is re-enabled near
            // the end.
            if (this._playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
            {
                this.tmrStatus.Enabled = false;
                this.allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, (IntPtr)0);        //再生中の場合は、再生位置情報取得
                this.allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, (IntPtr)0);         //再生状態取得
            }

            int areaMode = (int)this._areaMode;
            int equipmentId = eq.EquipmentId;
            Dictionary<int, List<int>> operationLogCache = new Dictionary<int, List<int>>();

            // For a HeimdallerVGateway, equipmentId becomes the ID of the first camera-list entry
            // whose own equipment type is Camera. If no entry is a Camera, it ends as the last
            // entry's ID. This value is used only when playback continues.
            if (eq.EquipmentType == (int)Logic.ManageData.EquipmentType.HeimdallerVGateway)
            {
                // カメラリストのうち最初のカメラ機器のIDを使う
                foreach (var cameraModelPair in eq.CameraList)
                {
                    equipmentId = cameraModelPair.Value.EquipmentId;
                    int type = this.getEquipmentModelInfo(cameraModelPair.Value.EquipmentId).EquipmentType;
                    if (type == (int)Logic.ManageData.EquipmentType.Camera)
                    {
                        break;
                    }
                }
            }

            // 適用するエリア番号リストを作成
            List<int> targetAreas = new List<int>();

            // カメラが1つ、または1画面表示の場合は表示するエリアを1つに限定
            if (eq.CameraList.Count == 1 || this.mnuOneDisplayMode.CheckState == CheckState.Checked)
            {
                // In one-area mode the single target is _selectArea and position is ignored;
                // otherwise the target is position.
                if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                {
                    targetAreas.Add(this._selectArea);
                }
                else
                {
                    targetAreas.Add(position);
                }
            }
            else
            {
                // Otherwise the targets are the live areas for the current mode, minus every area
                // numbered below position. For example, live areas 0 to 8 with position 3 leave 3
                // to 8. The lower areas are collected first and removed in a second loop, because
                // removing items inside the foreach would throw.
                targetAreas = this.GetLiveIPAreas(this._areaMode);

                // 選択されたエリア以降だけを対象にする
                List<int> areasBeforePosition = new List<int>();
                foreach (int areaNo in targetAreas)
                {
                    if (areaNo < position)
                    {
                        areasBeforePosition.Add(areaNo);
                    }
                }
                foreach (int areaNo in areasBeforePosition)
                {
                    targetAreas.Remove(areaNo);
                }
            }

            // 対象となるエリア数だけ繰り返す
            List<int> assignedAreas = new List<int>(); // 割り当て済エリア番号 
            // Each camera except FlashMovie-compressed ones is placed into the lowest-numbered
            // remaining target area. The loop ends once no target areas are left, so any further
            // cameras are not processed.
            foreach (var cameraModelPair in eq.CameraList)
            {
                if (cameraModelPair.Value.CompressType == (int)Logic.ManageData.CompressType.FlashMovie)
                {
                    continue;
                }

                int selEqID = cameraModelPair.Value.EquipmentId; // 選択機器ID
                int camID = cameraModelPair.Value.CameraId; // カメラＩＤ
                int ch = cameraModelPair.Value.ChannelId; // カメラのＣＨ番号
                string camName = cameraModelPair.Value.CameraName; // カメラ名
                // Any of the 64 areas already showing this camera is cleared first, both in the
                // image processes and in _areaInfo, so the camera is not left in its old area. The
                // clear message is "mode,area,0,0,0"; for example, mode 2 and area 7 give
                // "2,7,0,0,0".
                for (int chkArea = 0; chkArea < 64; chkArea++)
                {
                    if (this._areaInfo[chkArea].imageInfo.cameraID == camID)
                    {
                        // エリアの初期化
                        int tmpWorkMode = (int)this._areaMode;
                        string strMessage = tmpWorkMode.ToString() + "," + chkArea.ToString() + ",0,0,0";
                        this.allIP_SendMessageString(WMP_AREA_CLEAR, strMessage);
                        this._areaInfo[chkArea].imageInfo.equipmentID = 0;
                        this._areaInfo[chkArea].imageInfo.equipmentName = "";
                        this._areaInfo[chkArea].imageInfo.equipmentType = 0;
                        this._areaInfo[chkArea].imageInfo.cameraID = 0;
                        this._areaInfo[chkArea].imageInfo.cameraCH = 0;
                        this._areaInfo[chkArea].imageInfo.cameraName = "";
                        this._areaInfo[chkArea].imageInfo.type = COMMAND_TYPE_LIVE;
                        this._areaInfo[chkArea].imageInfo.additionImageInfo.alarmMessage = "";
                        this._areaInfo[chkArea].imageInfo.iconType = "";
                        this._areaInfo[chkArea].imageInfo.getTarget = 0;
                    }
                }
                // The first target area in ascending order receives the camera's equipment,
                // channel and name. That area is then removed from targetAreas, so the next camera
                // takes the following one.
                for (int workArea = 0; workArea < 64; workArea++)
                {
                    if (targetAreas.Contains(workArea))
                    {
                        Camera camera = new Camera();
                        OperationDataModel.CameraModel camModel = null;

                        // エリアにセットする
                        this._areaInfo[workArea].imageInfo.equipmentID = selEqID;
                        this._areaInfo[workArea].imageInfo.equipmentName = this.GetEquipmentName(selEqID);
                        this._areaInfo[workArea].imageInfo.equipmentType = this.GetEquipmentType(selEqID);
                        this._areaInfo[workArea].imageInfo.cameraID = camID;
                        this._areaInfo[workArea].imageInfo.cameraCH = ch;
                        this._areaInfo[workArea].imageInfo.cameraName = camName;
                        this._areaInfo[workArea].imageInfo.type = COMMAND_TYPE_LIVE;
                        this._areaInfo[workArea].imageInfo.additionImageInfo.alarmMessage = "";
                        this._areaInfo[workArea].imageInfo.getTarget = 0;

                        // Icon type and GetTarget are filled in only when GetEquipmentID finds an
                        // equipment for the camera ID. GetTarget is copied only when GetCameraInfo
                        // returns 0; otherwise it stays at the 0 set above.
                        if (this.GetEquipmentID(camID) != 0)
                        {
                            this._areaInfo[workArea].imageInfo.iconType = EquipmentManager.Instance.GetInfo(selEqID, "IconType", null);

                            // GetTargetを取得するため、カメラ情報取得
                            if (camera.GetCameraInfo(this._areaInfo[workArea].imageInfo.cameraID, out camModel) == 0)
                            {
                                this._areaInfo[workArea].imageInfo.getTarget = camModel.GetTarget;
                            }
                        }
                        else
                        {
                            this._areaInfo[workArea].imageInfo.iconType = "";
                        }

                        // The Camera object is disposed right after its single lookup, whether or
                        // not that lookup ran.
                        camera.Dispose();
                        camera = null;
                        targetAreas.Remove(workArea);
                        assignedAreas.Add(workArea);
                        break;
                    }
                }

                // Each processed camera is recorded under its equipment ID, so one operation log
                // line per camera can be written after the switch completes.
                if (!operationLogCache.ContainsKey(selEqID))
                {
                    operationLogCache.Add(selEqID, new List<int>());
                }
                operationLogCache[selEqID].Add(camID);

                // 今回の機器枚数分、割当完了していれば終了する
                if (targetAreas.Count == 0)
                {
                    break;
                }
            }

            // A single camera is shown by clearing the area at position and sending a
            // camera-select message "areaMode,position,equipmentId,cameraId," with a trailing
            // comma, for example "2,4,10,3,". The selected area is then changed to that camera ID.
            // This path uses position even in one-area mode.
            if (eq.CameraList.Count == 1)
            {
                foreach (var camPair in eq.CameraList)
                {
                    int areaTmp = (int)this._areaMode;
                    string msg = areaTmp.ToString() + "," + position.ToString() + ",0,0,0";
                    this.allIP_SendMessageString(WMP_AREA_CLEAR, msg);

                    string imgMApp = "";
                    imgMApp += areaMode.ToString();
                    imgMApp += ",";
                    imgMApp += position.ToString();
                    imgMApp += ",";
                    imgMApp += camPair.Value.EquipmentId.ToString();
                    imgMApp += ",";
                    imgMApp += camPair.Value.CameraId.ToString();
                    imgMApp += ",";
                    this.allIP_SendMessageString(WMP_CAM_SELECT_2, imgMApp);
                    this.allIP_SendMessageString(WMP_MAIN_P_CHANGE_SELECT_AREA, camPair.Value.CameraId.ToString());
                }
            }
            else
            {
                // For several cameras, one layout string covering all 64 areas is built and sent
                // in a single message.
                string imageInfoStr = "";

                switch (this._areaMode)
                {
                    // In one-area mode, slot 00 combines area 0's size and location with the
                    // selected area's equipment, camera, GetTarget, type and alarm message. Slots
                    // 01 to 63 are zero entries such as "Area01ST:0,0,0,0,0,0,0,,:Area01ED", and
                    // the selected area is reported as 0.
                    case ImageAreaUC.AreaModeType.OneMode:
                        {
                            for (int i = 0; i < 64; i++)
                            {
                                if (i == 0)
                                {
                                    imageInfoStr += "Area" + i.ToString("d2") + "ST:";
                                    imageInfoStr += this._areaInfo[0].width.ToString() + ",";
                                    imageInfoStr += this._areaInfo[0].height.ToString() + ",";
                                    imageInfoStr += this._areaInfo[0].locationX.ToString() + ",";
                                    imageInfoStr += this._areaInfo[0].locationY.ToString() + ",";
                                    imageInfoStr += this._areaInfo[this._selectArea].imageInfo.equipmentID.ToString() + ",";
                                    imageInfoStr += this._areaInfo[this._selectArea].imageInfo.cameraID.ToString() + ",";
                                    imageInfoStr += this._areaInfo[this._selectArea].imageInfo.getTarget.ToString() + ",";
                                    imageInfoStr += this._areaInfo[this._selectArea].imageInfo.type + ",";
                                    imageInfoStr += this._areaInfo[this._selectArea].imageInfo.additionImageInfo.alarmMessage;
                                    imageInfoStr += ":Area" + i.ToString("d2") + "ED";
                                }
                                else
                                {
                                    imageInfoStr += "Area" + i.ToString("d2") + "ST:";
                                    imageInfoStr += "0,0,0,0,0,0,0,,";
                                    imageInfoStr += ":Area" + i.ToString("d2") + "ED";
                                }
                            }
                            imageInfoStr += "AreaMode:";
                            imageInfoStr += ((int)this._areaMode).ToString();
                            imageInfoStr += ":AreaMode";

                            imageInfoStr += "SelectArea:0:SelectArea";
                        }
                        break;
                    case ImageAreaUC.AreaModeType.DropPNLMode:
                    case ImageAreaUC.AreaModeType.MultiMode:
                    case ImageAreaUC.AreaModeType.GigantMode:
                    default:
                        // Every other mode serialises all 64 areas with imageInfoToString and
                        // reports position as the selected area.
                        for (int imageAreaNo = 0; imageAreaNo < 64; imageAreaNo++)
                        {
                            imageInfoStr += imageInfoToString(imageAreaNo, this._areaInfo);
                        }
                        imageInfoStr += "AreaMode:";
                        imageInfoStr += ((int)this._areaMode).ToString();
                        imageInfoStr += ":AreaMode";

                        imageInfoStr += "SelectArea:";
                        imageInfoStr += position.ToString();
                        imageInfoStr += ":SelectArea";
                        break;
                }

                this.liveMainFormIP_resize();

                // プロセスのメモリマップを参照するのはミューテックスを取ってから
                WaitMutex(m_MutexMessage, -1);
                // 画像表示中に送信すると表示が止まらないので表示非表示を呼んでいる
                this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, (IntPtr)0);
                // Between image off and image on, all areas are stopped and the new layout is set.
                // All of this runs while m_MutexMessage is held, with an unbounded wait to acquire
                // it, and the mutex is released before the refresh.
                this.allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, (IntPtr)0);
                this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, imageInfoStr);
                this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, (IntPtr)0);
                ReleaseMutex(m_MutexMessage);
                // Popup messages are sent to the back for the refresh and brought to the front
                // again after it; then the area click handler runs for the new layout.
                popupMsgSendToBack();
                this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this._procNumber, (IntPtr)0);
                popupMsgBringToFront();
                this.imageArea_AreaClick();
            }

            // _selectArea follows position except in one-area mode, where the existing selected
            // area is kept.
            if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
            {
                this._selectArea = position;
            }

            // If one-display mode is checked, the one-area stroke switch is applied after the
            // assignment, as if mnuStrokesSwitch1 had been clicked.
            if (this.mnuOneDisplayMode.CheckState == CheckState.Checked)
            {
                this.mnuStrokesSwitch_Click(this.mnuStrokesSwitch1, null);
            }

            // With PlayContiniue set and playback active, PlayContinue resumes for equipmentId,
            // which is the chosen camera's ID for a HeimdallerVGateway. Otherwise the play state
            // becomes Live.
            if (this._playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
            {
                // 継続して再生するなら
                this.PlayContinue(equipmentId);
            }
            else
            {
                this._playState = ImageAreaUC.PlayStateType.Live;
            }

            popupMsgSendToBack();
            this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this._procNumber, (IntPtr)0);
            popupMsgBringToFront();

            // タイムラインデータを取得する
            this.StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1), this.TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

            // The timeline request above spans from one day before TLControl.DisplayDate to one
            // second before two days after it. For a display date at midnight of day D, that is
            // D-1 00:00:00 through D+1 23:59:59. The status timer is turned back on here if it was
            // stopped earlier.
            if (this.tmrStatus.Enabled == false)
            {
                this.tmrStatus.Enabled = true;
            }

            // The area click and area mode change handlers run again with the updated _selectArea
            // and _areaMode.
            this.imageArea_AreaClick();

            this.imageArea_AreaModeChange(this._areaMode);

            // 操作ログ
            foreach (KeyValuePair<int, List<int>> pair in operationLogCache)
            {
                // One OPE_LOG_EQUIP_CLICK_CAMERA_ICON entry is written per recorded camera, with
                // its equipment ID. Cameras skipped as FlashMovie, or left unprocessed after the
                // target areas ran out, are not logged.
                foreach (int camID in pair.Value)
                {
                    this.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", pair.Key, camID);
                }
            }

            // カメラ切り替え　映像演算終了を許可
            this._cu950ControllerEventManager.DisposeDataMode = false;
        }
    }
}
