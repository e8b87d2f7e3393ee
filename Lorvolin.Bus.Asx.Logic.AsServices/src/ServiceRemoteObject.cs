/*
 * Gives callers, including those in another application domain since it is a MarshalByRefObject,
 * access to the service executors held by the ServiceManager singleton. HealthCheck reports
 * whether both the alarm receiver and auto deleter executors are still running.
 * InitializeLorvolinAlarmReceiver runs the alarm receiver's start-time initialization. Both log
 * and swallow exceptions raised inside their try blocks.
 */
using System;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Service;

using Lorvolin.Bus.Asx.Logic.AsServices;


namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// ServiceRemoteObject
    /// </summary>
    public class ServiceRemoteObject : System.MarshalByRefObject
    {
        /// <summary>
        /// ヘルスチェック
        /// </summary>
        /// <returns>処理結果 false:異常、true:正常</returns>
        public bool HealthCheck()
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "ServiceRemoteObject.HealthCheck()");

            try
            {
                // A service counts as healthy while its executor has not ended, so IsEnd returning
                // true gives false here.
                bool healthDeigestAlarm = 
                                !(ServiceManager.Instance.GetServiceExecutor(ASMServiceType.LorvolinAlarmReceiver.ServiceName()).IsEnd());
                APLog.Print("ServiceRemoteObject.HealthCheck()", APLog.LogLevel.DEBUG, "アラーム受信サービス起動:"+(healthDeigestAlarm?"OK":"NG"));

                bool healthAutoDelete = 
                                !(ServiceManager.Instance.GetServiceExecutor(ASMServiceType.AutoDeleter.ServiceName()).IsEnd());
                APLog.Print("ServiceRemoteObject.HealthCheck()", APLog.LogLevel.DEBUG, "自動削除サービス起動:"+(healthAutoDelete?"OK":"NG"));

                // Both must be running: with the alarm receiver running and the auto deleter
                // ended, true && false returns false.
                return healthDeigestAlarm && healthAutoDelete;
            }
            catch (Exception ex)
            {
                APLog.Print("ServiceRemoteObject", APLog.LogLevel.ERROR, ex.ToString());
            }
            // Reached only after an exception, so any failure in the lookup or status check
            // reports unhealthy.
            return false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void InitializeLorvolinAlarmReceiver()
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "ServiceRemoteObject.Initialize()");

            try
            {
                // The executor is cast through object to LorvolinAlarmReceiver; an executor of
                // another type throws here and is swallowed below.
                LorvolinAlarmReceiver executor = (LorvolinAlarmReceiver)(object)ServiceManager.Instance.GetServiceExecutor(ASMServiceType.LorvolinAlarmReceiver.ServiceName());
                executor.InitializeWhileStarting();
            }
            catch (Exception ex)
            {
                APLog.Print("ServiceRemoteObject", APLog.LogLevel.ERROR, ex.ToString());
            }
        }
    }
}
