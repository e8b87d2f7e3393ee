/*
 * Keeps one process-wide list of handlers for face-recognition result notifications and raises it
 * on request. Handlers are attached through ConnectFaceTrackEventHandler. FireFaceTrackEvent wraps
 * the detection results and the menu selection in a new FaceTrackEventArgs, then passes the
 * handler list and those arguments to the inherited Fire.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 顔認証結果の通知イベントを管理するクラスです。
    /// </summary>
    public class FaceTrackEventManager : NoticeEventManager
    {
        private static readonly object _syncRoot = new object();
        private static FaceTrackEventManager _instance;

        private event EventHandler<FaceTrackEventArgs> _faceTrackEvent;

        private FaceTrackEventManager()
        {
        }

        /// <summary>
        /// プロセスで唯一のインスタンスを取得します。
        /// </summary>
        public static FaceTrackEventManager Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both saw null from each creating an instance.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new FaceTrackEventManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>顔認証結果通知ハンドラを登録します。</summary>
        public void ConnectFaceTrackEventHandler(EventHandler<FaceTrackEventArgs> handler)
        {
            // Adding the same handler twice makes it run twice for each notification.
            _faceTrackEvent += handler;
        }

        /// <summary>
        /// 顔認証結果通知イベントを発火します。
        /// </summary>
        public void FireFaceTrackEvent(Collection<DetectResult_asm> detectResult, int particularPersonMenuSelect)
        {
            Fire(_faceTrackEvent, new FaceTrackEventArgs(detectResult, particularPersonMenuSelect));
        }
    }
}
