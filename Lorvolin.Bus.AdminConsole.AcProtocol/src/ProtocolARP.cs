/*
 * Clears the machine's ARP cache by running the system arp tool with -d, hidden and without a
 * console window, and waits until that process exits. A failure to start or run the tool is only
 * logged, so the caller gets no sign of it, and the tool's exit code is not read.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using System;
using System.Diagnostics;
using System.Security;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    public class ProtocolARP : StdProtocolCommon
    {
        // --------------- Mod No 61 Start ---------------
        public ProtocolARP() : base()
        {
        }
        // --------------- Mod No 61 End ---------------

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Delete all host name.
        // Argument:
        //		none
        // Return:
        //		none
        //
        static public void DeleteAllHosts()
        {
            try
            {
                // ARPの設定を削除する。
                // arp -d

                Process process = new Process();
                process.StartInfo.FileName = "arp";
                process.StartInfo.Arguments = "-d";
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.CreateNoWindow = true;               // コンソールウィンドウを開かない
                // CreateNoWindow only takes effect when UseShellExecute is false.
                process.StartInfo.UseShellExecute = false;              // シェル機能を使用しない

                // プロセスを開始
                if (process.Start())
                {
                    // Blocks the calling thread for as long as arp runs.
                    process.WaitForExit();          // プロセスが終了するまで待機する
                    process.Refresh();
                    process.Close();
                }

            }

            catch (Exception e)
            {
                SharedInstance.AppLog.Write(e.ToString());
            }
        }
    }               // class "ProtocolARP"
}
