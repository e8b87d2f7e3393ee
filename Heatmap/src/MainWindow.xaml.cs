/*
 * Main window that is pinned to 980x800 in the normal state but may fill the screen when
 * maximized, and that ignores the system-menu Move command while it is disabled. Window_Loaded
 * applies the size rules once and then installs a message hook. OnStateChanged swaps the size
 * limits on every state change and uses the _isDuringMaximizing flag to tell its own nested state
 * toggles apart from user actions.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using Heatmap.Manager;

namespace Heatmap
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 定数(Constant)
        /// <summary>
        /// Index passed to GetWindowLong/SetWindowLong to read or write the window style bits.
        /// </summary>
        private const int GWL_STYLE = -16;              // オフセット位置
        private const int WS_SYSMENU = 0x00080000;      // Windowにシステムメニューを作る拡張スタイル
        private const int WS_MINIMIZEBOX = 0x00020000;  // 最小化ボタンをつける拡張スタイル
        private const int WS_MAXIMIZEBOX = 0x00010000;  // 最大化ボタンをつける拡張スタイル

        private const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE is compared after masking off the low four bits of wParam, which the system uses
        /// internally.
        /// </summary>
        private const long SC_MOVE = 0xF010L;
        #endregion
        #region メンバ変数(Member Variable)
        /// <summary>AppDomainがMaximizingを検知した後か</summary>
        private bool _isDuringMaximizing = false;
        #endregion

        public MainWindow()
        {            
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            InitializeComponent();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            int PrevStyle = NativeMethods.GetWindowLong(hwnd, GWL_STYLE);
            NativeMethods.SetWindowLong(hwnd, GWL_STYLE, PrevStyle);
        }
        /// <summary>
        /// コントロールを読込後、メッセージ拡張用のフック登録処理を追加
        /// </summary>
        /// <remarks>Source初期化後には、Sourceは必ずnullでないオブジェクトになっているのでOnLoaded()以降で処理する</remarks>
        private void OnLoaded()
        {
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            // The hook sees each message for this window before WPF processes it.
            source.AddHook(new HwndSourceHook(WndProc));
        }
        /// <summary>
        /// メッセージ拡張用メソッド
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // 動作不能中にタイトルバーのSystemMenuからMoveが実行されることを防ぐ
            if (this.IsEnabled == false && msg == WM_SYSCOMMAND && (wParam.ToInt64() & 0xFFF0L) == SC_MOVE)
            {
                // Swallowing the command means move mode never starts; all other messages pass
                // through with handled left false.
                handled = true;
            }
            return IntPtr.Zero;
        }

        

        /// <summary>
        /// OnStateChanged is called directly with null so the size limits apply even if no state
        /// change fires after loading.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {            

            //リサイズ方法の切替///////////////////////////////////////
            this.OnStateChanged(null);  //他にコードがあるからってStateChangedを動かす（タイミングによって時々Loadedより先に走る）
            /////////////////////////////////////////////////////////
            OnLoaded();
        }

        /// <summary>
        /// 状態変化時に最大化の場合だけはサイズ変更を可能に、最大化じゃないときは（一瞬だけ表示される）サイズ変更不可にする
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStateChanged(EventArgs e)
        {
            if (this.WindowState == WindowState.Maximized)
            {
                // The limits are cleared first; with MaxWidth still 980 the maximized window would
                // stay capped at 980x800.
                this.MinWidth = 0;
                this.MinHeight = 0;
                this.MaxWidth = int.MaxValue;
                this.MaxHeight = int.MaxValue;

                if (!_isDuringMaximizing)  //最大化から戻ったときやウィンドウ復元時
                {
                    _isDuringMaximizing = true;

                    // Each assignment re-enters OnStateChanged. With the flag set, the nested
                    // Normal call skips restoring the 980x800 limits and the nested Maximized call
                    // skips another toggle, so the window is maximized again with the limits
                    // already cleared.
                    this.WindowState = WindowState.Normal;
                    this.WindowState = WindowState.Maximized;

                    _isDuringMaximizing = false; //AppDomainがMaximizingを検知したことを知らせる
                }

            }
            else
            {
                if (!_isDuringMaximizing) //最小化じゃないときのみ効くように制限
                {
                    // Equal minimum and maximum pin the normal window to exactly 980x800, so
                    // dragging cannot resize it.
                    this.MinWidth = 980;
                    this.MinHeight = 800;
                    this.MaxWidth = 980;
                    this.MaxHeight = 800;
                }
            }

            // Base is called last, so StateChanged is raised only after the limits have been
            // adjusted.
            base.OnStateChanged(e);
        }

    }


}
