/*
 * Base for the event managers: a subclass passes its event's current delegate to Fire, which
 * invokes it while holding NoticeEventMutex if one is set, so screen code holding the same Mutex
 * never sees a notification while it swaps handlers.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 通知イベント管理クラスの共通部分。
    /// イベントの発火はNoticeEventMutex（設定されていれば）を獲得した上で行い、
    /// 画面側は同じMutexを獲得している間、ハンドラの付け替えを安全に行える。
    /// </summary>
    public abstract class NoticeEventManager
    {
        /// <summary>
        /// イベント通知排他制御用Mutexを取得・設定します。nullの場合は排他制御しません。
        /// </summary>
        public Mutex NoticeEventMutex { get; set; }

        /// <summary>
        /// Mutexを獲得してハンドラを呼び出します。
        /// </summary>
        /// <param name="handler">呼び出すハンドラ（未登録時はnull）</param>
        /// <param name="e">イベントデータ</param>
        protected void Fire<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            // Read once so the finally block releases the same Mutex that was waited on, even if a
            // handler replaces the property.
            Mutex mutex = NoticeEventMutex;
            bool locked = WaitMutex(mutex);
            try
            {
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            finally
            {
                // Released only when WaitMutex reported ownership; a handler exception still
                // releases it and then propagates.
                if (locked)
                {
                    mutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// ミューテックスの獲得を行います。
        /// </summary>
        /// <param name="mutex">ミューテックス情報</param>
        /// <returns>獲得したか(true:獲得、false:Mutexなし)</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            if (mutex == null)
            {
                return false;
            }
            try
            {
                // WaitOne with no timeout blocks until the Mutex is owned, then returns true.
                return mutex.WaitOne();
            }
            catch (AbandonedMutexException ex)
            {
                // 放棄されたMutexも獲得済みとなる
                APLog.Print("NoticeEventManager.WaitMutex", APLog.LogLevel.Warn, ex.ToString());
                return true;
            }
        }
    }
}
