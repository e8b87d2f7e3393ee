/*
 * Receives alarm and hardware-error notifications from another process and passes each one to
 * ErrorEventManager.Instance; it can also close or exit the Live Monitor. All state is static, so
 * every instance shares it: the registered main form, a count of pending alarms and a stop flag.
 * NotifyAlarm raises the count and NotifyEnteredAlarmHandler lowers it, so IsAlarmBusy reports a
 * backlog. The MainForm property must be set before Close does anything.
 */
using Lorvolin.Bus.Asx.Logic.Equipments;
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    public class LiveMonitorRemoteObject : MarshalByRefObject
    {
        /// <summary>
        /// Matches the signature of Form.Close so that Close can be queued on the form's UI thread.
        /// </summary>
        private delegate void CloseDelegate();
        /// <summary>
        /// Single lock shared by the form reference, the alarm count and the stop-flag getter.
        /// </summary>
        private static object _lockObject = new Object();
        private static Form _mainForm = null;
        private static int _alarmCount = 0;
        private static bool _hsStopFlag = false;

        /// <summary>
        /// アラームを通知
        /// </summary>
        /// <param name="gmt">アラーム発生時刻(GMT)</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <param name="summertime">サマータイム中か(true:中 / false:標準)</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="message">アラーム発生のメッセージ</param>
        /// <param name="popup">オートポップアップするか</param>
        /// <param name="map">地図を開くか</param>
        /// <param name="picout">画像出力を行うか</param>
        public void NotifyAlarm(DateTime gmt, int timeZone, bool summertime, int equipmentId,
            int cameraId, string message, bool popup, bool map, bool picout, bool isFourStreamMatch, 
            AlarmEventArgs.FaceMatchingAlarmData fmAlarmData)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMonitorRemoteObject.NotifyAlarm()");

            lock (_lockObject)
            {
                // Counted before the event fires, so IsAlarmBusy includes this alarm even before
                // any handler has started on it.
                _alarmCount++;
                APLog.Print("■■", APLog.LogLevel.DEBUG, "LiveMonitorRemoteObject.NotifyAlarm():AlarmCount:" + _alarmCount);
            }

            // Runs outside the lock, so handlers do not hold _lockObject while they run.
            ErrorEventManager.Instance.FireAlarmEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, popup, map, picout, isFourStreamMatch,fmAlarmData);
        }

        /// <summary>
        /// ハード通知を行う
        /// </summary>
        /// <param name="gmt">ハードエラー発生時刻(GMT)</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <param name="summertime">サマータイム中か(true:中 / false:標準)</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="message">ハードエラー発生のメッセージ</param>
        /// <param name="category">カテゴリID</param>
        /// <param name="messageId">エラーコードが記録されたメッセージID</param>
        public void NotifyHardwareError(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, int category, int messageId)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMonitorRemoteObject.NotifyHardwareError()");

            ErrorEventManager.Instance.FireHardwareErrorEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, category, messageId);

        }

        /// <summary>
        /// Live Monitorを終了する
        /// </summary>
        public void Exit()
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMonitorRemoteObject.Exit()");
            // Ends the process at once with exit code 0 and does not close the form, unlike Close.
            Environment.Exit(0);
        }

        public void Close()
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMonitorRemoteObject.Close()");
            lock (_lockObject)
            {
                // If no form is registered, Close does nothing.
                if (_mainForm != null)
                {
                    APLog.Print("LiveMonitorRemoteObject.Close()", APLog.LogLevel.DEBUG, "通常終了");
                    // Calls can arrive on a thread other than the form's, so BeginInvoke queues
                    // Form.Close on the UI thread and returns without waiting.
                    _mainForm.BeginInvoke(new CloseDelegate(_mainForm.Close));
                }
            }
        }

        /// <summary>
        /// メインフォーム
        /// </summary>
        public static Form MainForm
        {
            get
            {
                lock (_lockObject)
                {
                    return _mainForm;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _mainForm = value;
                }
            }
        }

        public bool IsMainFormVisible()
        {
            // Returns true whenever a form is registered, whatever its Visible property says, and
            // reads the field without taking the lock.
            if(_mainForm == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static bool IsAlarmBusy()
        {
            lock (_lockObject)
            {
                // For example, after 64 NotifyAlarm calls with none yet handled the count is 64
                // and this returns true; one NotifyEnteredAlarmHandler call brings it to 63 and
                // the result becomes false.
                if (_alarmCount >= 64)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }

        public static void NotifyEnteredAlarmHandler()
        {
            lock(_lockObject)
            {
                // Each alarm handler should call this once so the count falls back as alarms are
                // taken up.
                _alarmCount--;
            }
        }

        public void SetStopFlagHsMode(bool flag)
        {
            // Writes the flag without taking the lock, although GetStopFlagHsMode reads it under
            // the lock.
            _hsStopFlag = flag;
        }

        public static bool GetStopFlagHsMode()
        {
            lock (_lockObject)
            {
                return _hsStopFlag;
            }
        }
    }
}
