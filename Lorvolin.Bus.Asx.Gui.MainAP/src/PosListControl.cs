/*
 * Drives a POS transaction panel that switches between a search-condition view and an equipment
 * tree view, sizes the event list to the space left over, and manages saved search conditions:
 * selecting them, limiting keyboard moves, reordering them by drag and drop, and saving the new
 * order through _sqlPos. It also supplies value lists to the search-condition editor and trims the
 * condition names it offers. State such as _sqlPos, _uc2, _selectSearchResultItem, _posLinkCam,
 * _maxHeight and _rate is shared across handlers. On load, SearchTitle_Click runs first with a
 * null sender, so the control opens in search mode without writing an operation log. Dispose
 * releases the owned disposable fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections;
using System.Diagnostics;
using System.Text;
using System.Globalization;
using System.Resources;
using System.Windows.Input;
using System.Windows.Documents;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
using MultiLinguismClient = Lorvolin.Bus.Asx.Logic.Common.MultiLinguismClient;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : UserControl
    {
        /// <summary>
        /// Each owned resource is disposed and its field set to null, so a repeated call finds null
        /// fields and skips them. The disposing flag is only logged, so every field is released
        /// whatever its value.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.Dispose() disposing = " + disposing);
            if (_sqlPos != null)
            {
                _sqlPos.Dispose();
                _sqlPos = null;
            }

            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }

            if (_uc2 != null)
            {
                _uc2.Dispose();
                _uc2 = null;
            }

            if (_cmnImageArea != null)
            {
                _cmnImageArea.Dispose();
                _cmnImageArea = null;
            }

            if (_cmnElZoom != null)
            {
                _cmnElZoom.Dispose();
                _cmnElZoom = null;
            }

            if (_cmnElZoom1 != null)
            {
                _cmnElZoom1.Dispose();
                _cmnElZoom1 = null;
            }

            if (_cmnElZoom2 != null)
            {
                _cmnElZoom2.Dispose();
                _cmnElZoom2 = null;
            }

            if (_cmnElZoom4 != null)
            {
                _cmnElZoom4.Dispose();
                _cmnElZoom4 = null;
            }

            if (_cmnElZoom8 != null)
            {
                _cmnElZoom8.Dispose();
                _cmnElZoom8 = null;
            }

            if (_cmnVolumeUp != null)
            {
                _cmnVolumeUp.Dispose();
                _cmnVolumeUp = null;
            }

            if (_cmnVolumeNormal != null)
            {
                _cmnVolumeNormal.Dispose();
                _cmnVolumeNormal = null;
            }

            if (_cmnVolumeDown != null)
            {
                _cmnVolumeDown.Dispose();
                _cmnVolumeDown = null;
            }
        }

        #region Eventハンドラ

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.UserControl_Loaded()");
            // The null sender puts the control into search mode on load without an operation log
            // entry, because SearchTitle_Click logs only when sender is non-null.
            SearchTitle_Click(null, null);
            // _maxHeight is the height left for the event list after the separator, play control
            // and logo panels. For example, 800 total minus 20 + 100 + 40 gives 640.
            _maxHeight = this.ActualHeight - (SeparateGrid.ActualHeight + PlayControlPanel.ActualHeight + LogoPanel.ActualHeight);
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.UserControl_SizeChanged()");
            // The available height is recomputed on every resize, so _maxHeight follows the
            // current layout rather than the one captured on load.
            _maxHeight = this.ActualHeight - (SeparateGrid.ActualHeight + PlayControlPanel.ActualHeight + LogoPanel.ActualHeight);
            if (EventList.ActualHeight > _maxHeight)
            {
                EventList.Height = _maxHeight;
            }

            // The event list gets the fraction _rate of the available height. For example, a
            // _maxHeight of 640 and a _rate of 0.5 give 320.
            EventList.Height = _maxHeight * _rate;
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.UserControl_IsVisibleChanged()");
            // The check reads the current Visibility property rather than the event value, and the
            // date/time picker is reinitialized each time the control becomes visible.
            if (Visibility == Visibility.Visible)
            {
                dTime.DateTimeInitialize();
            }
        }

        private void SearchDisplay_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchDisplay_Click()");
            // Each click toggles the search grid and writes the matching maximize or minimize log
            // entry.
            if (SearchVisibleModeGrid.Visibility != Visibility.Visible)
            {
                SetSearchGridVisible(true);
                //操作ログ
                OperationLogWriterLap("POS Server,OPE_LOG_POS_MENU_PANEL_MAXIMIZE");
            }
            else
            {
                SetSearchGridVisible(false);
                //操作ログ
                OperationLogWriterLap("POS Server,OPE_LOG_POS_MENU_PANEL_MINIMIZE");
            }
            // The resize handler is called directly so the event list height is recalculated right
            // after the toggle. Passing nulls works because that handler never reads its
            // arguments.
            UserControl_SizeChanged(null, null);
        }

        private void SearchConditionGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionGrid_SizeChanged()");
            // ChangeImageAreaSize has no subscriber when it is null, so it is only raised after
            // this check.
            if (ChangeImageAreaSize != null)
            {
                ChangeImageAreaSize(false);
            }

            // 高さが変わったのを転送
            if (_uc2 != null) _uc2.ResumeLayout();
        }

        private void SearchTitle_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchTitle_MouseLeftButtonDown()");
            // In search mode the search panel takes the star height and the equipment tree shrinks
            // to zero. The search header is disabled because its panel is already open.
            SearchParentGrid.Height = SIZE_STAR;
            EqParentGrid.Height = SIZE_AUTO;
            dTime.SetDateTimeControlVisible(true);
            SearchConditionGrid.Height = SIZE_STAR;
            EquipmentTreeGrid.Height = new GridLength(0);
            SearchPanelHeader.IsEnabled = false;
            // The camera tree header is enabled only when a search result is selected, because the
            // camera view needs a selected result.
            if (_selectSearchResultItem != null)
            {
                CameraTreeHeader.IsEnabled = true;
            }

            // TreeView クリア
            foreach (EquipmentTreeNode node in EqTreeView.Items)
            {
                // Each root node of the equipment tree is collapsed so the tree starts folded the
                // next time it is shown.
                node.IsExpanded = false;
            }

            if (EqTreeView.SelectedItem != null)
            {
                ((EquipmentTreeNode)EqTreeView.SelectedItem).IsSelected = false;
            }

            // Only one of the two panels accepts input at a time, matching the height assignments
            // above.
            SearchGrid.IsEnabled = true;
            EqTreeGrid.IsEnabled = false;

            // While playback is not stopped, a selected result whose terminal is linked to a
            // camera other than the one now shown makes LinkageCameraButton_Click switch cameras,
            // after which playback is paused.
            if ((_uc2.PlayState != SequenceState.STOP) && _selectSearchResultItem != null && _posLinkCam != null)
            {
                int termID;
                // TerminalID is a string parsed with the invariant culture. A non-numeric ID, or
                // one with no entry in _posLinkCam, skips the camera switch.
                if (int.TryParse(((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID, NumberStyles.Any, CultureInfo.InvariantCulture, out termID) && _posLinkCam.ContainsKey(termID))
                {
                    // A linked CameraID of -1 is skipped, so no switch is attempted for it.
                    if (_posLinkCam[termID].CameraID != -1)
                    {
                        if (_uc2.SelectAreaInfo.cameraID != _posLinkCam[termID].CameraID)
                        {
                            LinkageCameraButton_Click(null, null);
                            _uc2.Pause();
                        }
                    }
                }
            }

            // Only user clicks carry a sender; programmatic calls such as the one from
            // UserControl_Loaded pass null and are not logged.
            if (sender != null)
            {
                //操作ログ
                OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_PANEL_DISP", false, false, false, 2);
            }
        }

        private void CameraListTitle_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.CameraListTitle_MouseLeftButtonDown()");
            // The camera panel opens only when an event list item is selected; otherwise the click
            // does nothing.
            if (EventList.SelectedItem != null)
            {
                // This mirrors SearchTitle_Click: the equipment tree takes the star height, the
                // search condition grid shrinks to zero and the date/time control is hidden.
                SearchParentGrid.Height = SIZE_AUTO;
                EqParentGrid.Height = SIZE_STAR;
                dTime.SetDateTimeControlVisible(false);
                SearchConditionGrid.Height = new GridLength(0);
                EquipmentTreeGrid.Height = SIZE_STAR;
                SearchPanelHeader.IsEnabled = true;
                CameraTreeHeader.IsEnabled = false;

                SearchGrid.IsEnabled = false;
                EqTreeGrid.IsEnabled = true;

                //操作ログ
                OperationLogWriterLap("POS Server,OPE_LOG_POS_CAMERA_PANEL_DISP");
            }
        }

        private void SearchConditionList_SelectionChanged(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionList_SelectionChanged()");
            // A null selection, for example after the list is cleared, disables Update and Delete
            // so they cannot act on a missing condition.
            SearchConditionListBoxItem item = this.SearchConditionList.SelectedItem as SearchConditionListBoxItem;
            if (item != null)
            {
                // The item's Tag is expected to be a POSSearchConditionModel. Its title and
                // converted condition items fill the editor fields.
                this.SearchConditionName.Text = ((POSSearchConditionModel)item.Tag).Title;
                this.SearchConditionItemList.SetSearchConditionItems(GetSearchConditionItems((POSSearchConditionModel)item.Tag));
                this.UpdateButton.IsEnabled = true;
                this.DeleteButton.IsEnabled = true;
                //操作ログ
                OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_SELECTED," + item.Title);
            }
            else
            {
                this.UpdateButton.IsEnabled = false;
                this.DeleteButton.IsEnabled = false;
            }
        }

        private void SearchConditionList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionList_PreviewKeyDown()");

            // The handler is attached to each ListBoxItem, so sender is the item and its
            // DataContext is the bound SearchConditionListBoxItem.
            ListBoxItem lbi = sender as ListBoxItem;
            SearchConditionListBoxItem criteria = (SearchConditionListBoxItem)lbi.DataContext;
            int index = this.SearchConditionList.Items.IndexOf(criteria);

            // && binds tighter than ||, so key handling stops for Up on the first item, Down on
            // the last item, and Left or Right anywhere. For example, with 3 items, Down at index
            // 2 gives 3 - 1 <= 2 and is swallowed.
            if (index <= 0 && e.Key == Key.Up || (e.Key == Key.Down && this.SearchConditionList.Items.Count - 1 <= index) ||
                e.Key == Key.Left || e.Key == Key.Right)
            {
                e.Handled = true;
            }
        }

        private void SearchConditionList_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionList_PreviewMouseDown()");

            // Right and middle presses are marked handled so they neither select nor drag.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                e.Handled = true;
                return;
            }

            ListBoxItem lbi = sender as ListBoxItem;
            // The item is selected directly because marking the event handled would not select it.
            lbi.IsSelected = true;

            if (lbi.IsSelected)
            {
                SearchConditionListBoxItem item = (SearchConditionListBoxItem)lbi.DataContext;
                this.SearchConditionName.Text = ((POSSearchConditionModel)item.Tag).Title;
                this.SearchConditionItemList.SetSearchConditionItems(GetSearchConditionItems((POSSearchConditionModel)item.Tag));

                int id = ((POSSearchConditionModel)item.Tag).InternalSearchConditionID;

                // A single click starts a drag. DoDragDrop returns only when the drop or cancel is
                // done, so the code after it runs once the drag is over.
                if (e.ClickCount == 1)
                {
                    System.Windows.DragDrop.DoDragDrop(lbi, lbi, DragDropEffects.Move);
                    // Drop-position borders drawn during DragOver are cleared after the drag ends.
                    foreach (SearchConditionListBoxItem s in this.SearchConditionList.ItemsSource)
                    {
                        s.TopBorderBrush = new SolidColorBrush(Colors.Transparent);
                        s.BottomBorderBrush = new SolidColorBrush(Colors.Transparent);
                    }

                    // The clicked condition is selected again by InternalSearchConditionID rather
                    // than by object, so the match still works if the list was reloaded during the
                    // drop.
                    foreach (SearchConditionListBoxItem s in this.SearchConditionList.ItemsSource)
                    {
                        POSSearchConditionModel model = s.Tag as POSSearchConditionModel;
                        if (model != null)
                        {
                            if (id == model.InternalSearchConditionID)
                            {
                                this.SearchConditionList.SelectedValue = s;
                                SearchConditionList.ScrollIntoView(lbi);
                                break;
                            }
                        }
                    }
                }
                else if (e.ClickCount == 2)
                {
                    // A double click runs the search with the condition just loaded into the
                    // editor.
                    SearchButton_Click(null, null);
                }
            }
        }

        private void SearchConditionList_DragOver(object sender, DragEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionList_DragOver()");

            // Only drags carrying a ListBoxItem get a drop marker and the Move effect.
            if (e.Data.GetDataPresent(typeof(ListBoxItem)))
            {
                foreach (SearchConditionListBoxItem s in this.SearchConditionList.ItemsSource)
                {
                    s.TopBorderBrush = new SolidColorBrush(Colors.Transparent);
                    s.BottomBorderBrush = new SolidColorBrush(Colors.Transparent);
                }

                SolidColorBrush redBrush = new SolidColorBrush(Color.FromArgb(128, 255, 128, 32));

                Point p = e.GetPosition((ListBoxItem)sender);
                // A pointer in the upper half marks the gap above the hovered item as the bottom
                // border of the item before it, or as the top border of the first item at index 0.
                // The lower half marks the hovered item's bottom border. For example, the top half
                // of index 3 highlights the bottom of index 2.
                if (p.Y < ((ListBoxItem)sender).ActualHeight / 2)
                {
                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchConditionList_DragOver() Up");
                    // ItemsSource is cast to List<SearchConditionListBoxItem>, so drag and drop
                    // depends on the list being bound to that type.
                    if (0 <= ((List<SearchConditionListBoxItem>)this.SearchConditionList.ItemsSource).IndexOf((SearchConditionListBoxItem)((ListBoxItem)sender).DataContext) - 1)
                    {
                        ((List<SearchConditionListBoxItem>)this.SearchConditionList.ItemsSource)[((List<SearchConditionListBoxItem>)this.SearchConditionList.ItemsSource).IndexOf((SearchConditionListBoxItem)((ListBoxItem)sender).DataContext) - 1].BottomBorderBrush = redBrush;
                    }
                    else
                    {
                        ((List<SearchConditionListBoxItem>)this.SearchConditionList.ItemsSource)[0].TopBorderBrush = redBrush;
                    }
                }
                else
                {
                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchConditionList_DragOver() Down");
                    ((SearchConditionListBoxItem)((ListBoxItem)sender).DataContext).BottomBorderBrush = redBrush;
                }
                // Setting Move signals that a drop is accepted here.
                e.Effects = DragDropEffects.Move;
            }
        }

        private void SearchConditionList_Drop(object sender, DragEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SearchConditionList_Drop()");

            try
            {
                // The payload is the ListBoxItem passed to DoDragDrop in the mouse-down handler,
                // and its bound model gives the ID and title used after reordering.
                ListBoxItem droppedData = (ListBoxItem)e.Data.GetData(typeof(ListBoxItem));
                int droppedID = ((POSSearchConditionModel)((SearchConditionListBoxItem)droppedData.DataContext).Tag).InternalSearchConditionID;
                string droppedTitle = ((POSSearchConditionModel)((SearchConditionListBoxItem)droppedData.DataContext).Tag).Title;

                // Dropping an item onto itself leaves the list unchanged and writes no log entry.
                if (!droppedData.Equals((ListBoxItem)sender))
                {
                    ((List<SearchConditionListBoxItem>)this.SearchConditionList.ItemsSource).Remove((SearchConditionListBoxItem)droppedData.DataContext);
                    // The target index is looked up after the dragged item is removed, so it is
                    // correct either way. For example, with A,B,C,D and A dropped on the lower
                    // half of C: removing A gives B,C,D, C is at 1, and inserting at 2 gives
                    // B,C,A,D.
                    SearchConditionList.BeginInit();
                    Point p = e.GetPosition((ListBoxItem)sender);
                    if (p.Y < ((ListBoxItem)sender).ActualHeight / 2)
                    {
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchConditionList_Drop() Up");
                        ((List<SearchConditionListBoxItem>)this.SearchConditionList.ItemsSource).Insert(((List<SearchConditionListBoxItem>)this.SearchConditionList.ItemsSource).IndexOf((SearchConditionListBoxItem)((ListBoxItem)sender).DataContext), (SearchConditionListBoxItem)droppedData.DataContext);
                    }
                    else
                    {
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchConditionList_Drop() Down");
                        ((List<SearchConditionListBoxItem>)this.SearchConditionList.ItemsSource).Insert(((List<SearchConditionListBoxItem>)this.SearchConditionList.ItemsSource).IndexOf((SearchConditionListBoxItem)((ListBoxItem)sender).DataContext) + 1, (SearchConditionListBoxItem)droppedData.DataContext);
                    }
                    SearchConditionList.EndInit();

                    // The saved order maps 1-based positions, stored as byte keys, to each
                    // condition's InternalSearchConditionID in the list's new order.
                    SortedList<byte, int> gridIDList = new SortedList<byte, int>();
                    int i = 1;
                    foreach (SearchConditionListBoxItem slbi in this.SearchConditionList.ItemsSource)
                    {
                        POSSearchConditionModel model = (POSSearchConditionModel)slbi.Tag;
                        gridIDList.Add((byte)i, model.InternalSearchConditionID);
                        i++;
                    }
                    // The new order is saved through _sqlPos, and SqlExecuted receives the result
                    // code.
                    _sqlPos.SetPOSSearchConditionOrderInfo(gridIDList);
                    SqlExecuted(_sqlPos.Result);
                    // If saving fails, SetSearchConditionList is called and the dropped condition
                    // is selected again by its ID.
                    if (_sqlPos.Result != SqlPOSInfo.SqlResult.Success)
                    {
                        SetSearchConditionList();

                        foreach (SearchConditionListBoxItem slbi in this.SearchConditionList.ItemsSource)
                        {
                            POSSearchConditionModel model = slbi.Tag as POSSearchConditionModel;
                            if (model != null)
                            {
                                if (droppedID == model.InternalSearchConditionID)
                                {
                                    this.SearchConditionList.SelectedValue = slbi;
                                    SearchConditionList.ScrollIntoView(slbi);

                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        this.SearchConditionList.SelectedValue = droppedData;
                    }

                    //操作ログ
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_MOVE," + droppedTitle);
                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged and not rethrown, so a failed cast or save leaves the list
                // as far as the handler got.
                APLog.Print("MainAp", APLog.LogLevel.Error, "PosListControl.SearchConditionList_Drop() Error = " + exp.Message + ", StackTrace = " + exp.StackTrace);
            }
        }

        /// <summary>
        /// The editor's main item text is compared with localized resource strings from _mainRM to
        /// choose which value list to load. An unknown item logs a warning and returns null, as
        /// does any exception.
        /// </summary>
        protected List<string> GetCondtion_Event(object sender, SearchConditionControlEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.GetCondtion_Event()");
            List<string> conditionList = null;
            try
            {
                if (e.MainItem == _mainRM.GetString("POS_SEARCH_CONDITION_TENDER_TYPE"))
                {
                    conditionList = _sqlPos.GetPOSTenderTypeInfo();
                    //操作ログ
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_TENDER");
                }
                else if (e.MainItem == _mainRM.GetString("POS_SEARCH_CONDITION_TRANSACTION_TYPE"))
                {
                    conditionList = _sqlPos.GetPOSTransactionTypeInfo();
                    //操作ログ
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_TRANSACTION");
                }
                else if (e.MainItem == _mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_NAME"))
                {
                    // One department query returns both name and ID lists. The name case returns
                    // the names and keeps the IDs in _deptList.
                    _sqlPos.GetPOSDeptIDInfo(out conditionList, out _deptList);
                    //操作ログ
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_NAME");
                }
                else if (e.MainItem == _mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_ID"))
                {
                    List<string> deptNameList;
                    // The ID case returns the second list and discards the names in a local
                    // variable.
                    _sqlPos.GetPOSDeptIDInfo(out deptNameList, out conditionList);
                    //操作ログ
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_ID");
                }
                else
                {
                    APLog.Print(APLog.LogLevel.Warning, "GetCondtion_Event() Unknown = " + e.MainItem);
                }
                // SqlExecuted receives the result even in the unknown-item branch, where no query
                // ran.
                SqlExecuted(_sqlPos.Result);
            }
            catch (Exception exp)
            {
                APLog.Print(APLog.LogLevel.Error, "GetCondtion_Event() Error = " + exp.Message + ", StackTrace = " + exp.StackTrace);
            }
            return conditionList;
        }

        /// <summary>
        /// Offers the condition names that other rows have not already used, working on a copy so
        /// the event's list is unchanged.
        /// </summary>
        protected List<string> AjustSearchConditionListEvent(object sender, AjustSearchConditionListEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.AjustSearchConditionListEvent()");
            List<string> conditionList = new List<string>(e.SearchConditionList);

            foreach (string usage in e.OtherUsageList)
            {
                // Transaction type, tender type, department ID and department name are not removed
                // when another row uses them, so they can appear in more than one row.
                if (usage == _mainRM.GetString("POS_SEARCH_CONDITION_TRANSACTION_TYPE") ||
                        usage == _mainRM.GetString("POS_SEARCH_CONDITION_TENDER_TYPE") ||
                        usage == _mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_ID") ||
                        usage == _mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_NAME")
                    )
                {
                    // 何も処理しない
                }
                else
                {
                    // A product-code row elsewhere also removes both department options. For
                    // example, other usages of product code and tender type remove department
                    // name, department ID and product code, while tender type stays.
                    if (usage == _mainRM.GetString("POS_SEARCH_CONDITION_PRODUCT_CODE"))
                    {
                        conditionList.Remove(_mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_NAME"));
                        conditionList.Remove(_mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_ID"));
                    }
                    conditionList.Remove(usage);
                }
            }
            return conditionList;
        }
        #endregion
    }
}
