/*
 * Handles the main window's lifecycle, view and menu events: confirming application exit and
 * log-off, hiding full-screen view on Escape or Alt+F4, toggling panels and status info, and
 * switching the camera-tile layout. Log-off and exit menu handlers work together with
 * MainForm_FormClosing through shared flags. _frmClosingFlg marks a close that has already been
 * confirmed, so the closing handler skips its own checks. _flgLogOff and _flgLogOut mark a log-off
 * or exit that was put off because a download was running, and they choose which operation-log
 * entry FormClosing writes. Layout switching serializes each tile's geometry and camera into one
 * text message, sends it to every image process, then resizes, refreshes and reloads timeline
 * data.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : System.Windows.Forms.Form
    {
        /// <summary>
        /// MainFormのClosingイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //プログラムを終了するか
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MainForm_FormClosing()");
            // A false flag means no menu path has already confirmed this close, as with the
            // window's close box or Alt+F4. So the unsaved-note, rectangle-editor and download
            // checks, and the confirmation dialogs, all run here. A true flag skips straight to
            // resetting the log-off and log-out flags.
            if (!this._frmClosingFlg)
            {
                // AutoExit falls back to 0 when the lookup throws. Only 0 shows the exit
                // confirmation below. Any other value, for example 1 or 2, closes without asking.
                // appExit instead skips its dialog only for exactly 1.
                int i = 0;  //自動終了
                try
                {
                    i = ConstantManager.Instance.GetAsInt("AutoExit"); //自動終了       
                }
                catch (Exception)
                {
                }

                // CheckNoteUnsaved returning false cancels the close at once. This early return,
                // like the later ones that set Cancel, skips the flag reset at the end of the
                // method, so _flgLogOff and _flgLogOut keep their values.
                if (this._aeSearchForPos != null && this._aeSearchForPos.CheckNoteUnsaved() == false)
                {
                    e.Cancel = true;
                    return;
                }

                // Only a visible rectangle editor is asked to close. A true result from
                // PcMorRectEditForm_Close(false) cancels the whole application close. A false
                // result clears its camera and hands the view back to the main form before the
                // close goes on.
                if (this._pcMorRectEditControl != null)
                {
                    if (this._pcMorRectEditControl.Visible)
                    {
                        if (this._pcMorRectEditControl.PcMorRectEditForm_Close(false))
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            // Sets CameraId to 0 before ReturnMainForm, the same order used by
                            // mnuLogOff_Click and appExit.
                            this._pcMorRectEditControl.CameraId = 0;
                            this._pcMorRectEditControl.ReturnMainForm();
                        }
                    }
                }

                //操作ログ出力中かどうか
                if (this._reportEntryForm != null && this._reportEntryForm.IsDownloading())
                {
                    //ダウンロード中の場合
                    if (!this._hsStopFlag)
                    {
                        //確認メッセージ画面を表示
                        e.Cancel = (System.Windows.Forms.MessageBox.Show(this._mainRM.GetString("MF_MSG_DOWNLOADING"), this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel);
                    }
                    // Cancel is still false here when _hsStopFlag skipped the dialog, so the log
                    // entry is written and the report form is closed without asking.
                    if (!e.Cancel)
                    {
                        //OCX_CTRL_LOG20004;操作ログ画面が終了しました
                        if (this._flgLogOff && !this._flgLogOut)
                        {
                            // _flgLogOff set with _flgLogOut clear means mnuLogOff_Click put off a
                            // log-off because this download was running. The close is then logged
                            // as a log-out rather than as the end of the session.
                            OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
                        }
                        else
                        {
                            OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                        }
                        // The report form's flag is set before Close(), presumably so that form
                        // closes without running its own confirmation.
                        this._reportEntryForm.FrmClosingFlg = true;
                        this._reportEntryForm.Close();
                    }
                }
                else if (this._frmDownload != null)
                {
                    //イメージダウンロードフォームが起動中の場合
                    if (this._flgDownloadForm && !this._frmDownload.FlagdownloadEnd)
                    {
                        //フラッシュ書込試行中,SDイメージ書き出し中の判定
                        if (this._frmDownload.FlagMediaBurning)
                        {
                            //終了不可(エラーメッセージ)
                            System.Windows.Forms.MessageBox.Show(this._mainRM.GetString("MF_MSG_CANNOT_ENDED_APP"), this._mainRM.GetString("DL_MSG_TITLE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            // While FlagMediaBurning is set the close is refused outright, with no
                            // option to continue.
                            e.Cancel = true;
                            return;
                        }
                        //終了OKの場合（確認メッセージ）
                        if (!this._hsStopFlag)
                        {
                            // The download warning defaults to the second button (Cancel), unlike
                            // the plain exit dialog, which defaults to OK. A stray Enter therefore
                            // keeps the application open while a download runs.
                            e.Cancel = (System.Windows.Forms.MessageBox.Show(this._mainRM.GetString("MF_MSG_DOWNLOADING"), this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel);
                        }
                        //OCX_CTRL_LOG20004;操作ログ画面が終了しました
                        if (!e.Cancel)
                        {
                            //フラッシュ書込試行中,SDイメージ書き出し中の判定
                            if (this._frmDownload.FlagMediaBurning)
                            {
                                //終了不可(エラーメッセージ)
                                System.Windows.Forms.MessageBox.Show(this._mainRM.GetString("MF_MSG_CANNOT_ENDED_APP"), this._mainRM.GetString("DL_MSG_TITLE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                // FlagMediaBurning is checked again after the confirmation,
                                // because burning may have started while the modal dialog waited
                                // for the user.
                                e.Cancel = true;
                                return;
                            }

                            // Uses the same log-out versus file-end choice as in the
                            // report-download branch.
                            if (this._flgLogOff && !this._flgLogOut)
                            {
                                OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
                            }
                            else
                            {
                                OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                            }
                        }
                    }
                    else
                    {
                        //ダウンロードが起動されていない（処理が進んでいない）場合
                        if (i == 0)
                        {
                            //自動終了しない設定    
                            if (!this._hsStopFlag)
                            {
                                // Reached when the download form exists but is not running or has
                                // finished. The dialog shows only when AutoExit is 0 and
                                // _hsStopFlag is clear; otherwise Cancel stays false and the close
                                // goes ahead.
                                e.Cancel = (System.Windows.Forms.MessageBox.Show(this._mainRM.GetString("MF_MSG_EXIT"), this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Cancel);
                            }
                        }
                        if (!e.Cancel)
                        {
                            //OCX_CTRL_LOG20004;操作ログ画面が終了しました
                            OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                        }
                    }
                }
                else
                {
                    //「イメージダウンロード」ボタンが押されていない場合
                    if (i == 0 && !this._hsStopFlag)
                    {
                        // With no report download and no download form, this dialog is shown only
                        // for AutoExit 0 when _hsStopFlag is clear.
                        e.Cancel = (System.Windows.Forms.MessageBox.Show(this._mainRM.GetString("MF_MSG_EXIT"), this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Cancel);
                    }
                    //OCX_CTRL_LOG20004;操作ログ画面が終了しました
                    if (!e.Cancel)
                    {
                        OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                    }
                }
            }
            // Both flags are cleared whenever the method gets this far, including after the user
            // chose Cancel in a dialog. They therefore affect only the close attempt that
            // immediately follows the menu action that set them.
            _flgLogOff = false;
            _flgLogOut = false;
        }

        /// <summary>
        /// MainForm のKeyPressイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void MainForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // 27 is the ASCII escape character. Escape only leaves full-screen view, and only
            // while a full-screen form exists. Otherwise the key is ignored.
            if (e.KeyChar == 27)
            {
                if (this._fullScreenForm != null)
                {
                    //全画面表示
                    this.FullScreenFormHide();
                }
            }
        }

        /// <summary>
        /// MainForm のKeyDownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //アプリケーションの終了キーの入力判定
            if (e.KeyData == (Keys.F4 | Keys.Alt))
            {
                // Alt+F4 is intercepted only while full-screen view is active. In that state it
                // hides the full-screen form instead of starting an application close.
                if (this._fullScreenForm != null)
                {
                    //全画面表示
                    this.FullScreenFormHide();
                    // Handled is set only in the full-screen case. In any other state the key
                    // passes on, and the form's normal close path (FormClosing) runs.
                    e.Handled = true;
                    return;
                }
            }
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
            // Only the Normal window state is recorded, so moves while minimized or maximized do
            // not overwrite the saved restore position and size.
            if (this.WindowState == FormWindowState.Normal)
            {
                // The position comes from the native window rectangle through WindowInfo, but the
                // size comes from the form's own Size property.
                System.Drawing.Rectangle rect = WindowInfo.GetWindowRectangle(Handle);
                _mainFormSaveLocation = new System.Drawing.Point(rect.Left, rect.Top);
                _mainFormSaveSize = Size;
            }
        }

        /// <summary>
        /// 静止画保存メニュー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void mnuStillPicturePreservation_Click(object sender, EventArgs e)
        {
            // Without the licence option, ImageSaveType 0 gives 0 and any other value gives 1.
            // With the option present the result is always 1 and ImageSaveType is not read.
            int imageType = 0;
            //オプションチェック
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PlaybackStillPictureBmp)) //BMP対応
            {
                if (ConstantManager.Instance.GetAsInt("ImageSaveType") == 0)
                {
                    imageType = 0;
                }
                else
                {
                    imageType = 1;
                }
            }
            else
            {
                imageType = 1;
            }
            // Broadcasts the still-picture request with the chosen type as the integer argument to
            // all image processes, passing no pointer payload.
            allIP_SendMessage(WM_MAIN_P_STILL_PICTURE, imageType, IntPtr.Zero);
        }

        /// <summary>
        /// プリントメニュー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void mnuPrint_Click(object sender, EventArgs e)
        {
            // Print has no parameters; it only broadcasts WM_MAIN_P_PRINT with 0 to every image
            // process.
            allIP_SendMessage(WM_MAIN_P_PRINT, 0, IntPtr.Zero);
        }

        /// <summary>
        /// ログオフメニュー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void mnuLogOff_Click(object sender, EventArgs e)
        {
            // ログアウトフラグ操作
            _flgLogOff = false;

            // Uses the same pre-checks as appExit and MainForm_FormClosing, but a blocked log-off
            // simply returns because there is no close event to cancel.
            if (this._aeSearchForPos != null
                && this._aeSearchForPos.CheckNoteUnsaved() == false)
            {
                //未入力のメモがある場合始めの処理に戻る。処理を抜ける
                return;
            }

            // A true result from PcMorRectEditForm_Close(false) aborts the log-off. A false result
            // resets the editor and continues.
            if (this._pcMorRectEditControl != null)
            {
                if (this._pcMorRectEditControl.Visible)
                {
                    // The report-download branch sets DialogResult to Retry without writing the
                    // log-out entry. Setting DialogResult starts closing a modally shown form, so
                    // MainForm_FormClosing runs with _frmClosingFlg false and asks about the
                    // download. _flgLogOff then makes it log a log-out.
                    if (this._pcMorRectEditControl.PcMorRectEditForm_Close(false))
                    {
                        return;
                    }
                    else
                    {
                        this._pcMorRectEditControl.CameraId = 0;
                        this._pcMorRectEditControl.ReturnMainForm();
                    }
                }
            }

            //操作ログ出力中かどうか
            if (this._reportEntryForm != null && this._reportEntryForm.IsDownloading())
            {
                //ダウンロード中の場合
                //OperationLogは終了させずに、戻る
                DialogResult = System.Windows.Forms.DialogResult.Retry;

                // ログアウトフラグ操作
                _flgLogOff = true;
            }
            else if (this._frmDownload != null)
            {
                //イメージダウンロードフォームが起動中の場合
                if (this._flgDownloadForm && !this._frmDownload.FlagdownloadEnd)
                {
                    //OperationLogは終了させずに、戻る
                    DialogResult = System.Windows.Forms.DialogResult.Retry;

                    // ログアウトフラグ操作
                    _flgLogOff = true;
                }
                else
                {
                    //確認ダイアログ表示
                    if (System.Windows.Forms.MessageBox.Show(this._mainRM.GetString("MF_MSG_LOGOFF"), this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                    {
                        //SD映像再生中状態解除
                        SetDisplaySdPlayMode(SdSearchStatus.None);
                        //プログラムを終了
                        _frmClosingFlg = true;
                        //ログオフの場合、リトライ(本処理とログイン画面処理の繰り返し)
                        DialogResult = System.Windows.Forms.DialogResult.Retry;
                        // When confirmed, _frmClosingFlg is set first, so the FormClosing
                        // triggered by setting DialogResult skips its checks and does not ask a
                        // second time. Retry, as opposed to the Cancel used by appExit, tells the
                        // code that showed this form to go back to the login screen.
                        OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
                    }
                }
            }
            else
            {
                //確認ダイアログ表示
                if (MessageBox.Show(_mainRM.GetString("MF_MSG_LOGOFF"),
                    _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    //SD映像再生中状態解除
                    SetDisplaySdPlayMode(SdSearchStatus.None);
                    //プログラムを終了
                    _frmClosingFlg = true;
                    //ログオフの場合、リトライ(本処理とログイン画面処理の繰り返し)
                    DialogResult = System.Windows.Forms.DialogResult.Retry;
                    // Same confirmed-log-off sequence as in the download-form branch: clear SD
                    // playback mode, mark the close as confirmed, return Retry, and log the
                    // log-out.
                    OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
                }
            }
        }

        /// <summary>
        /// 終了メニュー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            // The exit menu delegates entirely to appExit.
            appExit();
        }

        /// <summary>
        /// アプリケーションを終了
        /// </summary>
        private void appExit()
        {
            // ログアウトフラグ操作
            this._flgLogOut = false;

            // Mirrors mnuLogOff_Click, but every path that ends the form sets DialogResult to
            // Cancel, and a put-off exit sets _flgLogOut instead of _flgLogOff.
            if (this._aeSearchForPos != null
                && this._aeSearchForPos.CheckNoteUnsaved() == false)
            {
                //未入力のメモがある場合始めの処理に戻る。処理を抜ける
                return;
            }

            if (this._pcMorRectEditControl != null)
            {
                if (this._pcMorRectEditControl.Visible)
                {
                    if (this._pcMorRectEditControl.PcMorRectEditForm_Close(false))
                    {
                        return;
                    }
                    else
                    {
                        this._pcMorRectEditControl.CameraId = 0;
                        this._pcMorRectEditControl.ReturnMainForm();
                    }
                }
            }

            //操作ログ出力中かどうか
            if (this._reportEntryForm != null && this._reportEntryForm.IsDownloading())
            {
                //ダウンロード中の場合
                //OperationLogは終了させずに、戻る
                DialogResult = System.Windows.Forms.DialogResult.Cancel;

                // ログアウトフラグ操作
                _flgLogOut = true;
            }
            else if (this._frmDownload != null)
            {
                //イメージダウンロードフォームが起動中の場合
                if (this._flgDownloadForm && !this._frmDownload.FlagdownloadEnd)
                {
                    //OperationLogは終了させずに、戻る
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;

                    // ログアウトフラグ操作
                    _flgLogOut = true;
                }
                else
                {
                    // AutoExit is read again here and defaults to 0 on failure. Only the exact
                    // value 1 skips the confirmation, because || stops before MessageBox.Show when
                    // i == 1. For example, a value of 2 still shows the dialog here, but skips it
                    // in MainForm_FormClosing.
                    int i = 0;
                    try
                    {
                        i = ConstantManager.Instance.GetAsInt("AutoExit");
                    }
                    catch (Exception)
                    {
                    }
                    // On confirmation, _frmClosingFlg is set so the close that follows does not
                    // repeat the checks. The file-end entry is logged here rather than in
                    // FormClosing.
                    if ((i == 1) || (System.Windows.Forms.MessageBox.Show(this._mainRM.GetString("MF_MSG_EXIT"),
                            this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                            System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK))
                    {
                        //プログラムを終了
                        _frmClosingFlg = true;
                        //ログオフなし
                        DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        //OCX_CTRL_LOG20004;操作ログ画面が終了しました
                        OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                    }
                }
            }
            else
            {
                // Same AutoExit lookup and fallback as the download-form branch above. This branch
                // is used when no download form exists at all.
                int i = 0;
                try
                {
                    i = ConstantManager.Instance.GetAsInt("AutoExit");
                }
                catch (Exception)
                {
                }
                // Same rule as above: AutoExit 1 exits without a dialog, and any other value needs
                // OK.
                if ((i == 1) || (MessageBox.Show(_mainRM.GetString("MF_MSG_EXIT"),
                        _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK))
                {
                    //プログラムを終了
                    _frmClosingFlg = true;
                    //ログオフなし
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    //OCX_CTRL_LOG20004;操作ログ画面が終了しました
                    OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                }
            }
        }

        /// <summary>
        /// 「コントロールパネルを表示」メニュー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void mnuControlPanel_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the control panel moves the image area right by the panel width plus 4 and
            // narrows it to the form width minus 28 minus the panel width. For example, with form
            // width 1920 and panel width 300, the area starts at x 304 with width 1592.
            if (this.mnuControlPanel.Checked == true)
            {
                this.tlpControl.Visible = true;
                this.uiaImageAreaDummy.Location = new System.Drawing.Point(this.tlpControl.Width + 4, this.uiaImageAreaDummy.Location.Y);
                this.uiaImageAreaDummy.Size = new System.Drawing.Size(this.Size.Width - 28 - this.tlpControl.Size.Width, this.uiaImageAreaDummy.Size.Height);
            }
            else
            {
                this.tlpControl.Visible = false;
                // Hiding the panel puts the image area back at x 0 with width form width minus 28;
                // for example, 1920 gives 1892. Only the X position and width change; Y and height
                // are kept.
                this.uiaImageAreaDummy.Location = new System.Drawing.Point(0, this.uiaImageAreaDummy.Location.Y);
                this.uiaImageAreaDummy.Size = new System.Drawing.Size(this.Size.Width - 28, this.uiaImageAreaDummy.Size.Height);
            }
            // The image processes are resized after the area geometry changes, so the video tiles
            // follow the new bounds.
            liveMainFormIP_resize();
        }

        /// <summary>
        /// 「操作パネルを表示」メニュー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void mnuOperationPanel_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the operation panel shrinks the image area's height by the panel height, and
            // hiding it adds the height back. For example, 900 with a 120 panel becomes 780, then
            // returns to 900. This holds only if the panel height does not change between toggles.
            if (this.mnuOperationPanel.Checked == true)
            {
                this.tlpOparation.Visible = true;
                this.uiaImageAreaDummy.Size = new System.Drawing.Size(this.uiaImageAreaDummy.Size.Width, this.uiaImageAreaDummy.Size.Height - this.tlpOparation.Height);

            }
            else
            {
                this.tlpOparation.Visible = false;
                this.uiaImageAreaDummy.Size = new System.Drawing.Size(this.uiaImageAreaDummy.Size.Width, this.uiaImageAreaDummy.Size.Height + this.tlpOparation.Height);
            }
            liveMainFormIP_resize();
        }

        private void mnuStatusIndication_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for every change of Checked, whether from a user click or from code. It stores
            // the flag, broadcasts 1 or 0 to the image processes, and forwards the same flag to
            // the search view when one exists.
            if (this.mnuStatusIndication.Checked == true)
            {
                this._imageInformation = true;
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 1, IntPtr.Zero);
            }
            else
            {
                this._imageInformation = false;
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 0, IntPtr.Zero);

            }
            // _aeSearchForPos may be null, so the information bar is updated only when that view
            // exists.
            if (_aeSearchForPos != null)
            {
                _aeSearchForPos.SetImageInformationBar(_imageInformation);
            }
        }

        /// <summary>
        /// 「状態表示する」メニュー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void mnuStatusIndication_Click(object sender, EventArgs e)
        {
            // Click is raised only by user interaction, so status on/off is logged here rather
            // than in CheckedChanged, which also fires when code sets Checked.
            if (this.mnuStatusIndication.Checked == true)
            {
                OperationLogWriterLap("OPE_LOG_DISP_INFORMATION_ON", false, false, false);
            }
            else
            {
                OperationLogWriterLap("OPE_LOG_DISP_INFORMATION_OFF", false, false, false);
            }
        }

        /// <summary>
        /// １モード表示「モード」メニュー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void mnuOneDisplayMode_Click(object sender, EventArgs e)
        {
            // Acts only when one-display mode is not already selected, so a repeated click writes
            // no duplicate log entry. The toolbar button and the menu item are kept in step, and
            // the other mode's pair is cleared, so exactly one mode stays checked.
            if (this.tbrOneDisplayMode.Checked == false)
            {
                //OCX_CTRL_LOG20065;１選択モードが選択されました
                OperationLogWriterLap("OPE_LOG_DISP_ONE_MODE", false, false, false);

                this.tbrOneDisplayMode.Checked = true;
                this.mnuOneDisplayMode.Checked = true;
                this.tbrSelectFrameDisplayMode.Checked = false;
                this.mnuSelectFrameDisplayMode.Checked = false;
            }
        }

        /// <summary>
        /// 選択時拡大表示「モード」メニュー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void mnuSelectFrameDisplayMode_Click(object sender, EventArgs e)
        {
            // Mirror of mnuOneDisplayMode_Click. It acts only when select-frame mode is not
            // already active, then checks its toolbar and menu pair and clears the one-display
            // pair.
            if (this.tbrSelectFrameDisplayMode.Checked == false)
            {
                //OCX_CTRL_LOG20066;統合再生モードが選択されました
                OperationLogWriterLap("OPE_LOG_DISP_SELECT_FRAME", false, false, false);

                this.tbrOneDisplayMode.Checked = false;
                this.mnuOneDisplayMode.Checked = false;
                this.tbrSelectFrameDisplayMode.Checked = true;
                this.mnuSelectFrameDisplayMode.Checked = true;
            }
        }

        /// <summary>
        /// 画面切替メニュー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void mnuStrokesSwitch_Click(object sender, EventArgs e)
        {
            // Stays null unless the first switch matches a case from 0 to 16. A Tag outside that
            // range in live mode keeps the current layout and writes no operation log.
            string operationLogId = null;

            int gamenKirikae;
            int i;
            string messageString;
            int k;

            try
            {
                // Everything runs inside try/finally, so the wait cursor and DisposeDataMode are
                // restored on every exit path. This includes the early returns and any exception.
                this.Cursor = Cursors.WaitCursor;

                // DisposeDataMode stays true for the whole switch. Each early return below also
                // clears it explicitly, and finally clears it again.
                _cu950ControllerEventManager.DisposeDataMode = true;
                // 画面切替ボタン操作で画面切替えの責務が済むまでUpDateDataのParse部の処理を抑制する処理追加
                StopControlTimer();

                // The layout number comes from the clicked item's Tag. Convert.ToInt32 turns a
                // null Tag into 0, the single-screen layout. A non-numeric Tag throws, and that
                // exception propagates out of the handler.
                gamenKirikae = Convert.ToInt32(((ToolStripItem)sender).Tag);
                // During playback, only layouts 0 to 6 and 11 to 16 are allowed. For example, Tag
                // 8 meets 8 > 6 and 8 < 11, so the handler returns. Tag 12 passes neither 12 < 11
                // nor 12 > 16, so it continues. Tag 3 fails 3 > 6 and continues.
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    if (gamenKirikae > 6 && (gamenKirikae < 11 || gamenKirikae > 16))
                    {
                        // 再生中は切り替えずに終了する
                        this.mnuStrokesSwitch25.Checked = false;
                        this.mnuStrokesSwitch36.Checked = false;
                        this.mnuStrokesSwitch49.Checked = false;
                        this.mnuStrokesSwitch64.Checked = false;
                        // The rejected layout's four menu items are unchecked before returning, so
                        // the menu does not show a layout that was never applied.
                        return;
                    }
                    // 再生中の場合
                    // 再生コマ数への変更を反映させるために、再生時刻を記録する
                    allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                }

                CroppingResolutionModel stBitType;
                CroppingResolution cr = new CroppingResolution();
                // Cropping is reset only when JudgeAndGetCroppingType reports true and gives a k
                // other than -1 for the selected tile's camera. The cropping mode becomes invalid
                // and is broadcast before the layout changes.
                if (cr.JudgeAndGetCroppingType(_areaInfo[_selectArea].imageInfo.cameraID, out k)
                    && k != -1)
                {
                    //デジタル処理の無し状態にクリアー
                    _croppingMode = CroppingComponent.CroppingType.CROPPING_INVALID;
                    allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA, ((int)_croppingMode).ToString());
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MagnifyAbsorb))
                    {
                        // Enhancement is re-enabled for the current area mode only when the
                        // MagnifyAbsorb licence option is present.
                        ChangeEnhancementEnable(true, _areaMode);
                    }

                    // Any layout other than single-screen writes the camera's cropping type k back
                    // to the database through SetCroppingType.
                    if (gamenKirikae != 0)
                    {
                        // 選択時切出し
                        stBitType = new CroppingResolutionModel();
                        stBitType.CameraID = _areaInfo[_selectArea].imageInfo.cameraID;
                        stBitType.CroppingType = k;

                        // 選択時切出しの時だけDBを切出し状態に変更する
                        // 切出し状態を元に戻すときはLiveを立ち上げなおさないといけない制限に対応するため
                        cr.SetCroppingType(stBitType);
                    }

                    // Switching to single-screen while cropping was active checks the
                    // single-screen menu and toolbar items and unchecks both cropping-area toolbar
                    // buttons.
                    if (gamenKirikae == 0)
                    {
                        //1画面にスイッチしたか確認
                        mnuStrokesSwitch1.Checked = true;
                        tbrStrokesSwitch1.Checked = true;
                        tbrFiveCroppingArea.Checked = false;
                        tbrOneCroppingArea.Checked = false;
                    }
                }


                // Maps each Tag from 0 to 16 to an area mode and log id. If that mode is already
                // active, the case clears DisposeDataMode and returns, so nothing is redrawn or
                // logged. A Tag outside 0 to 16 matches no case and leaves _areaMode unchanged.
                switch (gamenKirikae)
                {
                    case 0: //1分割画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_1";				//１画面
                        this._areaMode = ImageAreaUC.AreaModeType.OneMode;
                        break;

                    case 1: //4分割A画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.FourAMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        // Layout 1 is logged as plain four-screen when _operationMaxScreenNumber
                        // is at most 9, and as four-screen A otherwise. The area mode is FourAMode
                        // either way.
                        if (this._operationMaxScreenNumber <= 9)
                        {
                            //FHD対応機種は除く
                            operationLogId = "OPE_LOG_DISP_SCREEN_4";				//４画面
                        }
                        else
                        {
                            //FHDに対応した機種
                            operationLogId = "OPE_LOG_DISP_SCREEN_4A";				//４画面A
                        }
                        this._areaMode = ImageAreaUC.AreaModeType.FourAMode;
                        break;

                    case 2: //4分割B画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.FourBMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_4B";				//４画面Ｂ
                        this._areaMode = ImageAreaUC.AreaModeType.FourBMode;
                        break;

                    case 3: //4分割C画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.FourCMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_4C";				//４画面Ｃ
                        this._areaMode = ImageAreaUC.AreaModeType.FourCMode;
                        break;

                    case 4: //4分割D画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.FourDMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_4D";				//４画面Ｄ
                        this._areaMode = ImageAreaUC.AreaModeType.FourDMode;
                        break;

                    case 5: //9分割画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.NineMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_9";				//９画面
                        this._areaMode = ImageAreaUC.AreaModeType.NineMode;
                        break;

                    case 6: //16分割画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.SixteenMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_16";				//１６画面
                        this._areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        break;

                    case 7: //25分割画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_25";				//２５画面
                        this._areaMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
                        break;

                    case 8: //36分割画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.ThirtySixMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_36";				//３６画面
                        this._areaMode = ImageAreaUC.AreaModeType.ThirtySixMode;
                        break;

                    case 9: //49分割画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.FortyNineMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_49";				//４９画面
                        this._areaMode = ImageAreaUC.AreaModeType.FortyNineMode;
                        break;

                    case 10: //64分割画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.SixtyFourMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_64";				//６４画面
                        this._areaMode = ImageAreaUC.AreaModeType.SixtyFourMode;
                        break;

                    case 11: //6分割Ｂ画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.SixBMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        //６分割画面制御
                        operationLogId = "OPE_LOG_DISP_SCREEN_6";				//６画面
                        this._areaMode = ImageAreaUC.AreaModeType.SixBMode;
                        break;

                    case 12: //3分割Ａ画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_3A";
                        this._areaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                        break;

                    case 13: //3分割Ｂ画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.ThreeBMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_3B";
                        this._areaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                        break;

                    case 14: //7分割画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.SevenMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_7";
                        this._areaMode = ImageAreaUC.AreaModeType.SevenMode;
                        break;

                    case 15: //10分割画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.TenMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_10";
                        this._areaMode = ImageAreaUC.AreaModeType.TenMode;
                        break;

                    case 16: //13分割画面
                        //既に表示されているか確認
                        if (this._areaMode == ImageAreaUC.AreaModeType.ThirteenMode)
                        {
                            //既に描かれている場合は何もしない
                            _cu950ControllerEventManager.DisposeDataMode = false;
                            return;
                        }
                        operationLogId = "OPE_LOG_DISP_SCREEN_13";
                        this._areaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                        break;
                }

                // The extraction-audio and cropping group ids are reset to "0" on every processed
                // layout change, and _lastGroupID is kept in step with that reset.
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                this._lastGroupID = 0;

                // Only on camera-control pages 2 and 3 is the microphone handler called with null
                // arguments, to stop audio before the layout changes.
                if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
                {
                    //音声カメラ制御のページ番号（移動と操作呼び戻し）なら、音声を止める
                    //音声画像を非表示にしない場合、ストローク切替後に音声が再生される
                    //そうすると、ストローク切替後すぐ音声制御ボタンをクリックした際に、ボタンの状態が
                    //「再生中」のままで「再生」状態になってしまうので、ボタン状態と再生状態を一致させるためにここで音声を停止する
                    //（停止状態のまま）
                    this.picMicReturn_MouseClick(null, null);
                }

                // 画面表示指示(画像領域)
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                // messageString collects all 64 tile entries, followed by an AreaMode block and a
                // SelectArea block. It is sent as one WMP_IMAGE_INFO_SET message.
                messageString = "";

                switch (gamenKirikae)
                {
                    // Single-screen sends 64 entries. Entry 00 uses the geometry of tile 0 but the
                    // equipment, camera, target, type and alarm of the currently selected tile, so
                    // the selected camera fills the one screen. The selected area is then reported
                    // as 0.
                    case 0:
                        // 1分割指定の場合
                        _singleAreaMode = true;
                        for (int areaIdx = 0; areaIdx < 64; areaIdx++)
                        {
                            if (areaIdx == 0)
                            {
                                // Builds the same nine-field format as imageInfoToString: width,
                                // height, x, y, equipment, camera, target, type, alarm. It is
                                // built inline because the geometry and camera come from different
                                // tiles.
                                messageString = messageString + "Area" + areaIdx.ToString("d2") + "ST:";
                                //大きさ
                                messageString = messageString + _areaInfo[0].width.ToString() + ",";
                                messageString = messageString + _areaInfo[0].height.ToString() + ",";
                                //位置
                                messageString = messageString + _areaInfo[0].locationX.ToString() + ",";
                                messageString = messageString + _areaInfo[0].locationY.ToString() + ",";
                                //使用情報
                                messageString = messageString + _areaInfo[this._selectArea].imageInfo.equipmentID.ToString() + ",";
                                messageString = messageString + _areaInfo[this._selectArea].imageInfo.cameraID.ToString() + ",";
                                messageString = messageString + _areaInfo[this._selectArea].imageInfo.getTarget.ToString() + ",";
                                messageString = messageString + _areaInfo[this._selectArea].imageInfo.type + ",";
                                messageString = messageString + _areaInfo[this._selectArea].imageInfo.additionImageInfo.alarmMessage;
                                messageString = messageString + ":Area" + areaIdx.ToString("d2") + "ED";
                            }
                            else
                            {
                                // Tiles 01 to 63 get seven zeros and an empty type and alarm. For
                                // example, tile 1 becomes "Area01ST:0,0,0,0,0,0,0,,:Area01ED".
                                messageString = messageString + "Area" + areaIdx.ToString("d2") + "ST:";
                                //使用情報
                                messageString = messageString + "0,0,0,0,0,0,0,,";
                                messageString = messageString + ":Area" + areaIdx.ToString("d2") + "ED";
                            }
                        }
                        //現在の表示モード
                        messageString = messageString + "AreaMode:";
                        // The mode is sent as its enum integer value, wrapped in AreaMode markers
                        // on both sides.
                        messageString = messageString + ((int)this._areaMode).ToString();
                        messageString = messageString + ":AreaMode";
                        //現在の経過画面
                        messageString = messageString + "SelectArea:0:SelectArea";
                        break;
                    default:
                        // Before serializing, selectAreaNoCheck may change _selectArea by
                        // reference to suit the new mode. The SelectArea block therefore reports
                        // the adjusted index.
                        this.selectAreaNoCheck(this._areaMode, ref this._selectArea);
                        _singleAreaMode = false;
                        // All 64 tiles are serialized whatever the layout size, so index 0 to 63
                        // must be valid in _areaInfo.
                        for (i = 0; i < 64; i++)
                        {
                            //画面情報の取得
                            messageString += imageInfoToString(i, this._areaInfo);
                        }
                        //現在の表示モード
                        messageString = messageString + "AreaMode:";
                        messageString = messageString + ((int)this._areaMode).ToString();
                        messageString = messageString + ":AreaMode";
                        //現在の経過画面
                        messageString = messageString + "SelectArea:";
                        messageString = messageString + _selectArea.ToString();
                        messageString = messageString + ":SelectArea";
                        break;
                }

                //画像領域変動に合わせての画像のリサイズを行う
                liveMainFormIP_resize();

                //ボタン押下によりLiveIPに切替え画角を通知するメッセージを送信
                // 排他制御
                this.WaitMutex(m_MutexMessage, -1);

                // Stopping all areas and sending the new layout happen while m_MutexMessage is
                // held with an unlimited wait. Other code using the same mutex therefore cannot
                // interleave messages between the stop and the layout.
                allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                allIP_SendMessageString(WMP_IMAGE_INFO_SET, messageString);

                // The mutex is released before the playback restart below. If a send inside the
                // locked section throws, this release is skipped.
                this.ReleaseMutex(m_MutexMessage);
                //再生中なら停止させて再生する
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    // During playback, all areas are stopped again and restarted at _playTime in
                    // the current play state.
                    string setDateString = "";

                    allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                    // The time is sent as nine comma-separated fields: GMT year, month, day, hour,
                    // minute, second and millisecond, then TimeZone, then 1 or 0 for summer time.
                    if (this._playTime != null)
                    {
                        setDateString = this._playTime.Gmt.Year.ToString();
                        setDateString += ",";
                        setDateString += this._playTime.Gmt.Month.ToString();
                        setDateString += ",";
                        setDateString += this._playTime.Gmt.Day.ToString();
                        setDateString += ",";
                        setDateString += this._playTime.Gmt.Hour.ToString();
                        setDateString += ",";
                        setDateString += this._playTime.Gmt.Minute.ToString();
                        setDateString += ",";
                        setDateString += this._playTime.Gmt.Second.ToString();
                        setDateString += ",";
                        setDateString += this._playTime.Gmt.Millisecond.ToString();
                        setDateString += ",";
                        setDateString += this._playTime.TimeZone.ToString();
                        setDateString += ",";
                        if (this._playTime.Summertime)
                        {
                            setDateString += "1";
                        }
                        else
                        {
                            setDateString += "0";
                        }
                    }
                    else
                    {
                        // With no play time, eight commas give the same nine fields, all empty.
                        setDateString = ",,,,,,,,";
                    }

                    // The play time must be set before RESTART_ALL_AREA so playback resumes from
                    // it. The play state is passed as its integer value.
                    allIP_SendMessageString(WMP_MAIN_P_SET_PLAYTIME, setDateString);
                    // 再生を再開する
                    allIP_SendMessage(WM_MAIN_P_RESTART_ALL_AREA, (int)this._playState, IntPtr.Zero);
                }
                // 画面表示モード変更に伴うカメラID算出処理の反映
                ChangeRaiseNumberOfArea(this._areaMode);

                // ポップアップメッセージを最背面にする。
                this.popupMsgSendToBack();

                // 保存したデータを画面に表示する
                allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this._procNumber, IntPtr.Zero);

                // ポップアップメッセージを最前面に表示する
                this.popupMsgBringToFront();

                // After the layout is applied and the areas are refreshed between the popup
                // back/front calls, imageArea_AreaClick runs, and only then is the layout change
                // logged.
                imageArea_AreaClick();
                // The log is written only when a case from 0 to 16 chose a new layout.
                if (operationLogId != null)
                {
                    OperationLogWriterLap(operationLogId, false, false, false);
                }
                //選択された画面の時刻情報にあわせて、撮影時刻情報を取得する。
                StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
            }
            catch
            {
                // Rethrows the original exception unchanged; the cursor and DisposeDataMode
                // cleanup happens in finally.
                throw;
            }
            finally
            {
                // Restores the cursor and releases the DisposeDataMode suppression on every path,
                // including the early returns.
                this.Cursor = Cursors.Default;
                _cu950ControllerEventManager.DisposeDataMode = false;
            }
        }

        /// <summary>
        /// ImageAreaUCのAreaInfo構造体をString型に変換する
        /// </summary>
        /// <param name="childIdx">ImageAreaUCのAreaInfo</param>
        /// <returns></returns>
        private string imageInfoToString(Int32 childIdx, ImageAreaUC.AreaInfo[] areaInfo)
        {//参照は’areaInfo[childIdx]’の場所に限定させることはないが、メソッドを共通化させたいだけなので
            // Produces "AreaNNST:" followed by the nine comma-separated fields of width, height,
            // x, y, equipment, camera, target, type and alarm, then ":AreaNNED". NN is the index
            // padded to two digits, so index 5 gives "Area05ST:" and "Area05ED". Only the childIdx
            // entry of the array is read.
            string returnString;
            //開始部分
            returnString = "Area" + childIdx.ToString("d2") + "ST:";
            //大きさ
            returnString = returnString + areaInfo[childIdx].width.ToString() + ",";
            returnString = returnString + areaInfo[childIdx].height.ToString() + ",";
            //位置
            returnString = returnString + areaInfo[childIdx].locationX.ToString() + ",";
            returnString = returnString + areaInfo[childIdx].locationY.ToString() + ",";
            //使用情報
            returnString = returnString + areaInfo[childIdx].imageInfo.equipmentID.ToString() + ",";
            returnString = returnString + areaInfo[childIdx].imageInfo.cameraID.ToString() + ",";
            returnString = returnString + areaInfo[childIdx].imageInfo.getTarget.ToString() + ",";
            returnString = returnString + areaInfo[childIdx].imageInfo.type + ",";
            returnString = returnString + areaInfo[childIdx].imageInfo.additionImageInfo.alarmMessage;
            //終了部分
            returnString = returnString + ":Area" + childIdx.ToString("d2") + "ED";
            // childIdx must be a valid index into areaInfo; the single-screen and multi-screen
            // paths call this for 0 to 63.
            return returnString;
        }
    }
}
