/*
 * Builds and drives one part of the POS event view: a tree of recorders and their cameras that
 * starts playback when a camera is chosen, and a list of POS transactions that is filled from
 * search results and re-sorted when a header is clicked. SetEventSearchTargetCollection fills the
 * tree through GetRecorderNodes. The key and mouse handlers read the _isProcessing flag, which
 * Item_Selected raises so that input is swallowed until the dispatcher goes idle after playback
 * starts. SetSearchResult turns results into list rows and asks for a first sort with
 * _internalSortFlg set. EventListSort keeps toggle flags that set the direction for the Notes,
 * start-time and end-time columns, and both playback and user sorting write operation log entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// POSイベント一覧を表示するコントロールです。
    /// </summary>
    public partial class PosListControl : UserControl
    {
        #region プレビューキー操作

        /// <summary>
        /// TreeViewItemのPreviewKeyDownイベントです。
        /// PreviewKeyDownイベントはTreeViewItemの上下左右キー下による既定動作の前に発生して欲しいため
        /// Upに対し、今利用している矢印キーと逆キーのハンドラで上下左右キーを拾う
        /// Downでは隣接するアイテムが見つからない場合に無効にする。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントデータ</param>
        private void Item_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // While a camera selection is still waiting for the dispatcher to go idle, every key
            // is consumed, so the selection cannot move again in the middle of a playback start.
            if (_isProcessing)
            {
                e.Handled = true;
                return;
            }

            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.Item_PreviewKeyDown()");

            // The handler assumes sender is a TreeViewItem whose DataContext is an
            // EquipmentTreeNode. Only the selected item's own event does any work, so when the
            // same event reaches other, unselected items on its route it is ignored.
            TreeViewItem selectedItem = sender as TreeViewItem;
            if (selectedItem.IsSelected)
            {
                EquipmentTreeNode node = (EquipmentTreeNode)selectedItem.DataContext;
                // 機器のとき
                int nodeIndex = EqTreeView.Items.IndexOf(node);
                if (nodeIndex != -1)
                {
                    // Keys are marked handled only at the edges of the tree, where the default
                    // movement would find no neighbour: Up on the first recorder, or Down on a
                    // collapsed last recorder. For example, with three recorders, Down on index 2
                    // while it is collapsed is swallowed, but the same key while it is expanded
                    // still passes so focus can move into its cameras.
                    if ((nodeIndex <= 0 && e.Key == Key.Up) ||
                        (e.Key == Key.Down && !selectedItem.IsExpanded &&
                        EqTreeView.Items.Count - 1 <= nodeIndex))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    // カメラのとき
                    int equipmentIndex = EqTreeView.Items.IndexOf(node.Parent);
                    int cameraIndex = ((ListCollectionView)((EquipmentTreeNode)node.Parent).ChildrenNodes).IndexOf(node);
                    int devicesCount = ((CollectionView)((EquipmentTreeNode)node.Parent).ChildrenNodes).Count;
                    // Right is always swallowed for a camera. Down is swallowed only at the very
                    // end of the tree, when the parent is the last recorder and the camera is its
                    // last child. Example: parent at index 2 of 3 recorders and camera at index 3
                    // of 4 children gives 2 <= 2 and 3 <= 3, so the key is handled.
                    if (e.Key == Key.Right ||
                        (e.Key == Key.Down && EqTreeView.Items.Count - 1 <= equipmentIndex &&
                        devicesCount - 1 <= cameraIndex))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        #endregion

        #region 機器・カメラ一覧をクリック時イベント

        /// <summary>
        /// TreeViewItemのMouseDownイベントです。
        /// PreviewMouseDownイベントではTreeViewItem自身の複数選択により矢印と逆のTestViewItemが選択されてしまうため
        /// StackPanelから送出されるMouseDownイベントをTreeViewItemの一段下で拾うことにより回避する
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントデータ</param>
        private void Item_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks are ignored while a playback started by selection is pending, which keeps
            // this handler from starting a second playback before Item_Selected's idle callback
            // has cleared the flag.
            if (_isProcessing)
            {
                e.Handled = true;
                return;
            }

            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.Item_MouseLeftButtonDown()");

            TreeViewItem selectedItem = sender as TreeViewItem;
            // Only a click on an item that is already selected replays here; selecting a new item
            // goes through Item_Selected instead. Any node whose Tag is not a CameraModel yields
            // null below and is ignored.
            if (selectedItem.IsSelected)
            {
                // カメラが選択されているか
                CameraModel cam = ((EquipmentTreeNode)selectedItem.DataContext).Tag as CameraModel;
                // When a camera is found, playback starts first. Then an operation log entry
                // records the POS camera-play action with _uc2.Playtime, formatted with the user's
                // date format and time notation and read after PlayStart returns.
                if (cam != null)
                {
                    // 再生実施
                    PlayStart(cam);

                    //操作ログ出力
                    OperationLogWriterLap("POS Server," +
                                          "OPE_LOG_POS_CAMERA_SELECT_PLAY," +
                                          new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation).FormatDateTime(_uc2.Playtime),
                                          true, true, false, APLevel.Level_2);
                }
            }
        }

        /// <summary>
        /// TreeViewItemのSelectedイベントです。
        /// キーでのカメラの再生操作を実現する
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントデータ</param>
        private void Item_Selected(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.Item_Selected()");

            TreeViewItem selectedItem = sender as TreeViewItem;
            // カメラが選択されているか
            CameraModel cam = ((EquipmentTreeNode)selectedItem.DataContext).Tag as CameraModel;
            // The flag is raised before playback and cleared by a callback queued at
            // ApplicationIdle priority. That callback cannot run until this handler and the
            // higher-priority work it triggers have finished, so the key and mouse handlers
            // swallow input for the whole playback start. For nodes that are not cameras the flag
            // is left unchanged.
            if (cam != null)
            {
                // 再生待ち開始
                _isProcessing = true;
                // 再生待ち解除時のコールバック登録
                Dispatcher.BeginInvoke((Action)(() =>
                {
                    // 再生待ち終了
                    _isProcessing = false;
                }), DispatcherPriority.ApplicationIdle, null);

                // Playback and the operation log here match Item_MouseLeftButtonDown, so selecting
                // a camera with the keyboard plays it in the same way a repeated click would.
                PlayStart(cam);

                // 操作ログ出力
                OperationLogWriterLap("POS Server," +
                                      "OPE_LOG_POS_CAMERA_SELECT_PLAY," +
                                      new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation).FormatDateTime(_uc2.Playtime),
                                      true, true, false, APLevel.Level_2);
            }
        }

        #endregion

        #region 一覧項目取得・表示

        /// <summary>
        /// 検索対象項目を表示する。
        /// </summary>
        private void SetEventSearchTargetCollection()
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SetEventSearchTargetCollection()");

            // A new list is built on every call and set as ItemsSource at the end. If the
            // equipment command fails or returns no list, the tree is replaced with an empty one
            // rather than left as it was. SetCameraInvisible later reads ItemsSource back as this
            // List type.
            List<EquipmentTreeNode> tree = new List<EquipmentTreeNode>();

            // 機器情報取得
            CommandInfo cmdInfo;
            // The equipment-info command comes from the permission controller. It is used only
            // when it comes back non-null with SUCCESS status, and GetEquipmentList must return 0
            // before its list is read.
            Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out cmdInfo);
            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.SUCCESS)
            {
                IEquipmentInfo eqInfo = (IEquipmentInfo)cmdInfo.Command;
                Collection<EquipmentModel> eqList;
                // 機器一覧取得
                if (eqInfo.GetEquipmentList(out eqList) == 0)
                {
                    string iconType;

                    foreach (EquipmentModel eq in eqList)
                    {
                        // IconType is looked up for each entry. The entry is skipped when its
                        // EquipmentType is non-zero, when its IconType is one of the three listed
                        // values, or when the logged-on user's camera partition does not enable it
                        // as a Recorder. Only type-0 entries with other icon types that the user
                        // may see reach GetRecorderNodes.
                        iconType = EquipmentManager.Instance.GetInfo(eq.EquipmentId, "IconType", null);
                        // 機器が表示対象か
                        if ((eq.EquipmentType != 0 ||
                            iconType == "HD300" ||
                            iconType == "ASR500" ||
                            iconType == "VI") ||
                            !Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(CameraPartition.EquipmentType.Recorder, eq.EquipmentId))
                        {
                            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SetEventSearchTargetCollection() Device " + eq.EquipmentName + " is not usage.");
                            continue;
                        }

                        // Each remaining recorder adds exactly one top-level node, with its
                        // cameras as children, in the order GetEquipmentList returned them.
                        tree.Add(GetRecorderNodes(eq));
                    }
                }

            }

            // 一覧へ格納
            EqTreeView.ItemsSource = tree;
        }

        /// <summary>
        /// 指定された機器の配下にあるカメラツリーを取得する。
        /// </summary>
        /// <param name="eq">機器</param>
        /// <returns>配下のカメラのツリー構造</returns>
        private EquipmentTreeNode GetRecorderNodes(EquipmentModel eq)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.GetRecorderNodes()");

            // The returned recorder node is built from the EquipmentModel with camera ID 0. Its
            // two icons are chosen by equipment ID, and the filtered camera list becomes its
            // children.
            CommandInfo cmdInfo;
            // The list starts empty, so a recorder whose camera query fails, or whose cameras are
            // all filtered out, still appears as a node with no children.
            Collection<EquipmentTreeNode> cameraList = new Collection<EquipmentTreeNode>();
            // The camera-info command is queried again for every recorder, so building the tree
            // costs one command lookup plus one GetCameraList call for each recorder shown.
            Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.SUCCESS)
            {
                ICameraInfo camInfo = (ICameraInfo)cmdInfo.Command;
                // This preset collection is replaced by the out argument, and the list is iterated
                // only when GetCameraList returns 0.
                Collection<CameraModel> retModel = new Collection<CameraModel>();
                // カメラ一覧取得
                if (camInfo.GetCameraList(eq.EquipmentId, out retModel) == 0)
                {
                    // A camera is dropped when the user's partition does not enable its ID as a
                    // Built_in camera, or when MicInfoManager.CheckNetworkMic returns true for its
                    // catalog name and version.
                    foreach (CameraModel cam in retModel)
                    {
                        //カメラリストから使用不可なカメラを省く
                        if (!Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(CameraPartition.EquipmentType.Built_in, cam.CameraId) ||
                            MicInfoManager.Instance.CheckNetworkMic(cam.CatalogName, cam.VersionNo))
                        {
                            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.GetRecorderNodes() Device " + cam.CameraName + " is not usage.");
                            continue;

                        }
                        // カメラとしてツリーに入れ込む

                        EquipmentTreeNode node = new EquipmentTreeNode(GetIcon(cam.PanTiltType, false, true),
                                                                       GetIcon(cam.PanTiltType, false, false),
                                                                       cam.CameraName,
                                                                       cam.EquipmentId,
                                                                       cam.CameraId,
                                                                       null,
                                                                       cam);

                        // Each camera node gets two icons from its pan-tilt type, with the last
                        // GetIcon argument differing between them. It carries the camera's own
                        // equipment and camera IDs and no children. The CameraModel is passed
                        // last; the click and selection handlers expect to find it in Tag.
                        cameraList.Add(node);
                    }
                }
            }

            // 機器
            return new EquipmentTreeNode(GetIcon(eq.EquipmentId, true, true),
                                         GetIcon(eq.EquipmentId, true, false),
                                         eq.EquipmentName,
                                         eq.EquipmentId,
                                         0,
                                         cameraList,
                                         eq);
        }

        /// <summary>
        /// 再生中カメラを非表示にする
        /// </summary>
        /// <param name="cameraID">再生中のカメラID</param>
        private void SetCameraInvisible(int cameraID)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SetCameraInvisible() id = " + cameraID);

            // If ItemsSource is not the List set by SetEventSearchTargetCollection, nothing
            // changes.
            List<EquipmentTreeNode> eqTree = EqTreeView.ItemsSource as List<EquipmentTreeNode>;
            if (eqTree != null)
            {
                foreach (EquipmentTreeNode eq in eqTree)
                {
                    // Every camera under every recorder is reset on each call. The camera whose
                    // CameraID matches is collapsed and all others become visible, so the camera
                    // hidden earlier reappears when another one starts playing. Matching uses the
                    // camera ID alone, so cameras with the same ID under different recorders would
                    // all be collapsed. Recorder nodes are never hidden. An ID that matches
                    // nothing makes every camera visible.
                    foreach (EquipmentTreeNode cam in eq.ChildrenNodes)
                    {
                        if (cameraID == cam.CameraID)
                        {
                            // 非表示とする
                            cam.Visible = Visibility.Collapsed;
                        }
                        else
                        {
                            // 表示とする
                            cam.Visible = Visibility.Visible;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 一覧サイズ変更イベント（初期化時のみ）
        /// 初期化時はActivatedイベントが発生しない。
        /// 一覧表示のサイズ変更後に画像表示エリアの初期化は実施するため、
        /// ここで画像表示エリアの更新処理が表示されていない状態での
        /// 更新処理を回避する。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">サイズ変更情報</param>
        private void EventList_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.EventList_SizeChanged()");

            // ChangeImageAreaSize is called only when something has subscribed to it, and it is
            // passed false.
            if (ChangeImageAreaSize != null)
            {
                ChangeImageAreaSize(false);
            }
            // _uc2 may still be null at the first layout pass. When it is present, its layout is
            // resumed after the image-area size has been adjusted, in that order.
            if (_uc2 != null)
            {
                // 画像表示領域更新可能の通知
                _uc2.ResumeLayout();
            }
            // The handler unsubscribes itself, so the resize and ResumeLayout happen only on the
            // first size change of EventList; later resizes never reach this code.
            EventList.SizeChanged -= EventList_SizeChanged;
        }

        #endregion

        #region Xaml内で利用していない

        /// <summary>
        /// 検索結果を一覧に表示する。
        /// </summary>
        /// <param name="retList">検索結果</param>
        private void SetSearchResult(Dictionary<int, POSSearchResultModel> retList)
        {
            // retList must be non-null, since its Count is logged first. Rows are built in the
            // dictionary's enumeration order; the keys play no part in ordering, and the final
            // order comes from the sort requested at the end.
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.SetSearchResult() Count = " + retList.Count);

            // 検索結果の表示データ
            List<EventListControl.EventListData> resultCollection = new List<EventListControl.EventListData>();

            // 検索結果をEventListControl.EventListData形式に変換する。
            foreach (KeyValuePair<int, POSSearchResultModel> ret in retList)
            {
                // ヘッダ00アイコン
                BitmapImage iconHead00 = null;
                // Only rows whose NoteFlg is set get the NOTES icon in the header-00 slot.
                // EventListSort's Notes column later checks whether this icon on the row is null.
                if (ret.Value.NoteFlg)
                {
                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SetSearchResult() InternalTransactionID " + ret.Value.InternalTransactionID + " owns Notes.");
                    // NOTes
                    iconHead00 = NOTES;
                }

                // Null string fields become empty strings and missing amounts become empty text,
                // so no cell is null. Amounts that are present use the "n2" format of the current
                // culture; for example, 1234.5 is shown as "1,234.50" under an English culture.
                // The result model is passed last, and EventListSort expects to find it in each
                // row's Tag.
                EventListControl.EventListData data = new EventListControl.EventListData(
                    iconHead00,
                    _mainRM.GetString("POS_HEADER00"),
                    STORE,
                    ret.Value.StoreID      != null ? ret.Value.StoreID      : "",
                    TERMINAL,
                    ret.Value.TerminalID   != null ? ret.Value.TerminalID   : "",
                    ret.Value.OperatorID   != null ? ret.Value.OperatorID   : "",
                    ret.Value.TransactionID != null ? ret.Value.TransactionID : "",
                    _dateTimeFormatter.FormatDateTime(ret.Value.StartTime),
                    _dateTimeFormatter.FormatDateTime(ret.Value.EndTime),
                    ret.Value.TenderType      != null ? ret.Value.TenderType      : "",
                    ret.Value.TransactionType != null ? ret.Value.TransactionType : "",
                    ret.Value.TransactionAmount.HasValue ? ret.Value.TransactionAmount.Value.ToString("n2"): "",
                    ret.Value.VoidAmount.HasValue        ? ret.Value.VoidAmount.Value.ToString("n2")       : "",
                    ret.Value.RefundAmount.HasValue      ? ret.Value.RefundAmount.Value.ToString("n2")     : "",
                    true,
                    ret.Value
                    );

                resultCollection.Add(data);
            }

            EventList.SetEventData(resultCollection, true);

            // 日時列のソート指示を与えておく。
            _internalSortFlg = true;
            // Clearing _startTimeSort makes the start-time branch of EventListSort return false
            // (descending) on its next call and then flip the flag to true. The user's first click
            // on that header afterwards therefore sorts ascending.
            _startTimeSort = false;
            // _internalSortFlg is raised only around this Sort call, so any EventListSort run
            // during the call skips the sort operation log. The flag is lowered again right after.
            EventList.Sort(5, false);
            _internalSortFlg = false;
        }

        /// <summary>
        /// 一覧のソート
        /// 日時はGMT時刻でソート
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">ソートカラム</param>
        /// <returns>True:昇順 False:降順</returns>
        private bool EventListSort(object sender, EventListControlHeaderEventArgs e)
        {
            // The header's own direction is used only for columns without a remembered toggle.
            // Notes, start time and end time each keep their own flag instead.
            bool ret = e.IsAscending;

            // 降順指示か？
            switch (e.Column)
            {
                // For the three toggle columns, the returned direction is the flag's old value;
                // the flag is then inverted and the other two flags are cleared. Starting from all
                // false, a first click on Notes returns false (descending) and sets _notesSort,
                // and a second click returns true (ascending). A click on the end-time column in
                // between clears _notesSort, so Notes starts from descending again.
                case (int)POSDataService.SearchColumn.Notes:
                    // Notes
                    ret = _notesSort;
                    _notesSort = !_notesSort;
                    // 前回の指示列をクリア
                    _startTimeSort = false;
                    _endTimeSort = false;
                    break;
                case (int)POSDataService.SearchColumn.TransactionStartTime:
                    // Transaction Start Time
                    ret = _startTimeSort;
                    // 前回の指示列をクリア
                    _notesSort = false;
                    _startTimeSort = !_startTimeSort;
                    _endTimeSort = false;
                    break;
                case (int)POSDataService.SearchColumn.TransactionEndTime:
                    // Transaction End Time
                    ret = _endTimeSort;
                    // 前回の指示列をクリア
                    _notesSort = false;
                    _startTimeSort = false;
                    _endTimeSort = !_endTimeSort;
                    break;
                // Any other column keeps e.IsAscending and clears all three flags, so a later
                // click on a toggle column always starts descending.
                default:
                    // 前回の指示列をクリア
                    _notesSort = false;
                    _startTimeSort = false;
                    _endTimeSort = false;
                    break;
            }
            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.EventListSort() Column = " + e.Column + ", isAscending = " + ret);

            // Sorting happens only when rows are supplied and the column lies between the Notes
            // and RefundAmount enum values inclusive. Otherwise the list is left as it is, but the
            // direction is still returned and logged.
            if (e.EventListData != null &&
                e.Column >= (int)POSDataService.SearchColumn.Notes &&
                e.Column <= (int)POSDataService.SearchColumn.RefundAmount)
            {
                List<EventListControl.EventListData> eventList = new List<EventListControl.EventListData>();

                // Column 5 is compared here as a literal and its rows are used as given. For every
                // other column the rows are first arranged by GMT start time, newest first, so
                // rows with equal keys in the main sort keep that order.
                if (e.Column != 5)
                {
                    // StartTime以外の列の場合は一覧の日時(StartTime)をソート
                    List<POSSearchResultModel> tmpList = new List<POSSearchResultModel>();

                    // 初回はヘッダのStartTime列で降順でソート
                    foreach (EventListControl.EventListData data in e.EventListData)
                    {
                        // Each row's Tag must hold a POSSearchResultModel, or this cast throws.
                        POSSearchResultModel result = (POSSearchResultModel)data.Tag;
                        int index = 0;
                        foreach (POSSearchResultModel tmp in tmpList)
                        {
                            // A row goes before the first already-placed row with an earlier GMT
                            // start time, which gives newest-first order with equal times kept in
                            // arrival order. Example with start times 10, 30, 20: [10], then 30
                            // goes to index 0 giving [30,10], then 20 passes 30 and stops before
                            // 10, giving [30,20,10].
                            if (result.StartTime.Gmt.CompareTo(tmp.StartTime.Gmt) > 0)
                            {
                                break;
                            }
                            index++;
                        }
                        // tmpList and eventList are inserted at the same index, so each row stays
                        // aligned with its result model.
                        tmpList.Insert(index, result);
                        eventList.Insert(index, data);
                    }
                }
                else
                {
                    // StartTimeの場合そのまま
                    eventList = e.EventListData;
                }

                // The main sort is again an insertion sort, quadratic in the number of rows. Each
                // row walks the rows already placed and is inserted before the first one for which
                // add becomes true, or appended at the end.
                List<EventListControl.EventListData> dataList = new List<EventListControl.EventListData>();
                List<POSSearchResultModel> resultList = new List<POSSearchResultModel>();

                // データのソート
                foreach (EventListControl.EventListData data in eventList)
                {
                    POSSearchResultModel result = (POSSearchResultModel)data.Tag;
                    int index = 0;
                    foreach (POSSearchResultModel tmp in resultList)
                    {
                        // add means the current row must come before tmp. A row that ties with tmp
                        // never sets it, so equal keys keep the earlier order.
                        bool add = false;

                        // 昇順指定かどうか。降順なら不等号を逆にする。
                        if (ret)
                        {
                            // In ascending order the row goes before the first placed row whose
                            // key is greater. A row whose own key is null never sets add, so it
                            // lands after every row already placed. For string columns, CompareTo
                            // against a null key on tmp is positive, so in ascending order a
                            // non-null row does not move ahead of a null one, while in descending
                            // order it does.
                            switch (e.Column)
                            {
                                case (int)POSDataService.SearchColumn.Notes:
                                    // Ascending Notes order puts rows without the NOTES icon ahead
                                    // of rows whose model has NoteFlg set. The current row is
                                    // tested by its icon, while the placed rows are tested by
                                    // NoteFlg.
                                    if (data.Header00Icon == null && tmp.NoteFlg == true)
                                    {
                                        // データに備考がなくリストにある時は前に持ってくる
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.StoreID:
                                    if (result.StoreID != null && (result.StoreID.CompareTo(tmp.StoreID) < 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TerminalID:
                                    if (result.TerminalID != null && (result.TerminalID.CompareTo(tmp.TerminalID) < 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.OperatorID:
                                    if (result.OperatorID != null && (result.OperatorID.CompareTo(tmp.OperatorID) < 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TransactionID:
                                    if (result.TransactionID != null && (result.TransactionID.CompareTo(tmp.TransactionID) < 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TransactionStartTime:
                                    // Time columns compare the Gmt value of each timestamp, not
                                    // the displayed text.
                                    if (result.StartTime.Gmt.CompareTo(tmp.StartTime.Gmt) < 0)
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TransactionEndTime:
                                    if (result.EndTime.Gmt.CompareTo(tmp.EndTime.Gmt) < 0)
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TenderType:
                                    if (result.TenderType != null && (result.TenderType.CompareTo(tmp.TenderType) < 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TransactionType:
                                    if (result.TransactionType != null && (result.TransactionType.CompareTo(tmp.TransactionType) < 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TransactionAmount:
                                    // Amount columns compare the row's value with the placed row's
                                    // nullable amount as passed to CompareTo. A row with no amount
                                    // never sets add.
                                    if (result.TransactionAmount != null && (result.TransactionAmount.Value.CompareTo(tmp.TransactionAmount) < 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.VoidAmount:
                                    if (result.VoidAmount != null && (result.VoidAmount.Value.CompareTo(tmp.VoidAmount) < 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.RefundAmount:
                                    if (result.RefundAmount != null && (result.RefundAmount.Value.CompareTo(tmp.RefundAmount) < 0))
                                    {
                                        add = true;
                                    }
                                    break;
                            }
                        }
                        // 降順指定の処理
                        else
                        {
                            // Descending order mirrors the ascending branch with the comparison
                            // reversed: the row goes before the first placed row whose key is
                            // smaller.
                            switch (e.Column)
                            {
                                case (int)POSDataService.SearchColumn.Notes:
                                    // Descending Notes order puts rows with the NOTES icon ahead
                                    // of rows whose NoteFlg is false.
                                    if (data.Header00Icon != null && tmp.NoteFlg == false)
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.StoreID:
                                    if (result.StoreID != null && (result.StoreID.CompareTo(tmp.StoreID) > 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TerminalID:
                                    if (result.TerminalID != null && (result.TerminalID.CompareTo(tmp.TerminalID) > 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.OperatorID:
                                    if (result.OperatorID != null && (result.OperatorID.CompareTo(tmp.OperatorID) > 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TransactionID:
                                    if (result.TransactionID != null && (result.TransactionID.CompareTo(tmp.TransactionID) > 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TransactionStartTime:
                                    if (result.StartTime.Gmt.CompareTo(tmp.StartTime.Gmt) > 0)
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TransactionEndTime:
                                    if (result.EndTime.Gmt.CompareTo(tmp.EndTime.Gmt) > 0)
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TenderType:
                                    if (result.TenderType != null && (result.TenderType.CompareTo(tmp.TenderType) > 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TransactionType:
                                    if (result.TransactionType != null && (result.TransactionType.CompareTo(tmp.TransactionType) > 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.TransactionAmount:
                                    if (result.TransactionAmount != null && (result.TransactionAmount.Value.CompareTo(tmp.TransactionAmount) > 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.VoidAmount:
                                    if (result.VoidAmount != null && (result.VoidAmount.Value.CompareTo(tmp.VoidAmount) > 0))
                                    {
                                        add = true;
                                    }
                                    break;
                                case (int)POSDataService.SearchColumn.RefundAmount:
                                    if (result.RefundAmount != null && (result.RefundAmount.Value.CompareTo(tmp.RefundAmount) > 0))
                                    {
                                        add = true;
                                    }
                                    break;
                            }
                        }

                        if (add)
                        {
                            break;
                        }
                        index++;
                    }
                    // Both lists are updated at the same index, so dataList keeps the order worked
                    // out on resultList.
                    resultList.Insert(index, result);
                    dataList.Insert(index, data);
                }
                // Only the reordered rows are handed back to the list, with false as the second
                // argument where SetSearchResult passes true.
                EventList.SetEventData(dataList, false);
            }

            // Only sorts started by the user are logged; SetSearchResult sets _internalSortFlg so
            // its first sort skips this.
            if (!_internalSortFlg)
            {
                //操作ログ
                string sortColumnStr = "";
                // Columns 0 to 11 map to the POS_HEADERnn resource keys. Any other column leaves
                // the prefix empty, so the entry carries only the direction key.
                switch (e.Column)
                {
                    case 0:
                        sortColumnStr = "POS_HEADER00,";
                        break;
                    case 1:
                        sortColumnStr = "POS_HEADER01,";
                        break;
                    case 2:
                        sortColumnStr = "POS_HEADER02,";
                        break;
                    case 3:
                        sortColumnStr = "POS_HEADER03,";
                        break;
                    case 4:
                        sortColumnStr = "POS_HEADER04,";
                        break;
                    case 5:
                        sortColumnStr = "POS_HEADER05,";
                        break;
                    case 6:
                        sortColumnStr = "POS_HEADER06,";
                        break;
                    case 7:
                        sortColumnStr = "POS_HEADER07,";
                        break;
                    case 8:
                        sortColumnStr = "POS_HEADER08,";
                        break;
                    case 9:
                        sortColumnStr = "POS_HEADER09,";
                        break;
                    case 10:
                        sortColumnStr = "POS_HEADER10,";
                        break;
                    case 11:
                        sortColumnStr = "POS_HEADER11,";
                        break;
                }
                sortColumnStr += ret ? "OPE_LOG_POS_SORT_ASCEND" : "OPE_LOG_POS_SORT_DESCEND";
                // The entry is written with all three flags false and at level 0, unlike the
                // camera-play entries.
                OperationLogWriterLap("POS Server,OPE_LOG_POS_SORT," + sortColumnStr, false, false, false, APLevel.Level_0);
            }
            // The returned value is the direction actually applied, true for ascending. On the
            // three toggle columns it may differ from e.IsAscending.
            return ret;
        }

        #endregion
    }
}
