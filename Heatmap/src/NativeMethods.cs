/*
 * Declares user32 imports for reading and writing a window's long value at an index, for example
 * window style flags.
 */
using System;
using System.Runtime.InteropServices;

namespace Heatmap
{
    /// <summary>
    /// Win32 API 呼び出し
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        internal static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}
