/*
 * Restarts a named Windows service once it has stopped, running as the ApplicationContext of a
 * message loop. The constructor fixes the name and the wait interval, Start runs Reboot on a
 * background thread, and Reboot polls the service until it is Stopped, waits the interval, starts
 * it, polls until Running, logs the outcome and finally ends the message loop through ExitThread.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.FW.AsServiceReboot
{
    /// <summary>
    /// サービス再起動処理を行います。
    /// </summary>
    public class RebootService : ApplicationContext
    {
        private const int RETRY_NUM = 10;
        /// <summary>
        /// Ten seconds between stop polls; with the 60-poll limit below this bounds the stop wait
        /// at about ten minutes.
        /// </summary>
        private const int RETRY_WAIT_MS = 10 * 1000;


        /// <summary>
        /// プロセス名
        /// </summary>
        private string _processName;

        /// <summary>
        /// 再起動間隔
        /// </summary>
        private int _rebootInterval;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="processName">プロセス名</param>
        public RebootService(string processName)
        {
            _processName = processName;

            bool isExist = ConstantManager.Instance.CheckKey("ServiceRebootInterval");

            if (isExist)
            {
                _rebootInterval = ConstantManager.Instance.GetAsInt("ServiceRebootInterval");
            }

            // Keeps the interval within 1 to 600000 ms; a missing key leaves 0, so 0, negatives or
            // e.g. 700000 all fall back to 60000.
            if (_rebootInterval <= 0 || _rebootInterval > 600000)
            {
                _rebootInterval = 60000;
            }
        }

        /// <summary>
        /// サービス再起動スレッドを起動します。
        /// </summary>
        public void Start()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "RebootService.Start()");

            try
            {
                // サービス再起動の起動
                Thread thread = new Thread(new ThreadStart(Reboot));
                
                // 再起動処理をバックグラウンドで実施する。
                thread.IsBackground = true;
                
                // As a background thread it does not keep the process alive if the message loop
                // ends first.
                thread.Start();
            }
            catch (Exception ex)
            {
                APLog.Print("AsServiceReboot Start()", APLog.LogLevel.Error, ex.ToString());
            }
        }

        /// <summary>
        /// サービス再起動処理を行います。
        /// </summary>
        private void Reboot()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "RebootService.Reboot()");

            try
            {
                if (_processName == null)
                {
                    throw new ArgumentException("プロセス名がnull");
                }

                APLog.Print("AsServiceReboot", APLog.LogLevel.Info, _processName + "の再起動処理を開始しました。");

                int count = 0;
                bool isTimeout = false;
                // Status is cached by ServiceController, so each loop must call Refresh to see
                // changes.
                ServiceController targetService = new ServiceController(_processName);

                // 停止待ち
                while (targetService.Status != ServiceControllerStatus.Stopped)
                {
                    // Controllerのステータスが停止になるまで待機
                    Thread.Sleep(RETRY_WAIT_MS);
                    targetService.Refresh();

                    // 10分後TimeOut
                    count++;
                    // 60 polls of 10 s each is 600 s, the ten-minute timeout.
                    if (count == 60)
                    {
                        isTimeout = true;
                        break;
                    }
                }

                // This wait runs even after a timeout, before the failure is logged.
                Thread.Sleep(_rebootInterval);

                // 起動
                if (!isTimeout)
                {
                    APLog.Print("AsServiceReboot", APLog.LogLevel.Trace, _processName + "再起動実行");

                    // A start request is only sent when the service is neither running nor already
                    // starting.
                    if(targetService.Status != ServiceControllerStatus.Running && targetService.Status != ServiceControllerStatus.StartPending)
                    {
                        targetService.Start();
                    }

                    // 起動確認
                    count = 0;
                    isTimeout = false;

                    // Polls every RETRY_NUM (10) ms and gives up after 1000 polls, about ten
                    // seconds.
                    while (targetService.Status != ServiceControllerStatus.Running)
                    {
                        // Controllerのステータスが起動中になるまで待機
                        Thread.Sleep(RETRY_NUM);
                        targetService.Refresh();

                        count++;

                        if (count == 1000)
                        {
                            isTimeout = true;
                            break;
                        }
                    }

                    APLog.Print("AsServiceReboot", APLog.LogLevel.Info, _processName + "を再起動しました。");
                }
                else
                {
                    APLog.Print("AsServiceReboot", APLog.LogLevel.Error, _processName + "の再起動に失敗しました。");
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including a null name, is logged and control still reaches
                // ExitThread.
                APLog.Print("AsServiceReboot", APLog.LogLevel.Error, ex.ToString());
            }

            // Ends the message loop that runs this context, so the process can exit after the
            // restart attempt.
            ExitThread();
        }
    }
}
