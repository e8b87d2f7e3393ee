/*
 * Keeps one process-wide hub for three notification channels: alarms, hardware errors and network
 * errors. Receivers register and unregister handlers per channel. Senders call the matching Fire
 * method, which wraps its arguments in the event-args type and passes the current handler list to
 * the inherited Fire. The Fire methods do not check for subscribers themselves.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// アラーム・ハードウェア障害・ネットワーク障害の通知イベントを管理するクラスです。
    /// 機器コンポーネントやリモートオブジェクト（MainAPRemoteObject等）が発火し、画面が受け取ります。
    /// </summary>
    public class ErrorEventManager : NoticeEventManager
    {
        /// <summary>
        /// Used only to serialise the first creation of the instance in Instance.
        /// </summary>
        private static readonly object _syncRoot = new object();
        private static ErrorEventManager _instance;

        /// <summary>
        /// Kept private so outside code can subscribe only through the Connect/Disconnect pairs,
        /// and only this class can raise the events.
        /// </summary>
        private event EventHandler<AlarmEventArgs> _alarmEvent;
        private event EventHandler<HardwareErrorEventArgs> _hardwareErrorEvent;
        private event EventHandler<NetworkErrorEventArgs> _networkErrorEvent;

        private ErrorEventManager()
        {
        }

        /// <summary>
        /// プロセスで唯一のインスタンスを取得します。
        /// </summary>
        public static ErrorEventManager Instance
        {
            get
            {
                // The lock is taken only while the instance is still missing, and the second check
                // stops another thread from creating a second instance.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new ErrorEventManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>アラーム通知ハンドラを登録します。</summary>
        public void ConnectAlarmEventHandler(EventHandler<AlarmEventArgs> handler)
        {
            // Adding the same handler twice makes it run twice per notification; each addition
            // needs its own matching removal.
            _alarmEvent += handler;
        }

        /// <summary>アラーム通知ハンドラの登録を解除します。</summary>
        public void DisconnectAlarmEventHandler(EventHandler<AlarmEventArgs> handler)
        {
            // Removal must pass the same delegate that was added; removing one that was never
            // added leaves the list unchanged.
            _alarmEvent -= handler;
        }

        /// <summary>ハードウェア障害通知ハンドラを登録します。</summary>
        public void ConnectHardwareErrorEventHandler(EventHandler<HardwareErrorEventArgs> handler)
        {
            _hardwareErrorEvent += handler;
        }

        /// <summary>ハードウェア障害通知ハンドラの登録を解除します。</summary>
        public void DisconnectHardwareErrorEventHandler(EventHandler<HardwareErrorEventArgs> handler)
        {
            _hardwareErrorEvent -= handler;
        }

        /// <summary>ネットワーク障害通知ハンドラを登録します。</summary>
        public void ConnectNetworkErrorEventHandler(EventHandler<NetworkErrorEventArgs> handler)
        {
            _networkErrorEvent += handler;
        }

        /// <summary>ネットワーク障害通知ハンドラの登録を解除します。</summary>
        public void DisconnectNetworkErrorEventHandler(EventHandler<NetworkErrorEventArgs> handler)
        {
            _networkErrorEvent -= handler;
        }

        /// <summary>
        /// アラーム通知イベントを発火します。
        /// msgId・repFlagはAlarmEventArgsに格納先がなく、ハンドラへは渡りません。
        /// </summary>
        public void FireAlarmEvent(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, bool popup, bool map, bool picout, bool isFourStreamMatch, AlarmEventArgs.FaceMatchingAlarmData fmAlarmData, byte msgId = 0, bool repFlag = false)
        {
            // A new AlarmEventArgs is created for each call from the first eleven arguments, in
            // order.
            Fire(_alarmEvent, new AlarmEventArgs(gmt, timeZone, summertime, equipmentId, cameraId, message, popup, map, picout, isFourStreamMatch, fmAlarmData));
        }

        /// <summary>
        /// ハードウェア障害通知イベントを発火します。
        /// cameraNameStr以降の引数はHardwareErrorEventArgsに格納先がなく、ハンドラへは渡りません。
        /// </summary>
        public void FireHardwareErrorEvent(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, int category, int messageId, string cameraNameStr = "", bool isNotUseCameraId = false, bool getMessageResourceFlag = false, string[] messageParam = null)
        {
            Fire(_hardwareErrorEvent, new HardwareErrorEventArgs(gmt, timeZone, summertime, equipmentId, cameraId, message, category, messageId));
        }

        /// <summary>
        /// ネットワーク障害通知イベントを発火します。
        /// </summary>
        public void FireNetworkErrorEvent(NetworkErrorEventArgs e)
        {
            // The caller's args object is passed through as it is, so every handler receives the
            // same instance.
            Fire(_networkErrorEvent, e);
        }
    }
}
