/*
 * Handles the POS search-result list and its image area. Selecting a row plays the linked camera's
 * recording from shortly before the transaction's start time, loads the receipt and notes text
 * into the window, and shows or hides that row's notes icon. Filtering is checked against unsaved
 * notes before it runs and is recorded in the operation log after it runs. The context menu and
 * the mouse wheel change the electronic zoom of the selected pane. The handlers share
 * _selectSearchResultItem, _memoSpaceCopy and _uc2, and CheckNoteUnsaved is consulted before the
 * selection or the filter is allowed to change.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Windows.Input;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Gui.ASM300AP;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// POS一覧コントロールクラスです。
    /// </summary>
    public partial class PosListControl : System.Windows.Controls.UserControl
    {
        #region Event Handler Function

        /// <summary>
        /// POS検索結果一覧のアイテム選択状態が変更された場合に発生する ハンドラメソッドです。
        /// </summary>
        /// <param name="sender">
        /// objectのインスタンス
        /// </param>
        /// <param name="e">
        /// EventListControlItemEventArgsインスタンス
        /// イベントパラメータです。
        /// </param>
        private void EventListItemSelectedChange(object sender, EventListControlItemEventArgs e)
        {
            APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "()");

            // same is true when the clicked row is already the stored selection. In that case
            // playback and the buttons are still refreshed, but the method returns before the
            // receipt and notes reload, so notes the user is typing are kept.
            bool same = false;
            //select same as previous selection
            if (_selectSearchResultItem != e.EventListData)
            {
                //NotesChangedValidate
                if (!CheckNoteUnsaved())
                {
                    // When CheckNoteUnsaved returns false, the list is put back on the previous
                    // row. The handler is detached around the assignment so that setting
                    // SelectedItem cannot re-enter this method. The reattach on the next line must
                    // stay, or later clicks would no longer reach this handler.
                    EventList.ControlListItemSelectedEvent -= EventListItemSelectedChange;
                    EventList.SelectedItem = _selectSearchResultItem;
                    EventList.ControlListItemSelectedEvent += EventListItemSelectedChange;
                    return;
                }
            }
            else
            {
                same = true;
            }

            // The new row is stored before any lookup or query runs, so the field already names
            // this row even if a later step throws and is only logged.
            _selectSearchResultItem = e.EventListData;

            try
            {
                
                // Describes what the image area should play. It is filled in only when the
                // terminal has a usable linked camera.
                ImageAreaUC2.ImageInfo origImageInfo = new ImageAreaUC2.ImageInfo();

                // id is the row's TerminalID parsed with NumberStyles.Any and the invariant
                // culture, so surrounding whitespace such as " 12 " still yields 12. Playback
                // needs all five tests below to pass: the parse succeeds, _posLinkCam has an entry
                // for the id, its CameraID is not -1, the logged-on user's camera partition
                // contains that camera, and POSSearchMonitor_PlayEnable is nonzero. Any failing
                // test leads to the else branch.
                int id;

                //連携カメラが設定され、そのカメラを見る権限を持ち、かつ再生有効設定が0以外である場合、POSカメラ映像表示エリアにて連携映像を再生する。
                if (int.TryParse(((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID, NumberStyles.Any, CultureInfo.InvariantCulture, out id) == true
                    && _posLinkCam.ContainsKey(id) == true && _posLinkCam[id].CameraID != -1
                    && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, _posLinkCam[id].CameraID) == true
                    && ConstantManager.Instance.GetAsInt("POSSearchMonitor_PlayEnable") != 0)
                {
                    // The linked-camera model is read only after the tests above have confirmed
                    // the key exists.
                    POSLinkageCameraModel posLinkCamModel = _posLinkCam[id];

                    //連携カメラを再生する
                    origImageInfo.type = COMMAND_TYPE_LIVE;
                    // The equipment ID is derived from the camera ID first, because the equipment
                    // name, type and icon lookups that follow all take that equipment ID.
                    origImageInfo.equipmentID = GetEquipmentID(posLinkCamModel.CameraID);
                    origImageInfo.equipmentName = GetEquipmentName(origImageInfo.equipmentID);
                    origImageInfo.equipmentType = GetEquipmentType(origImageInfo.equipmentID);
                    origImageInfo.iconType = EquipmentManager.Instance.GetInfo(origImageInfo.equipmentID, "IconType", null);
                    origImageInfo.cameraID = posLinkCamModel.CameraID;
                    origImageInfo.cameraName = GetCameraName(posLinkCamModel.CameraID);
                    origImageInfo.cameraCH = GetCameraCh(posLinkCamModel.CameraID);
                    origImageInfo.getTarget = 1;

                    // Playback starts POSSearchPrePlayTime seconds before the transaction start.
                    // Only the GMT value is shifted; the time zone and summer-time flag are copied
                    // from the start time. For example, a start of 10:00:30 with a setting of 30
                    // gives 10:00:00.
                    int prePlayTime = ConstantManager.Instance.GetAsInt("POSSearchPrePlayTime");
                    AsDateTime playStart = ((POSSearchResultModel)_selectSearchResultItem.Tag).StartTime;
                    AsDateTime realStart = new AsDateTime(playStart.Gmt.AddSeconds(prePlayTime * -1), playStart.TimeZone, playStart.Summertime);
                    // The end time goes into a field rather than into the play call, so the row's
                    // end is kept on the control.
                    _endDateTime = ((POSSearchResultModel)_selectSearchResultItem.Tag).EndTime;

                    // The ImageInfo must be complete before this call, since it is passed as-is
                    // with the computed start time.
                    SingleStrokePlay(origImageInfo, realStart);// Run

                    SetCameraInvisible(posLinkCamModel.CameraID);

                    // The linkage camera button is enabled only in this branch; the else branch
                    // disables it.
                    LinkageCameraButton.IsEnabled = true;

                    //ログ出力（一覧）
                    string detail = ((POSSearchResultModel)_selectSearchResultItem.Tag).StoreID +
                        ((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID +
                        ((POSSearchResultModel)_selectSearchResultItem.Tag).TransactionID +
                        ((POSSearchResultModel)_selectSearchResultItem.Tag).OperatorID;
                    // The detail text is the store, terminal, transaction and operator IDs joined
                    // with no separator. For example, "S1", "T2", "X3" and "O4" are logged as
                    // "S1T2X3O4".
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_RESULT_PLAY," + detail, true, true);
                }
                else
                {
                    APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + ".SetSearchResult() This Terminal ID " +
                                                                    ((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID + " was not linkage.");

                    // An unlinked row clears the image area and resets the play-state icon, so
                    // nothing from the previous row stays on screen.
                    _uc2.ClearForPos();

                    SetPlayStateIcon(0, 0);

                    LinkageCameraButton.IsEnabled = false;
                }

                //コントロールの状態変更
                PlayButton.Visibility = Visibility.Visible;
                // The button state is reset the same way after either branch: Play shows and Pause
                // hides. The output button is re-enabled only while the download form is not open.
                PauseButton.Visibility = Visibility.Hidden;
                CameraTreeHeader.IsEnabled = true;
                iWindow.SaveButtonEnable = true;
                PrintButton.IsEnabled = true;
                if (!_isDownlodFormOpen)
                {
                    OutputButton.IsEnabled = true;
                }

                // For the same row, the method stops here, after playback and buttons have been
                // refreshed. This avoids reloading the receipt and notes, which would replace any
                // edits still being typed.
                if (same)
                {
                    APLog.Print(ProductName, APLog.LogLevel.Info, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Click Item is Same as the previous Item.");
                    return;
                }

                // Receipt and notes errors are caught here, so the playback and button changes
                // made above stay in place when a query throws.
                try
                {
                    //レシート  一覧にて選択されたPOS情報をレシートテキストオブジェクトに表示
                    iWindow.InfoTextSpace = "";
                    //メモ
                    iWindow.InfoMemoSpace = "";
                    // The receipt pane, the notes pane and the _memoSpaceCopy snapshot are all
                    // cleared first, so a failed or empty query leaves them blank rather than
                    // showing the previous row. The notes title is collapsed after the text is
                    // set.
                    _memoSpaceCopy = "";
                    iWindow.InfoMemoSpaceTitleVisibility = Visibility.Collapsed;

                    APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Receipt Start");
                    // The receipt is fetched by InternalTransactionID, and its result is passed to
                    // SqlExecuted. The text is processed only when it is non-empty.
                    string recepit = _sqlPos.GetPOSReceiptInfo(((POSSearchResultModel)_selectSearchResultItem.Tag).InternalTransactionID);
                    APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Receipt End");
                    //SQL結果判定
                    SqlExecuted(_sqlPos.Result);

                    if (!string.IsNullOrEmpty(recepit))
                    {
                        // Receipts longer than 820,000 characters are cut to that length before
                        // they are split.
                        recepit = recepit.Substring(0, recepit.Length > 820000 ? 820000 : recepit.Length);// メモリ使用量の関係で最大820,000文字に制限
                        // "\r\n" must be replaced before a lone "\r". In the other order, each
                        // CRLF would become "\n\n" and add a blank line.
                        recepit = recepit.Replace("\r\n", "\n");
                        recepit = recepit.Replace("\r", "\n");
                        string[] recepitLines = recepit.Split('\n');
                        recepit = "";
                        // recepitLinesCount counts appended lines so that output stops after the
                        // 10,000th line.
                        int recepitLinesCount = 0;
                        var strBuilder = new System.Text.StringBuilder();
                        // The "\n" separator is appended after the limit check. A receipt cut at
                        // 10,000 lines therefore has no trailing newline, while any other receipt
                        // gets one after its last line. For example, "a\nb" becomes "a\nb\n".
                        foreach (string recepitLine in recepitLines)
                        {
                            // 行を追加
                            strBuilder.Append(recepitLine);

                            // 行数を算出
                            recepitLinesCount += 1;

                            // 10,000行を超えたら抜ける
                            if (10000 <= recepitLinesCount)
                            {
                                APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Over 10000lines receipt."); //ログ
                                break;
                            }
                            strBuilder.Append("\n");
                        }
                        recepit = strBuilder.ToString();
                        iWindow.InfoTextSpace = recepit;
                    }

                    // Notes are loaded only when the receipt query succeeded. They are looked up
                    // per logged-on user and per transaction.
                    if (_sqlPos.Result == SqlPOSInfo.SqlResult.Success)
                    {
                        APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Notes Start");
                        iWindow.InfoMemoSpace = _sqlPos.GetPOSMemoInfo(PermissionController.Instance.LogOnUserInfo.UserId, ((POSSearchResultModel)_selectSearchResultItem.Tag).InternalTransactionID);
                        // _memoSpaceCopy keeps the notes exactly as loaded, alongside the editable
                        // text in the window.
                        _memoSpaceCopy = iWindow.InfoMemoSpace;
                        APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Notes End");
                        // SQL結果判定
                        SqlExecuted(_sqlPos.Result);

                        // This check now reflects the notes query. The icon is changed only when
                        // that query succeeded.
                        if (_sqlPos.Result == SqlPOSInfo.SqlResult.Success)
                        {
                            // The icon is written on the clicked row itself. Empty notes remove an
                            // icon that is present, and non-empty notes add the NOTES icon when it
                            // is missing. Rows that already match are left alone.
                            if (string.IsNullOrEmpty(iWindow.InfoMemoSpace))
                            {
                                if (e.EventListData.Header00Icon != null)
                                {

                                    e.EventListData.Header00Icon = null;
                                    e.EventListData.Header00ContextName = "";
                                    e.EventListData.Header00Visible = Visibility.Hidden;
                                }
                            }
                            else
                            {
                                if (e.EventListData.Header00Icon == null)
                                {
                                    e.EventListData.Header00Icon = NOTES;
                                    e.EventListData.Header00ContextName = Properties.MainAPResource.POS_HEADER00;
                                    e.EventListData.Header00Visible = Visibility.Visible;
                                }
                            }
                        }

                        // The notes title, which MemoSpace_TextChanged makes visible as the edited
                        // marker, is collapsed again after the notes text is written, so freshly
                        // loaded notes start unmarked.
                        iWindow.InfoMemoSpaceTitleVisibility = Visibility.Collapsed;
                    }
                }
                catch (Exception exp)
                {
                    APLog.Print(ProductName, APLog.LogLevel.Error, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Error = " + exp.Message + ", StackTrace = " + exp.StackTrace);
                }
            }
            catch (Exception exp)
            {
                APLog.Print(ProductName, APLog.LogLevel.Error, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + " : Message = " + exp.Message + "StackTrace = " + exp.StackTrace);
            }
        }

        /// <summary>
        /// 一覧をフィルターする前に指定アイテムが未保存かをチェックするためのイベントハンドラです。
        /// </summary>
        /// <param name="sender">対象のリストのインスタンス</param>
        /// <param name="e">本パラメータで処理のキャンセルを判定します。</param>
        private void PreviewFilterList(object sender, RoutedEventArgs e)
        {
            // Runs before the list filters. When CheckNoteUnsaved returns false, Handled is set so
            // the filtering is cancelled. Otherwise playback in the image area is stopped before
            // the list contents change.
            APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "()");

            // NotesChangedValidate
            if (!CheckNoteUnsaved())
            {
                e.Handled = true;
                return;
            }

            // 動作を停止
            StopImageArea();
        }

        /// <summary>
        /// 一覧がフィルターされたというイベントを受け取るためのイベントハンドラです。
        /// </summary>
        /// <param name="sender">対象の一覧のインスタンスです。</param>
        /// <param name="e">WPF用のイベント情報です。</param>
        private void FilteredList(object sender, EventListControlFilterEventArgs e)
        {
            APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Column = " + e.FilterColumn);
            // Each column number from 0 to 11 selects one header resource for the display text and
            // one log tag. Column 0 shows only the header name, while the other columns show
            // "header:FilterName". Any other column leaves both strings empty.
            string headerName = "";
            string log = "";
            switch (e.FilterColumn)
            {
                case 0:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER00);
                    log = "POS_HEADER00,";
                    break;

                case 1:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER01 + ":" + e.FilterName);
                    log = "POS_HEADER01,";
                    break;

                case 2:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER02 + ":" + e.FilterName);
                    log = "POS_HEADER02,";
                    break;

                case 3:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER03 + ":" + e.FilterName);
                    log = "POS_HEADER03,";
                    break;

                case 4:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER04 + ":" + e.FilterName);
                    log = "POS_HEADER04,";
                    break;

                case 5:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER05 + ":" + e.FilterName);
                    log = "POS_HEADER05,";
                    break;

                case 6:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER06 + ":" + e.FilterName);
                    log = "POS_HEADER06,";
                    break;

                case 7:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER07 + ":" + e.FilterName);
                    log = "POS_HEADER07,";
                    break;

                case 8:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER08 + ":" + e.FilterName);
                    log = "POS_HEADER08,";
                    break;

                case 9:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER09 + ":" + e.FilterName);
                    log = "POS_HEADER09,";
                    break;

                case 10:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER10 + ":" + e.FilterName);
                    log = "POS_HEADER10,";
                    break;

                case 11:
                    headerName = string.Format(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_FILTERING, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.POS_HEADER11 + ":" + e.FilterName);
                    log = "POS_HEADER11,";
                    break;

            }
            
            // フィルタリング
            if (e.FilterName != null)
            {
                // A non-null FilterName means a filter was applied. For example, column 3 filtered
                // by "X" logs "POS Server,OPE_LOG_POS_RESULT_FILTER,POS_HEADER03,X".
                AddFilterName(headerName);
                log = log + e.FilterName;
                OperationLogWriterLap("POS Server,OPE_LOG_POS_RESULT_FILTER," + log);
            }
            // フィルタークリア
            else
            {
                // A null FilterName means the filter was cleared, so the header text is removed
                // and the clear is logged without a column.
                ClearFilterName();
                OperationLogWriterLap("POS Server,OPE_LOG_POS_RESULT_FILTER_CLEAR");
            }
        }

        /// <summary>
        /// 映像に関する、右クリックメニューが開くタイミングでのイベント
        /// ハンドラメソッド
        /// [ElectronicZoomメニュー]
        /// </summary>
        /// <param name="sender">cmnImageArea</param>
        /// <param name="e">CancelEventArgs</param>
        private void cmnImageArea_Opening(object sender, CancelEventArgs e)
        {
            // Reconciles the zoom menu with the selected pane each time the menu opens. The zoom
            // submenu is enabled only while that pane is showing an acquired image, and the check
            // mark is moved to the current zoom level. This also repairs the check marks after
            // mouse-wheel zooming, which does not update them itself.
            APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "()");

            // 映像の取得状態、取得映像を画面に表示しているか判断
            bool judgeAcquireImageSelect = _uc2.JudgeAcquireImage(_uc2.SelectPositon);

            // 選択：電子ズーム倍率を確認
            ImageAreaUC2.ElectronicZoomType electroniZoomType = _uc2.SelectAreaElectronicZoom;
            APLog.Print(ProductName, APLog.LogLevel.Info, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Electric Zoom = " + electroniZoomType + ", JudgeImgae = " + judgeAcquireImageSelect.ToString());

            // ①映像の取得状態を判断
            _cmnElZoom.Enabled = judgeAcquireImageSelect;

            // ②電子ズーム倍率にレ点を付ける
            switch (electroniZoomType)
            {
                // Exactly one of the four items ends up checked. A zoom type other than these four
                // leaves the previous check marks unchanged.
                case ImageAreaUC2.ElectronicZoomType.ElectronicZoomType1:
                    _cmnElZoom1.Checked = true;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = false;
                    break;

                case ImageAreaUC2.ElectronicZoomType.ElectronicZoomType2:
                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = true;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = false;
                    break;

                case ImageAreaUC2.ElectronicZoomType.ElectronicZoomType4:
                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = true;
                    _cmnElZoom8.Checked = false;
                    break;

                case ImageAreaUC2.ElectronicZoomType.ElectronicZoomType8:
                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 映像側のコンテキストメニューに関するイベントハンドラーメソッド
        /// 電子ズームに関するメニューをクリックしたときに発生するイベントハンドラメソッド
        /// </summary>
        /// <param name="sender">cmnElZoom1, cmnElZoom2, cmnElZoom4, cmnElZoom8</param>
        /// <param name="e">EventArgs</param>
        private void cmnElectronicZoom_Click(Object sender, EventArgs e)
        {
            // デバッグログ
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Finest, this.GetType().Name + "." +
                                                                     System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            // The clicked item is matched by reference against the four zoom menu items. Each
            // match logs the operation, applies that zoom to the selected pane, and checks only
            // that item. A sender that is a ToolStripMenuItem but matches none of them does
            // nothing.
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                if (tsmi.Equals(_cmnElZoom1))
                {
                    OperationLogWriterLap("OPE_LOG_ZOOM_1", true, true);

                    _uc2.OperatesCameraElectronicZoom(_uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.ElectronicZoomType1);

                    _cmnElZoom1.Checked = true;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = false;

                }
                else if (tsmi.Equals(_cmnElZoom2))
                {
                    OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true);

                    _uc2.OperatesCameraElectronicZoom(_uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.ElectronicZoomType2);


                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = true;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = false;

                }
                else if (tsmi.Equals(_cmnElZoom4))
                {
                    OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true);

                    _uc2.OperatesCameraElectronicZoom(_uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.ElectronicZoomType4);

                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = true;
                    _cmnElZoom8.Checked = false;

                }
                else if (tsmi.Equals(_cmnElZoom8))
                {
                    OperationLogWriterLap("OPE_LOG_ZOOM_8", true, true);

                    _uc2.OperatesCameraElectronicZoom(_uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.ElectronicZoomType8);

                    _cmnElZoom1.Checked = false;
                    _cmnElZoom2.Checked = false;
                    _cmnElZoom4.Checked = false;
                    _cmnElZoom8.Checked = true;
                }
            }
            else
            {
                // Only a sender that is not a ToolStripMenuItem reaches this error log.
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Error, this.GetType().Name + "." +
                                                                         System.Reflection.MethodInfo.GetCurrentMethod().Name + "() Sender " +
                                                                         sender + " is unknown type");
            }
        }

        /// <summary>
        /// MouseWheelが回った時、電子ズーム倍率を大きく(小さく)する
        /// </summary>
        /// <param name="sender">Area2</param>
        /// <param name="e">MouseEventArgs</param>
        private void Area_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The cursor is read in screen coordinates and converted to the image area's client
            // coordinates. Wheel events are ignored within 2 pixels of the edge or outside the
            // area. For example, with a width of 640, X from 2 through 638 is accepted, while 1
            // and 639 are rejected.
            APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Delta = " + e.Delta);

            // マウス位置を取得
            System.Drawing.Point mousePoint = System.Windows.Forms.Cursor.Position;
            // マウス位置をイメージエリアコントロールに合わせる
            System.Drawing.Point areaPoint = _uc2.PointToClient(mousePoint);
            // コントロールエリアにある場合のみ動作する
            if (areaPoint.X < 2 ||
                areaPoint.X > _uc2.Width - 2 ||
                areaPoint.Y < 2 ||
                areaPoint.Y > _uc2.Height - 2)
            {
                APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "() Mouse　Position = " + 
                                                                areaPoint + ", Image Area = " + _uc2.Width + "x" + _uc2.Height);
                return;
            }

            // 映像の取得状態、取得映像を画面に表示しているか判断
            if (_uc2.JudgeAcquireImage(_uc2.SelectPositon))
            {
                // Zooming needs an acquired image in the selected pane. A positive delta steps the
                // zoom up, 1 to 2 to 4 to 8, and 8 stays at 8. A zero or negative delta steps it
                // down, 8 to 4 to 2 to 1, and 1 stays at 1. Each step is logged under the new zoom
                // level.
                if (e.Delta > 0)
                {
                    // 選択倍率より大きければ使わない
                    switch (_uc2.SelectAreaElectronicZoom)
                    {
                        case ImageAreaUC2.ElectronicZoomType.ElectronicZoomType1:

                            OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true);

                            _uc2.OperatesCameraElectronicZoom(_uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.ElectronicZoomType2);

                            break;

                        case ImageAreaUC2.ElectronicZoomType.ElectronicZoomType2:

                            OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true);

                            _uc2.OperatesCameraElectronicZoom(_uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.ElectronicZoomType4);

                            break;

                        case ImageAreaUC2.ElectronicZoomType.ElectronicZoomType4:

                            OperationLogWriterLap("OPE_LOG_ZOOM_8", true, true);

                            _uc2.OperatesCameraElectronicZoom(_uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.ElectronicZoomType8);

                            break;
                    }
                }
                else
                {
                    // 選択倍率より小さければ動かさない
                    switch (_uc2.SelectAreaElectronicZoom)
                    {
                        case ImageAreaUC2.ElectronicZoomType.ElectronicZoomType2:
                            OperationLogWriterLap("OPE_LOG_ZOOM_1", true, true);

                            _uc2.OperatesCameraElectronicZoom(_uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.ElectronicZoomType1);
                            break;

                        case ImageAreaUC2.ElectronicZoomType.ElectronicZoomType4:
                            OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true);

                            _uc2.OperatesCameraElectronicZoom(_uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.ElectronicZoomType2);
                            break;

                        case ImageAreaUC2.ElectronicZoomType.ElectronicZoomType8:
                            OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true);

                            _uc2.OperatesCameraElectronicZoom(_uc2.SelectPositon, ImageAreaUC2.ElectronicZoomType.ElectronicZoomType4);
                            break;

                    }

                }
            }
        }

        /// <summary>
        /// メモエリアに文字が入力されたらメモタイトル欄にアスタリスクを表示するように変更するイベントハンドラです。
        /// </summary>
        /// <param name="sender">対象コントロールのインスタンスです。</param>
        /// <param name="e">イベントパラメータです。</param>
        private void MemoSpace_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any change to the notes text makes the notes title visible as the edited marker.
            // EventListItemSelectedChange collapses it again after loading notes.
            APLog.Print(ProductName, APLog.LogLevel.Finest, GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "()");
            iWindow.InfoMemoSpaceTitleVisibility = Visibility.Visible;
        }
        #endregion
    }
}
