/*
 * Keeps one process-wide list of alarm-delete handlers. Callers register or unregister handlers
 * through the Connect and Disconnect methods. FireAlarmDeleteEvent passes the current delegate and
 * the arguments to Fire, which comes from NoticeEventManager.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// アラーム削除の通知イベントを管理するクラスです。
    /// </summary>
    public class AlarmDeleteEventManager : NoticeEventManager
    {
        private static readonly object _syncRoot = new object();
        private static AlarmDeleteEventManager _instance;

        /// <summary>
        /// The event is private, so subscribers can only be added or removed through the two
        /// methods below.
        /// </summary>
        private event EventHandler<AlarmDeleteEventArgs> _alarmDeleteEvent;

        private AlarmDeleteEventManager()
        {
        }

        /// <summary>
        /// プロセスで唯一のインスタンスを取得します。
        /// </summary>
        public static AlarmDeleteEventManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        // The second check inside the lock means that when two threads race past
                        // the first check, only one instance is created.
                        if (_instance == null)
                        {
                            _instance = new AlarmDeleteEventManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>アラーム削除通知ハンドラを登録します。</summary>
        public void ConnectAlarmDeleteEventHandler(EventHandler<AlarmDeleteEventArgs> handler)
        {
            _alarmDeleteEvent += handler;
        }

        /// <summary>アラーム削除通知ハンドラの登録を解除します。</summary>
        public void DisconnectAlarmDeleteEventHandler(EventHandler<AlarmDeleteEventArgs> handler)
        {
            // Removing a handler that was never added leaves the list unchanged.
            _alarmDeleteEvent -= handler;
        }

        /// <summary>
        /// アラーム削除通知イベントを発火します。
        /// </summary>
        public void FireAlarmDeleteEvent(AlarmDeleteEventArgs e)
        {
            // The delegate is passed as it is at this moment, which is null when no handler is
            // registered.
            Fire(_alarmDeleteEvent, e);
        }
    }
}
