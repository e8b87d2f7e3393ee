/*
 * Event handlers of the POS search-result screen. They save or clear a note for the selected
 * transaction, print it, export it to files, track an export download window, and drive video
 * playback. Most of them read the same state: the selected result item, whose Tag is cast to
 * POSSearchResultModel, the receipt and memo text in iWindow, and _posLinkCam, which maps a
 * numeric terminal ID to its linked camera. Print and export run in a fixed order: grab the
 * current frame, run the unsaved-note check, write an operation log entry, show a modal
 * DialogControl, act on its flags, then dispose everything in finally. Playback handlers ignore
 * mouse events other than a left-button press, hand the action to _uc2, and write an operation log
 * only when sender is non-null.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.ImageWindowControl;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.DateTimeControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Globalization;
using System.ComponentModel.Design;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : System.Windows.Controls.UserControl
    {
        #region form-event

        /// <summary>
        /// 保存ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.SaveButton_Click()");

            //メモ内容を保存する
            if (sender != null && e != null)
            {
                // The confirmation is only asked when both sender and e are non-null, so a call
                // with null arguments saves without asking. Choosing Cancel clears the success
                // flag and returns before anything is logged or written.
                if (System.Windows.Forms.MessageBox.Show(MainAPResource.POS_NOTES_SAVE, MainAPResource.POS_NOTES_TITLE
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) != DialogResult.OK)
                {
                    //保存成功フラグを初期化
                    this._noteSavedSuccessFlag = false;

                    return;
                }
            }

            // Precondition: an item must be selected and its Tag must be a POSSearchResultModel.
            // The four IDs are joined with no separator; for example store "01", terminal "2",
            // transaction "345" and operator "9" give "0123459".
            string logStr = ((POSSearchResultModel)_selectSearchResultItem.Tag).StoreID
                    + ((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID
                    + ((POSSearchResultModel)_selectSearchResultItem.Tag).TransactionID
                    + ((POSSearchResultModel)_selectSearchResultItem.Tag).OperatorID;

            // The operation log entry is written before the database call, so it records the
            // attempt whatever the outcome. Commas in the memo are replaced by a marker string so
            // the memo cannot add separators to this comma-delimited entry.
            OperationLogWriterLap("POS Server,OPE_LOG_POS_MEMO_UPDATE," + logStr + ",POS_MEMO_UPDATE_TITLE,"
                      + iWindow.InfoMemoSpace.Replace(",", "#%$&123"), false, false, false);

            // An empty or null memo is treated as a request to delete the stored memo, not to save
            // an empty one. Any exception in this block is only logged and leaves the success flag
            // false.
            try
            {
                //メモエリアに入力があった時
                if (!string.IsNullOrEmpty(iWindow.InfoMemoSpace))
                {
                    //POS情報をメモと一緒に書き込む
                    if (_sqlPos.SetPOSMemoInfo(PermissionController.Instance.LogOnUserInfo.UserId
                                            , ((POSSearchResultModel)_selectSearchResultItem.Tag).InternalTransactionID
                                            , iWindow.InfoMemoSpace))
                    {
                        // This runs only when SetPOSMemoInfo returns true. If it returns false, no
                        // row changes and _noteSavedSuccessFlag keeps whatever value it had
                        // before.
                        List<ASMWpfLibrary.EventListControl.EventListControl.EventListData> eventData =
                            this.EventList.GetEventData();
                        // If GetEventData returns null, no row is marked, but the save still
                        // counts as a success below.
                        if (eventData != null)
                        {
                            foreach (ASMWpfLibrary.EventListControl.EventListControl.EventListData listControl in eventData)
                            {
                                POSSearchResultModel eventItem = (POSSearchResultModel)listControl.Tag;
                                // Rows are matched by InternalTransactionID rather than by object
                                // reference. Every row carrying the same transaction gets the
                                // notes icon, the header name and a visible header.
                                if (((POSSearchResultModel)_selectSearchResultItem.Tag).InternalTransactionID == eventItem.InternalTransactionID)
                                {
                                    listControl.Header00Icon = NOTES;
                                    listControl.Header00ContextName = MainAPResource.POS_HEADER00;
                                    listControl.Header00Visible = Visibility.Visible;
                                }
                            }
                        }

                        //保存成功フラグを受け取る
                        this._noteSavedSuccessFlag = true;

                        //メモエリアのタイトル非表示
                        iWindow.InfoMemoSpaceTitleVisibility = Visibility.Hidden;
                    }
                }
                else
                {
                    //POS情報をメモと一緒に消去する
                    if (_sqlPos.DeletePOSMemoInfo(PermissionController.Instance.LogOnUserInfo.UserId
                                                , ((POSSearchResultModel)_selectSearchResultItem.Tag).InternalTransactionID))
                    {
                        // Delete path: each matching row loses its notes icon, its header name is
                        // set to COMMON_STRING_SP, and the header column is collapsed rather than
                        // hidden, so it takes no layout space.
                        List<ASMWpfLibrary.EventListControl.EventListControl.EventListData> eventData =
                            this.EventList.GetEventData();
                        if (eventData != null)
                        {
                            foreach (ASMWpfLibrary.EventListControl.EventListControl.EventListData listControl in eventData)
                            {
                                POSSearchResultModel eventItem = (POSSearchResultModel)listControl.Tag;
                                if (((POSSearchResultModel)_selectSearchResultItem.Tag).InternalTransactionID == eventItem.InternalTransactionID)
                                {
                                    listControl.Header00Icon = null;
                                    listControl.Header00ContextName = APMessage.COMMON_STRING_SP;
                                    listControl.Header00Visible = Visibility.Collapsed;
                                }
                            }
                        }

                        //保存成功フラグを受け取る
                        this._noteSavedSuccessFlag = true;

                        //メモエリアのタイトル非表示
                        iWindow.InfoMemoSpaceTitleVisibility = Visibility.Hidden;
                    }
                }
                // SqlExecuted is given _sqlPos.Result after either branch, including when the set
                // or delete call returned false. An exception thrown by the calls above skips it.
                SqlExecuted(_sqlPos.Result);
            }
            catch (Exception ex)
            {
                // Only the message and stack trace are logged; the user sees no dialog, and the
                // false flag is the only signal of the failure.
                APLog.Print("MainAp", APLog.LogLevel.ERR, "PosListControl.SaveButton_Click() Error = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                //保存成功フラグを受け取る
                this._noteSavedSuccessFlag = false;
            }
        }

        /// <summary>
        /// プリントボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintClick(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.PrintClick()");


            //プリント確認画面
            DialogControl dlgControl = null;

            //プリント画面
            PrintForm printForm = null;

            // vImage is declared outside the try so the rest of the method can use it. A failed
            // frame fetch is logged and leaves vImage null, and printing goes on without an image.
            VideoImage vImage = null;
            try
            {
                vImage = _uc2.GetVideoDecodeImage(0);
            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.PrintClick() Get Image Error : Message = "
                            + ex.Message + ", StackTrace = " + ex.StackTrace);
                if (vImage != null && vImage.Image != null)
                {
                    vImage.Image.Dispose();
                }
                vImage = null;
            }

            // When CheckNoteUnsaved returns false, the print stops before any operation log entry
            // is written or any dialog is shown.
            bool checkStatus = CheckNoteUnsaved();
            if (!checkStatus)
            {
                return;
            }

            // オペレーションログに出力
            string logStr = ((POSSearchResultModel)_selectSearchResultItem.Tag).StoreID
                  + ((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID
                  + ((POSSearchResultModel)_selectSearchResultItem.Tag).TransactionID
                  + ((POSSearchResultModel)_selectSearchResultItem.Tag).OperatorID;
            // This first entry records the print request. A second entry with an export flag, at
            // Execute or at cancel, records how the dialog ended.
            OperationLogWriterLap("POS Server,OPE_LOG_IMG_PRINT," + logStr, false, false, false);

            // The warning appears only when a camera is selected (cameraID non-zero) and no frame
            // could be taken. With cameraID 0 no warning is shown. In both cases the dialog still
            // opens.
            if (vImage == null && _uc2.SelectAreaInfo.cameraID != 0)
            {
                System.Windows.Forms.MessageBox.Show(MainAPResource.MF_MSG_IMAGE_GET_ERR, MainAPResource.MF_MSG_PRINT_TITLE,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            // The modal dialog receives the receipt, the memo and the frame so the user can pick
            // what to print. Its CancelFlag, ImageFlag, TransactionDataFlag and NoteFlag are read
            // only after ShowDialog returns.
            dlgControl = new DialogControl((int)DialogControl.DialogFlag.Print);
                dlgControl.ReceiptText = iWindow.InfoTextSpace;
                dlgControl.MemoText = iWindow.InfoMemoSpace;
                dlgControl.ImageInfo = vImage;
                dlgControl.ShowDialog();
            try
            {

                // On cancel, only the OPE_LOG_POS_PRINT_CANCEL entry is written and nothing is
                // printed.
                if (!dlgControl.CancelFlag)
                {
                    // プリンタの状態，プリンタのサポートを確認
                    PrinterSettings targetPrinterSetting = new PrinterSettings();
                    // A new PrinterSettings describes the default printer. If it is not valid, or
                    // it is a plotter, nothing is printed, yet the Execute log entry below is
                    // still written.
                    if (targetPrinterSetting.IsValid && !targetPrinterSetting.IsPlotter)
                    {
                        string executorEquipmentName = _posInfo.EquipmentName;
                        string receipt = null;
                        string memo = null;
                        string imageDateTime = null;
                        string startDateTime = null;
                        string endDateTime = null;

                        // 画像持つ＆表示可能イメージの抽出
                        if (dlgControl.ImageFlag)
                        {
                            // The image timestamp is formatted with the registry's date format and
                            // time notation only when the image is included and has a
                            // PrintDateTime; otherwise imageDateTime stays null.
                            if (vImage.PrintDateTime != null)
                            {
                                imageDateTime = new AsDateFormatter(
                                                    RegistryAssistant.Instance.DateFormat
                                                    , RegistryAssistant.Instance.TimeNotation
                                                    ).FormatDateTime(vImage.PrintDateTime);
                            }
                        }
                        else
                        {
                            // With the image unticked, PrintForm receives null and prints no
                            // picture.
                            vImage = null;
                        }

                        // 取引データ
                        if (dlgControl.TransactionDataFlag)
                        {
                            // Receipt text and memo stay null when their boxes are unticked, so
                            // PrintForm gets null for each omitted part.
                            receipt = iWindow.InfoTextSpace;
                        }

                        // メモ
                        if (dlgControl.NoteFlag)
                        {
                            memo = iWindow.InfoMemoSpace;
                        }

                        // Start and end times are always formatted, whatever the dialog flags, so
                        // the printout always shows the transaction period.
                        AsDateTime start = ((POSSearchResultModel)_selectSearchResultItem.Tag).StartTime;
                        startDateTime = new AsDateFormatter(
                                            RegistryAssistant.Instance.DateFormat
                                            , RegistryAssistant.Instance.TimeNotation
                                            ).FormatDateTime(start);

                        // PrintForm takes memo and receipt before endDateTime, so this argument
                        // order must be kept when its constructor changes.
                        AsDateTime end = ((POSSearchResultModel)_selectSearchResultItem.Tag).EndTime;
                        endDateTime = new AsDateFormatter(
                                            RegistryAssistant.Instance.DateFormat
                                            , RegistryAssistant.Instance.TimeNotation
                                            ).FormatDateTime(end);

                        // プリント実行
                        printForm = new PrintForm(vImage
                                                , executorEquipmentName
                                                , _uc2.SelectAreaInfo.equipmentName
                                                , _uc2.SelectAreaInfo.cameraName
                                                , imageDateTime
                                                , startDateTime
                                                , memo
                                                , receipt
                                                , endDateTime);
                        // ダイアログ表示
                        printForm.ShowDialog();

                    }
                    // Written after the print form closes, or straight away when the printer check
                    // failed, with the Execute export flag.
                    OperationLogWriterLap("POS Server,OPE_LOG_IMG_PRINT," + logStr, false, false, false, (int)logExportFlag.Execute);
                }
                else
                {
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_PRINT_CANCEL", false, false, false, (int)logExportFlag.Execute);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.ERR, "PosListControl.PrintClick() Message = "
                            + ex.Message
                            + ", StackTrace = " + ex.StackTrace);
            }
            finally
            {
                // The finally block runs for every path that reaches the dialog. It disposes the
                // print form, the dialog and the frame's image.
                if (printForm != null)
                {
                    printForm.Dispose();
                    printForm = null;
                }

                if (dlgControl != null)
                {
                    dlgControl.Dispose();
                    dlgControl = null;
                }

                if (vImage != null && vImage.Image != null)
                {
                    vImage.Image.Dispose();
                }
            }
        }

        #region ファイル出力

        /// <summary>
        /// ファイル出力クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutputClick(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.OutputClick()");

            VideoImage vImage = null;

            try
            {
                // Same frame capture as in printing: a failure is logged and export continues with
                // vImage null.
                vImage = _uc2.GetVideoDecodeImage(0);
            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.PrintClick() Get Image Error : Message = "
                            + ex.Message + ", StackTrace = " + ex.StackTrace);
                if (vImage != null && vImage.Image != null)
                {
                    vImage.Image.Dispose();
                }

                vImage = null;
            }

            // When the unsaved-note check returns false, export stops before any log entry is
            // written or any dialog is shown.
            bool statusCheck = CheckNoteUnsaved();
            if (!statusCheck)
            {
                return;
            }

            // オペレーションログに出力
            string logStr = ((POSSearchResultModel)_selectSearchResultItem.Tag).StoreID
                  + ((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID
                  + ((POSSearchResultModel)_selectSearchResultItem.Tag).TransactionID
                  + ((POSSearchResultModel)_selectSearchResultItem.Tag).OperatorID;
            // The request entry uses the Initial export flag. Cancelling later writes a second
            // entry with the Cancel flag.
            OperationLogWriterLap("POS Server,OPE_LOG_POS_OUTPUT_FILE," + logStr, false, false, false, (int)logExportFlag.Initial);

            if (vImage == null && _uc2.SelectAreaInfo.cameraID != 0)
            {
                System.Windows.Forms.MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.MF_MSG_IMAGE_GET_ERR, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_OUTPUT_FILE_TITLE,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            // Camera and equipment values start as the ones shown in the image area. The linkage
            // lookup below may replace them.
            int cameraID = _uc2.SelectAreaInfo.cameraID;
            string cameraName = _uc2.SelectAreaInfo.cameraName;
            int equipmentID = _uc2.SelectAreaInfo.equipmentID;
            string equipmentName = _uc2.SelectAreaInfo.equipmentName;
            int cameraCh = _uc2.SelectAreaInfo.cameraCH;

            //POS連動カメラ取得フラグ
            if (ConstantManager.Instance.GetAsInt("POSSearchMonitor_PlayEnable") == 0)
            {
                // When POSSearchMonitor_PlayEnable is 0, the transaction's TerminalID is parsed as
                // an integer and looked up in _posLinkCam. For example, TerminalID "12" with
                // _posLinkCam[12].CameraID 5, and camera 5 allowed for the user, makes the export
                // use camera 5. A non-numeric ID, a missing key, CameraID -1 or a camera outside
                // the user's partition keeps the displayed camera.
                int tmp = 0;
                // With NumberStyles.Any and the invariant culture, forms such as " 12 " or "1,200"
                // also parse, to 12 and 1200.
                if (int.TryParse(((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID,
                    NumberStyles.Any, CultureInfo.InvariantCulture, out tmp))
                {
                    if (_posLinkCam.ContainsKey(tmp) && _posLinkCam[tmp].CameraID != -1
                        && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, _posLinkCam[tmp].CameraID))
                    {
                        cameraID = _posLinkCam[tmp].CameraID;
                        // Name, channel and equipment ID all come from the camera ID. The
                        // equipment name is looked up from the new equipmentID, so equipmentID
                        // must be assigned before GetEquipmentName is called.
                        cameraName = GetCameraName(cameraID);
                        cameraCh = GetCameraCh(cameraID);
                        equipmentID = GetEquipmentID(cameraID);
                        equipmentName = GetEquipmentName(equipmentID);
                    }
                }
            }

            // Besides the texts and frame, the dialog receives the chosen camera ID and logStr.
            DialogControl dlgControl = new DialogControl((int)DialogControl.DialogFlag.FileOutput);
            dlgControl.ReceiptText = iWindow.InfoTextSpace;
            dlgControl.MemoText = iWindow.InfoMemoSpace;
            dlgControl.ImageInfo = vImage;
            dlgControl.LinkageCameraID = cameraID;
            dlgControl.LogStr = logStr;
            dlgControl.ShowDialog();

            try
            {
                if (!dlgControl.CancelFlag)
                {
                    // The FileOutput constructor runs the export. DownloadOpen and DownloadClosed
                    // are passed as callbacks so this control can follow the download window's
                    // lifetime.
                    FileOutput fileOutput = new FileOutput(dlgControl,
                                        (POSSearchResultModel)_selectSearchResultItem.Tag,
                                        _outputNumber, vImage,
                                        equipmentID, equipmentName,
                                        cameraID, cameraCh, cameraName,
                                        _posInfo.EquipmentName, iWindow.InfoTextSpace, iWindow.InfoMemoSpace,
                                        new EventHandler(DownloadOpen),
                                        new System.Windows.Forms.FormClosedEventHandler(DownloadClosed)
                                        );

                    // _outputNumber advances only when folder output succeeded. It wraps from 9999
                    // to 1: 9999 becomes 10000, which is greater than 9999, so it resets to 1.
                    if (fileOutput.FolderOutputSuccessFlag)
                    {
                        _outputNumber++;
                        if (_outputNumber > 9999)
                        {
                            _outputNumber = 1;
                        }
                    }
                }
                else
                {
                    // A cancelled dialog writes only this entry, with the Cancel flag, and leaves
                    // _outputNumber unchanged.
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_EXPORT_CANCEL", false, false, false, (int)logExportFlag.Cancel);
                }
            }
            catch (System.UnauthorizedAccessException ex)
            {
                // A write-permission failure gets its own "cannot write" message. This catch must
                // stay before the general Exception catch, because C# does not allow a broader
                // catch to come first.
                APLog.Print("MainAp", APLog.LogLevel.ERR, "PosListControl.PrintClick() UnauthorizedAccessException Message = "
                            + ex.Message + ", StackTrace = " + ex.StackTrace);

                System.Windows.Forms.MessageBox.Show(MainAPResource.POS_OUTPUT_NOT_WRITE, MainAPResource.POS_OUTPUT_ERROR_TITLE,
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.ERR, "PosListControl.PrintClick() Exception Message = "
                            + ex.Message + ", StackTrace = " + ex.StackTrace);

                // Any other failure is logged and shown as a general file-write error under the
                // same error title.
                System.Windows.Forms.MessageBox.Show(MainAPResource.POS_OUTPUT_FILE_WRITE, MainAPResource.POS_OUTPUT_ERROR_TITLE,
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // The dialog and the frame's image are disposed on every path that reaches the
                // dialog.
                if (dlgControl != null)
                {
                    dlgControl.Dispose();
                    dlgControl = null;
                }

                if (vImage != null && vImage.Image != null)
                {
                    vImage.Image.Dispose();
                }
            }
        }

        /// <summary>
        /// ダウンロード画面を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadOpen(object sender, EventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.DownloadOpen()");

            // This flag stays true until DownloadClosed runs.
            _isDownlodFormOpen = true;

            // The exact-type check (subclasses do not match) keeps the window so DownloadClosed
            // can dispose it later.
            if (sender.GetType() == typeof(DownloadForm))
            {
                _dlForm = (DownloadForm)sender;
            }

            // 出力ボタンを非活性
            OutputButton.IsEnabled = false;

            // ダウンロードフォーム出力中状態にする
            if (ChangeDownloadState != null)
            {
                // Subscribers, if any, are told that a download window is open. The Output button
                // stays disabled until the window closes.
                ChangeDownloadState(false);
            }
        }

        /// <summary>
        /// ダウンロード画面を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadClosed(object sender, FormClosedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.DownloadClosed()");

            // The Output button is re-enabled only when a CheckDownloadState subscriber exists and
            // returns false and an item is selected. With no subscriber the button stays disabled.
            _isDownlodFormOpen = false;

            // 検索結果が選択されていて、メモ更新も行われていない場合
            if (CheckDownloadState != null && !CheckDownloadState() && _selectSearchResultItem != null)
            {
                // 出力ボタンを処理
                OutputButton.IsEnabled = true;
            }

            // ダウンロードフォームスタートアップ状態にする
            if (ChangeDownloadState != null)
            {
                // Subscribers are told the download window is gone, which mirrors the false sent
                // from DownloadOpen.
                ChangeDownloadState(true);
            }

            // This disposes the window kept by DownloadOpen. It depends on DownloadOpen having run
            // for the same window first.
            if (sender.GetType() == typeof(DownloadForm))
            {
                _dlForm.Dispose();
                _dlForm = null;
            }
        }
        #endregion

        #region 再生
        /// <summary>
        /// 表示、非表示操作
        /// </summary>
        private void PlayControlDisplay_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.PlayControlDisplay_Click()");

            // Toggles the playback panel. Any state other than Visible, including Hidden or
            // Collapsed, counts as hidden and shows it. Each direction writes its own maximize or
            // minimize entry.
            if (PlayControlGrid.Visibility != Visibility.Visible)
            {
                // 表示状態にする
                SetPlayControlVisible(true);

                // オペレーションログに出力
                OperationLogWriterLap("POS Server,OPE_LOG_POS_CONTROL_PANEL_MAXIMIZE", false, false, false);
            }
            else
            {
                // 非表示状態にする
                SetPlayControlVisible(false);

                // オペレーションログに出力
                OperationLogWriterLap("POS Server,OPE_LOG_POS_CONTROL_PANEL_MINIMIZE", false, false, false);
            }
        }

        /// <summary>
        /// イベント停止表示検索条件と停止表示シークバーの高さ調整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayControlGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.PlayControlGrid_SizeChanged()");

            // 事前にイベントリストの大きさを取っておく
            double oldEventListHeight = this.EventList.Height;

            // UserControl_SizeChanged is called with null arguments to recompute the layout. The
            // event list height is compared before and after to see whether it moved.
            UserControl_SizeChanged(null, null);

            if (oldEventListHeight != this.EventList.Height)
            {
                // If the list height changed, EventList_SizeChanged is attached with += to carry
                // on when the list's own resize arrives. If nothing changed, _uc2's layout is
                // resumed here directly.
                this.EventList.SizeChanged += new SizeChangedEventHandler(EventList_SizeChanged);
            }
            else
            {
                if (_uc2 != null)
                {
                    _uc2.ResumeLayout();
                }
            }
        }

        // Play, ReversePlayで'Lorvolin.Bus.Asx.Logic.Equipments.RegistryLib.RegistryManager'の警告が発生し、
        // リソースが見つからないための抑制:CS1574
#pragma warning disable 1574

        /// <summary>
        /// リストのアイテムを再生する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void Play(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.Play()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                // When e is non-null, only a left-button press continues. A null e means a call
                // from code, which skips the check. The same guard opens every playback handler
                // below.
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            if (_uc2 != null)
            {
                // In any state other than STOP, playback resumes through StartPlay. The log entry
                // is written only when sender is non-null, so calls from code are not logged.
                if (_uc2.PlayState != ImageAreaUC2.PlayStateType.STOP)
                {
                    // 再生
                    _uc2.StartPlay();
                    if (sender != null)
                    {
                        // オペレーションログに出力
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, false);
                    }
                }
                else
                {
                    if (_selectSearchResultItem != null)
                    {
                        int tmp = 0;
                        // From STOP, a new playback starts for the selected transaction through
                        // the same TerminalID to linked-camera lookup used for export. If the
                        // parse, the key, the CameraID or the permission check fails, nothing
                        // plays and nothing is logged.
                        if (int.TryParse(((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID,
                            NumberStyles.Any, CultureInfo.InvariantCulture, out tmp))
                        {
                            if (_posLinkCam.ContainsKey(tmp) && _posLinkCam[tmp].CameraID != -1
                                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, _posLinkCam[tmp].CameraID))
                            {
                                // The image-area request is built from the linked camera.
                                // Equipment ID is set first because the equipment name, type and
                                // icon are looked up from it.
                                ImageAreaUC2.ImageInfo selectArea = new ImageAreaUC2.ImageInfo();

                                POSLinkageCameraModel poscam = _posLinkCam[tmp];
                                //カメラの再生バー
                                selectArea.type = COMMAND_TYPE_LIVE;
                                selectArea.equipmentID = GetEquipmentID(poscam.CameraID);
                                selectArea.equipmentName = GetEquipmentName(selectArea.equipmentID);
                                selectArea.equipmentType = GetEquipmentType(selectArea.equipmentID);
                                selectArea.iconType = EquipmentManager.Instance.GetInfo(selectArea.equipmentID, "IconType", null);
                                selectArea.cameraID = poscam.CameraID;
                                selectArea.cameraName = GetCameraName(poscam.CameraID);
                                selectArea.cameraCH = GetCameraCh(poscam.CameraID);
                                selectArea.getTarget = (int)ImageAreaUC2.TargetOfImage.Equipment;

                                // Number of seconds to start before the transaction, read from the
                                // constants.
                                int preplaytime = ConstantManager.Instance.GetAsInt("POSSearchPrePlayTime");

                                // Start = transaction start in GMT minus the pre-play seconds,
                                // keeping its time zone and summertime setting. For example, a
                                // start at 10:00:30 with POSSearchPrePlayTime 10 plays from
                                // 10:00:20.
                                AsDateTime startTime = new AsDateTime(
                                                ((POSSearchResultModel)_selectSearchResultItem.Tag).StartTime.Gmt.AddSeconds(-1 * preplaytime),
                                                ((POSSearchResultModel)_selectSearchResultItem.Tag).StartTime.TimeZone,
                                                ((POSSearchResultModel)_selectSearchResultItem.Tag).StartTime.Summertime);
                                this._endDateTime = ((POSSearchResultModel)_selectSearchResultItem.Tag).EndTime;
                                // Playback runs from the computed start. The linked camera ID is
                                // then passed to SetCameraInvisible, and the linkage-camera button
                                // is enabled.
                                SingleStrokePlay(selectArea, startTime);

                                SetCameraInvisible(poscam.CameraID);
                                LinkageCameraButton.IsEnabled = true;

                                // オペレーションログに出力
                                string logStr = ((POSSearchResultModel)_selectSearchResultItem.Tag).StoreID
                                    + ((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID
                                    + ((POSSearchResultModel)_selectSearchResultItem.Tag).TransactionID
                                    + ((POSSearchResultModel)_selectSearchResultItem.Tag).OperatorID;
                                // The search-result play entry carries the same concatenated IDs
                                // as the print and export logs.
                                OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_RESULT_PLAY," + logStr, true, true, false);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 逆再生イベントを実行する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void ReversePlay(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.ReversePlay()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            // Unlike Play, reverse playback is requested whatever the current play state. It logs
            // with the same OPE_LOG_REP_CLICK_PLAY key as forward play.
            if (_uc2 != null)
            {
                // 逆再生
                _uc2.BackPlay();
                if (sender != null)
                {
                    // オペレーションログに出力
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, false);
                }
            }
        }
        #region AddEvents

        /// <summary>
        /// 早送りイベントを実行する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void FastPlay(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.FastPlay()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            if (_uc2 != null)
            {
                // Fast play, fast rewind and both frame steps share the OPE_LOG_REP_CLICK_CONTROL
                // key, each written only when sender is non-null.
                _uc2.FastPlay();
                if (sender != null)
                {
                    // オペレーションログに出力
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false);
                }
            }
        }

        /// <summary>
        /// 早戻しイベントを実行する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void ReverseFastPlay(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.ReverseFastPlay()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            if (_uc2 != null)
            {
                // The reverse fast-play counterpart of FastPlay, with the same guard and logging
                // rule.
                _uc2.BackFastPlay();
                if (sender != null)
                {
                    // オペレーションログに出力
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false);
                }
            }
        }

        /// <summary>
        /// １コマ早送りイベントを実行する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void NextFrame(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.NextFrame()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            if (_uc2 != null)
            {
                // Single-frame forward step, with the same guard and logging rule.
                _uc2.FramePlay();
                if (sender != null)
                {
                    // オペレーションログに出力
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false);
                }
            }
        }

        /// <summary>
        /// １コマ逆再生イベントを実行する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void PrevFrame(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.PrevFrame()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            if (_uc2 != null)
            {
                // Single-frame backward step, with the same guard and logging rule.
                _uc2.BackFramePlay();
                if (sender != null)
                {
                    // オペレーションログに出力
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false);
                }
            }
        }

        /// <summary>
        /// ジャンプイベントを実行する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void Jump(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.Jump()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            // ジャンプ時間取得
            TimeSpan jumpTime = ChangesCboJumpIntervalTextIntoTime(HdJumpIntervalButton.SelectedIndex);

            // The interval comes from the selected index of HdJumpIntervalButton and is computed
            // before the null check. Unlike the other controls, the log entry is written whatever
            // the sender is.
            if (_uc2 != null)
            {
                _uc2.Jump(jumpTime);
                // オペレーションログに出力
                OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false);
            }
        }

        /// <summary>
        /// 逆ジャンプイベントを実行する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void ReverseJump(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.ReverseJump()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            // ジャンプ時間取得
            TimeSpan jumpTime = ChangesCboJumpIntervalTextIntoTime(HdJumpIntervalButton.SelectedIndex);

            if (_uc2 != null)
            {
                // The backward jump uses the same interval and the same unconditional logging as
                // Jump.
                _uc2.BackJump(jumpTime);
                // オペレーションログに出力
                OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false);
            }
        }

        /// <summary>
        /// 次のイベントリストアイテムを表示する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void Skip(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.Skip()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            // Skipping only moves the event list selection. No playback call or log entry is made
            // here.
            this.EventList.SelectNextItem();
        }

        /// <summary>
        /// 前のイベントリストアイテムを表示する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void ReverseSkip(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.ReverseSkip()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            // Moves the event list selection to the previous item, with no playback call or log
            // entry.
            this.EventList.SelectPrevItem();
        }

        /// <summary>
        /// 一時停止イベントを実行する
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void Pause(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.COMMON, "PosListControl.Pause()");

            // 通常クリック時に処理を継続する
            if (e != null)
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                {
                    return;
                }
            }

            if (_uc2 != null)
            {
                // Pause logs under a POS-specific key, and only when sender is non-null.
                _uc2.Pause();
                if (sender != null)
                {
                    // 再生コントロールのボタンのクリックならオペレーションログに出力
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_PLAY_CONTROL_PAUSE", true, true, false);
                }

            }
        }

        #endregion

        #endregion

        #endregion

    }
}
