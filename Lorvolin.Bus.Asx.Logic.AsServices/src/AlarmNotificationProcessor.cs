/*
 * Handles alarms of the normal and emergency kinds by writing one alarm log row for each camera in
 * the received data, then passing that camera's alarm to the main application's remote object when
 * that object is registered. LorvolinAlarmReceiver calls CanProcess first and calls Process only
 * when it returns true. Log inserts are serialized on the receiver's shared lock. A failed
 * notification is logged and the remaining cameras are still handled.
 */
using System;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム通知処理を実行するクラス (通常アラーム・緊急アラーム)
    /// </summary>
    public class AlarmNotificationProcessor : IAlarmProcessor
    {
        #region IAlarmProcessorの実装

        /// <summary>
        /// アラームのカメラ毎にアラームログを作成後、MainAPRemoteObjectのアラーム通知を呼ぶ。
        /// 先頭のカメラの行を代表 (再生できる行) とする。
        /// </summary>
        /// <param name="receivedDataInfo">解析済みの受信データ格納情報</param>
        /// <param name="map">Mappingを行うかどうか</param>
        public void Process(ReceivedDataInfo receivedDataInfo, bool map)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmNotificationProcessor.Process()");

            //メッセージ
            string message = receivedDataInfo.AlarmData.Message;

            // An empty camera list writes no log rows and sends no notification.
            for (int i = 0; i < receivedDataInfo.CameraIdList.Count; i++)
            {
                // Only index 0 is flagged, so an alarm on three cameras writes three rows and
                // exactly one of them is marked representative.
                bool repFlag = i == 0;

                // ログDB登録
                using (LogInfo logInfo = new LogInfo())
                {
                    // DB接続を行う間、同期をとる
                    lock (LorvolinAlarmReceiver.SyncObjectForAddLog)
                    {
                        // The lock covers only the insert, so other writers using
                        // SyncObjectForAddLog take turns while the notification below runs outside
                        // the lock.
                        logInfo.AddAlarmLog(
                            receivedDataInfo.Gmt,
                            message,
                            receivedDataInfo.EquipmentId,
                            receivedDataInfo.CameraIdList[i],
                            receivedDataInfo.Summertime,
                            receivedDataInfo.TimeZone,
                            receivedDataInfo.AlarmData.MsgId,
                            receivedDataInfo.AlarmData.Category,
                            repFlag
                        );
                    }
                }

                try
                {
                    // The alarm is notified only when the remote object is registered; the log
                    // entry is written either way.
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        MainAPRemoteObject mainAPRemoteObject = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                        // map is passed through unchanged; LorvolinAlarmReceiver always passes
                        // false.
                        MainAPRemoteObjectWrapper.NotifyAlarm(mainAPRemoteObject,
                            receivedDataInfo.Gmt, receivedDataInfo.TimeZone, receivedDataInfo.Summertime,
                            receivedDataInfo.EquipmentId, receivedDataInfo.CameraIdList[i], message,
                            receivedDataInfo.Popup, map, receivedDataInfo.Picout, receivedDataInfo.IsFourStreamMatch,
                            receivedDataInfo.FMAlarmData, receivedDataInfo.AlarmData.MsgId, repFlag);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is swallowed after a Trace log, so the loop continues with the
                    // next camera and its log row.
                    APLog.Print("AlarmNotificationProcessor.Process", APLog.LogLevel.Trace, ex.ToString());
                }
            }
        }

        /// <summary>
        /// アラモードが [通常アラーム] か [緊急アラーム] であるならば、trueを返す
        /// </summary>
        /// <param name="receivedDataInfo">解析済みの受信データ格納情報</param>
        public bool CanProcess(ReceivedDataInfo receivedDataInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmNotificationProcessor.CanProcess()");

            // A null argument returns false; every other kind is left to the other processors the
            // receiver offers the message to.
            return receivedDataInfo != null
                && (receivedDataInfo.AlarmData.Kind == CalbetoKind.Alarm || receivedDataInfo.AlarmData.Kind == CalbetoKind.Emergency);
        }
        #endregion
    }
}
