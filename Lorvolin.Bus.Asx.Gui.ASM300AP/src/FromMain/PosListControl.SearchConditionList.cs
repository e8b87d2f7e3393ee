/*
 * Drives the search side of the POS list control. Clicking a header swaps grid heights and enabled
 * flags, so either the search-condition panel or the equipment tree is open and usable, not both.
 * Saved search conditions can be selected, double-clicked to search, and reordered by
 * drag-and-drop. The drag carries the ListBoxItem container itself, and the backing ItemsSource
 * must be a List<SearchConditionListBoxItem> because the drag handlers cast and edit it in place.
 * A drop writes the new order through _sqlPos and reloads the list if the write fails. Two
 * callbacks fill option lists for condition editors and trim the list of offered condition types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Xml.Linq;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.DateTimeControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : UserControl, IDisposable
    {
        #region 検索条件パネル,SearchPanelHeader_MouseLeftButtonDown
        /// <summary>
        /// Opens the search-condition panel by giving it the star height and setting the equipment
        /// tree row to zero. The search header is disabled while its panel is open. The camera
        /// header is enabled only when a search result is selected.
        /// </summary>
        private void SearchTitle_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchTitle_MouseLeftButtonDown()");

            SearchParentGrid.Height = SIZE_STAR;
            EqParentGrid.Height = SIZE_AUTO;

            dTime.SetDateTimeControlVisible(true);
            SearchConditionGrid.Height = SIZE_STAR;
            EquipmentTreeGrid.Height = new GridLength(0);

            SearchPanelHeader.IsEnabled = false;
            if (_selectSearchResultItem != null)
            {
                CameraTreeHeader.IsEnabled = true;
            }

            // Only top-level nodes are collapsed, and the selected node is deselected, so the tree
            // is reset the next time it is shown.
            foreach (EquipmentTreeNode item in EqTreeView.Items)
            {
                item.IsExpanded = false;
            }
            if (EqTreeView.SelectedItem as EquipmentTreeNode != null)
            {
                (EqTreeView.SelectedItem as EquipmentTreeNode).IsSelected = false;
            }

            SearchGrid.IsEnabled = true;
            EqTreeGrid.IsEnabled = false;


            #region カメラ連動ボタンの制御
            // Runs only when playback is active, a result is selected and a terminal-to-camera map
            // exists. TerminalID is a string parsed with NumberStyles.Any and invariant culture. A
            // parse failure, a missing key, CameraID -1, or the area already showing that camera
            // each skip the switch. Example: TerminalID "12" maps to camera 3 while camera 5 is
            // shown, so the linkage handler runs and playback is paused.
            if ((_uc2.PlayState != ImageAreaUC2.PlayStateType.None) && (_selectSearchResultItem != null) && (_posLinkCam != null))
            {
                int terminalID;
                if (int.TryParse(((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID,
                    NumberStyles.Any, CultureInfo.InvariantCulture, out terminalID) &&
                    (_posLinkCam.ContainsKey(terminalID)) &&
                    (_posLinkCam[terminalID].CameraID != -1) &&
                    (_uc2.SelectAreaInfo.cameraID != _posLinkCam[terminalID].CameraID))
                {
                    LinkageCameraButton_Click(null, null);
                    _uc2.Pause();
                }
            }
            #endregion
            #region 操作ログの記録
            // A null sender, as in a programmatic call, skips the operation log entry.
            if (sender != null)
            {
                OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_PANEL_DISP", false, false, false, 2);
            }
            #endregion
        }
        #endregion
        #region カメラリストパネル,CameraListPanelHeader_MouseLeftButtonDown

        /// <summary>
        /// Does the reverse of SearchTitle_Click, but only while an event list item is selected.
        /// Otherwise the click does nothing and the search panel stays open. Inside the branch the
        /// log entry is written whatever the sender is.
        /// </summary>
        private void CameraListTitle_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.CameraListTitle_MouseLeftButtonDown()");

            if (EventList.SelectedItem != null)
            {
                SearchParentGrid.Height = SIZE_AUTO;
                EqParentGrid.Height = SIZE_STAR;

                dTime.SetDateTimeControlVisible(false);
                SearchConditionGrid.Height = new GridLength(0);
                EquipmentTreeGrid.Height = SIZE_STAR;

                SearchPanelHeader.IsEnabled = true;
                CameraTreeHeader.IsEnabled = false;

                SearchGrid.IsEnabled = false;
                EqTreeGrid.IsEnabled = true;
                #region 操作ログの記録
                OperationLogWriterLap("POS Server,OPE_LOG_POS_CAMERA_PANEL_DISP", false, false, false, 0);
                #endregion
            }
        }


        #endregion

        #region 検索条件リストボックス,SearchConditionList

        /// <summary>
        /// item選択変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchConditionList_SelectionChanged(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionList_SelectionChanged()");

            // The Tag of a selected item must be a POSSearchConditionModel, because it is cast
            // directly. When the selection is cleared, Update and Delete are disabled and the
            // panel text is left as it was.
            SearchConditionListBoxItem selitem = SearchConditionList.SelectedItem as SearchConditionListBoxItem;
            if (selitem != null)
            {
                //パネル更新
                SearchConditionName.Text = ((POSSearchConditionModel)selitem.Tag).Title;
                SearchConditionItemList.SetSearchConditionItems(GetSearchConditionItems((POSSearchConditionModel)selitem.Tag));
                UpdateButton.IsEnabled = true;
                DeleteButton.IsEnabled = true;

                #region 操作ログの記録
                // The log line uses the list item's Title, while the panel above shows the model's
                // Title.
                OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_SELECTED," + selitem.Title, false, false, false, 0);
                #endregion

            }
            else
            {
                UpdateButton.IsEnabled = false;
                DeleteButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// キーダウン判定イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchConditionList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionList_PreviewKeyDown()");

            // The handler is attached per item, so sender is the ListBoxItem container and its
            // DataContext is the bound item, located by IndexOf. Up on the first item, Down on the
            // last, and any Left or Right press are marked handled so the list does not act on
            // them. Example: with 5 items at index 4, Down gives 5-1 <= 4, so it is handled. An
            // item not found gives -1, so Up is swallowed.
            SearchConditionListBoxItem hoge = (SearchConditionListBoxItem)((ListBoxItem)sender).DataContext;
            int listCounter = SearchConditionList.Items.IndexOf(hoge);

            if ((listCounter <= 0 && e.Key == Key.Up) ||
                (e.Key == Key.Down && SearchConditionList.Items.Count - 1 <= listCounter) ||
                (e.Key == Key.Left || e.Key == Key.Right))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// マウスダウン判定及びドラッグ開始(排他用のイベント)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchConditionList_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionList_PreviewMouseDown()");

            // Right and middle presses are consumed, so they neither select an item nor start a
            // drag.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                e.Handled = true;
                return;
            }

            #region item選択変更
            // Selecting the container directly and refreshing the panel repeats the work of the
            // SelectionChanged handler, so the panel is current before a drag begins.
            ListBoxItem item = sender as ListBoxItem;
            item.IsSelected = true;

            if (item.IsSelected)
            {
                var selitem = (SearchConditionListBoxItem)item.DataContext;
                //パネル更新
                SearchConditionName.Text = ((POSSearchConditionModel)selitem.Tag).Title;
                SearchConditionItemList.SetSearchConditionItems(GetSearchConditionItems((POSSearchConditionModel)selitem.Tag));
                // The id is taken before the drag because a failed drop reloads the list, and the
                // selection is found again by this id rather than by reference.
                int id = ((POSSearchConditionModel)selitem.Tag).InternalSearchConditionID;

                #region ドラッグ開始
                if (e.ClickCount == 1)
                {
                    // DoDragDrop blocks until the drop ends or is cancelled. The payload is the
                    // container, which DragOver and Drop fetch by typeof(ListBoxItem). Afterwards
                    // every insertion marker is cleared, and the item with the saved id is
                    // selected and scrolled into view.
                    DragDrop.DoDragDrop(item, item, DragDropEffects.Move);
                    foreach (SearchConditionListBoxItem conditionItem in SearchConditionList.ItemsSource)
                    {
                        conditionItem.TopBorderBrush = new SolidColorBrush(Colors.Transparent);
                        conditionItem.BottomBorderBrush = new SolidColorBrush(Colors.Transparent);
                    }

                    foreach (SearchConditionListBoxItem conditionItem in SearchConditionList.ItemsSource)
                    {
                        POSSearchConditionModel model = conditionItem.Tag as POSSearchConditionModel;
                        if (model != null)
                        {
                            if (id == model.InternalSearchConditionID)
                            {
                                SearchConditionList.SelectedValue = conditionItem;
                                SearchConditionList.ScrollIntoView(item);

                                break;
                            }
                        }
                    }
                }
                #endregion
                #region 検索処理（ダブルクリック）
                else if (e.ClickCount == 2)
                {
                    // A second click of a double-click runs the search with the selected
                    // condition, as if the search button had been pressed.
                    SearchButton_Click(null, null);
                }
                #endregion
            }
            #endregion

        }

        /// <summary>
        /// ドラッグオーバーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchConditionList_DragOver(object sender, DragEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionList_DragOver()");

            // Only drags carrying a ListBoxItem are handled. Other data leaves Effects unchanged.
            if (e.Data.GetDataPresent(typeof(System.Windows.Controls.ListBoxItem)))
            {
                // Clearing all markers first means at most one insertion line shows at a time.
                foreach (SearchConditionListBoxItem conditionItem in SearchConditionList.ItemsSource)
                {
                    conditionItem.TopBorderBrush = new SolidColorBrush(Colors.Transparent);
                    conditionItem.BottomBorderBrush = new SolidColorBrush(Colors.Transparent);
                }

                // A half-opaque highlight brush marks the insertion point between two items.
                var ss = new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0x80, 0x20));
                var pos = e.GetPosition((ListBoxItem)sender);
                // Hovering over the upper half draws the line as the bottom border of the item
                // above, or as the top border of the first item when the target is at index 0.
                // Hovering over the lower half uses the target's own bottom border. Example: the
                // upper half of the item at index 3 highlights the bottom border of index 2.
                if (pos.Y < ((ListBoxItem)sender).ActualHeight / 2)
                {
                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchConditionList_DragOver() Up");
                    if (0 <= (((List<SearchConditionListBoxItem>)SearchConditionList.ItemsSource).IndexOf(((SearchConditionListBoxItem)((ListBoxItem)sender).DataContext)) - 1))
                    {
                        ((List<SearchConditionListBoxItem>)SearchConditionList.ItemsSource)[((List<SearchConditionListBoxItem>)SearchConditionList.ItemsSource).IndexOf(((SearchConditionListBoxItem)((ListBoxItem)sender).DataContext)) - 1].BottomBorderBrush = ss;
                    }
                    else
                    {
                        ((List<SearchConditionListBoxItem>)SearchConditionList.ItemsSource)[0].TopBorderBrush = ss;
                    }
                }
                else
                {
                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchConditionList_DragOver() Down");
                    ((SearchConditionListBoxItem)((ListBoxItem)sender).DataContext).BottomBorderBrush = ss;
                }
                e.Effects = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// ドロップポイント判定イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchConditionList_Drop(object sender, DragEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionList_Drop()");
            try
            {
                // The dragged item's id and title are read before the list changes: the id to
                // reselect it after a reload, the title for the log. Dropping an item onto itself
                // changes nothing.
                var listboxitem = (ListBoxItem)e.Data.GetData(typeof(ListBoxItem));
                var id = ((POSSearchConditionModel)((SearchConditionListBoxItem)listboxitem.DataContext).Tag).InternalSearchConditionID;
                var name = ((POSSearchConditionModel)((SearchConditionListBoxItem)listboxitem.DataContext).Tag).Title;

                if (!listboxitem.Equals((ListBoxItem)sender))
                {
                    ((List<SearchConditionListBoxItem>)SearchConditionList.ItemsSource).Remove((SearchConditionListBoxItem)listboxitem.DataContext);

                    SearchConditionList.BeginInit();
                    var pos = e.GetPosition((ListBoxItem)sender);
                    #region ドロップポイントが上側
                    if (pos.Y < ((ListBoxItem)sender).ActualHeight / 2)
                    {
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchConditionList_Drop() Up");
                        ((List<SearchConditionListBoxItem>)SearchConditionList.ItemsSource).Insert(((List<SearchConditionListBoxItem>)SearchConditionList.ItemsSource).IndexOf(((SearchConditionListBoxItem)((ListBoxItem)sender).DataContext)), ((SearchConditionListBoxItem)listboxitem.DataContext));
                    }
                    #endregion
                    #region ドロップポイントが下側
                    else
                    {
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchConditionList_Drop() Down");
                        ((List<SearchConditionListBoxItem>)SearchConditionList.ItemsSource).Insert(((List<SearchConditionListBoxItem>)SearchConditionList.ItemsSource).IndexOf(((SearchConditionListBoxItem)((ListBoxItem)sender).DataContext)) + 1, ((SearchConditionListBoxItem)listboxitem.DataContext));
                    }
                    #endregion

                    SearchConditionList.EndInit();

                    #region DBに更新範囲の要素の表示順を反映する
                    // The whole list is sent, with 1-based byte keys mapped to internal IDs in the
                    // new order. cnt is a byte, so a 256th item wraps it to key 0 and a 257th
                    // repeats key 1. Add then throws, and the catch below logs it.
                    SortedList<byte, int> list = new SortedList<byte, int>();
                    byte cnt = 1;
                    foreach (SearchConditionListBoxItem item in SearchConditionList.ItemsSource)
                    {
                        var status = (POSSearchConditionModel)item.Tag;
                        list.Add(cnt, status.InternalSearchConditionID);
                        cnt++;
                    }
                    // SqlExecuted receives the result before the success check that follows.
                    _sqlPos.SetPOSSearchConditionOrderInfo(list);
                    SqlExecuted(_sqlPos.Result);
                    #endregion

                    // On failure the list is reloaded from SetSearchConditionList, which drops the
                    // local reordering. The moved item is then matched by
                    // InternalSearchConditionID, because the reloaded entries may not be the same
                    // objects.
                    if (_sqlPos.Result != SqlPOSInfo.SqlResult.Successful)
                    {
                        SetSearchConditionList();
                        //再度選択状態にしておく
                        foreach (SearchConditionListBoxItem item in SearchConditionList.ItemsSource)
                        {
                            POSSearchConditionModel model = item.Tag as POSSearchConditionModel;
                            if (model != null)
                            {
                                if (id == model.InternalSearchConditionID)
                                {
                                    SearchConditionList.SelectedValue = item;
                                    SearchConditionList.ScrollIntoView(item);

                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // On success SelectedValue is set to the dragged container rather than to
                        // its DataContext.
                        SearchConditionList.SelectedValue = listboxitem;
                    }

                    #region 操作ログの記録
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_MOVE," + name, false, false, false, 0);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a payload of the wrong shape, is logged and swallowed,
                // and the list is left in whatever state it reached.
                APLog.Print("MainAp", APLog.LogLevel.Error, "PosListControl.SearchConditionList_Drop() Error = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// 検索条件固有条件取得時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private List<string> GetCondtion_Event(object sender, SearchConditionControlEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.GetCondtion_Event()");

            // items stays null when MainItem matches none of the four resource strings or when a
            // call throws, so callers can receive null.
            List<string> items = null;
            try
            {
                if (e.MainItem == Properties.MainAPResource.POS_SEARCH_CONDITION_TENDER_TYPE)
                {
                    items = _sqlPos.GetPOSTenderTypeInfo();
                    #region 操作ログの記録
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_TENDER", false, false, false, 0);
                    #endregion

                }
                else if (e.MainItem == Properties.MainAPResource.POS_SEARCH_CONDITION_TRANSACTION_TYPE)
                {
                    items = _sqlPos.GetPOSTransactionTypeInfo();

                    #region 操作ログの記録
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_TRANSACTION", false, false, false, 0);
                    #endregion

                }
                else if (e.MainItem == Properties.MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_NAME)
                {
                    // GetPOSDeptIDInfo yields two parallel lists. The department-name branch
                    // returns the first and keeps the second in the _deptList field.
                    _sqlPos.GetPOSDeptIDInfo(out items, out _deptList);

                    #region 操作ログの記録
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_NAME", false, false, false, 0);
                    #endregion

                }
                else if (e.MainItem == Properties.MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_ID)
                {
                    List<string> dummy = new List<string>();
                    // The department-ID branch returns the second list and throws away the first.
                    _sqlPos.GetPOSDeptIDInfo(out dummy, out items);

                    #region 操作ログの記録
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_ID", false, false, false, 0);
                    #endregion
                }
                else
                {
                    APLog.Print("PosListControl", APLog.LogLevel.Error, "GetCondtion_Event() Unknown = " + e.MainItem);
                }
                // This runs for every branch, including the unknown one, and passes whatever
                // Result _sqlPos last held.
                SqlExecuted(_sqlPos.Result);
            }
            catch (Exception ex)
            {
                APLog.Print("PosListControl", APLog.LogLevel.Error, "GetCondtion_Event() Error = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }

            return items;
        }

        /// <summary>
        /// 検索条件整形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private List<string> AjustSearchConditionListEvent(object sender, AjustSearchConditionListEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.AjustSearchConditionListEvent()");

            // The list is copied so the caller's list is not changed. Each entry of OtherUsageList
            // is removed from the offered types, except transaction type, tender type, department
            // ID and department name, which stay offered. Remove drops only the first match and
            // ignores entries that are absent.
            List<string> searchConditionList = new List<string>(e.SearchConditionList);
            foreach (string usage in e.OtherUsageList)
            {
                if (usage == Properties.MainAPResource.POS_SEARCH_CONDITION_TRANSACTION_TYPE ||
                    usage == Properties.MainAPResource.POS_SEARCH_CONDITION_TENDER_TYPE ||
                    usage == Properties.MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_ID ||
                    usage == Properties.MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_NAME)
                {
                    ;
                }
                else
                {
                    #region この種別を使う場合は部門Noと部門名を削除する
                    // Product code also removes both department entries. Example: the offered list
                    // is [Tender, Product, DeptName, DeptID, Amount] and the usages are [Product,
                    // Tender]. Product removes DeptName, DeptID and itself, and Tender is skipped,
                    // giving [Tender, Amount].
                    if (usage == Properties.MainAPResource.POS_SEARCH_CONDITION_PRODUCT_CODE)
                    {
                        searchConditionList.Remove(Properties.MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_NAME);
                        searchConditionList.Remove(Properties.MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_ID);
                    }
                    #endregion
                    searchConditionList.Remove(usage);
                }
            }
            return searchConditionList;
        }

    }

}
