/*
 * Wraps two Win32 calls to answer questions about where a window sits on screen. Both public
 * methods first reject a zero handle or a failed GetWindowRect call, so callers get false or an
 * empty rectangle rather than an exception. CheckWindowInDisplay asks Windows whether the window's
 * top-left corner lies on any monitor. GetWindowRectangle turns the raw edges into a
 * System.Drawing.Rectangle.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ウィンドウの画面上の位置（最大化・最小化中のウィンドウがどのモニタにあるかを知るため）
    /// </summary>
    public static class WindowInfo
    {
        /// <summary>
        /// Sequential layout with four ints in Left, Top, Right, Bottom order, matching the native
        /// rectangle the user32 call fills; reordering the fields would scramble the values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        /// <summary>
        /// Passed by value to MonitorFromPoint, so its layout must stay two ints, X then Y.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        /// <summary>MONITOR_DEFAULTTONULL: no monitor when the point is on none.</summary>
        private const uint MONITOR_DEFAULTTONULL = 0;

        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromPoint(POINT pt, uint flags);

        /// <summary>
        /// ウィンドウの左上がいずれかのディスプレイ上にあるか（画面外に出ていないか）
        /// </summary>
        /// <param name="handle">ウィンドウハンドル</param>
        public static bool CheckWindowInDisplay(IntPtr handle)
        {
            RECT rect;
            if (handle == IntPtr.Zero || !GetWindowRect(handle, out rect))
            {
                return false;
            }
            POINT topLeft = new POINT { X = rect.Left, Y = rect.Top };
            // With MONITOR_DEFAULTTONULL an off-screen point yields a zero handle, which becomes
            // false. Only the corner is tested, so a window whose top-left is visible but whose
            // body runs off the screen still counts as on a display.
            return MonitorFromPoint(topLeft, MONITOR_DEFAULTTONULL) != IntPtr.Zero;
        }

        /// <summary>
        /// ウィンドウハンドルの画面座標の矩形を取得する（取得できない場合は空の矩形）
        /// </summary>
        /// <param name="handle">ウィンドウハンドル</param>
        public static System.Drawing.Rectangle GetWindowRectangle(IntPtr handle)
        {
            RECT rect;
            if (handle == IntPtr.Zero || !GetWindowRect(handle, out rect))
            {
                return System.Drawing.Rectangle.Empty;
            }
            // FromLTRB derives the size from the edges. For example, Left 100 and Right 900 give
            // Width 800.
            return System.Drawing.Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
        }
    }
}
