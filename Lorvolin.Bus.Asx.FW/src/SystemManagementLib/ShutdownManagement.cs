/*
 * Shuts down or restarts Windows from a single shared instance, according to the ClosedOperation
 * value set beforehand. Start picks the action. The private Shutdown and Reboot methods first
 * enable the shutdown privilege on the process token through advapi32, then call ExitWindowsEx
 * with the matching flags, adding the force flag when asked. If enabling the privilege fails, they
 * return false without calling ExitWindowsEx.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.Asx.FW.SystemManagementLib
{
    /// <summary>
    /// システムシャットダウン管理
    /// </summary>
    public class ShutdownManagement
    {
        private ClosedOperationType _closedOperation;
        /// <summary>
        /// Created lazily by Instance with no locking; the ClosedOperation value is kept on this
        /// one object.
        /// </summary>
        private static ShutdownManagement instance;

        /// <summary>
        /// With Pack = 4, the 8-byte luid follows privilegeCount at offset 4 with no padding to 8
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct luidAndAttributes
        {
            public long luid;
            public int attributes;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct tokenPrivireges
        {
            public int privilegeCount;
            public luidAndAttributes Privileges;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ExitWindowsEx(int flag, int reserved);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr ProcessHandle, int DesiredAccess, ref IntPtr TokenHandle);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LookupPrivilegeValue(string lpSystemName, string lpName, ref long lpLuid);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool AdjustTokenPrivileges(IntPtr TokenHandle, bool DisableAllPrivileges, ref tokenPrivireges NewState, int BufferLength, IntPtr PreviousState, IntPtr ReturnLength);

        [DllImport("Kernel32", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// The flags are combined by addition; for example, a forced reboot passes 2 + 4 = 6.
        /// </summary>
        private int EWX_FORCE = 0x00000004;
        private int EWX_REBOOT = 0x00000002;
        private int EWX_SHUTDOWN = 0x00000001;

        private ShutdownManagement()
        {
        }

        /// <summary>
        /// 本クラスのインスタンスを取得する。
        /// </summary>
        public static ShutdownManagement Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ShutdownManagement();
                }
                return instance;
            }
        }

        /// <summary>
        /// 終了時の動作を取得または設定する。
        /// </summary>
        public ClosedOperationType ClosedOperation
        {
            get
            {
                return _closedOperation;
            }
            set
            {
                _closedOperation = value;
            }
        }

        /// <summary>
        /// シャットダウンを開始する
        /// </summary>
        /// <param name="flag">強制終了しない場合はfalse、強制終了する場合はtrue</param>
        /// <returns>成功の可否</returns>
        public bool Start(bool flag)
        {
            bool result = false;

            // Only SystemShutdown and SystemRestart do anything. Nothing, ApplicationShutdown and
            // any other value leave result false.
            switch (_closedOperation)
            {
                case ClosedOperationType.SystemShutdown:
                    //システムのシャットダウンが指定された場合
                    result = Shutdown(flag);
                    break;

                case ClosedOperationType.SystemRestart:
                    //システムの再起動が指定された場合
                    result = Reboot(flag);
                    break;

                case ClosedOperationType.Nothing:
                    //何もしない場合
                    break;

                case ClosedOperationType.ApplicationShutdown:
                    //ソフト終了の場合（何もしない）
                    break;
            }

            return result;
        }

        /// <summary>
        /// システムを再起動する
        /// [[再起動(force=false)]]
        /// </summary>
        /// <returns>成功の可否</returns>
        private bool Reboot()
        {
            return Reboot(false);
        }

        /// <summary>
        /// システムを再起動する
        /// [[再起動]]
        /// </summary>
        /// <param name="flag">強制終了しない場合はfalse、強制終了する場合はtrue</param>
        /// <returns>成功の可否</returns>
        private bool Reboot(bool flag)
        {
            int action = EWX_REBOOT;

            //シャットダウン権限の設定
            try
            {
                // A failure while enabling the privilege ends up here as an exception, and the
                // method reports false instead of passing it on.
                SetShutdownPrivilege();
            }
            catch (Exception exp)
            {
                return false;
            }

            //システムの再起動
            if (flag == true)
            {
                action += EWX_FORCE;
            }

            // Returns whatever ExitWindowsEx reports; the force flag is added only when flag is
            // true.
            return ExitWindowsEx(action, 0);
        }

        /// <summary>
        /// システムをシャットダウンする
        /// [[シャットダウン(force=false)]]
        /// </summary>
        /// <returns>成功の可否</returns>
        private bool Shutdown()
        {
            return Shutdown(false);
        }

        /// <summary>
        /// システムをシャットダウンする
        /// [[シャットダウン]]
        /// </summary>
        /// <param name="flag">強制終了しない場合はfalse、強制終了する場合はtrue</param>
        /// <returns>成功の可否</returns>
        private bool Shutdown(bool flag)
        {
            int action = EWX_SHUTDOWN;

            //シャットダウン権限の設定
            try
            {
                SetShutdownPrivilege();
            }
            catch (Exception exp)
            {
                return false;
            }

            //システムのシャットダウンはここから
            if (flag == true)
            {
                action += EWX_FORCE;
            }

            // Same flow as Reboot, but with the shutdown flag as the base action.
            return ExitWindowsEx(action, 0);
        }

        /// <summary>
        /// シャットダウン権限の設定
        /// </summary>
        private static void SetShutdownPrivilege()
        {
            // Initialized before the try block so that the finally block can tell whether a handle
            // was ever obtained.
            IntPtr thisProcessHandle = IntPtr.Zero;
            try
            {
                //変数宣言
                IntPtr local_openProcessTokenHandle = IntPtr.Zero;
                long local_lookupPrivilegeValueLuid = 0;

                //カレントプロセスのハンドルを取得
                thisProcessHandle = System.Diagnostics.Process.GetCurrentProcess().Handle;

                //プロセス トークンを開く
                if (!OpenProcessToken(thisProcessHandle, 0x00000020 | 0x0008, ref local_openProcessTokenHandle))
                    throw new Exception("OpenProcessToken");

                //システム環境のローカル一意識別値を調べて SE_SHUTDOWN_NAME 特権名を持つ変数 luid に値を収める
                if (!LookupPrivilegeValue(null, "SeShutdownPrivilege", ref local_lookupPrivilegeValueLuid))
                    throw new Exception("LookupPrivilegeValue");

                //tp に SE_SHUTDOWN_NAME 特権を持たせる
                tokenPrivireges tp = new tokenPrivireges();
                // One privilege entry: the LUID found above, with the attributes value passed on
                // to AdjustTokenPrivileges.
                tp.privilegeCount = 1;
                tp.Privileges = new luidAndAttributes();
                tp.Privileges.luid = local_lookupPrivilegeValueLuid;
                tp.Privileges.attributes = 0x00000002;

                //AdjustTokenPrivileges tp による特権設定
                if (!AdjustTokenPrivileges(local_openProcessTokenHandle, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero))
                    throw new Exception("AdjustTokenPrivileges");
            }
            finally
            {
                // Runs whether or not one of the steps above threw; the exceptions raised above
                // name the Win32 call that failed.
                if (!thisProcessHandle.Equals(IntPtr.Zero))
                    CloseHandle(thisProcessHandle);
            }
        }

    }
}
