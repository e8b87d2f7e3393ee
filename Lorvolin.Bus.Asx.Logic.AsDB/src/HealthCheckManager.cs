/*
 * Runs health checks on a set of equipment on a timer, through one shared instance.
 * PrepareHealthCheck stores a copy of the list under _lock. StartHealthCheck creates a
 * System.Threading.Timer that calls OnTimer on a thread-pool thread, and StopHealthCheck disposes
 * it. Each round takes a snapshot of the list and runs every equipment's HealthCheck command. The
 * returned value is stored in that command's HealthCheckResult, which FailOverManager.Update
 * passes on to the fail-over command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 機器のヘルスチェックを定期的に実行する（AsLogicMain がログオン後に対象機器を渡して開始する）。
    /// Each round asks every prepared equipment for its "HealthCheck" command and runs it; the
    /// command itself reports errors and recoveries (logs, network error events). The interval is
    /// the constant "HealthCheckInterval" (ms) when set, else one minute.
    /// </summary>
    public sealed class HealthCheckManager
    {
        /// <summary>IHealthCheck.ExecuteHealthCheck に渡す値：ヘルスチェック有効</summary>
        public const int HealthCheckEnable = 1;

        private const int DEFAULT_INTERVAL = 60000;

        private static readonly HealthCheckManager _instance = new HealthCheckManager();

        private readonly object _lock = new object();
        /// <summary>
        /// The list is replaced as a whole under _lock and never changed in place, so a round's
        /// snapshot is unaffected by a new list.
        /// </summary>
        private List<IEquipment> _equipments = new List<IEquipment>();
        private Timer _timer;
        /// <summary>
        /// Holds 1 while a round runs; it is set and cleared only through Interlocked.
        /// </summary>
        private int _running;

        private HealthCheckManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static HealthCheckManager Instance
        {
            get { return _instance; }
        }

        /// <summary>ヘルスチェック対象の機器を設定する（実行中なら次の回から対象になる）</summary>
        public void PrepareHealthCheck(Collection<IEquipment> equipments)
        {
            lock (_lock)
            {
                // The caller's collection is copied, so later changes to it are not seen; null
                // leaves an empty list and rounds then do nothing.
                _equipments = equipments == null ? new List<IEquipment>() : new List<IEquipment>(equipments);
            }
        }

        /// <summary>ヘルスチェックを開始する（すぐに1回目を実行する）</summary>
        public void StartHealthCheck()
        {
            StartHealthCheck(true);
        }

        /// <summary>ヘルスチェックを開始する</summary>
        /// <param name="checkNow">true: すぐに1回目を実行する、false: 1周期後に実行する</param>
        public void StartHealthCheck(bool checkNow)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "HealthCheckManager.StartHealthCheck()");
            lock (_lock)
            {
                // Calling this again while running does nothing, so neither checkNow nor a changed
                // HealthCheckInterval applies until StopHealthCheck and a new start.
                if (_timer != null)
                {
                    return;
                }
                int interval = ConstantManager.Instance.CheckKey("HealthCheckInterval")
                    ? ConstantManager.Instance.GetAsInt("HealthCheckInterval")
                    : DEFAULT_INTERVAL;
                // With checkNow false, the first round waits one full interval, 60000 ms with the
                // default. A configured interval of 0 gives a single round, and a negative value
                // other than -1 makes the Timer constructor throw.
                _timer = new Timer(OnTimer, null, checkNow ? 0 : interval, interval);
            }
        }

        /// <summary>ヘルスチェックを停止する（実行中の回は最後まで行う）</summary>
        public void StopHealthCheck()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "HealthCheckManager.StopHealthCheck()");
            lock (_lock)
            {
                if (_timer != null)
                {
                    // Since _running is shared, a timer created by a quick restart skips its ticks
                    // until the old round has finished.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        /// <summary>対象機器すべてのヘルスチェックを1回実行する</summary>
        public void ExecuteHealthCheck()
        {
            List<IEquipment> equipments;
            lock (_lock)
            {
                // The snapshot is walked outside the lock, so slow devices never block
                // PrepareHealthCheck.
                equipments = new List<IEquipment>(_equipments);
            }

            foreach (IEquipment equipment in equipments)
            {
                try
                {
                    CommandInfo info = equipment.QueryCommand("HealthCheck", null);
                    IHealthCheck healthCheck = info.Command as IHealthCheck;
                    // Equipment without a usable HealthCheck command is skipped for this round.
                    if (info.CommandStatus != CommandStatus.Normal || healthCheck == null)
                    {
                        continue;
                    }
                    // The value returned for HealthCheckEnable is written back onto the same
                    // command object, where FailOverManager.Update later reads it.
                    healthCheck.HealthCheckResult = healthCheck.ExecuteHealthCheck(HealthCheckEnable);
                }
                catch (Exception ex)
                {
                    // One equipment failing must not stop the others.
                    APLog.Print("TRACE", APLog.LogLevel.Error, "HealthCheckManager.ExecuteHealthCheck(): " + ex);
                }
            }
        }

        private void OnTimer(object state)
        {
            // A round still running (slow devices) is not overlapped by the next one.
            if (Interlocked.CompareExchange(ref _running, 1, 0) != 0)
            {
                return;
            }
            try
            {
                ExecuteHealthCheck();
            }
            finally
            {
                // The flag is reset in finally, so a failing round cannot leave every later tick
                // skipped.
                Interlocked.Exchange(ref _running, 0);
            }
        }
    }
}
