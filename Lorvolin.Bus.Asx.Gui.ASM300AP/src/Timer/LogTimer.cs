/*
 * Refreshes the log list of one operation tab every given number of seconds by reloading whichever
 * log expander is open. The expanders are checked in a fixed order: alarm log, then hardware
 * error, then network error. Only the first open one is refreshed on each tick, and nothing is
 * loaded when all are closed.
 */
using System;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Timer;

/// <summary>
/// ログ一覧更新タイマー
/// </summary>
public class LogTimer: DispatcherTimer
{
    private OperationContent _operationContent;
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public LogTimer(int seconds, OperationContent operationContent)
    {
        _operationContent = operationContent;

        this.Interval = new TimeSpan(0, 0, seconds);
        this.Tick += new EventHandler(RefreshLogTimer_Tick);
    }
    
    /// <summary>
    /// ログ一覧更新タイマー処理
    /// </summary>
    private void RefreshLogTimer_Tick(object? sender, EventArgs e)
    {
        APLog.Print(nameof(LogTimer), APLog.LogLevel.TRACE, "RefreshLogTimer_Tick() Start");
        // Any exception from a loader is swallowed, so the timer keeps ticking and the end trace
        // is still written.
        try
        {
            if (_operationContent.AlarmLogExpander.IsExpanded)
            {
                _operationContent.AlarmLogControl.GetAlarmLogInfo(true);
            }
            else if (_operationContent.HardwareErrorExpander.IsExpanded)
            {
                _operationContent.HardwareErrorLogControl.GetTroubleNoticeInfo(true);
            }
            else if (_operationContent.NetworkErrorExpander.IsExpanded)
            {
                _operationContent.NetworkErrorLogControl.GetNwAlarmNoticeInfo(true);
            }
        }
        catch
        {
        }
        APLog.Print(nameof(LogTimer), APLog.LogLevel.TRACE, "RefreshLogTimer_Tick() End");
    }
}
