/*
 * Handles the window messages that reach the live monitor form, so that other windows and
 * processes can drive its image area, menus and monitoring state. One switch on the message ID
 * covers each request; IDs built as WM_USER plus an offset often share a case with a direct form
 * ID. Most cases turn WParam and LParam into image area properties, menu check marks or form
 * fields. Several cases reply to a main window, which is looked up by title into the shared _hWnd
 * field, through _sendMessage, PostMessage or SendMessageString. Many requests act only in a
 * window whose image area currently shows the selection frame. After the switch, the message goes
 * on to the base form's WndProc.
 */
using C1.Win.C1FlexGrid;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.DBLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.MasterMng;
using Lorvolin.Bus.Asx.FW.RemoteAP;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.GuiLib.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib.GridFlex;
using Lorvolin.Bus.Asx.Gui.GuiLib.Manager;
using Lorvolin.Bus.Asx.Gui.GuiLib.Msg;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC;
using Lorvolin.Bus.Asx.Gui.MainAP.LiveMonitorUC;
using Lorvolin.Bus.Asx.Gui.MainAP.MainP.FishEyeControl;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.OperationLogManage;
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ライブ画面のメインフォーム
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region Protcted
        /// <summary>
        /// メインフォームのメッセージ
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // m.Msg is matched against standard Windows IDs, the form's own message constants and
            // WM_USER-based IDs. Where two case labels share one body, the direct ID and the
            // WM_USER-based ID are handled the same way.
            switch (m.Msg)
            {
                // フレーム停止メッセージ
                case (int)WindowsMesssageConst.WM_CLOSE:
                    // The log entry is written before any teardown, so the close is recorded even
                    // if stopping the areas throws.
                    APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainFormIP.WndProc(WM_CLOSE)");
                    // Stopping comes first, so the areas are no longer playing when their video
                    // resources are disposed on the next line.
                    uiaImageArea.StopAllArea();
                    // Disposal happens inside message handling, so it is finished before
                    // base.WndProc at the end carries out the normal close.
                    uiaImageArea.EvVideoDispose();
                    break;

                // コピーデータメッセージ
                case (int)WindowsMesssageConst.WM_COPYDATA:

                    // LParam points to a COPYDATASTRUCT owned by the sender and is only valid
                    // while this message is being handled. The payload is copied into a managed
                    // array before anything else uses it.
                    COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));

                    // The buffer is sized by cbData. A cbData of 0 gives an empty array, and then
                    // nothing is copied.
                    byte[] b = new byte[cds.cbData];
                    // Once the bytes are in the managed array, lpData is not read again, so the
                    // text no longer depends on the sender's memory.
                    Marshal.Copy(cds.lpData, b, 0, cds.cbData);
                    // The payload is decoded as ASCII, so any byte above 0x7F becomes '?'. A
                    // sender must encode its text in ASCII for it to arrive intact.
                    string szValue = Encoding.ASCII.GetString(b);

                    // For WM_COPYDATA, WParam is the sending window's handle. It is narrowed to
                    // int and passed with the decoded text to WndProcCopyData, which decides what
                    // the text means.
                    WndProcCopyData((int)m.WParam, szValue);
                    break;

                // PlayAreaメッセージ
                case WM_MAIN_P_AUDIO_AREA_STOP:
                    // Only an exact SIGNAL_TRUE turns the stop flag on. Any other WParam, not just
                    // SIGNAL_FALSE, stores SIGNAL_FALSE, so the property only receives one of
                    // these two values.
                    if ((int)m.WParam == SIGNAL_TRUE)
                    {
                        uiaImageArea.AudioAreaStop = SIGNAL_TRUE;
                    }
                    else
                    {
                        uiaImageArea.AudioAreaStop = SIGNAL_FALSE;
                    }
                    break;

                // メインフォーカスメッセージ
                case WM_MAIN_P_FOCUS_PROC:
                    // Only window index 0 takes focus, and it always selects position 0. All other
                    // windows drop their selection frame.
                    if (_LiveMonitorIPIdx == 0)
                    {
                        // フォーカス設定
                        uiaImageArea.SelectPositon = 0;
                        // The position is assigned before the frame is switched on, so the frame
                        // shows on area 0 and not on a position left over from earlier.
                        uiaImageArea.SelectFrame = true;
                    }
                    else
                    {
                        // With SelectFrame false, this window also ignores every later request in
                        // this switch that checks SelectFrame, such as still picture, print and
                        // the time queries, until the frame is set again.
                        uiaImageArea.SelectFrame = false;
                    }

                    break;

                // 画面退避メッセージ
                case WM_MAIN_P_WINDOW_BACK:
                    ((Control)uiaImageArea).Visible = false;
                    // The image area control is cast to Control to hide it. The form itself stays
                    // as it is, and only the area content is hidden until the recovery message.
                    break;

                // 画面復帰メッセージ
                case WM_MAIN_P_WINDOW_RECOVERY:
                    ((Control)uiaImageArea).Visible = true;
                    // A repaint is forced so the area does not show a stale image after it
                    // reappears.
                    Refresh();
                    break;

                // モード変更メッセージ
                case WM_MAIN_P_MODE_CHANGE3:
                // Both the form's own mode-change ID and WM_USER plus WMP_MAIN_P_MODE_CHANGE run
                // this block. In both, WParam is read as the group sequence number.
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_MODE_CHANGE:
                    APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainFormIP.mnuGroupToolStripMenuItem_Click()");
                    try
                    {
                        // The wait cursor is set first and the finally block resets it, so the
                        // cursor does not stay busy after an exception in the menu work.
                        this.Cursor = Cursors.WaitCursor;

                        // モードチェンジ

                        // メニューアイテム
                        GroupListMenuItem item = null;

                        // シーケンス実行／停止メニュー
                        mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString(LIV_MNU_SEQUENCESTOP);
                        // The start/stop item gets its stop wording but is disabled. In this
                        // method, only the sequence-change case sets Enabled back to true.
                        mnuSequenceStartStopToolStripMenuItem.Enabled = false;

                        // グループメニューのチェック解除
                        ClearsCheckingOfGroupMenu();

                        // シーケンスメニューのチェック解除
                        ClearsCheckingOfGroupSequence();

                        // Every drop-down item is cast to GroupListMenuItem. An item of another
                        // type in this list would throw InvalidCastException.
                        foreach (GroupListMenuItem it in mnuGroupChangToolStripMenuItem.DropDownItems)
                        {
                            // WParam carries the group number. If no item matches, all group items
                            // stay unchecked, because they were cleared just above.
                            if (it.GroupSeq == (int)m.WParam)
                            {
                                // The loop stops at the first match, so if two items share a
                                // GroupSeq, only the one earlier in the drop-down is checked.
                                item = it;
                                break;
                            }
                        }

                        // メニューアイテムがあったら
                        if (item != null)
                        {
                            // Because both menus were cleared before the search, this leaves at
                            // most one checked group item and no checked sequence item.
                            item.Checked = true;
                        }
                    }
                    catch
                    {
                        // The bare rethrow keeps the original stack trace. The finally block still
                        // restores the cursor on both success and failure.
                        throw;
                    }
                    finally
                    {
                        // Cursors.Default is assigned rather than the cursor that was there
                        // before, so whatever cursor was set earlier is not restored.
                        this.Cursor = Cursors.Default;
                    }
                    break;
                // シーケンス変更メッセージ
                case WM_MAIN_P_SEQUENCE_CHANGE3:
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_SEQUENCE_CHANGE:
                    APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainForm.mnuSequenceToolStripMenuItem_Click()");
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // モードチェンジ

                        // グループメニューのチェック解除
                        ClearsCheckingOfGroupMenu();

                        // シーケンスメニューのチェック解除
                        ClearsCheckingOfGroupSequence();

                        // メニューアイテム
                        SequenceListMenuItem item = null;

                        // Both the group and the sequence menus were cleared just above, so after
                        // this loop at most one sequence item is checked and no group item is.
                        foreach (SequenceListMenuItem it in mnuSequenceChangToolStripMenuItem.DropDownItems)
                        {
                            // WParam carries the sequence number. With no match, the previous
                            // _sequenceListMenuItem is kept and nothing is checked, but the
                            // sequence state and timer are still started.
                            if (it.SequenceSeq == (int)m.WParam)
                            {
                                item = it;
                                break;
                            }
                        }

                        // メニューアイテムがあったら
                        if (item != null)
                        {
                            item.Checked = true;
                            // シーケンスプログラムの識別用
                            _sequenceListMenuItem = item;
                        }

                        // 監視状態遷移を行うため代入
                        _monitaStateType = MonitaStateType.SequenceState;

                        // 監視画面で使用するシーケンス画像情報を取得し、ディクショナリに格納する
                        SetSeqImageInfoDictionary();

                        // シーケンス変更時に起動する処理
                        uiaImageArea.ClickScreenChanges = false;

                        // シーケンス実行／停止メニュー
                        mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString(LIV_MNU_SEQUENCESTOP);
                        // This is the only place in this method that re-enables the start/stop
                        // item. The text is reset to the stop wording because the chosen sequence
                        // is now set to run.
                        mnuSequenceStartStopToolStripMenuItem.Enabled = true;

                        // タイマー開始
                        tmrSequenceEnabled = true;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                    break;
                // シーケンス実行／停止メッセージ
                case WM_MAIN_P_SEQUENCE_START_STOP:
                    // The menu text always shows the opposite action. While stopped it offers
                    // resume, and while running it offers stop.
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 停止、0: 再開
                    {
                        // Pausing only disables the timer and changes the menu text.
                        // _monitaStateType and _sequenceListMenuItem are left unchanged, so a
                        // later resume continues the same sequence.
                        tmrSequenceEnabled = false;
                        mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString(LIV_MNU_SEQUENCERESUMPTION);
                    }
                    else
                    {
                        // Any WParam other than SIGNAL_TRUE is treated as a resume, including
                        // values other than SIGNAL_FALSE.
                        tmrSequenceEnabled = true;
                        mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString(LIV_MNU_SEQUENCESTOP);
                    }
                    break;

                // 付加情報1表示(メインフォーム表示用)変更メッセージ
                case WM_MAIN_P_INFO_GRP_CHANGE3:
                    // The flag is raised around the Checked change so the menu's change handler
                    // can tell the update came from the parent and does not echo it back. It must
                    // be cleared again on every path, as done below.
                    m_parentMessage = true;
                    // SIGNAL_TRUE checks the group information item, and any other value unchecks
                    // it.
                    if ((int)m.WParam == SIGNAL_TRUE)
                    {
                        mnuInfomationGroupToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        mnuInfomationGroupToolStripMenuItem.Checked = false;
                    }
                    m_parentMessage = false;
                    break;

                // 付加情報2表示(メインフォーム表示用)変更メッセージ
                case WM_MAIN_P_INFO_CAM_CHANGE3:
                    // This uses the same guard as the group information case. Here the image
                    // area's ImageInformation is set together with the check mark, so the display
                    // and the menu agree.
                    m_parentMessage = true;
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 有効、0: 無効
                    {
                        uiaImageArea.ImageInformation = true;
                        mnuInfomationCameraToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        uiaImageArea.ImageInformation = false;
                        mnuInfomationCameraToolStripMenuItem.Checked = false;
                    }
                    m_parentMessage = false;
                    break;

                // 付加情報2表示(子プロセス表示用)変更メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_INFO_CAM_CHANGE2:
                    // This WM_USER variant makes the same two updates but does not raise
                    // m_parentMessage around them, so the flag stays false while Checked changes.
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 有効、0: 無効
                    {
                        uiaImageArea.ImageInformation = true;
                        mnuInfomationCameraToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        uiaImageArea.ImageInformation = false;
                        mnuInfomationCameraToolStripMenuItem.Checked = false;
                    }
                    break;

                // AVMD検知枠表示変更メッセージ
                case WM_MAIN_P_AVMDFRAME_CHECK3:
                    // This flag brackets the menu updates so the AVMD menu handlers know the
                    // change came from a message. WParam 1 and 2 select the two frame types, and
                    // any other value hides the frame.
                    _firstAvmdFrame = true;
                    // SIGNAL_TRUE shows the first frame type and ticks mnuAvmdFrame. The two menu
                    // items are set as a pair in every branch, so at most one of them ends up
                    // checked.
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 表示、0: 非表示
                    {
                        uiaImageArea.AvmdFrameValid = SIGNAL_TRUE;
                        mnuAvmdFrame.Checked = true;
                        mnuAvmdFrame2.Checked = false;
                    }
                    else if ((int)m.WParam == SIGNAL_TRUE_2)// 2: 表示、0: 非表示
                    {
                        // SIGNAL_TRUE_2 selects the second frame type and moves the check to
                        // mnuAvmdFrame2.
                        uiaImageArea.AvmdFrameValid = SIGNAL_TRUE_2;
                        mnuAvmdFrame.Checked = false;
                        mnuAvmdFrame2.Checked = true;
                    }
                    else
                    {
                        // Any other WParam, for example 3 or a negative value, hides the frame and
                        // unchecks both items.
                        uiaImageArea.AvmdFrameValid = SIGNAL_FALSE;
                        mnuAvmdFrame.Checked = false;
                        mnuAvmdFrame2.Checked = false;
                    }
                    // The flag is cleared only after both menu items are set, so neither handler
                    // sees a half-updated pair.
                    _firstAvmdFrame = false;
                    break;

                // AVMD追跡線表示変更メッセージ
                case WM_MAIN_P_AVMDTRACELINE_CHECK3:
                    // Only the menu check changes here. Unlike the WM_USER trace-line message
                    // further down, this case does not touch TraceLineValid on the image area.
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 表示、0: 非表示
                    {
                        mnuAvmdTraceLine.Checked = true;
                    }
                    else
                    {
                        mnuAvmdTraceLine.Checked = false;
                    }
                    break;

                // 顔検出枠表示変更メッセージ
                case WM_MONI_P_FACE_FRAME_CHECK:
                    // This case also only moves the mnuFaceFrame check. The WM_USER face-frame
                    // message further down is the one that changes the image area's frame
                    // validity.
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 表示、0: 非表示
                    {
                        mnuFaceFrame.Checked = true;
                    }
                    else
                    {
                        mnuFaceFrame.Checked = false;
                    }
                    break;

                // アラーム画像解除メッセージ
                case WM_MAIN_P_ALARM_CANCEL3:
                    APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainFormIP.mnuAlarmModeCancelToolStripMenuItem_Click()");

                    // WParam SIGNAL_FALSE returns to the idle state, and any other value returns
                    // to group state.
                    if ((int)m.WParam == SIGNAL_FALSE)
                    {
                        // ChangeMonitaState carries out the state transition. This case only picks
                        // the target state from WParam.
                        ChangeMonitaState(MonitaStateType.NothingState);
                    }
                    else
                    {
                        ChangeMonitaState(MonitaStateType.GroupState);
                    }
                    break;

                // 全画面変更メッセージ
                case WM_MAIN_P_FULL_SCREEN_CHANGE3:
                    APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainFormIP.mnuAllScreenToolStripMenuItem_CheckStateChanged()");
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 全画面、0: 通常
                    {
                        // Only the check mark is set here. No SelectFrame, Sequence or
                        // _fullScreenMode change happens in this case, unlike the
                        // WMP_MAIN_P_FULL_SCREEN_MODE message further down.
                        mnuAllScreenToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        mnuAllScreenToolStripMenuItem.Checked = false;
                    }
                    break;

                // 画面クリアメッセージ
                case WM_MAIN_P_AREA_CLEAR3:
                    APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainFormIP.mnuGroupToolStripMenuItem_Click()");
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // 画像クリア

                        // シーケンス実行／停止メニュー
                        mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString(LIV_MNU_SEQUENCESTOP);
                        mnuSequenceStartStopToolStripMenuItem.Enabled = false;

                        // グループメニューのチェック解除
                        ClearsCheckingOfGroupMenu();

                        // シーケンスメニューのチェック解除
                        ClearsCheckingOfGroupSequence();

                        // The areas are cleared only after the start/stop item is reset and both
                        // menus are unchecked, so the menus never show a selection for areas that
                        // are already gone.
                        uiaImageArea.Clear();
                        // 監視画面からカメラが存在しない場合のメッセージを除去する用
                        Refresh();
                        // In this method, only a WM_MAIN_P_CAMERA_EXISTS message with WParam 1
                        // sets cameraExists back to true.
                        cameraExists = false;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                    break;

                // 画面全面クリアメッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_FULL_AREA_CLEAR:
                    // This full clear differs from the area clear above in one way: it does not
                    // call ClearsCheckingOfGroupMenu or ClearsCheckingOfGroupSequence, so the
                    // current group and sequence check marks stay.
                    APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainFormIP.mnuGroupToolStripMenuItem_Click()");
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // 画像クリア
                        // シーケンス実行／停止メニュー
                        mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString(LIV_MNU_SEQUENCESTOP);
                        mnuSequenceStartStopToolStripMenuItem.Enabled = false;

                        uiaImageArea.Clear();
                        // 監視画面からカメラが存在しない場合のメッセージを除去する用
                        Refresh();
                        cameraExists = false;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                    break;

                // カメラ存在メッセージ
                case WM_MAIN_P_CAMERA_EXISTS:
                    // This compares with literal 1, not SIGNAL_TRUE. Any other value marks the
                    // camera as absent.
                    if ((int)m.WParam == 1)
                    {
                        cameraExists = true;
                    }
                    else
                    {
                        cameraExists = false;
                    }
                    break;
                // シーケンス変更先に戻るメッセージ
                case WM_MAIN_P_SEQUENCE_CHANGE_BACK:
                    // This uses the same mapping as the alarm cancel case: SIGNAL_FALSE goes to
                    // the idle state and any other value goes to group state.
                    if ((int)m.WParam == SIGNAL_FALSE)
                    {
                        ChangeMonitaState(MonitaStateType.NothingState);
                    }
                    else
                    {
                        ChangeMonitaState(MonitaStateType.GroupState);
                    }
                    break;

                // 静止画表示メッセージ
                case WM_MAIN_P_STILL_PICTURE:
                    // Without the selection frame, the request is only logged, so only a window
                    // holding the frame produces a still picture. WParam is stored in
                    // _imageSaveType before the timer starts because the timer handler runs later,
                    // when this message's parameters are gone.
                    if (uiaImageArea.SelectFrame)
                    {
                        // 画像保存種別設定
                        _imageSaveType = (int)m.WParam;

                        // 静止画表示イベント
                        msgTimerstillPicture.Interval = WMP_MAIN_P_VISIBILITY_ENHANCEMENT;
                        // The still picture is taken from a timer instead of inline, so the work
                        // runs after this message returns. The sender waiting on SendMessage is
                        // not held up by it. Only the window holding the selection frame acts.
                        msgTimerstillPicture.Start();
                        APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainFormIP.WM_MAIN_P_STILL_PICTURE(TRUE)");
                    }
                    else
                    {
                        APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainFormIP.WM_MAIN_P_STILL_PICTURE(FALSE)");
                    }
                    break;

                // 印刷要求メッセージ
                case WM_MAIN_P_PRINT_1:
                    // Printing follows the still-picture pattern. Only the window with the
                    // selection frame starts msgTimerPrint, and the print work runs on the timer
                    // tick after this message returns. No log line is written in either branch.
                    if (uiaImageArea.SelectFrame)
                    {
                        // 印刷タイマーを開始
                        msgTimerPrint.Interval = WMP_MAIN_P_VISIBILITY_ENHANCEMENT;
                        msgTimerPrint.Start();
                    }
                    break;

                // LOCK-ON 動作要求メッセージ
                case WM_MAIN_P_CAM_POSI_ON:
                    // LockOn takes no parameters, so WParam and LParam are ignored for this
                    // message, and it runs whether or not the selection frame is shown.
                    LockOn();
                    break;

                // PANTILTリセット要求のメッセージ
                case WM_MAIN_P_PANTILT_RESET:
                    // PanTiltリセット時にローラーや字幕の残像が残る問題への対策として
                    // カメラの機種に関わらずライブを一旦停止させる
                    uiaImageArea.ASR500PanTiltReset();

                    // The reset call above runs in every window, but only the window with the
                    // selection frame restarts its single live view and recounts the fisheye
                    // controls.
                    if (uiaImageArea.SelectFrame)
                    {
                        // The struct local is declared without new, and C# requires each of its
                        // fields to be assigned before the whole value is passed on, so every
                        // field is set below.
                        ImageAreaUC.ImageInfo areaInfo;
                        // A zeroed, empty ImageInfo is passed so the single-live area is restarted
                        // with no camera assigned.
                        areaInfo.equipmentID = ZERO;
                        areaInfo.equipmentName = STRING_EMPTY;
                        areaInfo.equipmentType = ZERO;
                        areaInfo.cameraID = ZERO;
                        areaInfo.cameraCH = ZERO;
                        areaInfo.cameraName = STRING_EMPTY;
                        areaInfo.type = STRING_EMPTY;
                        areaInfo.iconType = STRING_EMPTY;
                        areaInfo.additionImageInfo.alarmMessage = STRING_EMPTY;
                        areaInfo.getTarget = ZERO;
                        areaInfo.isLive = false;

                        // StartLiveSingularImage receives the empty description first. PlayState
                        // is set to Live only after that call returns.
                        uiaImageArea.StartLiveSingularImage(areaInfo);
                        uiaImageArea.PlayState = PlayStateType.Live;

                        //魚眼コントロールの表示数を取得
                        _fishEyeFormCloseCount = CheckDisplayFishEye(ZERO);
                    }
                    break;

                // カレントエリア前面表示
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_CURRENT_AREA_DISPLAY:
                    // Two checks must both pass before the face frames are touched: the
                    // face-detection licence option must be in the option list, and the
                    // face-operation command category must be allowed. If either fails, the code
                    // goes straight to making the area visible.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACE_DETECT) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
                    {
                        // Index 10 is the IVS monitor. When face detection is not running, only
                        // the face frames are cleared.
                        if ((_LiveMonitorIdx == 10) && (!uiaImageArea.FaceDetectStartFlg)) //IVSモニター時
                        {
                            // 顔枠の消去のみ行う
                            uiaImageArea.ClearFaceFrame();
                        }
                    }

                    ((Control)uiaImageArea).Visible = true;
                    // The area is made visible in every window, but only the window with the
                    // selection frame is raised and then hands the foreground back to the main
                    // window.
                    if (uiaImageArea.SelectFrame)
                    {
                        // The window is raised to the top of the Z order without moving or
                        // resizing. The main window is then given the foreground so the keyboard
                        // focus stays there.
                        SetWindowPos(Handle, HWND_TOP, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
                        this.Refresh();
                        // The main window is looked up by its title on each request. _hWnd is a
                        // shared field, so every case that calls FindWindow overwrites it.
                        _hWnd = FindWindow(null, _mainFromName);
                        // A zero handle means no window with that title was found, and then the
                        // foreground switch is skipped.
                        if (_hWnd != 0)
                        {
                            SetForegroundWindow((IntPtr)_hWnd);
                        }
                    }
                    break;
                // グループ変更前検索メッセージ
                case WM_MAIN_P_G_GROUP_CHANGE3:
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_C_G_GROUP_CHANGE:
                    // Only the window with the selection frame replies. In other windows this case
                    // falls through to break without sending anything.
                    if (uiaImageArea.SelectFrame)
                    {
                        _hWnd = FindWindow(null, _mainFromName);
                        if (_hWnd == 0)
                        {
                            // Returning here also skips base.WndProc for this message. When the
                            // main window cannot be found, the request is dropped without a reply.
                            return;
                        }

                        // WParam carries _LiveMonitorIPIdx and LParam carries the selected
                        // position in this window's own layout numbering. Unlike the
                        // image-interface reply, the position is not converted to full-area
                        // numbering here.
                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SELECT_POS, _LiveMonitorIPIdx,
                        (IntPtr)uiaImageArea.SelectPositon);
                    }
                    break;

                // 再生画像（ファイル）情報取得メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_IMAGE_INTERFACE:
                    AreaInfo[] imageInfo = new ImageAreaUC.AreaInfo[uiaImageArea.ImageCount];
                    imageInfo = uiaImageArea.AreaImageData;
                    // strPlayInfo starts empty. For a window index or area mode with no branch
                    // below, it stays empty and only the SelectArea suffix is sent.
                    string strPlayInfo = STRING_EMPTY;

                    // Each branch adds one entry per area in the layout, so each loop bound is the
                    // area count minus one. For example, Divide22 covers i = 0..3, 4 areas, and
                    // Divide444 covers 0..15, 16 areas. A mode with no branch adds nothing.
                    switch (_LiveMonitorIPIdx)
                    {
                        // IP監視0
                        case WMI_MAIN_P_WINDOW_ID0:
                            // Window ID0 switches on the group area mode, while the other windows
                            // switch on the current area mode of the image area.
                            switch (_groupAreaMode)
                            {
                                // These five modes reach a bare break, so window ID0 adds no area
                                // entries for them.
                                case ImageAreaUC.AreaModeType.AutoPatrol4:
                                case ImageAreaUC.AreaModeType.AutoEnd:
                                case ImageAreaUC.AreaModeType.LumiDownNormal:
                                case ImageAreaUC.AreaModeType.LumiNormal:
                                case ImageAreaUC.AreaModeType.LumiUpNormal:
                                    break;

                                // グループ単画
                                case ImageAreaUC.AreaModeType.Full:
                                    // The Full layout has one area, so only index 0 is described.
                                    // imageInfoToString receives the image area's current
                                    // AreaMode, the index and the whole array.
                                    strPlayInfo = imageInfoToString(uiaImageArea.AreaMode, 0, imageInfo);
                                    break;

                                // グループ２分割
                                case ImageAreaUC.AreaModeType.Divide22:
                                    for (int i = 0; i <= 3; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;

                                // グループ３分割
                                case ImageAreaUC.AreaModeType.Divide321:
                                case ImageAreaUC.AreaModeType.Divide322:
                                    // Both three-way layouts describe six areas, i = 0..5.
                                    for (int i = 0; i <= 5; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;

                                // グループ４分割
                                case ImageAreaUC.AreaModeType.Divide333:
                                    // Divide333 describes nine areas, i = 0..8.
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;

                                // シーケンス
                                case ImageAreaUC.AreaModeType.Divide444:
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // Divide444_2 takes nine entries on window ID0. On windows ID1 and
                                // ID2 the same mode takes six entries, i = 0..5, and on ID3 it
                                // takes four, i = 0..3.
                                case ImageAreaUC.AreaModeType.Divide444_2:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;

                                // AutoPatrol takes nine entries, i = 0..8, on each of the four
                                // window indexes.
                                case ImageAreaUC.AreaModeType.AutoPatrol:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // オートパトロールモード(2)
                                case ImageAreaUC.AreaModeType.AutoPatrol2:
                                    // AutoPatrol2 takes sixteen entries here. On windows ID1 and
                                    // ID2 it takes twelve, i = 0..11, and on ID3 it takes nine, i
                                    // = 0..8.
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // オートパトロールモード(3)
                                case ImageAreaUC.AreaModeType.AutoPatrol3:
                                    // AutoPatrol3 takes sixteen entries, i = 0..15, on all four
                                    // window indexes.
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // 明るさ制御モード・プリセットモード
                                case ImageAreaUC.AreaModeType.LumiEnd:
                                case ImageAreaUC.AreaModeType.Preset:
                                    // LumiEnd and Preset take three entries on window ID0. Preset
                                    // on windows ID1 to ID3 falls into the empty group and
                                    // produces none.
                                    for (int i = 0; i <= 2; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // プリセット設定
                                case ImageAreaUC.AreaModeType.PresetSave:
                                    // PresetSave takes seven entries, i = 0..6. It has no branch
                                    // for windows ID1 to ID3, so there it adds nothing.
                                    for (int i = 0; i <= 6; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // 補助制御(OPEN)
                                case ImageAreaUC.AreaModeType.AuxOpen:
                                    // AuxOpen takes ten entries and AuxClose below takes thirteen.
                                    // Both exist only for window ID0.
                                    for (int i = 0; i <= 9; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;

                                // 補助制御(CLOSE)
                                case ImageAreaUC.AreaModeType.AuxClose:
                                    for (int i = 0; i <= 12; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                            }
                            break;

                        // IP監視1
                        case WMI_MAIN_P_WINDOW_ID1:
                            // Windows ID1 to ID3 switch on the image area's own AreaMode. The
                            // simple layouts from Full to Preset, including Divide555, set an
                            // empty string, so these windows report no area entries for them.
                            switch (uiaImageArea.AreaMode)
                            {
                                case ImageAreaUC.AreaModeType.Full:
                                case ImageAreaUC.AreaModeType.Divide22:
                                case ImageAreaUC.AreaModeType.Divide321:
                                case ImageAreaUC.AreaModeType.Divide322:
                                case ImageAreaUC.AreaModeType.Divide333:
                                case ImageAreaUC.AreaModeType.Divide444:
                                case ImageAreaUC.AreaModeType.Divide555:
                                case ImageAreaUC.AreaModeType.Preset:
                                    strPlayInfo = STRING_EMPTY;
                                    break;
                                // 16分割
                                case ImageAreaUC.AreaModeType.Divide444_2:
                                    for (int i = 0; i <= 5; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // オートパトロールモード
                                case ImageAreaUC.AreaModeType.AutoPatrol:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // オートパトロールモード(2)
                                case ImageAreaUC.AreaModeType.AutoPatrol2:
                                    for (int i = 0; i <= 11; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // オートパトロールモード(3)
                                case ImageAreaUC.AreaModeType.AutoPatrol3:
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;

                            }
                            break;


                        // IP監視2
                        case WMI_MAIN_P_WINDOW_ID2:
                            // Window ID2 uses the same entry counts as window ID1, mode for mode.
                            switch (uiaImageArea.AreaMode)
                            {
                                case ImageAreaUC.AreaModeType.Full:
                                case ImageAreaUC.AreaModeType.Divide22:
                                case ImageAreaUC.AreaModeType.Divide321:
                                case ImageAreaUC.AreaModeType.Divide322:
                                case ImageAreaUC.AreaModeType.Divide333:
                                case ImageAreaUC.AreaModeType.Divide444:
                                case ImageAreaUC.AreaModeType.Divide555:
                                case ImageAreaUC.AreaModeType.Preset:
                                    strPlayInfo = STRING_EMPTY;
                                    break;
                                // 16分割
                                case ImageAreaUC.AreaModeType.Divide444_2:
                                    for (int i = 0; i <= 5; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // オートパトロールモード
                                case ImageAreaUC.AreaModeType.AutoPatrol:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // オートパトロールモード(2)
                                case ImageAreaUC.AreaModeType.AutoPatrol2:
                                    for (int i = 0; i <= 11; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // オートパトロールモード(3)
                                case ImageAreaUC.AreaModeType.AutoPatrol3:
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;

                            }
                            break;

                        // IP監視3
                        case WMI_MAIN_P_WINDOW_ID3:
                            // Window ID3 differs from ID1 and ID2 in only two modes: Divide444_2
                            // takes four entries and AutoPatrol2 takes nine.
                            switch (uiaImageArea.AreaMode)
                            {
                                case ImageAreaUC.AreaModeType.Full:
                                case ImageAreaUC.AreaModeType.Divide22:
                                case ImageAreaUC.AreaModeType.Divide321:
                                case ImageAreaUC.AreaModeType.Divide322:
                                case ImageAreaUC.AreaModeType.Divide333:
                                case ImageAreaUC.AreaModeType.Divide444:
                                case ImageAreaUC.AreaModeType.Divide555:
                                case ImageAreaUC.AreaModeType.Preset:
                                    strPlayInfo = STRING_EMPTY;
                                    break;
                                // 16分割
                                case ImageAreaUC.AreaModeType.Divide444_2:
                                    for (int i = 0; i <= 3; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i, imageInfo);
                                    }
                                    break;
                                // オートパトロールモード
                                case ImageAreaUC.AreaModeType.AutoPatrol:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // オートパトロールモード(2)
                                case ImageAreaUC.AreaModeType.AutoPatrol2:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                                // オートパトロールモード(3)
                                case ImageAreaUC.AreaModeType.AutoPatrol3:
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strPlayInfo = strPlayInfo + imageInfoToString(uiaImageArea.AreaMode, i , imageInfo);
                                    }
                                    break;
                            }
                            break;
                    }
                    // The reply is the area entries followed by "SelectArea:n:SelectArea". Here n
                    // is the selected position converted to full-layout numbering, or -1 when this
                    // window has no selection frame.
                    strPlayInfo = strPlayInfo + "SelectArea:";
                    // 選択枠位置
                    if (uiaImageArea.SelectFrame)
                    {
                        bool boolLayoutChild9;
                        // AreaModeでの設定であることに注意
                        int[] wInt = null;
                        // The selected position is in this window's child layout. It is converted
                        // to the full-area number the receiver expects, and the two out values are
                        // not used.
                        strPlayInfo = strPlayInfo + (childLayoutNoToFullAreaNo(uiaImageArea.AreaMode,
                                      uiaImageArea.SelectPositon, out wInt, out boolLayoutChild9))
                                    .ToString("d");
                    }
                    else
                    {
                        // Without the frame, -1 is written as text, so an integer always sits
                        // between the two SelectArea markers.
                        strPlayInfo = strPlayInfo + "-1";
                    }

                    // If childLayoutNoToFullAreaNo returns 6, the tail reads
                    // SelectArea:6:SelectArea. A window without the frame ends with
                    // SelectArea:-1:SelectArea.
                    strPlayInfo = strPlayInfo + ":SelectArea";

                    // 選択画面へ送出
                    SendMessageString(4, strPlayInfo);

                    break;

                // リプレイメッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_REPLAYCONTROL:
                    // Windows other than index 0 only act on WParam 5, which stops all areas.
                    // Every other replay command is ignored there.
                    if (_LiveMonitorIPIdx != 0)
                    {
                        // IP監視以外の場合、リプレイを停止
                        if ((int)m.WParam == 5)
                        {
                            // This stop does not check SelectFrame, so every non-zero window that
                            // receives WParam 5 stops all of its areas.
                            uiaImageArea.StopAllArea();
                        }
                    }
                    else
                    {
                        // 顔検出タブのみ、解析枠のクリア処理
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACE_DETECT) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
                        {
                            // This repeats the check in the current-area-display case. On index
                            // 10, when detection is not running, leftover face frames are cleared
                            // before any replay command is applied.
                            if ((_LiveMonitorIdx == 10) && (!uiaImageArea.FaceDetectStartFlg))//IVSモニター時
                            {
                                // 顔枠の消去のみ行う
                                uiaImageArea.ClearFaceFrame();
                            }
                        }
                        // WParam selects the replay command. Jump and speed commands take their
                        // amount from LParam.
                        switch ((int)m.WParam)
                        {
                            // Each replay command maps one WParam value to one image area call. A
                            // WParam with no case does nothing beyond the face-frame step above.
                            case WMP_MAIN_C_REPLAY_LAST:
                                uiaImageArea.GoToLast();
                                break;

                            case WMP_MAIN_C_REPLAY_FAST_BACK:
                                uiaImageArea.BackFastPlay();
                                break;

                            case WMP_MAIN_C_REPLAY_SKIP_BACK:
                                uiaImageArea.BackSkip();
                                break;

                            case WMP_MAIN_C_REPLAY_BACK:
                                uiaImageArea.BackPlay();
                                break;

                            case WMP_MAIN_C_REPLAY_PLAY:
                                uiaImageArea.StartPlay();
                                break;

                            case WMP_MAIN_C_REPLAY_READ:
                                uiaImageArea.Skip();
                                break;

                            case WMP_MAIN_C_REPLAY_FAST_FORWARD:
                                uiaImageArea.FastPlay();
                                break;

                            case WMP_MAIN_C_REPLAY_BACK_JUMP:
                                // LParam is an index into the jump-interval choices, converted to
                                // a time span here.
                                uiaImageArea.BackJump(ChangesCboJumpIntervalTextIntoTime((int)m.LParam));
                                break;

                            case WMP_MAIN_C_REPLAY_FRAME_BACK:
                                // After stepping one frame back, index 10 runs face detection on
                                // the new frame, but only if the licence option and the permission
                                // are both present.
                                uiaImageArea.BackFramePlay();
                                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACE_DETECT) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
                                {
                                    if (_LiveMonitorIdx == 10)//IVSモニター時
                                    {
                                        {
                                            uiaImageArea.FaceDetect();
                                        }
                                    }
                                }
                                break;

                            case WMP_MAIN_C_REPLAY_PAUSE:
                                // 直前の状態が pausing の場合は FaceDetect を実行しない
                                bool isPlayStatusPausing = uiaImageArea.CheckPlayStatusPausing(uiaImageArea.SelectAreaInfo.equipmentID);
                                // The paused status was read before Pause is called, so it
                                // reflects the state before this command. Face detection then runs
                                // only when the area was not already paused, so a repeated pause
                                // does not detect again.
                                uiaImageArea.Pause();
                                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACE_DETECT) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
                                {
                                    if ((_LiveMonitorIdx == 10) && (isPlayStatusPausing == false))//IVSモニター時
                                    {
                                        uiaImageArea.FaceDetect();
                                    }
                                }
                                break;

                            case WMP_MAIN_C_REPLAY_STOP:
                                uiaImageArea.StopPlay();
                                break;

                            case WMP_MAIN_C_REPLAY_FRAME_FORWARD:
                                // Frame forward mirrors frame back: the step first, then face
                                // detection on index 10, with no check of the pause status.
                                uiaImageArea.FramePlay();
                                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACE_DETECT) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
                                {
                                    if (_LiveMonitorIdx == 10)//IVSモニター時
                                    {
                                        uiaImageArea.FaceDetect();
                                    }
                                }
                                break;

                            case WMP_MAIN_C_REPLAY_FORWARD_JUMP:
                                // The forward jump uses the same LParam-to-time conversion as the
                                // backward jump, so one index gives the same distance in either
                                // direction.
                                uiaImageArea.Jump(ChangesCboJumpIntervalTextIntoTime((int)m.LParam));
                                break;

                            case WMP_MAIN_C_REPLAY_SPEEDUP_FORWARD:
                                // For speed changes, LParam is passed through as an int without
                                // conversion, unlike the jump commands.
                                uiaImageArea.SpeedupUpdateInterval((int)m.LParam);
                                break;

                            case WMP_MAIN_C_REPLAY_SPEEDDOWN_BACK:
                                uiaImageArea.SpeedDownUpdateInterval((int)m.LParam);
                                break;

                            case WMP_MAIN_C_REPLAY_EXPORT_START:
                                // Export start and stop map directly to the image area's recording
                                // calls and use no parameters.
                                uiaImageArea.RecordingStart();
                                break;

                            case WMP_MAIN_C_REPLAY_EXPORT_STOP:
                                uiaImageArea.RecordingStop();
                                break;
                        }
                    }
                    break;

                // カメラ名・設置場所問い合わせメッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_GET_CAMERA_TEXT:
                    // Only the window with the selection frame answers. Otherwise no reply is sent
                    // at all.
                    if (uiaImageArea.SelectFrame)
                    {
                        string cameraText = null;
                        // GetSelectAreaCameraText fills cameraText through ref and returns a
                        // result code, which is sent even when the text stays null.
                        TextRet tRet = uiaImageArea.GetSelectAreaCameraText(ref cameraText);
                        // The reply is the numeric result code, a comma, then the camera text.
                        string SendMsg = ((int)tRet).ToString("d");
                        SendMsg += COMMA;
                        // Appending a null string adds nothing, so a failed lookup sends just the
                        // code followed by COMMA.
                        SendMsg += cameraText;
                        SendMessageString(WMP_MAIN_C_GET_CAMERA_TEXT, SendMsg);
                    }
                    break;

                // ボリューム調整
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_VOLUME:
                    // WParam is handed to AdjustedVolume, a method call, whereas the volume-set
                    // message below assigns the Volume property.
                    uiaImageArea.AdjustedVolume((int)m.WParam);
                    break;

                // ミュートメッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_AUDIO_AMPLIFICATION_AREA_MUTE:
                    // WParam is passed on unchanged as the mute value.
                    uiaImageArea.Mute = (int)m.WParam;
                    break;

                // ボリューム設定メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_VOLUME_SET:
                    // WParam is passed on unchanged as the volume value.
                    uiaImageArea.Volume = (int)m.WParam;
                    break;

                // コントロールパネルDL表示フラグメッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_CONTROLPANEL_DL:
                    // Any WParam other than SIGNAL_TRUE clears the download-form flag.
                    if ((int)m.WParam == SIGNAL_TRUE)
                    {
                        _flgDownloadForm = true;
                    }
                    else
                    {
                        _flgDownloadForm = false;
                    }
                    // WParam drives the download-form flag and LParam drives the control-panel
                    // check, each 1 for on.
                    if ((int)m.LParam == SIGNAL_TRUE)
                    {
                        _mnuControlPanelChecked = true;
                    }
                    else
                    {
                        _mnuControlPanelChecked = false;
                    }
                    break;
                // カメラ日時取得
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_GET_CAMERA_DATE_TIME:
                    if (uiaImageArea.SelectFrame)
                    {
                        AsDateTime dt = uiaImageArea.SelectAreaTime;

                        // strPlayInfo here is the variable declared in the image-interface case.
                        // All switch sections share one scope, and it is assigned afresh before it
                        // is used here.
                        if (dt != null)
                        {
                            // The reply is comma-separated GMT year, month, day, hour, minute,
                            // second and millisecond, then the time zone, then 1 or 0 for summer
                            // time.
                            strPlayInfo = dt.Gmt.Year.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Month.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Day.ToString("d");
                            strPlayInfo += COMMA;
                            // The "d" format adds no leading zeros, so an hour of 9 and a minute
                            // of 5 are written as 9 and 5, not 09 and 05. The receiver has to
                            // split on COMMA rather than count characters.
                            strPlayInfo += dt.Gmt.Hour.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Minute.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Second.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Millisecond.ToString("d");
                            strPlayInfo += COMMA;
                            // TimeZone is written with the "d" format, which gives its integer
                            // value.
                            strPlayInfo += dt.TimeZone.ToString("d");
                            strPlayInfo += COMMA;

                            // The summer-time flag is sent as the SIGNAL_TRUE or SIGNAL_FALSE
                            // number, not as text.
                            if (dt.Summertime)
                            {
                                strPlayInfo += SIGNAL_TRUE;
                            }
                            else
                            {
                                strPlayInfo += SIGNAL_FALSE;
                            }

                            SendMessageString(WMP_MAIN_C_GET_CAM_DATE_TIME, strPlayInfo);
                        }
                        else
                        {
                            // With no time available, the literal "null" is sent so the requester
                            // still receives a reply.
                            strPlayInfo = "null";
                            SendMessageString(WMP_MAIN_C_GET_CAM_DATE_TIME, strPlayInfo);
                        }
                    }
                    break;
                // プレイヤー日時取得
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_GET_PLAYTIME3:
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_GET_PLAYTIME:
                    if (uiaImageArea.SelectFrame)
                    {
                        // Playtime is read instead of SelectAreaTime. Apart from that, the reply
                        // uses the same field layout as the camera time.
                        AsDateTime dt = uiaImageArea.Playtime;

                        // Unlike the camera time query, no reply is sent when the play time is
                        // null. The requester gets nothing.
                        if (dt != null)
                        {
                            strPlayInfo = dt.Gmt.Year.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Month.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Day.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Hour.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Minute.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Second.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.Gmt.Millisecond.ToString("d");
                            strPlayInfo += COMMA;
                            strPlayInfo += dt.TimeZone.ToString("d");
                            strPlayInfo += COMMA;

                            if (dt.Summertime)
                            {
                                strPlayInfo += SIGNAL_TRUE;
                            }
                            else
                            {
                                strPlayInfo += SIGNAL_FALSE;
                            }
                            // 取得した時間を送信
                            SendMessageString(WMP_MAIN_C_GET_PLAYTIME, strPlayInfo);
                        }
                    }
                    break;

                // アラーム画像解除メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_ALARM_RESET:
                    // Like the other selection requests, this reset only acts in a window holding
                    // the selection frame and affects only the selected area.
                    if (uiaImageArea.SelectFrame)
                    {
                        // 選択枠にあるカメラのアラーム、エラーを解除する
                        uiaImageArea.AlarmResetSelectArea();
                    }
                    break;

                // エラー画像解除メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_ERROR_RESET:
                    if (uiaImageArea.SelectFrame)
                    {
                        // 選択枠にあるカメラのエラーを解除する
                        uiaImageArea.ErrorResetSelectArea();
                    }
                    break;

                // 手動アラーム実行メッセージ
                case WM_MAIN_P_MANUALALARM_EXEC3:
                    // 選択枠にある画像情報をもとに手動アラームを実行する
                    if (uiaImageArea.SelectFrame)
                    {
                        uiaImageArea.ManualAlarmSelectArea();
                    }
                    break;

                // SDバックアップ状態問い合わせメッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_SD_BACKUP_STATUS:
                    if (uiaImageArea.SelectFrame)
                    {
                        // WParam 0 starts an SD backup for the selected area, 1 queries its
                        // status, and other values are ignored.
                        if ((int)m.WParam == 0)
                        {
                            // The selected position is passed in this window's own layout
                            // numbering, with no conversion to full-area numbers.
                            uiaImageArea.SdBackup(uiaImageArea.SelectPositon);
                        }
                        else if ((int)m.WParam == 1)
                        {
                            uiaImageArea.HasQuerySdBackup(uiaImageArea.SelectPositon);
                        }
                    }
                    break;

                // FISHEYE受信停止要求メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_STOP_RECEIVE:
                    // WParam 0 stops receiving and 1 restarts it. Other values are ignored.
                    if ((int)m.WParam == 0)
                    {
                        // The fisheye receive and send requests act on the whole image area and do
                        // not check SelectFrame.
                        uiaImageArea.StopReceive();
                    }
                    else if ((int)m.WParam == 1)
                    {
                        uiaImageArea.StartReceive();
                    }
                    break;
          
                // FISHEYE送信停止要求メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_STOP_SEND:
                    // WParam 0 stops sending and 1 restarts it. Other values are ignored.
                    if ((int)m.WParam == 0)
                    {
                        uiaImageArea.StopSend();
                    }
                    else if ((int)m.WParam == 1)
                    {
                        uiaImageArea.StartSend();
                    }
                    break;
                // 色温度再開
                case WM_MAIN_P_CAM_LUMI_START:
                // Three IDs share this handler, and all of them rebuild the areas with
                // DeleteAreaAndRestart.
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_CAM_LUMI_START2:
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_DELETE_CAMERA_RELOAD:
                    // Areas are rebuilt only while in Live, or always on window ID0. Other windows
                    // in playback ignore the reload. WParam and LParam are passed through
                    // unchanged.
                    if (uiaImageArea.PlayState == PlayStateType.Live || _LiveMonitorIPIdx == WMI_MAIN_P_WINDOW_ID0)
                    {
                        uiaImageArea.DeleteAreaAndRestart((int)m.WParam, (int)m.LParam);
                    }
                    break;

                // オートパトロール/シーケンス再開
                case WM_MAIN_P_CAM_AUTO_RESUME:
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_CAM_AUTO_RESUME2:
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_DELETE_CAMERA_RELOAD2:
                    // Same gating as the reload above. The refresh repaints the areas after they
                    // restart.
                    if (uiaImageArea.PlayState == PlayStateType.Live || _LiveMonitorIPIdx == WMI_MAIN_P_WINDOW_ID0)
                    {
                        uiaImageArea.RestartFromNoGood((int)m.WParam, (int)m.LParam);
                        this.Refresh();
                    }
                    break;

                // 監視状態開始/停止
                case WM_MAIN_P_CAM_SEQ_START_STOP:
                // All three IDs use WParam as a start or stop flag. LParam carries an area mode in
                // the numbering that AreaModeToAreaModeIP converts from.
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_CAM_SEQ_START_STOP2:
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_DELETE_CAMERA_RELOAD3:
                    // A positive WParam means start. Areas are stopped only when the requested
                    // mode, converted to its IP form, differs from the current one. The same mode
                    // leaves the running video untouched.
                    if ((int)m.WParam > 0)
                    {
                        // IntPtr型は暗黙的にint型への変換は不可能なため、明示的にキャストし、値を持たせている
                        ImageAreaUC.AreaModeType wModel = (ImageAreaUC.AreaModeType)(int)m.LParam;

                        // IP用のエリアモードに変換
                        ImageAreaUC.AreaModeType changeModel = AreaModeToAreaModeIP(wModel);

                        // 現在のモードと異なっていた場合、全エリアを停止する
                        if (uiaImageArea.AreaMode != changeModel)
                        {
                            // This case only stops areas and starts nothing. For example, if
                            // LParam converts to the mode already shown, the comparison is equal
                            // and playback keeps running. A WParam of 0 or below stops the areas
                            // in every case.
                            uiaImageArea.StopAllArea();
                        }
                    }
                    else
                    {
                        // 停止の場合は全エリアを停止する
                        uiaImageArea.StopAllArea();
                    }
                    break;

                // ライブ画面モード変更メッセージ
                case WM_MAIN_P_LIVE_MODE_CHANGE:
                    // 監視状態を変更する
                    if ((int)m.WParam == SIGNAL_TRUE)
                    {
                        // SIGNAL_TRUE moves to the alarm state, and any other value goes back to
                        // the idle state.
                        ChangeMonitaState(MonitaStateType.AlarmState);
                    }
                    else
                    {
                        ChangeMonitaState(MonitaStateType.NothingState);
                    }
                    break;

                // SELECT AREA POSITION変更メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_SELECT_POS_SET:
                    // 選択枠位置設定
                    uiaImageArea.SelectPositon = (int)m.WParam;
                    // No range check is made, so the value goes to SelectPositon as sent.
                    break;

                // AVMD検知枠表示変更メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MONI_P_AVMDFRAME_CHECK:
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 表示、0: 非表示
                    {
                        // This WM_USER variant changes only the image area's frame mode, not the
                        // two menu checks that the form's own AVMD message updates, and it does
                        // not set _firstAvmdFrame.
                        uiaImageArea.AvmdFrameValid = SIGNAL_TRUE;
                    }
                    else if ((int)m.WParam == SIGNAL_TRUE_2)// 2: 表示、0: 非表示
                    {
                        uiaImageArea.AvmdFrameValid = SIGNAL_TRUE_2;
                    }
                    else
                    {
                        uiaImageArea.AvmdFrameValid = SIGNAL_FALSE;
                    }
                    break;

                // AVMD追跡線表示変更メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MONI_P_AVMDTRACELINE_CHECK:
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 表示、0: 非表示
                    {
                        // This switches the trace line on the image area itself, which the
                        // menu-only trace message above does not do.
                        uiaImageArea.TraceLineValid = SIGNAL_TRUE;
                    }
                    else
                    {
                        uiaImageArea.TraceLineValid = SIGNAL_FALSE;
                    }
                    break;

                // 顔検出枠表示変更メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MONI_P_FACE_FRAME_CHECK_PARAM:
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 表示、0: 非表示
                    {
                        bool isTab = false;

                        // isTab is true only on monitor index 10 and is passed to
                        // SetFaceFrameValid together with SIGNAL_TRUE.
                        if (_LiveMonitorIdx == 10)//IVSタブの場合はtrue
                        {
                            isTab = true;
                        }
                        uiaImageArea.SetFaceFrameValid(SIGNAL_TRUE, isTab);
                    }
                    else
                    {
                        // Turning the frames off assigns the FaceFrameValid property directly,
                        // with no tab distinction.
                        uiaImageArea.FaceFrameValid = SIGNAL_FALSE;                        
                    }
                    break;

                // EVメッセージ
                case WM_MONI_P_EVMODE_CHECK:
                case (int)WindowsMesssageConst.WM_USER + WMP_MONI_P_EVMODE_CHECK:
                    if ((int)m.WParam == SIGNAL_TRUE) // 1: 表示、0: 非表示
                    {
                        uiaImageArea.EvModeValid = SIGNAL_TRUE;
                        // The zoom reset is triggered by calling the menu click handler directly,
                        // so it behaves exactly like the menu action.
                        if (uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.BeforeMagnification)
                        {
                            // If an area is magnified, the electronic zoom is reset to its initial
                            // state before EV mode is enabled.
                            cmnElectronicZoom1_Click(null, null);
                        }

                        // The menu check mark is only changed for the WM_MONI variant. The WM_USER
                        // variant updates the display state only.
                        if (m.Msg == WM_MONI_P_EVMODE_CHECK)
                        {
                            mnuEvMode.Checked = true;
                        }

                    }
                    else
                    {
                        // Disabling EV mode leaves the electronic zoom as it is. Only enabling
                        // resets the zoom.
                        uiaImageArea.EvModeValid = SIGNAL_FALSE;
                        if (m.Msg == WM_MONI_P_EVMODE_CHECK)
                        {
                            mnuEvMode.Checked = false;
                        }
                    }
                    break;

                // リプレイβ状態変更メッセージ
                case WM_MAIN_P_CHANGE_PLAYSTATE3:
                case (int)WindowsMesssageConst.WM_USER + WMP_REPLAY_BETA_ENABLE:
                    // WParam carries the play state. Only a Live request, or any state on window
                    // ID0, is applied, and the areas are restarted so they pick it up.
                    PlayStateType playState = (PlayStateType)(int)m.WParam;
                    // For example, on window ID1 a Playback request is ignored and a Live request
                    // restarts the areas, while on ID0 both are applied.
                    if (playState == PlayStateType.Live || _LiveMonitorIPIdx == WMI_MAIN_P_WINDOW_ID0)
                    {
                        uiaImageArea.PlayState = playState;
                        // Restart runs after PlayState is assigned, so it restarts with the new
                        // state.
                        uiaImageArea.Restart();
                    }
                    break;

                // FullScreenMode変更メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_CHANGE_FULLSCREENMODE:
                    // The mode is stored for any value, but only FullOpen changes the frame here.
                    // Leaving full screen through this message does not restore SelectFrame,
                    // unlike WMP_MAIN_P_FULL_SCREEN_MODE further down.
                    _fullScreenMode = (FullScreenModeType)(int)m.WParam;
                    // In full-screen open mode the selection frame is hidden, so
                    // selection-dependent requests are ignored in this window.
                    if (_fullScreenMode == FullScreenModeType.FullOpen)
                    {
                        uiaImageArea.SelectFrame = false;
                    }
                    break;

                // フォーカスカメラの存在チェック
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_FOCUS_EXIST_CHK:
                    if (uiaImageArea.SelectFrame)
                    {
                        // The reply defaults to FALSE and is sent only when the main window is
                        // found.
                        int intData = FALSE;
                        _hWnd = FindWindow(null, _mainFromName);
                        if (_hWnd != 0)
                        {
                            // A camera ID equal to SIGNAL_FALSE is treated as an empty area, and
                            // the reply is FALSE.
                            if (uiaImageArea.SelectAreaInfo.cameraID == SIGNAL_FALSE)
                            {
                                intData = FALSE;
                            }
                            else
                            {
                                intData = TRUE;
                            }
                            // WParam carries the result, and LParam is FALSE on every reply.
                            _sendMessage((IntPtr)_hWnd,
                                  WM_MAIN_C_FORCUS_CAM_EXIST_CHK, intData, (IntPtr)FALSE);
                        }
                    }
                    break;

                // フォーカスカメラの存在チェック結果
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_FOCUS_EXIST_CHK_RESULT:
                    if ((int)m.WParam == SIGNAL_FALSE)
                    {
                        // Any WParam other than SIGNAL_FALSE counts as the focus camera existing.
                        m_forcusCameraExistFlg = false;
                    }
                    else
                    {
                        m_forcusCameraExistFlg = true;
                    }
                    break;

                // フォーカスカメラの死活監視結果メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_SELECT_AREA_HEALTHCHK:
                    // LParam 0 marks the area in WParam as OK, and any other value marks it as
                    // normal.
                    if ((int)m.LParam == 0)
                    {
                        // WParam is the area whose health status is set, and LParam only chooses
                        // between the two status values.
                        uiaImageArea.HealthCheckStatusSet((int)m.WParam, HealthCheckStatus.Ok);
                    }
                    else
                    {
                        uiaImageArea.HealthCheckStatusSet((int)m.WParam, HealthCheckStatus.Nomal);
                    }
                    break;

                case (int)WindowsMesssageConst.WM_USER + WMP_FCSEL_P_EQUIPMENTIDPROC_WAIT_ALLOFF:
                    // The shared-memory mutex is awaited without a timeout. If another holder
                    // never releases it, this UI thread blocks. The release must follow the reset
                    // so other processes see a consistent state.
                    WaitMutex(m_shareMemMutex, Timeout.Infinite);
                    EquipmentIDProcWaitFlgAllOff();
                    ReleaseMutex(m_shareMemMutex);
                    break;

                case WM_MAIN_P_AREA_CLEAR2:
                    // Unlike the area clear cases above, this only clears the image area. The
                    // cursor, the menus, Refresh and cameraExists are left alone.
                    uiaImageArea.Clear();
                    break;

                case WM_MAIN_P_ALARM_CLEAR:
                    // WParam -1 clears the alarm frame on every area. Any other value is an area
                    // number in full-layout numbering, which has to be mapped to this window's
                    // layout first.
                    if ((int)m.WParam == -1)
                    {
                        uiaImageArea.ClearAlarmFrame();
                    }
                    else
                    {
                        // The LParam mode tells FullAreaNoToChildLayoutNo which full layout WParam
                        // is numbered in, and the result is this window's own area number.
                        int wAreaWindowID = FullAreaNoToChildLayoutNo((ImageAreaUC.AreaModeType)(int)m.LParam,
                                                                      (int)m.WParam);
                        // A result of -1 means the area is not shown in this window. In that case
                        // only the surrounding-frame information is updated.
                        if (wAreaWindowID != -1)
                        {
                            uiaImageArea.ClearAlarmFrame(wAreaWindowID);
                        }
                        else
                        {
                            // AroundFrameInfoSet gets the same mode and area number, plus ZERO_U,
                            // false and 1.
                            AroundFrameInfoSet((ImageAreaUC.AreaModeType)(int)m.LParam, (int)m.WParam, ZERO_U, false, 1);
                        }
                    }
                    break;

                // 全画面表示/解除メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_FULL_SCREEN_MODE:
                    if ((int)m.WParam == SIGNAL_FALSE)
                    {
                        // Normal mode clears Sequence and, when m_focusProc is set, brings back
                        // the frame that full screen removed.
                        _fullScreenMode = FullScreenModeType.NormalOpen;
                        uiaImageArea.Sequence = false;
                        // Leaving full screen restores the selection frame only if this window had
                        // focus.
                        if (m_focusProc == true)
                        {
                            uiaImageArea.SelectFrame = true;
                        }
                    }
                    else
                    {
                        // Full screen sets Sequence and removes the frame in every window,
                        // whatever its focus.
                        _fullScreenMode = FullScreenModeType.FullOpen;
                        uiaImageArea.Sequence = true;
                        uiaImageArea.SelectFrame = false;
                    }
                    break;

                // ポップアップメニュー表示中でオブジェクトがアクティブになった場合、ポップアップメニューを閉じる
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_CLOSE_POPUPMENU:
                    // WParam is the index of the window that became active. The popup closes only
                    // when that is a different window.
                    if (_LiveMonitorIPIdx != (int)m.WParam)
                    {
                        // mnuPopUp is closed only while it is shown, so the message has no effect
                        // when no popup is open.
                        if (mnuPopUp.Visible)
                        {
                            mnuPopUp.Close();
                        }
                    }
                    break;

                // 魚眼コントロール表示依頼
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_FISHEYE_DISPLAY:
                    // Only monitor indexes 10 and 11, and only window ID0, handle fisheye display
                    // and destruction. Other windows ignore these messages.
                    if ((_LiveMonitorIdx == 10) || (_LiveMonitorIdx == 11))
                    {
                        // The stored crop position is read from the registry first, so the display
                        // flag and the X and Y values checked below are current.
                        if (_LiveMonitorIPIdx == WMI_MAIN_P_WINDOW_ID0)
                        {
                            // FisheyeCropPosBuffer取得
                            FishEyeCropPosManager.Instance.GetRegistry();

                            // 表示場所
                            if ((FishEyeCropPosManager.Instance.FishEyeControlDisplay == ((int)DISPINFO.DISP)) && (uiaImageArea.Sequence == false))
                            {
                                // Sequence must be false, so the control is not reopened while
                                // full-screen mode has set Sequence to true.
                                Point fishEyeLocation = new Point(FishEyeCropPosManager.Instance.FishEyeControlX, FishEyeCropPosManager.Instance.FishEyeControlY);
                                DisplayFishEyeControl(fishEyeLocation);
                            }
                        }
                    }
                    break;

                // コントロール破棄
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_FISHEYE_DESTROY:
                    if ((_LiveMonitorIdx == 10) || (_LiveMonitorIdx == 11))
                    {
                        if (_LiveMonitorIPIdx == WMI_MAIN_P_WINDOW_ID0)
                        {
                            // When the control is open, its location is saved as displayed and
                            // then it is closed. When none is open, the saved state becomes not
                            // displayed at 0,0. In both cases the registry is written, so the next
                            // display request follows what was last recorded.
                            if (_fishEyeForm != null)
                            {
                                // 表示場所
                                FishEyeCropPosManager.Instance.FishEyeControlDisplay = (int)DISPINFO.DISP;
                                FishEyeCropPosManager.Instance.FishEyeControlX = _fishEyeForm.Location.X;
                                FishEyeCropPosManager.Instance.FishEyeControlY = _fishEyeForm.Location.Y;
                                FishEyeCropPosManager.Instance.SetRegistry();
                                _fishEyeForm.Close();
                            }
                            else
                            {
                                FishEyeCropPosManager.Instance.FishEyeControlDisplay = (int)DISPINFO.NOT_DISP;
                                FishEyeCropPosManager.Instance.FishEyeControlX = 0;
                                FishEyeCropPosManager.Instance.FishEyeControlY = 0;
                                FishEyeCropPosManager.Instance.SetRegistry();
                            }
                        }
                    }
                    break;

                // 表示モード切り換え
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_FISHEYE_CHANGE_MODE:
                    if (uiaImageArea.SelectFrame == true)
                    {

                        // Both locals start at their default enum values, and GetFishEyeMode
                        // overwrites them through ref.
                        ImageAreaUC.FishEyeReceiveModeType mode = default(ImageAreaUC.FishEyeReceiveModeType);
                        ImageAreaUC.FishEyeDecodeModeType type = default(ImageAreaUC.FishEyeDecodeModeType);

                        // The receive and decode modes are read for the selected area before the
                        // checks below, which depend on both.
                        uiaImageArea.GetFishEyeMode(uiaImageArea.SelectPositon, ref mode, ref type);

                        // The fisheye control opens only when all of these hold: the image size is
                        // over 640, electronic zoom is not in use, distortion correction is
                        // enabled, frames are received in server mode, and decoding is multi-view
                        // or area crop. Any other combination shows the error message instead.
                        if ((640 < uiaImageArea.GetFishEyeImageSize(uiaImageArea.SelectPositon)) &&
                            (ImageAreaUC.ElectronicZoomType.BeforeMagnification == uiaImageArea.SelectAreaElectronicZoom) &&
                            (uiaImageArea.GetDistortionCorrectionEnable(uiaImageArea.SelectPositon) == true) &&
                            (mode == ImageAreaUC.FishEyeReceiveModeType.Server) &&
                            ((ImageAreaUC.FishEyeDecodeModeType.MultiView == type) ||
                            (ImageAreaUC.FishEyeDecodeModeType.AreaClop == type)))
                        {
                            // For example, a 640-pixel image fails because the size test is
                            // strictly greater than 640, while 641 passes that part. Once every
                            // test passes, the control opens at the saved window point.
                            DisplayFishEyeControl(MaintenanceData.Instance.FishEyeFormWindowPoint);
                            // The control is updated with true after it is displayed, and the
                            // operation log entry for the opening is written after that.
                            UpdateFishEyeControl(true);

                            //操作ログ出力 : 魚眼コントロール窓起動
                            OperationLogWriterLap(OPE_LOG_FISHEYE_CONTROL, true , true , false);
                        }
                        else
                        {
                            // Caption and text are stored in fields because the timer handler
                            // shows the message later.
                            _stillErrorMessageCaption = MF_MSG_FISHEYE_PAD_ERR_TITLE;
                            _stillErrorMessageText = MF_MSG_FISHEYE_PAD_ERR;

                            // The error dialog is shown from a timer so a modal box is not opened
                            // while the sender is still blocked on this message.
                            msgTimerstillErrorMessage.Interval = WMP_MAIN_P_VISIBILITY_ENHANCEMENT;
                            msgTimerstillErrorMessage.Start();
                        }
                    }
                    break;

                // 魚眼画像の受信モード変更処理
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_FISHEYE_CHANGE_RECEIVE_MODE:
                    // Only LParam is used here. WParam is ignored and SelectFrame is not checked.
                    uiaImageArea.ChangeFishEyeReceiveMode((int)m.LParam);
                    break;

                // 魚眼PTZ/AreaClopの保存位置情報を削除する
                case WM_MAIN_P_FISHEYE_POSITION_DELETE:
                    // Saved crop positions are deleted through the shared manager in every window
                    // that gets this message.
                    FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                    break;

                // 動画書き出し中のカメラの再生状態を問い合わせる
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_PLAY_STATUS:
                    if (uiaImageArea.SelectFrame)
                    {
                        string operationData;
                        int playMode, speed;
                        int nowEquipmentId;

                        operationData = STRING_EMPTY;
                        // -1 marks play mode and speed as unknown until GetPlayStatus fills them.
                        playMode = -1;
                        speed = -1;
                        // The previous state and speed are reset to zero on every query before the
                        // current status is read.
                        _prevState = ZERO;
                        _prevSpeed = ZERO;

                        // 再生中の機器IDを取得
                        nowEquipmentId = uiaImageArea.GetPlayEquipmentID();

                        // -1 from GetPlayEquipmentID is treated as no equipment, so both the
                        // lookup and the status read are skipped.
                        if (nowEquipmentId != -1)
                        {
                            EquipmentManager.Instance.GetInfo(nowEquipmentId, "IconType", null);
                        }

                        // 再生中の場合は再生状態を取得
                        if ((uiaImageArea.PlayState == PlayStateType.Playback) && (nowEquipmentId != -1))
                        {
                            // Play status is queried only in Playback. In Live, the reply is the
                            // -1 triple even when an equipment ID exists.
                            uiaImageArea.GetPlayStatus(nowEquipmentId, ref playMode, ref speed);

                            // The reply format is equipment ID, play mode and speed, separated by
                            // commas.
                            operationData = nowEquipmentId.ToString();
                            operationData += COMMA;
                            operationData += playMode.ToString();
                            operationData += COMMA;
                            operationData += speed.ToString();
                        }
                        else
                        {
                            // With no playback the reply is three -1 fields joined by COMMA.
                            // Equipment 12 in mode 1 at speed 4 would instead give 12, 1 and 4
                            // joined the same way.
                            operationData = "-1";
                            operationData += COMMA;
                            operationData += "-1";
                            operationData += COMMA;
                            operationData += "-1";
                        }

                        // ファイルロギング
                        APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainFormIP.WndProc.WM_MAIN_P_PLAY_STATUS unifiedEquipmentID = " + nowEquipmentId + " , mode = " + playMode + " , speed = " + speed );

                        // The main window is looked up only to check that it exists. The reply
                        // itself goes through SendMessageString, which is not given _hWnd.
                        _hWnd = FindWindow(null, _mainFromName);
                        if (_hWnd != 0)
                        {
                            // ライブ画面へ送出
                            SendMessageString(WM_MAIN_C_PLAY_STATUS, operationData);
                        }
                    }
                    break;

                // 動画書き出し中への再生状態の問合せに対する応答
                case WMP_MONI_P_JUDGE_CONTINUE:
                    if (uiaImageArea.SelectFrame)
                    {
                        // WParam carries the equipment ID being asked about. The answer depends
                        // only on whether this window reports a playing equipment, not on that ID.
                        int judgeEquipmentId = (int)m.WParam;
                        int unifiedEquipmentId = -1;
                        int continueFlag = 0;

                        EquipmentManager.Instance.GetInfo(judgeEquipmentId, "IconType", null);
                        unifiedEquipmentId = uiaImageArea.GetPlayEquipmentID();

                        // 再生中の機器があれば連続書き出し可能とする
                        if (unifiedEquipmentId != -1)
                        {
                            continueFlag = SIGNAL_TRUE;
                        }
                        else
                        {
                            continueFlag = SIGNAL_FALSE;
                        }

                        // ファイルロギング
                        APLog.Print(APLog.Trace, APLog.LogLevel.Trace, "LiveMainFormIP.WndProc.WM_MAIN_P_JUDGE_CONTINUEjudgeEquipmentID = " + judgeEquipmentId + " , unifiedEquipmentID = " + unifiedEquipmentId);

                        _hWnd = FindWindow(null, _mainFromName);
                        if (_hWnd != 0)
                        {
                            // The flag goes back in WParam, with LParam set to zero.
                            _sendMessage((IntPtr)_hWnd,
                                  WM_MAIN_C_JUDGE_CONTINUE, continueFlag, IntPtr.Zero);
                        }
                    }
                    break;

                // ASR-500でのライブ停止時にPanTiltResetを送信
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_PANTILT_RESET_PARENT:
                    // Only the reset call is made here. Unlike the single-live change case below,
                    // no restart follows.
                    uiaImageArea.ASR500PanTiltReset();
                    break;

                // 親プロセスの生存パトロール用メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_LIFE_CHECK:
                    // 通常の応答を行う途中でエラーがでていなければ子＋親プロセスの生存確認メッセージを送出する
                    if (_wndMsgTimeoutError == false)
                    {
                        // While _wndMsgTimeoutError is set, this window sends no life-check
                        // replies at all.
                        _hWnd = FindWindow(null, _mainFromName);
                        if (_hWnd != 0)
                        {
                            // PostMessage is used so the reply does not block this window on the
                            // parent.
                            PostMessage((IntPtr)_hWnd, WM_MAIN_C_LIFE_CHECK, _LiveMonitorIPIdx, IntPtr.Zero);
                        }
                    }
                    break;

                // 親プロセスの生存パトロール用メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_FULL_LIFE_CHECK:
                    // 通常の応答を行う途中でエラーがでていなければ子＋親プロセスの生存確認メッセージを送出する
                    if (_wndMsgTimeoutError == false)
                    {
                        _hWnd = FindWindow(null, _mainFromName);
                        if (_hWnd != 0)
                        {
                            // The three life-check cases differ only in the reply ID:
                            // WM_MAIN_C_LIFE_CHECK, WM_FULL_C_LIFE_CHECK or WM_MONI_C_LIFE_CHECK.
                            // Each reply carries this window's index.
                            PostMessage((IntPtr)_hWnd, WM_FULL_C_LIFE_CHECK, _LiveMonitorIPIdx, IntPtr.Zero);
                        }
                    }
                    break;

                // 親プロセスの生存パトロール用メッセージ
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_MONI_LIFE_CHECK:
                    // 通常の応答を行う途中でエラーがでていなければ子＋親プロセスの生存確認メッセージを送出する
                    if (_wndMsgTimeoutError == false)
                    {
                        _hWnd = FindWindow(null, _mainFromName);
                        if (_hWnd != 0)
                        {
                            PostMessage((IntPtr)_hWnd, WM_MONI_C_LIFE_CHECK, _LiveMonitorIPIdx, IntPtr.Zero);
                        }
                    }
                    break;

                // ASR-500でのライブ停止時にPanTiltResetを送信
                case (int)WindowsMesssageConst.WM_USER + WMP_MAIN_P_LIVESINGULAR_CHANGE_STOP:
                    // Live is stopped and restarted on every camera type, matching the pan/tilt
                    // reset case above.
                    uiaImageArea.ASR500PanTiltReset();

                    // This builds the same all-empty description as the pan/tilt reset case,
                    // assigned field by field for the same definite-assignment rule. Unlike that
                    // case, SelectFrame is not checked, so every window that receives this message
                    // restarts its single live view.
                    ImageAreaUC.ImageInfo areaInforesset;
                    areaInforesset.equipmentID = ZERO;
                    areaInforesset.equipmentName = STRING_EMPTY;
                    areaInforesset.equipmentType = ZERO;
                    areaInforesset.cameraID = ZERO;
                    areaInforesset.cameraCH = ZERO;
                    areaInforesset.cameraName = STRING_EMPTY;
                    areaInforesset.type = STRING_EMPTY;
                    areaInforesset.iconType = STRING_EMPTY;
                    areaInforesset.additionImageInfo.alarmMessage = STRING_EMPTY;
                    areaInforesset.getTarget = ZERO;
                    areaInforesset.isLive = false;

                    // WParam is passed to the restart as an extra argument, which the pan/tilt
                    // reset case does not do.
                    uiaImageArea.StartLiveSingularImage(areaInforesset, (int)m.WParam);
                    uiaImageArea.PlayState = PlayStateType.Live;

                    //魚眼コントロールの表示数を取得
                    _fishEyeFormCloseCount = CheckDisplayFishEye(ZERO);
                    break;
            }
            // Every message, including the ones handled above, is passed on to the base form. For
            // WM_CLOSE this means the video areas are stopped and disposed before the normal close
            // runs. Only the early return in the group-change case skips this call.
            base.WndProc(ref m);
        }
        #endregion
    }
}
