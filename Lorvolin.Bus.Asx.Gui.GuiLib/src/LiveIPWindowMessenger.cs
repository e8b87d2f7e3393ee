using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// ライブIPウィンドウへのメッセージ送信: the windows of the live viewers (asm300liveIP) a form
    /// hosts (the main windows and full-screen views of 009, the live monitor of 008) are driven
    /// by window messages, and strings travel as WM_COPYDATA with the WMP code as wParam, in
    /// ASCII as the viewers decode them. One copy for every form that hosts viewers.
    /// </summary>
    public static class LiveIPWindowMessenger
    {
        /// <summary>Win32 WM_COPYDATA</summary>
        public const int WM_COPYDATA = 0x004A;

        /// <summary>SendMessageTimeout: do not wait for a hung viewer</summary>
        private const int SMTO_ABORTIFHUNG = 0x0002;

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int SendMessageTimeout(IntPtr hWnd, int Msg, int wParam, IntPtr lParam, int fuFlags, int uTimeout, out IntPtr lpdwResult);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint);

        /// <summary>
        /// 全ライブIPウィンドウへ送る. With a timeout (ms) a viewer that does not answer in time is
        /// marked in timedOut (same index as windows) and skipped until the flag is cleared.
        /// </summary>
        public static void SendMessage(IntPtr[] windows, int msg, int wParam, IntPtr lParam, bool[] timedOut = null, int timeout = 0)
        {
            if (windows == null)
            {
                return;
            }
            for (int idx = 0; idx < windows.Length; idx++)
            {
                if (windows[idx] == IntPtr.Zero || (timedOut != null && timedOut[idx]))
                {
                    continue;
                }
                if (timeout > 0)
                {
                    IntPtr result;
                    if (SendMessageTimeout(windows[idx], msg, wParam, lParam, SMTO_ABORTIFHUNG, timeout, out result) == 0 && timedOut != null)
                    {
                        timedOut[idx] = true;
                    }
                }
                else
                {
                    SendMessage(windows[idx], msg, wParam, lParam);
                }
            }
        }

        /// <summary>
        /// 全ライブIPウィンドウへ文字列を送る (WM_COPYDATA, wParam = the WMP code)
        /// </summary>
        public static void SendMessageString(IntPtr[] windows, int wParam, string msgData, bool[] timedOut = null, int timeout = 0)
        {
            if (windows == null)
            {
                return;
            }
            byte[] data = Encoding.ASCII.GetBytes(msgData ?? "");
            IntPtr dataPointer = Marshal.AllocHGlobal(Math.Max(data.Length, 1));
            IntPtr cdsPointer = IntPtr.Zero;
            try
            {
                Marshal.Copy(data, 0, dataPointer, data.Length);
                COPYDATASTRUCT cds;
                cds.dwData = IntPtr.Zero;
                cds.cbData = data.Length;
                cds.lpData = dataPointer;
                cdsPointer = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                Marshal.StructureToPtr(cds, cdsPointer, false);
                SendMessage(windows, WM_COPYDATA, wParam, cdsPointer, timedOut, timeout);
            }
            finally
            {
                if (cdsPointer != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(cdsPointer);
                }
                Marshal.FreeHGlobal(dataPointer);
            }
        }

        /// <summary>
        /// ライブIPウィンドウを表示領域（親のクライアント座標）に合わせる
        /// </summary>
        public static void Resize(IntPtr[] windows, Rectangle area, bool repaint = true)
        {
            if (windows == null)
            {
                return;
            }
            for (int idx = 0; idx < windows.Length; idx++)
            {
                if (windows[idx] != IntPtr.Zero)
                {
                    MoveWindow(windows[idx], area.Left, area.Top, area.Width, area.Height, repaint);
                }
            }
        }
    }
}
