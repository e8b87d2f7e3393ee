/*
 * Singleton that delivers ReturnInfo results to registered handlers, wrapping each in
 * ReturnEventArgs and firing through the base class, so the notification runs under
 * NoticeEventMutex when one is set.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 処理結果（ReturnInfo）の通知イベントを管理するクラスです。
    /// </summary>
    public class ReturnEventManager : NoticeEventManager
    {
        private static readonly object _syncRoot = new object();
        private static ReturnEventManager _instance;

        private event EventHandler<ReturnEventArgs> _returnEvent;

        private ReturnEventManager()
        {
        }

        /// <summary>
        /// プロセスで唯一のインスタンスを取得します。
        /// </summary>
        public static ReturnEventManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The locked second check keeps two threads that both saw null from creating
                    // two instances.
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new ReturnEventManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>処理結果通知ハンドラを登録します。</summary>
        public void ConnectReturnEventHandler(EventHandler<ReturnEventArgs> handler)
        {
            // Registering a handler twice makes it run twice; with none registered,
            // FireMessageReturnEvent still takes the Mutex but calls nothing.
            _returnEvent += handler;
        }

        /// <summary>処理結果通知ハンドラの登録を解除します。</summary>
        public void DisconnectReturnEventHandler(EventHandler<ReturnEventArgs> handler)
        {
            _returnEvent -= handler;
        }

        /// <summary>
        /// 処理結果通知イベントを発火します。
        /// </summary>
        public void FireMessageReturnEvent(ReturnInfo returnInfo)
        {
            // Handlers added or removed during a notification apply from the next one.
            Fire(_returnEvent, new ReturnEventArgs(returnInfo));
        }
    }
}
