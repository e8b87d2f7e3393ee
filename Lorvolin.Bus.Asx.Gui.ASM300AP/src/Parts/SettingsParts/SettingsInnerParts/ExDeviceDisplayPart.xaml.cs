/*
 * External-device linkage panel with four combos: lighting pattern, lighting time, buzzer pattern
 * and buzzer time. InitializeSetting binds each combo once to a DataView. The lighting and buzzer
 * pattern lists are later emptied and refilled in place by SetLightingPattern(level) and
 * ChangeThresholdDisp(flag), so the combos keep their bindings. Selecting the Threshold buzzer
 * pattern enables a button that opens ThresholdWindow as a modal dialog. That dialog gets the four
 * thresholds and four buzzer patterns held here and copies them back on OK. The Threshold and
 * B_Time properties expose the same fields for outside code.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// ExDeviceDisplayPart.xaml の相互作用ロジック
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506")]
    public partial class ExDeviceDisplayPart : Grid
    {
        #region -- members --

        /// <summary>
        /// Column names shared by every table built here and by all four combos' DisplayMemberPath
        /// and SelectedValuePath.
        /// </summary>
        private const string DISPLAY_NAME = "Text";
        private const string VALUE_NAME = "Value";
        private const string TABLE_NAME_LIGHTING = "LightingTable";
        private const string TABLE_NAME_LIGHTING_TIME = "LightingTimeTable";
        private const string TABLE_NAME_BUZZER = "BuzzerTable";
        private const string TABLE_NAME_BUZZER_TIME = "BuzzerTimeTable";

        /// <summary>
        /// Kept as fields because their rows are rebuilt in place while the combos stay bound to
        /// their DefaultView; the two time tables are locals because their rows never change after
        /// InitializeSetting.
        /// </summary>
        private DataTable _ltItems;
        private DataTable _bzItems;

        /// <summary>
        /// 閾値sensor切替スイッチの閾値情報
        /// </summary>
        private double _threshold1 = 0.5;

        /// <summary>
        /// 閾値sensor切替スイッチの閾値情報
        /// </summary>
        private double _threshold2 = 1.0;
        
        /// <summary>
        /// 閾値sensor切替スイッチの閾値情報
        /// </summary>
        private double _threshold3 = 1.5;

        /// <summary>
        /// 閾値sensor切替スイッチの閾値情報
        /// </summary>
        private double _threshold4 = 2.0;

        /// <summary>
        /// 閾値sensor切替スイッチの閾値情報
        /// </summary>
        private ExDeviceLinkageModel.BuzzerPattern _bType1 = ExDeviceLinkageModel.BuzzerPattern.Empty;

        /// <summary>
        /// 閾値sensor切替スイッチの閾値情報
        /// </summary>
        private ExDeviceLinkageModel.BuzzerPattern _bType2 = ExDeviceLinkageModel.BuzzerPattern.Empty;

        /// <summary>
        /// 閾値sensor切替スイッチの閾値情報
        /// </summary>
        private ExDeviceLinkageModel.BuzzerPattern _bType3 = ExDeviceLinkageModel.BuzzerPattern.Empty;

        /// <summary>
        /// 閾値sensor切替スイッチの閾値情報
        /// </summary>
        private ExDeviceLinkageModel.BuzzerPattern _bType4 = ExDeviceLinkageModel.BuzzerPattern.Empty;
        #endregion -- members --

        #region -- properties --
        /// <summary>
        /// 閾値情報exposed property
        /// </summary>
        public double Threshold1
        {
            // Plain accessors over the backing fields, with no range check and no change
            // notification. A value set here is used the next time ThresholdWindow opens but
            // updates no control in this part.
            get
            {
                return _threshold1;
            }
            set
            {
                _threshold1 = value;
            }
        }
        
        /// <summary>
        /// 閾値情報exposed property
        /// </summary>
        public double Threshold2
        {
            get
            {
                return _threshold2;
            }
            set
            {
                _threshold2 = value;
            }
        }
        
        /// <summary>
        /// 閾値情報exposed property
        /// </summary>
        public double Threshold3
        {
            get
            {
                return _threshold3;
            }
            set
            {
                _threshold3 = value;
            }
        }

        /// <summary>
        /// 閾値情報exposed property
        /// </summary>
        public double Threshold4
        {
            get
            {
                return _threshold4;
            }
            set
            {
                _threshold4 = value;
            }
        }

        /// <summary>
        /// 閾値情報exposed property
        /// </summary>
        public ExDeviceLinkageModel.BuzzerPattern B_Time1
        {
            // Together with Threshold1 to Threshold4, these hold the four BuzzerPattern values
            // passed into ThresholdWindow and replaced when it returns OK.
            get
            {
                return _bType1;
            }
            set
            {
                _bType1 = value;
            }
        }

        /// <summary>
        /// 閾値情報exposed property
        /// </summary>
        public ExDeviceLinkageModel.BuzzerPattern B_Time2
        {
            get
            {
                return _bType2;
            }
            set
            {
                _bType2 = value;
            }
        }
        /// <summary>
        /// 閾値情報exposed property
        /// </summary>
        public ExDeviceLinkageModel.BuzzerPattern B_Time3
        {
            get
            {
                return _bType3;
            }
            set
            {
                _bType3 = value;
            }
        }
        /// <summary>
        /// 閾値情報exposed property
        /// </summary>
        public ExDeviceLinkageModel.BuzzerPattern B_Time4
        {
            get
            {
                return _bType4;
            }
            set
            {
                _bType4 = value;
            }
        }
        #endregion -- properties --

        /// <summary>
        /// constructor
        /// </summary>
        public ExDeviceDisplayPart()
        {
            // Must precede InitializeSetting, which uses the named combos created from the XAML.
            InitializeComponent();
            this.InitializeSetting();
        }

        #region -- event handlers --
        /// <summary>
        /// ぶざーパターン変更通知を行います。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event argument</param>
        public void cboBuzzer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue is null when no row is selected, for example while a list is cleared
            // and refilled.
            object item = ((ComboBox)sender).SelectedValue;
            // Only the Threshold pattern enables the settings button; Empty, Pattern1 to Pattern4
            // and no selection all disable it.
            if ((item != null) && ((ExDeviceLinkageModel.BuzzerPattern)item == ExDeviceLinkageModel.BuzzerPattern.Threshold))
            {
                ThresholdSettingBtn.IsEnabled = true;
            }
            else
            {
                ThresholdSettingBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// ぶざーパターン変更通知ボタンハンドラ。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event argument</param>
        private void ThresholdSettingBtn_Click(object sender, RoutedEventArgs e)
        {
             // 親ウィンドウの取得
            Window wnd = Window.GetWindow(this);
            // The current values go in, and the fields change only if the dialog returns true, so
            // cancelling leaves them as they were.
            ThresholdWindow thresholdWindow = new ThresholdWindow(this._threshold1, this._threshold2, this._threshold3, this._threshold4, this._bType1, this._bType2, this._bType3, this._bType4);
            // Attached before ShowDialog so the handler runs when the dialog's window is created
            // and loaded.
            thresholdWindow.Loaded += new RoutedEventHandler(Window_Loaded);
            // An owner is needed for CenterOwner to place the dialog over the host window.
            thresholdWindow.Owner = wnd;
            thresholdWindow.DataContext = wnd.DataContext;

            // Width and height are scaled separately: a 300 x 200 dialog at ScaleX 1.5 and ScaleY
            // 1.2 opens at 450 x 240.
            if (wnd.DataContext is AsmWindowViewModel vm)
            {
                // スケール変更対応（Width/Heightを現在の倍率に合わせる）
                thresholdWindow.Width = thresholdWindow.Width * vm.ScaleX;
                thresholdWindow.Height = thresholdWindow.Height * vm.ScaleY;
            }

            thresholdWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            thresholdWindow.ShowActivated = true;

            // Blocks here until the dialog closes, so the results can be read right after.
            thresholdWindow.ShowDialog();

            // DialogResult is nullable; null and false both keep the existing values.
            if (thresholdWindow.DialogResult == true)
            {
                this._threshold1 = thresholdWindow.Threshold1;
                this._threshold2 = thresholdWindow.Threshold2;
                this._threshold3 = thresholdWindow.Threshold3;
                this._threshold4 = thresholdWindow.Threshold4;
                this._bType1 = thresholdWindow.B_Time1;
                this._bType2 = thresholdWindow.B_Time2;
                this._bType3 = thresholdWindow.B_Time3;
                this._bType4 = thresholdWindow.B_Time4;
            }

        }

        /// <summary>
        /// ウィンドウ読み込み時
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Only attached to ThresholdWindow, so the sender is the dialog being loaded.
            Window self = sender as Window;
            if (self != null)
            {
                // By the Loaded event the window has its HWND, so the source can be obtained from
                // the visual.
                HwndSource source = PresentationSource.FromVisual(self) as HwndSource;
                HwndTarget target = source.CompositionTarget;

                // Switches this one window to software rendering; the RenderMode of other windows
                // is not touched.
                if(target.RenderMode != RenderMode.SoftwareOnly)
                {
                    target.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }

        #endregion -- event handlers --

        #region -- public functions --
        /// <summary>
        /// パトライトパターン表示化を行います。
        /// </summary>
        /// <param name="level">レベル</param>
        public void SetLightingPattern(int level)
        {
            // Callable from any thread: off the UI thread it re-invokes itself on the combo's
            // dispatcher and returns, so the table is only changed on the UI thread.
            if (!this.cboLighting.Dispatcher.CheckAccess())
            {
                this.cboLighting.Dispatcher.Invoke(new Action(() => this.SetLightingPattern(level)));
                return;
            }

            // Only null if InitializeSetting has not run; a table created here is not bound to
            // cboLighting, since only InitializeSetting binds it.
            if (this._ltItems == null)
            {
                this._ltItems = new DataTable(TABLE_NAME_LIGHTING);
                this._ltItems.Columns.Add(DISPLAY_NAME, typeof(string));
                this._ltItems.Columns.Add(VALUE_NAME, typeof(int));
            }

            // Empties the bound table in place, so the combo's view updates without rebinding.
            this._ltItems.Clear();
            // The off entry is always first and is the only entry when level is 0 or below.
            this._ltItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_OFF, ExDeviceLinkageModel.LightingPattern.LightingNone });

            // Each level adds one more colour in a fixed order. Level 3 gives Off, Red, Yellow,
            // Green, All, and level 5 or more gives Off, Red, Yellow, Green, Blue, White, All.
            if (level > 0)
            {
                this._ltItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_RED, ExDeviceLinkageModel.LightingPattern.Red });
                if (level >= 2)
                {
                    this._ltItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_YELLOW, ExDeviceLinkageModel.LightingPattern.Yellow });
                    if (level >= 3)
                    {
                        this._ltItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_GREEN, ExDeviceLinkageModel.LightingPattern.Green });
                        if (level >= 4)
                        {
                            this._ltItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_BLUE, ExDeviceLinkageModel.LightingPattern.Blue });
                            if (level >= 5)
                            {
                                this._ltItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_WHITE, ExDeviceLinkageModel.LightingPattern.White });
                            }
                        }
                    }
                }
                // All is appended after the colours whenever at least Red is present.
                this._ltItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_ALL, ExDeviceLinkageModel.LightingPattern.All });
            }

            // AcceptChanges marks the new rows as unchanged; the code is already on the UI thread
            // here, so the Invoke runs synchronously.
            Action acceptChange = new Action(() =>
            {
                this._ltItems.AcceptChanges();
            });

            this.cboLighting.Dispatcher.Invoke(acceptChange);
        }

        /// <summary>
        /// 閾値表示切替を行います。
        /// </summary>
        /// <param name="dispFlag">
        /// 表示フラグ
        /// true:表示
        /// false:非表示</param>
        public void ChangeThresholdDisp(bool dispFlag)
        {
            // Unlike SetLightingPattern this method does not switch threads, and it sets
            // Visibility and SelectedValue directly, so it must be called on the UI thread.
            if (this._bzItems == null)
            {
                this._bzItems = new DataTable(TABLE_NAME_LIGHTING);
                this._bzItems.Columns.Add(DISPLAY_NAME, typeof(string));
                this._bzItems.Columns.Add(VALUE_NAME, typeof(int));
            }

            // The selection is saved before Clear because emptying the rows drops the combo's
            // current selection.
            object selValue = this.cboBuzzer.SelectedValue;

            this._bzItems.Clear();
            // These five entries are always present; the Threshold entry is a sixth row added only
            // when dispFlag is true.
            this._bzItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_OFF, ExDeviceLinkageModel.BuzzerPattern.Empty });
            this._bzItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_01, ExDeviceLinkageModel.BuzzerPattern.Pattern1 });
            this._bzItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_02, ExDeviceLinkageModel.BuzzerPattern.Pattern2 });
            this._bzItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_03, ExDeviceLinkageModel.BuzzerPattern.Pattern3 });
            this._bzItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_04, ExDeviceLinkageModel.BuzzerPattern.Pattern4 });

            // The threshold grid and the Threshold buzzer entry are shown and hidden together.
            if (dispFlag)
            {
                this.gridThreshold.Visibility = Visibility.Visible;
                this._bzItems.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_THRESHOLD_MODE, ExDeviceLinkageModel.BuzzerPattern.Threshold });
            }
            else
            {
                this.gridThreshold.Visibility = Visibility.Collapsed;
            }

            Action acceptChange = new Action(() =>
            {
                this._bzItems.AcceptChanges();
            });

            this.cboBuzzer.Dispatcher.Invoke(acceptChange);

            // With nothing previously selected the combo stays empty and the button state is left
            // as it was.
            if (selValue != null)
            {
                this.cboBuzzer.SelectedValue = selValue;
                // The handler is called directly because setting SelectedValue in code may not
                // raise SelectionChanged when the value is unchanged. For example, a restored
                // Threshold with dispFlag true re-enables the button, and a restored Pattern2
                // disables it.
                this.cboBuzzer_SelectionChanged(this.cboBuzzer, null);
            }
        }

        /// <summary>
        /// 連動機器表示部の初期設定を行います。
        /// </summary>
        public void InitializeSetting()
        {
            // Called once from the constructor and binds each combo to its table's DefaultView;
            // later list changes must refill these same tables rather than replace them.
            this._ltItems = new DataTable(TABLE_NAME_LIGHTING);
            this._ltItems.Columns.Add(DISPLAY_NAME, typeof(string));
            this._ltItems.Columns.Add(VALUE_NAME, typeof(int));
            this.cboLighting.ItemsSource = this._ltItems.DefaultView;
            this.cboLighting.DisplayMemberPath = DISPLAY_NAME;
            this.cboLighting.SelectedValuePath = VALUE_NAME;
            // Starts with the full lighting list (Off, Red to White, All) until a caller narrows
            // it with a lower level.
            this.SetLightingPattern(5);

            // Local table for the lighting time, with seconds matching the labels (01MIN is 60,
            // 05MIN is 300) and 0 for the always option.
            var dtlt = new DataTable(TABLE_NAME_LIGHTING);
            dtlt.Columns.Add(DISPLAY_NAME, typeof(string));
            dtlt.Columns.Add(VALUE_NAME, typeof(int));
            dtlt.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_05SEC, 5 });
            dtlt.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_10SEC, 10 });
            dtlt.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_30SEC, 30 });
            dtlt.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_01MIN, 60 });
            dtlt.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_05MIN, 300 });
            dtlt.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_ALWAYS, 0 });
            this.cboLightingTime.ItemsSource = dtlt.DefaultView;
            this.cboLightingTime.DisplayMemberPath = DISPLAY_NAME;
            this.cboLightingTime.SelectedValuePath = VALUE_NAME;

            // Bound empty; buzzer rows appear only after ChangeThresholdDisp is called, so until
            // then cboBuzzer has no items.
            this._bzItems = new DataTable(TABLE_NAME_LIGHTING);
            this._bzItems.Columns.Add(DISPLAY_NAME, typeof(string));
            this._bzItems.Columns.Add(VALUE_NAME, typeof(int));
            this.cboBuzzer.ItemsSource = this._bzItems.DefaultView;
            this.cboBuzzer.DisplayMemberPath = DISPLAY_NAME;
            this.cboBuzzer.SelectedValuePath = VALUE_NAME;

            // A separate table holds the same six durations for the buzzer time combo.
            var dtbz = new DataTable(TABLE_NAME_LIGHTING);
            dtbz.Columns.Add(DISPLAY_NAME, typeof(string));
            dtbz.Columns.Add(VALUE_NAME, typeof(int));
            dtbz.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_05SEC, 5 });
            dtbz.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_10SEC, 10 });
            dtbz.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_30SEC, 30 });
            dtbz.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_01MIN, 60 });
            dtbz.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_05MIN, 300 });
            dtbz.Rows.Add(new object[] { SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_ALWAYS, 0 });
            this.cboBuzzerTime.ItemsSource = dtbz.DefaultView;
            this.cboBuzzerTime.DisplayMemberPath = DISPLAY_NAME;
            this.cboBuzzerTime.SelectedValuePath = VALUE_NAME;
        }
        #endregion -- public functions -- 
    }
}
