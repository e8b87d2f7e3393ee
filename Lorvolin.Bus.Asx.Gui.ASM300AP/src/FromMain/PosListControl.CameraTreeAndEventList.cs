/*
 * Handles the camera tree and the POS search-result list in the POS list control.
 * SetEventSearchTargetCollection builds a recorder/camera tree from the database, filtered by the
 * logged-on user's camera partition. Selecting or clicking a camera node, or pressing the linkage
 * button for a selected transaction, starts playback through PlayStart or SingleStrokePlay and
 * writes an operation log entry. SetSearchResult turns POS search results into event-list rows
 * whose Tag is the POSSearchResultModel. EventListSort reorders those rows by re-reading that Tag,
 * keeping per-column direction flags that it shares with SetSearchResult.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : UserControl, IDisposable
    {
        #region button
        /// <summary>
        /// Plays the camera linked to the selected transaction's terminal. _selectSearchResultItem
        /// must be set, and its Tag must be a POSSearchResultModel, as SetSearchResult creates it.
        /// Playback starts only when four checks pass in order: the terminal ID parses as an int,
        /// _posLinkCam has an entry for it, that entry's CameraID is not -1, and the user's
        /// partition enables that camera. Otherwise only a developer log line is written.
        /// </summary>
        private void LinkageCameraButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.LinkageCameraButton_Click()");

            int terminalID;
            // The checks short-circuit, so the dictionary is read only after ContainsKey succeeds.
            // Kind code 1 is the same one GetRecorderNodes passes when it checks cameras.
            // NumberStyles.Any with the invariant culture accepts surrounding spaces and signs,
            // for example " 12 " gives 12.
            if (int.TryParse(((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID, NumberStyles.Any, CultureInfo.InvariantCulture, out terminalID) &&
                _posLinkCam.ContainsKey(terminalID) &&
                _posLinkCam[terminalID].CameraID != -1 &&
                PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, _posLinkCam[terminalID].CameraID))
            {
                POSLinkageCameraModel posLinkageCameraModel = _posLinkCam[terminalID];

                // Builds a live-type playback request. The equipment ID, name, type and icon type
                // are all looked up from the linked camera's ID, so they describe the recorder
                // that owns that camera.
                ImageAreaUC2.ImageInfo ii = new ImageAreaUC2.ImageInfo();
                ii.type = COMMAND_TYPE_LIVE;
                ii.equipmentID = GetEquipmentID(posLinkageCameraModel.CameraID);
                ii.equipmentName = GetEquipmentName(ii.equipmentID);
                ii.equipmentType = GetEquipmentType(ii.equipmentID);
                ii.iconType = EquipmentManager.Instance.GetInfo(ii.equipmentID, "IconType");
                ii.cameraID = posLinkageCameraModel.CameraID;
                ii.cameraName = GetCameraName(posLinkageCameraModel.CameraID);
                ii.cameraCH = GetCameraCh(posLinkageCameraModel.CameraID);
                ii.getTarget = 1;

                AsDateTime dateTime;
                // After a record-not-found error, _uc2.Playtime is not used as the start point.
                // Playback restarts from the time of the last issued command instead.
                if (_recordNotFoundErrFlg)
                {
                    dateTime = _lastCommandDateTime;
                }
                else
                {
                    dateTime = _uc2.Playtime;
                }

                SingleStrokePlay(ii, dateTime);
                PrintButton.IsEnabled = true;
                // Output stays disabled while the download form is open. Print is enabled in
                // either case.
                if (!_isDownlodFormOpen)
                {
                    OutputButton.IsEnabled = true;
                }

                // The operation log is written only for real clicks. A call with a null sender
                // plays the camera but logs nothing.
                if (sender != null)
                {
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_RESULT_CAMERA_PLAY," +
                        new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation).FormatDateTime(_uc2.Playtime), true, true, false, 2);
                }
            }
            else
            {
                // The same message covers every failed check, including an unparsable ID and a
                // camera the user may not view.
                APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.LinkageCameraButton_Click() This Terminal ID " + ((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID + " was not linkage");
            }
        }
        #endregion

        #region Control event
        /// <summary>
        /// Keeps keyboard navigation inside the camera tree, and blocks it completely while a
        /// selection is being processed.
        /// </summary>
        private void Item_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // While Item_Selected's processing flag is set, every key is swallowed until the
            // dispatcher goes idle.
            if (!_isProcessing)
            {
                APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.Item_PreviewKeyDown()");

                TreeViewItem item = sender as TreeViewItem;
                // Handles the key only on the selected item, because the event also reaches its
                // ancestors on the way down.
                if (item.IsSelected)
                {
                    EquipmentTreeNode node = (EquipmentTreeNode)item.DataContext;
                    int index = this.EqTreeView.Items.IndexOf(node);

                    // An index other than -1 means the node is a top-level recorder node. -1 means
                    // a camera node, whose position is found through its parent.
                    if (index != -1)
                    {
                        // && binds tighter than ||. The key is swallowed in two cases: Up on the
                        // first recorder, or Down on the last recorder while it is collapsed. With
                        // three recorders, Down on index 2 collapsed is blocked, but Down on index
                        // 2 expanded is allowed so focus can move into its cameras.
                        if (index == 0 && e.Key == Key.Up || e.Key == Key.Down && item.IsExpanded == false && (this.EqTreeView.Items.Count - 1 <= index))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        EquipmentTreeNode parentNode = node.Parent;
                        int parentIndex = this.EqTreeView.Items.IndexOf(parentNode);
                        // The parent's ChildrenNodes is cast to ListCollectionView here to get its
                        // position and count. GetRecorderNodes passes a plain Collection, so the
                        // cast depends on how EquipmentTreeNode wraps its children.
                        int itemIndex = ((System.Windows.Data.ListCollectionView)parentNode.ChildrenNodes).IndexOf(node);
                        int itemCount = ((System.Windows.Data.ListCollectionView)parentNode.ChildrenNodes).Count;

                        // Right is always swallowed on a camera node. Down is swallowed only on
                        // the last camera of the last recorder, so focus never moves past the end
                        // of the tree.
                        if (e.Key == Key.Right || e.Key == Key.Down && ((this.EqTreeView.Items.Count - 1 <= parentIndex) && (itemCount - 1 <= itemIndex)))
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Replays a camera that is already selected when it is clicked again. A newly selected
        /// camera is played by Item_Selected instead.
        /// </summary>
        private void Item_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click that arrives while Item_Selected's processing window is open is swallowed.
            // This keeps the click that selects a camera from playing it a second time.
            if (!_isProcessing)
            {
                APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.Item_MouseLeftButtonDown()");

                TreeViewItem item = sender as TreeViewItem;
                if (item.IsSelected)
                {
                    //カメラが押されれば
                    CameraModel dc = ((EquipmentTreeNode)item.DataContext).Tag as CameraModel;
                    // Recorder nodes carry an EquipmentModel in Tag, so the as-cast yields null
                    // and clicks on them do nothing here.
                    if (dc != null)
                    {
                        PlayStart(dc);
                        OperationLogWriterLap("POS Server,OPE_LOG_POS_CAMERA_SELECT_PLAY," +
                            new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation).FormatDateTime(_uc2.Playtime), true, true, false, 2);
                    }
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Starts playback when a camera node becomes selected. Recorder nodes are ignored.
        /// </summary>
        private void Item_Selected(object sender, RoutedEventArgs e)
        {
            APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.Item_Selected()");

            //カメラが押されれば
            CameraModel dc = ((EquipmentTreeNode)((TreeViewItem)sender).DataContext).Tag as CameraModel;
            if (dc != null)
            {
                // _isProcessing stays true until the dispatcher reaches ApplicationIdle. During
                // that window the key and mouse handlers swallow input. The reset is queued before
                // PlayStart runs, so it fires only after this handler and the work it queues have
                // finished.
                _isProcessing = true;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    _isProcessing = false;
                }), DispatcherPriority.ApplicationIdle, null);
                PlayStart(dc);
                OperationLogWriterLap("POS Server,OPE_LOG_POS_CAMERA_SELECT_PLAY," +
                    new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation).FormatDateTime(_uc2.Playtime), true, true, false, 2);
            }
        }
        #endregion

        #region private method
        /// <summary>
        /// Rebuilds the tree source with one node per usable recorder, each holding its permitted
        /// cameras. The source is assigned even when the query or the database call fails, so a
        /// failure leaves the tree empty rather than stale.
        /// </summary>
        private void SetEventSearchTargetCollection()
        {
            APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.SetEventSearchTargetCollection()");

            List<EquipmentTreeNode> etns = new List<EquipmentTreeNode>();

            //機器リスト
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Sucess)
            {
                Collection<EquipmentModel> equipmentModels = null;
                // A return value of 0 is treated as success. Any other value skips the whole list.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipmentModels) == 0)
                {
                    foreach (EquipmentModel equipmentModel in equipmentModels)
                    {
                        //デバイスが無効or無しなど使用不可の場合は除く
                        string iconType = EquipmentManager.Instance.GetInfo(equipmentModel.EquipmentId, "IconType");
                        // A recorder is skipped if any of these holds: its EquipmentType is not 0,
                        // its IconType is HD300, ASR500 or VI, or the partition does not enable it
                        // under kind code 0. Skipped recorders are logged as warnings and do not
                        // appear in the tree.
                        if (equipmentModel.EquipmentType != 0 ||
                            iconType == "HD300" || iconType == "ASR500" || iconType == "VI" ||
                            (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0,
                                equipmentModel.EquipmentId)))
                        {
                            APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Warn,
                                "PosListControl.SetEventSearchTargetCollection() Device " + equipmentModel.EquipmentName + " is not usage.");
                        }
                        else
                        {
                            etns.Add(GetRecorderNodes(equipmentModel));
                        }
                    }
                }
            }

            this.EqTreeView.ItemsSource = etns;
        }

        /// <summary>
        /// Builds one recorder node whose children are that recorder's usable cameras. If the
        /// camera query fails or every camera is filtered out, the recorder node is still returned
        /// with an empty child collection.
        /// </summary>
        private EquipmentTreeNode GetRecorderNodes(EquipmentModel eq)
        {
            APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.GetRecorderNodes()");


            Collection<EquipmentTreeNode> cameras = new Collection<EquipmentTreeNode>();
            //get cameras
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Sucess)
            {
                Collection<CameraModel> cameraModels = new Collection<CameraModel>();
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(eq.EquipmentId, ref cameraModels) == 0)
                {
                    foreach (CameraModel cameraModel in cameraModels)
                    {
                        // A camera is dropped if the user's partition does not enable it under
                        // kind code 1, or if MicInfoManager identifies it as a network microphone
                        // from its catalog name and version.
                        if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                            1, cameraModel.CameraId)
                            || MicInfoManager.Instance.CheckNetworkMic(cameraModel.CatalogName, cameraModel.VersionNo))
                        {
                            APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Warn,
                                "PosListControl.GetRecorderNodes() Device " + cameraModel.CameraName + " is not usage.");
                        }
                        else
                        {
                            // A camera node gets a pan/tilt-based icon pair, a null child
                            // collection and the CameraModel as its tag. That tag is what the
                            // selection handlers test for.
                            EquipmentTreeNode item = new EquipmentTreeNode(GetIcon(cameraModel.PanTiltType, false, true), GetIcon(cameraModel.PanTiltType, false, false), cameraModel.CameraName, cameraModel.EquipmentId, cameraModel.CameraId, null, cameraModel);
                            cameras.Add(item);
                        }
                    }
                }
            }

            // The recorder node uses camera ID 0 and carries the EquipmentModel as its tag, so it
            // never matches a CameraModel check.
            return new EquipmentTreeNode(GetIcon(eq.EquipmentId, true, true), GetIcon(eq.EquipmentId, true, false), eq.EquipmentName, eq.EquipmentId, 0, cameras, eq);
        }

        /// <summary>
        /// Hides at most one camera across all recorders and makes every other camera visible
        /// again. Calling it with a new ID moves the hidden slot rather than adding to it. It does
        /// nothing unless ItemsSource is the List built by SetEventSearchTargetCollection.
        /// </summary>
        private void SetCameraInvisible(int cameraID)
        {
            APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.SetCameraInvisible() id = " + cameraID);
            List<EquipmentTreeNode> etns = this.EqTreeView.ItemsSource as List<EquipmentTreeNode>;
            if (etns != null)
            {
                foreach (EquipmentTreeNode etn in etns)
                {
                    // Only the children of each recorder are compared. Recorder nodes, whose
                    // CameraID is 0, are never hidden.
                    foreach (EquipmentTreeNode childNode in etn.ChildrenNodes)
                    {
                        if (cameraID == childNode.CameraID)
                        {
                            childNode.Visible = Visibility.Collapsed;
                        }
                        else
                        {
                            childNode.Visible = Visibility.Visible;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes itself on the first size change, so the playback control's layout is
        /// resumed only once.
        /// </summary>
        private void EventList_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.EventList_SizeChanged()");

            //非表示のままのためのイベント登録解除
            this.EventList.SizeChanged -= new System.Windows.SizeChangedEventHandler(this.EventList_SizeChanged);

            if (this._uc2 != null)
            {
                this._uc2.ResumeLayout();
            }
        }

        /// <summary>
        /// Replaces the event list with one row per result, in dictionary order, and then applies
        /// the default start-time sort. The dictionary keys are not used.
        /// </summary>
        private void SetSearchResult(Dictionary<int, POSSearchResultModel> retList)
        {
            APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.SetSearchResult() Count = " + retList.Count);

            List<EventListControl.EventListData> eventListCollection = new List<EventListControl.EventListData>();
            foreach (KeyValuePair<int, POSSearchResultModel> POSSearchResultModel in retList)
            {
                //Header1
                BitmapImage header00Icon = null;
                // Rows with notes get the NOTES icon. Column 0 sorting tests this icon and the
                // NoteFlg value.
                if (POSSearchResultModel.Value.NoteFlg)
                {
                    APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Warn, "PosListControl.SetSearchResult() InternalTransactionID " + POSSearchResultModel.Value.InternalTransactionID + " owns Notes.");
                    header00Icon = NOTES;
                }

                // Null strings become empty cells. Amounts use the "n2" format in the current
                // culture, so in en-US 1234.5 is shown as 1,234.50, and a missing amount gives an
                // empty cell. The model itself is passed as the tag for sorting and linkage.
                EventListControl.EventListData item =
                    new EventListControl.EventListData(header00Icon,
                    MainAPResource.POS_HEADER00, //Header2
                    STORE, //Header3
                    POSSearchResultModel.Value.StoreID != null ? POSSearchResultModel.Value.StoreID : "",//Header4
                    TERMINAL, //Header5
                    POSSearchResultModel.Value.TerminalID != null ? POSSearchResultModel.Value.TerminalID : "",//Header6
                    POSSearchResultModel.Value.OperatorID != null ? POSSearchResultModel.Value.OperatorID : "",//Header7
                    POSSearchResultModel.Value.TransactionID != null ? POSSearchResultModel.Value.TransactionID : "",//Header8
                    _dateTimeFormatter.FormatDateTime(POSSearchResultModel.Value.StartTime), //Header9
                    _dateTimeFormatter.FormatDateTime(POSSearchResultModel.Value.EndTime), //Header10
                    POSSearchResultModel.Value.TenderType != null ? POSSearchResultModel.Value.TenderType : "",//Header11
                    POSSearchResultModel.Value.TransactionType != null ? POSSearchResultModel.Value.TransactionType : "",//Header12
                    POSSearchResultModel.Value.TransactionAmount.HasValue ? POSSearchResultModel.Value.TransactionAmount.Value.ToString("n2") : "", //Header13
                    POSSearchResultModel.Value.VoidAmount.HasValue ? POSSearchResultModel.Value.VoidAmount.Value.ToString("n2") : "", //Header14
                    POSSearchResultModel.Value.RefundAmount.HasValue ? POSSearchResultModel.Value.RefundAmount.Value.ToString("n2") : "", //Header15
                    true,
                    POSSearchResultModel.Value);
                eventListCollection.Add(item);
            }
            this.EventList.SetEventData(eventListCollection, true);
            // _internalSortFlg is true only for this Sort call, and EventListSort writes no
            // operation log while it is set. With _startTimeSort reset to false, a column-5 pass
            // through EventListSort sorts newest first and flips the flag, so the user's next
            // click on that column sorts ascending.
            _internalSortFlg = true;
            _startTimeSort = false;
            this.EventList.Sort(5,
                        false);
            _internalSortFlg = false;
        }

        /// <summary>
        /// Sorts the list rows by column and returns the direction used. Columns 0, 5 and 6 ignore
        /// e.IsAscending and take their direction from their own toggle flag, which flips on every
        /// call. Choosing any column clears the other two flags, so the first sort on a newly
        /// chosen toggled column is always descending.
        /// </summary>
        private bool EventListSort(System.Object sender, EventListControlHeaderEventArgs e)
        {
            bool isAscending = e.IsAscending;
            switch (e.Column)
            {
                case 0:
                    isAscending = _notesSort;
                    _notesSort = !_notesSort;
                    _startTimeSort = false;
                    _endTimeSort = false;
                    break;
                case 5:
                    isAscending = _startTimeSort;
                    _notesSort = false;
                    _startTimeSort = !_startTimeSort;
                    _endTimeSort = false;
                    break;
                case 6:
                    isAscending = _endTimeSort;
                    _notesSort = false;
                    _startTimeSort = false;
                    _endTimeSort = !_endTimeSort;
                    break;
                default:
                    _notesSort = false;
                    _startTimeSort = false;
                    _endTimeSort = false;
                    break;
            }

            APLog.Print(APLog.MODULE_MAINAP, APLog.LogLevel.Developer, "PosListControl.EventListSort() Column = " + e.Column + ", isAscending = " + isAscending);


            // Rows are reordered only for columns 0 to 11. Any other column still updates the
            // flags and, when not internal, writes a log entry with no header name.
            if ((e.EventListData != null) && 0 <= e.Column && e.Column < 12)
            {
                List<EventListControl.EventListData> tmpAllEvents = new List<EventListControl.EventListData>();
                // For every column except start time, the rows are first ordered newest start time
                // first. Each row goes before the first row with an earlier start. For example,
                // start times 10:00, 12:00, 11:00 become 12:00, 11:00, 10:00. Rows with equal keys
                // in the main pass keep this order.
                if (e.Column != 5)
                {
                    List<POSSearchResultModel> Models = new List<POSSearchResultModel>();
                    foreach (EventListControl.EventListData tmpEvent in e.EventListData)
                    {
                        POSSearchResultModel NewModel = (POSSearchResultModel)tmpEvent.Tag;
                        int count = 0;
                        foreach (POSSearchResultModel Model in Models)
                        {
                            if (NewModel.StartTime.Gmt.CompareTo(Model.StartTime.Gmt) > 0)
                            {
                                break;
                            }
                            count++;
                        }
                        Models.Insert(count, NewModel);
                        tmpAllEvents.Insert(count, tmpEvent);
                    }
                }
                else
                {
                    tmpAllEvents = e.EventListData;
                }

                List<EventListControl.EventListData> sortedEvents = new List<EventListControl.EventListData>();

                List<POSSearchResultModel> searchResultModels = new List<POSSearchResultModel>();
                // Insertion sort: each row is placed before the first already-placed row it beats
                // under a strict comparison. Equal keys never count as beating, so ties keep their
                // earlier order. Rows whose key is null or missing never beat anything and end up
                // at the bottom in both directions.
                foreach (EventListControl.EventListData sample in tmpAllEvents)
                {
                    POSSearchResultModel sampleResultModel = (POSSearchResultModel)sample.Tag;
                    int count = 0;
                    foreach (POSSearchResultModel searchResultModel in searchResultModels)
                    {
                        bool isInsert = false;
                        if (isAscending)
                        {
                            switch (e.Column)
                            {
                                // Ascending puts rows without the notes icon ahead of rows with
                                // notes.
                                case 0:
                                    isInsert = sample.Header00Icon == null && searchResultModel.NoteFlg;
                                    break;
                                case 1:
                                    isInsert = sampleResultModel.StoreID != null && sampleResultModel.StoreID.CompareTo(searchResultModel.StoreID) < 0;
                                    break;
                                case 2:
                                    isInsert = sampleResultModel.TerminalID != null && sampleResultModel.TerminalID.CompareTo(searchResultModel.TerminalID) < 0;
                                    break;
                                case 3:
                                    isInsert = sampleResultModel.OperatorID != null && sampleResultModel.OperatorID.CompareTo(searchResultModel.OperatorID) < 0;
                                    break;
                                case 4:
                                    isInsert = sampleResultModel.TransactionID != null && sampleResultModel.TransactionID.CompareTo(searchResultModel.TransactionID) < 0;
                                    break;
                                case 5:
                                    // Start and end times are compared by their Gmt values, so
                                    // rows recorded in different time zones still order by real
                                    // time.
                                    isInsert = sampleResultModel.StartTime.Gmt.CompareTo(searchResultModel.StartTime.Gmt) < 0;
                                    break;
                                case 6:
                                    isInsert = sampleResultModel.EndTime.Gmt.CompareTo(searchResultModel.EndTime.Gmt) < 0;
                                    break;
                                case 7:
                                    isInsert = sampleResultModel.TenderType != null && sampleResultModel.TenderType.CompareTo(searchResultModel.TenderType) < 0;
                                    break;
                                case 8:
                                    isInsert = sampleResultModel.TransactionType != null && sampleResultModel.TransactionType.CompareTo(searchResultModel.TransactionType) < 0;
                                    break;
                                case 9:
                                    // The comparison is against the other row's nullable amount. A
                                    // missing amount there never sorts after a present one, so
                                    // rows with amounts stay above rows without.
                                    isInsert = sampleResultModel.TransactionAmount.HasValue && sampleResultModel.TransactionAmount.Value.CompareTo(searchResultModel.TransactionAmount) < 0;
                                    break;
                                case 10:
                                    isInsert = sampleResultModel.VoidAmount.HasValue && sampleResultModel.VoidAmount.Value.CompareTo(searchResultModel.VoidAmount) < 0;
                                    break;
                                case 11:
                                    isInsert = sampleResultModel.RefundAmount.HasValue && sampleResultModel.RefundAmount.Value.CompareTo(searchResultModel.RefundAmount) < 0;
                                    break;
                            }
                        }
                        else
                        {
                            switch (e.Column)
                            {
                                case 0:
                                    // Descending puts rows with the notes icon ahead of rows
                                    // without them.
                                    isInsert = sample.Header00Icon != null && !searchResultModel.NoteFlg;
                                    break;
                                case 1:
                                    isInsert = sampleResultModel.StoreID != null && sampleResultModel.StoreID.CompareTo(searchResultModel.StoreID) > 0;
                                    break;
                                case 2:
                                    isInsert = sampleResultModel.TerminalID != null && sampleResultModel.TerminalID.CompareTo(searchResultModel.TerminalID) > 0;
                                    break;
                                case 3:
                                    isInsert = sampleResultModel.OperatorID != null && sampleResultModel.OperatorID.CompareTo(searchResultModel.OperatorID) > 0;
                                    break;
                                case 4:
                                    isInsert = sampleResultModel.TransactionID != null && sampleResultModel.TransactionID.CompareTo(searchResultModel.TransactionID) > 0;
                                    break;
                                case 5:
                                    isInsert = sampleResultModel.StartTime.Gmt.CompareTo(searchResultModel.StartTime.Gmt) > 0;
                                    break;
                                case 6:
                                    isInsert = sampleResultModel.EndTime.Gmt.CompareTo(searchResultModel.EndTime.Gmt) > 0;
                                    break;
                                case 7:
                                    isInsert = sampleResultModel.TenderType != null && sampleResultModel.TenderType.CompareTo(searchResultModel.TenderType) > 0;
                                    break;
                                case 8:
                                    isInsert = sampleResultModel.TransactionType != null && sampleResultModel.TransactionType.CompareTo(searchResultModel.TransactionType) > 0;
                                    break;
                                case 9:
                                    isInsert = sampleResultModel.TransactionAmount.HasValue && sampleResultModel.TransactionAmount.Value.CompareTo(searchResultModel.TransactionAmount) > 0;
                                    break;
                                case 10:
                                    isInsert = sampleResultModel.VoidAmount.HasValue && sampleResultModel.VoidAmount.Value.CompareTo(searchResultModel.VoidAmount) > 0;
                                    break;
                                case 11:
                                    isInsert = sampleResultModel.RefundAmount.HasValue && sampleResultModel.RefundAmount.Value.CompareTo(searchResultModel.RefundAmount) > 0;
                                    break;
                            }
                        }

                        if (isInsert)
                        {
                            break;
                        }
                        count++;
                    }
                    searchResultModels.Insert(count, sampleResultModel);
                    sortedEvents.Insert(count, sample);
                }

                // The list is replaced with the sorted rows. The second argument is false here,
                // while SetSearchResult passes true on initial load.
                this.EventList.SetEventData(sortedEvents, false);

            }

            // User-initiated sorts only are logged. The entry names the column's header key and
            // the direction that was actually applied.
            if (!_internalSortFlg)
            {
                string sortType = "";
                switch (e.Column)
                {
                    case 0:
                        sortType = "POS_HEADER00,";
                        break;
                    case 1:
                        sortType = "POS_HEADER01,";
                        break;
                    case 2:
                        sortType = "POS_HEADER02,";
                        break;
                    case 3:
                        sortType = "POS_HEADER03,";
                        break;
                    case 4:
                        sortType = "POS_HEADER04,";
                        break;
                    case 5:
                        sortType = "POS_HEADER05,";
                        break;
                    case 6:
                        sortType = "POS_HEADER06,";
                        break;
                    case 7:
                        sortType = "POS_HEADER07,";
                        break;
                    case 8:
                        sortType = "POS_HEADER08,";
                        break;
                    case 9:
                        sortType = "POS_HEADER09,";
                        break;
                    case 10:
                        sortType = "POS_HEADER10,";
                        break;
                    case 11:
                        sortType = "POS_HEADER11,";
                        break;
                }
                sortType += isAscending ? "OPE_LOG_POS_SORT_ASCEND" : "OPE_LOG_POS_SORT_DESCEND";

                OperationLogWriterLap("POS Server,OPE_LOG_POS_SORT," + sortType, false, false, false, 0);
            }

            // The returned direction can differ from e.IsAscending for columns 0, 5 and 6, because
            // they use their own toggles.
            return isAscending;
        }
        #endregion
    }
}
