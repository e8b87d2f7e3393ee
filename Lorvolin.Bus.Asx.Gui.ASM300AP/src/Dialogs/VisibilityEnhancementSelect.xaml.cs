/*
 * Runs a dialog where the operator picks a visibility enhancement mode: one of four templates with
 * a level slider, one of four user settings, or no processing. Each selection change goes out
 * through delegates the caller supplies, which apply or clear the enhancement, set or clear an
 * exclusion area, and log the chosen mode. RegistryAssistant's OpeData keeps the last mode and
 * each template's last level. The constructor reads the saved mode and level back; the load
 * handler fills labels and re-checks controls with the selection handlers detached, and the shown
 * handler lays out the parameter group and then attaches them. Other handlers animate two
 * collapsible groups and the window height, and the OK and custom buttons close the dialog with a
 * flag the owner can read.
 */
using System;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Windows.Media.Animation;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using System.Windows;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// VisibilityEnhancementSelectForm.xaml の相互作用ロジック
    /// </summary>
    public partial class VisibilityEnhancementSelect : MetroWindow
    {

        #region Class

        //トラックバーのデフォルト値
        private const int TRACKBAR_DEFAULT_LEVEL = 4;
        //テキストボックスに入力可能な最大バイト数
        private const int TXTBOX_USERNAME_MAXBYTE = 32; 

        // ウインドウサイズ
        private const int WINDOW_HEIGHT = 650;
        /// <summary>
        /// Unscaled width in layout units at 100 percent; AdjustWindowScale multiplies it and
        /// WINDOW_HEIGHT by the display scale instead of reading the current size.
        /// </summary>
        private const int WINDOW_WIDTH = 355;

        #endregion

        #region Variable

        /// <summary>
        /// Current slider level for the active template mode. The constructor seeds it from the
        /// saved level, or 4 when the saved mode is not a template. The slider, template radio and
        /// init handlers update it; user-setting and no-processing selections leave it unchanged.
        /// </summary>
        private int _EnhancementLevel;
        public int EnhancementLevel
        {
            get { return _EnhancementLevel; }
            set {  _EnhancementLevel = value; }
        }

        /// <summary>
        /// カスタム設定ボタン押下フラグ
        /// </summary>
        private bool _custumbtnClick;

        /// <summary>
        /// True when the custom button closed the dialog and false after OK. The close button and
        /// any other close keep the last stored value, which starts false.
        /// </summary>
        public bool CusumbtnClick
        {
            get { return _custumbtnClick; }
            set { _custumbtnClick = value; }
        }

        /// <summary>
        /// Starts from the saved registry value cast to the enum, and every radio handler rewrites
        /// it before persisting it back. GetSelectEnhancementInfo, GetMaskArea and
        /// SetRevisionEffect all branch on it.
        /// </summary>
        private VisibilityEnhancementDataManager.EnhancementSelectMode _EnhancementMode;
        public VisibilityEnhancementDataManager.EnhancementSelectMode EnhancementMode
        {
            get { return _EnhancementMode; }
            set { _EnhancementMode = value; }
        }

        /// <summary>
        /// Mirrors the last value passed to ControlEnable; it stays true until that method is first
        /// called.
        /// </summary>
        private bool _enableFlg = true;
        public bool ControlEnableFlg
        {
            get { return _enableFlg; }
        }

        /// <summary>
        /// Custom-settings window, created on first use by ImageClearCustomButton_Click. Its
        /// Closing hook hides it instead of closing it, so later clicks reuse the same instance.
        /// </summary>
        private VisibilityEnhancement _iccw;

        /// <summary>
        /// Open or closed state of the two collapsible correction groups. Both start closed, and
        /// opening one forces the other closed, so at most one is open at a time.
        /// </summary>
        private bool _flgCorrectionGroup1Closed = true;
        private bool _flgCorrectionGroup2Closed = true;

        /// <summary>
        /// The groups and the window use the same in-out cubic easing and the same 300 ms duration
        /// when opening and closing.
        /// </summary>
        private EasingFunctionBase _easeClose = new CubicEase() { EasingMode = EasingMode.EaseInOut };
        private EasingFunctionBase _easeOpen = new CubicEase() { EasingMode = EasingMode.EaseInOut };
        private Duration _duration = new Duration(new TimeSpan(0, 0, 0, 0, 300));

        /// <summary>
        /// Callbacks into the owner, stored by the constructor as given. The ones this class calls
        /// are invoked with no null check, so they must be supplied. SetVisibilityEnhancement
        /// receives the chosen parameters and a set flag, which is false while the slider moves and
        /// true for radio and init changes.
        /// </summary>
        public delegate void SetVisibilityEnhancementDelegate(EnhancementInfo ei, bool set);
        public SetVisibilityEnhancementDelegate SetVisibilityEnhancement;

        public delegate void ClearVisibilityEnhancementDelegate();
        public ClearVisibilityEnhancementDelegate ClearVisibilityEnhancement;

        public delegate void SetEnhancementInfoDelegate(EnhancementInfo ei);
        public SetEnhancementInfoDelegate SetEnhancementInfo;

        /// <summary>
        /// Receives the start and end points that GetMaskArea has already converted from the stored
        /// ratios.
        /// </summary>
        public delegate void SetEnhancementExclusionAreaDelegate(System.Windows.Point startPoint, System.Windows.Point endPoint);
        public SetEnhancementExclusionAreaDelegate SetEnhancementExclusionArea;

        public delegate void ClearEnhancementExclusionAreaDelegate();
        public ClearEnhancementExclusionAreaDelegate ClearEnhancementExclusionArea;

        /// <summary>
        /// Called after each radio change with the newly chosen mode.
        /// </summary>
        public delegate void WriteImgaeEnhancementLogDelegate(VisibilityEnhancementDataManager.EnhancementSelectMode selectMode);
        public WriteImgaeEnhancementLogDelegate WriteImgaeEnhancementLog;

        #endregion

        #region Initialize

        /// <summary>
        /// ウィンドウの生成関数
        /// </summary>
        public VisibilityEnhancementSelect(SetVisibilityEnhancementDelegate ei, ClearVisibilityEnhancementDelegate cei, SetEnhancementInfoDelegate sei, SetEnhancementExclusionAreaDelegate seea, ClearEnhancementExclusionAreaDelegate ceea, WriteImgaeEnhancementLogDelegate wiel)
        {
            // _baseMaxHeight must be read after InitializeComponent has applied the XAML MaxHeight
            // and before AdjustWindowScale changes it. Later rescaling then multiplies the
            // unscaled base instead of compounding.
            InitializeComponent();
            _baseMaxHeight = MaxHeight;
            // The OK and custom clicks are attached here rather than through
            // ChangeControlEventState, so they stay active while the selection handlers are
            // detached.
            btnCustom.Click += btnCustom_Click;
            btnOk.Click += btnOk_Click;
            this.SetVisibilityEnhancement = ei;
            this.ClearVisibilityEnhancement = cei;
            this.SetEnhancementInfo = sei;
            this.SetEnhancementExclusionArea = seea;
            this.ClearEnhancementExclusionArea = ceea;
            this.WriteImgaeEnhancementLog = wiel;

            // The saved mode is stored as an int and cast back. Only the four template modes have
            // a saved level, so user settings, no processing or an unknown value start at level 4.
            // Example: saved Fog with a saved mist level of 6 gives mode Fog and level 6.
            _EnhancementMode = (VisibilityEnhancementDataManager.EnhancementSelectMode)RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect;
            switch (_EnhancementMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:
                    _EnhancementLevel = RegistryAssistant.Instance.OpeData.VisibilityEnhancementSnowAndRainPrevLevel;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Fog:
                    _EnhancementLevel = RegistryAssistant.Instance.OpeData.VisibilityEnhancementMistPrevLevel;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:
                    _EnhancementLevel = RegistryAssistant.Instance.OpeData.VisibilityEnhancementBacklightPrevLevel;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:
                    _EnhancementLevel = RegistryAssistant.Instance.OpeData.VisibilityEnhancementDarknessPrevLevel;
                    break;
                default:
                    _EnhancementLevel = TRACKBAR_DEFAULT_LEVEL;
                    break;
            }

            // MainWindow is cast directly, so it must be a MasterWindow or the cast throws. Only a
            // data context that is not an AsmWindowViewModel skips the initial scaling.
            var ws = ((MasterWindow)Application.Current.MainWindow).DataContext as AsmWindowViewModel;
            if (ws != null)
            {
                AdjustWindowScale(ws.ScaleX);
            }
                     

        }

        #endregion

        #region Event

        /// <summary>
        /// 表示サイズ変更NTY イベント発揮
        /// </summary>     
        public void SvDisplaySizeNtyEvent(int size)
        {
            // Dispatcher.Invoke runs the resize synchronously on this window's thread, so callers
            // off the UI thread can use this method. The size is a percentage: 125 becomes a scale
            // of 1.25.
            Dispatcher.Invoke(new Action<int>(arg1 =>
            {
                double scale = size / 100d;
                AdjustWindowScale(scale);

            }),new object[] { size });
            
        }

        /// <summary>
        /// 画面倍率による拡張ウィンドウジオメトリ調整
        /// </summary>
        public void AdjustWindowScale(double scale)
        {
            // Every size is derived from the unscaled constants and _baseMaxHeight, so repeated
            // calls with the same scale give the same result. Example at 1.25: width 355 becomes
            // 443.75 and height 650 becomes 812.5. The LayoutTransform scales the grModeSelectall
            // content to match.
            MinWidth = WINDOW_WIDTH * scale;
            MinHeight = WINDOW_HEIGHT * scale;
            MaxHeight = _baseMaxHeight * scale;
            Width = WINDOW_WIDTH * scale;
            Height = WINDOW_HEIGHT * scale;            
            grModeSelectall.LayoutTransform = new ScaleTransform(scale, scale); 
        }

        /// <summary>
        /// 初期化ボタン押下イベント
        /// </summary>
        private void ResetButton_Click(Object sender, System.Windows.RoutedEventArgs e)
        {
            // The slider handler is still attached here. When the value actually changes,
            // trkbEnhancement_ValueChanged applies level 4 with set false and saves it.
            // btnInit_Click does the same reset but applies with set true.
            CorrectionSlider.Value = TRACKBAR_DEFAULT_LEVEL;
        }

        /// <summary>
        /// カスタム設定ボタン押下イベント
        /// </summary>
        private void ImageClearCustomButton_Click(Object sender, System.Windows.RoutedEventArgs e)
        {
            // The custom window is created only once and kept for later clicks.
            if (_iccw == null)
            {
                _iccw = new VisibilityEnhancement();
                _iccw.Closing += ImageClearCustom_Closing;
                // The custom window gets the Window returned by GetWindow(this) as its owner and
                // shares that window's data context; if GetWindow returns null, neither is set.
                Window mw = GetWindow(this);
                if (mw != null)
                {
                    if (_iccw.Owner != mw)
                    {
                        _iccw.Owner = mw;

                        _iccw.DataContext = mw.DataContext;
                    }
                }
            }

            // Show only when hidden; otherwise Activate brings the existing window to the front
            // instead of opening a second one.
            if (_iccw.IsVisible == false)
            {
                _iccw.Show();
            }
            else
            {
                _iccw.Activate();
            }
        }

        /// <summary>
        /// カスタム設定ウインドウクローズイベント
        /// </summary>
        private void ImageClearCustom_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // オーナーが表示中なら、閉じずに非表示にする
            if (_iccw.Owner.IsVisible)
            {
                // Hiding and cancelling keeps the instance for ImageClearCustomButton_Click to
                // show again. The close only goes through once the owner itself is no longer
                // visible.
                _iccw.Hide();
                // キャンセル
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 補正モード選択グループのRadioButtonイベント（Close）
        /// </summary>
        private void CorrectionGroupRadioButtonClose_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Acts only when a group is open. Whichever branch runs first sets both flags to
            // closed, so at most one group shrinks to its MinHeight per call, and the window
            // shrinks to MinHeight alongside it. Example: group 1 closed and group 2 open skips
            // the first branch and runs the second.
            var animation = new DoubleAnimation();
            var animation2 = new DoubleAnimation();

            if (_flgCorrectionGroup1Closed != true || _flgCorrectionGroup2Closed != true )
            {
                if(_flgCorrectionGroup1Closed != true)
                {
                    _flgCorrectionGroup1Closed = true;
                    _flgCorrectionGroup2Closed = true;
                    // CorrectionMethodGroup1をClose
                    _fromCorrectionGroup1Height = CorrectionGroup1.ActualHeight;
                    _toCorrectionGroup1Height = CorrectionGroup1.MinHeight;

                    // HoldEnd keeps the target height after the animation ends, until
                    // CorrectionGroup1Animation_Completed removes the animation and writes the
                    // same value as a local Height.
                    animation2.Duration = _duration;
                    animation2.FillBehavior = FillBehavior.HoldEnd;
                    animation2.From = _fromCorrectionGroup1Height;
                    animation2.To = _toCorrectionGroup1Height;
                    animation2.EasingFunction = _easeClose;
                    // The completed handler reads _toCorrectionGroup1Height, so that field must
                    // still hold this animation's target when it finishes.
                    animation2.Completed += CorrectionGroup1Animation_Completed;
                    CorrectionGroup1.BeginAnimation(HeightProperty, animation2);
                }

                if (_flgCorrectionGroup2Closed != true)
                {
                    _flgCorrectionGroup1Closed = true;
                    _flgCorrectionGroup2Closed = true;
                    // CorrectionMethodGroup2をClose
                    _fromCorrectionGroup2Height = CorrectionGroup2.ActualHeight;
                    _toCorrectionGroup2Height = CorrectionGroup2.MinHeight;

                    animation2.Duration = _duration;
                    animation2.FillBehavior = FillBehavior.HoldEnd;
                    animation2.From = _fromCorrectionGroup2Height;
                    animation2.To = _toCorrectionGroup2Height;
                    animation2.EasingFunction = _easeClose;
                    animation2.Completed += CorrectionGroup2Animation_Completed;
                    CorrectionGroup2.BeginAnimation(HeightProperty, animation2);
                }

                // ウィンドウ：CorrectionMethodGroup1+2：Close
                _fromParentWindowHeight = ActualHeight;
                // WindowAnimation_Completed writes this value back, so the window settles at
                // MinHeight, which AdjustWindowScale sets to 650 times the scale.
                _toParentWindowHeight = MinHeight;

                animation.Duration = _duration;
                animation.FillBehavior = FillBehavior.HoldEnd;
                animation.From = _fromParentWindowHeight;
                animation.To = _toParentWindowHeight;
                animation.EasingFunction = _easeClose;
                animation.Completed += WindowAnimation_Completed;
                BeginAnimation(HeightProperty, animation);
            }
        }

        /// <summary>
        /// From and To heights shared between the code that starts each animation and its Completed
        /// handler. A newer animation on the same element overwrites them, and a Completed handler
        /// writes whatever target is stored when it fires.
        /// </summary>
        private double _fromParentWindowHeight;
        private double _toParentWindowHeight;
        /// <summary>
        /// The XAML MaxHeight before any scaling, captured in the constructor.
        /// </summary>
        private double _baseMaxHeight;
        private double _fromCorrectionGroup1Height;
        private double _toCorrectionGroup1Height;
        private double _fromCorrectionGroup2Height;
        private double _toCorrectionGroup2Height;

        /// <summary>
        /// 補正モード選択グループのRadioButtonイベント（Open）
        /// </summary>
        private void CorrectionGroup1RadioButtonOpen_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Does nothing while group 1 is already open. If group 2 is open, the window is
            // already tall, so group 2 snaps to its MinHeight and only group 1 grows. If both were
            // closed, the window also animates up to MaxHeight.
            var animation = new DoubleAnimation();
            var animation2 = new DoubleAnimation();

            if (_flgCorrectionGroup1Closed == true)
            {
                if(_flgCorrectionGroup2Closed != true)
                {
                    _flgCorrectionGroup2Closed = true;
                    // This direct assignment takes effect only after
                    // CorrectionGroup2Animation_Completed has removed the earlier HoldEnd
                    // animation; while that animation is still attached, its value overrides the
                    // local Height.
                    CorrectionGroup2.Height = CorrectionGroup2.MinHeight;
                }
                else
                {
                    // Window：Open
                    _fromParentWindowHeight = ActualHeight;
                    // The window grows to MaxHeight, which is 850 in the XAML and is scaled by
                    // AdjustWindowScale.
                    _toParentWindowHeight = MaxHeight;

                    animation.Duration = _duration;
                    animation.FillBehavior = FillBehavior.HoldEnd;
                    animation.From = _fromParentWindowHeight;
                    animation.To = _toParentWindowHeight;
                    animation.EasingFunction = _easeOpen;
                    animation.Completed += WindowAnimation_Completed;
                    BeginAnimation(HeightProperty, animation);
                }
                // The flag is set before the animation starts, so another check event during the
                // 300 ms is ignored by the guard above.
                _flgCorrectionGroup1Closed = false;
                // CorrectionGroup1：Open
                _fromCorrectionGroup1Height = CorrectionGroup1.ActualHeight;
                _toCorrectionGroup1Height = CorrectionGroup1.MaxHeight;

                animation2.Duration = _duration;
                animation2.FillBehavior = FillBehavior.HoldEnd;
                animation2.From = _fromCorrectionGroup1Height;
                animation2.To = _toCorrectionGroup1Height;
                animation2.EasingFunction = _easeOpen;
                animation2.Completed += CorrectionGroup1Animation_Completed;
                CorrectionGroup1.BeginAnimation(HeightProperty, animation2);
            }
        }

        private void CorrectionGroup1Animation_Completed(object sender, EventArgs e)
        {
            // Removing the animation and then writing the target as a local value keeps the final
            // height but frees the property. Later direct assignments, such as the snap in the
            // open handlers, then take effect.
            CorrectionGroup1.BeginAnimation(HeightProperty, null);
            CorrectionGroup1.Height = _toCorrectionGroup1Height;
        }

        private void CorrectionGroup2Animation_Completed(object sender, EventArgs e)
        {
            CorrectionGroup2.BeginAnimation(HeightProperty, null);
            CorrectionGroup2.Height = _toCorrectionGroup2Height;
        }

        /// <summary>
        /// Same release for the window, so that SetRevisionEffect and AdjustWindowScale can change
        /// Height again after an animation.
        /// </summary>
        private void WindowAnimation_Completed(object sender, EventArgs e)
        {
            BeginAnimation(HeightProperty, null);
            Height = _toParentWindowHeight;
        }

        /// <summary>
        /// 補正モード選択グループのRadioButtonイベント（Open）
        /// </summary>
        private void CorrectionGroup2RadioButtonOpen_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Works like CorrectionGroup1RadioButtonOpen_Checked with the roles of the two groups
            // swapped.
            var animation = new DoubleAnimation();
            var animation2 = new DoubleAnimation();

            if (_flgCorrectionGroup2Closed == true)
            {
                if (_flgCorrectionGroup1Closed != true)
                {
                    _flgCorrectionGroup1Closed = true;
                    CorrectionGroup1.Height = CorrectionGroup1.MinHeight;
                }
                else
                {
                    // Window：Open
                    _fromParentWindowHeight = ActualHeight;
                    _toParentWindowHeight = MaxHeight;

                    animation.Duration = _duration;
                    animation.FillBehavior = FillBehavior.HoldEnd;
                    animation.From = _fromParentWindowHeight;
                    animation.To = _toParentWindowHeight;
                    animation.EasingFunction = _easeOpen;
                    animation.Completed += WindowAnimation_Completed;
                    BeginAnimation(HeightProperty, animation);
                }
                _flgCorrectionGroup2Closed = false;
                // CorrectionGroup2：Open
                _fromCorrectionGroup2Height = CorrectionGroup2.ActualHeight;
                _toCorrectionGroup2Height = CorrectionGroup2.MaxHeight;

                animation2.Duration = _duration;
                animation2.FillBehavior = FillBehavior.HoldEnd;
                animation2.From = _fromCorrectionGroup2Height;
                animation2.To = _toCorrectionGroup2Height;
                animation2.EasingFunction = _easeOpen;
                animation2.Completed += CorrectionGroup2Animation_Completed;
                CorrectionGroup2.BeginAnimation(HeightProperty, animation2);
            }
        }

        /// <summary>
        /// Closeボタンイベント
        /// </summary>
        private void CloseButton_Click(Object sender, System.Windows.RoutedEventArgs e)
        {
            // Closes without touching _custumbtnClick, so the owner sees whatever value OK or
            // custom last stored.
            Close();
        }

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        private void VisibilityEnhancementSelect_Load(object sender, EventArgs e)
        {
            // The handlers are detached first, so filling labels and re-checking the saved radio
            // button and slider applies nothing and writes nothing to the registry.
            // VisibilityEnhancementSelect_Shown attaches them again.
            ChangeControlEventState(false);
            
            // Each user-setting label shows the stored name. When no name is stored, the label's
            // current content is saved through SetEnhancementInfoSettingName under its zero-based
            // slot and then read back. Slots 0 to 3 map to UserSetting1 to UserSetting4.
            if(VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamName != null)
            {
                UserSetting1.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamName;
            }
            else
            {
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName(0, UserSetting1.Content.ToString());
                UserSetting1.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamName;
            }

            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamName != null)
            {
                UserSetting2.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamName;
            }
            else
            {
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName(1, UserSetting2.Content.ToString());
                UserSetting2.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamName;
            }

            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamName != null)
            {
                UserSetting3.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamName;
            }
            else
            {
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName(2, UserSetting3.Content.ToString());
                UserSetting3.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamName;
            }

            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamName != null)
            {
                UserSetting4.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamName;
            }
            else
            {
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName(3, UserSetting4.Content.ToString());
                UserSetting4.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamName;
            }
            // Restores the constructor's mode and level into the controls. For non-template modes
            // the slider is still set, to 4.
            SetDispEnhancementMode(_EnhancementMode, _EnhancementLevel);
        }

        /// <summary>
        /// フォーム表示イベント
        /// </summary>
        private void VisibilityEnhancementSelect_Shown(object sender, EventArgs e)
        {
            // Lays out the parameter group for the restored mode before the handlers are attached;
            // nothing is applied here, only the group's visibility and the window height change.
            SetRevisionEffect();

            ChangeControlEventState(true);
        }

        /// <summary>
        /// 補正レベル　値変更イベント
        /// </summary>
        private void trkbEnhancement_ValueChanged(object sender, EventArgs e)
        {
            // The new level is applied first and recorded after. GetSelectEnhancementInfo reads
            // CorrectionSlider.Value directly, so the new level is applied even though
            // _EnhancementLevel still holds the old one at that point. Set is false here, unlike
            // the radio and init handlers.
            APLog.Print("MainForm", APLog.LogLevel.Debug,
                                    "VisibilityEnhancementSelectForm.trkbEnhancement_ValueChanged()" +
                                    ((Slider)sender).Name + " = " + ((Slider)sender).Value.ToString() +
                                    " _eventDiffValue = " + _eventDiffValue.ToString());

            SetSelectEnhancementInfo(false);

            // The int cast truncates, so 5.7 becomes 5. The level is saved only under the checked
            // template; with a user setting or no processing selected, nothing is persisted.
            _EnhancementLevel = (int)((Slider)sender).Value;
            if (SnowRain.IsChecked == true)
            {
                RegistryAssistant.Instance.OpeData.VisibilityEnhancementSnowAndRainPrevLevel = _EnhancementLevel;
            }
            else if (FogMist.IsChecked == true)
            {
                RegistryAssistant.Instance.OpeData.VisibilityEnhancementMistPrevLevel = _EnhancementLevel;
            }
            else if (Backlight.IsChecked == true)
            {
                RegistryAssistant.Instance.OpeData.VisibilityEnhancementBacklightPrevLevel = _EnhancementLevel;
            }
            else if (Dark.IsChecked == true)
            {
                RegistryAssistant.Instance.OpeData.VisibilityEnhancementDarknessPrevLevel = _EnhancementLevel;
            }
        }

        /// <summary>
        /// Printed in the slider debug log line.
        /// </summary>
        private int _eventDiffValue;

        /// <summary>
        /// 補正モード選択 ラジオボタン選択イベント（Template）
        /// </summary>
        private void RadioButtonTemplate_CheckedChanged(object sender, EventArgs e)
        {
            //ラジオボタン変更チェック
            if (((RadioButton)sender).IsChecked == true)
            {
                // Acts only when the sender became checked. It finds the template whose radio
                // button is checked, recalls that template's saved level (4 if none matches) and
                // persists the mode.
                APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementSelectForm.rbtnSnowAndRain_CheckedChanged()");

                //表示状態の更新
                int level = TRACKBAR_DEFAULT_LEVEL;

                if (SnowRain.IsChecked == true)
                {
                    _EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain;
                    level = RegistryAssistant.Instance.OpeData.VisibilityEnhancementSnowAndRainPrevLevel;
                }
                else if (FogMist.IsChecked == true)
                {
                    _EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.Fog;
                    level = RegistryAssistant.Instance.OpeData.VisibilityEnhancementMistPrevLevel;
                }
                else if (Backlight.IsChecked == true)
                {
                    _EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight;
                    level = RegistryAssistant.Instance.OpeData.VisibilityEnhancementBacklightPrevLevel;
                }
                else if (Dark.IsChecked == true)
                {
                    _EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness;
                    level = RegistryAssistant.Instance.OpeData.VisibilityEnhancementDarknessPrevLevel;
                }
                RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect = (int)_EnhancementMode;

                // The slider handler is detached around the assignment, so moving to the recalled
                // level does not trigger a set-false apply and save. The single apply below uses
                // set true.
                CorrectionSlider.ValueChanged -= trkbEnhancement_ValueChanged;
                CorrectionSlider.Value = level;
                _EnhancementLevel = level;
                CorrectionSlider.ValueChanged += trkbEnhancement_ValueChanged;

                // SetRevisionEffect shows the slider controls and hides the guide and custom
                // button. SetSelectEnhancementInfo then sends the template entry for that level,
                // and the log delegate records the new mode.
                SetRevisionEffect();

                SetSelectEnhancementInfo();

                this.WriteImgaeEnhancementLog(_EnhancementMode);
            }
        }

        /// <summary>
        /// 補正モード選択 ラジオボタン選択イベント（User）
        /// </summary>
        private void RadioButtonUser_CheckedChanged(object sender, EventArgs e)
        {
            //ラジオボタン変更チェック
            if (((RadioButton)sender).IsChecked == true)
            {
                // User settings have no level: the slider keeps its value and SetRevisionEffect
                // hides it. SetSelectEnhancementInfo sends the stored user parameters and, when
                // that setting's mask is in use, its exclusion area.
                APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementSelectForm.rbtnEnhancementUser1_CheckedChanged()");

                //表示状態の更新
                if (UserSetting1.IsChecked == true)
                {
                    _EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting1;
                }
                else if (UserSetting2.IsChecked == true)
                {
                    _EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting2;
                }
                else if (UserSetting3.IsChecked == true)
                {
                    _EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting3;
                }
                else if (UserSetting4.IsChecked == true)
                {
                    _EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting4;
                }
                RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect = (int)_EnhancementMode;

                SetRevisionEffect();

                SetSelectEnhancementInfo();

                this.WriteImgaeEnhancementLog(_EnhancementMode);
            }
        }

        /// <summary>
        /// 補正モード選択 ラジオボタン選択イベント（NoProcessing）
        /// </summary>
        private void rbtnNoProcessing_CheckedChanged(object sender, EventArgs e)
        {
            //ラジオボタン変更チェック
            if (((RadioButton)sender).IsChecked == true)
            {
                // Uses ClearVisibilityEnhancement instead of SetSelectEnhancementInfo.
                // SetRevisionEffect hides the parameter group and shrinks the window by the
                // group's height.
                APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementSelectForm.rbtnNoProcessing_CheckedChanged()");

                //表示状態の更新
                _EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.NoProcessing;

                SetRevisionEffect();

                ClearVisibilityEnhancement();

                RegistryAssistant.Instance.OpeData.VisibilityEnhancementPrevSelect = (int)_EnhancementMode;

                this.WriteImgaeEnhancementLog(_EnhancementMode);
            }
        }

        /// <summary>
        /// カスタム設定　ボタン選択イベント
        /// </summary>
        private void btnCustom_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so it is already true when any Closing or Closed
            // handler runs.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementSelectForm.btnCustom_Click()");
             _custumbtnClick = true;
            Close();
        }

        /// <summary>
        /// 初期化　ボタン選択イベント
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            // Resets to level 4 with the slider handler detached, applies once with set true, then
            // saves 4 under the checked template.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementSelectForm.btnInit_Click()");

            CorrectionSlider.ValueChanged -= trkbEnhancement_ValueChanged;
            CorrectionSlider.Value = TRACKBAR_DEFAULT_LEVEL;
            _EnhancementLevel = TRACKBAR_DEFAULT_LEVEL;
            CorrectionSlider.ValueChanged += trkbEnhancement_ValueChanged;

            SetSelectEnhancementInfo();
            if (SnowRain.IsChecked == true)
            {
                RegistryAssistant.Instance.OpeData.VisibilityEnhancementSnowAndRainPrevLevel = _EnhancementLevel;
            }
            else if (FogMist.IsChecked == true)
            {
                RegistryAssistant.Instance.OpeData.VisibilityEnhancementMistPrevLevel = _EnhancementLevel;
            }
            else if (Backlight.IsChecked == true)
            {
                RegistryAssistant.Instance.OpeData.VisibilityEnhancementBacklightPrevLevel = _EnhancementLevel;
            }
            else if (Dark.IsChecked == true)
            {
                RegistryAssistant.Instance.OpeData.VisibilityEnhancementDarknessPrevLevel = _EnhancementLevel;
            }
        }

        /// <summary>
        /// OKボタン選択イベント
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementSelectForm.btnOk_Click()");
            _custumbtnClick = false;
            Close();
        }

        /// <summary>
        /// コントロールの操作を制御する
        /// </summary>
        /// <param name="enable">trueで有効、falseで無効</param>
        public void ControlEnable(bool enable)
        {
            // Switches only these three elements together, the mode choices, the parameter group
            // and OK; ControlEnableFlg reports the last value passed.
            grModeSelect.IsEnabled = enable;
            grpiSelectVisibilityEnhancement.IsEnabled = enable;
            btnOk.IsEnabled = enable;

            _enableFlg = enable;
        }

        /// <summary>
        /// 補正モードにあった画像の設定を行う。
        /// </summary>
        /// <param name="eSelectMode">補正モード</param>
        /// <param name="level">レベル値</param>
        private void SetDispEnhancementMode(VisibilityEnhancementDataManager.EnhancementSelectMode eSelectMode, int level)
        {
            // Checks the radio button for the mode, or NotCorrection for no processing and any
            // unlisted value, then moves the slider. With the handlers attached this would fire
            // the radio and slider handlers, which is why the load handler detaches them first.
            APLog.Print("MainForm", APLog.LogLevel.Debug,
                             "VisibilityEnhancementSelectForm.SetDispEnhancementMode() eSelectMode=" + eSelectMode.ToString() + " level=" + level.ToString());

            switch (eSelectMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:
                    SnowRain.IsChecked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Fog:
                    FogMist.IsChecked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:
                    Backlight.IsChecked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:
                    Dark.IsChecked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting1:
                    UserSetting1.IsChecked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting2:
                    UserSetting2.IsChecked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting3:
                    UserSetting3.IsChecked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting4:
                    UserSetting4.IsChecked = true;
                    break;
                default:
                    NotCorrection.IsChecked = true;
                    break;
            }

            CorrectionSlider.Value = level;
        }

        /// <summary>
        /// 補正モードに応じた表示状態の設定
        /// </summary>
        private void SetRevisionEffect()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug,
                        "VisibilityEnhancementSelectForm.SetRevisionEffect() _EnhancementMode=" + _EnhancementMode.ToString());


            // Without the visibilityEnhancement command category, the parameter group is hidden
            // and the window shrinks by the group's height. The IsVisible check stops a second
            // call from shrinking it again, and no mode-specific layout is applied.
            if ( ! PermissionController.Instance.QueryCommandCategory("visibilityEnhancement"))
            {
                // 権限ない場合、視認性補正ボタンを非表示とする
                if (grpiSelectVisibilityEnhancement.IsVisible == true)
                {
                    grpiSelectVisibilityEnhancement.Visibility = Visibility.Hidden;
                    Height = ActualHeight - grpiSelectVisibilityEnhancement.ActualHeight;
                }
                // 状態遷移終了
                return;
            }


            // Template modes show the level slider, its labels and the init button, while user
            // modes show the guide text and custom button instead. In both cases a hidden group is
            // made visible and the window grows by the group's height; for example, a 650 window
            // with a 200 group becomes 850.
            switch (_EnhancementMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Fog:
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:
                    if (grpiSelectVisibilityEnhancement.IsVisible != true)
                    {
                        grpiSelectVisibilityEnhancement.Visibility = Visibility.Visible;
                        btnOk.PointFromScreen(new System.Windows.Point(btnOk.Margin.Left, btnOk.Margin.Top - grpiSelectVisibilityEnhancement.ActualHeight));
                        Height = ActualHeight + grpiSelectVisibilityEnhancement.ActualHeight;
                    }

                    lblEnhancement.Visibility = Visibility.Visible;
                    lblEnhancementMin.Visibility = Visibility.Visible;
                    lblEnhancementDefault.Visibility = Visibility.Visible;
                    lblEnhancementMax.Visibility = Visibility.Visible;
                    CorrectionSlider.Visibility = Visibility.Visible;
                    btnInit.Visibility = Visibility.Visible;

                    lblGuide.Visibility = Visibility.Hidden;
                    btnCustom.Visibility = Visibility.Hidden;
                    break;

                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting1:
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting2:
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting3:
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting4:
                    if (grpiSelectVisibilityEnhancement.IsVisible != true)
                    {
                        grpiSelectVisibilityEnhancement.Visibility = Visibility.Visible;
                        btnOk.PointFromScreen(new System.Windows.Point(btnOk.Margin.Left, btnOk.Margin.Top - grpiSelectVisibilityEnhancement.ActualHeight));
                        Height = ActualHeight + grpiSelectVisibilityEnhancement.ActualHeight;
                    }

                    lblEnhancement.Visibility = Visibility.Hidden;
                    lblEnhancementMin.Visibility = Visibility.Hidden;
                    lblEnhancementDefault.Visibility = Visibility.Hidden;
                    lblEnhancementMax.Visibility = Visibility.Hidden;
                    CorrectionSlider.Visibility = Visibility.Hidden;
                    btnInit.Visibility = Visibility.Hidden;

                    lblGuide.Visibility = Visibility.Visible;
                    btnCustom.Visibility = Visibility.Visible;
                    break;

                // Hides the group and subtracts its ActualHeight from the window height. Hidden,
                // unlike Collapsed, keeps the element's layout space in WPF, so its ActualHeight
                // is still available when a later mode shows it again.
                case VisibilityEnhancementDataManager.EnhancementSelectMode.NoProcessing:
                default:
                    grpiSelectVisibilityEnhancement.Visibility = Visibility.Hidden;
                    btnOk.PointFromScreen(new System.Windows.Point(btnOk.Margin.Left, btnOk.Margin.Top - grpiSelectVisibilityEnhancement.ActualHeight));
                    Height = ActualHeight - grpiSelectVisibilityEnhancement.ActualHeight;
                    break;
            }
        }

        /// <summary>
        /// 選択補正情報取得
        /// </summary>
        private bool GetSelectEnhancementInfo(ref EnhancementInfo ei)
        {
            // Template modes look up the parameter set keyed by the slider's truncated value in
            // that template's dictionary. User modes take slots 0 to 3 from
            // GetEnhancementInfoUser. Returns false only for no processing or an unlisted mode,
            // leaving ei as the caller passed it. Example: Fog with the slider at 4 reads
            // EnhancementInfoMistTemplateList at key 4.
            bool ret = true;
            APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementSelectForm.GetSelectEnhancementInfo()");

            switch (_EnhancementMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoSnowAndRainTemplateList.TryGetValue((int)(CorrectionSlider.Value), out ei);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Fog:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoMistTemplateList.TryGetValue((int)(CorrectionSlider.Value), out ei);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoBacklightTemplateList.TryGetValue((int)(CorrectionSlider.Value), out ei);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoDarknessTemplateList.TryGetValue((int)(CorrectionSlider.Value), out ei);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting1:
                    ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(0);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting2:
                    ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(1);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting3:
                    ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(2);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting4:
                    ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser(3);
                    break;
                default:
                    ret = false;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 補正情報設定
        /// </summary>
        private void SetSelectEnhancementInfo(bool set = true)
        {
            bool retMask;
            APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementSelectForm.SetSelectEnhancementInfo() set=" + set.ToString());

            // ei starts with empty sub-parameter objects. Every matched mode replaces it, template
            // lookups through out and user slots by assignment, so those objects remain only when
            // no mode matches, and ei is then not sent.
            EnhancementInfo ei = new EnhancementInfo();
            ei.ParamSnow = new EnhancementInfoSnow();
            ei.ParamDtcc = new EnhancementInfoDtcc();
            ei.ParamFrmsyn = new EnhancementInfoFrmsyn();

            bool ret = GetSelectEnhancementInfo(ref ei);

            System.Windows.Point sPos = new System.Windows.Point();
            System.Windows.Point ePos = new System.Windows.Point();
            // The mask is looked up for every mode but used only when parameters were found. It
            // exists only for user modes whose mask is enabled; otherwise the owner is told to
            // clear any exclusion area after the new parameters are set.
            retMask = this.GetMaskArea(ref sPos, ref ePos);

            if (ret)
            {
                this.SetVisibilityEnhancement(ei, set);
                if (retMask)
                {
                    this.SetEnhancementExclusionArea(sPos, ePos);
                }
                else
                {
                    this.ClearEnhancementExclusionArea();
                }
            }
            else
            {
                // No parameters means no processing or an unlisted mode, so the owner is told to
                // clear the enhancement instead.
                ClearVisibilityEnhancement();
            }
        }

        /// <summary>
        /// 除外エリア取得
        /// </summary>
        private bool GetMaskArea(ref System.Windows.Point sPos, ref System.Windows.Point ePos)
        {
            // Only user settings carry a mask. An area is returned when ParamMask.IsUse equals 1,
            // with both stored ratio points converted through
            // VisibilityEnhancementControl.DrawingPointToWindows. When the method returns false,
            // sPos and ePos are left as passed.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementSelectForm.GetMaskArea()");

            bool ret = false;
            EnhancementInfo ei;

            switch (_EnhancementMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting1:

                    ei = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1;
                    if (ei.ParamMask.IsUse == 1)
                    {
                        sPos = VisibilityEnhancementControl.DrawingPointToWindows(VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamMask.StartPosRatio);
                        ePos = VisibilityEnhancementControl.DrawingPointToWindows(VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamMask.EndPosRatio);
                        ret = true;
                    }
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting2:
                    ei = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2;
                    if (ei.ParamMask.IsUse == 1)
                    {
                        sPos = VisibilityEnhancementControl.DrawingPointToWindows(VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamMask.StartPosRatio);
                        ePos = VisibilityEnhancementControl.DrawingPointToWindows(VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamMask.EndPosRatio);
                        ret = true;
                    }
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting3:
                    ei = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3;
                    if (ei.ParamMask.IsUse == 1)
                    {
                        sPos = VisibilityEnhancementControl.DrawingPointToWindows(VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamMask.StartPosRatio);
                        ePos = VisibilityEnhancementControl.DrawingPointToWindows(VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamMask.EndPosRatio);
                        ret = true;
                    }
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.UserSetting4:
                    ei = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4;
                    if (ei.ParamMask.IsUse == 1)
                    {
                        sPos = VisibilityEnhancementControl.DrawingPointToWindows(VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamMask.StartPosRatio);
                        ePos = VisibilityEnhancementControl.DrawingPointToWindows(VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamMask.EndPosRatio);
                        ret = true;
                    }
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// イベントハンドラ時の、コントロールの有効、無効を制御する
        /// </summary>
        /// <param name="enable">trueで有効、falseで無効</param>
        private void ChangeControlEventState(bool enable)
        {
            // Attaches or detaches the nine radio handlers and the slider handler as one set. Each
            // delegate += adds another subscription, so calls must alternate, false then true, as
            // the load and shown handlers do. Two true calls in a row would run each handler twice
            // per event.
            if (enable)
            {
                NotCorrection.Checked += rbtnNoProcessing_CheckedChanged;
                SnowRain.Checked += RadioButtonTemplate_CheckedChanged;
                FogMist.Checked += RadioButtonTemplate_CheckedChanged;
                Backlight.Checked += RadioButtonTemplate_CheckedChanged;
                Dark.Checked += RadioButtonTemplate_CheckedChanged;
                UserSetting1.Checked += RadioButtonUser_CheckedChanged;
                UserSetting2.Checked += RadioButtonUser_CheckedChanged;
                UserSetting3.Checked += RadioButtonUser_CheckedChanged;
                UserSetting4.Checked += RadioButtonUser_CheckedChanged;
                CorrectionSlider.ValueChanged += trkbEnhancement_ValueChanged;
            }
            else
            {
                NotCorrection.Checked -= rbtnNoProcessing_CheckedChanged;
                SnowRain.Checked -= RadioButtonTemplate_CheckedChanged;
                FogMist.Checked -= RadioButtonTemplate_CheckedChanged;
                Backlight.Checked -= RadioButtonTemplate_CheckedChanged;
                Dark.Checked -= RadioButtonTemplate_CheckedChanged;
                UserSetting1.Checked -= RadioButtonUser_CheckedChanged;
                UserSetting2.Checked -= RadioButtonUser_CheckedChanged;
                UserSetting3.Checked -= RadioButtonUser_CheckedChanged;
                UserSetting4.Checked -= RadioButtonUser_CheckedChanged;
                CorrectionSlider.ValueChanged -= trkbEnhancement_ValueChanged;
            }
        }

        /// <summary>
        /// Same steps as the EventArgs load handler, with the signature a RoutedEventHandler such
        /// as Loaded accepts.
        /// </summary>
        private void VisibilityEnhancementSelect_Load(object sender, System.Windows.RoutedEventArgs e)
        {
            ChangeControlEventState(false);

            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamName != null)
            {
                UserSetting1.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamName;
            }
            else
            {
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName(0, UserSetting1.Content.ToString());
                UserSetting1.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamName;
            }

            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamName != null)
            {
                UserSetting2.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamName;
            }
            else
            {
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName(1, UserSetting2.Content.ToString());
                UserSetting2.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamName;
            }

            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamName != null)
            {
                UserSetting3.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamName;
            }
            else
            {
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName(2, UserSetting3.Content.ToString());
                UserSetting3.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamName;
            }

            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamName != null)
            {
                UserSetting4.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamName;
            }
            else
            {
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName(3, UserSetting4.Content.ToString());
                UserSetting4.Content = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamName;
            }
            // Restores the saved mode and level while the selection handlers are still detached,
            // so nothing is applied or saved here.
            SetDispEnhancementMode(_EnhancementMode, _EnhancementLevel);
        }

        #endregion
    }
}
