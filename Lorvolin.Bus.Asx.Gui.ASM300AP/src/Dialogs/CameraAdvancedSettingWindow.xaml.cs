/*
 * Lets the user edit advanced settings for several device rows side by side in one grid, with a
 * master row on top that pushes a chosen value to every checked row. The constructor takes the
 * master row from DeviceSettingAssistant and the row of each passed tree node, points every row's
 * value-changed callbacks at this window's handlers, and binds the list to CameraDataGrid. Each
 * handler acts only when the master row raised it, and copies the value into checked rows whose
 * own option table offers it. The OK handler asks the user to confirm FourStreamMode changes,
 * writes each edited row back to its node through DeviceSettingAssistant, and closes with a true
 * DialogResult; Cancel closes with false.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// カメラ詳細設定画面です。
    /// </summary>
    public partial class CameraAdvancedSettingWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Public flag backed by _needChildReboot. OkButton_Click sets it to true at its start, and
        /// nothing else in this class writes it. So it stays false unless OK has been clicked at
        /// least once, even when that click was then stopped at a confirmation prompt.
        /// </summary>
        public bool NeedChildReboot
        {
            get { return _needChildReboot; }
            set { _needChildReboot = value; }
        }

        /// <summary>
        /// Starts false for each new window instance.
        /// </summary>
        private bool _needChildReboot = false;

        /// <summary>
        /// カメラ情報リスト
        /// </summary>
        private ObservableCollection<AdvancedSettingViewModel> _cameraInfoDataModelList = new ObservableCollection<AdvancedSettingViewModel>();
        /// <summary>
        /// Maps each editable grid row to the tree node it came from. The master row is never
        /// added, so OkButton_Click writes back only the per-node rows. Both loops in
        /// OkButton_Click walk this map in its enumeration order.
        /// </summary>
        private Dictionary<AdvancedSettingViewModel, AdvancedSettingTreeNodeViewModel> _dictionary = new Dictionary<AdvancedSettingViewModel, AdvancedSettingTreeNodeViewModel>();
        /// <summary>
        /// 詳細設定画面を表示します。
        /// </summary>
        public CameraAdvancedSettingWindow(List<AdvancedSettingTreeNodeViewModel> selectedInfo)
        {
            // Must run first, because CameraDataGrid, which the end of the constructor binds, is
            // created by it.
            InitializeComponent();
            //最小化ボタンを非表示
            this.IsMinButtonEnabled = false;

            // The master row gets the same handlers as the per-node rows, and every handler tests
            // IsMaster, so only changes made in this row spread to others. FourStreamMode has no
            // callback in the list below, so a master change to it is not spread.
            AdvancedSettingViewModel masterRow = DeviceSettingAssistant.GetMasterRow();

            //コンボボックスイベント登録
            #region コンボボックスイベント登録
            masterRow.OsdNameDisp_ValueChanged = OsdNameDisp_SelectionChanged;
            masterRow.TimeDisp_ValueChanged = TimeDisp_SelectionChanged;
            masterRow.OsdNameDispPos_ValueChanged = OsdNameDispPos_SelectionChanged;
            masterRow.Stream1Resolution_ValueChanged = Stream1Resolution_SelectionChanged;
            masterRow.StreamingMode1_ValueChanged = StreamingMode1_SelectionChanged;
            masterRow.Stream1MaxBitRate_ValueChanged = Stream1MaxBitRate_SelectionChanged;
            masterRow.Stream1ControlPeriod_ValueChanged = Stream1ControlPeriod_SelectionChanged;
            masterRow.Stream1ClientMaxBitRate_ValueChanged = Stream1ClientMaxBitRate_SelectionChanged;
            masterRow.Stream2Resolution_ValueChanged = Stream2Resolution_SelectionChanged;
            masterRow.StreamingMode2_ValueChanged = StreamingMode2_SelectionChanged;
            masterRow.Stream2MaxBitRate_ValueChanged = Stream2MaxBitRate_SelectionChanged;
            masterRow.Stream2ControlPeriod_ValueChanged = Stream2ControlPeriod_SelectionChanged;
            masterRow.Stream2ClientMaxBitRate_ValueChanged = Stream2ClientMaxBitRate_SelectionChanged;
            masterRow.Stream3Resolution_ValueChanged = Stream3Resolution_SelectionChanged;
            masterRow.StreamingMode3_ValueChanged = StreamingMode3_SelectionChanged;
            masterRow.Stream3MaxBitRate_ValueChanged = Stream3MaxBitRate_SelectionChanged;
            masterRow.Stream3ControlPeriod_ValueChanged = Stream3ControlPeriod_SelectionChanged;
            masterRow.Stream3ClientMaxBitRate_ValueChanged = Stream3ClientMaxBitRate_SelectionChanged;
            masterRow.Stream4Resolution_ValueChanged = Stream4Resolution_SelectionChanged;
            masterRow.StreamingMode4_ValueChanged = StreamingMode4_SelectionChanged;
            masterRow.Stream4MaxBitRate_ValueChanged = Stream4MaxBitRate_SelectionChanged;
            masterRow.Stream4ControlPeriod_ValueChanged = Stream4ControlPeriod_SelectionChanged;
            masterRow.Stream4ClientMaxBitRate_ValueChanged = Stream4ClientMaxBitRate_SelectionChanged;
            masterRow.RefreshInterval_ValueChanged = RefreshInterval_SelectionChanged;
            masterRow.InstallationMethod_ValueChanged = InstallationMethod_SelectionChanged;
            masterRow.PanTiltFlip_ValueChanged = PanTiltFlip_SelectionChanged;
            masterRow.SuperDynamic_WideDynamic_ValueChanged = SuperDynamic_WideDynamic_SelectionChanged;
            masterRow.DarkCorrection_ValueChanged = DarkCorrection_SelectionChanged;
            masterRow.LumpDisp_ValueChanged = LumpDisp_SelectionChanged;
            masterRow.BackLightCorrection_ValueChanged = BackLightCorrection_SelectionChanged;
            masterRow.AmountOfLightControl_ValueChanged = AmountOfLightControl_SelectionChanged;
            masterRow.AutoSlowShutter_ValueChanged = AutoSlowShutter_SelectionChanged;
            masterRow.SwitchingBlackAndWhite_ValueChanged = SwitchingBlackAndWhite_SelectionChanged;
            masterRow.VmdAlarm_ValueChanged = VmdAlarm_SelectionChanged;
            masterRow.VmdSensitivity_ValueChanged = VmdSensitivity_SelectionChanged;
            masterRow.MicSensitivity_ValueChanged = MicSensitivity_SelectionChanged;
            #endregion
            // The master is added first, so index 0 of the grid source is the master and the other
            // rows follow selectedInfo's order. selectedInfo must not be null. If it is empty, the
            // grid shows only the master row and OK has nothing to write back.
            _cameraInfoDataModelList.Add(masterRow);
            foreach (AdvancedSettingTreeNodeViewModel item in selectedInfo)
            {
                // The grid gets the row returned by GetCopy rather than item.AdvancedViewModel.
                // OkButton_Click later compares this row's FourStreamMode with the node's view
                // model and copies it back through AdvancedCopy only after the user confirms.
                AdvancedSettingViewModel advanced = item.AdvancedViewModel.GetCopy();
                // Keyed by the grid row so that OK can find the source node. Dictionary.Add throws
                // ArgumentException if an equal key is already present.
                _dictionary.Add(advanced, item);
                //コンボボックスイベント登録
                #region コンボボックスイベント登録
                advanced.OsdNameDisp_ValueChanged = OsdNameDisp_SelectionChanged;
                advanced.TimeDisp_ValueChanged = TimeDisp_SelectionChanged;
                advanced.OsdNameDispPos_ValueChanged = OsdNameDispPos_SelectionChanged;
                advanced.Stream1Resolution_ValueChanged = Stream1Resolution_SelectionChanged;
                advanced.StreamingMode1_ValueChanged = StreamingMode1_SelectionChanged;
                advanced.Stream1MaxBitRate_ValueChanged = Stream1MaxBitRate_SelectionChanged;
                advanced.Stream1ControlPeriod_ValueChanged = Stream1ControlPeriod_SelectionChanged;
                advanced.Stream1ClientMaxBitRate_ValueChanged = Stream1ClientMaxBitRate_SelectionChanged;
                advanced.Stream2Resolution_ValueChanged = Stream2Resolution_SelectionChanged;
                advanced.StreamingMode2_ValueChanged = StreamingMode2_SelectionChanged;
                advanced.Stream2MaxBitRate_ValueChanged = Stream2MaxBitRate_SelectionChanged;
                advanced.Stream2ControlPeriod_ValueChanged = Stream2ControlPeriod_SelectionChanged;
                advanced.Stream2ClientMaxBitRate_ValueChanged = Stream2ClientMaxBitRate_SelectionChanged;
                advanced.Stream3Resolution_ValueChanged = Stream3Resolution_SelectionChanged;
                advanced.StreamingMode3_ValueChanged = StreamingMode3_SelectionChanged;
                advanced.Stream3MaxBitRate_ValueChanged = Stream3MaxBitRate_SelectionChanged;
                advanced.Stream3ControlPeriod_ValueChanged = Stream3ControlPeriod_SelectionChanged;
                advanced.Stream3ClientMaxBitRate_ValueChanged = Stream3ClientMaxBitRate_SelectionChanged;
                advanced.Stream4Resolution_ValueChanged = Stream4Resolution_SelectionChanged;
                advanced.StreamingMode4_ValueChanged = StreamingMode4_SelectionChanged;
                advanced.Stream4MaxBitRate_ValueChanged = Stream4MaxBitRate_SelectionChanged;
                advanced.Stream4ControlPeriod_ValueChanged = Stream4ControlPeriod_SelectionChanged;
                advanced.Stream4ClientMaxBitRate_ValueChanged = Stream4ClientMaxBitRate_SelectionChanged;
                advanced.RefreshInterval_ValueChanged = RefreshInterval_SelectionChanged;
                advanced.InstallationMethod_ValueChanged = InstallationMethod_SelectionChanged;
                advanced.PanTiltFlip_ValueChanged = PanTiltFlip_SelectionChanged;
                advanced.SuperDynamic_WideDynamic_ValueChanged = SuperDynamic_WideDynamic_SelectionChanged;
                advanced.DarkCorrection_ValueChanged = DarkCorrection_SelectionChanged;
                advanced.LumpDisp_ValueChanged = LumpDisp_SelectionChanged;
                advanced.BackLightCorrection_ValueChanged = BackLightCorrection_SelectionChanged;
                advanced.AmountOfLightControl_ValueChanged = AmountOfLightControl_SelectionChanged;
                advanced.AutoSlowShutter_ValueChanged = AutoSlowShutter_SelectionChanged;
                advanced.SwitchingBlackAndWhite_ValueChanged = SwitchingBlackAndWhite_SelectionChanged;
                advanced.VmdAlarm_ValueChanged = VmdAlarm_SelectionChanged;
                advanced.VmdSensitivity_ValueChanged = VmdSensitivity_SelectionChanged;
                advanced.MicSensitivity_ValueChanged = MicSensitivity_SelectionChanged;
                #endregion
                // The row's callbacks are set before it is added, so they already point at this
                // window's handlers when the grid first shows it.
                _cameraInfoDataModelList.Add(advanced);
            }
            // The handlers read this same collection back from ItemsSource. If ItemsSource were
            // replaced with another collection type, their cast would yield null and every handler
            // would do nothing.
            CameraDataGrid.ItemsSource = _cameraInfoDataModelList;
        }


        /// <summary>
        /// OKボタンハンドラ
        /// </summary>
        /// <param name="sender">送信者オブジェクト</param>
        /// <param name="e">送信者イベントデータ</param>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Set before the confirmation prompts below. It is therefore true even when a prompt
            // is cancelled and the dialog stays open.
            _needChildReboot = true;

            // This first pass only asks. For every row whose FourStreamMode differs from its
            // node's current value, it shows one OK/Cancel prompt with Cancel as the default
            // button. For example, three rows with a changed mode give up to three prompts;
            // choosing Cancel on the second returns at once, and the third is never asked. Nothing
            // is written until all prompts pass, so a cancel leaves every node as it was.
            foreach (var item in _dictionary)
            {
                if (item.Value.AdvancedViewModel.FourStreamMode != item.Key.FourStreamMode)
                {
                    if (MessageBox.Show(SettingMessageResource.CAMERA_ADVANCED_SETTING_WINDOW_CHANGE_FOURSTREAMMODE, string.Empty, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, MessageBoxResult.Cancel) == MessageBoxResult.Cancel)
                    {
                        // Returning without setting DialogResult keeps the window open, so the
                        // user can revise the rows or press Cancel.
                        e.Handled = false;
                        return;
                    }
                }
            }

            // This second pass writes back. It runs only after every mode change found above was
            // confirmed, and it visits every row, changed or not.
            foreach (var item in _dictionary)
            {
                // Held in a local because AdvancedCopy takes it by ref. The lines below use this
                // local, which after the call refers to whatever AdvancedCopy left in it.
                var advancedViewModel = item.Value.AdvancedViewModel;

                // The source is the grid row (the dictionary key), and the target is the local
                // reference to the node's view model.
                DeviceSettingAssistant.AdvancedCopy(ref advancedViewModel, item.Key);

                // Only nodes of type CAMERA get a recomputed SearchModelName. Other equipment
                // types go straight to SetRecorderSettingData.
                if (item.Value.EquipmentType == EquipmentSettingType.CAMERA)
                {
                    // The previous name is read through the node rather than the local, and the
                    // FourStreamMode just copied in is cast to ImagePatternType, so a changed
                    // stream mode can yield a different search model name. An enum cast does not
                    // check that the number is a defined member.
                    advancedViewModel.SearchModelName = DeviceSettingAssistant.GetSearchModelName(
                        item.Value.AdvancedViewModel.SearchModelName,
                        item.Value.CamModel,
                        (AdvancedSettingViewModel.ImagePatternType)advancedViewModel.FourStreamMode);
                }

                // Called once per row, after the row's values and search model name are in place,
                // so it receives that row's final state.
                DeviceSettingAssistant.SetRecorderSettingData(advancedViewModel);
            }

            // In WPF, setting DialogResult on a window opened with ShowDialog closes it, and
            // ShowDialog returns true.
            this.DialogResult = true;
        }

        /// <summary>
        /// キャンセルボタンハンドラ
        /// </summary>
        /// <param name="sender">送信者オブジェクト</param>
        /// <param name="e">送信者イベントデータ</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // This handler writes nothing back to the nodes, so values copied between grid rows
            // are dropped. NeedChildReboot keeps whatever value it already had.
            this.DialogResult = false;
        }

        /// <summary>
        /// AllCheckBoxハンドラ
        /// </summary>
        /// <param name="sender">送信者オブジェクト</param>
        /// <param name="e">送信者イベントデータ</param>
        private void AllCheckBox_CheckChanged(object sender, RoutedEventArgs e)
        {
            // The header checkbox is taken from sender, so this handler is meant to be wired only
            // to a CheckBox.
            var checkBox = sender as CheckBox;

            // Reads ItemsSource, which the constructor set to _cameraInfoDataModelList. If it
            // holds another collection type, nothing changes.
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (collection != null)
            {
                foreach (var item in collection)
                {
                    // The master row is skipped, so this box never drives its IsChecked. The
                    // fan-out handlers ignore the master through IsMaster in any case.
                    if (item.IsMaster == false)
                    {
                        // CheckBox.IsChecked is bool?, so the indeterminate (null) state counts as
                        // unchecked here and clears every per-node row.
                        item.IsChecked = checkBox.IsChecked == true;
                    }
                }
            }
        }

        /// <summary>
        /// 表示形式 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void OsdNameDisp_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // Every row calls this handler when its value changes, so sender may be the master or
            // any per-node row. The name master fits only once the IsMaster test below passes.
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // A change in a per-node row stops here; only the master row's selection is spread.
            // This also blocks a cascade if assigning a row's property below raises that row's own
            // callback.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // Unchecked rows keep their own value, so the user selects target rows with
                    // their checkboxes before changing the master.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.OsdNameDispItem != null)
                        {
                            // Each target row's own option table decides whether the master value
                            // is allowed for that device.
                            foreach (DataRow row in item.OsdNameDispItem.Rows)
                            {
                                // ItemArray holds every column of the DataRow, so a match in any
                                // column counts. Contains compares with object equality, so a
                                // boxed int 2 matches neither a boxed long 2 nor the string "2".
                                if (row.ItemArray.Contains(master.OsdNameDisp))
                                {
                                    // This assignment sits inside the row loop, so if several
                                    // table rows match, the same value is set once per match.
                                    item.OsdNameDisp = master.OsdNameDisp;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 時刻表示 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void TimeDisp_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // Works the same way as OsdNameDisp_SelectionChanged, applied to TimeDisp and its
            // TimeDispItem table.
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        // A row with no TimeDispItem table is skipped and keeps its value rather
                        // than receiving an unchecked one.
                        if (item.TimeDispItem != null)
                        {
                            foreach (DataRow row in item.TimeDispItem.Rows)
                            {
                                // Worked case: the master picks value v. Camera A's table has a
                                // row containing v, so A.TimeDisp becomes v. Camera B's table
                                // lacks v, so B keeps its old value, and no message is shown.
                                if (row.ItemArray.Contains(master.TimeDisp))
                                {
                                    item.TimeDisp = master.TimeDisp;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 名称表示位置 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void OsdNameDispPos_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // collection is null when ItemsSource is not an
            // ObservableCollection<AdvancedSettingViewModel>, and then nothing is copied.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.OsdNameDispPosItem != null)
                        {
                            foreach (DataRow row in item.OsdNameDispPosItem.Rows)
                            {
                                // Checked rows are visited in grid order with the master excluded.
                                // Each row is decided on its own table, independently of the
                                // others.
                                if (row.ItemArray.Contains(master.OsdNameDispPos))
                                {
                                    item.OsdNameDispPos = master.OsdNameDispPos;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定1解像度 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream1Resolution_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Stream 1 resolution is matched against each row's own Stream1ResolutionItem. Rows
            // whose devices offer different resolution lists can therefore end up with different
            // values after one master change.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream1ResolutionItem != null)
                        {
                            foreach (DataRow row in item.Stream1ResolutionItem.Rows)
                            {
                                // ItemArray reports empty cells as DBNull.Value, so a null master
                                // value does not match an empty cell.
                                if (row.ItemArray.Contains(master.Stream1Resolution))
                                {
                                    item.Stream1Resolution = master.Stream1Resolution;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定1送信モード コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void StreamingMode1_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Both conditions are needed: a master change with no bound collection does nothing,
            // and a per-node change never spreads.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.StreamingMode1Item != null)
                        {
                            foreach (DataRow row in item.StreamingMode1Item.Rows)
                            {
                                // Changing the mode on the master does not touch the target rows'
                                // other stream-1 settings here. Each of those has its own handler
                                // and is copied only when the master changes that field.
                                if (row.ItemArray.Contains(master.StreamingMode1))
                                {
                                    item.StreamingMode1 = master.StreamingMode1;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定1最大ビットレート コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream1MaxBitRate_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        // The max bit rate is copied only to rows whose Stream1MaxBitRateItem
                        // lists it, which keeps each row's selection inside its own list.
                        if (item.Stream1MaxBitRateItem != null)
                        {
                            foreach (DataRow row in item.Stream1MaxBitRateItem.Rows)
                            {
                                // For example, with three checked cameras where two tables contain
                                // the master's rate and one does not, two rows are updated and the
                                // third keeps its rate.
                                if (row.ItemArray.Contains(master.Stream1MaxBitRate))
                                {
                                    item.Stream1MaxBitRate = master.Stream1MaxBitRate;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定1制御周期 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream1ControlPeriod_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Same guard as the other handlers. Every update below finishes before the handler
            // returns to the row that raised it.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream1ControlPeriodItem != null)
                        {
                            foreach (DataRow row in item.Stream1ControlPeriodItem.Rows)
                            {
                                if (row.ItemArray.Contains(master.Stream1ControlPeriod))
                                {
                                    // The target receives the object read from
                                    // master.Stream1ControlPeriod, not the table cell that matched
                                    // it.
                                    item.Stream1ControlPeriod = master.Stream1ControlPeriod;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定1クライアント最大ビットレート コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream1ClientMaxBitRate_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Only stream 1's client max bit rate is touched. The per-stream handlers are
            // independent, so a master change to stream 1 never reaches streams 2 to 4.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream1ClientMaxBitRateItem != null)
                        {
                            foreach (DataRow row in item.Stream1ClientMaxBitRateItem.Rows)
                            {
                                // Both the check and the copy re-read
                                // master.Stream1ClientMaxBitRate, so they use the master's current
                                // value when the loop reaches each row.
                                if (row.ItemArray.Contains(master.Stream1ClientMaxBitRate))
                                {
                                    item.Stream1ClientMaxBitRate = master.Stream1ClientMaxBitRate;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定2解像度 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream2Resolution_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Stream 2 counterpart of Stream1Resolution_SelectionChanged, reading
            // Stream2ResolutionItem instead.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        // A null table means the row offers no list for this field, so the row is
                        // left out rather than forced to the master value.
                        if (item.Stream2ResolutionItem != null)
                        {
                            foreach (DataRow row in item.Stream2ResolutionItem.Rows)
                            {
                                if (row.ItemArray.Contains(master.Stream2Resolution))
                                {
                                    item.Stream2Resolution = master.Stream2Resolution;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定2送信モード コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void StreamingMode2_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // IsChecked is read when this handler runs. Checking a row after the master
                    // was changed does not copy the earlier value; the master must be changed
                    // again.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.StreamingMode2Item != null)
                        {
                            foreach (DataRow row in item.StreamingMode2Item.Rows)
                            {
                                if (row.ItemArray.Contains(master.StreamingMode2))
                                {
                                    item.StreamingMode2 = master.StreamingMode2;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定2最大ビットレート コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream2MaxBitRate_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream2MaxBitRateItem != null)
                        {
                            foreach (DataRow row in item.Stream2MaxBitRateItem.Rows)
                            {
                                // An empty Stream2MaxBitRateItem table has no rows, so the loop
                                // body never runs and the row keeps its value.
                                if (row.ItemArray.Contains(master.Stream2MaxBitRate))
                                {
                                    item.Stream2MaxBitRate = master.Stream2MaxBitRate;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定2制御周期 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream2ControlPeriod_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Only the master row's change is spread, and only while the grid is bound to the
            // expected collection type.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream2ControlPeriodItem != null)
                        {
                            foreach (DataRow row in item.Stream2ControlPeriodItem.Rows)
                            {
                                if (row.ItemArray.Contains(master.Stream2ControlPeriod))
                                {
                                    // As in every handler here, the value lives only in the grid
                                    // row until OkButton_Click copies the row back to its node.
                                    item.Stream2ControlPeriod = master.Stream2ControlPeriod;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定2クライアント最大ビットレート コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream2ClientMaxBitRate_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream2ClientMaxBitRateItem != null)
                        {
                            foreach (DataRow row in item.Stream2ClientMaxBitRateItem.Rows)
                            {
                                // The inner loop keeps scanning after a match. The result is the
                                // same as stopping at the first match, because every match assigns
                                // the same value.
                                if (row.ItemArray.Contains(master.Stream2ClientMaxBitRate))
                                {
                                    item.Stream2ClientMaxBitRate = master.Stream2ClientMaxBitRate;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定3解像度 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream3Resolution_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Stream 3 counterpart of the resolution handler. The master row is never written by
            // this loop, because it fails the IsMaster == false test.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream3ResolutionItem != null)
                        {
                            foreach (DataRow row in item.Stream3ResolutionItem.Rows)
                            {
                                if (row.ItemArray.Contains(master.Stream3Resolution))
                                {
                                    item.Stream3Resolution = master.Stream3Resolution;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定3送信モード コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void StreamingMode3_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.StreamingMode3Item != null)
                        {
                            foreach (DataRow row in item.StreamingMode3Item.Rows)
                            {
                                // Example: row A is checked and its table lists the mode, row B is
                                // checked without it, and row C is unchecked but lists it. Only A
                                // changes.
                                if (row.ItemArray.Contains(master.StreamingMode3))
                                {
                                    item.StreamingMode3 = master.StreamingMode3;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定3最大ビットレート コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream3MaxBitRate_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        // Each checked row is judged by its own Stream3MaxBitRateItem, which may
                        // list different rates from the master's list.
                        if (item.Stream3MaxBitRateItem != null)
                        {
                            foreach (DataRow row in item.Stream3MaxBitRateItem.Rows)
                            {
                                if (row.ItemArray.Contains(master.Stream3MaxBitRate))
                                {
                                    item.Stream3MaxBitRate = master.Stream3MaxBitRate;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定3制御周期 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream3ControlPeriod_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream3ControlPeriodItem != null)
                        {
                            foreach (DataRow row in item.Stream3ControlPeriodItem.Rows)
                            {
                                // Matching relies on Equals of the boxed values, so a master value
                                // and a table cell of different numeric types never match, even if
                                // they print alike.
                                if (row.ItemArray.Contains(master.Stream3ControlPeriod))
                                {
                                    item.Stream3ControlPeriod = master.Stream3ControlPeriod;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定3クライアント最大ビットレート コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream3ClientMaxBitRate_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // Rows are visited in grid order, which after the master is the order of the
                    // selectedInfo list passed to the constructor.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream3ClientMaxBitRateItem != null)
                        {
                            foreach (DataRow row in item.Stream3ClientMaxBitRateItem.Rows)
                            {
                                if (row.ItemArray.Contains(master.Stream3ClientMaxBitRate))
                                {
                                    item.Stream3ClientMaxBitRate = master.Stream3ClientMaxBitRate;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定4解像度 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream4Resolution_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Stream 4 counterpart of the resolution handler, reading Stream4ResolutionItem.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream4ResolutionItem != null)
                        {
                            foreach (DataRow row in item.Stream4ResolutionItem.Rows)
                            {
                                // A resolution that no cell of a row's table contains is silently
                                // not applied to that row.
                                if (row.ItemArray.Contains(master.Stream4Resolution))
                                {
                                    item.Stream4Resolution = master.Stream4Resolution;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定4送信モード コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void StreamingMode4_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        // Rows lacking a StreamingMode4Item table are passed over, and their mode
                        // stays as it was.
                        if (item.StreamingMode4Item != null)
                        {
                            foreach (DataRow row in item.StreamingMode4Item.Rows)
                            {
                                // The stream 4 mode is copied only when offered by the row's own
                                // list. The FourStreamMode compared in OkButton_Click is a
                                // separate field that no handler here spreads.
                                if (row.ItemArray.Contains(master.StreamingMode4))
                                {
                                    item.StreamingMode4 = master.StreamingMode4;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定4最大ビットレート コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream4MaxBitRate_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream4MaxBitRateItem != null)
                        {
                            foreach (DataRow row in item.Stream4MaxBitRateItem.Rows)
                            {
                                // Same matching rule as the other bit-rate handlers: every column
                                // of each table row is searched for the master's value.
                                if (row.ItemArray.Contains(master.Stream4MaxBitRate))
                                {
                                    item.Stream4MaxBitRate = master.Stream4MaxBitRate;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定4制御周期 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream4ControlPeriod_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream4ControlPeriodItem != null)
                        {
                            foreach (DataRow row in item.Stream4ControlPeriodItem.Rows)
                            {
                                // If several checked rows share one table, they all receive the
                                // value or all keep theirs together.
                                if (row.ItemArray.Contains(master.Stream4ControlPeriod))
                                {
                                    item.Stream4ControlPeriod = master.Stream4ControlPeriod;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 映像配信設定4クライアント最大ビットレート コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void Stream4ClientMaxBitRate_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // The IsChecked test is compared with true, so a row with IsChecked false is
                    // left unchanged.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.Stream4ClientMaxBitRateItem != null)
                        {
                            foreach (DataRow row in item.Stream4ClientMaxBitRateItem.Rows)
                            {
                                if (row.ItemArray.Contains(master.Stream4ClientMaxBitRate))
                                {
                                    // Only this one field of the target row is set; its other
                                    // stream 4 settings are untouched.
                                    item.Stream4ClientMaxBitRate = master.Stream4ClientMaxBitRate;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新時間間隔 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void RefreshInterval_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Values copied here stay in the grid rows until OkButton_Click writes them back
            // through AdvancedCopy. CancelButton_Click discards them.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.RefreshIntervalItem != null)
                        {
                            foreach (DataRow row in item.RefreshIntervalItem.Rows)
                            {
                                // The refresh interval is applied only where the target row's
                                // RefreshIntervalItem has a cell equal to it.
                                if (row.ItemArray.Contains(master.RefreshInterval))
                                {
                                    item.RefreshInterval = master.RefreshInterval;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 取付方法 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void InstallationMethod_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Same guard: the handler is wired to every row in the constructor but does work only
            // for the master.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.InstallationMethodItem != null)
                        {
                            foreach (DataRow row in item.InstallationMethodItem.Rows)
                            {
                                // The mounting method is copied only to rows whose
                                // InstallationMethodItem offers it; other checked rows keep their
                                // own value.
                                if (row.ItemArray.Contains(master.InstallationMethod))
                                {
                                    item.InstallationMethod = master.InstallationMethod;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// パン・チルトの反転 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void PanTiltFlip_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // Rows are filtered first by IsMaster and then by IsChecked, so the master row
                    // can never be a target of its own change.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.PanTiltFlipItem != null)
                        {
                            foreach (DataRow row in item.PanTiltFlipItem.Rows)
                            {
                                // The master's PanTiltFlip must equal a cell of the target table
                                // by object equality, or the target is not updated.
                                if (row.ItemArray.Contains(master.PanTiltFlip))
                                {
                                    item.PanTiltFlip = master.PanTiltFlip;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// スーパーワイドダイナミック コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void SuperDynamic_WideDynamic_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Same pattern, applied to SuperDynamic_WideDynamic and its
            // SuperDynamic_WideDynamicItem table.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.SuperDynamic_WideDynamicItem != null)
                        {
                            foreach (DataRow row in item.SuperDynamic_WideDynamicItem.Rows)
                            {
                                // When a row's table does not include the master's choice, that
                                // row keeps its previous setting, with no prompt or message.
                                if (row.ItemArray.Contains(master.SuperDynamic_WideDynamic))
                                {
                                    item.SuperDynamic_WideDynamic = master.SuperDynamic_WideDynamic;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 低照度域補正 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void DarkCorrection_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // Unchecked per-node rows are not touched, even if their tables would accept
                    // the master value.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.DarkCorrectionItem != null)
                        {
                            foreach (DataRow row in item.DarkCorrectionItem.Rows)
                            {
                                // The match test and the assignment both read
                                // master.DarkCorrection, so the row gets the value the master
                                // holds at this moment.
                                if (row.ItemArray.Contains(master.DarkCorrection))
                                {
                                    item.DarkCorrection = master.DarkCorrection;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ランプ表示 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void LumpDisp_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // Targets are taken from the collection bound to the grid, not from
                    // _dictionary, though both hold the same per-node rows.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.LumpDispItem != null)
                        {
                            foreach (DataRow row in item.LumpDispItem.Rows)
                            {
                                // A match in any column of LumpDispItem's rows is enough for the
                                // value to be copied.
                                if (row.ItemArray.Contains(master.LumpDisp))
                                {
                                    item.LumpDisp = master.LumpDisp;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 逆光補正 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void BackLightCorrection_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        // A row whose BackLightCorrectionItem is null is skipped before its rows
                        // are read.
                        if (item.BackLightCorrectionItem != null)
                        {
                            foreach (DataRow row in item.BackLightCorrectionItem.Rows)
                            {
                                // Applied per row: one master change can update some checked rows
                                // and leave others unchanged, depending on each table.
                                if (row.ItemArray.Contains(master.BackLightCorrection))
                                {
                                    item.BackLightCorrection = master.BackLightCorrection;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 自動調光 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void AmountOfLightControl_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // Both IsMaster false and IsChecked true are required for a row to receive the
                    // master's AmountOfLightControl.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.AmountOfLightControlItem != null)
                        {
                            foreach (DataRow row in item.AmountOfLightControlItem.Rows)
                            {
                                // With two matching table rows, the value is assigned twice; the
                                // result equals a single assignment.
                                if (row.ItemArray.Contains(master.AmountOfLightControl))
                                {
                                    item.AmountOfLightControl = master.AmountOfLightControl;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// オートスロー シャッター コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void AutoSlowShutter_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // The master row raised this call and is excluded here, so only per-node rows
                    // can change.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.AutoSlowShutterItem != null)
                        {
                            foreach (DataRow row in item.AutoSlowShutterItem.Rows)
                            {
                                // The auto slow shutter value is copied only when the target row's
                                // list offers it, which keeps the row's selection inside its own
                                // list.
                                if (row.ItemArray.Contains(master.AutoSlowShutter))
                                {
                                    item.AutoSlowShutter = master.AutoSlowShutter;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 白黒自動切り換え コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void SwitchingBlackAndWhite_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // Rows are checked in grid order; each update is independent and does not
                    // depend on earlier rows.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.SwitchingBlackAndWhiteItem != null)
                        {
                            foreach (DataRow row in item.SwitchingBlackAndWhiteItem.Rows)
                            {
                                // A target table lacking the master's value leaves that row's
                                // SwitchingBlackAndWhite unchanged.
                                if (row.ItemArray.Contains(master.SwitchingBlackAndWhite))
                                {
                                    item.SwitchingBlackAndWhite = master.SwitchingBlackAndWhite;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 動体検知録画 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void VmdAlarm_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Same guard as every other handler: changes raised by per-node rows are not spread.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.VmdAlarmItem != null)
                        {
                            foreach (DataRow row in item.VmdAlarmItem.Rows)
                            {
                                // The motion detection alarm value is copied only where the row's
                                // VmdAlarmItem lists it.
                                if (row.ItemArray.Contains(master.VmdAlarm))
                                {
                                    item.VmdAlarm = master.VmdAlarm;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 動体検知感度 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void VmdSensitivity_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    // Checking rows after changing the master does not copy the earlier master
                    // value; only later master changes reach them.
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.VmdSensitivityItem != null)
                        {
                            foreach (DataRow row in item.VmdSensitivityItem.Rows)
                            {
                                // Equality follows the boxed values' Equals, so the cell and the
                                // master value must be of the same type to match.
                                if (row.ItemArray.Contains(master.VmdSensitivity))
                                {
                                    item.VmdSensitivity = master.VmdSensitivity;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// マイク感度 コンボボックスのSelectionChangedのハンドラです。
        /// </summary>
        private void MicSensitivity_SelectionChanged(AdvancedSettingViewModel sender)
        {
            var master = sender;
            var collection = this.CameraDataGrid.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // Last of the fan-out handlers, following the same guard, filter, table check and copy
            // as the others.
            if (master.IsMaster && collection != null)
            {
                foreach (var item in collection)
                {
                    if (item.IsMaster == false && item.IsChecked == true)
                    {
                        if (item.MicSensitivityItem != null)
                        {
                            foreach (DataRow row in item.MicSensitivityItem.Rows)
                            {
                                // A row is updated only if its MicSensitivityItem contains the
                                // master's value; otherwise it keeps its own sensitivity until OK
                                // writes the rows back.
                                if (row.ItemArray.Contains(master.MicSensitivity))
                                {
                                    item.MicSensitivity = master.MicSensitivity;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
