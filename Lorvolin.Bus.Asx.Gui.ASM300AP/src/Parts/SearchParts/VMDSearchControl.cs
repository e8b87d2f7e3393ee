/*
 * Runs the motion-search screen of a VMDSearchPart. Init hooks the part's date controls, buttons,
 * result grid and Loaded event to handlers here, and every handler reads and writes the owner's
 * controls and its ActiveX video control. Checking a camera in the tree and pressing the image
 * button loads one frame through GetVideoImageData. Drawing, filling or removing areas on that
 * frame rebuilds the four delete buttons, their sensitivity boxes and the mask-interval box from
 * what the "VmdSearch" command reports. The OK button builds a condition and a single target, then
 * a CustomSearchDialog runs a once-a-second polling loop that moves hits into the grid, and a
 * per-unit result dialog opens at the end. _isExec is shared by the tree, date and image handlers
 * to drop re-entrant events while queued dispatcher work is pending, and _researchInfo carries the
 * last condition and target so the public SetDisplay methods can put the screen back.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using CommandManager = Lorvolin.Bus.Asx.FW.Commands.CommandManager;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using VM = Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SearchParts
{
    /// <summary>
    /// Drives the motion-search screen held by a VMDSearchPart: it wires the part's controls in
    /// Init, keeps the four mask areas, their sensitivity boxes and the mask-interval box in step
    /// with what is drawn on the video control, runs the search behind a progress dialog and lists
    /// the hits.
    /// </summary>
    public class VMDSearchControl
    {
        /// <summary>
        /// Set once in Init by casting the object it is given; every handler below dereferences it,
        /// so Init must run before any event that reaches this class is raised.
        /// </summary>
        private VMDSearchPart _owner = null;

        /// <summary>
        /// Shared guard for the tree, date-time and image-display handlers. Whichever handler sets
        /// it first owns it until its queued dispatcher action clears it; in that time the tree and
        /// date handlers return at once and the image handler skips its own queued rebuild.
        /// </summary>
        private bool _isExec = false;

        /// <summary>
        /// Holds the dialog of the current search. It is replaced on every OK click that starts a
        /// search, and the worker loop and the completion handler use it to change the progress
        /// text and to close the dialog.
        /// </summary>
        private CustomSearchDialog _progress = null;

        #region 定数
        /// <summary>
        /// Number of mask areas; it bounds the loop in SetVmdSearchCondition, which reads areas 0
        /// to 3, the same indexes as WHITE to RED below.
        /// </summary>
        private const int VMD_AREA_COUNT = 4;
        /// <summary>
        /// Area indexes passed to GetVmdArea, SetVmdArea and DereteVmdArea. Each pairs with one
        /// delete button and one sensitivity box: WHITE with btnDeleteWhite and cboSensitive1,
        /// through RED with btnDeleteRed and cboSensitive4.
        /// </summary>
        private const int WHITE = 0;
        private const int BLUE = 1;
        private const int GREEN = 2;
        private const int RED = 3;
        /// <summary>
        /// Compared with the clicked button's Name in btnDelete_Click to pick the area to remove,
        /// so these strings must equal the names of the owner's four delete buttons.
        /// </summary>
        private const string WHITE_BTN = "btnDeleteWhite";
        private const string BLUE_BTN = "btnDeleteBlue";
        private const string GREEN_BTN = "btnDeleteGreen";
        private const string RED_BTN = "btnDeleteRed";
        #endregion

        /// <summary>
        /// Holds the last search kind, condition and target collection. SetMaintainsVmdSearchInfo
        /// fills it when a result row is clicked, and SetDisplaySearchTime,
        /// SetDisplayVmdSearchEquipmentTree and SetDisplayImageArea read it back.
        /// </summary>
        SearchCommonControl.ResearchInfomation _researchInfo;
        /// <summary>
        /// Lets the owner hand in or take out the stored search state; the restore methods rely on
        /// its condition and target collection, and SetDisplayImageArea indexes the collection
        /// without a null test.
        /// </summary>
        public SearchCommonControl.ResearchInfomation SearchInfo
        {
            set { this._researchInfo = value; }
            get { return this._researchInfo; }
        }

        private OperationContentData _commonData = new OperationContentData();

        /// <summary>
        /// Built once, when this object is created, from the registry's date format and time
        /// notation; GetVideoImageData uses it to show the loaded frame's date in
        /// lblImageInfomation.
        /// </summary>
        private AsDateFormatter _asDateformatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat,RegistryAssistant.Instance.TimeNotation);

        private DataGrid _SearchListDataGrid;

        /// <summary>
        /// 検索共通機能クラスインスタンス 初期化
        /// </summary>
        public SearchCommonControl _commonCtrl = new SearchCommonControl();

        /// <summary>
        /// Does no wiring; Init must be called with the owning part before any handler can work.
        /// </summary>
        public VMDSearchControl(){}

        /// <summary>
        /// Meant to run once per instance; a second call attaches every handler again, and each
        /// event would then be handled twice.
        /// </summary>
        public void Init(object owner)
        {
            APLog.Print("TRACE" , APLog.LogLevel.VERBOSE , "VMDSearchControl.Init");

            // The cast throws InvalidCastException when owner is not a VMDSearchPart, before any
            // handler is attached.
            this._owner = (VMDSearchPart)owner;

           // All six date and time controls share one handler, which only rechecks whether OK can
           // be enabled.
           this._owner.StartDatePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(this.ChangedSearchDateTime);
           this._owner.StartHourCmbBox.SelectionChanged += new SelectionChangedEventHandler(this.ChangedSearchDateTime);
           this._owner.StartTimeCmbBox.SelectionChanged += new SelectionChangedEventHandler(this.ChangedSearchDateTime);
           this._owner.EndDatePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(this.ChangedSearchDateTime);
           this._owner.EndHourCmbBox.SelectionChanged += new SelectionChangedEventHandler(this.ChangedSearchDateTime);
           this._owner.EndTimeCmbBox.SelectionChanged += new SelectionChangedEventHandler(this.ChangedSearchDateTime);
           // Image display loads one frame for the checked camera; the tree handler enables it
           // only when the chosen leaf belongs to a unit.
           this._owner.btnImageDisplay.Click += new RoutedEventHandler(this.btnImageDisplay_Click);
           // All-area and the delete buttons act on the areas of the loaded frame and do nothing
           // while ActiveX is null.
           this._owner.btnAllArea.Click += new RoutedEventHandler(this.btnAllArea_Click);
           // The four delete buttons share one handler, which tells them apart by Name.
           this._owner.btnDeleteWhite.Click += new RoutedEventHandler(this.btnDelete_Click);
           this._owner.btnDeleteBlue.Click += new RoutedEventHandler(this.btnDelete_Click);
           this._owner.btnDeleteRed.Click += new RoutedEventHandler(this.btnDelete_Click);
           this._owner.btnDeleteGreen.Click += new RoutedEventHandler(this.btnDelete_Click);
           // OK builds the condition and the target, then runs the search behind the progress
           // dialog.
           this._owner.OkButton.Click += new RoutedEventHandler(this.btnVmdSearchOk_Click);
           this._owner.CancelButton.Click += new RoutedEventHandler(this.CancelButton_MouseLeftButtonDown);
           // Bound to mouse-up so the grid has already updated SelectedItem when the handler reads
           // it to start playback of that hit.
           this._owner.SearchListDataGrid.MouseLeftButtonUp += new MouseButtonEventHandler(this.lvwVmdSearchResult_MouseClick);
           // Removed again by VmdSearchLoaded after its first run, so InitializeSetting is called
           // only on the first Loaded event.
           this._owner.Loaded += new RoutedEventHandler(VmdSearchLoaded);
        }

        /// <summary>
        /// Tree check handler. Only one camera may be selected, so every item is unchecked and the
        /// check is set again on the first leaf under the clicked node. The _isExec flag drops
        /// nested check events that these writes raise until the queued work has run.
        /// </summary>
        public void vmdTreeViewItem_CheckChanged(object sender, RoutedEventArgs e)
        {
            if (this._isExec == false)
            {
                this._isExec = true;

                // 過去分動画検索結果をクリア
                ClearVideoImageData();

                // sender must be a CheckTreeViewItemViewModel; any other sender gives null here
                // and the next line throws NullReferenceException.
                var vm = sender as VM.CheckTreeViewItemViewModel;
                // The clicked node's state is captured now, before the queued work resets every
                // item, so the same state can be copied onto the chosen leaf.
                var tempState = vm.IsChecked;
                // For a unit or group node the leaf is the first descendant camera, so clicking
                // such a node selects that camera rather than the node itself.
                var target = GetLastLevelNode(vm);

                // The tree is changed later on the dispatcher rather than inside the check event
                // that is still being raised.
                _owner.Dispatcher.BeginInvoke(new Action(() =>
                {
                    foreach (var item in this._owner.BindingDeviceItems)
                    {
                        item.IsChecked = false;
                    }
                    target.IsChecked = tempState;
                    // Image display is allowed only when the leaf belongs to a unit, and it
                    // follows the clicked node's state; a leaf with EquipmentID 0 always turns it
                    // off.
                    if (target.EquipmentID != 0)
                    {
                        this._owner.btnImageDisplay.IsEnabled = (vm.IsChecked ? true : false);
                    }
                    else
                    {
                        this._owner.btnImageDisplay.IsEnabled = false;
                    }

                    // CheckVmdSearchCondition is the owner's test of the whole screen; its result
                    // alone decides whether OK is enabled, and the same check follows every change
                    // in this class that can affect the search.
                    if (_owner.CheckVmdSearchCondition() == true)
                    {
                        _owner.OkButton.IsEnabled = true;
                    }
                    else
                    {
                        _owner.OkButton.IsEnabled = false;
                    }

                    // Cleared only inside the queued work, so events raised by the resets above
                    // are ignored.
                    this._isExec = false;
                }));
            }
        }

        /// <summary>
        /// Walks down the first child at each level and returns the first leaf. Later siblings are
        /// never visited, so for a node with several children the first one wins. A node with no
        /// children returns itself.
        /// </summary>
        private VM.CheckTreeViewItemViewModel GetLastLevelNode(VM.CheckTreeViewItemViewModel vm)
        {
            VM.CheckTreeViewItemViewModel resultNode = null;

            if (vm.Children.Count > 0)
            {
                foreach (VM.CheckTreeViewItemViewModel child in vm.Children)
                {
                    resultNode = GetLastLevelNode(child);
                    break;
                }
            }
            else
            {
                resultNode = vm;
            }
            return resultNode;
        }

        /// <summary>
        /// Date and time changes only recheck whether the search can start. The _isExec flag lets
        /// one pending recheck through at a time.
        /// </summary>
        private void ChangedSearchDateTime(object sender, SelectionChangedEventArgs e)
        {
            if (this._isExec == false)
            {
                this._isExec = true;
                // A change made while another handler holds the flag is dropped, not queued; the
                // OK state then comes from whichever check runs next.
                _owner.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (_owner.CheckVmdSearchCondition() == true)
                    {
                        _owner.OkButton.IsEnabled = true;
                    }
                    else
                    {
                        _owner.OkButton.IsEnabled = false;
                    }
                    this._isExec = false;
                }));
            }
        }

        // メニュー部イベント
        /// <summary>
        /// 機器マルチ選択ボタン押下処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント データ</param>
        /// <remarks>選択画像の取得</remarks>
        private void btnImageDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor covers the synchronous frame load; the finally block sets the
                // arrow back even when an exception is logged and rethrown.
                this._owner.Cursor = Cursors.Wait;
                ////機器マルチ選択で選択した機器のイメージ取得
                foreach (CheckTreeViewItem checkTreeViewItem in _owner.vmdTreeView.Items)
                {
                    // Only top-level items are visited, in three shapes: a unit with camera
                    // children (EquipmentID set, CameraID 0), a camera node at the top (both set),
                    // and a group node (EquipmentID 0) whose cameras are searched below it. An
                    // unchecked top item is skipped together with everything under it.
                    if (checkTreeViewItem.IsChecked)
                    {
                        if (checkTreeViewItem.EquipmentID != 0)
                        {
                            // Inside this branch EquipmentID is already non-zero, so only CameraID
                            // decides the unit-with-children form.
                            if (checkTreeViewItem.EquipmentID != 0 && checkTreeViewItem.CameraID == 0)
                            {
                                // The unit's camera children are scanned in order; a camera is
                                // only considered when the unit node itself is also checked.
                                foreach (CheckTreeViewItem childItem in checkTreeViewItem.Items)
                                {
                                    if (childItem.IsChecked)
                                    {
                                        // A camera linked to PC-MOR is refused for motion search
                                        // when that licence option is present, and the all-area
                                        // button stays off.
                                        bool PCMOREnable = false;
                                        //PC-MOR連動機能を持っているか
                                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMOR))
                                        {
                                            // Asked per camera only when the licence option list
                                            // holds PCMOR; without that option the flag stays
                                            // false and the frame is always requested.
                                            PCMOREnable = PCMORComponent.Instance.GetPCMOREnable(childItem.CameraID);
                                        }
                                        if (PCMOREnable == true)
                                        {
                                            // The message box is modal, so the loop and the rest
                                            // of the handler wait here until the operator closes
                                            // it.
                                            System.Windows.Forms.MessageBox.Show(MainAPResource.SF_MSG_VMD_PC_MOR_ERROR,
                                            MainAPResource.SF_MSG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                            this._owner.btnAllArea.IsEnabled = false;
                                            // Stops at the first checked camera, whether it was
                                            // loaded, failed or refused.
                                            break;
                                        }
                                        else
                                        {
                                            // GetVideoImageData replaces the panel's video control
                                            // and turns every area button off, which is why the
                                            // buttons are rebuilt later in the queued block.
                                            if (GetVideoImageData(childItem.EquipmentID, childItem.CameraID) == true)
                                            {
                                                // All-area is offered only once a frame has loaded,
                                                // since it draws on the ActiveX control that now
                                                // exists.
                                                this._owner.btnAllArea.IsEnabled = true;
                                                break;
                                            }
                                            else
                                            {
                                                //メッセージ
                                                System.Windows.Forms.MessageBox.Show(MainAPResource.SF_MSG_GETIMAGE_FAILURE,
                                                MainAPResource.SF_MSG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                                this._owner.btnAllArea.IsEnabled = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A camera node at the top level is loaded directly, with the same
                                // licence test and messages as a camera under a unit.
                                bool PCMOREnable = false;

                                //PC-MOR連動機能を持っているか
                                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMOR))
                                {
                                    PCMOREnable = PCMORComponent.Instance.GetPCMOREnable(checkTreeViewItem.CameraID);
                                }

                                if (PCMOREnable == true)
                                {
                                    System.Windows.Forms.MessageBox.Show(MainAPResource.SF_MSG_VMD_PC_MOR_ERROR,
                                    MainAPResource.SF_MSG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    this._owner.btnAllArea.IsEnabled = false;
                                }
                                else
                                {
                                    if (GetVideoImageData(checkTreeViewItem.EquipmentID, checkTreeViewItem.CameraID) == true)
                                    {
                                        this._owner.btnAllArea.IsEnabled = true;
                                    }
                                    else
                                    {
                                        //メッセージ
                                        System.Windows.Forms.MessageBox.Show(MainAPResource.SF_MSG_GETIMAGE_FAILURE,
                                        MainAPResource.SF_MSG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                        this._owner.btnAllArea.IsEnabled = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            Collection<CheckTreeViewItem> checkedItems = new Collection<CheckTreeViewItem>();
                            // Collects the checked nodes with an EquipmentID under this group; see
                            // GetCheckedHierarchyCameraItem for where it stops descending.
                            GetCheckedHierarchyCameraItem(checkTreeViewItem, ref checkedItems);
                            // A group node is used only when exactly one camera under it is
                            // checked; for zero or several cameras no frame is loaded and the
                            // buttons keep their previous state.
                            if (checkedItems.Count == 1)
                            {
                                bool PCMOREnable = false;

                                //PC-MOR連動機能を持っているか
                                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMOR))
                                {
                                    PCMOREnable = PCMORComponent.Instance.GetPCMOREnable(checkedItems[0].CameraID);
                                }

                                if (PCMOREnable == true)
                                {
                                    System.Windows.Forms.MessageBox.Show(MainAPResource.SF_MSG_VMD_PC_MOR_ERROR,
                                    MainAPResource.SF_MSG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    this._owner.btnAllArea.IsEnabled = false;
                                }
                                else
                                {
                                    if (GetVideoImageData(checkedItems[0].EquipmentID, checkedItems[0].CameraID) == true)
                                    {
                                        this._owner.btnAllArea.IsEnabled = true;
                                    }
                                    else
                                    {
                                        //メッセージ
                                        System.Windows.Forms.MessageBox.Show(MainAPResource.SF_MSG_GETIMAGE_FAILURE,
                                        MainAPResource.SF_MSG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                        this._owner.btnAllArea.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }

                // Button states are rebuilt on the dispatcher after the frame has loaded. If
                // another queued handler still holds _isExec, this rebuild is skipped.
                if (this._isExec == false)
                {
                    // The flag is taken only here, after the synchronous frame load, and is
                    // released at the end of the queued block.
                    this._isExec = true;
                    // The queued block runs after this method has returned, so the finally block
                    // below has already set OK before the area buttons are rebuilt.
                    _owner.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // ActiveX is null when loading failed, since GetVideoImageData clears it
                        // on every failure path.
                        if (this._owner.ActiveX != null)
                        {
                            QueryCommandParameter func = new QueryCommandParameter();
                            // The command is looked up by the loaded control's unit id, so it
                            // belongs to the frame shown; a unit without an OK "VmdSearch" command
                            // leaves the area controls unchanged.
                            func.EquipmentId = this._owner.ActiveX.EquipmentId;
                            CommandInfo commandInfo = CommandManager.Instance.QueryCommand("VmdSearch", func);

                            if (commandInfo.CommandStatus == CommandStatus.OK)
                            {
                                // The cast assumes that the command returned for "VmdSearch"
                                // implements IVmdSearch; any other type throws
                                // InvalidCastException.
                                IVmdSearch iVmdSearch = (IVmdSearch)commandInfo.Command;

                                ///白い部分のマスク領域検索、白い部分のマスクエリアの座標取得
                                if (JudgedDeleteButtonEnabled(iVmdSearch, WHITE) == true)
                                {
                                    this._owner.btnDeleteWhite.IsEnabled = true;

                                    // A sensitivity box is turned on, with index 2, only on the
                                    // first transition and only for HD600. A value the operator
                                    // already chose is not overwritten while the area stays drawn.
                                    if (this._owner.cboSensitive1.IsEnabled == false)
                                    {
                                        // CheckFindHD600 walks the tree again on each call; it is
                                        // only reached when the box is moving from off to on.
                                        if (CheckFindHD600() == true)
                                        {
                                            this._owner.cboSensitive1.IsEnabled = true;
                                            this._owner.cboSensitive1.SelectedIndex = 2;
                                        }
                                    }
                                }
                                else
                                {
                                    // A removed area also resets its sensitivity to index 0, so a
                                    // stale value is not sent with an empty area.
                                    this._owner.btnDeleteWhite.IsEnabled = false;
                                    this._owner.cboSensitive1.IsEnabled = false;
                                    this._owner.cboSensitive1.SelectedIndex = 0;
                                }
                                ///青い部分のマスク領域検索、青い部分のマスクエリアの座標取得
                                if (JudgedDeleteButtonEnabled(iVmdSearch, BLUE) == true)
                                {
                                    this._owner.btnDeleteBlue.IsEnabled = true;

                                    if (this._owner.cboSensitive2.IsEnabled == false)
                                    {
                                        if (CheckFindHD600() == true)
                                        {
                                            this._owner.cboSensitive2.IsEnabled = true;
                                            this._owner.cboSensitive2.SelectedIndex = 2;
                                        }
                                    }
                                }
                                else
                                {
                                    this._owner.btnDeleteBlue.IsEnabled = false;
                                    this._owner.cboSensitive2.IsEnabled = false;
                                    this._owner.cboSensitive2.SelectedIndex = 0;
                                }
                                ///緑い部分のマスク領域検索、緑のマスクエリアの座標取得
                                if (JudgedDeleteButtonEnabled(iVmdSearch, GREEN) == true)
                                {
                                    this._owner.btnDeleteGreen.IsEnabled = true;

                                    if (this._owner.cboSensitive3.IsEnabled == false)
                                    {
                                        if (CheckFindHD600() == true)
                                        {
                                            this._owner.cboSensitive3.IsEnabled = true;
                                            this._owner.cboSensitive3.SelectedIndex = 2;
                                        }
                                    }
                                }
                                else
                                {
                                    this._owner.btnDeleteGreen.IsEnabled = false;
                                    this._owner.cboSensitive3.IsEnabled = false;
                                    this._owner.cboSensitive3.SelectedIndex = 0;
                                }
                                ///赤い部分のマスク領域検索、赤いのマスクエリアの座標取得
                                if (JudgedDeleteButtonEnabled(iVmdSearch, RED) == true)
                                {
                                    this._owner.btnDeleteRed.IsEnabled = true;

                                    if (this._owner.cboSensitive4.IsEnabled == false)
                                    {
                                        if (CheckFindHD600() == true)
                                        {
                                            this._owner.cboSensitive4.IsEnabled = true;
                                            this._owner.cboSensitive4.SelectedIndex = 2;
                                        }
                                    }
                                }
                                else
                                {
                                    this._owner.btnDeleteRed.IsEnabled = false;
                                    this._owner.cboSensitive4.IsEnabled = false;
                                    this._owner.cboSensitive4.SelectedIndex = 0;
                                }
                                ///いずれかボタンが有効
                                if (this._owner.btnDeleteWhite.IsEnabled == true || this._owner.btnDeleteBlue.IsEnabled == true || this._owner.btnDeleteGreen.IsEnabled == true || this._owner.btnDeleteRed.IsEnabled == true)
                                {
                                    ///機器でマスクインターバルのジャッジを変える
                                    if (CheckFindRecorderVMDSearch(new[] { "HD600", "NV200", "NX400" }) == true)
                                    {
                                        // The interval box is offered only when at least one area
                                        // is drawn and the checked camera sits on an HD600, NV200
                                        // or NX400 unit; for any other unit it stays off even with
                                        // areas drawn.
                                        this._owner.cboMaskInterval.IsEnabled = true;
                                    }
                                    else
                                    {
                                        this._owner.cboMaskInterval.IsEnabled = false;
                                    }
                                }
                                else
                                {
                                    // With no area drawn the box is turned off whatever the
                                    // recorder type.
                                    this._owner.cboMaskInterval.IsEnabled = false;
                                }
                            }
                        }

                        // Reached whether or not ActiveX was set or the command was available, so
                        // those cases still release the flag.
                        this._isExec = false;
                    }));
                }
            }
            catch(Exception ex)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.ERROR, "Error : " + ex.ToString());
                // Logged and rethrown; the finally block below still rechecks the OK button and
                // restores the cursor.
                throw;
            }
            finally
            {
                // OK is rechecked whether the load succeeded, failed or threw; after a failed load
                // ActiveX is null again.
                if (_owner.CheckVmdSearchCondition() == true)
                {
                    _owner.OkButton.IsEnabled = true;
                }
                else
                {
                    _owner.OkButton.IsEnabled = false;
                }

                this._owner.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Adds to checkedItems every checked node with a non-zero EquipmentID under prtv. It stops
        /// descending at such a node and skips unchecked subtrees, so a camera under an unchecked
        /// group is never counted.
        /// </summary>
        private void GetCheckedHierarchyCameraItem(CheckTreeViewItem prtv, ref Collection<CheckTreeViewItem> checkedItems)
        {
            if (prtv.IsChecked == true)
            {
                if (prtv.EquipmentID != 0)
                {
                    // A node with an EquipmentID is collected even when its CameraID is 0, so a
                    // unit node under a group counts as one entry, and its children are not looked
                    // at.
                    checkedItems.Add(prtv);
                }
                else
                {
                    foreach (CheckTreeViewItem child in prtv.Items)
                    {
                        GetCheckedHierarchyCameraItem(child, ref checkedItems);
                    }
                }
            }
        }

        /// <summary>
        /// 全範囲ボタン押下処理
        /// </summary>
        /// <param name="sender">ボタンがクリックされたときに発生するイベント</param>
        /// <param name="e">イベント データ</param>
        private void btnAllArea_Click(object sender, EventArgs e)
        {
            // Without a loaded frame the click does nothing at all, not even an OK recheck.
            if (this._owner.ActiveX != null)
            {
                QueryCommandParameter func = new QueryCommandParameter();
                func.EquipmentId = this._owner.ActiveX.EquipmentId;
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand("VmdSearch", func);

                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    // GetWindow and the cast assume the part sits in a window whose DataContext is
                    // an AsmWindowViewModel; ScaleX maps screen coordinates for the control.
                    AsmWindowViewModel mainWindow = System.Windows.Window.GetWindow(_owner).DataContext as AsmWindowViewModel;
                    IVmdSearch iVmdSearch = (IVmdSearch)commandInfo.Command;

                    // SetVmdAllArea changes the control's areas; all four are then read back from
                    // the control instead of being set from what the call did.
                    iVmdSearch.SetVmdAllArea(this._owner.ActiveX, mainWindow.ScaleX);
                    // The same per-area rebuild appears in btnImageDisplay_Click, btnDelete_Click
                    // and ImageArea_MouseUp; a change to the rule in one place needs the same
                    // change in the others.
                    if (JudgedDeleteButtonEnabled(iVmdSearch, WHITE) == true)
                    {
                        this._owner.btnDeleteWhite.IsEnabled = true;

                        // Once a sensitivity box is on it keeps its value, so all-area does not
                        // reset a choice already made for an area that was drawn before.
                        if (this._owner.cboSensitive1.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive1.IsEnabled = true;
                                this._owner.cboSensitive1.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteWhite.IsEnabled = false;
                        this._owner.cboSensitive1.IsEnabled = false;
                        this._owner.cboSensitive1.SelectedIndex = 0;
                    }
                    if (JudgedDeleteButtonEnabled(iVmdSearch, BLUE) == true)
                    {
                        this._owner.btnDeleteBlue.IsEnabled = true;

                        if (this._owner.cboSensitive2.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive2.IsEnabled = true;
                                this._owner.cboSensitive2.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteBlue.IsEnabled = false;
                        this._owner.cboSensitive2.IsEnabled = false;
                        this._owner.cboSensitive2.SelectedIndex = 0;
                    }
                    if (JudgedDeleteButtonEnabled(iVmdSearch, GREEN) == true)
                    {
                        this._owner.btnDeleteGreen.IsEnabled = true;

                        if (this._owner.cboSensitive3.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive3.IsEnabled = true;
                                this._owner.cboSensitive3.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteGreen.IsEnabled = false;
                        this._owner.cboSensitive3.IsEnabled = false;
                        this._owner.cboSensitive3.SelectedIndex = 0;
                    }
                    if (JudgedDeleteButtonEnabled(iVmdSearch, RED) == true)
                    {
                        this._owner.btnDeleteRed.IsEnabled = true;

                        if (this._owner.cboSensitive4.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive4.IsEnabled = true;
                                this._owner.cboSensitive4.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteRed.IsEnabled = false;
                        this._owner.cboSensitive4.IsEnabled = false;
                        this._owner.cboSensitive4.SelectedIndex = 0;
                    }
                    ///いずれかボタンが有効
                    if (this._owner.btnDeleteWhite.IsEnabled == true || this._owner.btnDeleteBlue.IsEnabled == true || this._owner.btnDeleteGreen.IsEnabled == true || this._owner.btnDeleteRed.IsEnabled == true)
                    {
                        ///機器でマスクインターバルのジャッジを変える
                        if (CheckFindRecorderVMDSearch(new[] { "HD600", "NV200", "NX400" }) == true)
                        {
                            this._owner.cboMaskInterval.IsEnabled = true;
                        }
                        else
                        {
                            this._owner.cboMaskInterval.IsEnabled = false;
                        }
                    }
                    else
                    {
                        this._owner.cboMaskInterval.IsEnabled = false;
                    }
                }

                // Rechecked after the command branch whatever the command status was, as long as a
                // frame is loaded.
                if (_owner.CheckVmdSearchCondition() == true)
                {
                    _owner.OkButton.IsEnabled = true;
                }
                else
                {
                    _owner.OkButton.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// 消去ボタン押下処理
        /// </summary>
        /// <param name="sender">ボタンがクリックされたときに発生するイベント</param>
        /// <param name="e">イベント データ</param>
        /// <remarks>画面上から、マスクエリアを消去</remarks>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The handler only works on the loaded frame; with ActiveX null the click is ignored
            // and OK is left as it was.
            if (this._owner.ActiveX != null)
            {
                QueryCommandParameter func = new QueryCommandParameter();
                func.EquipmentId = this._owner.ActiveX.EquipmentId;
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand("VmdSearch", func);

                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    IVmdSearch iVmdSearch = (IVmdSearch)commandInfo.Command;

                    // Stays 0 (WHITE) when no name matches.
                    int areaNo = 0;

                    // sender must be a Button, which holds because Init attaches this handler only
                    // to the four delete buttons. The four tests are separate ifs, but the names
                    // are distinct constants, so at most one of them matches.
                    if (((Button)sender).Name == WHITE_BTN)
                    {
                        areaNo = WHITE;
                    }
                    if (((Button)sender).Name == BLUE_BTN)
                    {
                        areaNo = BLUE;
                    }
                    if (((Button)sender).Name == GREEN_BTN)
                    {
                        areaNo = GREEN;
                    }
                    if (((Button)sender).Name == RED_BTN)
                    {
                        areaNo = RED;
                    }

                    // After the area is removed, every button is rebuilt from the control rather
                    // than just the clicked one.
                    iVmdSearch.DereteVmdArea(this._owner.ActiveX, areaNo);
                    ///白い部分のマスク領域検索、白い部分のマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, WHITE) == true)
                    {
                        this._owner.btnDeleteWhite.IsEnabled = true;

                        if (this._owner.cboSensitive1.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive1.IsEnabled = true;
                                this._owner.cboSensitive1.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        // A removed area's box goes off and back to index 0, so drawing that area
                        // again on HD600 starts once more from index 2.
                        this._owner.btnDeleteWhite.IsEnabled = false;
                        this._owner.cboSensitive1.IsEnabled = false;
                        this._owner.cboSensitive1.SelectedIndex = 0;
                    }
                    ///青い部分のマスク領域検索、青い部分のマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, BLUE) == true)
                    {
                        this._owner.btnDeleteBlue.IsEnabled = true;

                        if (this._owner.cboSensitive2.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive2.IsEnabled = true;
                                this._owner.cboSensitive2.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteBlue.IsEnabled = false;
                        this._owner.cboSensitive2.IsEnabled = false;
                        this._owner.cboSensitive2.SelectedIndex = 0;
                    }
                    ///緑い部分のマスク領域検索、緑のマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, GREEN) == true)
                    {
                        this._owner.btnDeleteGreen.IsEnabled = true;

                        if (this._owner.cboSensitive3.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive3.IsEnabled = true;
                                this._owner.cboSensitive3.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteGreen.IsEnabled = false;
                        this._owner.cboSensitive3.IsEnabled = false;
                        this._owner.cboSensitive3.SelectedIndex = 0;
                    }
                    ///赤い部分のマスク領域検索、赤いのマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, RED) == true)
                    {
                        this._owner.btnDeleteRed.IsEnabled = true;

                        if (this._owner.cboSensitive4.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive4.IsEnabled = true;
                                this._owner.cboSensitive4.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteRed.IsEnabled = false;
                        this._owner.cboSensitive4.IsEnabled = false;
                        this._owner.cboSensitive4.SelectedIndex = 0;
                    }
                    ///いずれかボタンが有効
                    if (this._owner.btnDeleteWhite.IsEnabled == true || this._owner.btnDeleteBlue.IsEnabled == true || this._owner.btnDeleteGreen.IsEnabled == true || this._owner.btnDeleteRed.IsEnabled == true)
                    {
                        ///機器でマスクインターバルのジャッジを変える
                        if (CheckFindRecorderVMDSearch(new[] { "HD600", "NV200", "NX400" }) == true)
                        {
                            this._owner.cboMaskInterval.IsEnabled = true;
                        }
                        else
                        {
                            this._owner.cboMaskInterval.IsEnabled = false;
                        }
                    }
                    else
                    {
                        this._owner.cboMaskInterval.IsEnabled = false;
                    }
                }

                if (_owner.CheckVmdSearchCondition() == true)
                {
                    _owner.OkButton.IsEnabled = true;
                }
                else
                {
                    _owner.OkButton.IsEnabled = false;
                }
            }
        }

        #region 検索情報設定
        /// <summary>
        /// 検索ボタン押下処理
        /// </summary>
        /// <param name="sender">ボタンがクリックされたときに発生するイベント</param>
        /// <param name="e">イベント データ</param>
        /// <remarks>動画検索</remarks>
        private void btnVmdSearchOk_Click(object sender, EventArgs e)
        {
            // Earlier hits are cleared and the count set to 0 first, so even a search that never
            // starts leaves an empty list.
            this._owner.SearchListDataGrid.Items.Clear();
            //検索結果
            this._owner.ResultCount.Text = this._owner.SearchListDataGrid.Items.Count.ToString();
            try
            {
                this._owner.Cursor = Cursors.Wait;

                // The condition is built before the targets. If no camera is checked,
                // SetVmdSearchTargetCollection returns false and nothing starts, although the
                // condition has already been replaced.
                SetVmdSearchCondition();
                if (SetVmdSearchTargetCollection() == true)
                {
                    // The log takes the first camera of the first target, which the collection
                    // built above always has when it returns true.
                    OperationLogWriter.Write("OPE_LOG_VMD_SEARCH_START", this._owner.VmdSearchTargetInfoCollection[0].EquipmentId,
                        this._owner.VmdSearchTargetInfoCollection[0].TargetCameraIdList[0], "OPE_LOG_FORMNAME_MAIN");
                    //再生停止
                    if (this._owner.StopPlay != null)
                    {
                        // StopPlay is an optional delegate on the owner; when it is null the step
                        // is skipped.
                        this._owner.StopPlay();
                    }
                    // Each search gets a new dialog; the handlers below reach it through
                    // _progress.
                    this._progress = new CustomSearchDialog();
                    // The dialog is tied to the owner's window; its three events link cancel, the
                    // background loop and completion to handlers here, and they are attached
                    // before startCustomSearch so none of them is missed.
                    this._progress._targetWindow = System.Windows.Window.GetWindow(_owner);
                    this._progress.DoWorkCanceled += progress_Canceled;
                    this._progress.DoWorkRun += this.workProgressVmdDialog_DoWork;
                    this._progress.DoWorkRunWorkerCompleted += this.progress_Completed;
                    this._progress.startCustomSearch();

                }
            }
            catch
            {
                // Any exception from building the condition, choosing the target or starting the
                // dialog ends here without being rethrown; only the cursor is reset.
                this._owner.Cursor = Cursors.Arrow;
            }
            finally
            {
                this._owner.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// 動画検索
        /// 検索結果ダイアログ表示
        /// </summary>
        private void ResultDialogOpen()
        {
            // One row per target unit is built from the manager's final status; ShowDialog is
            // modal and returns when the operator closes the dialog.
            SearchResultDialog dialog = new SearchResultDialog();
            ObservableCollection<ViewModel.SearchResultDataGridViewModel> resultDataGridModel = new ObservableCollection<SearchResultDataGridViewModel>();
            foreach (SearchTargetEquipmentInfo item in _owner.VmdSearchTargetInfoCollection)
            {
                SearchResultStatus resultItem = _owner.searchManager.GetSearchStatus(item.EquipmentId);

                EquipmentModel equipmentModel = null;
                // equipmentModel stays null if the lookup finds nothing, and its name is read
                // below.
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(item.EquipmentId, ref equipmentModel);
                string status = "";
                // Any status not listed leaves the text empty.
                switch (resultItem.Status)
                {
                    case SearchProcessStatus.SS_SEARCHEND:
                        status = Properties.Resources.STATUS_COMPLETE; break;
                    case SearchProcessStatus.SS_SEARCHCANCELED:
                        status = Properties.Resources.STATUS_CANCELED; break;
                    case SearchProcessStatus.SS_MAXRESULTOVERRUN:
                        status = Properties.Resources.STATUS_TRUNCATION; break;
                    case SearchProcessStatus.SS_SEARCHERROR:
                    case SearchProcessStatus.SS_TIMEOUTERROR:
                        status = Properties.Resources.STATUS_ABORT; break;
                }

                // Shown as fetched count, then matched count; a negative match count shows as 0.
                // For example 120 fetched of 150 matched gives "120 / 150", and 120 fetched with
                // -1 matched gives "120 / 0".
                string searchResultCount = string.Format("{0} / {1}", resultItem.SearchResultGetCount, (resultItem.SearchMatchCount < 0 ? 0 : resultItem.SearchMatchCount));
                SearchResultDataGridViewModel resultContent = new SearchResultDataGridViewModel(equipmentModel.EquipmentName, status, searchResultCount);
                resultDataGridModel.Add(resultContent);
            }
            dialog.SearchResultDataGrid.ItemsSource = resultDataGridModel;
            dialog.ShowDialog();
        }

        /// <summary>
        /// 中止ボタン押下処理
        /// </summary>
        /// <remarks>検索を中止します</remarks>
        private void progress_Canceled()
        {
            // Cancel is sent only while the manager reports busy; a cancel pressed after the
            // manager has gone idle sends nothing.
            if (this._owner.searchManager.IsBusy == true)
            {
                _owner.searchManager.CancelSearch();
            }
        }

        /// <summary>
        /// Runs once the background work has ended. It waits for the manager to go idle, so hits
        /// that arrive after the last progress tick are still moved into the list before the result
        /// dialog opens.
        /// </summary>
        private void progress_Completed()
        {
            // Polled every 10 ms and blocks the calling thread until the search ends.
            while (_owner.searchManager.IsBusy)
            {
                System.Threading.Thread.Sleep(10);
            }
            // 最終結果をリストビューに反映
            _commonCtrl.GetSearchResult(_owner.searchManager, _owner.TempSearchResultItems);
            // Called directly, not through updateListViewItem, so this handler must already run on
            // the thread that owns the grid.
            workProgressVmdDialog_ProgressChanged();
            
            // 進捗表示を非表示にする
            this._progress.stopCustomSearch();

            // 結果ダイアログを表示する
            this.ResultDialogOpen();
        }
        #endregion

        #region 進捗ダイアログに対するメソッド
        /// <summary>
        /// バックグラウンド動作メソッド
        /// </summary>
        /// <remarks>一定時間検索待機を行い、進捗データを渡す。</remarks>
        private void workProgressVmdDialog_DoWork()
        {
            // Counted but not read anywhere in this method.
            int countErr = 0;

            // Starts the search with the target collection and condition stored on the owner by
            // the OK handler; both must be set before this runs.
            this._owner.searchManager.BeginSearch(this._owner.VmdSearchTargetInfoCollection, this._owner.VmdSearchCondition);

            // Polls the manager once a second; a search that ends between two polls is noticed on
            // the next tick, and progress_Completed moves whatever arrived after the last move.
            while (_owner.searchManager.IsBusy)
            {
                countErr++;

                //検索の判定は、1秒毎に行う。
                System.Threading.Thread.Sleep(1000);
                // Pulls new hits from the manager into TempSearchResultItems; they reach the grid
                // only when updateListViewItem runs below.
                _commonCtrl.GetSearchResult(_owner.searchManager, _owner.TempSearchResultItems);
                // The match total is the progress maximum; with 40 hits shown and a total of 200,
                // the dialog is given 40 of 200.
                int total = _owner.searchManager.GetTotalSearchMatchCounts();

                // Listed hits plus hits waiting to be moved, so the number shown includes this
                // tick's hits before they reach the list.
                int shownHitCount = this._owner.SearchListDataGrid.Items.Count + this._owner.TempSearchResultItems.Count;
                _progress.ProgressStringChange(shownHitCount.ToString());
                _progress.ProgressValueChange(shownHitCount, total);
                ///進捗GUIに動画検索結果を渡す
                this.updateListViewItem();

                ///検索ステータス状態(タイムアウト)
                foreach (SearchTargetEquipmentInfo item in _owner.VmdSearchTargetInfoCollection)
                {
                    // Each target's status is read on every tick, so a unit that fails closes the
                    // dialog on the first tick after its status changes.
                    SearchResultStatus resultItem = _owner.searchManager.GetSearchStatus(item.EquipmentId);
                    // An error, timeout or too many results closes the progress dialog while the
                    // loop keeps polling until the manager goes idle.
                    if (resultItem.Status == SearchProcessStatus.SS_SEARCHERROR || resultItem.Status == SearchProcessStatus.SS_TIMEOUTERROR || resultItem.Status == SearchProcessStatus.SS_MAXRESULTOVERRUN)
                    {
                        // Can be called on several ticks while the manager stays busy, and
                        // progress_Completed calls it once more at the end.
                        _progress.stopCustomSearch();
                    }
                }
            }
        }

        /// <summary>
        /// The list and count belong to the UI thread, so the move is done through a blocking
        /// Invoke from the worker.
        /// </summary>
        private void updateListViewItem()
        {
            // Invoke blocks the worker until the move has finished, so this loop does not refill
            // TempSearchResultItems while the UI thread reads and clears it.
            this._owner.Dispatcher.Invoke(new Action(() => { this.workProgressVmdDialog_ProgressChanged(); }));
        }

        /// <summary>
        /// 進捗インジケータ変更処理(検索結果)
        /// </summary>
        /// <remarks>進捗ダイアログに動画検索結果を表示する</remarks>
        private void workProgressVmdDialog_ProgressChanged()
        {
            // Each pending hit becomes one grid row holding its recorded time fields, the unit and
            // camera names looked up from the owner's dictionaries, the trigger, the three ids and
            // the text flag; the last argument is always an empty string.
            foreach (SearchResultItem item in _owner.TempSearchResultItems)
            {
                VM.SearchListViewItemViewModel listViewItem = new VM.SearchListViewItemViewModel(item.RecordDateTime.LocalTime, item.RecordDateTime.Gmt, item.RecordDateTime.TimeZone, item.RecordDateTime.Summertime, _commonCtrl.GetEquipmentName(item.EquipmentId, _owner.EquipmentNameDictionary), _commonCtrl.GetCameraName(item.CameraId, _owner.CameraNameDictionary), item.RecordTrigger, item.EquipmentId, item.CameraId, item.ChannelId, _commonCtrl.GetSearchTextExistence(item.TextExistence), "");
                this._owner.SearchListDataGrid.Items.Add(listViewItem);
            }
            
            // Cleared after copying so that the next tick adds only new hits; without the clear
            // every earlier hit would be added again.
            _owner.TempSearchResultItems.Clear();

            //ヒットした件数を表示する
            this._owner.ResultCount.Text = this._owner.SearchListDataGrid.Items.Count.ToString();
        }
        #endregion

        /// <summary>
        /// リスト一覧选択处理
        /// </summary>
        /// <param name="sender">イベントが起きたリストビュー</param>
        /// <param name="e">イベント データ</param>
        /// <remarks>選択画像の再生</remarks>
        private void lvwVmdSearchResult_MouseClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A mouse-up while no row is selected does nothing, and the cursor is still set
                // back in finally.
                if (this._owner.SearchListDataGrid.SelectedItem != null)
                {
                    this._owner.Cursor = Cursors.Wait;

                    // The current condition and targets are stored before playback starts, so the
                    // SetDisplay methods can later restore this search.
                    SetMaintainsVmdSearchInfo();
                    //現選択された項目を置き換える
                    _commonCtrl.SetOneStrokePlayImageInfo(this._owner.SearchListDataGrid, this._owner.StartPlay, this._owner.EquipmentNameDictionary, this._owner.CameraNameDictionary);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this._owner.Cursor = Cursors.Arrow;
            }

        }

        private void CancelButton_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Runs the owner's first-display setup once and then detaches itself, so later Loaded
        /// events, such as a tab being reselected, do not reset the screen.
        /// </summary>
        private void VmdSearchLoaded(object sender, EventArgs e)
        {
            //画面表示時の初期化
            _owner.InitializeSetting();
            this._owner.Loaded -= VmdSearchLoaded;
        }

        /// <summary>
        /// 機器に依存した動画検索かを判断
        /// </summary>
        /// <returns></returns>
        private bool CheckFindHD600()
        {
            // True when the checked camera belongs to a unit whose IconType is "HD600"; see
            // CheckFindRecorderVMDSearch for how the tree is read.
            return CheckFindRecorderVMDSearch(new[] { "HD600" });
        }

        /// <summary>
        /// 機器に依存した動画検索かを判断
        /// </summary>
        /// <param name="recorderTypes">レコーダ配列</param>
        /// <returns></returns>
        private bool CheckFindRecorderVMDSearch(string[] recorderTypes)
        {
            ///機器検索した結果に、OMNI/ＨＤＤレコーダが存在するか
            foreach (CheckTreeViewItem checkTreeViewItems in this._owner.vmdTreeView.Items)
            {
                // Only checked top-level items are examined; the first item that meets a rule
                // returns true, and false comes back when nothing is checked or no item matches.
                if (checkTreeViewItems.IsChecked)
                {
                    // The type loop sits inside the item loop, so a group node is tested once per
                    // listed type and gives the same answer each time.
                    foreach (string recordertype in recorderTypes)
                    {
                        if (checkTreeViewItems.EquipmentID != 0)
                        {
                            // A unit node matches only when its IconType equals a listed type and
                            // one of its direct children is a checked camera; deeper levels are
                            // not searched.
                            if (checkTreeViewItems.CameraID == 0 && recordertype == EquipmentManager.Instance.GetInfo(checkTreeViewItems.EquipmentID, "IconType"))
                            {
                                foreach (CheckTreeViewItem checkTreeViewItem in checkTreeViewItems.Items)
                                {
                                    if (checkTreeViewItem.IsChecked && checkTreeViewItem.EquipmentID != 0 && checkTreeViewItem.CameraID != 0)
                                    {
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                // A top-level camera node returns true here when its unit's type
                                // matches.
                                if (checkTreeViewItems.CameraID != 0 && recordertype == EquipmentManager.Instance.GetInfo(checkTreeViewItems.EquipmentID, "IconType"))
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            // A group node returns true when any checked camera lies under it; no
                            // recorder type is looked at.
                            if (CheckRecoderTypeForHierarchyItem(checkTreeViewItems) == true)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when any checked leaf with a unit and a camera lies under checkTreeViewItems. The
        /// recursion is made on each checked child that has children, so the children of a checked
        /// middle node are tested too.
        /// </summary>
        private bool CheckRecoderTypeForHierarchyItem(CheckTreeViewItem checkTreeViewItems)
        {
            bool ret = false;

            foreach (CheckTreeViewItem childitem in checkTreeViewItems.Items)
            {
                if (childitem.IsChecked)
                {
                    // A checked child that has children of its own is tested only through the
                    // recursion; its own ids are not looked at.
                    if (childitem.Items.Count > 0)
                    {
                        if (CheckRecoderTypeForHierarchyItem(childitem))
                        {
                            ret = true;
                        }
                    }
                    else
                    {
                        if (childitem.EquipmentID != 0 && childitem.CameraID != 0)
                        {
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Builds the search condition from the screen and stores it on the owner. Start and end
        /// use the hour box's index as the hour, the minute box's text as the minute, and 0
        /// seconds. A date with no selection or minute text that is not a number throws here.
        /// </summary>
        private void SetVmdSearchCondition()
        {
            SearchCondition newCondition = new Logic.Equipments.SearchCondition();
            newCondition.SearchType = SearchCondition.KindOfSearch.Vmd;
            // For a picked day, hour index 7 and minute text "30" give 07:30:00 on that day. An
            // hour index of -1 or minute text above 59 makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            newCondition.StartTime = new AsDateTime(new System.DateTime(this._owner.StartDatePicker.SelectedDate.Value.Year,
                                                                        this._owner.StartDatePicker.SelectedDate.Value.Month,
                                                                        this._owner.StartDatePicker.SelectedDate.Value.Day,
                                                                        Convert.ToInt32(this._owner.StartHourCmbBox.SelectedIndex),
                                                                        Convert.ToInt32(this._owner.StartTimeCmbBox.Text),
                                                                        Convert.ToInt32("0")));
            // The end time is built the same way from the three end controls.
            newCondition.EndTime = new AsDateTime(new System.DateTime(this._owner.EndDatePicker.SelectedDate.Value.Year,
                                                                      this._owner.EndDatePicker.SelectedDate.Value.Month,
                                                                      this._owner.EndDatePicker.SelectedDate.Value.Day,
                                                                      Convert.ToInt32(this._owner.EndHourCmbBox.SelectedIndex),
                                                                      Convert.ToInt32(this._owner.EndTimeCmbBox.Text),
                                                                      Convert.ToInt32("0")));

            // ActiveX must be set; this is reached only when the OK button was enabled by
            // CheckVmdSearchCondition.
            QueryCommandParameter func = new QueryCommandParameter();
            func.EquipmentId = this._owner.ActiveX.EquipmentId;
            CommandInfo commandInfo = CommandManager.Instance.QueryCommand("VmdSearch", func);

            // If the command is not available the condition has times only, with no areas,
            // interval or sensitivities.
            if (commandInfo.CommandStatus == CommandStatus.OK)
            {
                IVmdSearch iVmdSearch = (IVmdSearch)commandInfo.Command;

                //マスクインターバル変換
                int maskInterval = GetVMDMaskIntervalValue();

                // The condition keeps the box index, while the converted value (for example 3600
                // for index 2 without NV200 or NX400) goes into each area's coordinates.
                newCondition.MaskInterval = this._owner.cboMaskInterval.SelectedIndex;

                AsmWindowViewModel mainWindow = System.Windows.Window.GetWindow(_owner).DataContext as AsmWindowViewModel;
                ///動画GUI(座標、横、縦)
                for (int cnt = 0; cnt < VMD_AREA_COUNT; cnt++)
                {
                    // Four entries are added, one per area index 0 to 3, even for areas that are
                    // not drawn, so an entry's position in the list equals its area index.
                    newCondition.VmdCoordinates.Add(iVmdSearch.GetVmdArea(this._owner.ActiveX, cnt, maskInterval, mainWindow.ScaleX));
                }
                // Sensitivities are saved as box indexes; a box that is off was set back to index
                // 0 when its area was cleared, so an empty area saves 0.
                newCondition.Sensitive1 = this._owner.cboSensitive1.SelectedIndex;
                newCondition.Sensitive2 = this._owner.cboSensitive2.SelectedIndex;
                newCondition.Sensitive3 = this._owner.cboSensitive3.SelectedIndex;
                newCondition.Sensitive4 = this._owner.cboSensitive4.SelectedIndex;
            }

            // Replaced as a whole, so when the command lookup fails the areas of the previous
            // condition are dropped too.
            this._owner.VmdSearchCondition = newCondition;
        }

        /// <summary>
        /// 検索対象機器コレクションを作成
        /// </summary>
        /// <returns></returns>
        private bool SetVmdSearchTargetCollection()
        {
            // 検索情報設定 カメラ選択
            SearchTargetEquipmentInfoCollection collection = new SearchTargetEquipmentInfoCollection();

            bool retVal;
            // Top nodes are scanned in order and the first checked camera found ends the scan; an
            // unchecked top node, or one that leads to no camera, falls through to the next.
            foreach (CheckTreeViewItem prtv in this._owner.vmdTreeView.Items)
            {
                // One info per top node; whichever camera is found is returned at once, so the
                // collection holds one target with one camera.
                SearchTargetEquipmentInfo info = new SearchTargetEquipmentInfo();
                if (prtv.IsChecked)
                {
                    if (prtv.EquipmentID != 0)
                    {
                        if (prtv.EquipmentID != 0 && prtv.CameraID == 0)
                        {
                            foreach (CheckTreeViewItem child in prtv.Items)
                            {
                                if (child.IsChecked)
                                {
                                    info.EquipmentId = child.EquipmentID;
                                    info.TargetCameraIdList.Add(child.CameraID);
                                    collection.Add(info);
                                    // The owner's collection is replaced only when a camera is
                                    // found; when the method returns false the previous targets
                                    // stay on the owner.
                                    this._owner.VmdSearchTargetInfoCollection = collection;
                                    retVal = true;
                                    return retVal;
                                }
                            }
                        }
                        else
                        {
                            info.EquipmentId = prtv.EquipmentID;
                            info.TargetCameraIdList.Add(prtv.CameraID);
                            collection.Add(info);
                            this._owner.VmdSearchTargetInfoCollection = collection;
                            retVal = true;
                            return retVal;
                        }
                    }
                    else
                    {
                        Collection<CheckTreeViewItem> checkedItems = new Collection<CheckTreeViewItem>();
                        GetCheckedHierarchyCameraItem(prtv, ref checkedItems);
                        // A group with zero or several checked cameras is skipped, the same rule
                        // btnImageDisplay_Click uses to decide whether to load a frame.
                        if (checkedItems.Count == 1)
                        {
                            info.EquipmentId = checkedItems[0].EquipmentID;
                            info.TargetCameraIdList.Add(checkedItems[0].CameraID);
                            collection.Add(info);
                            this._owner.VmdSearchTargetInfoCollection = collection;
                            retVal = true;
                            return retVal;
                        }
                    }
                }
            }

            // Reached when no top node leads to a camera; the OK handler then starts nothing.
            return false;
        }

        /// <summary>
        /// Replaces the image panel with a new video control for the camera and asks the recorder
        /// for the frame at the start date and time. Returns true only when a frame with a date
        /// came back. On every failure the control is cleared again, so ActiveX is null after a
        /// false result.
        /// </summary>
        private bool GetVideoImageData(int equipmentId, int cameraId)
        {
            //マルチ／単体画像領域クリア
            _owner.ClearOperationMonitorImageArea();
            // StopElseImageArea is an optional delegate on the owner; when it is null the step is
            // skipped.
            if (this._owner.StopElseImageArea != null)
            {
                this._owner.StopElseImageArea();
            }
            //過去分の値が残らないように初期化設定
            ClearVideoImageData();

            // A new control is made for every load; the previous one was disposed by
            // ClearVideoImageData just above.
            this._owner.ActiveX = EquipmentManager.Instance.NewVideoActiveX(equipmentId, cameraId, "NW");
            // Built as "y/M/d H:mm" text from the boxes and parsed with the invariant culture, so
            // 2024, 3 and 5 with hour "7" and minutes "05" read as 7:05 on 5 March. The hour here
            // is the box text, while SetVmdSearchCondition uses its index.
            AsDateTime dispDateTime = new AsDateTime(System.DateTime.Parse(_owner.StartDatePicker.SelectedDate.Value.Year.ToString("d") + "/" +
                            _owner.StartDatePicker.SelectedDate.Value.Month.ToString("d") + "/" + _owner.StartDatePicker.SelectedDate.Value.Day.ToString("d") +
                            " " + _owner.StartHourCmbBox.Text + ":" + _owner.StartTimeCmbBox.Text, System.Globalization.CultureInfo.InvariantCulture));

            // The host is docked to fill and taken out of tab order before it is placed in the
            // panel.
            this._owner.ActiveX.AxHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this._owner.ActiveX.AxHost.TabStop = false;
            // Drawing on the frame ends in ImageArea_MouseUp, which rebuilds the area buttons;
            // ClearVideoImageData removes this handler again.
            this._owner.ActiveX.MouseUp += this.ImageArea_MouseUp;
            this._owner.ActiveX.ImageFitToControl = 1;
            // Setting Child shows the new control and replaces whatever pnlImage held before.
            this._owner.pnlImage.Child = this._owner.ActiveX.AxHost;

            QueryCommandParameter func = new QueryCommandParameter();
            func.EquipmentId = equipmentId;
            CommandInfo commandInfo = CommandManager.Instance.QueryCommand("VmdSearch", func);

            // If the unit has no OK "VmdSearch" command, the frame call returns false, or
            // FrameDate stays null, control reaches the shared failure path at the end.
            if (commandInfo.CommandStatus == CommandStatus.OK)
            {
                AsmWindowViewModel mainWindow = System.Windows.Window.GetWindow(_owner).DataContext as AsmWindowViewModel;
                // The local time is turned into the unit's time before the frame is requested.
                if (((IVmdSearch)commandInfo.Command).GetImageData(this._owner.ActiveX, EquipmentManager.ToAsDateTime(equipmentId,dispDateTime.LocalTime), mainWindow.ScaleX, true, false))
                {
                    if (this._owner.ActiveX.FrameDate != null)
                    {
                        // The label shows FrameDate, the date the control reports for the loaded
                        // frame, formatted with "/" and ":" separators.
                        this._owner.lblImageInfomation.Text = _asDateformatter.FormatDateTime(this._owner.ActiveX.FrameDate, "/", ":");
                        return true;
                    }
                }
            }

            ClearVideoImageData();
            return false;
        }

        /// <summary>
        /// ビデオを再生するコンテキストをクリア
        /// </summary>
        /// <remarks>ビデオを初期化し画像情報を初期化</remarks>
        private void ClearVideoImageData()
        {
            // Only an existing control has its handler removed and its host disposed; the reset of
            // the labels, buttons and boxes below runs every time.
            if (this._owner.ActiveX != null)
            {
                this._owner.ActiveX.MouseUp -= this.ImageArea_MouseUp;
                this._owner.ActiveX.AxHost.Dispose();
                // Set to null so the other handlers see that no frame is loaded and skip their
                // area work.
                this._owner.ActiveX = null;
            }

            this._owner.lblImageInfomation.Text = null;
            // All-area, the four delete buttons and the four sensitivity boxes go off, and every
            // sensitivity returns to index 0, because no frame is left to draw on.
            this._owner.btnAllArea.IsEnabled = false;
            this._owner.btnDeleteWhite.IsEnabled = false;
            this._owner.btnDeleteBlue.IsEnabled = false;
            this._owner.btnDeleteGreen.IsEnabled = false;
            this._owner.btnDeleteRed.IsEnabled = false;
            this._owner.cboSensitive1.IsEnabled = false;
            this._owner.cboSensitive2.IsEnabled = false;
            this._owner.cboSensitive3.IsEnabled = false;
            this._owner.cboSensitive4.IsEnabled = false;
            this._owner.cboSensitive1.SelectedIndex = 0;
            this._owner.cboSensitive2.SelectedIndex = 0;
            this._owner.cboSensitive3.SelectedIndex = 0;
            this._owner.cboSensitive4.SelectedIndex = 0;
            this._owner.cboMaskInterval.IsEnabled = false;
            // Refilled rather than kept, because the two recorder families use lists of different
            // length and meaning.
            this._owner.cboMaskInterval.Items.Clear();
            //機器によってマスクインターバルのジャッジを変える
            if (CheckFindRecorderVMDSearch(new[] { "NV200", "NX400" }) == true)
            {
                // The NV200 list pairs with the seven-way mapping in GetVMDMaskIntervalValue and
                // the HD600 list with the four-way one, since both methods choose the branch by
                // the same recorder test.
                foreach (string str in this._owner.MaskIntervalListForNV200)
                {
                    this._owner.cboMaskInterval.Items.Add(str);
                }
            }
            else
            {
                foreach (string str in this._owner.MaskIntervalListForHD600)
                {
                    this._owner.cboMaskInterval.Items.Add(str);
                }
            }
            // Index 0 maps to 1 in both branches of GetVMDMaskIntervalValue, so this reset suits
            // either list as long as the list is not empty.
            this._owner.cboMaskInterval.SelectedIndex = 0;
        }

        /// <summary>
        /// 消去ボタン可/不可の判定
        /// </summary>
        private bool JudgedDeleteButtonEnabled(IVmdSearch iVmdSearch, int areaNo)
        {
            // Each call looks up the window view model and the interval again, so testing four
            // areas repeats the tree walk in GetVMDMaskIntervalValue four times.
            AsmWindowViewModel mainWindow = System.Windows.Window.GetWindow(_owner).DataContext as AsmWindowViewModel;
            // This array is replaced by the call below, so its size does not limit what GetVmdArea
            // returns.
            int[] maskArea = new int[VMD_AREA_COUNT];

            //マスクインターバル変換
            int maskInterval = GetVMDMaskIntervalValue();

            // The area comes back as an array; only elements 0 and 2 are read here, and it counts
            // as drawn when either is above zero. An area sitting at zero in both reads as empty.
            maskArea = iVmdSearch.GetVmdArea(this._owner.ActiveX, areaNo, maskInterval, mainWindow.ScaleX);
            //サイズがあるか
            if (maskArea[2] > 0 || maskArea[0] > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 画像部マウスアップイベント
        /// </summary>
        /// <param name="sender">ボタンがクリックされたときに発生するイベント</param>
        /// <param name="e">イベント データ</param>
        public void ImageArea_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Raised by the WinForms control on each mouse release; it is attached in
            // GetVideoImageData and removed in ClearVideoImageData, so it runs only while a frame
            // is loaded.
            if (this._owner.ActiveX != null)
            {
                QueryCommandParameter func = new QueryCommandParameter();
                func.EquipmentId = this._owner.ActiveX.EquipmentId;
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand("VmdSearch", func);

                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    // The same rebuild as after all-area and delete, so drawing a new area turns
                    // its delete button on, and on HD600 its sensitivity box at index 2.
                    IVmdSearch iVmdSearch = (IVmdSearch)commandInfo.Command;
                    ///白い部分のマスク領域検索、白い部分のマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, WHITE) == true)
                    {
                        this._owner.btnDeleteWhite.IsEnabled = true;

                        if (this._owner.cboSensitive1.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive1.IsEnabled = true;
                                this._owner.cboSensitive1.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteWhite.IsEnabled = false;
                        this._owner.cboSensitive1.IsEnabled = false;
                        this._owner.cboSensitive1.SelectedIndex = 0;
                    }
                    ///青い部分のマスク領域検索、青い部分のマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, BLUE) == true)
                    {
                        this._owner.btnDeleteBlue.IsEnabled = true;

                        if (this._owner.cboSensitive2.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive2.IsEnabled = true;
                                this._owner.cboSensitive2.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteBlue.IsEnabled = false;
                        this._owner.cboSensitive2.IsEnabled = false;
                        this._owner.cboSensitive2.SelectedIndex = 0;
                    }
                    ///緑い部分のマスク領域検索、緑のマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, GREEN) == true)
                    {
                        this._owner.btnDeleteGreen.IsEnabled = true;

                        if (this._owner.cboSensitive3.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive3.IsEnabled = true;
                                this._owner.cboSensitive3.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteGreen.IsEnabled = false;
                        this._owner.cboSensitive3.IsEnabled = false;
                        this._owner.cboSensitive3.SelectedIndex = 0;
                    }
                    ///赤い部分のマスク領域検索、赤いのマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, RED) == true)
                    {
                        this._owner.btnDeleteRed.IsEnabled = true;

                        if (this._owner.cboSensitive4.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive4.IsEnabled = true;
                                this._owner.cboSensitive4.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteRed.IsEnabled = false;
                        this._owner.cboSensitive4.IsEnabled = false;
                        this._owner.cboSensitive4.SelectedIndex = 0;
                    }
                    ///いずれかボタンが有効
                    if (this._owner.btnDeleteWhite.IsEnabled == true || this._owner.btnDeleteBlue.IsEnabled == true || this._owner.btnDeleteGreen.IsEnabled == true || this._owner.btnDeleteRed.IsEnabled == true)
                    {
                        ///機器でマスクインターバルのジャッジを変える
                        if (CheckFindRecorderVMDSearch(new[] { "HD600", "NV200", "NX400" }) == true)
                        {
                            this._owner.cboMaskInterval.IsEnabled = true;
                        }
                        else
                        {
                            this._owner.cboMaskInterval.IsEnabled = false;
                        }
                    }
                    else
                    {
                        this._owner.cboMaskInterval.IsEnabled = false;
                    }
                }

                if (_owner.CheckVmdSearchCondition() == true)
                {
                    _owner.OkButton.IsEnabled = true;
                }
                else
                {
                    _owner.OkButton.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Turns the mask-interval box index into the value passed to GetVmdArea. For NV200 or
        /// NX400, indexes 0 to 6 map to 1, 5, 10, 30, 60, 300 and 600; otherwise indexes 0 to 3 map
        /// to 1, 60, 3600 and 86400, so index 2 gives 3600. Any other index, including -1 for an
        /// empty box, throws. The box's item list must therefore match the branch chosen here,
        /// which is why ClearVideoImageData fills it with the same recorder test.
        /// </summary>
        private int GetVMDMaskIntervalValue()
        {
            // Never returned as 0; each case sets a value and every other index throws.
            int ret = 0;

            // The recorder test depends on the current tree checks. If checks change without the
            // box being refilled, this branch and the list in the box can disagree, and an index
            // such as 5 would throw in the second branch.
            if (CheckFindRecorderVMDSearch(new[] { "NV200", "NX400" }) == true)
            {
                ///NW用マスクインターバル変換
                switch (this._owner.cboMaskInterval.SelectedIndex)
                {
                    case 0:
                        ret = 1;
                        break;
                    case 1:
                        ret = 5;
                        break;
                    case 2:
                        ret = 10;
                        break;
                    case 3:
                        ret = 30;
                        break;
                    case 4:
                        ret = 60;
                        break;
                    case 5:
                        ret = 300;
                        break;
                    case 6:
                        ret = 600;
                        break;
                    default:
                        throw new InvalidOperationException("cboMaskInterval.SelectedIndex");
                }
            }
            else
            {
                switch (this._owner.cboMaskInterval.SelectedIndex)
                {
                    case 0:
                        ret = 1;
                        break;
                    case 1:
                        ret = 60;
                        break;
                    case 2:
                        ret = 3600;
                        break;
                    case 3:
                        ret = 86400;
                        break;
                    default:
                        throw new InvalidOperationException("cboMaskInterval.SelectedIndex");
                }
            }

            return ret;
        }
        #region SearchMaintainsInformation検索情報設定
        /// <summary>
        /// 検索情報設定メソッド
        /// </summary>
        /// <remarks>前回の動画検索情報を保持</remarks>
        public void SetDisplaySearchTime()
        {
            // A stored condition refills the start and end controls from its local times; without
            // one the owner shows the current date and time instead.
            if (this._researchInfo.vmdSearchCondition != null)
            {
                // Hours are written through SetDisplaySearchHour into the hour boxes, while the
                // minute boxes below take text.
                _commonCtrl.SetDisplaySearchHour(this._owner.StartHourCmbBox, this._researchInfo.vmdSearchCondition.StartTime.LocalTime);
                _commonCtrl.SetDisplaySearchHour(this._owner.EndHourCmbBox, this._researchInfo.vmdSearchCondition.EndTime.LocalTime);
                // Minutes are written as two digits to match the minute box items, so 5 shows as
                // "05".
                if (this._researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute < 10)
                {
                    this._owner.StartTimeCmbBox.Text = Convert.ToString("0" + this._researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute);
                }
                else
                {
                    this._owner.StartTimeCmbBox.Text = Convert.ToString(this._researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute);
                }
                if (this._researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute < 10)
                {
                    this._owner.EndTimeCmbBox.Text = Convert.ToString("0" + this._researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute);
                }
                else
                {
                    this._owner.EndTimeCmbBox.Text = Convert.ToString(this._researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute);
                }
                // Text and then SelectedDate are both written, so the picker shows the stored
                // date.
                this._owner.StartDatePicker.Text = this._researchInfo.vmdSearchCondition.StartTime.LocalTime.ToString();
                this._owner.EndDatePicker.Text = this._researchInfo.vmdSearchCondition.EndTime.LocalTime.ToString();
                //前回保持した数値を表示
                this._owner.StartDatePicker.SelectedDate = this._researchInfo.vmdSearchCondition.StartTime.LocalTime;
                this._owner.EndDatePicker.SelectedDate = this._researchInfo.vmdSearchCondition.EndTime.LocalTime;
            }
            else
            {
                this._owner.SetDisplayDateTimeNow();
            }
        }

        /// <summary>
        /// 機器選択を行い、再生機器名・再生機器選択カメラ名表示
        /// </summary>
        /// <remarks>機器選択情報保持</remarks>
        public bool SetDisplayVmdSearchEquipmentTree()
        {
            // Nothing stored means nothing to restore; false tells the caller that no camera was
            // checked.
            if (this._researchInfo.vmdSearchTargetCollection == null)
            {
                return false;
            }
            // The first stored camera found in the tree is checked and ends the method; for a
            // collection built by SetVmdSearchTargetCollection that is its only camera.
            foreach (SearchTargetEquipmentInfo item in _researchInfo.vmdSearchTargetCollection)
            {
                foreach (CheckTreeViewItem equipmentItem in _owner.vmdTreeView.Items)
                {
                    if (equipmentItem != null)
                    {
                        if (equipmentItem.EquipmentID != 0)
                        {
                            if (equipmentItem.EquipmentID != 0 && equipmentItem.CameraID == 0)
                            {
                                // A unit node is entered only when its EquipmentID equals the
                                // stored one, while a top camera node below is matched by CameraID
                                // alone.
                                if (equipmentItem.EquipmentID == item.EquipmentId)
                                {
                                    foreach (int i in item.TargetCameraIdList)
                                    {
                                        foreach (CheckTreeViewItem cameraItem in equipmentItem.Items)
                                        {
                                            if (cameraItem.CameraID == i)
                                            {
                                                cameraItem.IsChecked = true;
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (int i in item.TargetCameraIdList)
                                {
                                    if (equipmentItem.CameraID == i)
                                    {
                                        equipmentItem.IsChecked = true;
                                        return true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Group nodes are searched depth first for a camera with a stored id.
                            if (SetHierarchyNodeCheckFromIdList(equipmentItem, item.TargetCameraIdList) == true)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the first camera node under prtv whose CameraID is in cameraIDList and returns
        /// true on that match. A node with EquipmentID and CameraID both non-zero is treated as a
        /// camera and its children are not searched.
        /// </summary>
        public bool SetHierarchyNodeCheckFromIdList(CheckTreeViewItem prtv, Collection<int> cameraIDList)
        {
            if (prtv.EquipmentID != 0 && prtv.CameraID != 0)
            {
                foreach (int i in cameraIDList)
                {
                    if (prtv.CameraID == i)
                    {
                        prtv.IsChecked = true;
                        return true;
                    }
                }
            }
            else
            {
                // Any other node, a unit node with CameraID 0 included, is searched through its
                // children depth first, and the first match ends the search.
                foreach (CheckTreeViewItem item in prtv.Items)
                {
                    if (SetHierarchyNodeCheckFromIdList(item, cameraIDList))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 画像表示前回保持
        /// </summary>
        /// <remarks>画像表示・画像情報保持</remarks>
        public void SetDisplayImageArea()
        {
            // Restores the frame for the first camera of the first stored target; the stored
            // collection must hold at least one target with one camera, and nothing more happens
            // when the load fails.
            if (GetVideoImageData(this._researchInfo.vmdSearchTargetCollection[0].EquipmentId, this._researchInfo.vmdSearchTargetCollection[0].TargetCameraIdList[0]) == true)
            {
                QueryCommandParameter func = new QueryCommandParameter();
                // The new control that GetVideoImageData has just placed in the panel.
                IVideoActiveX videoActiveX = this._owner.ActiveX;
                // The control is sized to the panel before areas are drawn, since the stored areas
                // are set in the control's coordinates using ScaleX.
                videoActiveX.AxHost.Width = (int)this._owner.pnlImage.Width;
                videoActiveX.AxHost.Height = (int)this._owner.pnlImage.Height;
                func.EquipmentId = videoActiveX.EquipmentId;
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand("VmdSearch", func);

                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    IVmdSearch iVmdSearch = (IVmdSearch)commandInfo.Command;
                    // Areas are set by position, so the stored list must follow the WHITE to RED
                    // order in which SetVmdSearchCondition wrote it.
                    int cnt = 0;
                    AsmWindowViewModel mainWindow = System.Windows.Window.GetWindow(_owner).DataContext as AsmWindowViewModel;
                    ///動画座標を保持情報を反映
                    foreach (int[] vmdData in this._researchInfo.vmdSearchCondition.VmdCoordinates)
                    {
                        // SetVmdArea writes each stored coordinate array back at its index;
                        // SetVmdSearchCondition stored four, so all four areas are set again.
                        iVmdSearch.SetVmdArea(this._owner.ActiveX, cnt, vmdData, mainWindow.ScaleX);
                        cnt++;
                    }
                    ///白い部分のマスク領域検索、白い部分のマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, WHITE) == true)
                    {
                        this._owner.btnDeleteWhite.IsEnabled = true;

                        // GetVideoImageData turned every sensitivity box off, so on a restore this
                        // test passes for each drawn area, and the stored index goes back in on
                        // HD600.
                        if (this._owner.cboSensitive1.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive1.IsEnabled = true;
                                // Unlike a fresh draw, the stored sensitivity is put back instead
                                // of index 2.
                                this._owner.cboSensitive1.SelectedIndex = this._researchInfo.vmdSearchCondition.Sensitive1;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteWhite.IsEnabled = false;
                        this._owner.cboSensitive1.IsEnabled = false;
                        this._owner.cboSensitive1.SelectedIndex = 0;
                    }
                    ///青い部分のマスク領域検索、青い部分のマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, BLUE) == true)
                    {
                        this._owner.btnDeleteBlue.IsEnabled = true;

                        if (this._owner.cboSensitive2.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive2.IsEnabled = true;
                                this._owner.cboSensitive2.SelectedIndex = this._researchInfo.vmdSearchCondition.Sensitive2;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteBlue.IsEnabled = false;
                        this._owner.cboSensitive2.IsEnabled = false;
                        this._owner.cboSensitive2.SelectedIndex = 0;
                    }
                    ///緑い部分のマスク領域検索、緑のマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, GREEN) == true)
                    {
                        this._owner.btnDeleteGreen.IsEnabled = true;

                        if (this._owner.cboSensitive3.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive3.IsEnabled = true;
                                this._owner.cboSensitive3.SelectedIndex = this._researchInfo.vmdSearchCondition.Sensitive3;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteGreen.IsEnabled = false;
                        this._owner.cboSensitive3.IsEnabled = false;
                        this._owner.cboSensitive3.SelectedIndex = 0;
                    }
                    ///赤い部分のマスク領域検索、赤いのマスクエリアの座標取得
                    if (JudgedDeleteButtonEnabled(iVmdSearch, RED) == true)
                    {
                        this._owner.btnDeleteRed.IsEnabled = true;

                        if (this._owner.cboSensitive4.IsEnabled == false)
                        {
                            if (CheckFindHD600() == true)
                            {
                                this._owner.cboSensitive4.IsEnabled = true;
                                this._owner.cboSensitive4.SelectedIndex = this._researchInfo.vmdSearchCondition.Sensitive4;
                            }
                        }
                    }
                    else
                    {
                        this._owner.btnDeleteRed.IsEnabled = false;
                        this._owner.cboSensitive4.IsEnabled = false;
                        this._owner.cboSensitive4.SelectedIndex = 0;
                    }
                    ///いずれかボタンが有効
                    if (this._owner.btnDeleteWhite.IsEnabled == true || this._owner.btnDeleteBlue.IsEnabled == true || this._owner.btnDeleteGreen.IsEnabled == true || this._owner.btnDeleteRed.IsEnabled == true)
                    {
                        ///機器でマスクインターバルのジャッジを変える
                        if (CheckFindRecorderVMDSearch(new[] { "HD600", "NV200", "NX400" }) == true)
                        {
                            this._owner.cboMaskInterval.IsEnabled = true;
                            // The stored index must fit the list ClearVideoImageData put in the
                            // box for this recorder.
                            this._owner.cboMaskInterval.SelectedIndex = this._researchInfo.vmdSearchCondition.MaskInterval;
                        }
                        else
                        {
                            this._owner.cboMaskInterval.IsEnabled = false;
                        }
                    }
                    else
                    {
                        this._owner.cboMaskInterval.IsEnabled = false;
                    }

                    //消去ボタン(全範囲ボタン)押下可能
                    this._owner.btnAllArea.IsEnabled = true;

                    // All-area and image display are turned on once a frame and command exist,
                    // whether or not any stored area was drawn.
                    this._owner.btnImageDisplay.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// 検索情報をメンバ変数に保持
        /// </summary>
        private void SetMaintainsVmdSearchInfo()
        {
            // Stores references to the owner's current condition and target collection; the next
            // search gives the owner new objects rather than changing these ones, so the stored
            // values stay as they were.
            this._researchInfo.searchType = SearchCommonControl.KindOfSearch.Vmd;
            this._SearchListDataGrid = this._owner.SearchListDataGrid;
            this._researchInfo.vmdSearchCondition = this._owner.VmdSearchCondition;
            this._researchInfo.vmdSearchTargetCollection = this._owner.VmdSearchTargetInfoCollection;
        }
        #endregion
    }
}
