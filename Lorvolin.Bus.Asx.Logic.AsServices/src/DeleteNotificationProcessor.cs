/*
 * Handles received data whose alarm kind is Delete by passing its message text to the main
 * application's remote object. CanProcess selects data by kind. Process forwards the message only
 * when a client named "MainAPRemoteObject" is registered, and logs any exception from that call
 * instead of throwing it.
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
    /// 破棄通知処理を実行するクラス
    /// </summary>
    public class DeleteNotificationProcessor : IAlarmProcessor
    {
        //--------------------------------------------------
        // IAlarmProcessorの実装
        //--------------------------------------------------
        /// <summary>
        /// 他PCにアラーム破棄通知を送信する。
        /// 引数 map は本メソッドで未使用
        /// 本システムでは破棄通知フラグをtrueにしたときに必ず
        /// アラームログにIPアドレス情報がなければならないため
        /// ハッシュテーブルから情報を取得することはないが、本メソッドを
        /// インターフェイスとして定義することで外部からのアラーム破棄通知
        /// を可能とした。
        /// </summary>
        /// <param name="receivedDataInfo">解析済みの受信データ格納情報</param>
        /// <param name="map">ハッシュテーブル判定フラグ。本メソッドでは未使用</param>
        public void Process(ReceivedDataInfo receivedDataInfo, bool map)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "DeleteNotificationProcessor.Process()");

            // メッセージ
            string message = receivedDataInfo.AlarmData.Message;

            // The message is read before this try, so a null receivedDataInfo or AlarmData throws
            // to the caller; only the remote call is guarded.
            try
            {
                // When no client is registered, the notification is skipped without logging.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject mainAPRemoteObject = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    mainAPRemoteObject.NotifyAlarmDelete(message);
                }
            }
            catch (Exception ex)
            {
                // Remote call failures are logged at trace level and swallowed, so the caller
                // never sees them.
                APLog.Print("DeleteNotificationProcessor.Process", APLog.LogLevel.Trace, ex.ToString());
            }
        }

        /// <summary>
        /// アラモードが [アラーム解除] であるならば、trueを返す
        /// </summary>
        /// <param name="receivedDataInfo">解析済みの受信データ格納情報</param>
        public bool CanProcess(ReceivedDataInfo receivedDataInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "DeleteNotificationProcessor.CanProcess()");
            
            // A null receivedDataInfo gives false, but AlarmData is read without a check, so a
            // null AlarmData throws here.
            if (receivedDataInfo != null && receivedDataInfo.AlarmData.Kind == CalbetoKind.Delete)
            {
                return true;
            }

            return false;
        }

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
            catch (AbandonedMutexException ex)
            {
                //突然ミューテックスが開放された場合は、ログを出力しタイムアウトしたものとして扱う
                APLog.Print("AlarmNotificationProcessor.WaitMutex", APLog.LogLevel.Trace, ex.ToString());
            }

            // An abandoned mutex is reported as not acquired.
            return false;
        }
    }
}
