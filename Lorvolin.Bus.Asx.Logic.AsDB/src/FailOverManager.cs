/*
 * Refreshes fail-over state for a set of equipment on a timer, through one shared instance.
 * UpdateEquipments swaps in a copy of the list under _lock. Start creates a System.Threading.Timer
 * whose callback OnTimer runs Update on a thread-pool thread, and Stop disposes that timer. Update
 * takes a snapshot of the list under the same lock. For each equipment it fetches fail-over
 * information, stores it only when the call succeeded, and passes on the current HealthCheckResult
 * of the equipment's HealthCheck command.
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
    /// フェイルオーバー対応機器の状態を定期的に更新する（AsLogicMain がログオン後に対象機器を渡す）。
    /// Each round reads every prepared equipment's fail-over information from the device and hands
    /// it the current health-check result. The interval is the constant "FailOverInterval" (ms)
    /// when set, else one minute.
    /// </summary>
    public sealed class FailOverManager
    {
        private const int DEFAULT_INTERVAL = 60000;

        private static readonly FailOverManager _instance = new FailOverManager();

        private readonly object _lock = new object();
        /// <summary>
        /// The list is replaced as a whole and never changed in place, so a snapshot taken by
        /// Update stays valid while a new list is set.
        /// </summary>
        private List<IEquipment> _equipments = new List<IEquipment>();
        private Timer _timer;
        /// <summary>
        /// Holds 1 while a round runs and 0 otherwise; it is changed only through Interlocked.
        /// </summary>
        private int _running;

        private FailOverManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static FailOverManager Instance
        {
            get { return _instance; }
        }

        /// <summary>対象機器を設定する</summary>
        public void Prepare(Collection<IEquipment> equipments)
        {
            UpdateEquipments(equipments);
        }

        /// <summary>対象機器を入れ替える（実行中なら次の回から対象になる）</summary>
        public void UpdateEquipments(Collection<IEquipment> equipments)
        {
            lock (_lock)
            {
                // A copy is kept so later changes to the caller's collection never reach a running
                // round; passing null clears the target list.
                _equipments = equipments == null ? new List<IEquipment>() : new List<IEquipment>(equipments);
            }
        }

        /// <summary>状態の更新を開始する</summary>
        public void Start()
        {
            lock (_lock)
            {
                // A second Start while running does nothing, so a changed FailOverInterval only
                // takes effect after Stop and Start.
                if (_timer != null)
                {
                    return;
                }
                int interval = ConstantManager.Instance.CheckKey("FailOverInterval")
                    ? ConstantManager.Instance.GetAsInt("FailOverInterval")
                    : DEFAULT_INTERVAL;
                // A due time of 0 starts the first round at once. A configured interval of 0 makes
                // the timer fire only that once, and a negative value other than -1 makes the
                // Timer constructor throw.
                _timer = new Timer(OnTimer, null, 0, interval);
            }
        }

        /// <summary>状態の更新を停止する</summary>
        public void Stop()
        {
            lock (_lock)
            {
                if (_timer != null)
                {
                    // Disposing the timer does not wait for a callback already running; that round
                    // finishes on its own.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        /// <summary>対象機器すべての状態を1回更新する</summary>
        public void Update()
        {
            List<IEquipment> equipments;
            lock (_lock)
            {
                // The list is copied under the lock and walked outside it, so device calls never
                // hold _lock and UpdateEquipments is not blocked by slow equipment.
                equipments = new List<IEquipment>(_equipments);
            }

            foreach (IEquipment equipment in equipments)
            {
                try
                {
                    CommandInfo info = equipment.QueryCommand("FailOver", null);
                    IFailOver failOver = info.Command as IFailOver;
                    // Equipment without a usable FailOver command is skipped, and no health-check
                    // status is passed to it either.
                    if (info.CommandStatus != CommandStatus.Normal || failOver == null)
                    {
                        continue;
                    }

                    FailOverInfoData data = failOver.GetInfo();
                    // Fail-over information is passed to SetFailOverInfo only when the result is
                    // Ok; a null or failed result is dropped.
                    if (data != null && data.Result == CatalogInfoCallCgiResult.Ok)
                    {
                        failOver.SetFailOverInfo(data);
                    }

                    CommandInfo healthInfo = equipment.QueryCommand("HealthCheck", null);
                    IHealthCheck healthCheck = healthInfo.Command as IHealthCheck;
                    if (healthInfo.CommandStatus == CommandStatus.Normal && healthCheck != null)
                    {
                        // No check is run here; the command's current HealthCheckResult is handed
                        // over as it stands.
                        failOver.SetHealthCheckStatus(healthCheck.HealthCheckResult);
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged for this equipment only, and the loop continues with the
                    // next one.
                    APLog.Print("TRACE", APLog.LogLevel.Error, "FailOverManager.Update(): " + ex);
                }
            }
        }

        private void OnTimer(object state)
        {
            // If a round is still running, this tick is skipped rather than overlapped. Since
            // _running belongs to the instance, this also holds for a timer recreated by Stop and
            // Start while an old round is still going.
            if (Interlocked.CompareExchange(ref _running, 1, 0) != 0)
            {
                return;
            }
            try
            {
                Update();
            }
            finally
            {
                // The flag is reset in finally, so an exception escaping Update cannot leave every
                // later tick skipped.
                Interlocked.Exchange(ref _running, 0);
            }
        }
    }
}
