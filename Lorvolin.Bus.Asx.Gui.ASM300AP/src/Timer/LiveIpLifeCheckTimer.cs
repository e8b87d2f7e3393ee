/*
 * Watches the live IP processes of one operation tab and restarts them when they stop answering.
 * Each tick takes the shared IP reboot mutex and stops itself. When the IPLifeCheck setting is 1,
 * it sends one life-check request on a worker thread and marks every IP slot alive or failed from
 * that single reply. A failed slot or a flagged send timeout leads to Reboot, which tears the
 * processes down and recreates them. Repeated failures within a configured time instead request a
 * PC shutdown and close the main window. The timer restarts itself only after a healthy round
 * while the tab is not ending.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using AsmMutex = Lorvolin.Bus.Asx.Gui.ASM300AP.AsmMutex;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Timer;

public class LiveIpLifeCheckTimer: DispatcherTimer
{
    /// <summary>
    /// Failures counted toward the PC shutdown limit; kept across ticks.
    /// </summary>
    int ipRestartCount;
    /// <summary>
    /// Time of the first failure in the current count; set whenever a failure is seen while the
    /// count is zero.
    /// </summary>
    DateTime firstRestartTime;
    private OperationContent _operationContent;
    private OperationContentData _operationContentData;
    /// <summary>
    /// Hides the parameterless constructor so the timer is always built with its tab and data.
    /// </summary>
    private LiveIpLifeCheckTimer()
    {
    }
    public LiveIpLifeCheckTimer(int seconds, OperationContent operationContent, OperationContentData operationContentData)
    {
        _operationContent = operationContent;
        _operationContentData = operationContentData; 
        // Interval is given in whole seconds.
        Interval = new TimeSpan(0, 0, seconds);
        Tick += new EventHandler(liveIpLifeCheckTimer_Tick);
    }
    private async void liveIpLifeCheckTimer_Tick(object? sender, EventArgs e)
    {
        APLog.PrintEx("ASM300", APLog.LogLevel.TRACE, "Start");
        
        //IPの起動・終了同期イベントの待機
        if (!AsmMutex.IpRebootEventMutex.WaitOne())
        {
            return;
        }

        // The timer is stopped for the whole round so a slow life-check request cannot overlap the
        // next tick; only the healthy branch below starts it again.
        Stop();
   
        // lifeCheckEnable is decided on the dispatcher thread before the worker runs; restart is
        // set by the worker when any slot fails.
        bool lifeCheckEnable = true;
        bool restart = false;
        try
        {
            // Life checking runs only when the IPLifeCheck setting exists and equals 1; otherwise
            // the worker does nothing and the timer is left stopped.
            if (XmlAssistant.CheckXMLIntDataExist("IPLifeCheck"))
            {
                //実施しない場合
                if (ConstantManager.Instance.GetAsInt("IPLifeCheck") != 1)
                {
                    lifeCheckEnable = false;
                }
            }
            //設定無しの場合
            else
            {
                lifeCheckEnable = false;
            }

            //ライフチェック状態通知を実行し、IP死活監視を行う
            await Task.Run(() =>
            {
                if (lifeCheckEnable)
                {
                    //ライフチェック状態通知
                    if (_operationContent.LiveIPAssist.WcfCtl.LifeCheckReq() != -1)
                    {
                        // One reply covers all m_IP slots: a result other than -1 marks every slot
                        // 1, while -1 marks every slot -1.
                        for (int idx = 0; idx < _operationContentData.m_IP; idx++)
                        {
                            _operationContentData._IPLifeCheck[idx] = 1;
                        }
                    }
                    else
                    {
                        for (int idx = 0; idx < _operationContentData.m_IP; idx++)
                        {
                            _operationContentData._IPLifeCheck[idx] = -1;
                        }
                    }
                
                    for (int ipidx = 0; ipidx < _operationContentData.m_IP; ipidx++)
                    {
                        // A slot fails when the reply was -1 or a send timeout was flagged for it;
                        // each failing slot advances the restart count separately.
                        if (_operationContentData._IPLifeCheck[ipidx] == -1 || _operationContentData._SendMsgTimeout[ipidx])
                        {
                            //ライフチェック異常
                            APLog.Print(nameof(LiveIpLifeCheckTimer), APLog.LogLevel.ERROR, "LiveMainForm.ipLifeCheckTimer_Elapsed() ipRestart MonitorIdx=" + _operationContent.TabId.ToString() + " ipIdx=" + ipidx.ToString());
                            // Example with PCRebootCount 3 and PCRebootTime 10: the first failure
                            // sets firstRestartTime and the count to 1. The second makes it 2. The
                            // third finds 2 and shuts down if it comes within 10 minutes of the
                            // first; otherwise it resets the count to 0.
                            if (ConstantManager.Instance.GetAsInt("PCReboot") == 1)
                            {
                                TimeSpan tsTargterm = new TimeSpan(0, ConstantManager.Instance.GetAsInt("PCRebootTime"), 0);
                                if (ipRestartCount == 0)
                                {
                                    firstRestartTime = DateTime.Now;
                                }
                                if (ipRestartCount == (ConstantManager.Instance.GetAsInt("PCRebootCount") - 1))
                                {
                                    if ((DateTime.Now - firstRestartTime) < tsTargterm)
                                    {
                                        APLog.Print(nameof(LiveIpLifeCheckTimer), APLog.LogLevel.ERROR, "FullScreenForm.ipLifeCheckTimer_Elapsed() PCReboot");
                                        // Marks the close as a PC shutdown before the window is
                                        // closed.
                                        ShutdownManagement.Instance.ClosedOperation = ClosedOperationType.ShutdownPC;
                                        // The close is posted to the timer's dispatcher because
                                        // this code runs on a worker thread.
                                        Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            MasterWindow masterWindow = (MasterWindow)Application.Current.MainWindow;
                                            if (masterWindow is not null)
                                            {
                                                masterWindow.FrmClosingFlg = true;
                                                masterWindow.Close();
                                            }
                                        }));
                                        // Leaves the worker without clearing the remaining slots,
                                        // calling Reboot or restarting the timer.
                                        return;
                                    }
                                    else
                                    {
                                        // The failures came too slowly for the limit, so the count
                                        // starts over and the next failure records a new
                                        // firstRestartTime.
                                        ipRestartCount = 0;
                                    }
                                }
                                else
                                {
                                    ipRestartCount++;
                                }
                            }
                            // Set even when PCReboot is off, so any failure leads to Reboot.
                            restart = true;
                        }
                        // Slot flags are cleared after each check so the next round starts from 0
                        // and false.
                        _operationContentData._IPLifeCheck[ipidx] = 0;
                        _operationContentData._SendMsgTimeout[ipidx] = false;
                    }
                    if (restart)
                    {
                        // Reboot leaves this timer stopped.
                        Reboot();
                    }
                    else
                    {
                        // While the tab is ending, the timer is not restarted.
                        if (!_operationContentData._procEnding)
                        {
                            Start();
                        }
                    }
                }
            });
        }
        catch (Exception ex)
        {
            // Errors are only logged, and the timer stays stopped after one.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainForm.ipLifeCheckTimer_Elapsed() Exception ex=" + ex.ToString());
        }
        finally
        {
            // Released in finally so a failed round does not block other waiters on the reboot
            // event.
            AsmMutex.IpRebootEventMutex.ReleaseMutex();
        }
        APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainForm.IPLifeCheckTimer() end");
    }
    /// <summary>
    /// IP死活停止時の再起動処理
    /// </summary>
    public void Reboot()
    {
        // The tab's live IP side is torn down in order. This timer and the status timer stop
        // first, then the WCF notify and main channels close and the IP process stops. An OPE
        // tab's log timer stops, and every process in appProc is ended. Finally the tab's live IP
        // index is freed and the live IP is recreated unless the tab is ending. The first
        // exception skips every later step and is only logged.
        APLog.PrintEx("ASM300", APLog.LogLevel.TRACE, "Start");
        
        Stop();
        try
        {
            _operationContent.StatusTimer.Stop();
            _operationContent.LiveIPAssist.WcfCtl.CloseNty();
            _operationContent.LiveIPAssist.WcfCtl.Close();
            _operationContent.LiveIPAssist.StopProcess(false);
            if (_operationContent.TabName == OperationContent.TabNameType.OPE)
            {
                _operationContent.StatusTimer.Stop();
                _operationContent.LogTimer.Stop();
            }
            foreach (Process voiceGuidプロ in _operationContentData.appProc)
            {
                if (voiceGuidプロ is not null)
                {
                    // TerminateProcess ends each process at once with exit code 0, without letting
                    // it run its own shutdown code.
                    NativeMethods.TerminateProcess(voiceGuidプロ.Handle, 0);
                    APLog.Print("TRACE", APLog.LogLevel.TRACE, "Reboot().TerminateProcess end");
                }
            }
            if (_operationContent.TabName == OperationContent.TabNameType.LIVE)
            {
                // TabId is 1-based, so tab 1 clears index 0.
                OperationContent.LiveIpIndex.Set(_operationContent.TabId - 1, false);
            }

            if (!_operationContentData._procEnding)
            {
                // Recreated only while the tab is not ending, matching the restart condition in
                // the tick handler.
                _operationContent.CreateLiveIP(_operationContent.TabName, true, -1);
            }
        }
        catch (Exception ex)
        {
            APLog.Print("ERROR", APLog.LogLevel.ERROR, "LiveMainForm.ipLifeCheckTimer_Reboot() Exception ex=" + ex.ToString());
        }
    }
    /// <summary>
    /// IP死活停止時のプロセス終了処理
    /// </summary>
    public void Terminate()
    {
        // Same teardown as Reboot but without stopping this timer, stopping the IP process,
        // freeing the live IP index or recreating anything.
        APLog.PrintEx("ASM300", APLog.LogLevel.TRACE, "Start");
        try
        {
            _operationContent.StatusTimer.Stop();
            _operationContent.LiveIPAssist.WcfCtl.CloseNty();
            _operationContent.LiveIPAssist.WcfCtl.Close();
            if (_operationContent.TabName == OperationContent.TabNameType.OPE)
            {
                _operationContent.StatusTimer.Stop();
                _operationContent.LogTimer.Stop();
            }
            foreach (Process voiceGuidプロ in _operationContentData.appProc)
            {
                if (voiceGuidプロ is not null)
                {
                    NativeMethods.TerminateProcess(voiceGuidプロ.Handle, 0);
                    APLog.Print("TRACE", APLog.LogLevel.TRACE, "Reboot().TerminateProcess end");
                }
            }
        }

        catch (Exception ex)
        {
            APLog.Print("ERROR", APLog.LogLevel.ERROR, "LiveMainForm.ipLifeCheckTimer_Terminate() Exception ex=" + ex.ToString());
        }
    }
    /// <summary>
    /// Win32 entry points; TerminateProcess takes a process handle and an exit code and returns
    /// false on failure.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "FindWindowEx", CharSet = CharSet.Unicode)]
        internal static extern IntPtr FindWindowEx(IntPtr hWnd1, IntPtr hWnd2, string lpClassName, string lpWindowName);
        [DllImport("user32", EntryPoint = "GetWindowText", CharSet = CharSet.Unicode)]
        internal static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        [DllImport("kernel32.dll", EntryPoint = "TerminateProcess")]
        internal static extern bool TerminateProcess(IntPtr hProcess, int uiExitCode);
    }
}
