/*
 * Wraps Marshal.AllocHGlobal and FreeHGlobal so that unmanaged buffers are taken with @new and
 * released with delete. It also holds the process-wide receive switch as a static field.
 */
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// モジュール共通：アンマネージドメモリの確保・解放と受信スイッチ
    /// </summary>
    internal static unsafe class ModuleCommon
    {
        /// <summary>
        /// 受信スイッチ（0 以外で ProtocolFtpExtHD300.ReadLine が受信する）。プロジェクト内に 0 にする処理はない。
        /// </summary>
        public static int ReceiveSwitch = 1;

        public static void* @new(uint size)
        {
            return (void*)Marshal.AllocHGlobal((int)size);
        }

        public static void delete(void* p)
        {
            Marshal.FreeHGlobal((System.IntPtr)p);
        }
    }
}
