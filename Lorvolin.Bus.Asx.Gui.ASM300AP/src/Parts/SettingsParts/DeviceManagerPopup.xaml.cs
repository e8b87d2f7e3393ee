/*
 * Hosts the device-manager popup window and changes how it reacts to the system keyboard. On load,
 * the popup is switched to software rendering, its title-bar window menu is removed, and WndProc
 * is hooked into its message stream. From then on, Alt+Space and Alt+F4 pressed in the popup are
 * forwarded to the application's main window instead of the popup. Alt+Space posts a window-menu
 * request with a screen position, and Alt+F4 posts a close request.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;


using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// DeviceManagerPopup.xaml の相互作用ロジック
    /// </summary>
    public partial class DeviceManagerPopup : Window
    {
        #region [定数]
        public const Double DEFAULT_WIDTH = 300;
        public const Double DEFAULT_HEIGHT = 200;
        public const String EX_DEVICE = "ExDevice";

        /// <summary>
        /// Used with GetWindowLong/SetWindowLong to read and write the window style; clearing
        /// WS_SYSMENU removes the title-bar window menu and its close box.
        /// </summary>
        private const Int32 GWL_STYLE = (-16);
        private const Int32 WS_SYSMENU = 0x80000;

        /// <summary>
        /// WndProc matches these codes; a WM_SYSKEYDOWN message carries the pressed virtual key in
        /// wParam, so Alt+Space and Alt+F4 arrive as VK_SPACE and VK_F4.
        /// </summary>
        private const Int32 WM_SYSKEYDOWN = 0x0104;
        private const Int32 WM_CLOSE = 0x0010;
        private const Int32 WM_SYSTEMMENU = 0x0313;
        private const Int32 VK_SPACE = 0x0020;
        private const Int32 VK_F4 = 0x0073;
        public enum EX_DEVICE_SETTING
        {
            OFF = 0,
            ON,
        }
        #endregion

        #region [初期化]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceManagerPopup()
        {
            InitializeComponent();

            //RC290の場合は、「接続されているデバイスをそのままで起動する」を非表示にする。
            if ((int)ConstantManager.Lineup == 290)
            { 
                ConnecteddeviceBtn.Visibility = Visibility.Collapsed; 
            }
        }
        #endregion

        #region [イベント]
        /// <summary>
        /// Loadedイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Window_Loaded(Object sender, RoutedEventArgs e)
        {
            var window = sender as Window;
            if (window != null)
            {
                // Forces this popup's composition target to software rendering; the check only
                // skips the assignment when that mode is already set.
                var source = PresentationSource.FromVisual(window) as HwndSource;
                var hwndtarget = source.CompositionTarget;
                if (hwndtarget.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
                {
                    hwndtarget.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                }

                var hWnd = new WindowInteropHelper(window).Handle;
                // Reads the full style, masks off only WS_SYSMENU and writes it back, so every
                // other style bit is kept.
                var count = NativeMethods.GetWindowLong(hWnd, GWL_STYLE);

                count = count & ~WS_SYSMENU;
                NativeMethods.SetWindowLong(hWnd, GWL_STYLE, count);
                // The hook is added after the style change, so WndProc sees the popup's messages
                // from this point on.
                source.AddHook(WndProc);
            }
        }
        #endregion

        #region [プロシージャ]
        /// <summary>
        /// プロシージャ
        /// </summary>
        /// <param name="hwnd">ハンドル</param>
        /// <param name="msg">メッセージ</param>
        /// <param name="wParam">W(メッセージパラメータ)</param>
        /// <param name="lParam">L(メッセージパラメータ)</param>
        /// <param name="handled">ハンドルチェック</param>
        /// <returns>処理結果</returns>
        private IntPtr WndProc(IntPtr hwnd, Int32 msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // Messages other than system key-down fall through with handled left false and a zero
            // result, so WPF processes them normally.
            if (msg == WM_SYSKEYDOWN)
            {
                switch (wParam.ToInt32())
                {
                    case VK_SPACE:
                        IntPtr lParameter = IntPtr.Zero;

                        // WM_SYSTEMMENU is posted to the main window, not the popup, so the main
                        // window's menu opens; lParam carries the screen position, x in the low
                        // word and y in the high word.
                        if (Application.Current.MainWindow.WindowState == WindowState.Maximized)
                        {
                            lParameter = new IntPtr(1114114);
                        }
                        else
                        {
                            // Offsets 8 and 25 are added to the main window's corner, and the
                            // shift uses WM_CLOSE, whose value is 16; for example, Left 100 and
                            // Top 50 give 108 | (75 << 16) = 4915308.
                            int mainLeft = 8 + (int)Application.Current.MainWindow.Left;
                            int mainTop = 25 + (int)Application.Current.MainWindow.Top;

                            lParameter = new IntPtr(mainLeft | (mainTop << WM_CLOSE));
                        }
                        NativeMethods.PostMessage(new WindowInteropHelper(Application.Current.MainWindow).Handle, WM_SYSTEMMENU, IntPtr.Zero, lParameter);
                        // Marking the message handled stops the popup's own default handling of
                        // Alt+Space.
                        handled = true;
                        break;

                    case VK_F4:
                        // Alt+F4 is redirected: WM_CLOSE goes to the main window's handle, and
                        // handled keeps the popup from closing itself by default.
                        NativeMethods.PostMessage(new WindowInteropHelper(Application.Current.MainWindow).Handle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                        handled = true;
                        break;
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Raw user32 entry points; PostMessage queues the message and returns without waiting for
        /// it to be processed.
        /// </summary>
        internal static class NativeMethods
        {
            [System.Runtime.InteropServices.DllImport("user32")]
            internal static extern Int32 GetWindowLong(IntPtr hWnd, Int32 nIndex);

            [System.Runtime.InteropServices.DllImport("user32")]
            internal static extern Int32 SetWindowLong(IntPtr hWnd, Int32 nIndex, Int32 dwLong);

            [System.Runtime.InteropServices.DllImport("user32.dll")]
            public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        }
        #endregion
    }
}
