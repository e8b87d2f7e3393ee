/*
 * A WPF user control that fits a hosted Windows Forms control into a 16:9 or 4:3 box, gives the
 * leftover width to an information column, and lets the user drag a separator to set the height of
 * a memo area. Owner_SizeChanged recomputes the host size, the info column width, the memo's
 * maximum height _maxHeight, and the memo height from the stored ratio _rate. The separator
 * handlers capture the mouse, attach move and capture-loss handlers for the length of the drag,
 * resize the memo within _maxHeight, and store the resulting ratio when the drag ends. Every
 * handler first raises ControlOutputLog with its own method name.
 */
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.ImageWindowControl.Properties;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.ImageWindowControl
{
    /// <summary>
    /// ImageWindowControl.xaml
    /// の相互作用ロジック
    /// </summary>
    public partial class ImageWindowControl : UserControl
    {
        #region ユーザー定数宣言部
            /// <summary>
            /// Height held back from the memo's maximum whenever CheckScrollVisible returns true.
            /// </summary>
            private const double SCROLL_HEIGHT = 17;
        #endregion

        #region プロパティーメンバ宣言部
        /// <summary>
        /// Read only inside Owner_SizeChanged, so a new value takes effect at the next size change
        /// or SaveButtonEnable set.
        /// </summary>
        public bool IsAspect16_9
        {
            set { _is16_9 = value; }
            get { return _is16_9; }
        }

        /// <summary>
        /// When true, InformationGrid keeps whatever width it has, the host shrinks to fit beside
        /// it, and CheckScrollVisible always returns false.
        /// </summary>
        public bool IsInfoSpaceFixed
        {
            set { _infoSpaceSizeFixed = value; }
            get { return _infoSpaceSizeFixed; }
        }

        public string InfoTextSpace
        {
            set { InformationTextSpace.Text = value; }
            get { return InformationTextSpace.Text; }
        }

        public string InfoMemoSpaceTitle
        {
            set { MemoSpaceTitle.Text = value; }
            get { return MemoSpaceTitle.Text; }
        }

        public Visibility InfoMemoSpaceTitleVisibility
        {
            set { MemoSpaceTitle.Visibility = value; }
            get { return MemoSpaceTitle.Visibility; }
        }

        public string InfoMemoSpace
        {
            set { MemoSpace.Text = value; }
            get { return MemoSpace.Text; }
        }

        public bool SaveButtonEnable
        {
            set 
            { 
                SaveButton.IsEnabled = value;
                MemoSpace.IsEnabled = value;
                // The layout is rerun with the memo ratio the user set by dragging the separator,
                // so the memo keeps its height.
                Owner_SizeChanged(null, null);
            }
            // Reports only the save button's state, although the setter also enables or disables
            // the memo box.
            get { return SaveButton.IsEnabled; }
        }
        #endregion

        #region イベント宣言部
        /// <summary>
        /// SaveClickイベントハンドラ
        /// </summary>
        public event RoutedEventHandler SaveClick
        {
            // Handlers attach directly to the save button, so sender is the button and not this
            // control.
            add { SaveButton.Click += value; }
            remove { SaveButton.Click -= value; }
        }

        public event TextChangedEventHandler MemoChange
        {
            add { MemoSpace.TextChanged += value; }
            remove { MemoSpace.TextChanged -= value; }
        }

        /// <summary>
        /// コントロールがログ出力を行う際に発生するイベントです。
        /// </summary>
        public event OutputLogEventHandler ControlOutputLog;
        #endregion

        #region プライベート変数宣言部
        /// <summary>
        /// Column widths swapped in by SetInputSpaceVisibile.
        /// </summary>
        private readonly GridLength SIZE_AUTO = new GridLength(1, GridUnitType.Auto);
        private readonly GridLength SIZE_STAR = new GridLength(1, GridUnitType.Star);

        private bool _is16_9 = true;                       // 16:9か否かのフラグ

        private bool _infoSpaceSizeFixed;

        /// <summary>
        /// Height available to the memo: owner height minus the separator panel and action grid;
        /// set on load and on each layout pass, and used as the drag limit.
        /// </summary>
        private double _maxHeight;
        /// <summary>
        /// Mouse position within the separator panel at button press; each move measures its
        /// vertical offset from this point.
        /// </summary>
        private System.Windows.Point _startPos;
        /// <summary>
        /// Memo height as a fraction of _maxHeight less any scroll reserve; set only when a drag
        /// ends, so it is 0 until then and the layout pass sets the memo height to 0.
        /// </summary>
        private double _rate;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageWindowControl()
        {
            InitializeComponent();
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 自身がロードされた際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Owner_Loaded(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(System.Reflection.MethodInfo.GetCurrentMethod().Name, null);

            // Computed here as well so a drag that starts before any size change still has a
            // limit.
            _maxHeight = Owner.ActualHeight - (SeparatePanel.ActualHeight + ActionGrid.ActualHeight);
        }

        /// <summary>
        /// 自身のサイズが変更された際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Owner_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            OutputLogEvent(System.Reflection.MethodInfo.GetCurrentMethod().Name, null);

            // 16:9の場合
            if (_is16_9)
            {
                // Example: owner 900 by 540 gives width 540 / 9 * 16 = 960, which exceeds 900, so
                // the next branch sets width 900 and height 900 / 16 * 9 = 506.25.
                CustomWindowsFormsHost.Width = Owner.ActualHeight / 9 * 16;
                CustomWindowsFormsHost.Height = Owner.ActualHeight;

                if (_infoSpaceSizeFixed == false)
                {
                    if (CustomWindowsFormsHost.Width > Owner.ActualWidth)
                    {
                        CustomWindowsFormsHost.Width = Owner.ActualWidth;
                        CustomWindowsFormsHost.Height = (Owner.ActualWidth / 16 * 9);
                    }
                }
                else if (CustomWindowsFormsHost.Width > (Owner.ActualWidth - InformationGrid.ActualWidth))
                {
                    CustomWindowsFormsHost.Width = Owner.ActualWidth - InformationGrid.ActualWidth;
                    CustomWindowsFormsHost.Height = ((Owner.ActualWidth - InformationGrid.ActualWidth) / 16 * 9);
                }
            }
            // 4:3の場合
            else
            {
                CustomWindowsFormsHost.Width = Owner.ActualHeight / 3 * 4;
                CustomWindowsFormsHost.Height = Owner.ActualHeight;

                if (_infoSpaceSizeFixed == false)
                {
                    if (CustomWindowsFormsHost.Width > Owner.ActualWidth)
                    {
                        CustomWindowsFormsHost.Width = Owner.ActualWidth;
                        CustomWindowsFormsHost.Height = (Owner.ActualWidth / 4 * 3);
                    }
                }
                else if (CustomWindowsFormsHost.Width > (Owner.ActualWidth - InformationGrid.ActualWidth))
                {
                    CustomWindowsFormsHost.Width = Owner.ActualWidth - InformationGrid.ActualWidth;
                    CustomWindowsFormsHost.Height = ((Owner.ActualWidth - InformationGrid.ActualWidth) / 4 * 3);
                }
            }

            if (_infoSpaceSizeFixed == false)
            {
                // Leftover width after the host and the spacer column; SpaceGrid.Width.Value is
                // used as a pixel amount, and a negative result becomes 0.
                double space = Owner.ActualWidth - CustomWindowsFormsHost.Width - SpaceGrid.Width.Value;
                if (space < 0)
                {
                    space = 0;
                }

                InformationGrid.Width = space;
            }
            
            _maxHeight = Owner.ActualHeight - (SeparatePanel.ActualHeight + ActionGrid.ActualHeight);

            // Keeps the memo from overflowing when the window shrinks; the line at the end of this
            // method overwrites this height again.
            if(MemoGrid.ActualHeight > _maxHeight)
            {
                if(_maxHeight < 0)
                {
                    _maxHeight = 0;
                }
                MemoGrid.Height = _maxHeight;
            }

            double scroolHeight = 0;
            if(CheckScrollVisible())
            {
                scroolHeight = SCROLL_HEIGHT;
            }

            // Example: _maxHeight 400, scroll reserve shown, _rate 0.5 gives (400 - 17) * 0.5 =
            // 191.5.
            MemoGrid.Height = Math.Max(0, (_maxHeight - scroolHeight) * _rate);
        }

        /// <summary>
        /// メモ欄のマウスダウン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoSpace_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            OutputLogEvent(System.Reflection.MethodInfo.GetCurrentMethod().Name, null);

            // The exact type is compared, so a subclass of ScrollViewer as sender is ignored.
            if (sender.GetType() == typeof(System.Windows.Controls.ScrollViewer))
            {
                ScrollViewer scrollv = (ScrollViewer)sender;

                // Hitting a Grid means the click fell on the empty area around the text rather
                // than on text or a scroll bar; the memo then takes focus with the caret at the
                // end, and Handled stops the default mouse handling.
                Point p = e.GetPosition((IInputElement)sender);

                // ScrollViewer のスクロールバー以外の部分にマウスカーソルがあるかをテストする
                HitTestResult result = VisualTreeHelper.HitTest(scrollv, p);

                // ScrollViewer の任意の場所をクリックした場合
                if (result.VisualHit.GetType() == typeof(System.Windows.Controls.Grid))
                {
                    if (MemoSpace.IsFocused == false)
                    {
                        MemoSpace.Focus();
                    }

                    // キャレットの位置を末尾に設定
                    MemoSpace.Select(MemoSpace.Text.Length, 0);

                    e.Handled = true;
                }
            }
        }

        private void SeparateGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OutputLogEvent(System.Reflection.MethodInfo.GetCurrentMethod().Name, null);

            // Capturing keeps move events arriving while the pointer leaves the separator; the
            // move and capture-loss handlers are attached only for the length of this drag.
            var ue = sender as UIElement;
            if (ue != null)
            {
                //  マウスをキャプチャします
                ue.CaptureMouse();
                ue.Focus();

                _startPos = Mouse.GetPosition((StackPanel)sender);
                SeparatePanel.MouseMove += SeparateGrid_MouseMove;
                SeparatePanel.LostMouseCapture += SeparateGrid_LostMouseCapture;
            }
        }

        private void SeparateGrid_MouseMove(object sender, MouseEventArgs e)
        {
            OutputLogEvent(System.Reflection.MethodInfo.GetCurrentMethod().Name, null);

            Point pos = Mouse.GetPosition((StackPanel)sender);
            // Moving down gives a positive diff, which shrinks the memo by the same amount.
            double diff = (pos.Y - _startPos.Y);

            // Lower limit: the memo never goes below zero height.
            if (MemoGrid.ActualHeight - diff < 0)   // 0 ～
            {
                MemoGrid.Height = 0;
                return;
            }

            // Upper limit: _maxHeight, less SCROLL_HEIGHT when the scroll reserve applies.
            // Example: height 200, diff -30 asks for 230; with _maxHeight 220 and the reserve
            // shown it becomes 203.
            if (MemoGrid.ActualHeight - diff > _maxHeight)
            {
                if (CheckScrollVisible())
                {
                    MemoGrid.Height = Math.Max(0, _maxHeight - SCROLL_HEIGHT);
                }
                else
                {
                    MemoGrid.Height = _maxHeight;
                }
            }
            else
            {
                if (CheckScrollVisible())   // ～ gridheight - SCROLL_HEIGHT
                {
                    if (MemoGrid.ActualHeight - diff > _maxHeight - SCROLL_HEIGHT)
                    {
                        MemoGrid.Height = Math.Max(0, _maxHeight - SCROLL_HEIGHT);
                        return;
                    }
                    MemoGrid.Height = MemoGrid.ActualHeight - diff;
                }
                else                        // ～ gridheight
                {
                    MemoGrid.Height = MemoGrid.ActualHeight - diff;
                }
            }
        }

        private void SeparateGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            OutputLogEvent(System.Reflection.MethodInfo.GetCurrentMethod().Name, null);

            var ue = sender as UIElement;

            // Detached before releasing capture so the release does not also run
            // SeparateGrid_LostMouseCapture.
            SeparatePanel.LostMouseCapture -= SeparateGrid_LostMouseCapture;
             
            //　キャプチャしていたマウスイベントを解放
            ue.ReleaseMouseCapture();
            SeparatePanel.MouseMove -= SeparateGrid_MouseMove;

            double scroolHeight = 0;
            if (CheckScrollVisible())
            {
                scroolHeight = SCROLL_HEIGHT;
            }

            // Stores the ratio that Owner_SizeChanged reapplies; example: 191.5 / (400 - 17) =
            // 0.5.
            _rate = MemoGrid.ActualHeight / (_maxHeight - scroolHeight);
        }

        /// <summary>
        /// Runs when capture is lost without a button release; it does the same cleanup and stores
        /// the ratio, so the drag still ends in a consistent state.
        /// </summary>
        private void SeparateGrid_LostMouseCapture(object sender, MouseEventArgs e)
        {
            OutputLogEvent(System.Reflection.MethodInfo.GetCurrentMethod().Name, null);

            SeparatePanel.LostMouseCapture -= SeparateGrid_LostMouseCapture;
            SeparatePanel.MouseMove -= SeparateGrid_MouseMove;

            double scroolHeight = 0;
            if (CheckScrollVisible())
            {
                scroolHeight = SCROLL_HEIGHT;
            }

            _rate = MemoGrid.ActualHeight / (_maxHeight - scroolHeight);
        }

        /// <summary>
        /// ログ出力時発生するイベントを発火させる
        /// </summary>
        /// <param name="method">メソッド名</param>
        /// <param name="message">エラーメッセージ</param>
        private void OutputLogEvent(string method, string message)
        {
            // Nothing is raised when no handler is attached; args carry the control's type name,
            // the method name, and an optional message.
            if (ControlOutputLog != null)
            {
                ControlOutputLog(this, new OutputLogEventArgs(this.GetType().ToString(), method, message));
            }
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// インプットスペースの表示設定
        /// </summary>
        /// <param name="visible">表示 = true、非表示 = false</param>
        public void SetInputSpaceVisibile(bool visible)
        {
            OutputLogEvent(System.Reflection.MethodInfo.GetCurrentMethod().Name, "visible = " + visible);

            if (visible)
            {
                InputSpace.Visibility = Visibility.Visible;
                // Star width lets the input column take the remaining space; Auto shrinks the
                // column to its content when the input space is collapsed.
                InputGrid.Width = SIZE_STAR;
            }
            else
            {
                InputSpace.Visibility = Visibility.Collapsed;
                InputGrid.Width = SIZE_AUTO;
            }
        }

        /// <summary>
        /// ホストに表示させるユーザーコントロールの設定
        /// </summary>
        /// <param name="userCtrl">表示させるユーザーコントロール</param>
        public void SetWindowsFormHost(System.Windows.Forms.UserControl userCtrl)
        {
            OutputLogEvent(System.Reflection.MethodInfo.GetCurrentMethod().Name, "UserControl = " + userCtrl.ToString());

            // Keeps the hosted control out of the tab order before it becomes the host's child.
            userCtrl.TabStop = false;
            CustomWindowsFormsHost.Child = userCtrl;
        }

        #endregion
        /// <summary>
        /// Returns true only when the info column is not fixed and the width left beside the host
        /// is narrower than InputSpace; the layout and drag code then reserve SCROLL_HEIGHT under
        /// the memo.
        /// </summary>
        private bool CheckScrollVisible()
        {
            OutputLogEvent(System.Reflection.MethodInfo.GetCurrentMethod().Name, null);

            if (_infoSpaceSizeFixed == false)
            {
                if ((Owner.ActualWidth - CustomWindowsFormsHost.Width - SpaceGrid.Width.Value) < InputSpace.ActualWidth)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
