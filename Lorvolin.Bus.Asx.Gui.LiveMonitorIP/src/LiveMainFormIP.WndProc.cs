/*
 * Handles the custom window messages that drive this live monitoring form, so the main screen, the
 * menus and other processes can control it by sending messages instead of calling it directly.
 * WndProc first sets the thread's UI culture from SettingData, then dispatches on m.Msg. Most
 * cases read small integer flags, indices or modes from WParam and LParam and forward them to the
 * uiaImageArea control, the menu items or the form's own helpers. Several cases act only when
 * _LiveMonitorIPIdx is 0 or when uiaImageArea.SelectFrame is true, so one message can have
 * different effects in different monitor instances. Unless a case throws, the message then goes on
 * to base.WndProc, so standard handling still runs after the custom work.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 監視画面(View)
    /// </summary>
    /// <remarks></remarks>
    public partial class LiveMainFormIP : Form
    {
        #region メッセージ処理

        /// <summary>
        /// ウィンドウメッセージ処理
        /// </summary>
        /// <param name="m">Messageオブジェクト</param>
        /// <remarks></remarks>
        protected override void WndProc(ref Message m)
        {
            // スレッドのカルチャをＵＩスレッドに合わせる
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

            // Every case ends with break and none returns, so control always falls through to
            // base.WndProc after the switch. The only exception is the rethrow in the two
            // sequence-group cases. Many cases call IntPtr.ToInt32 on WParam or LParam. In a
            // 64-bit process that call throws OverflowException if the value does not fit in an
            // int, so senders must pass values in int range.
            switch (m.Msg)
            {
                #region 他プロセスからのメッセージ
                // WM_CLOSE is not consumed here. The image areas are stopped and the video
                // resources released first. The message then still reaches base.WndProc, whose
                // standard Form handling performs the actual close.
                case WM_CLOSE:   // 終了通知
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainFormIP.WndProc(WM_CLOSE)");

                    // Stopping all areas comes before EvVideoDispose, so playback has halted
                    // before its video objects are released.
                    uiaImageArea.StopAllArea();
                    uiaImageArea.EvVideoDispose();

                    break;
                case WM_MAIN_P_COPYDATA: // 呼び出しプロセスから通知
                    // LParam must point to a COPYDATASTRUCT laid out as the marshaled struct
                    // expects. cbData gives the byte count and lpData the buffer.
                    COPYDATASTRUCT copydata =
                        (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam,
                         typeof(COPYDATASTRUCT));
                    // The payload is copied into a managed array before decoding. A cbData of 0
                    // gives an empty array and an empty string. A negative cbData makes the array
                    // allocation throw OverflowException.
                    byte[] data = new byte[copydata.cbData];
                    Marshal.Copy(copydata.lpData, data, 0, copydata.cbData);
                    // ASCII decoding maps any byte above 0x7F to '?', so the payload must be plain
                    // 7-bit text to reach WndProcCopyData unchanged.
                    string strArg = Encoding.ASCII.GetString(data);

                    // WParam is passed through as an int alongside the decoded text.
                    // WndProcCopyData decides what both mean.
                    WndProcCopyData(m.WParam.ToInt32(), strArg);
                    break;
                case WM_MAIN_P_AREASTOP:                                // メイン画面からのオーディオエリア停止要求
                    IntPtr area_Stop = m.WParam;
                    // Only exactly 1 counts as a stop request. Any other WParam value, such as 0
                    // or 2, clears AudioAreaStop back to 0.
                    if (area_Stop.ToInt32() == 1)       // エリア停止要求ON
                    {
                        uiaImageArea.AudioAreaStop = 1;
                    }
                    else                        // エリア停止要求OFF
                    {
                        uiaImageArea.AudioAreaStop = 0;
                    }
                    break;
                case WM_MONI_P_ACTIVE:                  // メイン画面からのアクティブ化
                    // Only the instance with index 0 takes the selection on activation. It selects
                    // area position 0 and shows its frame. Every other instance drops its
                    // selection frame, so activation leaves at most this one instance with area 0
                    // selected.
                    if (_LiveMonitorIPIdx == 0)
                    {
                        uiaImageArea.SelectPositon = 0;
                        uiaImageArea.SelectFrame = true;
                    }
                    else
                    {
                        uiaImageArea.SelectFrame = false;
                    }
                    break;
                case WM_MONI_P_SETVISIBLE_FALSE:        // メイン画面からの不可視化
                    // Hiding touches only the image area control. The form itself stays as it is.
                    uiaImageArea.Visible = false;
                    break;
                case WM_MONI_P_SETVISIBLE_TRUE:         // メイン画面からの可視化
                    uiaImageArea.Visible = true;
                    // Refresh forces an immediate repaint after the area becomes visible, so the
                    // reappearing control does not wait for a later paint message.
                    this.Refresh();
                    break;
                #endregion

                #region メニューからのメッセージ
                // Checks the group menu entry whose GroupSeq equals WParam, as if the user had
                // picked it from the group menu. The trace and the operation log are written
                // before any menu state changes.
                case WM_MONI_P_SEQGRP_CHGING_GRPMNU:    // シーケンスグループ変更(からのグループ変更)
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainFormIP.mnuGroupToolStripMenuItem_Click()");

                    try
                    {
                        // The wait cursor is set inside the try, so the finally block restores the
                        // default cursor even when a later step throws.
                        this.Cursor = Cursors.WaitCursor;

                        OperationLogWriter.Write("OPE_LOG_LIVE_CHANGE_GROUP", 0, 0, OPELOG_FORM_LIVE);

                        GroupListMenuItem mnuItem = null;
                        // The start/stop item shows the stop label but is disabled during a group
                        // change. The sequence case below sets the same label and enables it.
                        mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");       // シーケンス動作中は、[シーケンス停止]で表示変更

                        mnuSequenceStartStopToolStripMenuItem.Enabled = false;

                        // Both kinds of checkmarks are cleared before the search. If no entry
                        // matches WParam, the menus are left with nothing checked.
                        ClearsCheckingOfGroupMenu();    // 消音にチェックが付いている場合クリアする
                        ClearsCheckingOfGroupSequence(); // シーケンスにチェックが付いている場合クリアする


                        // The implicit cast in foreach requires every item in the group dropdown
                        // to be a GroupListMenuItem. Any other item type there throws
                        // InvalidCastException.
                        foreach (GroupListMenuItem mnu in this.mnuGroupChangToolStripMenuItem.DropDownItems)
                        {

                            // The explicit IntPtr-to-int cast throws OverflowException in a 64-bit
                            // process if WParam is outside int range. The first matching GroupSeq
                            // wins, because the loop breaks on it, so duplicate sequence numbers
                            // never check more than one entry.
                            if (mnu.GroupSeq == (int)m.WParam)
                            {
                                mnuItem = mnu;
                                break;
                            }
                        }

                        // A WParam with no matching entry is not an error here. The cleared menus
                        // simply stay unchecked.
                        if (mnuItem != null)
                        {
                            mnuItem.Checked = true;
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // Runs on both the normal path and the rethrow path, so the cursor never
                        // stays as the wait cursor.
                        this.Cursor = Cursors.Default;
                    }
                    break;

                // Switches the form into sequence operation for the sequence whose SequenceSeq
                // equals WParam. The menu side mirrors the group case. After that, the form state,
                // the sequence data, the click behaviour and the sequence timer are all set.
                case WM_MONI_P_SEQGRP_CHGING_SEQMNU:    // シーケンスグループ変更(からのシーケンス変更)
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainForm.mnuSequenceToolStripMenuItem_Click()");

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        OperationLogWriter.Write("OPE_LOG_LIVE_CHANGE_SEQUENCE", 0, 0, OPELOG_FORM_LIVE);

                        // Clearing comes before the lookup, so any previously checked group or
                        // sequence entry loses its check even when WParam matches nothing.
                        ClearsCheckingOfGroupMenu();    // 消音にチェックが付いている場合クリアする
                        ClearsCheckingOfGroupSequence(); // シーケンスにチェックが付いている場合クリアする

                        SequenceListMenuItem mnuItem = null;

                        // As in the group case, every dropdown item must be a SequenceListMenuItem
                        // or the foreach cast throws. The first match ends the search.
                        foreach (SequenceListMenuItem mnu in this.mnuSequenceChangToolStripMenuItem.DropDownItems)
                        {
                            if (mnu.SequenceSeq == (int)m.WParam)
                            {
                                mnuItem = mnu;
                                break;
                            }
                        }

                        // _sequenceListMenuItem is replaced only on a match. If WParam matches
                        // nothing, it keeps the previously stored item, yet the steps below still
                        // switch to sequence state.
                        if (mnuItem != null)
                        {
                            mnuItem.Checked = true;
                            _sequenceListMenuItem = mnuItem;
                        }

                        // シーケンスの動作モードに変更
                        _monitaStateType = MonitaStateType.SequenceState;

                        // シーケンスデータ取得
                        SetSeqImageInfoDictionary();

                        // While a sequence runs, clicking the image area no longer changes the
                        // screen. Start/stop is enabled showing the stop label, and
                        // tmrSequenceEnabled is turned on. These four settings change together, so
                        // the menu and the timer agree that a sequence is active.
                        uiaImageArea.ClickScreenChanges = false;
                        mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");      // シーケンス動作中は、[シーケンス停止]で表示変更
                        mnuSequenceStartStopToolStripMenuItem.Enabled = true;       // シーケンス開始中はON
                        tmrSequenceEnabled = true;  // シーケンス動作中はON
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
                case WM_MONI_P_INFO_DISPLAY:    // カメラ情報表示変更
                    IntPtr wparam = m.WParam;
                    // Only exactly 1 turns camera information on. Every other value turns it off.
                    // The menu checkmark is set in the same branch, so it always matches the
                    // area's ImageInformation flag.
                    if (wparam.ToInt32() == 1)  // 表示ＯＮ
                    {
                        uiaImageArea.ImageInformation = true;
                        mnuInfomationCameraToolStripMenuItem.Checked = true;
                    }
                    else                        // 表示ＯＦＦ
                    {
                        uiaImageArea.ImageInformation = false;
                        mnuInfomationCameraToolStripMenuItem.Checked = false;
                    }
                    break;

                // Cancels alarm report mode. The operation log entry is written before the state
                // changes. Afterwards the form moves to the state that WParam selects.
                case WM_MONI_P_CANCEL: //アラーム通報モード解除
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainFormIP.mnuAlarmModeCancelToolStripMenuItem_Click()");

                    OperationLogWriter.Write("OPE_LOG_LIVE_CANCEL_ALARM", 0, 0, OPELOG_FORM_LIVE);


                    wparam = m.WParam;
                    // WParam 0 returns the form to NothingState. Any other value, such as 1 or 5,
                    // returns it to GroupState.
                    if (wparam.ToInt32() == 0)
                    {
                        ChangeMonitaState(MonitaStateType.NothingState);
                    }
                    else
                    {
                        ChangeMonitaState(MonitaStateType.GroupState);
                    }
                    break;

                #endregion
                #region ロックオン
                // Performs the lock-on action that the main screen requests. LockOn does all the
                // work, and the message parameters are not read.
                case WM_MONI_P_LOCKON_CREATHND: // メイン画面からのロックオン
                    LockOn();
                    break;
                #endregion

                #region 顔比較
                case WM_MONI_P_FACEMACTCH_MFORM_ACTIVATED:
                    // Face frames are cleared only when all three conditions hold: the
                    // FaceMatching licence option is present, the face operation permission
                    // category is granted, and _LiveMonitorIdx is 10. Frames are also kept while
                    // face detection is running, because FaceDetectStartFlg skips the clear.
                    if ((ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceMatching)) &&
                        (FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) == true) &&
                        (_LiveMonitorIdx == 10))
                    {
                        if (!uiaImageArea.FaceDetectStartFlg)
                        {
                            uiaImageArea.ClearFaceFrame();
                        }
                    }

                    // Becoming visible does not depend on the face-matching checks above.
                    uiaImageArea.Visible = true;
                    if (uiaImageArea.SelectFrame)
                    {
                        // With SWP_NOMOVE and SWP_NOSIZE, the zero position and size arguments are
                        // ignored. The window only moves to the top of the Z order, and only when
                        // this instance holds the selection frame.
                        SetWindowPos(this.Handle, HWND_TOP, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
                    }
                    break;
                // Accepted without any local action. The message still reaches base.WndProc.
                case WM_MONI_P_FACEMACTCH_VIEW:
                    break;
                #endregion 顔比較
                #region ライブ連携
                // Builds a text description of the monitored areas. It concatenates one
                // imageInfoToString result per area index, then appends the selected area wrapped
                // in "SelectArea:" markers.
                case WM_MONI_P_CLLIVELINK_GETMONIINFO:              // 監視情報取得
                    ImageAreaUC.AreaInfo[] areaImageData = new ImageAreaUC.AreaInfo[uiaImageArea.ImageCount];
                    areaImageData = uiaImageArea.AreaImageData;
                    string strMonificationInfo = "";

                    // The number of indices visited depends on both this instance's index and the
                    // layout mode. An instance index other than 0 to 3 visits none, so the text
                    // holds only the selection part.
                    switch (_LiveMonitorIPIdx)
                    {
                        // For the group instance, the case is chosen by _groupAreaMode, but
                        // imageInfoToString receives uiaImageArea.AreaMode. The two must be kept
                        // consistent. A mode missing from this switch leaves the area text empty.
                        case 0:         // グループ監視
                            switch (_groupAreaMode)
                            {
                                // OneMode adds the text for index 0 only.
                                case ImageAreaUC.AreaModeType.OneMode:
                                    strMonificationInfo = imageInfoToString(uiaImageArea.AreaMode, 0, areaImageData);
                                    break;
                                // The two-area modes visit indices 0 through 2, which is three
                                // calls.
                                case ImageAreaUC.AreaModeType.TwoAMode:
                                case ImageAreaUC.AreaModeType.TwoBMode:
                                    for (int i = 0; i <= 2; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // Every four-area variant visits indices 0 through 3. For example,
                                // FourMode concatenates the results for indices 0, 1, 2 and 3, in
                                // that order.
                                case ImageAreaUC.AreaModeType.FourAMode:
                                case ImageAreaUC.AreaModeType.FourBMode:
                                case ImageAreaUC.AreaModeType.FourCMode:
                                case ImageAreaUC.AreaModeType.FourDMode:
                                case ImageAreaUC.AreaModeType.FourMode:
                                case ImageAreaUC.AreaModeType.FourEMode:
                                    for (int i = 0; i <= 3; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // Both five-area modes visit indices 0 through 4.
                                case ImageAreaUC.AreaModeType.FiveAMode:
                                case ImageAreaUC.AreaModeType.FiveMode:
                                    for (int i = 0; i <= 4; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // All six-area variants visit indices 0 through 5.
                                case ImageAreaUC.AreaModeType.SixAMode:
                                case ImageAreaUC.AreaModeType.SixBMode:
                                case ImageAreaUC.AreaModeType.SixCMode:
                                case ImageAreaUC.AreaModeType.SixMode:
                                    for (int i = 0; i <= 5; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // Both nine-area modes visit indices 0 through 8, which is nine
                                // calls.
                                case ImageAreaUC.AreaModeType.NineMode:
                                case ImageAreaUC.AreaModeType.NineEtcMode:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // SixteenMode visits indices 0 through 15.
                                case ImageAreaUC.AreaModeType.SixteenMode:
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // TwentyFiveMode in the group instance visits indices 0 through 8,
                                // which is nine calls, the same count as the nine-area modes.
                                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // ThirtySixMode here also visits indices 0 through 8.
                                case ImageAreaUC.AreaModeType.ThirtySixMode:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // FortyNineMode visits indices 0 through 15, which is sixteen
                                // calls.
                                case ImageAreaUC.AreaModeType.FortyNineMode:
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // SixtyFourMode visits indices 0 through 15.
                                case ImageAreaUC.AreaModeType.SixtyFourMode:
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
				                // The three-area modes visit indices 0 through 2.
				                case ImageAreaUC.AreaModeType.ThreeAMode:
                                case ImageAreaUC.AreaModeType.ThreeBMode:
                                case ImageAreaUC.AreaModeType.ThreeCMode:
                                    for (int i = 0; i <= 2; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // Both seven-area modes visit indices 0 through 6.
                                case ImageAreaUC.AreaModeType.SevenMode:
                                case ImageAreaUC.AreaModeType.SevenAMode:
                                    for (int i = 0; i <= 6; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // TenMode visits indices 0 through 9.
                                case ImageAreaUC.AreaModeType.TenMode:
                                    for (int i = 0; i <= 9; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                // ThirteenMode visits indices 0 through 12.
                                case ImageAreaUC.AreaModeType.ThirteenMode:
                                    for (int i = 0; i <= 12; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;									
								
                            }
                            break;
                        // Camera instances switch on uiaImageArea.AreaMode itself. The layouts
                        // listed first produce no area text, so only the selection part is
                        // appended for them.
                        case 1:         // カメラ監視１
                            switch (uiaImageArea.AreaMode)
                            {
                                case ImageAreaUC.AreaModeType.OneMode:
                                case ImageAreaUC.AreaModeType.FourAMode:
                                case ImageAreaUC.AreaModeType.FourBMode:
                                case ImageAreaUC.AreaModeType.FourCMode:
                                case ImageAreaUC.AreaModeType.FourDMode:
                                case ImageAreaUC.AreaModeType.SixAMode:
                                case ImageAreaUC.AreaModeType.SixBMode:
                                case ImageAreaUC.AreaModeType.NineMode:
                                case ImageAreaUC.AreaModeType.NineEtcMode:
                                case ImageAreaUC.AreaModeType.SixteenMode:
                                    strMonificationInfo = "";
                                    break;
                                // In instance 1, TwentyFiveMode visits indices 0 through 5,
                                // ThirtySixMode 0 through 8, FortyNineMode 0 through 11 and
                                // SixtyFourMode 0 through 15.
                                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                                    for (int i = 0; i <= 5; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                case ImageAreaUC.AreaModeType.ThirtySixMode:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                case ImageAreaUC.AreaModeType.FortyNineMode:
                                    for (int i = 0; i <= 11; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                case ImageAreaUC.AreaModeType.SixtyFourMode:
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                            }
                            break;
                        // Instance 2 uses the same modes and index ranges as instance 1. For
                        // example, FortyNineMode gives twelve calls, for indices 0 to 11.
                        case 2:         // カメラ監視２
                            switch (uiaImageArea.AreaMode)
                            {
                                case ImageAreaUC.AreaModeType.OneMode:
                                case ImageAreaUC.AreaModeType.FourAMode:
                                case ImageAreaUC.AreaModeType.FourBMode:
                                case ImageAreaUC.AreaModeType.FourCMode:
                                case ImageAreaUC.AreaModeType.FourDMode:
                                case ImageAreaUC.AreaModeType.SixAMode:
                                case ImageAreaUC.AreaModeType.SixBMode:
                                case ImageAreaUC.AreaModeType.NineMode:
                                case ImageAreaUC.AreaModeType.NineEtcMode:
                                case ImageAreaUC.AreaModeType.SixteenMode:
                                    strMonificationInfo = "";
                                    break;
                                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                                    for (int i = 0; i <= 5; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                case ImageAreaUC.AreaModeType.ThirtySixMode:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                case ImageAreaUC.AreaModeType.FortyNineMode:
                                    for (int i = 0; i <= 11; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                case ImageAreaUC.AreaModeType.SixtyFourMode:
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                            }
                            break;
                        // Instance 3 lists the same empty-text modes, but its counts differ.
                        // TwentyFiveMode visits indices 0 through 3, both ThirtySixMode and
                        // FortyNineMode visit 0 through 8, and SixtyFourMode visits 0 through 15.
                        case 3:         // カメラ監視３
                            switch (uiaImageArea.AreaMode)
                            {
                                case ImageAreaUC.AreaModeType.OneMode:
                                case ImageAreaUC.AreaModeType.FourAMode:
                                case ImageAreaUC.AreaModeType.FourBMode:
                                case ImageAreaUC.AreaModeType.FourCMode:
                                case ImageAreaUC.AreaModeType.FourDMode:
                                case ImageAreaUC.AreaModeType.SixAMode:
                                case ImageAreaUC.AreaModeType.SixBMode:
                                case ImageAreaUC.AreaModeType.NineMode:
                                case ImageAreaUC.AreaModeType.NineEtcMode:
                                case ImageAreaUC.AreaModeType.SixteenMode:
                                    strMonificationInfo = "";
                                    break;
                                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                                    for (int i = 0; i <= 3; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                case ImageAreaUC.AreaModeType.ThirtySixMode:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                case ImageAreaUC.AreaModeType.FortyNineMode:
                                    for (int i = 0; i <= 8; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                                case ImageAreaUC.AreaModeType.SixtyFourMode:
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        strMonificationInfo = strMonificationInfo + imageInfoToString(
                                            uiaImageArea.AreaMode, i, areaImageData);
                                    }
                                    break;
                            }
                            break;
                    }

                    // 選択エリア情報
                    strMonificationInfo = strMonificationInfo + "SelectArea:";
                    // With a selection, childLayoutNoToFullAreaNo turns the selected position
                    // under the current mode into a full area number. Only its integer return
                    // value is written, and both out values are discarded. For example, a return
                    // of 5 appends "SelectArea:5:SelectArea".
                    if (uiaImageArea.SelectFrame)
                    {
                        int[] fullAreaNo;
                        bool alarmFlg = false;
                        strMonificationInfo = strMonificationInfo + childLayoutNoToFullAreaNo(
                                uiaImageArea.AreaMode,
                                uiaImageArea.SelectPositon,
                                out fullAreaNo,
                                out alarmFlg).ToString("d");
                    }
                    else
                    {
                        // Without a selection frame, -1 is written, so the marker reads
                        // "SelectArea:-1:SelectArea".
                        strMonificationInfo = strMonificationInfo + "-1";
                    }

                    strMonificationInfo = strMonificationInfo + ":SelectArea";
                    break;
                // Both time requests share one handler. The time is built from the selected area's
                // Playtime as comma-separated fields: GMT year, month, day, hour, minute, second,
                // millisecond, the time zone value, and a final 1 or 0 for summer time.
                case WM_MONI_P_CLLIVELINK_GETDATETIME:              // 選択エリアの時刻情報取得
                case WM_MONI_P_CLLIVELINK_GETDATETIMEFORJUST:       // 選択エリアの時刻情報取得(即時)
		    // Nothing is built when no area is selected or when Playtime is null.
		    if (uiaImageArea.SelectFrame)
                    {
                        AsDateTime selectedPlaytime = uiaImageArea.Playtime;
                        if (selectedPlaytime != null)
                        {
                            // Each field uses ToString("d"), so numbers carry no leading zeros or
                            // padding. For example, the month is written as 3, not 03.
                            string result = selectedPlaytime.Gmt.Year.ToString("d");
                            result = result + ",";
                            result = result + selectedPlaytime.Gmt.Month.ToString("d");
                            result = result + ",";
                            result = result + selectedPlaytime.Gmt.Day.ToString("d");
                            result = result + ",";
                            result = result + selectedPlaytime.Gmt.Hour.ToString("d");
                            result = result + ",";
                            result = result + selectedPlaytime.Gmt.Minute.ToString("d");
                            result = result + ",";
                            result = result + selectedPlaytime.Gmt.Second.ToString("d");
                            result = result + ",";
                            result = result + selectedPlaytime.Gmt.Millisecond.ToString("d");
                            result = result + ",";
                            result = result + selectedPlaytime.TimeZone.ToString("d");
                            result = result + ",";

                            // The summer time flag is the last field, written as 1 for true and 0
                            // for false, so the text always ends with a digit after a comma.
                            if (selectedPlaytime.Summertime == true)
                            {
                                result = result + "1";
                            }
                            else
                            {
                                result = result + "0";
                            }
                        }
                    }
                    break;
                #endregion
                // Rebuilds the areas only when the control is in live state or this is the group
                // instance (index 0). Camera instances that are playing back ignore the request.
                // WParam and LParam are both converted to int for DeleteAreaAndRestart.
                case WM_MAIN_P_CHANGEMODE:                 // エリアの再構築 
                    if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live ||
                        _LiveMonitorIPIdx == 0)
                    {
                        IntPtr wp = m.WParam;
                        IntPtr lp = m.LParam;
                        uiaImageArea.DeleteAreaAndRestart(wp.ToInt32(), lp.ToInt32());
                    }
                    break;
                // Uses the same live-or-index-0 guard as the rebuild case. RestartFromNoGood
                // receives both parameters as ints, and Refresh then repaints at once.
                case WM_MAIN_P_SETNOGOOD:               // 不可逆転送切り替え
                    if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live ||
                        _LiveMonitorIPIdx == 0)
                    {
                        IntPtr wp = m.WParam;
                        IntPtr lp = m.LParam;
                        uiaImageArea.RestartFromNoGood(wp.ToInt32(), lp.ToInt32());
                        this.Refresh();
                    }
                    break;
                case WM_MAIN_P_ALLUPDATE:               // グループ・シーケンス情報更新
                    // A positive WParam marks an area change that arrives with a mode in LParam.
                    // That mode is first mapped to this form's mode type, and the areas stop only
                    // if the mapped mode differs from the current one. A WParam of 0 or less stops
                    // all areas unconditionally.
                    if (m.WParam.ToInt32() > 0)     // GWでのエリア変更のケース
                    {
                        // The cast to AreaModeType does not check the value. An LParam outside the
                        // enum passes through to AreaModeToAreaModeIP unchanged.
                        ImageAreaUC.AreaModeType m_mode = (ImageAreaUC.AreaModeType)m.LParam.ToInt32();
                        ImageAreaUC.AreaModeType CmpMode = AreaModeToAreaModeIP(m_mode);
                        if (uiaImageArea.AreaMode != CmpMode)
                        {
                            uiaImageArea.StopAllArea();
                        }
                    }
                    else
                    {
                        uiaImageArea.StopAllArea();
                    }
                    break;
                case WM_MONI_P_AREACLICK:               // エリアのフォーカス設定 
                    // WParam becomes the selected position as-is. No range check against the
                    // current layout is made here.
                    uiaImageArea.SelectPositon = m.WParam.ToInt32();
                    break;
                case WM_MONI_P_EVMODE_CHECK:            // EV対応のビデオ表示フォーカスの状態変更 
                    // WParam 1 enables EV mode. The electronic zoom is also reset to one times if
                    // it is anything else, by calling the same handler as the 1x zoom menu
                    // command. That handler must therefore accept a null sender and null event
                    // arguments.
                    if (m.WParam.ToInt32() == 1)
                    {
                        uiaImageArea.EvModeValid = 1;
                        if (uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.OneTimes)
                        {
                            cmnElectronicZoom1_Click(null, null);
                        }
                        if (m.Msg == WM_MONI_P_EVMODE_CHECK)
                        {
                            mnuEvMode.Checked = true;
                        }
                    }
                    else
                    {
                        // Any value other than 1 turns EV mode off and unchecks the menu item. The
                        // zoom is left as it is.
                        uiaImageArea.EvModeValid = 0;
                        if (m.Msg == WM_MONI_P_EVMODE_CHECK)
                        {
                            mnuEvMode.Checked = false;
                        }
                    }
                    break;
                case WM_MONI_P_PLAYBACKCONTROL:         // 再生制御 
                    // WParam is cast to PlayStateType without validation. The state is applied
                    // only when it is Live or this is the group instance. For example, a Play
                    // request to camera instance 1 is ignored.
                    ImageAreaUC.PlayStateType playstate = (ImageAreaUC.PlayStateType)m.WParam.ToInt32();
                    if (playstate == ImageAreaUC.PlayStateType.Live ||
                        _LiveMonitorIPIdx == 0)
                    {
                        // The new state is stored before Restart, so the restart uses the
                        // requested state.
                        uiaImageArea.PlayState = playstate;
                        uiaImageArea.Restart();
                    }
                    break;
                case WM_MAIN_P_FULLSCREEN:              // フルスクリーンモード
                    // The mode is stored from WParam for every instance. Only SequenceLive also
                    // drops the selection frame. Other modes leave the selection as it was.
                    _fullScreenMode = (ImageAreaUC.PlayStateType)m.WParam.ToInt32();
                    if (_fullScreenMode == ImageAreaUC.PlayStateType.SequenceLive)
                    {
                        uiaImageArea.SelectFrame = false;
                    }

                    break;
                case WM_MONI_P_JUDGE_OTHER_MENU:        // 他画面起動モード
                    if (uiaImageArea.SelectFrame)
                    {
                        if (uiaImageArea.SelectAreaInfo.cameraID == 0) // ライブ連携対応;外部カメラに対応を行わないため資材カメラの場合は処理を行わない
                        {
                            break;
                        }
                    }
                    break;
                case WM_MONI_P_QUERY_CAMERALINK:        // カメラ連動状態
                    // WParam 0 clears m_forcusCameraExistFlg, and any other value sets it.
                    if (m.WParam.ToInt32() == 0)        // OFF 
                    {
                        m_forcusCameraExistFlg = false;
                    }
                    else                                // ON 
                    {
                        m_forcusCameraExistFlg = true;
                    }
                    break;
                case WM_MAIN_P_HEALTH_CHK_RESULT:           //ヘルスチェック結果

                    // LParam selects the status: 0 means not in health check, and any other value
                    // means in health check. WParam is passed through as the first argument to
                    // HealthCheckStatusSet.
                    if (m.LParam.ToInt32() == 0)
                    {
                        uiaImageArea.HealthCheckStatusSet(
                                             m.WParam.ToInt32(), Logic.Equipments.HealthCheckStatus.IsNotInHealthCheckStatus);
                    }
                    else
                    {
                        uiaImageArea.HealthCheckStatusSet(
                                            m.WParam.ToInt32(), Logic.Equipments.HealthCheckStatus.IsInHealthCheckStatus);
                    }
                    break;
                case WM_MONI_P_COMMUNICATION_ERR_CLEAR:       // 他機器処理終了
                    // The per-equipment wait flags are reset between WaitMutex and ReleaseMutex on
                    // m_shareMemMutex, so the reset happens while that mutex is held. The -1
                    // argument is passed to WaitMutex as the wait value.
                    WaitMutex(m_shareMemMutex, -1);
                    EquipmentIDProcWaitFlgAllOff();
                    ReleaseMutex(m_shareMemMutex);                    
                    break;
                case WM_MONI_P_ALLFRAME_CLEAR:              // LiveMainFormのエリア情報フレームを全エリア削除
                    // Removes all area information frames from the image area control.
                    uiaImageArea.Clear();

                    break;
                case WM_MONI_P_AREASTATUS_CLEAR:
                    // WParam -1 clears the alarm frames of every area. Any other WParam is a full
                    // area number, interpreted under the mode given in LParam.
                    if (m.WParam.ToInt32() == -1)    // 全エリアクリア
                    {
                        uiaImageArea.ClearAlarmFrame();
                    }
                    else        // 選択エリアクリア
                    {
                        // FullAreaNoToChildLayoutNo maps the full area number to this window's
                        // child index, or returns -1. A child index clears just that area's alarm
                        // frame. For -1, the mode, the area number and fixed arguments 0, false
                        // and 1 go to AroundFrameInfoSet instead.
                        int chIdx = FullAreaNoToChildLayoutNo((ImageAreaUC.AreaModeType)m.LParam.ToInt32(),
                            m.WParam.ToInt32());
                        if (chIdx != -1)
                        {

                            uiaImageArea.ClearAlarmFrame(chIdx);

                        }
                        else
                        {
                            AroundFrameInfoSet((ImageAreaUC.AreaModeType)m.LParam.ToInt32(), m.WParam.ToInt32(), 0, false, 1);

                        }
                    }
                    break;
                case ASM_P_LIVE_SEQUENCE_CHANGE:
                    // WParam 0 switches to live. The sequence flag is cleared, and the selection
                    // frame comes back only when m_focusProc is set. Any other value switches to
                    // sequence live, turns the sequence flag on and always drops the selection
                    // frame.
                    if (m.WParam.ToInt32() == 0) // ライブ
                    {
                        _fullScreenMode = ImageAreaUC.PlayStateType.Live;
                        uiaImageArea.Sequence = false;
                        if (m_focusProc)
                        {
                            uiaImageArea.SelectFrame = true;
                        }
                    }
                    else  // シーケンス
                    {
                        _fullScreenMode = ImageAreaUC.PlayStateType.SequenceLive;
                        uiaImageArea.Sequence = true;
                        uiaImageArea.SelectFrame = false;
                    }
                    break;
                case ASM_P_SELECT_AREA_FOCUS: // 起動中のプロセスがエリア0を選択したタイミングで他プロセスのフォーカスを解除するメッセージを受信
                    // A message whose WParam is another instance's index closes this instance's
                    // popup menu if it is open. A message carrying this instance's own index
                    // leaves the popup alone.
                    if ((_LiveMonitorIPIdx != m.WParam.ToInt32()) && mnuPopUp.Visible == true)
                    {
                        mnuPopUp.Close();
                    }
                    break;
                case WM_MON_P_DISPLAY_FISHEYE_PANEL: // FishEyeパネル表示メッセージ
                    // The panel is shown only for _LiveMonitorIdx 10 or 11, and only by the group
                    // instance. The saved panel settings are reloaded from the registry first. The
                    // panel then opens at the saved X and Y only when the saved display flag is 1
                    // and no sequence is running.
                    if((_LiveMonitorIdx == 10) ||
                       (_LiveMonitorIdx == 11))
                    {
                        if (_LiveMonitorIPIdx == 0)
                        {
                            FishEyeCropPosManager.Instance.GetRegistry();
                            if((FishEyeCropPosManager.Instance.FishEyeControlDisplay == 1) && (uiaImageArea.Sequence == false))
                            {
                                Point pt = new Point(FishEyeCropPosManager.Instance.FishEyeControlX, FishEyeCropPosManager.Instance.FishEyeControlY);
                                DisplayFishEyeControl(pt);
                            }
                        }
                    }
                   break;
                case WM_MON_P_CLOSE_FISHEYE_PANEL: // FishEyeパネルクローズメッセージ
                    // Same instance guard as the display case. If a panel form exists, its current
                    // location is saved with the display flag 1 before the form closes, so a later
                    // display message reopens it at that spot. If no panel form exists, the flag
                    // and coordinates are saved as 0.
                    if((_LiveMonitorIdx == 10) ||
                       (_LiveMonitorIdx == 11))
                    {
                        if (_LiveMonitorIPIdx == 0)
                        {
                            if (_fishEyeForm != null)
                            {
                                FishEyeCropPosManager.Instance.FishEyeControlDisplay = 1;
                                FishEyeCropPosManager.Instance.FishEyeControlX = _fishEyeForm.Location.X;
                                FishEyeCropPosManager.Instance.FishEyeControlY = _fishEyeForm.Location.Y;
                                FishEyeCropPosManager.Instance.SetRegistry();
                                _fishEyeForm.Close();
                            }
                            else
                            {
                                FishEyeCropPosManager.Instance.FishEyeControlDisplay = 0;
                                FishEyeCropPosManager.Instance.FishEyeControlX = 0;
                                FishEyeCropPosManager.Instance.FishEyeControlY = 0;
                                FishEyeCropPosManager.Instance.SetRegistry();
                            }
                        }
                    }
                    break;
                case WM_MON_P_FISHEYE_CONTROL_CALL:      // FishEyeコントロール開始メッセージ
                    // Does nothing unless an area is selected. The selected area's receive and
                    // decode modes are read first, because both feed the checks below.
                    if (uiaImageArea.SelectFrame)
                    {
                        ImageAreaUC.FishEyeReceiveModeType ImageReceiveMode;
                        ImageAreaUC.FishEyeDecodeModeType ImageDecodeMode;
                        uiaImageArea.GetFishEyeMode(uiaImageArea.SelectPositon, out ImageReceiveMode, out ImageDecodeMode);

                        // The panel opens only when every condition holds: the fisheye image size
                        // is strictly greater than 640 (exactly 640 fails), the zoom is one times,
                        // distortion correction is enabled, the receive mode is Live, and the
                        // decode mode is FishEyeCrop1 or FishEyeCrop4.
                        if ( (uiaImageArea.GetFishEyeImageSize(uiaImageArea.SelectPositon) > 640)               &&
                             (ImageAreaUC.ElectronicZoomType.OneTimes == uiaImageArea.SelectAreaElectronicZoom) &&
                              uiaImageArea.GetDistortionCorrectionEnable(uiaImageArea.SelectPositon)            &&
                             (ImageReceiveMode == ImageAreaUC.FishEyeReceiveModeType.Live) )
                        {
                            if ((ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == ImageDecodeMode ) ||
                                (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == ImageDecodeMode))
                            {
                                DisplayFishEyeControl(MaintenanceData.Instance.FishEyeFormWindowPoint);
                                UpdateFishEyeControl(true);
                                OperationLogWriterLap("OPE_LOG_FISHEYE_CONTROL", true, true, false);
                                // This break leaves the switch, so a successful open skips the
                                // error message below.
                                break;
                            }
                        }

                        // On any failed condition, the caption and text keys are stored and a
                        // timer is started with a 100 ms interval. The error message then appears
                        // after the message handler has returned.
                        _stillErrorMessageCaption = "MF_MSG_FISHEYE_PAD_ERR_TITLE";
                        _stillErrorMessageText = "MF_MSG_FISHEYE_PAD_ERR";
                        msgTimerstillErrorMessage.Interval = 100;
                        msgTimerstillErrorMessage.Start();
                    }
                    break;
                case WM_MON_P_FISHEYE_RECEIVE_MODE_CHANGE:      // FishEye受信モード変更メッセージ
                    // LParam is converted with an explicit cast, which can throw OverflowException
                    // in a 64-bit process if the value is outside int range.
                    uiaImageArea.ChangeFishEyeReceiveMode((int)m.LParam);
                    break;
                case WM_MON_P_FISHEYE_CROPPOS_DELETE:           // FishEyeクロップポジション再生中データ全削除メッセージ
                    // Clears the crop positions held for playback through the shared
                    // FishEyeCropPosManager instance.
                    FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                    break;
                case WM_MAIN_P_PLAY_STATUS:                     // 再生状態通知メッセージ
                    // Acts only when an area is selected. _prevState and _prevSpeed are reset to 0
                    // on every such message.
                    if (uiaImageArea.SelectFrame)
                    {
                        int mode = -1;
                        int speed = -1;
                        int unifiedEquipmentID = -1;

                        _prevState = 0;
                        _prevSpeed = 0;

                        unifiedEquipmentID = uiaImageArea.GetPlayEquipmentID();

                        // The equipment information is looked up only for a real equipment ID. -1
                        // means GetPlayEquipmentID found none.
                        if (unifiedEquipmentID != -1)
                        {
                            EquipmentManager.Instance.GetInfo(unifiedEquipmentID, "IconType", null);
                        }

                        // The status is read only in Play state with a known equipment, giving
                        // "id,mode,speed". Otherwise all three fields are -1, so the logged mode
                        // and speed also stay -1.
                        if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play && unifiedEquipmentID != -1)
                        {
                            uiaImageArea.GetPlayStatus(unifiedEquipmentID, out mode, out speed);
                            string status = unifiedEquipmentID.ToString() + ",";
                            status += mode.ToString() + ",";
                            status += speed.ToString();
                        }
                        else
                        {
                            string status = "-1" + ",";
                            status += "-1" + ",";
                            status += "-1";
                        }
                        APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainFormIP.WndProc.WM_MAIN_P_PLAY_STATUS unifiedEquipmentID = " + unifiedEquipmentID +
                            " , mode = " + mode + " , speed = " + speed);
                    }
                    break;

                // Acts only when an area is selected. sendResult becomes 1 if a playing equipment
                // ID is found and 0 if GetPlayEquipmentID returns -1.
                case WM_MON_P_JUDGE_CONTINUE:                   // マトリクス切替メッセージ
                    if (uiaImageArea.SelectFrame)
                    {
                        int judgeEquipmentID = (int)m.WParam;
                        int sendResult = 0;
                        int unifiedEquipmentID = -1;

                        EquipmentManager.Instance.GetInfo(judgeEquipmentID, "IconType", null);

                        unifiedEquipmentID = uiaImageArea.GetPlayEquipmentID();

                        if (unifiedEquipmentID != -1)
                        {
                            sendResult = 1;
                        }
                        else
                        {
                            sendResult = 0;
                        }

                        APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainFormIP.WndProc.WM_MAIN_P_JUDGE_CONTINUE" +
                            "judgeEquipmentID = " + judgeEquipmentID + " , unifiedEquipmentID = " + unifiedEquipmentID);

                        // The notification runs on a new thread, so the calls to each WCF client
                        // do not hold up this message loop. sendResult is captured by the delegate
                        // after its last assignment, so every client receives the same value.
                        System.Threading.Thread m_thJudgeContinueNty = new System.Threading.Thread(delegate()
                        {
                            Logic.WcfLiveIP.Client.Data.ClJudgeContinueNtyData ntyData = new Logic.WcfLiveIP.Client.Data.ClJudgeContinueNtyData();
                            ntyData.sendResult = sendResult;
                            foreach (Logic.WcfLiveIP.Client.IClient client in Logic.WcfLiveIP.Server.ServerImpl.Clients)
                            {
                                // Each client call has its own try, so a failing client is logged
                                // and the loop goes on to notify the rest.
                                try
                                {
                                    client.ClJudgeContinueNty(ntyData);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] WndProc()" + ex.Message);
                                }
                            }
                        });
                        m_thJudgeContinueNty.Start();

                    }
                    break;

                case WM_MAIN_P_ASR500_PAN_TILT_RESET://アプリケーションに黄アイコン送信時のパンテキルト表示を中立位置にするーメッセージ
                    // Returns the pan/tilt display to its neutral position. No message parameters
                    // are used.
                    uiaImageArea.ASR500PanTiltReset();
                    break;

                // These error notices, and WM_MONI_P_SETASRMODE below, have no local handling.
                // They still pass to base.WndProc after the switch.
                case WM_MONI_P_GETVIDEOTIMEOUT_ERROR:      ///< 既ビデオ撮出時タイムアウト発生のお知らせ
                    break;

                case WM_MONI_P_RECONNECTTIMEOUT_ERROR:      ///< 再接続時タイムアウト発生のお知らせ
                    break;

                case WM_MONI_P_SIGNALAGREE_ERROR:
                    break;

                case WM_MAIN_P_SINGULAR_LIVE:                   ///<録アイコンの個別
                    // The pan/tilt display is reset first. Then a single live image is started
                    // from an ImageInfo whose fields are all zero, empty or false, together with
                    // WParam. The state is set to Live only after the start call.
                    uiaImageArea.ASR500PanTiltReset();
                    ImageAreaUC.ImageInfo info = new ImageAreaUC.ImageInfo();
                    info.equipmentID = 0;
                    info.equipmentName = "";
                    info.equipmentType = 0;
                    info.cameraID = 0;
                    info.cameraCH = 0;
                    info.cameraName = "";
                    info.type = "";
                    info.iconType = "";
                    info.additionImageInfo.alarmMessage = "";
                    info.getTarget = 0;
                    info.streamType = 0;
                    info.isLive = false;

                    uiaImageArea.StartLiveSingularImage(info, (int)m.WParam);

                    uiaImageArea.PlayState = ImageAreaUC.PlayStateType.Live;
                    // CheckDisplayFishEye(0) is evaluated after the state becomes Live, and its
                    // result is stored in _fishEyeFormCloseCount.
                    _fishEyeFormCloseCount = CheckDisplayFishEye(0);
                    break;
                case WM_MONI_P_SETASRMODE:              ///<切替用
                    break;
                default:
                    break;
            }
            // Every handled message, including the ignored ones, reaches the base handler here.
            // This keeps standard Form behaviour, such as actually closing on WM_CLOSE.
            base.WndProc(ref m);
        }

        #endregion

    }
}
