/*
 * Runs as a BackgroundWorker work handler that fetches the expiration date of every device in
 * _eqCtSearchParamList through a bounded set of parallel tasks. The devices go into a shared queue
 * that each task drains under a lock, calling GetExpirationDate per device and passing the result
 * to _connCompleted. A lock-guarded counter drives progress reports through _bw, and the handler
 * thread polls that counter until every device is counted. Once cancellation is requested, devices
 * not yet taken are reported as Cancel without being queried.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.Logic.DataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.NetworkInformation;
    using System.Threading.Tasks;

    public partial class EquipmentCatalogListSetting
    {
        /// <summary>
        /// Get expiaration date.
        /// </summary>
        private void bw_DoWorkExpirationDate(object sender, DoWorkEventArgs e)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.Debug, string.Empty);

            object deviceCountLock = new object();
            int deviceCount = 0;
            int threadLimit = 0;
            Queue<EquipmentSettingDataModel> queue = new Queue<EquipmentSettingDataModel>();

            // Set before any task starts, so it is in place for every GetExpirationDate call made
            // below.
            _isConnectionCheckOnly = true;

            int dataCount = _eqCtSearchParamList.Count;
            if (dataCount > 0)
            {
                // Integer division: with 3 devices each completion adds 33, so the sum stops at
                // 99. The last completion reports 100 explicitly instead. Over 100 devices the
                // step is 0.
                int averagePercentage = 100 / dataCount;
                int percentage = 0;
                _eqSettingInfoList = new List<EquipmentSettingDataInfo>();

                try
                {
                    threadLimit = ConstantManager.Instance.GetAsInt("ASM300SetupGetExpirationDateThread");
                    // Any value outside 1 to 8, or a failed lookup in the catch below, falls back
                    // to 8 tasks.
                    if (threadLimit <= 0 || threadLimit >= 9)
                    {
                        threadLimit = 8;
                    }
                }
                catch
                {
                    threadLimit = 8;
                }

                // The queue is filled completely before any task starts, so a task that finds it
                // empty can stop safely.
                foreach (var eqCt in _eqCtSearchParamList)
                {
                    queue.Enqueue(eqCt);
                }


                // The tasks are not awaited. Completion is detected instead by the counter loop
                // after this block.
                for (int ii = 0; ii < threadLimit; ii++)
                {
                    Task.Run(() =>
                    {
                        while (true)
                        {
                            EquipmentSettingDataModel eqCt = null;
                            lock (((System.Collections.ICollection)queue).SyncRoot)
                            {
                                if (queue.Count > 0)
                                {
                                    eqCt = queue.Dequeue();
                                }
                                else
                                {
                                    // Breaking inside the lock leaves the while loop and ends this
                                    // task.
                                    break;
                                }
                            }

                            if (eqCt != null)
                            {
                                APLog.PrintEx("ASM300", APLog.LogLevel.Info, "Check device expirationDate: "
                                        + eqCt.MacAddress + ":" + eqCt.IpAddress + ":" + eqCt.HttpPort);
                                EquipmentCatalogSetting.ResultType ret = EquipmentCatalogSetting.ResultType.NG;

                                // A cancelled device is still counted, so the wait loop below can
                                // finish, and it is reported as Cancel.
                                if (_isProgressCanceled)
                                {
                                    lock (deviceCountLock)
                                    {
                                        deviceCount++;
                                    }
                                    _connCompleted?.Invoke(eqCt, EquipmentCatalogSetting.ResultType.Cancel);
                                    continue;
                                }

                                try
                                {
                                    _checkRecoderPersentage = 0;
                                    ret = GetExpirationDate(eqCt);
                                }
                                catch (Exception ex)
                                {
                                    APLog.PrintEx("ASM300", APLog.LogLevel.Info, "Check device expirationDate: [ERROR]"
                                            + eqCt.MacAddress + ":" + eqCt.IpAddress + ":" + eqCt.HttpPort + ", Error = " + ex);
                                    ret = EquipmentCatalogSetting.ResultType.NG;
                                }
                                finally
                                {
                                    // Counting in finally means devices whose query threw still
                                    // advance the counter and progress.
                                    lock (deviceCountLock)
                                    {
                                        percentage += averagePercentage;
                                        deviceCount++;
                                        // The device that brings the count to the total reports
                                        // exactly 100, covering the rounding loss in the
                                        // per-device step.
                                        if (_eqCtSearchParamList.Count == deviceCount)
                                        {
                                            _bw.ReportProgress(100);
                                        }
                                        else
                                        {
                                            _bw.ReportProgress(percentage);
                                        }
                                    }
                                }
                                // Runs after the lock is released. A device whose query threw is
                                // reported here as NG.
                                _connCompleted?.Invoke(eqCt, ret);
                            }
                        }
                    });
                }

                // Blocks the worker thread, checking every 50 ms until every device is counted,
                // then sleeps once more before returning.
                while (true)
                {
                    if (_eqCtSearchParamList.Count <= deviceCount)
                    {
                        System.Threading.Thread.Sleep(50);
                        break;
                    }

                    System.Threading.Thread.Sleep(50);
                }
                // Clears the cancel request so the next run starts uncancelled.
                _isProgressCanceled = false;
            }
            else
            {
                // With no devices, no tasks start and progress jumps straight to 100.
                _bw.ReportProgress(100);
            }
        }
    }
}
