/*
 * Lets one thread publish progress of database processing while other threads long-poll for it
 * through a single process-wide instance. A poller passes the timestamp it last received. If a
 * newer notice exists, it gets the current values at once. Otherwise it blocks on an
 * AutoResetEvent until a notice with a nonzero percentage releases it. NoticeStatusChange stamps
 * every notice with the current time, which is how pollers tell new data from data already seen.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Setting
{

    //リモートステータスの管理用クラス
    public class RemoteStatus
    {
        /// <summary>通知する処理（DatabaseMaintenance が percentage の位置で通知する）</summary>
        public enum Process { ReadingDateBase = 1, SettingDateBase = 2 }
        /// <summary>データベース読み書きの状態（result の位置で通知する）</summary>
        public enum ReadingDateBase { Writing = 1 }

        /// <summary>
        /// Guards only the creation of the singleton; status reads and writes lock the instance
        /// itself.
        /// </summary>
        private static object _syncRoot = new object();
        private static RemoteStatus _object;

        private List<String> _errDataList = new List<string>();
        private Int32 _result;
        private Boolean _isFishEyeDisplayMethodMessage;

        /// <summary>唯一のインスタンスを返す</summary>
        public static RemoteStatus Instance
        {
            get {

                // Double-checked: the outer test skips locking once the instance exists, and the
                // inner test keeps two threads that both saw null from creating two instances.
                if (_object == null)
                {
                    lock (_syncRoot)
                    {
                        if (_object == null)
                        {
                            _object = new RemoteStatus();
                        }
                    }
                }

                return _object; 
            }
        }
        
        #region private局所変数
        /// <summary>
        /// One event per waiting poller; every releasing notice sets them all and empties the list.
        /// </summary>
        private List<AutoResetEvent> autoResetList = new List<AutoResetEvent>();
        private DateTime latestChangeDateTime;
        private Int32 percentage;
        #endregion

        private RemoteStatus()
        {
            // Starting at construction time means a poller that passes an earlier timestamp gets
            // the initial values, with percentage 0, right away.
            this.latestChangeDateTime = DateTime.Now;
            this.percentage = 0;
        }

        //ステータス確認
        public DateTime InquiryStatusChangeRequest(DateTime startTime, ref Int32 percent, ref Int32 result, ref List<String> errDataList, ref Boolean isFishEyeDisplayMethodMessage)
        {
            try
            {
                AutoResetEvent autoReset;
                lock (this) {
                    //最終更新確認
                    if (startTime < this.latestChangeDateTime) {
                        // On this immediate path the current values are returned without waiting.
                        percent = this.percentage;
                        result = this._result;
                        errDataList = this._errDataList;
                        isFishEyeDisplayMethodMessage = this._isFishEyeDisplayMethodMessage;
                        return this.latestChangeDateTime;
                    }
                    //ここに来たら最終更新が一致しているのでロックして待つ
                    autoReset = new AutoResetEvent(false);
                    autoResetList.Add(autoReset);
                }
                // If the wait throws, the empty catch drops the exception and the method still
                // returns the current values.
                autoReset.WaitOne();
            }
            catch
            {
            }
            //完了の通知 or 例外発生 の為、データ返却
            percent = this.percentage;
            result = this._result;
            errDataList = this._errDataList;
            isFishEyeDisplayMethodMessage = this._isFishEyeDisplayMethodMessage;
            // Callers pass this timestamp back as startTime on the next call to wait for the
            // following change.
            return latestChangeDateTime;
        }

        //ステータス通知
        public void NoticeStatusChange(Int32 percentage, Int32 result = 0, List<String> errDataList = null, Boolean isFishEyeDisplayMethodMessage = false)
        {
            lock (this)
            {
                //更新日時変更
                this.latestChangeDateTime = DateTime.Now;
                this.percentage = percentage;
                this._result = result;
                // A null list keeps the previous error list, so a progress-only notice does not
                // clear errors reported earlier.
                if (errDataList != null) {
                    this._errDataList = errDataList;
                }
                this._isFishEyeDisplayMethodMessage = isFishEyeDisplayMethodMessage;

                //完了時はロック解除
                if (percentage != 0)
                {
                    // A percentage of 0 updates the values and timestamp but wakes no one. Current
                    // waiters see it only after a later nonzero notice, while new pollers with an
                    // older timestamp get it at once.
                    foreach (var rel in this.autoResetList)
                    {
                        rel.Set();
                    }
                    autoResetList.Clear();
                }
            }
        }
    }
}
