/*
 * Handles the POS search result list: choosing a result plays the linked camera and loads that
 * transaction's receipt text and the user's note, filtering updates a banner and writes an
 * operation log, the image area's context menu and mouse wheel step its electronic zoom, and the
 * save button stores or deletes the note. _selectSearchResultItem holds the current result and is
 * read by the save path. _memoSpaceCopy keeps the note as it was loaded. _noteSavedSuccessFlag
 * records the outcome of the last save. CheckNoteUnsaved is consulted before a different result is
 * selected and before a filter runs, so an edited note can block both. The zoom menu's check marks
 * are kept in step with the selected area's zoom, both when the menu opens and when an item is
 * clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.ImageWindowControl;
using WinForms = System.Windows.Forms;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Interaction logic for PosListControl.xaml
    /// </summary>
    public partial class PosListControl : UserControl, IDisposable
    {

        #region 定数 (Constant)
        #endregion

        #region 変数 (Variable)
        #endregion

        #region プロパティ (Property)
        #endregion

        #region 前方宣言 (PredefinitionDeclarations)
        #endregion

        #region メソッド (Method)
        /// <summary>
        /// Runs when a list row is selected. It plays video from the camera linked to the row's POS
        /// terminal, or clears the image area if no such camera applies. It then enables the player
        /// buttons. For a newly selected row only, it reloads the receipt and note and syncs the
        /// row's note icon.
        /// </summary>
        private void EventListItemSelectedChange(object sender, EventListControlItemEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.EventListItemSelectedChange()");

            // If note is about to change, and unsaved exists, element will return to its original position. 
            bool selectSAMEItem = false;
            // Items are compared by reference. Selecting the row that is already selected skips
            // the unsaved-note check and later skips the receipt and note reload.
            if ((this._selectSearchResultItem != e.EventListData))
            {
                if (CheckNoteUnsaved() == false)
                {
                    // The handler is detached while the previous row is restored and then
                    // reattached, so restoring the selection is not handled here as a new
                    // selection. The edited note is kept and nothing below runs.
                    EventList.ControlListItemSelectedEvent -= new EventListControlItemEventHandler(EventListItemSelectedChange);
                    EventList.SelectedItem = this._selectSearchResultItem;
                    EventList.ControlListItemSelectedEvent += new EventListControlItemEventHandler(EventListItemSelectedChange);
                    return;
                }
            }
            else
            {
                // Same item selected again
                selectSAMEItem = true;
            }
            // Set on both paths, so a repeat click keeps the same value.
            this._selectSearchResultItem = e.EventListData;


            // single-stroke play
            try
            {

                // Playback needs all of the following: a TerminalID that parses as an integer (any
                // number style, invariant culture), an entry for it in _posLinkCam, a CameraID
                // other than -1, a camera enabled in the logged-on user's camera partition, and a
                // nonzero POSSearchMonitor_PlayEnable setting. Short-circuit order means
                // _posLinkCam is indexed only after ContainsKey succeeds.
                int terminalId = 0;
                ImageAreaUC2.ImageInfo info = new ImageAreaUC2.ImageInfo();
                //POS連携カメラの取得
                if (Int32.TryParse(((POSSearchResultModel)e.EventListData.Tag).TerminalID, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out terminalId) &&
                   this._posLinkCam.ContainsKey(terminalId) &&
                   this._posLinkCam[terminalId].CameraID != -1 &&
                   PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, this._posLinkCam[terminalId].CameraID) == true &&
                   ConstantManager.Instance.GetAsInt("POSSearchMonitor_PlayEnable") != 0
                )
                {
                    //POS連携カメラが見つかった場合
                    POSLinkageCameraModel pos = this._posLinkCam[terminalId];
                    // The info block describes the linked camera and its equipment for the image
                    // area and is passed to SingleStrokePlay with the start time.
                    info.type = COMMAND_TYPE_LIVE;
                    info.equipmentID = GetEquipmentID(pos.CameraID);
                    info.equipmentName = GetEquipmentName(info.equipmentID);
                    info.equipmentType = GetEquipmentType(info.equipmentID);
                    info.iconType = EquipmentManager.Instance.GetInfo(info.equipmentID, "IconType", null);
                    info.cameraID = pos.CameraID;
                    info.cameraName = GetCameraName(pos.CameraID);
                    info.cameraCH = GetCameraCh(pos.CameraID);
                    info.getTarget = 1;

                    // [閲覧前再生時間]の取得
                    int prePlayTime = ConstantManager.Instance.GetAsInt("POSSearchPrePlayTime");
                    AsDateTime searchTime = ((POSSearchResultModel)e.EventListData.Tag).StartTime;
                    // Playback starts POSSearchPrePlayTime seconds before the transaction start,
                    // computed on the GMT value with the original time zone and summertime flag
                    // kept. For example, a value of 10 and a start of 12:00:30 give 12:00:20.
                    AsDateTime startPlay = new AsDateTime(searchTime.Gmt.AddSeconds(prePlayTime * -1), searchTime.TimeZone, searchTime.Summertime);
                    // Set only on the linked-camera path; otherwise the value from an earlier
                    // selection remains.
                    this._endDateTime = ((POSSearchResultModel)e.EventListData.Tag).EndTime;

                    // Playback is started before the camera is marked and the linkage button is
                    // enabled, so those follow the new playback.
                    SingleStrokePlay(info, startPlay);

                    // Show PosMark on opened Window
                    this.SetCameraInvisible(pos.CameraID);

                    // Enable Linkage CameraButton
                    this.LinkageCameraButton.IsEnabled = true;

                    //運用ログ出力-POS結果選択再生
                    string value = "POS Server,OPE_LOG_POS_SEARCH_RESULT_PLAY," +
                                                (((POSSearchResultModel)e.EventListData.Tag).StoreID + ((POSSearchResultModel)e.EventListData.Tag).TerminalID +
                                                  ((POSSearchResultModel)e.EventListData.Tag).TransactionID + ((POSSearchResultModel)e.EventListData.Tag).OperatorID);

                    // The log detail joins StoreID, TerminalID, TransactionID and OperatorID with
                    // no separator. For example, "S01", "3", "T9" and "OP1" give "S013T9OP1".
                    OperationLogWriterLap(value, true, true, false, 0);

                }
                else
                {
                    //POS連携カメラが見つからなっかた場合
                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SetSearchResult() This Terminal ID " + ((POSSearchResultModel)e.EventListData.Tag).TerminalID + " was not linkage.");

                    //UC-2をクリア
                    this._uc2.ClearForPos();

                    // Change buttons state
                    this.SetPlayStateIcon(0, 0);

                    // Enable Linkage CameraButton
                    this.LinkageCameraButton.IsEnabled = false;
                }
                

                // Chenge the playerButton visibility to Play 
                PlayButton.Visibility = Visibility.Visible;
                // Runs for linked and unlinked rows alike, so the player starts out showing Play
                // after every selection.
                PauseButton.Visibility = Visibility.Collapsed;

                // Enable the button 
                CameraTreeHeader.IsEnabled = true;
                // Save and print are enabled even when no camera is linked.
                this.iWindow.SaveButtonEnable = true;
                PrintButton.IsEnabled = true;
                // OutputButton is enabled only when a CheckDownloadState delegate is set, it
                // returns false, and the download form is not open. In every other case the button
                // keeps its current state.
                if (CheckDownloadState != null)
                {
                    // The delegate is called on each selection, so its answer reflects the current
                    // download state.
                    if (CheckDownloadState.Invoke() == false
                        && this._isDownlodFormOpen == false)
                    {
                        OutputButton.IsEnabled = true;
                    }
                }

                //POS検索結果再Click
                if (selectSAMEItem == true)
                {
                    // On a repeat click, playback restarts but the receipt and note are not
                    // reloaded, so any note text being edited stays in place.
                    APLog.Print("MainAp", APLog.LogLevel.Warn, "PosListControl.EventListItemSelectedChange() Click Item is Same as the previous Item.");
                    return;
                }
                
                // Text about POS receipt
                try
                {
                    // Clearing first means a failed or empty lookup leaves blank panes rather than
                    // the previous transaction's data.
                    this.iWindow.InfoTextSpace = "";
                    this.iWindow.InfoMemoSpace = "";
                    _memoSpaceCopy = "";
                    this.iWindow.InfoMemoSpaceTitleVisibility = Visibility.Hidden;

                    // Receipt text is fetched by InternalTransactionID. SqlExecuted then receives
                    // the query result code.
                    string retStr = "";
                    //Get receipt data
                    //POSレシート情報取得処理開始DEBUG
                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.EventListItemSelectedChange() Receipt Start");
                    retStr = _sqlPos.GetPOSReceiptInfo(((POSSearchResultModel)e.EventListData.Tag).InternalTransactionID);
                    //POSレシート情報取得処理終了DEBUG
                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.EventListItemSelectedChange() Receipt End");
                    SqlExecuted(_sqlPos.Result);

                    //Insert receipt
                    if (!string.IsNullOrEmpty(retStr))
                    {
                        // Receipt text is capped at 820000 characters before it is split into
                        // lines.
                        retStr = retStr.Substring(0, retStr.Length > 820000 ? 820000 : retStr.Length);
                        // CRLF is replaced before lone CR, so "\r\n" becomes one newline and not
                        // two. For example, "a\r\nb\rc" becomes "a\nb\nc".
                        retStr = retStr.Replace("\r\n", "\n");
                        retStr = retStr.Replace("\r", "\n");
                        string[] retSplits = retStr.Split('\n');
                        retStr = "";
                        int wLine = 0;
                        System.Text.StringBuilder wLStr = new System.Text.StringBuilder();
                        // Each line is appended with a trailing newline. Output stops after the
                        // 10000th line, which gets no newline. Three lines "a", "b", "c" give
                        // "a\nb\nc\n"; a 12000-line receipt shows only its first 10000 lines.
                        foreach (string s in retSplits)
                        {
                            // 10000line以上は表示しない
                            wLStr.Append(s);
                            wLine++;
                            if (wLine >= 10000)
                            {
                                APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.EventListItemSelectedChange() Over 10000lines receipt.");
                                break;
                            }
                            wLStr.Append("\n");
                        }
                        retStr = wLStr.ToString();
                        this.iWindow.InfoTextSpace = retStr;
                    }


                    // Get Notes data
                    if (_sqlPos.Result == SqlPOSInfo.SqlResult.Success)
                    {
                        //POSメモ情報取得処理開始DEBUG
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.EventListItemSelectedChange() Notes Start");
                        // The note is read only when the receipt query succeeded, and it is keyed
                        // by both the logged-on user's ID and the transaction, so each user has
                        // their own note per transaction.
                        this.iWindow.InfoMemoSpace = _sqlPos.GetPOSMemoInfo(PermissionController.Instance.LogOnUserInfo.UserId, ((POSSearchResultModel)e.EventListData.Tag).InternalTransactionID);
                        // Keeps the note as it was loaded, separate from the editable text in
                        // iWindow.
                        this._memoSpaceCopy = this.iWindow.InfoMemoSpace;
                        //POSメモ情報取得処理終了DEBUG
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.EventListItemSelectedChange() Notes End");
                        SqlExecuted(_sqlPos.Result);

                        // The icon is synced only when the note query also succeeded, so a failed
                        // read leaves the row's icon as it was.
                        if (_sqlPos.Result == SqlPOSInfo.SqlResult.Success)
                        {
                            // An empty note removes the row's note icon and a non-empty note adds
                            // it. Each change is made only when the icon's present state differs.
                            if (string.IsNullOrEmpty(this.iWindow.InfoMemoSpace))
                            {
                                //Memo領域にメモを表示しているアイコンを非表示にする
                                if (e.EventListData.Header00Icon != null)
                                {
                                    e.EventListData.Header00Icon = null;
                                    e.EventListData.Header00ContextName = "";
                                    e.EventListData.Header00Visible = Visibility.Collapsed;
                                }
                            }
                            else
                            {
                                //Memo領域にメモを表示しているアイコンを表示する
                                if (e.EventListData.Header00Icon == null)
                                {
                                    e.EventListData.Header00Icon = this.NOTES;
                                    e.EventListData.Header00ContextName = this._mainRM.GetString("POS_HEADER00");
                                    e.EventListData.Header00Visible = Visibility.Visible;
                                }
                            }
                        }

                        // Reset after the note is filled in, in case that assignment raised
                        // MemoSpace_TextChanged, which shows the title used to mark an edited
                        // note.
                        this.iWindow.InfoMemoSpaceTitleVisibility = Visibility.Hidden;
                    }

                }
                catch (Exception ex)
                {
                    // Errors while loading the receipt or note are logged, and the playback and
                    // button changes made above stay in effect.
                    APLog.Print("MainAp", APLog.LogLevel.Error, "PosListControl.EventListItemSelectedChange() Error = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                // Catches failures from playback setup, including a row whose Tag is not a
                // POSSearchResultModel.
                APLog.Print("MainAp", APLog.LogLevel.Error, "PosListControl.EventListItemSelectedChange : Message = " + ex.Message + "StackTrace = " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs before a list filter is applied. Setting e.Handled cancels the filter when
        /// CheckNoteUnsaved returns false; otherwise the image area is stopped before the list
        /// changes.
        /// </summary>
        private void PreviewFilterList(object sender, RoutedEventArgs e)
        {
            // フィルタ前がクリック
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.PreviewFilterList()");

            // ノート変更されていたら確認メッセージを表示
            if (CheckNoteUnsaved() == false)
            {
                e.Handled = true;
                return;
            }

            // ImageAreaを止める
            this.StopImageArea();
        }

        /// <summary>
        /// Builds the filter banner text and the log detail from the column number. A null
        /// FilterName means the filter was cleared.
        /// </summary>
        private void FilteredList(object sender, EventListControlFilterEventArgs e)
        {
            //フィルタがクリック
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.FilteredList() Column = " + e.FilterColumn);

            // Columns outside 0 to 11 leave both strings empty, so the banner gets an empty string
            // and the log detail is just the filter name.
            string filter1 = "";
            string filter2 = "";
            switch (e.FilterColumn)
            {
                // Column 0's banner shows only the header text and not the filter value, unlike
                // columns 1 to 11.
                case 0:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER00"));
                    filter2 = "POS_HEADER00,";
                    break;
                case 1:
                    // For column 3 with filter "ABC", filter2 becomes "POS_HEADER03," and the log
                    // value becomes "POS Server,OPE_LOG_POS_RESULT_FILTER,POS_HEADER03,ABC".
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER01") + ":" + e.FilterName);
                    filter2 = "POS_HEADER01,";
                    break;
                case 2:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER02") + ":" + e.FilterName);
                    filter2 = "POS_HEADER02,";
                    break;
                case 3:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER03") + ":" + e.FilterName);
                    filter2 = "POS_HEADER03,";
                    break;
                case 4:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER04") + ":" + e.FilterName);
                    filter2 = "POS_HEADER04,";
                    break;
                case 5:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER05") + ":" + e.FilterName);
                    filter2 = "POS_HEADER05,";
                    break;
                case 6:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER06") + ":" + e.FilterName);
                    filter2 = "POS_HEADER06,";
                    break;
                case 7:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER07") + ":" + e.FilterName);
                    filter2 = "POS_HEADER07,";
                    break;
                case 8:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER08") + ":" + e.FilterName);
                    filter2 = "POS_HEADER08,";
                    break;
                case 9:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER09") + ":" + e.FilterName);
                    filter2 = "POS_HEADER09,";
                    break;
                case 10:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER10") + ":" + e.FilterName);
                    filter2 = "POS_HEADER10,";
                    break;
                case 11:
                    filter1 = string.Format(this._mainRM.GetString("POS_FILTERING"), this._mainRM.GetString("POS_HEADER11") + ":" + e.FilterName);
                    filter2 = "POS_HEADER11,";
                    break;
                default:
                    break;
            }

            //フィルタをかけた時
            if (e.FilterName != null)
            {
                // Passes the localized banner text to AddFilterName, while the operation log below
                // records the header key rather than the localized text.
                this.AddFilterName(filter1);

                // 運用ログ記録
                filter2 += e.FilterName;
                string value = "POS Server,OPE_LOG_POS_RESULT_FILTER," + filter2;

                OperationLogWriterLap(value);
            }

            //フィルタをクリアした時
            else
            {
                // Clearing removes the banner and writes a log entry with no column detail.
                this.ClearFilterName();

                // 運用ログ記録
                string value = "POS Server,OPE_LOG_POS_RESULT_FILTER_CLEAR";

                OperationLogWriterLap(value);
            }

        }

        /// <summary>
        /// Runs as the image area's context menu opens. The electronic zoom entry is enabled only
        /// when the selected area holds an image, and the check marks are set to match that area's
        /// current zoom.
        /// </summary>
        private void cmnImageArea_Opening(object sender, CancelEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.cmnImageArea_Opening()");

            // 画像がある時だけ使用可能
            bool judgeImage = this._uc2.JudgeAcquireImage(this._uc2.SelectPositon);
            ImageAreaUC2.ElectronicZoomType zoom = this._uc2.SelectAreaElectronicZoom;
            APLog.Print("MainAp", APLog.LogLevel.Warn, "PosListControl.cmnImageArea_Opening() Electric Zoom = " + zoom + ", JudgeImgae = " + judgeImage);
            // An area with no image disables the zoom entry, but the check marks are still updated
            // to match its zoom.
            this._cmnElZoom.Enabled = judgeImage;

            // 現在領域の電子ズームを取得してステートを合わせる
            switch (zoom)
            {
                // Exactly one of the four items ends up checked. For a zoom of None no case
                // matches, so the marks from before stay unchanged.
                case ImageAreaUC2.ElectronicZoomType.OneTimes:
                    _cmnElZoom1.Checked = true;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = false;
                    break;
                case ImageAreaUC2.ElectronicZoomType.TwoTimes:
                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = true;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = false;
                    break;
                case ImageAreaUC2.ElectronicZoomType.FourTimes:
                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = true;
                    _cmnElZoom8.Checked = false;
                    break;
                case ImageAreaUC2.ElectronicZoomType.EightTimes:
                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = true;
                    break;
            }

        }

        // 電子ズーム
        private void cmnElectronicZoom_Click(object sender, EventArgs e)
        {
            // Handles a click on one of the four zoom menu items. It writes the matching log
            // entry, applies that zoom to the selected area, and checks only the clicked item.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.cmnElectronicZoom_Click()");

            // このメソッドを呼び出す ToolStripMenuItemの判定
            WinForms.ToolStripMenuItem tsmi = sender as WinForms.ToolStripMenuItem;
            if (tsmi != null)
            {
                // Items are matched by Equals against the four stored menu items. A
                // ToolStripMenuItem that matches none of them changes nothing and is not logged.
                if (tsmi.Equals(_cmnElZoom1))
                {
                    this.OperationLogWriterLap("OPE_LOG_ZOOM_1", true, true);
                    this._uc2.OperatesCameraElectronicZoom(this._uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.OneTimes);
                    _cmnElZoom1.Checked = true;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = false;
                }
                else if (tsmi.Equals(_cmnElZoom2))
                {
                    this.OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true);
                    this._uc2.OperatesCameraElectronicZoom(this._uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.TwoTimes);
                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = true;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = false;
                }
                else if (tsmi.Equals(_cmnElZoom4))
                {
                    this.OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true);
                    this._uc2.OperatesCameraElectronicZoom(this._uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.FourTimes);
                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = true;
                    _cmnElZoom8.Checked = false;
                }
                else if (tsmi.Equals(_cmnElZoom8))
                {
                    this.OperationLogWriterLap("OPE_LOG_ZOOM_8", true, true);
                    this._uc2.OperatesCameraElectronicZoom(this._uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.EightTimes);
                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = true;
                }
            }
            else
            {
                // Any sender that is not a ToolStripMenuItem lands here and is logged as an error.
                APLog.Print("MainAp", APLog.LogLevel.Error, "PosListControl.cmnElectronicZoom_Click() Sender " + sender + " is unknown type");
            }

        }

        // 電子ズームマウスホイール
        private void Area_MouseWheel(object sender, WinForms.MouseEventArgs e)
        {
            // Steps the selected area's zoom one level per wheel event, logging each change.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.Area_MouseWheel() Delta = " + e.Delta);

            // The cursor position is read in screen coordinates and converted to _uc2 client
            // coordinates, so the check below is relative to the image area.
            System.Drawing.Point cursorPosition = WinForms.Cursor.Position;                        // カーソルの表示位置を取得
            System.Drawing.Point shonPosition = this._uc2.PointToClient(cursorPosition);           // カーソルの表示位置をエリア上の座標に変換

            // 周囲2pxはスルー
            if (shonPosition.X < 2 || this._uc2.Width - 2 < shonPosition.X || shonPosition.Y < 2 || this._uc2.Height - 2 < shonPosition.Y)
            {
                APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.Area_MouseWheel() Mouse　Position = " + shonPosition +
                    ", Image Area = " + this._uc2.Width + "x" + this._uc2.Height);
                return;
            }

            // 画像がある時だけ使用可能
            bool judgeImage = this._uc2.JudgeAcquireImage(this._uc2.SelectPositon);

            // 画像がある場合
            if (judgeImage == true)
            {

                // カーソルを前に移動させた場合
                if (e.Delta > 0)
                {

                    // A positive delta steps up 1x to 2x, 2x to 4x and 4x to 8x. 8x stays at 8x
                    // and None stays None, with no log entry in either case.
                    switch (this._uc2.SelectAreaElectronicZoom)
                    {
                        //ズーム なし → なし
                        case ImageAreaUC2.ElectronicZoomType.None:
                            break;

                        //ズーム 1倍 → 2倍
                        case ImageAreaUC2.ElectronicZoomType.OneTimes:
                            this.OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true);
                            this._uc2.OperatesCameraElectronicZoom(this._uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.TwoTimes);
                            break;

                        //ズーム 2倍 → 4倍
                        case ImageAreaUC2.ElectronicZoomType.TwoTimes:
                            this.OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true);
                            this._uc2.OperatesCameraElectronicZoom(this._uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.FourTimes);
                            break;

                        //ズーム 4倍 → 8倍
                        case ImageAreaUC2.ElectronicZoomType.FourTimes:
                            this.OperationLogWriterLap("OPE_LOG_ZOOM_8", true, true);
                            this._uc2.OperatesCameraElectronicZoom(this._uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.EightTimes);
                            break;

                        //ズーム 8倍 → 8倍
                        case ImageAreaUC2.ElectronicZoomType.EightTimes:
                            break;

                        default:
                            break;
                    }
                }

                // カーソルを後へ移動させた場合
                else
                {

                    // A zero or negative delta steps down 8x to 4x, 4x to 2x and 2x to 1x. 1x and
                    // None stay as they are. For example, Delta -120 at 4x gives 2x.
                    switch (this._uc2.SelectAreaElectronicZoom)
                    {
                        //ズーム なし → なし
                        case ImageAreaUC2.ElectronicZoomType.None:
                            break;

                        //ズーム 1倍 → 1倍
                        case ImageAreaUC2.ElectronicZoomType.OneTimes:
                            break;

                        //ズーム 2倍 → 1倍
                        case ImageAreaUC2.ElectronicZoomType.TwoTimes:
                            this.OperationLogWriterLap("OPE_LOG_ZOOM_1", true, true);
                            this._uc2.OperatesCameraElectronicZoom(this._uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.OneTimes);
                            break;

                        //ズーム 4倍 → 2倍
                        case ImageAreaUC2.ElectronicZoomType.FourTimes:
                            this.OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true);
                            this._uc2.OperatesCameraElectronicZoom(this._uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.TwoTimes);
                            break;

                        //ズーム 8倍 → 4倍
                        case ImageAreaUC2.ElectronicZoomType.EightTimes:
                            this.OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true);
                            this._uc2.OperatesCameraElectronicZoom(this._uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.FourTimes);
                            break;

                        default:
                            break;

                    }
                }
            }

        }

        /// <summary>
        /// Any text change shows the memo title, which marks the note as edited until a load or a
        /// successful save hides it again.
        /// </summary>
        private void MemoSpace_TextChanged(object sender, TextChangedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.MemoSpace_TextChanged()");

            //ノート変更したらタイトルを表示
            this.iWindow.InfoMemoSpaceTitleVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Saves the edited note, or deletes it when the text is empty, for the current user and
        /// the selected transaction. It records the outcome in _noteSavedSuccessFlag and updates
        /// the note icon on the matching rows.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SaveButton_Click()");

            //ユーザーにメモ保存更新の警告を出す

            if (sender != null)
            {
                // The confirmation is shown only when both sender and e are non-null, so a caller
                // that passes null skips the prompt. Any answer other than OK marks the save as
                // failed and stores nothing.
                if (e != null)
                {
                    WinForms.DialogResult reStr;
                    reStr = WinForms.MessageBox.Show(this._mainRM.GetString("POS_NOTES_SAVE"),
                                             this._mainRM.GetString("POS_NOTES_TITLE"),
                                             WinForms.MessageBoxButtons.OKCancel,
                                             WinForms.MessageBoxIcon.Asterisk,
                                             WinForms.MessageBoxDefaultButton.Button1);
                    if (reStr != WinForms.DialogResult.OK)
                    {
                        this._noteSavedSuccessFlag = false;
                        return;
                    }
                }
            }

            // Concatenates StoreID, TerminalID, TransactionID and OperatorID of the selected row
            // with no separator, the same detail the playback log uses.
            string updateInfo = String.Format("{0}{1}{2}{3}", ((POSSearchResultModel)this._selectSearchResultItem.Tag).StoreID,
                                                              ((POSSearchResultModel)this._selectSearchResultItem.Tag).TerminalID,
                                                              ((POSSearchResultModel)this._selectSearchResultItem.Tag).TransactionID,
                                                              ((POSSearchResultModel)this._selectSearchResultItem.Tag).OperatorID);
            // Commas in the note are replaced with a placeholder token, so the note text does not
            // add extra fields to this comma-separated log value. The entry is written before the
            // save is attempted, so it is logged even if the save then fails.
            string value = "POS Server,OPE_LOG_POS_MEMO_UPDATE," +
                                                updateInfo +
                                                ",POS_MEMO_UPDATE_TITLE," + this.iWindow.InfoMemoSpace.Replace(",", "#%$&123");

            OperationLogWriterLap(value);

            try
            {

                // A non-empty note is stored and an empty one is deleted, so clearing the text and
                // saving removes the note.
                if (!string.IsNullOrEmpty(this.iWindow.InfoMemoSpace))
                {
                    //ノート保存
                    if (_sqlPos.SetPOSMemoInfo(PermissionController.Instance.LogOnUserInfo.UserId, ((POSSearchResultModel)this._selectSearchResultItem.Tag).InternalTransactionID, this.iWindow.InfoMemoSpace))
                    {
                        // Get all list item control frame work element
                        List<EventListControl.EventListData> ListDataAll = this.EventList.GetEventData();
                        // Every row whose InternalTransactionID matches the selected row gets the
                        // note icon, not only the selected row.
                        if (ListDataAll != null)
                        {
                            // Find the element with selected TransactionNo
                            foreach (EventListControl.EventListData ListData in ListDataAll)
                            {
                                POSSearchResultModel result = (POSSearchResultModel)ListData.Tag;
                                if (((POSSearchResultModel)this._selectSearchResultItem.Tag).InternalTransactionID == result.InternalTransactionID)
                                {
                                    //Memo領域にメモを表示しているアイコンを表示する
                                    ListData.Header00Icon = this.NOTES;
                                    ListData.Header00ContextName = this._mainRM.GetString("POS_HEADER00");
                                    ListData.Header00Visible = Visibility.Visible;
                                }
                            }
                        }

                        // Set only when SetPOSMemoInfo returns true. On false, the flag and the
                        // memo title keep their previous state.
                        this._noteSavedSuccessFlag = true;
                        this.iWindow.InfoMemoSpaceTitleVisibility = Visibility.Hidden;
                    }
                }
                else
                {
                    if (_sqlPos.DeletePOSMemoInfo(PermissionController.Instance.LogOnUserInfo.UserId, ((POSSearchResultModel)this._selectSearchResultItem.Tag).InternalTransactionID))
                    {
                        // Get all list item control frame work element
                        List<EventListControl.EventListData> ListDataAll = this.EventList.GetEventData();
                        // Rows for the same transaction lose their note icon after the note is
                        // deleted.
                        if (ListDataAll != null)
                        {
                            // Find the element with selected TransactionNo
                            foreach (EventListControl.EventListData ListData in ListDataAll)
                            {
                                POSSearchResultModel result = (POSSearchResultModel)ListData.Tag;
                                if (((POSSearchResultModel)this._selectSearchResultItem.Tag).InternalTransactionID == result.InternalTransactionID)
                                {
                                    //Memo領域にメモを表示しているアイコンを非表示にする
                                    ListData.Header00Icon = null;
                                    ListData.Header00ContextName = "";
                                    ListData.Header00Visible = Visibility.Collapsed;
                                }
                            }
                        }
                        // Set only when DeletePOSMemoInfo returns true; otherwise the previous
                        // flag value remains.
                        this._noteSavedSuccessFlag = true;
                        this.iWindow.InfoMemoSpaceTitleVisibility = Visibility.Hidden;
                    }
                }
                // Called after either the save or the delete, whatever its return value.
                SqlExecuted(_sqlPos.Result);

            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.Error, "PosListControl.SaveButton_Click() Error = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                // An exception during the save or delete always marks the save as failed.
                this._noteSavedSuccessFlag = false;
            }
        }

        #endregion
    }
}
