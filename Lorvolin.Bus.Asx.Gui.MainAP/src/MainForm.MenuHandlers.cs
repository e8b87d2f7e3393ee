/*
 * Handles the main window's close, logoff and exit requests, its keyboard shortcuts, the saved
 * window bounds, the visibility of the side and bottom panels, the status overlay and the switch
 * between area layouts. Closing, logoff and exit each check the open child screens in the same
 * order: search conditions, mosaic editing, SD download, then the download screen. Only after
 * those checks do they ask the user. Logoff and exit record their intent in _frmClosingFlg,
 * _flgLogOff and _flgLogOut and then set DialogResult. MainForm_FormClosing reads those flags to
 * decide whether to prompt again and which operation log to write. The layout switch serializes
 * every area with imageInfoToString and sends the result to all areas through the
 * allIP_SendMessage helpers.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using LivePlayState = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    ///  メインフォームのクラスです。
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// [非表示ボタン押下処理]
        /// メインフォーム閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Every close attempt is logged, including attempts that end up cancelled below.
            APLog.Print("MainForm", APLog.LogLevel.Info, "MainForm_FormClosing()");
            // _frmClosingFlg is set by mnuLogOff_Click or appExit only after the user confirmed
            // and the log was already written, so all prompts are skipped here and only the flag
            // reset at the end runs.
            if (_frmClosingFlg != true)
            {
                //自動終了フラグ確認
                int iAutoExit = 0;
                // If AutoExit is missing or unreadable, the exception is swallowed and the value
                // stays 0, which means the exit confirmation is shown.
                try { iAutoExit = ConstantManager.Instance.GetAsInt("AutoExit"); }
                catch (Exception) { }

                // 検索条件設定を開いている場合
                if (_aeSearchForPos != null)
                {
                    // A false result means the search screen wants to keep its unsaved note, so
                    // the close is cancelled before any other screen is touched.
                    if (_aeSearchForPos.CheckNoteUnsaved() == false)
                    {
                        // キャンセル
                        e.Cancel = true;
                        return;
                    }
                }
                // モザイク編集画面を終了時(起動中は終了させない)
                if (_pcMorRectEditControl != null && _pcMorRectEditControl.Visible == true)
                {
                    // A true result means the mosaic edit screen refused to close, for example
                    // because the user kept editing, so the whole form close is cancelled.
                    if (_pcMorRectEditControl.PcMorRectEditForm_Close(false))
                    {
                        e.Cancel = true;
                        return;
                    }
                    // The camera is cleared before ReturnMainForm so the edit control is left
                    // without a bound camera when the form closes.
                    _pcMorRectEditControl.CameraId = 0;
                    _pcMorRectEditControl.ReturnMainForm();
                }
                // ＳＤダウンロード時の終了確認
                if (_reportEntryForm != null && _reportEntryForm.IsDownloading())
                {
                    // When _hsStopFlag is set, no question is asked and e.Cancel keeps its
                    // incoming value, so the close normally goes ahead.
                    if (_hsStopFlag != true)
                    {
                        // Button2 makes Cancel the default, so pressing Enter on this dialog keeps
                        // the running SD download instead of interrupting it.
                        e.Cancel =
                            MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOADING"),
                            _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2,
                            0)
                            == DialogResult.Cancel;
                    }
                    // Reached both after the user pressed OK and after the prompt was skipped
                    // because of _hsStopFlag.
                    if (e.Cancel == false)
                    {

                        // _flgLogOff true with _flgLogOut false means mnuLogOff_Click started this
                        // close while a download was running, so a logout entry is written instead
                        // of the normal end entry.
                        if (_flgLogOff == true && _flgLogOut == false)
                        {
                            this.OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
                        }
                        else
                        {
                            this.OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                
                        }

                        // The flag is set before Close so it is already in place when the entry
                        // form's own closing logic runs.
                        _reportEntryForm.FrmClosingFlg = true;
                        // シーケンスを閉じる
                        _reportEntryForm.Close();
                    }
                }
                else if (_frmDownload != null)
                {
                    // Only an open download screen whose download has not finished gets the
                    // download warning; a finished one falls through to the ordinary exit prompt.
                    if (_flgDownloadForm == true && _frmDownload.FlagdownloadEnd != true)
                    {
                        // While media is being written, the close is refused outright with an
                        // OK-only warning, and the download confirmation is never shown.
                        if (_frmDownload.FlagMediaBurning == true)
                        {
                            // ダウンロード画面でメディア書き込み中の場合は、終了を許さない。（ Upd：10.13.0.0_2015/12/25　ダウンロード）
                            string resStr = _mainRM.GetString("MF_MSG_CANNOT_ENDED_APP");
                            MessageBox.Show(resStr, _mainRM.GetString("DL_MSG_TITLE"),
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                    MessageBoxDefaultButton.Button1, 0);
                            e.Cancel = true;
                            return;
                        }

                        // As with the SD branch, _hsStopFlag skips the question and leaves
                        // e.Cancel unchanged.
                        if (_hsStopFlag != true)
                        {
                            e.Cancel =
                                MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOADING"),
                                _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2,
                                0)
                                == DialogResult.Cancel;
                        }
                        if (e.Cancel == false)
                        {
                            // Burning is checked again after the question, because the download
                            // screen keeps running while the modal message box waits and writing
                            // may have started in the meantime.
                            if (_frmDownload.FlagMediaBurning == true)
                            {
                                // ダウンロード画面でメディア書き込み中の場合は、終了を許さない。（ Upd：10.13.0.0_2015/12/25　ダウンロード）
                                string resStr = _mainRM.GetString("MF_MSG_CANNOT_ENDED_APP");
                                MessageBox.Show(resStr, _mainRM.GetString("DL_MSG_TITLE"),
                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                        MessageBoxDefaultButton.Button1, 0);
                                e.Cancel = true;
                                return;
                            }

                            // The same logoff-versus-exit test as the SD branch decides which
                            // operation log entry closes the session.
                            if (_flgLogOff == true && _flgLogOut == false)
                            {
                                this.OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
                            }
                            else
                            {
                                this.OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                
                            }
                        }
                    }
                    else
                    {
                        // Any non-zero AutoExit skips the question here, whereas appExit skips it
                        // only for exactly 1. For example, a value of 2 prompts from the menu but
                        // not on a direct close.
                        if (iAutoExit == 0 && _hsStopFlag != true)
                        {
                            e.Cancel =
                                MessageBox.Show(_mainRM.GetString("MF_MSG_EXIT"),
                                _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1,
                                0)
                                == DialogResult.Cancel;
                        }
                        // The end log is written only when the close really proceeds, so a
                        // cancelled dialog leaves no entry.
                        if (e.Cancel == false)
                        {
                            this.OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                        }
                    }
                }
                else
                {
                    // This is the plain case with no download screen open: the same AutoExit and
                    // _hsStopFlag rule decides whether to ask.
                    if (iAutoExit == 0 && _hsStopFlag != true)
                    {
                        e.Cancel =
                            MessageBox.Show(_mainRM.GetString("MF_MSG_EXIT"),
                            _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1,
                            0)
                            == DialogResult.Cancel;
                    }
                    if (e.Cancel == false)
                    {
                        this.OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                    }
                }
            }
            // Both intent flags are cleared on every call, including cancelled ones, so the next
            // close attempt starts out as an ordinary close unless logoff or exit sets them again.
            _flgLogOff = false;
            _flgLogOut = false;

        }

        /// <summary>
        /// [戻るボタン押下処理]
        /// 終了メニュー表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character code 27 is Escape. Outside full-screen mode the key is ignored here.
            if (e.KeyChar == 27)
            {
                if (_fullScreenForm != null)
                {
                    //フルスクリーン表示でのみ有効
                    this.FullScreenFormHide();
                }
            }
        }

        /// <summary>
        /// メインフォームキーダウンを甘受します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyData must equal exactly Alt+F4, so the same key with Shift or Ctrl added does not
            // match. Without full screen the keystroke is left unhandled and the form closes as
            // usual.
            if (e.KeyData == (Keys.F4 | Keys.Alt))
            {
                if (_fullScreenForm != null)
                {
                    //フルスクリーン表示でのみ有効
                    this.FullScreenFormHide();
                    //Alt+F4をシステムに通知するとスタンバイ（フォームクローズ）してしまうので、ここで終了させる
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// [メインフォーム移動]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Move(object sender, System.EventArgs e)
        {
            // Bounds are saved only in the normal state, so minimizing or maximizing never
            // overwrites the last restorable position and size.
            if (WindowState == FormWindowState.Normal)
            {
                // The position comes from the window handle's rectangle, while the size is taken
                // from the form's Size property.
                Rectangle tempRect = WindowInfo.GetWindowRectangle(this.Handle);
                _mainFormSaveLocation.X = tempRect.Left;
                _mainFormSaveLocation.Y = tempRect.Top;
                _mainFormSaveSize = this.Size;
            }
        }

        /// <summary>
        /// [静止画保存ボタン押下処理]
        /// 選択している画像を静止画保存画面に渡す
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void mnuStillPicturePreservation_Click(object sender, System.EventArgs e)
        {
            // The flag sent to the areas is 1 when the SimpleImageSave option is licensed or
            // ImageSaveType is non-zero. It is 0 only when the option is absent and ImageSaveType
            // is 0.
            int iPrevImageFlag = 0;

            // A licensed SimpleImageSave option forces flag 1 whatever ImageSaveType says, and
            // ImageSaveType is not read in that case.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SimpleImageSave) == false)
            {
                if (ConstantManager.Instance.GetAsInt("ImageSaveType") == 0)
                {
                    iPrevImageFlag = 0;
                }
                else
                {
                    iPrevImageFlag = 1;
                }
            }
            else
            {
                iPrevImageFlag = 1;
            }
            // The flag travels as the message's integer argument, and no pointer payload is
            // attached.
            allIP_SendMessage(WM_MAIN_P_STILL_PICTURE, iPrevImageFlag, IntPtr.Zero);
        }

        /// <summary>
        /// [静止画印刷ボタン押下処理]
        /// 選択している画像を静止画印刷画面に渡す
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void mnuPrint_Click(object sender, System.EventArgs e)
        {
            //選択している画像を静止画印刷画面に渡す
            allIP_SendMessage(WM_MAIN_P_PRINT, 0, IntPtr.Zero);
        }
		
		/// <summary>
        /// ログオフ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuLogOff_Click(object sender, System.EventArgs e)
        {
            // The flag is cleared first so a value left from an earlier cancelled attempt cannot
            // steer which log MainForm_FormClosing writes.
            _flgLogOff = false;

            // 検索条件設定を開いている場合
            if (_aeSearchForPos != null)
            {
                // Logoff is abandoned silently when the search screen keeps an unsaved note.
                // Unlike closing, there is no event to cancel here, so the method just returns.
                if (_aeSearchForPos.CheckNoteUnsaved() == false)
                {
                    return;
                }
            }
            // モザイク編集画面を終了時
            if (_pcMorRectEditControl != null && _pcMorRectEditControl.Visible == true)
            {
                // A true return means the mosaic editor stayed open, so the logoff stops here.
                if (_pcMorRectEditControl.PcMorRectEditForm_Close(false))
                {
                    return;
                }
                _pcMorRectEditControl.CameraId = 0;
                _pcMorRectEditControl.ReturnMainForm();
            }

            // ＳＤダウンロード時の終了確認
            if (_reportEntryForm != null && _reportEntryForm.IsDownloading())
            {
                // During an SD download no question is asked here. Retry is set with
                // _frmClosingFlg still false, so MainForm_FormClosing shows the download warning
                // and, seeing _flgLogOff, writes the logout entry.
                DialogResult = System.Windows.Forms.DialogResult.Retry;
                _flgLogOff = true;
                return;
            }
            if (_frmDownload != null)
            {
                if (_flgDownloadForm == true && _frmDownload.FlagdownloadEnd != true)
                {
                    // An unfinished download on the download screen is handed to
                    // MainForm_FormClosing in the same way as an SD download.
                    DialogResult = System.Windows.Forms.DialogResult.Retry;
                    _flgLogOff = true;
                    return;
                }
                else
                {

                    // OK is the default here, unlike the download warning, because no transfer is
                    // at risk.
                    if (MessageBox.Show(_mainRM.GetString("MF_MSG_LOGOFF"),
                                _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
                    {
                        // データモードプレイ時は連続再生を停止する。
                        SetDisplaySdPlayMode(SdSearchStatus.Normal);

                        // _frmClosingFlg must be set before DialogResult so the FormClosing run it
                        // can trigger skips its own prompts and logging, which would otherwise ask
                        // a second time and log twice.
                        _frmClosingFlg = true;
                        // Retry, unlike the Cancel used by appExit, is what separates a logoff
                        // from an exit in the form's dialog result.
                        DialogResult = System.Windows.Forms.DialogResult.Retry;
						// ログオフのログを書く時は、再ログインの「リトライ」判断の前に正常終了ログを書く
                        OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
                    }
                }
            }
            else
            {
                // This is the branch without a download screen, and it behaves the same as the
                // finished-download branch above.
                if (MessageBox.Show(_mainRM.GetString("MF_MSG_LOGOFF"),
                                _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
                {
                    // データモードプレイ時は連続再生を停止する。
                    SetDisplaySdPlayMode(SdSearchStatus.Normal);

                    // The ordering rule is the same as above: the flag comes before DialogResult
                    // so the closing handler stays silent.
                    _frmClosingFlg = true;
                    DialogResult = System.Windows.Forms.DialogResult.Retry;
					// ログオフのログを書く時は、再ログインの「リトライ」判断の前に正常終了ログを書く
                    OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
                }
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            // The exit menu has no logic of its own and shares appExit with any other caller.
            appExit();
        }

        /// <summary>
        /// アプリ終了
        /// </summary>
        private void appExit()
        {
            // Clearing _flgLogOut first means only the download branches below can leave it set
            // for MainForm_FormClosing.
            _flgLogOut = false;
            //アプリケーション終了
            // 検索条件設定を開いている場合
            if (_aeSearchForPos != null)
            {
                if (_aeSearchForPos.CheckNoteUnsaved() == false)
                {
                    // Exit stops quietly when the search screen keeps its unsaved note.
                    return;
                }
            }
            // モザイク編集画面を終了時
            if (_pcMorRectEditControl != null && _pcMorRectEditControl.Visible == true)
            {
                if (_pcMorRectEditControl.PcMorRectEditForm_Close(false))
                {
                    // A true result means the mosaic editor refused to close, so the exit stops.
                    return;
                }
                _pcMorRectEditControl.CameraId = 0;
                _pcMorRectEditControl.ReturnMainForm();
            }

            // ＳＤダウンロード時の終了確認
            if (_reportEntryForm != null && _reportEntryForm.IsDownloading())
            {
                // With an SD download running, Cancel is set without asking. MainForm_FormClosing
                // then shows the download warning, and because _flgLogOut is true it writes the
                // end entry rather than a logout.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                _flgLogOut = true;
                return;
            }
            if (_frmDownload != null)
            {
                if (_flgDownloadForm == true && _frmDownload.FlagdownloadEnd != true)
                {
                    // An unfinished download on the download screen is deferred to
                    // MainForm_FormClosing in the same way.
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    _flgLogOut = true;
                    return;
                }
                else
                {
                    //自動終了フラグ確認
                    int iAutoExit = 0;
                    // A failed read leaves 0, so the confirmation is shown.
                    try { iAutoExit = ConstantManager.Instance.GetAsInt("AutoExit"); }
                    catch (Exception) { }

                    // The || short-circuits, so with AutoExit equal to 1 the message box is never
                    // created and the exit proceeds at once.
                    if (iAutoExit == 1 ||
                        MessageBox.Show(_mainRM.GetString("MF_MSG_EXIT"),
                                    _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
                    {
                        // The flag is set before DialogResult so the resulting FormClosing does
                        // not ask again or write a second end log.
                        _frmClosingFlg = true;
                        DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        // ファイル書込み
                        OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                    }
                }
            }
            else
            {
                //自動終了フラグ確認
                int iAutoExit = 0;
                // This is the same AutoExit lookup as in the branch with a download screen.
                try { iAutoExit = ConstantManager.Instance.GetAsInt("AutoExit"); }
                catch (Exception) { }
                
                // The same rule applies: only an AutoExit of exactly 1 bypasses the dialog.
                if (iAutoExit == 1 ||
                    MessageBox.Show(_mainRM.GetString("MF_MSG_EXIT"),
                                _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
                {
                    // As above, the flag must precede DialogResult.
                    _frmClosingFlg = true;
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    // ファイル書込み
                    OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                }
            }
        }

        /// <summary>
        /// [コントロールパネルCheckedChanged処理]
        /// ライブコントロールパネルの表示/非表示
        /// デジタルズーム解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuControlPanel_CheckedChanged(object sender, System.EventArgs e)
        {
            // With the panel shown, the image area starts 2 pixels right of it and is narrowed by
            // its width. For example, a 1280-wide form with a 300-wide panel gives x 302 and width
            // 960; hidden, it gives x 0 and width 1260.
            if (mnuControlPanel.Checked == true)
            {
                tlpControl.Visible = true;
                uiaImageAreaDummy.Location = new Point(tlpControl.Width + 2, uiaImageAreaDummy.Location.Y);

                // The fixed 20 is taken off the form width in both branches, so the image area
                // never reaches the form's full outer width.
                uiaImageAreaDummy.Size = new Size(this.Size.Width - 20 - tlpControl.Size.Width, uiaImageAreaDummy.Size.Height);

            }
            else
            {
                tlpControl.Visible = false;
                uiaImageAreaDummy.Location = new Point(0, uiaImageAreaDummy.Location.Y);

                uiaImageAreaDummy.Size = new Size(this.Size.Width - 20, uiaImageAreaDummy.Size.Height);
            }
            // The resize runs after the new bounds are set so the live areas are laid out inside
            // the updated rectangle.
            liveMainFormIP_resize();
        }

        /// <summary>
        /// [操作パネルCheckedChanged処理]
        /// ライブ操作パネルの表示/非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuOperationPanel_CheckedChanged(object sender, System.EventArgs e)
        {
            // The height changes relative to its current value, so showing and hiding must
            // alternate. For example, 700 with an 80-high panel becomes 620 and returns to 700
            // when hidden.
            if (mnuOperationPanel.Checked == true)
            {
                tlpOparation.Visible = true;
                uiaImageAreaDummy.Size = new Size(uiaImageAreaDummy.Size.Width, uiaImageAreaDummy.Size.Height - tlpOparation.Height);
            }
            else
            {
                tlpOparation.Visible = false;
                uiaImageAreaDummy.Size = new Size(uiaImageAreaDummy.Size.Width, uiaImageAreaDummy.Size.Height + tlpOparation.Height);
            }

            // This shares the same relayout call as the control panel toggle.
            liveMainFormIP_resize();
        }

        /// <summary>
        /// [ステータス表示]
        /// 映像に日時情報の表示/非表示を設定する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void mnuStatusIndication_CheckedChanged(object sender, System.EventArgs e)
        {
            // _imageInformation keeps the current setting so it can be passed on to the search
            // screen below.
            if (mnuStatusIndication.Checked == true)
            {
                // The areas receive 1 to show the date overlay and 0 to hide it as the message's
                // integer argument.
                _imageInformation = true;
                //表示メッセージ送信
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 1, IntPtr.Zero);
            }
            else
            {
                _imageInformation = false;
                //非表示メッセージ送信
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 0, IntPtr.Zero);
            }
            // The search screen is updated only while it exists, and the live areas have already
            // been told.
            if (_aeSearchForPos != null)
            {
                // 検索結果画面にステータス表示切替
                _aeSearchForPos.SetImageInformationBar(_imageInformation);
            }
        }
        /// <summary>
        /// ステータス表示メニュー.クリック[2663]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuStatusIndication_Click(object sender, System.EventArgs e)
        {
            // Checked is read as it stands when Click runs, so the log records the state the user
            // just chose.
            if (mnuStatusIndication.Checked == true)
            {
                this.OperationLogWriterLap("OPE_LOG_DISP_INFORMATION_ON", false, false, false);
            }
            else
            {
                this.OperationLogWriterLap("OPE_LOG_DISP_INFORMATION_OFF", false, false, false);
            }
        }

        /// <summary>
        /// [一画面表示]
        /// 一画面表示モードに切り替える
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void mnuOneDisplayMode_Click(object sender, System.EventArgs e)
        {
            // Clicking an already active mode does nothing and writes no log, so repeated clicks
            // do not flood the operation log.
            if (this.tbrOneDisplayMode.Checked == false)
            {
                this.OperationLogWriterLap("OPE_LOG_DISP_ONE_MODE", false, false, false);
                //チェック処理 ON
                this.tbrOneDisplayMode.Checked = true;
                // Menu and toolbar items are set in pairs so both always show the same mode, and
                // one-screen and select-frame are never checked together.
                this.mnuOneDisplayMode.Checked = true;

                //チェック処理 OFF
                this.tbrSelectFrameDisplayMode.Checked = false;
                this.mnuSelectFrameDisplayMode.Checked = false;
            }
        }

        /// <summary>
        /// [選択枠表示]
        /// 選択枠表示モードに切り替える
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void mnuSelectFrameDisplayMode_Click(object sender, System.EventArgs e)
        {
            // This mirrors mnuOneDisplayMode_Click: it acts only when select-frame mode is not
            // already on.
            if (this.tbrSelectFrameDisplayMode.Checked == false)
            {
                this.OperationLogWriterLap("OPE_LOG_DISP_SELECT_FRAME", false, false, false);
                //チェック処理 OFF
                this.tbrOneDisplayMode.Checked = false;
                this.mnuOneDisplayMode.Checked = false;

                //チェック処理 ON
                this.tbrSelectFrameDisplayMode.Checked = true;
                // After this both pairs are consistent, with select-frame on and one-screen off.
                this.mnuSelectFrameDisplayMode.Checked = true;
            }
        }

        /// <summary>
        /// [ストロークス扉開閉モード切替]
        /// 扉開閉モード切替
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void mnuStrokesSwitch_Click(object sender, System.EventArgs e)
        {

            // 一定時間操作がないと一覧自動スクロールがかかるため処理の前にタイマーを止める
            try
            {
                // 描画
                this.Cursor = Cursors.WaitCursor;
                // DisposeDataMode stays true for the whole switch. The finally block resets it on
                // every exit, including the early returns and exceptions.
                _cu950ControllerEventManager.DisposeDataMode = true;

                StopControlTimer();

                // tempOpeLog stays null when the Tag matches none of the cases below, and then no
                // operation log is written.
                String tempOpeLog = null;

                // The layout comes from the clicked item's Tag as an AreaModeType number. A null
                // Tag converts to 0, and non-numeric text throws, which propagates after the
                // finally block restores the cursor.
                int strokesSwitch = Convert.ToInt32(((ToolStripItem)sender).Tag);


                // During playback, any layout numbered above SixteenMode is refused unless it lies
                // between SixBMode and ThirteenMode. The 25, 36, 49 and 64 items are unchecked and
                // the method returns with nothing changed.
                if (_playState != LivePlayState.LiveMode)
                {
                    if (strokesSwitch > (int)ImageAreaUC.AreaModeType.SixteenMode &&
                        (strokesSwitch < (int)ImageAreaUC.AreaModeType.SixBMode || strokesSwitch > (int)ImageAreaUC.AreaModeType.ThirteenMode))
                    {
                        mnuStrokesSwitch25.Checked = false;
                        mnuStrokesSwitch36.Checked = false;
                        mnuStrokesSwitch49.Checked = false;
                        mnuStrokesSwitch64.Checked = false;
                        return;
                    }
                    // The play time is requested before the areas are stopped, because the restart
                    // step further down sends _playTime back to them.
                    allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                }
                // iCroppingArea is used only when the selected camera is judged a cropping target
                // and the returned area is not -1.
                int iCroppingArea;
                CroppingResolution ClCroppingResolution = new CroppingResolution();
                //　クロッピング領域設定対象かを判断してクロッピング領域を取得
                if (ClCroppingResolution.JudgeAndGetCroppingType(_areaInfo[_selectArea].imageInfo.cameraID, out iCroppingArea) &&
                    iCroppingArea != -1)
                {
                    //　クロッピング描画停止
                    _croppingMode = CroppingComponent.CroppingType.NonCropping;
                    // Cropping is switched off in every area by sending the NonCropping enum value
                    // as its number in text.
                    allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA, ((int)_croppingMode).ToString());

                    // With the CroppingEnhancement option, enhancement is applied over the whole
                    // current layout once cropping stops.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CroppingEnhancement))
                    {
                        //　モードをエンハンス有効にする
                        //　全域にエンハンス枠適用
                        ChangeEnhancementEnable(true, _areaMode);
                    }

                    // For every layout except one-screen, the cropping area of the selected camera
                    // is stored in the database so it can be restored later.
                    if (strokesSwitch != (int)ImageAreaUC.AreaModeType.OneMode)
                    {
                        //　画面数変更
                        CroppingResolutionModel ClCroppingResolutionModel = new CroppingResolutionModel();
                        //　カメラID
                        ClCroppingResolutionModel.CameraID = _areaInfo[_selectArea].imageInfo.cameraID;
                        //　クロッピング切り替え領域
                        ClCroppingResolutionModel.CroppingType = iCroppingArea;
                        //　データベースにクロッピング領域格納
                        ClCroppingResolution.SetCroppingType(ClCroppingResolutionModel);
                    }

                    // Returning to one screen checks the one-screen items and clears both cropping
                    // toolbar buttons.
                    if (strokesSwitch == (int)ImageAreaUC.AreaModeType.OneMode)
                    {
                        this.mnuStrokesSwitch1.Checked = true;
                        this.tbrStrokesSwitch1.Checked = true;
                        this.tbrFiveCroppingArea.Checked = false;
                        this.tbrOneCroppingArea.Checked = false;
                    }
                }

                // Each case first returns if the layout is already active. Any cropping reset and
                // play time request above have already been sent by then.
                switch (strokesSwitch)
                {
                    case (int)ImageAreaUC.AreaModeType.OneMode:
                        // The early return clears DisposeDataMode itself, and the finally block
                        // clears it again, so leaving the method this way keeps the flag
                        // consistent.
                        if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_1";

                        _areaMode = ImageAreaUC.AreaModeType.OneMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.FortyNineMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.FortyNineMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_49";

                        _areaMode = ImageAreaUC.AreaModeType.FortyNineMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.NineMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.NineMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_9";

                        _areaMode = ImageAreaUC.AreaModeType.NineMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.FourDMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.FourDMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_4D";

                        _areaMode = ImageAreaUC.AreaModeType.FourDMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.FourCMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.FourCMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_4C";

                        _areaMode = ImageAreaUC.AreaModeType.FourCMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.FourBMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.FourBMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_4B";

                        _areaMode = ImageAreaUC.AreaModeType.FourBMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.FourAMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.FourAMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        // The four-screen log name depends on the operation's maximum screen
                        // count: with 9 or fewer screens the plain 4 entry is used, and above that
                        // the 4A entry.
                        if (_operationMaxScreenNumber <= 9)
                        {
                            tempOpeLog = "OPE_LOG_DISP_SCREEN_4";
                        }
                        else
                        {
                            tempOpeLog = "OPE_LOG_DISP_SCREEN_4A";
                        }

                        _areaMode = ImageAreaUC.AreaModeType.FourAMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.SixBMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.SixBMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_6";

                        _areaMode = ImageAreaUC.AreaModeType.SixBMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.ThirteenMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.ThirteenMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_13";

                        _areaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.SixteenMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.SixteenMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_16";

                        _areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.ThreeAMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_3A";

                        _areaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.ThreeBMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.ThreeBMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_3B";

                        _areaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.SevenMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.SevenMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_7";

                        _areaMode = ImageAreaUC.AreaModeType.SevenMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.TenMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.TenMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_10";

                        _areaMode = ImageAreaUC.AreaModeType.TenMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.TwentyFiveMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_25";
                        _areaMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.ThirtySixMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.ThirtySixMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_36";
                        _areaMode = ImageAreaUC.AreaModeType.ThirtySixMode;
                        break;

                    case (int)ImageAreaUC.AreaModeType.SixtyFourMode:
                        if (_areaMode == ImageAreaUC.AreaModeType.SixtyFourMode)
                        {
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }

                        tempOpeLog = "OPE_LOG_DISP_SCREEN_64";
                        _areaMode = ImageAreaUC.AreaModeType.SixtyFourMode;
                        break;
                }

                // Group IDs in every area and in _lastGroupID are reset to 0 so no audio
                // extraction or cropping group carries over into the new layout.
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                _lastGroupID = 0;

                // 音声・映像設定ページ表示中はアイコンクリック時の動作を実行する
                if (cameraControlPanelPage == 2 ||
                    cameraControlPanelPage == 3)
                {
                    // The handler is called with null sender and arguments, so it must not depend
                    // on either.
                    this.picMicReturn_MouseClick(null, null);
                }

                // Area images are turned off before the new layout string is built and sent.
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                string buffString = "";
                int i;

                switch (strokesSwitch)
                {
                    case (int)ImageAreaUC.AreaModeType.OneMode:

                        // One-screen mode puts area 0's geometry together with the selected area's
                        // image info, so the selected camera fills the single screen.
                        _singleAreaMode = true;
                        // Each of the MAX_AREA slots is written in the same
                        // "AreaNNST:...:AreaNNED" frame, with NN padded to two digits, so area 3
                        // becomes "Area03ST:".
                        for (i = 0; i < MAX_AREA; i++)
                        {
                            if (i == 0)
                            {
                                buffString += "Area" + i.ToString("d2") + "ST:";

                                // These lines use the same nine-field order as imageInfoToString:
                                // width, height, x, y, equipment, camera, target, type and alarm
                                // message.
                                buffString += _areaInfo[0].width.ToString() + ",";
                                buffString += _areaInfo[0].height.ToString() + ",";
                                buffString += _areaInfo[0].locationX.ToString() + ",";
                                buffString += _areaInfo[0].locationY.ToString() + ",";
                                //選択された画像情報を挿入
                                buffString += _areaInfo[_selectArea].imageInfo.equipmentID.ToString() + ",";
                                buffString += _areaInfo[_selectArea].imageInfo.cameraID.ToString() + ",";
                                buffString += _areaInfo[_selectArea].imageInfo.getTarget.ToString() + ",";
                                buffString += _areaInfo[_selectArea].imageInfo.type + ",";
                                buffString += _areaInfo[_selectArea].imageInfo.additionImageInfo.alarmMessage;

                                buffString += ":Area" + i.ToString("d2") + "ED";
                            }
                            else
                            {
                                // 使ってないけど整合性を取って一応↑の形式に変更
                                buffString += "Area" + i.ToString("d2") + "ST:";

                                // Unused slots get seven zeros followed by an empty type and an
                                // empty alarm message. That is nine fields, so the receiver always
                                // parses the same count.
                                buffString += "0,0,0,0,0,0,0,,";

                                buffString += ":Area" + i.ToString("d2") + "ED";
                            }
                        }
                        // The new layout number follows the area list, wrapped as
                        // "AreaMode:n:AreaMode".
                        buffString += "AreaMode:";
                        buffString += ((int)_areaMode).ToString();
                        buffString += ":AreaMode";

                        // The selection is fixed to area 0 because one-screen mode has only that
                        // area.
                        buffString += "SelectArea:0:SelectArea";

                        break;

                    default:
                        //選択枠変更
                        selectAreaNoCheck(this._areaMode, ref this._selectArea);

                        _singleAreaMode = false;

                        for (i = 0; i < MAX_AREA; i++)
                        {
                            // Every slot up to MAX_AREA is serialized from _areaInfo, including
                            // slots the new layout may not display.
                            buffString += imageInfoToString(i, _areaInfo);
                        }

                        buffString += "AreaMode:";
                        buffString += ((int)_areaMode).ToString();
                        buffString += ":AreaMode";

                        buffString += "SelectArea:";
                        // The possibly adjusted selection index is sent, so the areas highlight
                        // the same frame as _selectArea.
                        buffString += _selectArea.ToString();
                        buffString += ":SelectArea";
                        break;
                }

                // 表示面変更時にリサイズしておく
                liveMainFormIP_resize();

                //停止
                this.WaitMutex(m_MutexMessage, -1);
                // The stop and the new layout are sent while m_MutexMessage is held, so other code
                // taking the same mutex cannot send messages between the two.
                allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                allIP_SendMessageString(WMP_IMAGE_INFO_SET, buffString);
                this.ReleaseMutex(m_MutexMessage);

                //再生中はプレイ状態を引き継ぐ
                if (_playState != LivePlayState.LiveMode)
                {
                    string playTime = "";

                    // During playback the areas are stopped once more before the play time is sent
                    // and they are restarted.
                    allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                    if (_playTime != null)
                    {
                        // The time string has nine comma-separated fields: year, month, day, hour,
                        // minute, second and millisecond of the Gmt value, then TimeZone and a
                        // summer time flag of 1 or 0.
                        playTime = _playTime.Gmt.Year.ToString();
                        playTime += ",";
                        playTime += _playTime.Gmt.Month.ToString();
                        playTime += ",";
                        playTime += _playTime.Gmt.Day.ToString();
                        playTime += ",";
                        playTime += _playTime.Gmt.Hour.ToString();
                        playTime += ",";
                        playTime += _playTime.Gmt.Minute.ToString();
                        playTime += ",";
                        playTime += _playTime.Gmt.Second.ToString();
                        playTime += ",";
                        playTime += _playTime.Gmt.Millisecond.ToString();
                        playTime += ",";
                        playTime += _playTime.TimeZone.ToString();
                        playTime += ",";
                        if (_playTime.Summertime)
                        {
                            playTime += "1";
                        }
                        else
                        {
                            playTime += "0";
                        }
                    }
                    else
                    {
                        // Without a saved play time, eight commas still yield nine empty fields,
                        // keeping the receiver's field count stable.
                        playTime = ",,,,,,,,";
                    }

                    allIP_SendMessageString(WMP_MAIN_P_SET_PLAYTIME, playTime);
                    // The areas restart with the previous play state as the message's integer
                    // argument, so playback continues in the new layout.
                    allIP_SendMessage(WM_MAIN_P_RESTART_ALL_AREA, (int)_playState, IntPtr.Zero);
                }

                // 一画面をリサイズ
                ChangeRaiseNumberOfArea(_areaMode);

                // The popup message is pushed behind during the area refresh and raised again
                // straight after, so it stays on top of the redrawn areas.
                popupMsgSendToBack();
                // _procNumber travels as the refresh message's integer argument.
                allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
                popupMsgBringToFront();


                // The area click handling runs again so anything tied to the selected area follows
                // the new layout.
                imageArea_AreaClick();

                // Only a matched case writes a log, and it is written after the switch is
                // complete.
                if (tempOpeLog != null)
                {
                    this.OperationLogWriterLap(tempOpeLog, false, false, false);
                }

                // The timeline reloads from one day before DisplayDate up to one second short of
                // two days after it, a span of three days less one second.
                StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
            }
            catch
            {
                // The catch rethrows with a bare throw, so the exception keeps its stack trace,
                // and its only effect is that the finally block still runs.
                throw;
            }
            finally
            {
                // The cursor and DisposeDataMode are restored however the method ends: by early
                // return, normally or by exception.
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.DisposeDataMode = false;
            }
        }

        /// <summary>
        /// Builds one area's entry as "AreaNNST:" followed by nine comma-separated fields and
        /// ":AreaNNED". For example, index 5 gives
        /// "Area05ST:w,h,x,y,equipment,camera,target,type,alarm:Area05ED". childIdx must be a valid
        /// index into areaInfo.
        /// </summary>
        private string imageInfoToString(int childIdx, ImageAreaUC.AreaInfo[] areaInfo)
        {
            string buffString = "Area" + childIdx.ToString("d2") + "ST:";

            buffString += areaInfo[childIdx].width.ToString() + ",";
            buffString += areaInfo[childIdx].height.ToString() + ",";
            buffString += areaInfo[childIdx].locationX.ToString() + ",";
            buffString += areaInfo[childIdx].locationY.ToString() + ",";
            buffString += areaInfo[childIdx].imageInfo.equipmentID.ToString() + ",";
            buffString += areaInfo[childIdx].imageInfo.cameraID.ToString() + ",";
            buffString += areaInfo[childIdx].imageInfo.getTarget.ToString() + ",";
            buffString += areaInfo[childIdx].imageInfo.type + ",";
            // The alarm message is the last field and has no trailing comma, so an empty message
            // leaves the entry ending in a comma just before ":AreaNNED".
            buffString += areaInfo[childIdx].imageInfo.additionImageInfo.alarmMessage;

            // The closing tag repeats the same padded index as the opening one, so the receiver
            // can match the start and end of each area.
            buffString += ":Area" + childIdx.ToString("d2") + "ED";

            return buffString;
        }
    }
}
