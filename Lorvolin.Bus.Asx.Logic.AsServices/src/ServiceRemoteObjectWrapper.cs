/*
 * Wraps calls to a ServiceRemoteObject with retries and one shared static lock. Each method makes
 * up to ten attempts, holding the lock during each one so that calls from different threads, to
 * either method, run one at a time. After a failed attempt it logs the exception and waits 100 ms
 * before the next, and it rethrows on the tenth failure.
 */
using System;

using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// ServiceRemoteObject ラッパークラス
    /// </summary>
    public static class ServiceRemoteObjectWrapper
    {
        /// <summary>
        /// LOCK OBJECT
        /// </summary>
        static object _lock = new object();

        /// <summary>
        /// ヘルスチェック
        /// </summary>
        /// <param name="msg">ServiceRemoteObject インスタンス</param>
        /// <returns>処理結果 false:異常、true:正常</returns>
        public static bool HealthCheck(ServiceRemoteObject msg)
        {
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    // The lock is released before the sleep in the catch block, so other threads
                    // can call in between retries.
                    lock (_lock)
                    {
                        return  msg.HealthCheck();
                    }
                }
                catch (Exception ex)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex="+ex);

                    // i runs from 0 to 9, so the throw follows the tenth failed attempt, after
                    // nine 100 ms waits, at least 900 ms in all.
                    if (i >= 9)
                    {
                        throw ex;
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
            return false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="msg">ServiceRemoteObject インスタンス</param>
        public static void InitializeLorvolinAlarmReceiver(ServiceRemoteObject msg)
        {
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    lock (_lock)
                    {
                        msg.InitializeLorvolinAlarmReceiver();
                        // Leaves the loop after the first successful call; without it the
                        // initialization would run ten times.
                        break;
                    }
                }
                catch (Exception ex)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex="+ex);

                    if (i >= 9)
                    {
                        throw ex;
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
        }
    }
}
