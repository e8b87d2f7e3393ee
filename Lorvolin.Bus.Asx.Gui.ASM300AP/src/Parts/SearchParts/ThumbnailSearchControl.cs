/*
 * Runs a thumbnail search over recorded video. The checked cameras in the owner's device tree and
 * a start time from the date, hour and minute boxes become up to sixteen thumbnail slots, each
 * bound to a camera and a requested time. The search, paging and camera-scroll handlers rebuild
 * the slot tables and video ActiveX objects, then start a progress dialog. That dialog runs a
 * fetch loop that asks each equipment's VmdSearch command for a frame per slot and moves later
 * requests forward to follow the frames actually returned. When the dialog completes or is
 * cancelled, the usable frames are placed into the grid, the paging buttons are set from what was
 * found, and RecorderLogOff is called per equipment. Double-clicking a thumbnail hands its frame
 * to the owner's StartPlay callback and saves the search condition so the tree and time boxes can
 * be restored later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Commands;
using CommandManager = Lorvolin.Bus.Asx.FW.Commands.CommandManager;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using System.Windows.Forms.Integration;
using System.Threading;
using System.Windows.Threading;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SearchParts
{
    /// <summary>
    /// Controller attached to a ThumbnailSearchPart through Init; it holds no visuals of its own
    /// and works only through the owner's controls, lists and callbacks.
    /// </summary>
    public class ThumbnailSearchControl
    {
        /// <summary>
        /// Number of thumbnail slots; the ActiveX, view-model, camera-index and requested-time
        /// arrays are all sized by it and indexed by slot number.
        /// </summary>
        private const int THUMBNAIL_MAX = 16;
        /// <summary>
        /// Initial size given to each WindowsFormsHost when a thumbnail is shown;
        /// ThumbnailList_SizeChanged later replaces it with the size of the cell's ThumbnailImage.
        /// </summary>
        private const int THUMBNAIL_HEIGHT = 108;
        private const int THUMBNAIL_WIDTH = 192;
        /// <summary>
        /// A fetched frame is rejected when the requested time is later than the frame time plus
        /// this many seconds: for a request at 10:00:00, a frame at 9:59:50 is kept (limit
        /// 10:00:06) and one at 9:59:40 is dropped (limit 9:59:56).
        /// </summary>
        private const int MAXGOPTIME = 16;   // 最大GOP時間[sec]
        /// <summary>
        /// Treated as the width of one thumbnail row. Single-camera paging moves by four intervals,
        /// stretching after a miss stops at the end of each group of four slots, and the camera
        /// scroll buttons count four cameras to a screen.
        /// </summary>
        private const int CAMNUMPERLINE = 4; //検索するカメラ台数

        /// <summary>
        /// Set once by Init; every handler assumes it is non-null.
        /// </summary>
        private ThumbnailSearchPart _owner;

        //サムネイル検索するときの最大検索台数
        private const int CAM_SEARCH_MAX_COUNT = 128;

        // AsDateFormatterを作成    
        private AsDateFormatter _asDateformatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);

        // ActiveXを生成
        private IVideoActiveX[] _activeX = new IVideoActiveX[THUMBNAIL_MAX];

        /// <summary>
        /// View model per slot, parallel to _activeX. Each shown ActiveX also carries its entry in
        /// Tag, which MouseDown, ReThumDisplay and ThumbnailList_SizeChanged read back.
        /// </summary>
        private ThumbnailListPartViewModel[] _thumItemList = new ThumbnailListPartViewModel[THUMBNAIL_MAX];

        /// <summary>
        /// Receives the interval submenu built by CreateContextMenu.
        /// </summary>
        private ContextMenu menuList = new ContextMenu();

        /// <summary>
        /// Checked, visible cameras in tree order, rebuilt by GetThumbnailCamera. CameraCnt values
        /// index into it, so it must be filled before StartInsertThumbnail.
        /// </summary>
        private List<TreeItemInfomation> _treeItemList = new List<TreeItemInfomation>();
        /// <summary>
        /// Every visible camera in tree order, checked or not, also rebuilt by GetThumbnailCamera;
        /// the previous/next camera lookups walk it.
        /// </summary>
        private List<TreeItemInfomation> _treeCameraList = new List<TreeItemInfomation>();
        /// <summary>
        /// Maps each slot to a _treeItemList index. Slots never assigned keep 0 and so point at the
        /// first checked camera; bw_DoWork compares neighbouring entries to find where one camera's
        /// run of slots ends.
        /// </summary>
        private int[] CameraCnt = new int[THUMBNAIL_MAX];
        /// <summary>
        /// Requested time for each slot. StartInsertThumbnail seeds it, and bw_DoWork may overwrite
        /// the next slot's entry with a time derived from the frame it just found.
        /// </summary>
        private AsDateTime[] chackDateTime = new AsDateTime[THUMBNAIL_MAX];
        /// <summary>
        /// Reset by StartInsertThumbnail and raised by progress_Canceled; bw_DoWork checks it
        /// before each slot.
        /// </summary>
        private bool OperationCancel;
        /// <summary>
        /// Base time of the current page. The search sets it, the page buttons shift it and
        /// ReThumDisplay recomputes it; StopInsertThumbnail compares it with the earliest frame to
        /// decide the back button.
        /// </summary>
        private AsDateTime _goToDateTime;
        /// <summary>
        /// In multi-camera layout, the _treeItemList index of the camera shown in the first row.
        /// The camera buttons move it by one and a new search resets it to 0.
        /// </summary>
        private int _cameraIdx;
        /// <summary>
        /// Saved search state: SetMaintainsThumbnailSearchInfo writes it and the SetDisplay methods
        /// read it back to restore the screen.
        /// </summary>
        private SearchCommonControl.ResearchInfomation _researchInfo;
        public SearchCommonControl.ResearchInfomation SearchInfo
        {
            get
            {
                return _researchInfo;
            }
            set
            {
                _researchInfo = value;
            }
        }

        /// <summary>
        /// A new dialog is made on each StartInsertThumbnail run, and its events are wired to that
        /// run's work, cancel and completion handlers.
        /// </summary>
        private CustomSearchDialog _progress;
        /// <summary>
        /// Used for the camera name, equipment name and equipment type lookups in headers and play
        /// info.
        /// </summary>
        public SearchCommonControl _commonCtrl = new SearchCommonControl();

        /// <summary>
        /// Interval in minutes read from IntervalList during slot setup. bw_DoWork uses it to
        /// derive the next slot's requested time; it stays 0 if no data cell was visited.
        /// </summary>
        private int interval;
        /// <summary>
        /// StreamList index captured at slot setup. A value of 1 makes GetImageData fetch the sub
        /// stream, and the play info sends it plus one as the stream type.
        /// </summary>
        private int stream;

        public ThumbnailSearchControl()
        {
        }

        /// <summary>
        /// Must be called before anything else, since it stores the owner and subscribes to its
        /// controls; calling it twice would subscribe each handler twice.
        /// </summary>
        public void Init(object owner)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "ThumbnailSearchControl.Init");

            // The owner must be a ThumbnailSearchPart, otherwise the cast throws.
            _owner = (ThumbnailSearchPart)owner;
            // Any change of date, hour or minute only re-evaluates whether the search button can
            // be enabled.
            _owner.SearchDatePicer.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(ChangedSearchDateTime);
            _owner.SearchHourCmbBox.SelectionChanged += new SelectionChangedEventHandler(ChangedSearchDateTime);
            _owner.SearchTimeCmbBox.SelectionChanged += new SelectionChangedEventHandler(ChangedSearchDateTime);
            _owner.SearchButton.Click += new RoutedEventHandler(SearchButton_Click);
            _owner.ThumbnailList.PrevButton.Click += new RoutedEventHandler(PrevPageButton_Click);
            _owner.ThumbnailList.NextButton.Click += new RoutedEventHandler(NextPageButton_Click);
            _owner.PrevCameraButton.Click += new RoutedEventHandler(PrevCameraButton_Click);
            _owner.NextCameraButton.Click += new RoutedEventHandler(NextCameraButton_Click);
            // One-shot load hook; ThumbnailSearchLoaded removes itself after the first load.
            _owner.Loaded += new RoutedEventHandler(ThumbnailSearchLoaded);
        }

        /// <summary>
        /// Keeps the owner's camera count text in step with tree check changes, then refreshes the
        /// search button state. The text is parsed as an integer, so it must hold a number before
        /// the first change arrives.
        /// </summary>
        public void CheckTreeViewItem_CheckChanged(object sender, RoutedEventArgs e)
        {
            CheckTreeViewItemViewModel item = sender as CheckTreeViewItemViewModel;
            // Only camera nodes (non-zero CameraID) change the count; group and equipment nodes
            // still fall through to the button check.
            if (item.CameraID != 0)
            {
                //カメラ数
                int selCamera = int.Parse(_owner.CameraCount.Text);
                // Each check adds one and each uncheck removes one, so the count stays right only
                // if every toggle of a camera node reaches this handler.
                if (item.IsChecked)
                {
                    selCamera++;
                }
                else
                {
                    selCamera--;
                }
                _owner.CameraCount.Text = selCamera.ToString();
            }
            // The owner decides validity; this only mirrors the result into IsEnabled.
            if (_owner.CheckThumSearchCondition() == true)
            {
                _owner.SearchButton.IsEnabled = true;
            }
            else
            {
                _owner.SearchButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Shared by the date picker and both combo boxes, so the button state follows every edit
        /// of the search time.
        /// </summary>
        private void ChangedSearchDateTime(object sender, SelectionChangedEventArgs e)
        {
            //検索ボタンの有効化判定
            if (_owner.CheckThumSearchCondition() == true)
            {
                _owner.SearchButton.IsEnabled = true;
            }
            else
            {
                _owner.SearchButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Starts a fresh search. It rebuilds the camera lists, builds the thumbnail grid for the
        /// checked count, parses the base time, sets the camera scroll buttons and starts the fetch
        /// for the first page.
        /// </summary>
        private void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _owner.Cursor = Cursors.Wait;

                // Playback in the main area is stopped before the slots are rebuilt.
                _owner.StopPlay?.Invoke();

                // Also refreshes _treeItemList and _treeCameraList, which everything below depends
                // on.
                int cameraNum = GetThumbnailCamera();
                // The early return still passes through finally, so the cursor is restored and the
                // start log is written even when the search is refused.
                if (cameraNum > CAM_SEARCH_MAX_COUNT)
                {
                    System.Windows.MessageBox.Show(MainAPResource.THUMBNAIL_SEARCH_PART_0012, MainAPResource.THUMBNAIL_SEARCH_PART_0011, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // A new search always starts with the first checked camera in the top row.
                _cameraIdx = 0;

                // サムネイル一覧を作る
                _owner.ThumbnailList.CreateThumbnailList(cameraNum);

                // Builds "Y/M/D HH:MM" from the picker's date and the texts of the hour and minute
                // boxes, then parses it with the invariant culture. The boxes must therefore hold
                // plain numbers, and an empty picker throws on SelectedDate.Value.
                AsDateTime goToDateTime = new AsDateTime(DateTime.Parse(_owner.SearchDatePicer.SelectedDate.Value.Year.ToString("d") + "/" +
                                               _owner.SearchDatePicer.SelectedDate.Value.Month.ToString("d") + "/" +
                                               _owner.SearchDatePicer.SelectedDate.Value.Day.ToString("d") + " " +
                                               _owner.SearchHourCmbBox.Text + ":" +
                                               _owner.SearchTimeCmbBox.Text, System.Globalization.CultureInfo.InvariantCulture));

                _goToDateTime = goToDateTime;
                _owner.ThumbnailList.PrevButton.IsEnabled = true;
                _owner.ThumbnailList.NextButton.IsEnabled = true;
                // Camera scroll buttons start disabled and are re-enabled only in the cases below.
                _owner.PrevCameraButton.IsEnabled = false;
                _owner.NextCameraButton.IsEnabled = false;
                // With nothing checked, the fetch is not started.
                if (_owner.ThumbnailList.CameraCount == 0)
                {
                    _owner.Cursor = Cursors.Arrow;
                    return;
                }
                else if (_owner.ThumbnailList.CameraCount == 1)
                {
                    // With one checked camera, the scroll buttons step to the neighbouring visible
                    // camera in the tree, so each one is enabled only when such a neighbour
                    // exists.
                    if (_treeItemList.Count == 1)
                    {
                        TreeItemInfomation info = _treeItemList[0];
                        if (HasPreviousCamera(info))
                        {
                            _owner.PrevCameraButton.IsEnabled = true;
                        }
                        if (HasNextCamera(info))
                        {
                            _owner.NextCameraButton.IsEnabled = true;
                        }
                    }
                }
                else if (_owner.ThumbnailList.CameraCount > CAMNUMPERLINE)
                {
                    // More cameras than fit on one screen, so scrolling down is possible;
                    // scrolling up stays off because _cameraIdx is 0.
                    _owner.NextCameraButton.IsEnabled = true;
                }
                // The fetch runs under the progress dialog; the grid is filled only when that
                // dialog completes or is cancelled.
                StartInsertThumbnail(goToDateTime);

            }
            catch
            {
                throw;
            }
            finally
            {
                _owner.Cursor = Cursors.Arrow;
                // Runs on every exit, including the empty and over-limit cases.
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_THUMBNAIL_SEARCH_START", 0, 0, false);
            }
        }

        /// <summary>
        /// Moves the page back in time and refetches. Single-camera layout shows one camera's
        /// consecutive times four to a row, so the base moves back four intervals: with a 5 minute
        /// interval, a base of 10:20 becomes 10:00. In multi-camera layout each row is one camera,
        /// so the base moves back by one interval.
        /// </summary>
        private void PrevPageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _owner.Cursor = Cursors.Wait;

                _owner.StopPlay?.Invoke();

                // もどるボタンを押した時に、サムネイル一覧の最初のカメラの前に遡る
                DateTime dateGoTo = _goToDateTime.LocalTime;
                // SelectedValue must hold a boxed int, otherwise the cast throws.
                int minutes = (int)_owner.IntervalList.SelectedValue;
                if (_owner.ThumbnailList.CameraCount == 1)
                {
                    dateGoTo = dateGoTo.AddMinutes(minutes * CAMNUMPERLINE * (-1));
                }
                else
                {
                    dateGoTo = dateGoTo.AddMinutes(minutes * (-1));
                }

                // The shifted time becomes the new base used by later paging and by the
                // back-button check.
                _goToDateTime = new AsDateTime(dateGoTo);
                AsDateTime goToDateTime = _goToDateTime;

                StartInsertThumbnail(goToDateTime);
            }
            catch
            {
                throw;
            }
            finally
            {
                _owner.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Mirror of PrevPageButton_Click: single-camera layout moves forward four intervals (10:00
        /// to 10:20 at 5 minutes) and multi-camera layout moves one interval. Unlike the back
        /// button, it does not stop playback first.
        /// </summary>
        private void NextPageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _owner.Cursor = Cursors.Wait;

                // 次へボタン押したら、サムネイル一覧の最後のカメラの次へ行く
                DateTime dateGoTo = _goToDateTime.LocalTime;
                int minutes = (int)_owner.IntervalList.SelectedValue;
                if (_owner.ThumbnailList.CameraCount == 1)
                {
                    dateGoTo = dateGoTo.AddMinutes(minutes * CAMNUMPERLINE);
                }
                else
                {
                    dateGoTo = dateGoTo.AddMinutes(minutes);
                }

                _goToDateTime = new AsDateTime(dateGoTo);
                AsDateTime goToDateTime = _goToDateTime;

                StartInsertThumbnail(goToDateTime);
            }
            catch
            {
                throw;
            }
            finally
            {
                _owner.Cursor = Cursors.Arrow;
            }

        }

        /// <summary>
        /// In single-camera layout, swaps the checked camera in the tree for the previous visible
        /// one and reruns the search. In multi-camera layout, shifts the rows by one camera and
        /// refetches at the same base time.
        /// </summary>
        private void PrevCameraButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _owner.Cursor = Cursors.Wait;

                _owner.StopPlay?.Invoke();

                if (_owner.ThumbnailList.CameraCount == 1)
                {
                    // 1台表示している場合は、もどるボタンを押した時に、前のカメラを表示
                    TreeItemInfomation current = _treeItemList[0];
                    // (0,0) is the no-camera value, used by both lookups below.
                    if (current.EquipmentID != 0 && current.CameraID != 0)
                    {
                        TreeItemInfomation previous = GetPreviousCamera(current);
                        // GetPreviousCamera returns (0,0) when current is the first visible
                        // camera, so nothing changes at the top of the list.
                        if (previous.EquipmentID != 0 && previous.CameraID != 0)
                        {
                            // The tree checks are changed first because SearchButton_Click
                            // rebuilds its camera list from them.
                            UncheckDeviceTree(current);
                            CheckDeviceTree(previous);
                            SearchButton_Click(sender, e);
                        }
                    }
                }
                else
                {
                    // 複数台表示の場合は、画像領域を1つづつずらして表示
                    _cameraIdx--;
                    // The base time is kept; only the camera that heads the first row changes.
                    StartInsertThumbnail(_goToDateTime);

                    _owner.NextCameraButton.IsEnabled = true;
                    // At index 0 the first checked camera is on top, so there is nothing further
                    // back.
                    if (_cameraIdx == 0)
                    {
                        _owner.PrevCameraButton.IsEnabled = false;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                _owner.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Mirror of PrevCameraButton_Click, moving to the next visible camera or shifting the rows
        /// down by one.
        /// </summary>
        private void NextCameraButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _owner.Cursor = Cursors.Wait;

                _owner.StopPlay?.Invoke();

                if (_owner.ThumbnailList.CameraCount == 1)
                {
                    // 1台表示している場合は、次へボタンを押した時に、次のカメラを表示
                    TreeItemInfomation current = _treeItemList[0];
                    if (current.EquipmentID != 0 && current.CameraID != 0)
                    {
                        // Holds the camera after current, or (0,0) when current is last.
                        TreeItemInfomation previous = GetNextCamera(current);
                        if (previous.EquipmentID != 0 && previous.CameraID != 0)
                        {
                            UncheckDeviceTree(current);
                            CheckDeviceTree(previous);
                            SearchButton_Click(sender, e);
                        }
                    }
                }
                else
                {
                    // 複数台表示の場合は、画像領域を1つづつずらして表示
                    _cameraIdx++;
                    StartInsertThumbnail(_goToDateTime);

                    _owner.PrevCameraButton.IsEnabled = true;
                    // Turns Next off once the cameras from _cameraIdx onward fit on one screen:
                    // with 6 cameras, index 1 leaves 5 (Next stays on) and index 2 leaves 4 (Next
                    // turns off).
                    if (_owner.ThumbnailList.CameraCount - _cameraIdx <= CAMNUMPERLINE)
                    {
                        _owner.NextCameraButton.IsEnabled = false;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                _owner.Cursor = Cursors.Arrow;
            }

        }

        /// <summary>
        /// Runs the owner's setup once, on first load.
        /// </summary>
        private void ThumbnailSearchLoaded(object sender, EventArgs e)
        {
            _owner.InitializeSetting();
            // Removing with a new delegate for the same method and target still detaches the
            // handler added in Init.
            _owner.Loaded -= new RoutedEventHandler(ThumbnailSearchLoaded);
        }

        /// <summary>
        /// サムネイル表示
        /// </summary>
        /// <param name="goToDateTime">基準時刻</param>
        public void StartInsertThumbnail(AsDateTime goToDateTime)
        {        
            // クリア
            ClearVideoImageData();

            // Each run starts from empty slot tables: every CameraCnt entry is 0 and no slot has a
            // requested time. Slots the layout loops do not reach therefore keep camera index 0
            // and a null time, and bw_DoWork stops at that null.
            CameraCnt = new int[THUMBNAIL_MAX];
            chackDateTime = new AsDateTime[THUMBNAIL_MAX];
            // Reset so that a run which visits no data cell leaves the interval at 0.
            interval = 0;

            // Cleared before the dialog starts so that a cancel from the previous run does not
            // stop this one.
            OperationCancel = false;

            //進捗バー作成
            _progress = new CustomSearchDialog();

            //ウィンドウを無効化したいウィンドウをセット
            _progress._targetWindow = Window.GetWindow(_owner);

            // bw_DoWork fetches the frames; completion and cancel both end in StopInsertThumbnail,
            // which lays out the results.
            _progress.DoWorkCanceled += progress_Canceled;
            _progress.DoWorkRun += bw_DoWork;
            _progress.DoWorkRunWorkerCompleted += progress_Completed;

            // Both page buttons start enabled; StopInsertThumbnail turns them off when the fetched
            // frames show nothing earlier or later.
            _owner.ThumbnailList.NextButton.IsEnabled = true;
            _owner.ThumbnailList.PrevButton.IsEnabled = true;

            // Single-camera layout: all data cells sit inside the grid in column 2, and they take
            // consecutive times from the base.
            if (_owner.ThumbnailList.CameraCount == 1)
            {
                //1枚表示の場合、現在の時間から表示周期分時間を設定

                ThumbnailList thumbList = _owner.ThumbnailList.ThumbanilListGrid;
                int cameractrl = 0;

                foreach (UIElement item in thumbList.Children)
                {
                    int column = Grid.GetColumn(item); int row = Grid.GetRow(item);

                    // Only the column-2 container holds thumbnail cells; the other columns are
                    // headers and are ignored here.
                    if (column == 2)
                    {
                        foreach (UIElement element in (item as Grid).Children)
                        {
                            column = Grid.GetColumn(element);
                            row = Grid.GetRow(element);

                            CameraCnt[cameractrl] = 0;
                            // Each cell takes the current time and then advances it, so base 10:00
                            // with a 5 minute interval gives slots 10:00, 10:05, 10:10 and so on.
                            // CameraCnt stays 0 because only one camera is checked.
                            chackDateTime[cameractrl] = goToDateTime;

                            var dt = goToDateTime.LocalTime;
                            interval = (int)_owner.IntervalList.SelectedValue;                            
                            dt = dt.AddMinutes(interval);
                            goToDateTime = new AsDateTime(dt);

                            cameractrl++;                           
                        }
                    }
                }
            }
            else
            {
                //複数枚表示の場合
                ThumbnailList thumbList = _owner.ThumbnailList.ThumbanilListGrid;
                // Multi-camera layout: each row is one camera, its cells take the base time plus
                // successive intervals, and the time restarts at the base on every new row.
                int cameractrl = 0;
                // Starts at the scroll offset and is incremented by each camera-name cell in
                // column 0, so row r (counting from 1) shows _treeItemList index _cameraIdx + r -
                // 1.
                int camNum = _cameraIdx;
                bool isFirst = true;
                // Keeps the base time so that each new row can restart from it.
                AsDateTime next = goToDateTime;

                foreach (UIElement item in thumbList.Children)
                {
                    int column = Grid.GetColumn(item); int row = Grid.GetRow(item);

                    //１つのカメラの３項目(カメラ名、サムネイル、加筆情報)
                    if (column != 0 && column != 1 && column != _owner.ThumbnailList.ColumnCount + 2)
                    {
                        // Cells in rows past the last camera are skipped and keep their default
                        // CameraCnt and null time.
                        if (isFirst)
                        {
                            // camNum has already been incremented by this row's name cell, so
                            // subtracting one gives the zero-based list index: with _cameraIdx 2,
                            // the first row maps to index 2.
                            CameraCnt[cameractrl] = (camNum - 1);
                            chackDateTime[cameractrl] = goToDateTime;                          

                            var dt = goToDateTime.LocalTime;
                            interval = (int)_owner.IntervalList.SelectedValue;                            
                            dt = dt.AddMinutes(interval);
                            goToDateTime = new AsDateTime(dt);

                            cameractrl++;
                        }
                    }
                    else if (column == 0)
                    {
                        //１行目のカメラ名
                        camNum++;
                        // Once the row count passes CameraCount, the rest of the grid belongs to
                        // no camera.
                        if (camNum > _owner.ThumbnailList.CameraCount)
                        {
                            isFirst = false;
                        }
                        if (isFirst)
                        {
                            // Each camera row restarts at the base time, so the columns line up by
                            // time across cameras.
                            goToDateTime = next;
                        }
                    }
                }      
            }

            // Captured here because bw_DoWork and the play info read the field, not the control.
            stream = _owner.StreamList.SelectedIndex;

            // Every slot gets an ActiveX, including slots that no layout loop assigned; those
            // point at the first checked camera through CameraCnt 0. _treeItemList must not be
            // empty at this point.
            for (int slot = 0; slot < THUMBNAIL_MAX; slot++)
            {
                _activeX[slot] = EquipmentManager.Instance.NewVideoActiveX(_treeItemList[CameraCnt[slot]].EquipmentID,
                                                                           _treeItemList[CameraCnt[slot]].CameraID, "NW");
            }

            // Starts the dialog, which runs bw_DoWork and later raises completion or cancel.
            _progress.startCustomSearch();
        }

        /// <summary>
        /// Fetches one frame per slot, in slot order. A frame that is missing, or older than its
        /// request by more than MAXGOPTIME, counts as a miss; unless the slot ends a row of four,
        /// the camera's remaining slots are then skipped. A good frame may move the next slot's
        /// request so that the sequence follows the frames the equipment actually returns.
        /// </summary>
        private void bw_DoWork()
        {
            //画像表示画像領域
            bool streach = false;
            
            // Order matters: each slot may rewrite the next slot's requested time before that slot
            // is fetched.
            for (int i = 0; i < THUMBNAIL_MAX; i++)
            {
               // Set by the cancel handler; the remaining slots are left unfetched.
               if (OperationCancel)
                {
                    break;
                }
                // Reports the slot number and progress out of THUMBNAIL_MAX.
                _progress.ProgressStringChange(i.ToString());
                _progress.ProgressValueChange(i, THUMBNAIL_MAX);

                // While stretching, slots are skipped without fetching until the next slot belongs
                // to another camera. The first slot of that camera is then fetched on the
                // following pass.
                if (streach == true)
                {
                    // The bound keeps i + 1 inside the array; at the last slot the flag simply
                    // stays set.
                    if (i <= (THUMBNAIL_MAX-2) && CameraCnt[i] != CameraCnt[i + 1])
                    {
                        streach = false;
                    }
                }
                else
                {                   
                    //ほとんどnullになることはない。
                    if (chackDateTime[i] == null)
                    {
                         // A null time marks the first slot the layout loops never reached.
                         // Assigned slots form a prefix, so no later slot has a time either.
                         break;
                    }
                    
                    if (GetVideoImageData(_treeItemList[(CameraCnt[i])].EquipmentID, _treeItemList[CameraCnt[i]].CameraID, chackDateTime[i], i) == false)
                    {
                        //その対象カメラがの同じカメラだと分かった場合
                        if (CameraCnt[3] == CameraCnt[4])
                        {
                            //でたらめに伸ばさない
                            break;
                        }
                        
                        //伸ばしていい場合、伸ばして同じデータをセットする
                        if (((i + 1) % CAMNUMPERLINE) != 0)
                        {
                            // After a failed fetch, the loop stops outright when slots 3 and 4 map
                            // to the same camera, as in single-camera layout where every slot is
                            // 0. Otherwise it skips the rest of this camera's slots, unless this
                            // slot ends a row of four: for slot 3, (3 + 1) % 4 is 0, so nothing is
                            // skipped.
                            streach = true;
                        }
                    }
                    else if(chackDateTime[i].LocalTime > _activeX[i].FrameDate.LocalTime.AddSeconds(MAXGOPTIME))
                    {   
                        //要求時間に近いデータを取得できる保証がないので計算する
                        APLog.Print("ThumbnailSaerchControl:", APLog.LogLevel.Trace, "chekDateTime:" + chackDateTime[i].LocalTime + " FrameDate:" + _activeX[i].FrameDate.LocalTime);

                        //その対象カメラがの同じカメラだと分かった場合
                        if (CameraCnt[3] == CameraCnt[4])
                        {
                            //でたらめに伸ばさない
                            break;
                        }

                        //伸ばしていい場合、伸ばして同じデータをセットする
                        if (((i + 1) % CAMNUMPERLINE) != 0)
                        {
                            // Same handling when the frame is more than MAXGOPTIME older than its
                            // request.
                            streach = true;
                        }
                    }
                    else
                    {
                        //この時間付近にあったから次の時間を求める
                        if (i <= (THUMBNAIL_MAX-2) ) 
                        {
                            // The frame was accepted. nextBase is the frame's time, checkBase is
                            // the request, and next is the request plus one interval, which is the
                            // time the next slot of the same camera was seeded with.
                            DateTime nextBase = _activeX[i].FrameDate.LocalTime;

                            DateTime checkBase = chackDateTime[i].LocalTime;
                            DateTime next = chackDateTime[i].LocalTime;
                            next = checkBase.AddMinutes(interval);

                            // The frame counts as belonging to this slot in single-camera layout,
                            // or when it falls between one second before the request and one
                            // second before the next request. Otherwise its image is cleared
                            // below.
                            if (CameraCnt[3]==CameraCnt[4] ||(checkBase.AddSeconds(-1) <= nextBase && nextBase <= next.AddSeconds(-1)))
                            {
                                // The frame has already reached the next slot's time, so the next
                                // request moves to the frame time plus one interval: request
                                // 10:00, interval 5 and frame 10:07 give a next request of 10:12.
                                // continue skips the short sleep.
                                if (nextBase >= next)
                                {

                                    //次のスレッドに絞り込んだ時間を渡す
                                    checkBase = nextBase.AddMinutes(interval);
                                    chackDateTime[i + 1] = new AsDateTime(checkBase);
                                    continue;
                                }
                                else
                                {
                                    // The frame is inside the slot's window, so the same camera's
                                    // next slot is asked for one interval after this request.
                                    if (CameraCnt[i] == CameraCnt[i + 1])
                                    {
                                        //同じカメラが連続する場合は、次の周期分先送る
                                        checkBase = checkBase.AddMinutes(interval);
                                        chackDateTime[i + 1] = new AsDateTime(checkBase);
                                    }
                                    //カメラが足りない場合、初期化する
                                    else if (CameraCnt[i + 1] == 0)
                                    {
                                        // The next slot maps to list index 0, the value unassigned
                                        // slots hold, and the loop ends there.
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // The frame lies outside this slot's window, so the picture loaded
                                // into the control is wiped. ClearImage is posted to the control's
                                // thread through BeginInvoke, and the loop does not wait for it.
                                AxWebMedia clearImageTarget = (AxWebMedia)_activeX[i].AxHost;

                                clearImageTarget.BeginInvoke(new Action(() =>
                                {
                                    //画像をクリアする
                                    clearImageTarget.ClearImage();                                           
                                }));
                            }
                        }
                        // Short pause after each accepted frame; the jump-ahead case above skips
                        // it through continue.
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
        }

        /// <summary>
        /// Lays out whatever was fetched so far, then raises the cancel flag for bw_DoWork and
        /// closes the dialog.
        /// </summary>
        private void progress_Canceled()
        {
            StopInsertThumbnail();
            OperationCancel = true;
            _progress.stopCustomSearch();
        }

        /// <summary>
        /// Normal end of the fetch: lay out the results and close the dialog.
        /// </summary>
        private void progress_Completed()
        {
            StopInsertThumbnail();
            _progress.stopCustomSearch();
        }

        /// <summary>
        /// Places fetched frames into the grid, sets the page buttons from what was found, then
        /// calls RecorderLogOff for each equipment used. A slot is shown only if its frame exists
        /// and is not more than MAXGOPTIME older than its request. The slot numbers here stay
        /// matched to the seeded slots because both passes walk the grid's children in the same
        /// order with the same rules.
        /// </summary>
        public void StopInsertThumbnail()
        {
            // Starting at now means that, if no frame sets it, any base time before now turns the
            // back button off.
            DateTime firstTime = DateTime.Now;

            // Single-camera layout: cells are placed in slot order until the first missing or
            // too-old frame.
            if (_owner.ThumbnailList.CameraCount == 1)
            {
                //1枚表示の場合
                ThumbnailList thumbList = _owner.ThumbnailList.ThumbanilListGrid;
                // Advanced only for cells that receive a frame, so it matches the slot seeded for
                // the same cell.
                int index = 0;
                foreach (UIElement item in thumbList.Children)
                {
                    int column = Grid.GetColumn(item); int row = Grid.GetRow(item);

                    if (column == 2)
                    {
                        foreach (UIElement element in (item as Grid).Children)
                        {
                            column = Grid.GetColumn(element);
                            row = Grid.GetRow(element);
                            // A missing frame ends the layout. Unless OperationCancel is set, it
                            // also turns Next off, since no frame exists past it.
                            if (_activeX[index].FrameDate == null)
                            {
                                if (OperationCancel || index > THUMBNAIL_MAX-1)
                                {
                                    break;
                                }

                                //次へボタンは押せない
                                _owner.ThumbnailList.NextButton.IsEnabled = false;
                                break;
                            }
                            else if (chackDateTime[index].LocalTime > _activeX[index].FrameDate.LocalTime.AddSeconds(MAXGOPTIME))
                            {
                                //要求時間に近いデータを取得できる保証がないので計算する
                                APLog.Print("ThumbnailSaerchControl:", APLog.LogLevel.Trace, "chekDateTime:" + chackDateTime[index].LocalTime + " FrameDate:" + _activeX[index].FrameDate.LocalTime);

                                // A frame too old for its request has the same outcome.
                                if (OperationCancel || index > THUMBNAIL_MAX - 1)
                                {
                                    break;
                                }
                                //次へボタンは押せない
                                _owner.ThumbnailList.NextButton.IsEnabled = false;
                                break;
                            }

                            // Layout settings and event hookups are applied only to shown slots.
                            // DoubleClick plays the frame, and MouseDown marks the slot as the
                            // anchor for ReThumDisplay.
                            _activeX[index].AxHost.Dock = System.Windows.Forms.DockStyle.Fill;
                            _activeX[index].AxHost.TabStop = false;
                            _activeX[index].DoubleClick += ImageArea_DoubleClick;
                            _activeX[index].MouseDown += ThumbnailSearchControl_MouseDown;
                            _activeX[index].ImageFitToControl = 1;
                            // The ActiveX is a Windows Forms control, so it is hosted in a
                            // WindowsFormsHost; hit testing is turned off on the host.
                            WindowsFormsHost host = new WindowsFormsHost();
                            host.Height = THUMBNAIL_HEIGHT;
                            host.Width = THUMBNAIL_WIDTH;
                            host.Child = _activeX[index].AxHost;
                            host.IsHitTestVisible = false;
                            ThumbnailListPart grid = element as ThumbnailListPart;

                            // A new view model for each shown slot carries the formatted frame
                            // time and the host, and the ActiveX's Tag points back to it.
                            _thumItemList[index] = new ThumbnailListPartViewModel();
                            _thumItemList[index].ThumbnailTime = _asDateformatter.FormatDateTime(_activeX[index].FrameDate, "/", ":");
                            _thumItemList[index].ActiveXForThumbNailImage = host;
                            _thumItemList[index].View = grid;
                            _activeX[index].Tag = _thumItemList[index];

                            grid.DataContext = _thumItemList[index];

                            // In single-camera layout the first slot holds the earliest time, so
                            // only that slot sets firstTime.
                            if (index == 0)
                            {
                                firstTime = _activeX[index].FrameDate.LocalTime;
                            }

                            index++;
                        }
                    }
                    else if ((column == 1) || (column == 3))
                    {
                        // Columns 1 and 3 carry nothing that this loop sets.
                        continue;
                    }
                    else
                    {
                        ((((item as Border).Child) as TextBlock)).Text = _commonCtrl.GetCameraName(_treeItemList[(CameraCnt[index])].CameraID, _owner.CameraNameDictionary);
                        (((item as Border).Child) as TextBlock).HorizontalAlignment = HorizontalAlignment.Center;
                        (((item as Border).Child) as TextBlock).VerticalAlignment = VerticalAlignment.Center;
                        // Any other child is a Border holding a TextBlock header, which receives
                        // the camera name. In single-camera layout every slot maps to index 0, so
                        // this is the one checked camera.
                        continue;
                    }
                }
            }
            else
            {
                // Multi-camera layout walks the same rows as the seeding loop, with the same
                // camNum and isFirst rules, so cameractrl meets the same slot numbers in the same
                // cells.
                ThumbnailList thumbList = _owner.ThumbnailList.ThumbanilListGrid;
                int cameractrl = 0;
                int camNum = _cameraIdx;     
                bool isFirst = true;
                // Counts rows whose last data column has no usable frame, plus rows past the last
                // camera; four or more turns Next off.
                int cntEnd = 0;

                foreach (UIElement item in thumbList.Children)
                {
                    int column = Grid.GetColumn(item); int row = Grid.GetRow(item);

                    //１つのカメラの３項目(カメラ名、サムネイル、加筆情報)
                    if (column != 0 && column != 1 && column != _owner.ThumbnailList.ColumnCount + 2)
                    {
                        if (isFirst)
                        {
                            // A missing frame still uses up its slot number, so later cells stay
                            // aligned with their seeded slots.
                            if (_activeX[cameractrl].FrameDate == null)
                            {
                                cameractrl++;
                                // The last data column is ColumnCount + 1, since data cells start
                                // at column 2 and column ColumnCount + 2 is excluded above.
                                if (column == _owner.ThumbnailList.ColumnCount + 1)
                                {
                                    cntEnd++;
                                }
                                continue;
                            }
                            else if ( chackDateTime[cameractrl].LocalTime > _activeX[cameractrl].FrameDate.LocalTime.AddSeconds(MAXGOPTIME))
                            {
                                //要求時間に近いデータを取得できる保証がないので計算する
                                APLog.Print("ThumbnailSaerchControl:", APLog.LogLevel.Trace, "chekDateTime:" + chackDateTime[cameractrl].LocalTime + " FrameDate:" + _activeX[cameractrl].FrameDate.LocalTime);

                                // Too-old frames are handled like missing ones.
                                cameractrl++;
                                if (column == _owner.ThumbnailList.ColumnCount + 1)
                                {
                                    cntEnd++;
                                }
                                continue;
                            }

                            // Same hookup as the single-camera path, but here the grid child
                            // itself is the ThumbnailListPart.
                            _activeX[cameractrl].AxHost.Dock = System.Windows.Forms.DockStyle.Fill;
                            _activeX[cameractrl].AxHost.TabStop = false;
                            _activeX[cameractrl].DoubleClick += ImageArea_DoubleClick;
                            _activeX[cameractrl].MouseDown += ThumbnailSearchControl_MouseDown;
                            _activeX[cameractrl].ImageFitToControl = 1;

                            WindowsFormsHost host = new WindowsFormsHost();
                            host.Height = THUMBNAIL_HEIGHT;
                            host.Width = THUMBNAIL_WIDTH;
                            host.IsHitTestVisible = false;
                            host.Child = _activeX[cameractrl].AxHost;
                            ThumbnailListPart grid = item as ThumbnailListPart;

                            _thumItemList[cameractrl] = new ThumbnailListPartViewModel();
                            _thumItemList[cameractrl].ThumbnailTime = _asDateformatter.FormatDateTime(_activeX[cameractrl].FrameDate, "/", ":");
                            _thumItemList[cameractrl].ActiveXForThumbNailImage = host;
                            _thumItemList[cameractrl].View = grid;
                            grid.DataContext = _thumItemList[cameractrl];
                            _activeX[cameractrl].Tag = _thumItemList[cameractrl];

                            // Only first-column cells feed firstTime, which keeps the earliest
                            // frame found there: with rows at 10:02 and 10:01, firstTime becomes
                            // 10:01.
                            if ((column == 2) && (firstTime > _activeX[cameractrl].FrameDate.LocalTime))
                            {
                                firstTime = _activeX[cameractrl].FrameDate.LocalTime;
                                
                            }
                            cameractrl++;
                        }
                        else
                        {
                             // Rows past the last camera are counted once each, through their last
                             // column.
                             if (column == _owner.ThumbnailList.ColumnCount + 1)
                             {
                                 cntEnd++;
                             }
                        }
                        continue;
                    }
                    else if (column == 0)
                    {
                        //１行目のカメラ名
                        camNum++;
                        // Same row rule that was used when the slots were seeded.
                        if (camNum > _owner.ThumbnailList.CameraCount)
                        {
                            isFirst = false;
                        }
                        // A camera row's header shows that camera's name, looked up through the
                        // CameraCnt of the row's first slot; rows past the end get an empty
                        // header.
                        if (isFirst)
                        {
                            ((((item as Border).Child) as TextBlock)).Text = _commonCtrl.GetCameraName(_treeItemList[CameraCnt[cameractrl]].CameraID, _owner.CameraNameDictionary);
                            (((item as Border).Child) as TextBlock).HorizontalAlignment = HorizontalAlignment.Center;
                            (((item as Border).Child) as TextBlock).VerticalAlignment = VerticalAlignment.Center;
                        }
                        else
                        {
                            ((((item as Border).Child) as TextBlock)).Text = "";
                            (((item as Border).Child) as TextBlock).HorizontalAlignment = HorizontalAlignment.Center;
                            (((item as Border).Child) as TextBlock).VerticalAlignment = VerticalAlignment.Center;
                        }
                        continue;
                    }
                }

                // With four or more rows ending empty, Next is turned off; while OperationCancel
                // is set, Next is left as it was.
                if (!OperationCancel & cntEnd >= CAMNUMPERLINE)
                {
                    _owner.ThumbnailList.NextButton.IsEnabled = false;
                }
            }

            //もどるの判定 一行にある最初のカメラで比較する
            if (_goToDateTime.LocalTime < firstTime)
            {
                // The back button stays enabled only when the earliest frame is at or before the
                // base time: with base 10:00 and the earliest frame at 10:03, it turns off.
                _owner.ThumbnailList.PrevButton.IsEnabled = false;
            }

            // Collects distinct equipment IDs so that each equipment is logged off once, even when
            // several of its cameras were searched.
            List<int> equipmentIdList = new List<int>();
            for (int i = 0; i < _treeItemList.Count; i++)
            {
                if (!equipmentIdList.Contains(_treeItemList[i].EquipmentID))
                {
                    equipmentIdList.Add(_treeItemList[i].EquipmentID);
                }
            }
            for (int i = 0; i < equipmentIdList.Count; i++)
            {
                QueryCommandParameter param = new QueryCommandParameter();
                param.EquipmentId = equipmentIdList[i];
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand("VmdSearch", param);
                // RecorderLogOff is called only when the VmdSearch command is processable for that
                // equipment.
                if (commandInfo.CommandStatus == CommandStatus.Processable)
                {
                    IVmdSearch isd = (IVmdSearch)commandInfo.Command;
                    isd.RecorderLogOff();
                }
            }
        }

        /// <summary>
        /// サムネイルに表示するイメージをセットする
        /// </summary>
        /// <param name="index">サムネイルのインデックス</param>
        private bool GetVideoImageData(int equipmentId, int cameraId, AsDateTime goToDateTime, int index)
        {
            // 他の画像エリアをクリアする
            _owner.ClearOperationMonitorImageArea();           

            //それ以外の画像エリアの描画をストップする
            if (_owner.StopElseImageArea != null)
            {
                // Other image areas are cleared and stopped before every single fetch, not once
                // per run.
                _owner.StopElseImageArea();
            }

            // The ActiveX's layout properties are set through the owner's dispatcher, and Invoke
            // waits until they are set.
            _owner.Dispatcher.Invoke(new Action(() =>
            {
                _activeX[index].AxHost.Dock = System.Windows.Forms.DockStyle.Fill;
                _activeX[index].AxHost.TabStop = false;
                _activeX[index].ImageFitToControl = 1;
            }));

            // The equipment's VmdSearch command does the fetch; if it is not processable, the
            // method returns false without trying.
            QueryCommandParameter param = new QueryCommandParameter();
            param.EquipmentId = equipmentId;
            CommandInfo commandInfo = CommandManager.Instance.QueryCommand("VmdSearch", param);

            if (commandInfo.CommandStatus == CommandStatus.Processable)
            {
                AsmWindowViewModel vm = null;

                // The window's view model is also read on the dispatcher; its ScaleX is passed to
                // each fetch.
                _owner.Dispatcher.Invoke(new Action(() =>
                {
                    Window curWindow = Window.GetWindow(_owner);
                    vm = curWindow.DataContext as AsmWindowViewModel;
                }));
                // Without the window's AsmWindowViewModel there is no scale value, so the slot
                // counts as a miss.
                if (vm == null)
                {
                    return false;
                }

                IVmdSearch ivmdSearch = (IVmdSearch)commandInfo.Command;

                // Up to three attempts. Each succeeds only if GetImageData returns true and the
                // control then has a frame date. A 100 ms wait follows each failed attempt, so a
                // full miss costs about 300 ms plus the calls.
                for (int i = 0; i < 3; i++)
                {
                    // 画像ウインドウを生成し、イメージ取得を依頼する
                    bool isSub = stream == 1 ? true : false;
                    
                    // The time is converted for the given equipment before the request; isSub is
                    // true when stream index 1 was selected.
                    if (ivmdSearch.GetImageData(_activeX[index], EquipmentManager.ToAsDateTime(equipmentId, goToDateTime.LocalTime), vm.ScaleX, false, isSub) == true)
                    {
                        if (_activeX[index].FrameDate != null)
                        {
                            return true;
                        }
                    }

                    Thread.Sleep(100);
                }
            }
            // Reached when the command is not processable or all three attempts fail.
            return false;
        }

        /// <summary>
        /// Disposes the previous run's controls and empties the view models' time and image, so no
        /// slot keeps showing an old frame. Slots that are already null are skipped.
        /// </summary>
        public void ClearVideoImageData()
        {
            for (int i = 0; i < THUMBNAIL_MAX; i++)
            {
                if (_activeX[i] != null)
                {
                    _activeX[i].DoubleClick -= ImageArea_DoubleClick;
                    // The host is disposed and the slot set to null, so StartInsertThumbnail must
                    // refill _activeX before it is read again.
                    _activeX[i].AxHost.Dispose();
                    _activeX[i] = null;
                }

                // View models are kept and only emptied; StopInsertThumbnail replaces them for the
                // slots it shows.
                if (_thumItemList[i] != null)
                {
                    _thumItemList[i].ThumbnailTime = null;
                    _thumItemList[i].ActiveXForThumbNailImage = null;
                }
            }
        }

        /// <summary>
        /// Plays the double-clicked thumbnail in the main image area. It first builds and stores
        /// the search condition and target list from the current screen, then starts playback at
        /// the frame's date, then saves the condition for a later restore.
        /// </summary>
        private void ImageArea_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double click while the right button is held does nothing.
                if ((System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Right) == System.Windows.Forms.MouseButtons.Right)
                {
                    return;
                }
                _owner.Cursor = Cursors.Wait;

                // 検索条件のオブジェクトを作る
                SetThumbnailSearchCondition();

                // 検索対象を取得
                SetThumbnailSearchTargetCollection();

                // 検索結果情報をメインの再生画像領域に表示
                WebMediaActiveX webActiveX = sender as WebMediaActiveX;

                // The sender is the slot's ActiveX; its equipment, camera, channel and frame date
                // select what to play.
                SetOneStrokePlayImageInfo(webActiveX.EquipmentId,
                                          webActiveX.CameraId,
                                          webActiveX.ChannelNo,
                                          ((IVideoActiveX)webActiveX).FrameDate,
                                          _owner.StartPlay,
                                          _owner.EquipmentNameDictionary, _owner.CameraNameDictionary);

                // サムネイルの検索条件を保持
                SetMaintainsThumbnailSearchInfo();
            }
            catch
            {
                throw;
            }
            finally
            {
                _owner.Cursor = Cursors.Arrow;
            }

        }

        /// <summary>
        /// サムネイルイメージ上でのマウスダウンイベント
        /// </summary>
        /// <param name="sender">イベント制御を渡されたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void ThumbnailSearchControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            //右クリックはなにもしない
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Right clicks neither select the slot nor change its VMD setting.
                return;
            }

            // Marking the view model checked is what ReThumDisplay looks for when choosing its
            // anchor slot.
            IVideoActiveX pView = sender as IVideoActiveX;
            (pView.Tag as ThumbnailListPartViewModel).IsChecked = true;

            //VMDの設定
            pView.VmdEnable = 0;
        }

        /// <summary>
        /// Makes the interval menu items act like radio buttons: the item just checked stays
        /// checked and its siblings are unchecked.
        /// </summary>
        private void CheckedContext(object sender, System.Windows.RoutedEventArgs e)
        {
            foreach (MenuItem m in (((e.Source as MenuItem).Parent) as ItemsControl).Items)
            {
                if (m == sender as MenuItem)
                {
                    m.IsChecked = true;
                }
                else
                {
                    m.IsChecked = false;

                }
            }
        }

        /// <summary>
        /// Builds a submenu of six intervals in menuList. When an item is checked, its own
        /// ContextMenu…_Checked handler first sets the interval and redraws, then CheckedContext
        /// unchecks the other items, because handlers run in the order they were added.
        /// </summary>
        private void CreateContextMenu()
        {
            MenuItem cmiTop = new MenuItem() { };
            MenuItem cmiItem1 = new MenuItem() { Header = "1min" };
            MenuItem cmiItem5 = new MenuItem() { Header = "5min" };
            MenuItem cmiItem10 = new MenuItem() { Header = "10min" };
            MenuItem cmiItem15 = new MenuItem() { Header = "15min" };
            MenuItem cmiItem30 = new MenuItem() { Header = "30min" };
            MenuItem cmiItem60 = new MenuItem() { Header = "60min" };

            cmiItem1.Checked += ContextMenu1_Checked;
            cmiItem5.Checked += ContextMenu5_Checked;
            cmiItem10.Checked += ContextMenu10_Checked;
            cmiItem15.Checked += ContextMenu15_Checked;
            cmiItem30.Checked += ContextMenu30_Checked;
            cmiItem60.Checked += ContextMenu60_Checked;

            cmiItem1.IsCheckable = true;
            cmiItem5.IsCheckable = true;
            cmiItem10.IsCheckable = true;
            cmiItem15.IsCheckable = true;
            cmiItem30.IsCheckable = true;
            cmiItem60.IsCheckable = true;

            cmiItem1.Checked += CheckedContext;
            cmiItem5.Checked += CheckedContext;
            cmiItem10.Checked += CheckedContext;
            cmiItem15.Checked += CheckedContext;
            cmiItem30.Checked += CheckedContext;
            cmiItem60.Checked += CheckedContext;

            cmiTop.Header = "抽出時間選択";
            cmiTop.Items.Add(cmiItem1);
            cmiTop.Items.Add(cmiItem5);
            cmiTop.Items.Add(cmiItem10);
            cmiTop.Items.Add(cmiItem15);
            cmiTop.Items.Add(cmiItem30);
            cmiTop.Items.Add(cmiItem60);

            menuList.Items.Add(cmiTop);
        }

        /// <summary>
        /// Each of these handlers sets IntervalList to its number of minutes and redraws with that
        /// interval, keeping the selected thumbnail in place.
        /// </summary>
        private void ContextMenu1_Checked(object sender, RoutedEventArgs e)
        {
            int min = 1;
            _owner.IntervalList.SelectedValue = min;
            ReThumDisplay(min);
        }

        private void ContextMenu5_Checked(object sender, RoutedEventArgs e)       
        {
            int min = 5;
            _owner.IntervalList.SelectedValue = min;
            ReThumDisplay(min);
        }

        private void ContextMenu10_Checked(object sender, RoutedEventArgs e)
        {
            int min = 10;
            _owner.IntervalList.SelectedValue = min;
            ReThumDisplay(min);
        }

        private void ContextMenu15_Checked(object sender, RoutedEventArgs e)
        {
            int min = 15;
            _owner.IntervalList.SelectedValue = min;
            ReThumDisplay(min);
        }

        private void ContextMenu30_Checked(object sender, RoutedEventArgs e)
        {
            int min = 30;
            _owner.IntervalList.SelectedValue = min;
            ReThumDisplay(min);
        }

        private void ContextMenu60_Checked(object sender, RoutedEventArgs e)
        {
            int min = 60;
            _owner.IntervalList.SelectedValue = min;
            ReThumDisplay(min);
        }

        /// <summary>
        /// Redraws the page with a new interval so that the selected thumbnail's frame stays in the
        /// same position. It takes the first slot whose view model is checked, or slot 0 if none
        /// is, and derives the base time back from that slot's frame.
        /// </summary>
        private void ReThumDisplay(int minutes)
        {
            try
            {
                _owner.Cursor = Cursors.Wait;

                _owner.StopPlay?.Invoke();

                int current=0;
                for (int i = 0; i < THUMBNAIL_MAX; i++)
                {
                    // Every slot read here must carry a view model in Tag, and StopInsertThumbnail
                    // sets one only for the slots it shows; when no slot is checked, the loop
                    // reads all sixteen.
                    if ((_activeX[i].Tag as ThumbnailListPartViewModel).IsChecked)
                    {
                        current = i;
                        break;
                    }
                }

                // The anchor is the fetched frame time, not the slot's requested time.
                DateTime baseDateTime = _activeX[current].FrameDate.LocalTime;
                int dispinterval = minutes;

                if (_owner.ThumbnailList.CameraCount == 1)
                {
                    // Single-camera slots are consecutive intervals, so the base moves back by the
                    // slot number: slot 5 at 10:25 with 5 minutes gives 10:00, and slot 5 then
                    // shows 10:25 again.
                    baseDateTime = baseDateTime.AddMinutes(dispinterval * current * (-1));
                }
                else
                {
                    // Multi-camera rows restart at the base, so only the position within a row of
                    // four counts: slot 6 at 10:30 with 10 minutes is at position 2 and gives
                    // 10:10.
                    baseDateTime = baseDateTime.AddMinutes(dispinterval * (current % CAMNUMPERLINE) * (-1));
                }
              
                // This also becomes the base for later paging.
                _goToDateTime = new AsDateTime(baseDateTime);

                StartInsertThumbnail(_goToDateTime);
            }
            catch
            {
                throw;
            }
            finally
            {
                _owner.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        ///	ワンストローク再生に設定する検索結果情報をメインの再生画像領域に表示する
        /// </summary>
        /// <param name="EquipmentId">装置ID</param>
        /// <param name="CameraId">カメラID</param>
        /// <param name="ChannelNo">カメラCH</param>
        /// <param name="FrameDate">検索日時</param>
        public void SetOneStrokePlayImageInfo(int EquipmentId, int CameraId, short ChannelNo, AsDateTime FrameDate, SearchCommonControl.StartPlayEvent StartPlay, Dictionary<int, string> EquipmentNameDictionary, Dictionary<int, string> CameraNameDictionary)
        {
            // 表示する画像の情報を作る
            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
            // Fills the image info expected by the main play area, using the arguments and lookups
            // through the common control.
            imageInfo.equipmentID = EquipmentId;
            imageInfo.equipmentName = _commonCtrl.GetEquipmentName(EquipmentId, EquipmentNameDictionary);
            imageInfo.equipmentType = _commonCtrl.GetEquipmentType(EquipmentId);
            imageInfo.cameraCH = ChannelNo;
            imageInfo.cameraID = CameraId;
            imageInfo.cameraName = _commonCtrl.GetCameraName(CameraId, CameraNameDictionary);
            imageInfo.type = "NW";
            imageInfo.iconType = EquipmentManager.Instance.GetInfo(EquipmentId, "IconType", null);
            imageInfo.additionImageInfo.alarmMessage = "";
            // The stream type set after this is the StreamList index plus one, so index 0 gives 1
            // and index 1 gives 2.
            imageInfo.getTarget = 0;
            //再生種別:小カメラのストリーム再生を行う
            imageInfo.streamType = stream + 1;
            imageInfo.isLive = false;

            //サムネイル年月日(クリック時)
            OperationLogWriter.Write("OPE_LOG_THUMBNAIL_SEARCH_PLAY", imageInfo.equipmentID, imageInfo.cameraID, "OPE_LOG_FORMNAME_MAIN");

            // ワンストローク再生に設定する検索結果情報をメインの再生画像領域に表示

            AsDateTime searchTime = FrameDate;
      
            // Playback starts through the caller's StartPlay delegate, as a successful SD search
            // at the given frame time.
            StartPlay(imageInfo, searchTime, SdSearchStatus.SucceedSdSearch, false);
        }

        /// <summary>
        /// サムネイル対象選択カメラ一覧情報を取得
        /// </summary>
        /// <returns>サムネイル対象選択カメラ一覧情報</returns>
        public int GetThumbnailCamera()
        {
            // あるツリービューカメラ数の取得、装置IDとカメラIDの一覧作成
            _treeItemList.Clear();
            // Both lists are rebuilt on every call, so the previous search's selection is
            // replaced.
            _treeCameraList.Clear();
            int camCount = 0; ;

            // Top-level nodes are either containers (CameraID 0), walked recursively when not
            // collapsed, or cameras listed directly. A top-level node with EquipmentID 0 and a
            // non-zero CameraID matches neither branch and is skipped.
            foreach (CheckTreeViewItem parentItem in _owner.DeviceTreeView.Items)
            {
                if (parentItem.CameraID == 0 && parentItem.Visibility != System.Windows.Visibility.Collapsed)
                {
                    camCount += GetThumbnailCamera(ref _treeItemList, ref _treeCameraList, parentItem);
                }
                else if (parentItem.EquipmentID != 0 && parentItem.CameraID != 0 && parentItem.Visibility != System.Windows.Visibility.Collapsed)
                {
                    // Every visible camera goes into _treeCameraList for the neighbour lookups;
                    // checked cameras also go into _treeItemList and the count.
                    _treeCameraList.Add(new TreeItemInfomation(parentItem.EquipmentID, parentItem.CameraID));
                    if (parentItem.IsChecked == true)
                    {
                        _treeItemList.Add(new TreeItemInfomation(parentItem.EquipmentID, parentItem.CameraID));
                        camCount++;
                    }
                }
            }
            // Equals the number of entries added to _treeItemList.
            return camCount;
        }

        /// <summary>
        /// Recursive walk of one container. Nested containers are entered whatever their
        /// visibility, while camera nodes must still be visible to be listed.
        /// </summary>
        private int GetThumbnailCamera(ref List<TreeItemInfomation> itemList, ref List<TreeItemInfomation> cameraList, CheckTreeViewItem prtv)
        {
            int camCount = 0;

            foreach (CheckTreeViewItem ctr in prtv.Items)
            {
                if (ctr.CameraID == 0)
                {
                    camCount += GetThumbnailCamera(ref itemList, ref cameraList, ctr);
                }
                else if (ctr.EquipmentID != 0 && ctr.CameraID != 0 && ctr.Visibility != System.Windows.Visibility.Collapsed)
                {
                    cameraList.Add(new TreeItemInfomation(ctr.EquipmentID, ctr.CameraID));
                    if (ctr.IsChecked == true)
                    {
                        itemList.Add(new TreeItemInfomation(ctr.EquipmentID, ctr.CameraID));
                        camCount++;
                    }
                }
            }

            return camCount;
        }

        /// <summary>
        /// 設定日時を制御する。
        /// </summary>
        public void SetDisplaySearchTime()
        {
            // With no saved condition, the boxes show the current date and time instead.
            if (_researchInfo.thumbnailSearchCondition != null)
            {
                // 開始時
                _commonCtrl.SetDisplaySearchHour(_owner.SearchHourCmbBox, _researchInfo.thumbnailSearchCondition.StartTime.LocalTime);

                // Minutes below 10 get a leading zero so the box text is in two-digit form: 5
                // becomes "05".
                if (_researchInfo.thumbnailSearchCondition.StartTime.LocalTime.Minute < 10)
                {
                    _owner.SearchTimeCmbBox.Text = Convert.ToString("0" + _researchInfo.thumbnailSearchCondition.StartTime.LocalTime.Minute);
                }
                else
                {
                    _owner.SearchTimeCmbBox.Text = Convert.ToString(_researchInfo.thumbnailSearchCondition.StartTime.LocalTime.Minute);
                }

                // Both the picker's text and its selected date are set from the saved start time.
                _owner.SearchDatePicer.Text = _researchInfo.thumbnailSearchCondition.StartTime.LocalTime.ToString();
                _owner.SearchDatePicer.SelectedDate = _researchInfo.thumbnailSearchCondition.StartTime.LocalTime;

                //ストリーム小
                if (_researchInfo.thumbnailSearchCondition.StreamSearch == SearchEventExistence.Exist)
                {
                    // Exist maps back to index 0 and any other value to 1, the reverse of
                    // SetThumbnailSearchCondition.
                    _owner.StreamList.SelectedIndex = 0;
                }
                else
                {
                    _owner.StreamList.SelectedIndex = 1;
                }

                //インターバル
                _owner.IntervalList.SelectedValue = _researchInfo.thumbnailSearchCondition.DisplayInterval;
            }
            else
            {
                _owner.SetDisplayDateTimeNow();
            }
        }

        /// <summary>
        /// サムネイル検索対象情報を装置ツリーに表示する。 
        /// </summary>
        public bool SetDisplayThumbnailSearchEquipmentTree()
        {
            // Without a saved target list, nothing is checked. The method returns false on both
            // paths.
            if (_researchInfo.thumbnailSearchTargetCollection == null)
            {
                return false;
            }

            // サムネイル検索対象取得カメラを再現。
            foreach (SearchTargetEquipmentInfo info in _researchInfo.thumbnailSearchTargetCollection)
            {
                // Top-level nodes come in three kinds: equipment nodes (CameraID 0), whose camera
                // children are checked by ID; camera nodes, checked directly; and containers with
                // EquipmentID 0, searched recursively.
                foreach (CheckTreeViewItem parentItem in _owner.DeviceTreeView.Items)
                {
                    if (parentItem != null)
                    {
                        if (parentItem.EquipmentID != 0)
                        {
                            // The outer test already required a non-zero EquipmentID, so this
                            // branch is the equipment-node case.
                            if (parentItem.EquipmentID != 0 && parentItem.CameraID == 0)
                            {
                                if (parentItem.EquipmentID == info.EquipmentId)
                                {
                                    foreach (int cameraId in info.TargetCameraIdList)
                                    {
                                        foreach (CheckTreeViewItem cameraItem in parentItem.Items)
                                            {
                                                if (cameraItem.CameraID == cameraId)
                                                {
                                                    cameraItem.IsChecked = true;
                                                }
                                            }
                                    }
                                }
                            }
                            else
                            {
                                // A top-level camera node is matched by camera ID alone, without
                                // comparing its equipment with the saved one.
                                foreach (int cameraId in info.TargetCameraIdList)
                                {
                                    if (parentItem.CameraID == cameraId)
                                    {
                                        parentItem.IsChecked = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Inside containers, cameras are matched by camera ID only, at any
                            // depth.
                            SetHierarchyNodeCheckFromIdList(parentItem, info.TargetCameraIdList);
                        }
                    }
                }                
            }
            return false;
        }

        /// <summary>
        /// Recursively checks every camera node (both IDs non-zero) whose CameraID is in the list;
        /// any other node is treated as a container and its children are visited.
        /// </summary>
        private void SetHierarchyNodeCheckFromIdList(CheckTreeViewItem prtv, Collection<int> cameraIDList)
        {
            if (prtv.EquipmentID != 0 && prtv.CameraID != 0)
            {
                foreach(int camera in cameraIDList)
                {
                    if (prtv.CameraID == camera)
                    {
                        prtv.IsChecked = true;
                    }
                }
            }
            else
            {
                foreach (CheckTreeViewItem ctr in prtv.Items)
                {
                    SetHierarchyNodeCheckFromIdList(ctr, cameraIDList);
                }
            }
        }

        /// <summary>
        /// サムネイル検索条件を作る
        /// </summary>
        private void SetThumbnailSearchCondition()
        {
            // サムネイル検索条件のオブジェクトを作る
            SearchCondition searchCondition = new SearchCondition();

            // 画面から取得した設定値を明示的に変換して、編集データの初期設定情報を生成する。

            searchCondition.SearchType = SearchCondition.KindOfSearch.ThumbnailSearch;

            // サムネイル検索日時の開始
            searchCondition.StartTime = new AsDateTime(new DateTime(_owner.SearchDatePicer.SelectedDate.Value.Year,
                                                                    _owner.SearchDatePicer.SelectedDate.Value.Month,
                                                                    _owner.SearchDatePicer.SelectedDate.Value.Day,
                                                                    Convert.ToInt32(_owner.SearchHourCmbBox.SelectedIndex),
                                                                    Convert.ToInt32(_owner.SearchTimeCmbBox.Text),
                                                                    Convert.ToInt32("0")));

            // サムネイル検索の本線/小カメラ指定
            if (_owner.StreamList.SelectedIndex == 0)
            {
                // Stream index 0 is stored as Exist and any other index as NotExit;
                // SetDisplaySearchTime maps them back.
                searchCondition.StreamSearch = SearchEventExistence.Exist;
            }
            else
            {
                searchCondition.StreamSearch = SearchEventExistence.NotExit;
            }

            // サムネイル表示間隔
            searchCondition.DisplayInterval = (int)_owner.IntervalList.SelectedValue;

            // The stored start time takes the hour from the hour box's selected index and the
            // minute from the minute box's text, with seconds at 0; the search button instead
            // parses the hour box's text.
            _owner.ThumbnailSearchCondition = searchCondition;
        }

        /// <summary>
        /// 検索対象カメラリストを作る。(サーバー、カメラ)
        /// </summary>
        /// <returns></returns>
        private bool SetThumbnailSearchTargetCollection()
        {
            // Builds per-equipment lists of checked camera IDs from the tree, and stores them on
            // the owner only when at least one equipment was found.
            SearchTargetEquipmentInfoCollection searchTargetCollection = new SearchTargetEquipmentInfoCollection();

            foreach (CheckTreeViewItem parentItem in _owner.DeviceTreeView.Items)
            {
                // Only top-level nodes that have children and whose IsChecked is true are read;
                // all others are skipped whole.
                if (parentItem != null && parentItem.Items.Count != 0 && parentItem.IsChecked == true)
                {
                    #region ----- 検索対象録画装置(寄席装置)の取得 -----

                    SearchTargetEquipmentInfo info = new SearchTargetEquipmentInfo();

                    // 見出し行(装置行)
                    if (parentItem.EquipmentID != 0)
                    {
                        info.EquipmentId = parentItem.EquipmentID;
                        // For an equipment node, all of its checked cameras go into one entry.
                        foreach (CheckTreeViewItem cameraItem in parentItem.Items)
                        {
                            if (cameraItem.IsChecked == true)
                            {
                                info.TargetCameraIdList.Add(cameraItem.CameraID);
                            }
                        }
                        searchTargetCollection.Add(info);
                    }
                    else
                    {
                        // Containers are walked recursively, and their cameras are grouped by
                        // equipment into the same collection.
                        GetSearchTargetForHierarchy(parentItem, ref searchTargetCollection);
                    }

                    #endregion ----- 検索対象録画装置(寄席装置)の取得 -----
                }
            }

            // An empty collection leaves the owner's previous target list in place.
            if (searchTargetCollection.Count != 0)
            {
                _owner.ThumbnailSearchTargetCollection = searchTargetCollection;
                return true;
            }
          
            return false;
        }

            /// <summary>
            /// Descends only through nodes whose IsChecked is true. A camera node (both IDs
            /// non-zero) is appended to the entry for its equipment, and a new entry is made when
            /// none exists yet, so cameras of one equipment under different containers end up in
            /// one entry.
            /// </summary>
            private void GetSearchTargetForHierarchy(CheckTreeViewItem prtv, ref SearchTargetEquipmentInfoCollection searchTargetCollection)
            {
                if (prtv.IsChecked == true)
                {
                    // 子要素にデバイスツリーItemリストが存在しない場合
                    if (prtv.EquipmentID != 0 && prtv.CameraID != 0)
                    {
                        if (prtv.EquipmentID != 0)
                        {
                            // The empty case and the not-found case below build the same new
                            // entry.
                            if (searchTargetCollection.Count() == 0)
                            {
                                SearchTargetEquipmentInfo newTarget = new SearchTargetEquipmentInfo();
                                newTarget.EquipmentId = prtv.EquipmentID;
                                newTarget.TargetCameraIdList.Add(prtv.CameraID);
                                searchTargetCollection.Add(newTarget);
                            }
                            else
                            {
                                int i = 0;
                                int maxcount = searchTargetCollection.Count();
                                for (i = 0; i < maxcount; i++)
                                {
                                    if (searchTargetCollection[i].EquipmentId == prtv.EquipmentID)
                                    {
                                        searchTargetCollection[i].TargetCameraIdList.Add(prtv.CameraID);
                                        break;
                                    }
                                }
                                // The loop leaves i equal to maxcount only when no entry matched.
                                if (i == maxcount)
                                {
                                    SearchTargetEquipmentInfo newTarget = new SearchTargetEquipmentInfo();
                                    newTarget.EquipmentId = prtv.EquipmentID;
                                    newTarget.TargetCameraIdList.Add(prtv.CameraID);
                                    searchTargetCollection.Add(newTarget);
                                }
                            }
                        }
                    }
                    // 子要素にデバイスツリーItemリストが存在する場合、再帰呼び出しする
                    else
                    {
                        foreach (CheckTreeViewItem node in prtv.Items)
                        {
                            GetSearchTargetForHierarchy(node, ref searchTargetCollection);
                        }
                    }
                }

            }

        /// <summary>
        /// サムネイル検索の検索条件保持
        /// </summary>
        private void SetMaintainsThumbnailSearchInfo()
        {
            // The saved info copies what the owner now holds from the two Set methods, so those
            // must run first.
            _researchInfo.searchType = SearchCommonControl.KindOfSearch.Thum;
            _researchInfo.thumbnailSearchCondition = _owner.ThumbnailSearchCondition;
            _researchInfo.thumbnailSearchTargetCollection = _owner.ThumbnailSearchTargetCollection;

            // The main window must be a MasterWindow, otherwise the cast throws;
            // SaveResearchInfoForThumbnail is then called on it.
            MasterWindow win = (MasterWindow)System.Windows.Application.Current.MainWindow;
            win.SaveResearchInfoForThumbnail();
        }

        /// <summary>
        /// True when current appears in _treeCameraList and is not its first entry; false also when
        /// current is absent.
        /// </summary>
        private bool HasPreviousCamera(TreeItemInfomation current)
        {
            TreeItemInfomation prevInfo = new TreeItemInfomation(0, 0);
            foreach (TreeItemInfomation info in _treeCameraList)
            {
                if (info.EquipmentID == current.EquipmentID && info.CameraID == current.CameraID)
                {
                    // prevInfo is still (0,0) only when current is the first entry.
                    if (prevInfo.EquipmentID != 0 && prevInfo.CameraID != 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    prevInfo = info;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the entry before current, or (0,0) when current is first. When current is
        /// absent, the loop ends holding the last entry, and that entry is returned.
        /// </summary>
        private TreeItemInfomation GetPreviousCamera(TreeItemInfomation current)
        {
            TreeItemInfomation prevInfo = new TreeItemInfomation(0, 0);

            foreach (TreeItemInfomation info in _treeCameraList)
            {
                if (info.EquipmentID == current.EquipmentID && info.CameraID == current.CameraID)
                {
                    return prevInfo;
                }
                else
                {
                    prevInfo = info;
                }
            }
            return prevInfo;
        }

        /// <summary>
        /// True when current appears in _treeCameraList and at least one entry follows it.
        /// </summary>
        private bool HasNextCamera(TreeItemInfomation current)
        {
            bool next = false;
            foreach (TreeItemInfomation info in _treeCameraList)
            {
                if (next)
                {
                    return true;
                }
                else if (info.EquipmentID == current.EquipmentID && info.CameraID == current.CameraID)
                {
                    // The flag makes the next iteration report success; if current is last, the
                    // loop ends and false is returned.
                    next = true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the entry right after the first match of current, or (0,0) when current is last
        /// or absent.
        /// </summary>
        private TreeItemInfomation GetNextCamera(TreeItemInfomation current)
        {
            bool next = false;
            foreach (TreeItemInfomation info in _treeCameraList)
            {
                if (next)
                {
                    return info;
                }
                else if (info.EquipmentID == current.EquipmentID && info.CameraID == current.CameraID)
                {
                    next = true;
                }
            }

            return new TreeItemInfomation(0, 0);
        }

        /// <summary>
        /// Depth-first search for the camera node matching both IDs. Containers (CameraID 0) are
        /// searched recursively, and the first match is unchecked, which ends the search. Returns
        /// false when no node matches.
        /// </summary>
        private bool UncheckDeviceTree(TreeItemInfomation info)
        {
            foreach (CheckTreeViewItem item in _owner.DeviceTreeView.Items)
            {
                if (item.CameraID == 0)
                {
                    if (UncheckDeviceTree(item, info))
                    {
                        return true;
                    }
                    continue;
                }
                else if (item.EquipmentID == info.EquipmentID && item.CameraID == info.CameraID)
                {
                    item.IsChecked = false;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same search below one container; the bool result lets callers stop as soon as a match is
        /// found.
        /// </summary>
        private bool UncheckDeviceTree(CheckTreeViewItem prtv, TreeItemInfomation info)
        {
            foreach (CheckTreeViewItem item in prtv.Items)
            {
                if (item.CameraID == 0)
                {
                    if (UncheckDeviceTree(item, info))
                    {
                        return true;
                    }
                    continue;
                }
                else if (item.EquipmentID == info.EquipmentID && item.CameraID == info.CameraID)
                {
                    item.IsChecked = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same depth-first search as UncheckDeviceTree, but the first matching camera node is
        /// checked instead.
        /// </summary>
        private bool CheckDeviceTree(TreeItemInfomation info)
        {
            foreach (CheckTreeViewItem item in _owner.DeviceTreeView.Items)
            {
                if (item.CameraID == 0)
                {
                    if (CheckDeviceTree(item, info))
                    {
                        return true;
                    }
                    continue;
                }
                else if (item.EquipmentID == info.EquipmentID && item.CameraID == info.CameraID)
                {
                    item.IsChecked = true;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Recursive part of CheckDeviceTree, returning true as soon as a node below prtv was
        /// checked.
        /// </summary>
        private bool CheckDeviceTree(CheckTreeViewItem prtv, TreeItemInfomation info)
        {
            foreach (CheckTreeViewItem item in prtv.Items)
            {
                
                if (item.CameraID == 0)
                {
                    if (CheckDeviceTree(item, info))
                    {
                        return true;
                    }
                    continue;
                }
                else if (item.EquipmentID == info.EquipmentID && item.CameraID == info.CameraID)
                {
                    item.IsChecked = true;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Resizes each shown thumbnail's host to its cell's ThumbnailImage size; slots without an
        /// ActiveX, view model or host are skipped.
        /// </summary>
        public void ThumbnailList_SizeChanged()
        {
            //サムネイルの大きさの調整
            for (int i = 0; i < THUMBNAIL_MAX; i++)
            {
                if (_activeX[i] != null)
                {
                    ThumbnailListPartViewModel thumbnailItem = _activeX[i].Tag as ThumbnailListPartViewModel;
                    if (thumbnailItem != null)
                    {
                        ThumbnailListPart grid = thumbnailItem.View as ThumbnailListPart;
                        WindowsFormsHost host = thumbnailItem.ActiveXForThumbNailImage as WindowsFormsHost;

                        if (host != null)
                        {
                            // The host follows the image cell's current Width and Height instead
                            // of the fixed THUMBNAIL_WIDTH and THUMBNAIL_HEIGHT it was created
                            // with.
                            host.Width = grid.ThumbnailImage.Width;
                            host.Height = grid.ThumbnailImage.Height;
                        }
                    }
                }
            }
        }        
        /// <summary>
        /// Equipment and camera ID pair; (0,0) is used throughout as the no-camera value.
        /// </summary>
        public struct TreeItemInfomation
        {
            public int EquipmentID;
            public int CameraID;

            public TreeItemInfomation(int equipmentID, int cameraID)
            {
                EquipmentID = equipmentID;
                CameraID = cameraID;
            }
        }
    }
}
