/*
 * Holds one process-wide event for the results of visibility-enhancement image synthesis.
 * Subscribers register through ConnectVisibilityEnhancementEventHandler. Producers raise the event
 * through FireVisibilityEnhancementEvent, which passes the event and a new argument object to the
 * inherited Fire.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 映像支援画像合成処理結果の通知イベントを管理するクラスです。
    /// </summary>
    public class VisibilityEnhancementEventManager : NoticeEventManager
    {
        private static readonly object _syncRoot = new object();
        private static VisibilityEnhancementEventManager _instance;

        private event EventHandler<VisibilityEnhancementEventArgs> _visibilityEnhancementEvent;

        private VisibilityEnhancementEventManager()
        {
        }

        /// <summary>
        /// プロセスで唯一のインスタンスを取得します。
        /// </summary>
        public static VisibilityEnhancementEventManager Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from creating two
                // instances.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new VisibilityEnhancementEventManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>映像支援画像合成処理結果通知ハンドラを登録します。</summary>
        public void ConnectVisibilityEnhancementEventHandler(EventHandler<VisibilityEnhancementEventArgs> handler)
        {
            // Adding the same handler twice puts it into the multicast delegate twice.
            _visibilityEnhancementEvent += handler;
        }

        /// <summary>
        /// 映像支援画像合成処理結果通知イベントを発火します。
        /// </summary>
        public void FireVisibilityEnhancementEvent(VisibilityEnhancementResult visibilityEnhancementResult)
        {
            Fire(_visibilityEnhancementEvent, new VisibilityEnhancementEventArgs(visibilityEnhancementResult));
        }
    }
}
