using System;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 運用アプリケーションのメイン画面の起動と終了
    /// </summary>
    static partial class Program
    {
        private const string LIVE_REMOTEOBJECT_NAME = "LiveMonitorRemoteObject";  // ライブモニタのリモートオブジェクト名称
        private const int LIVE_MONITOR_COUNT = 4;  // ライブモニタ数 (LiveMonitorRemoteObject, 1, 2, 3)

        /// <summary>
        /// ログオンしたユーザでメイン画面を開く。UseDisplaySize が 2倍 (Double) なら MainForm_4K。
        /// メイン画面はログオフで Retry、終了で Cancel を返す。
        /// </summary>
        static partial void RunMainForm(AsLogicMain asLogicMain, LogOnForm logOnForm, ref bool logOnAgain)
        {
            asLogicMain.AfterLogOn();

            // メンテナンス情報をロード
            MaintenanceData.Instance.ReadMaintenanceData();

            bool is4K = SettingData.Instance.UseDisplaySize == SettingData.UseDisplaySizeType.Double;
            Form mainForm = is4K ? (Form)new MainForm_4K() : new MainForm();
            mainForm.ShowDialog();
            logOnAgain = mainForm.DialogResult == DialogResult.Retry;
            mainForm.Dispose();

            if (logOnAgain)
            {
                // ログオフ: ライブモニタを閉じてから再ログオンへ
                asLogicMain.AfterLogOff();
                MaintenanceData.Instance.WriteMaintenanceData();
                Form endForm = is4K ? (Form)new EndSplashForm_4K() : new EndSplashForm();
                endForm.ShowDialog();
                endForm.Dispose();
                PermissionController.Instance.UnloadUserInfo();
            }
            else
            {
                // 終了: ライブモニタ終了、ログオフ、メンテナンス情報出力、DB切断
                Form endForm = is4K ? (Form)new EndSplashForm_4K(asLogicMain) : new EndSplashForm(asLogicMain);
                endForm.ShowDialog();
                endForm.Dispose();
            }
        }

        /// <summary>
        /// 起動中のライブモニタ (LiveMonitorRemoteObject, 1, 2, 3) を閉じる
        /// </summary>
        public static void CloseLiveMonitor()
        {
            for (int i = 0; i < LIVE_MONITOR_COUNT; i++)
            {
                string remoteObjName = LIVE_REMOTEOBJECT_NAME;
                if (i > 0)
                {
                    remoteObjName += i.ToString();
                }
                string mutexName = RemoteObjectManager.Instance.GetRemoteMutexName(remoteObjName);
                if (mutexName.Length == 0)
                {
                    continue;
                }
                // Mutex が取れなければそのモニタは起動中
                Mutex liveMutex = new Mutex(false, mutexName);
                bool running = !WaitMutex(liveMutex);
                if (!running)
                {
                    liveMutex.ReleaseMutex();
                }
                liveMutex.Close();

                if (running && RemoteObjectManager.Instance.CheckRemoteObjectClient(remoteObjName))
                {
                    try
                    {
                        LiveMonitorRemoteObject liveForm = (LiveMonitorRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(remoteObjName);
                        liveForm.Close();
                    }
                    catch (Exception e)
                    {
                        APLog.Print("Program.CloseLiveMonitor", APLog.LogLevel.DEBUG, e.ToString());
                    }
                }
            }
        }
    }
}
