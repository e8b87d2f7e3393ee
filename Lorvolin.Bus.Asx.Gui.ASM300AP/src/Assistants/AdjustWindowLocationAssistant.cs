/*
 * Moves a WPF window back onto the screen when its position is judged off-display. It needs the
 * window's HwndSource first. A normal window is then checked through WindowInfo, and any other
 * state by testing a saved point against every screen. Only when both checks fail are Top and Left
 * reset near the origin, keeping a small native-frame offset.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>ウィンドウ位置を調整するヘルパークラス</summary>
    public static class AdjustWindowLocationAssistant
    {
        /// <summary>
        /// Limit for the gap between the native window rectangle and the WPF Top/Left; gaps of 20
        /// or more are dropped instead of kept as an offset.
        /// </summary>
        private const int WINDOWSIZE_TH = 20;

		/// <summary>
        /// ウィンドウの位置を調整する
        /// </summary>
        /// <param name="window">ウィンドウインスタンス</param>
        /// <param name="lastPos">最後の位置</param>
        public static void AdjustWindowLocation(Window window, System.Windows.Point lastPos)
        {
            // Null while the window has no presentation source, e.g. before it is shown, and then
            // nothing is adjusted.
            HwndSource hwndSource = PresentationSource.FromVisual(window) as HwndSource;

            if (hwndSource != null)
            {
                // ウィンドウの位置が画面外にいかないよう調整
                bool positionFlg = false;
                if (window.WindowState == WindowState.Normal)
                {
                    positionFlg = WindowInfo.CheckWindowInDisplay(hwndSource.Handle);
                }
                else
                {
                    // Used for maximized or minimized windows: lastPos must fall inside a box that
                    // starts at a screen's Bounds origin and uses its WorkingArea size, edges
                    // inclusive, e.g. Bounds (1920,0) with a 1920x1040 working area accepts
                    // (2000,500).
                    foreach (System.Windows.Forms.Screen eachScreen in System.Windows.Forms.Screen.AllScreens)
                    {
                        if (eachScreen.Bounds.X <= lastPos.X &&
                            eachScreen.Bounds.Y <= lastPos.Y &&
                            eachScreen.Bounds.X + eachScreen.WorkingArea.Width >= lastPos.X &&
                            eachScreen.Bounds.Y + eachScreen.WorkingArea.Height >= lastPos.Y)
                        {
                            positionFlg = true;
                            break;
                        }
                    }
                }
                if (positionFlg == false)
                {
                    System.Drawing.Rectangle rectangle = WindowInfo.GetWindowRectangle(hwndSource.Handle);
                    // Gap between the native rectangle and the WPF position; e.g. Left -500 with a
                    // rectangle Left of -508 gives -8, so Left becomes 8, while a gap of 50 is
                    // reset to 0 and Left becomes 0.
                    int tmpTop = rectangle.Top - (int)window.Top;
                    int tmpLeft = rectangle.Left - (int)window.Left;
                    if (System.Math.Abs(tmpTop) >= WINDOWSIZE_TH)
                    {
                        tmpTop = 0;
                    }
                    if (System.Math.Abs(tmpLeft) >= WINDOWSIZE_TH)
                    {
                        tmpLeft = 0;
                    }
                    window.Top = 0 - tmpTop;
                    window.Left = 0 - tmpLeft;
                }
            }
        }
    }
}
