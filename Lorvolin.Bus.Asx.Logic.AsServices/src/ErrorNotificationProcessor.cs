/*
 * Handles received data whose alarm kind is Error. Process first writes a hardware error log entry
 * to the database, then tells the main application's remote object about the same error. The
 * database write runs under the static lock object LorvolinAlarmReceiver.SyncObjectForAddLog.
 * Failures in that write propagate and stop Process before the remote call, while failures in the
 * remote call are logged and dropped. Only the first camera id in the received list is used for
 * both steps.
 */
using System;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.AsServices;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// エラー通知処理を実行するクラス
    /// </summary>
    public class ErrorNotificationProcessor : IAlarmProcessor
    {
        #region IAlarmProcessorの実装

        /// <summary>
        /// エラーログを作成後、MainAPRemoteObjectの通知エラー処理を呼ぶ
        /// 引数 map は本メソッドで未使用
        /// 本システムではエラー通知フラグをtrueにしたときに必ず
        /// アラームログにIPアドレス情報がなければならないため
        /// ハッシュテーブルから情報を取得することはないが、本メソッドを
        /// インターフェイスとして定義することで外部からのエラー通知
        /// を可能とした。
        /// </summary>
        /// <param name="receivedDataInfo">解析済みの受信データ格納情報</param>
        public void Process(ReceivedDataInfo receivedDataInfo, bool map)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "ErrorNotificationProcessor.Process()");

            //メッセージ
            string message = receivedDataInfo.AlarmData.Message;

            // ログDB登録
            using (LogInfo logInfo = new LogInfo())
            {
                // DB接続を行う間、同期をとる
                lock (LorvolinAlarmReceiver.SyncObjectForAddLog)
                {
                    // CameraIdList must hold at least one id; an empty list throws here before
                    // anything is stored. The LogInfo is disposed by the using block even when
                    // this call throws.
                    logInfo.AddHardwareErrorLog(
                        receivedDataInfo.Gmt,
                        message,
                        receivedDataInfo.EquipmentId,
                        receivedDataInfo.CameraIdList[0],
                        receivedDataInfo.Summertime,
                        receivedDataInfo.TimeZone,
                        receivedDataInfo.AlarmData.MsgId,
                        receivedDataInfo.AlarmData.Category
                    );
                }
            }

            try
            {
                // When no client is registered, the notification is skipped, although the log
                // entry has already been stored.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject mainAPRemoteObject = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    mainAPRemoteObject.NotifyHardwareError(
                         receivedDataInfo.Gmt, receivedDataInfo.TimeZone,
                         receivedDataInfo.Summertime, receivedDataInfo.EquipmentId, receivedDataInfo.CameraIdList[0], message,
                         receivedDataInfo.AlarmData.Category, receivedDataInfo.AlarmData.MsgId);
                }
            }
            catch (Exception ex)
            {
                // Remote call failures are logged at trace level and swallowed, so the caller
                // never sees them.
                APLog.Print("ErrorNotificationProcessor.Process", APLog.LogLevel.Trace, ex.ToString());
            }


        }

        /// <summary>
        /// アラモードが [エラー] であるならば、trueを返す
        /// </summary>
        /// <param name="receivedDataInfo">解析済みの受信データ格納情報</param>
        public bool CanProcess(ReceivedDataInfo receivedDataInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "ErrorNotificationProcessor.CanProcess()");

            // A null receivedDataInfo gives false, but AlarmData is read without a check, so a
            // null AlarmData throws here.
            if (receivedDataInfo != null && receivedDataInfo.AlarmData.Kind == CalbetoKind.Error)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region ミューテックスの同期待ち
        /// <summary>
        /// ミューテックスを取得する<br />
        /// 指定した時間ミューテックスを取得段階でロックされた場合はfalse
        /// </summary>
        /// <param name="mutex">対象のミューテックス</param>
        /// <returns>取得できたら true</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            try
            {
                // A zero timeout makes this a non-blocking attempt that returns at once, with true
                // only if the mutex could be taken.
                return mutex.WaitOne(0, false);
            }
            catch(AbandonedMutexException ex)
            {
                //突然ミューテックスが開放された場合は、ログを出力しタイムアウトしたものとして扱う
                APLog.Print("AlarmNotificationProcessor.WaitMutex", APLog.LogLevel.Trace, ex.ToString());
            }

            // Reached only after an AbandonedMutexException, which is reported as not acquired.
            return false;
        }
        #endregion
    }
}
