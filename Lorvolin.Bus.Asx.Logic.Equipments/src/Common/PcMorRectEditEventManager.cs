/*
 * Singleton event hub for the snapshot results of the PC rectangle editor. Screens register
 * through the Connect and Disconnect methods, and FireGetSnapShotEvent wraps each result in
 * GetSnapShotEventArgs and delivers it through the base class's Mutex-guarded Fire.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// PCでの顔矩形編集のスナップショット取得結果の通知イベントを管理するクラスです。
    /// </summary>
    public class PcMorRectEditEventManager : NoticeEventManager
    {
        private static readonly object _syncRoot = new object();
        private static PcMorRectEditEventManager _instance;

        private event EventHandler<GetSnapShotEventArgs> _getSnapShotEvent;

        private PcMorRectEditEventManager()
        {
        }

        /// <summary>
        /// プロセスで唯一のインスタンスを取得します。
        /// </summary>
        public static PcMorRectEditEventManager Instance
        {
            get
            {
                // Double-checked locking, so concurrent first callers still share one instance.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new PcMorRectEditEventManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>スナップショット取得結果通知ハンドラを登録します。</summary>
        public void ConnectGetSnapShotEventHandler(EventHandler<GetSnapShotEventArgs> handler)
        {
            // Adding the same handler twice makes it run twice per notification; removing takes
            // off one registration, and removing an unregistered handler does nothing.
            _getSnapShotEvent += handler;
        }

        /// <summary>スナップショット取得結果通知ハンドラの登録を解除します。</summary>
        public void DisconnectGetSnapShotEventHandler(EventHandler<GetSnapShotEventArgs> handler)
        {
            _getSnapShotEvent -= handler;
        }

        /// <summary>
        /// スナップショット取得結果通知イベントを発火します。
        /// </summary>
        public void FireGetSnapShotEvent(GetSnapShotResult snapShotResult)
        {
            // The delegate is read when Fire is called, so handlers added or removed while it runs
            // take effect from the next notification.
            Fire(_getSnapShotEvent, new GetSnapShotEventArgs(snapShotResult));
        }
    }
}
