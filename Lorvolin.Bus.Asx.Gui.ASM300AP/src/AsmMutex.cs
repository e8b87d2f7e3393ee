/*
 * Sets up the named mutexes and shared memory areas that the ASM300AP GUI uses to coordinate with
 * other processes, and hands several of those mutexes to event-manager singletons. Constructing an
 * AsmMutex fills static fields that the static getters expose, so the getters return null until
 * the constructor has run, and a second construction replaces the stored objects. Clear disposes
 * both shared memory managers and the mutexes, so it belongs after all their users are done.
 * WaitMutex and ReleaseMutex wrap acquiring and releasing a mutex, logging the abandoned-mutex
 * case.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO.MemoryMappedFiles;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// Only the constructor and Clear are instance members; every handle lives in a static field,
    /// so any code can reach it through the getters without holding the instance.
    /// </summary>
    internal class AsmMutex
    {
        #region Define
        private const uint STANDARD_RIGHTS_REQUIRED = 0x000F0000;
        private const uint SECTION_QUERY = 0x0001;
        private const uint SECTION_MAP_WRITE = 0x0002;
        private const uint SECTION_MAP_READ = 0x0004;
        private const uint SECTION_MAP_EXECUTE = 0x0008;
        private const uint SECTION_EXTEND_SIZE = 0x0010;
        /// <summary>
        /// Combines to 0x000F0000 | 0x1F = 0x000F001F.
        /// </summary>
        private const uint SECTION_ALL_ACCESS = STANDARD_RIGHTS_REQUIRED | SECTION_QUERY | SECTION_MAP_WRITE | SECTION_MAP_READ | SECTION_MAP_EXECUTE | SECTION_EXTEND_SIZE;
        private const uint PAGE_READWRITE = 0x04;
        private const Int32 ERROR_ALREADY_EXISTS = 0xB7;
        #endregion

        #region Static Class member Valiable definition
        /// <summary>
        /// Backs the Mutex getter; the constructor creates it under the name "MainSharedMemMutex"
        /// without taking ownership.
        /// </summary>
        private static Mutex              m_Mutex;
        /// <summary>
        /// Created on SharedMemoryName.EVENT_INFO with a size of 768 bytes; _memName keeps that
        /// same name so callers can tell which area the manager was built on.
        /// </summary>
        private static SharedMemoryManager _sharedMemoryManager;
        private static SharedMemoryName    _memName;
        // 機器ドラッグ&ドロップ用共有メモリー (DragDropMemoryMap: the dragged camera the viewers read)
        private static SharedMemoryManager _dragDropMemoryManager;
        private static Mutex              m_MutexMessage;
        private static Mutex              m_NoticeEventMutex;
        /// <summary>
        /// One mutex object is given to the FaceTrack, VisibilityEnhancement, Return and
        /// PcMorRectEdit event managers, so notices from all four serialize on a single lock.
        /// </summary>
        private static Mutex              m_NoticeFaceTrackResultMutex;
        private static Mutex              m_NoticeAlarmDeleteMutex;
        private static Mutex              m_IpRebootEventMutex;
        private static Mutex              _onClickMutex;

        // 以下は CALRIVEX からの移植
        public const string ON_CLICK_TIMER_MUTEX_NAME = "OnClickTimerMutex";
        private static MemoryMappedFile _hsSecurity_mmf;
        /// <summary>
        /// Created with a fixed name and initiallyOwned true, then released by the constructor only
        /// when this process created it.
        /// </summary>
        private static Mutex _hsSecurity_mutex;
        #endregion

        #region Get/Set Method
        /// <summary>
        /// Mutexのゲッター
        /// </summary>
        public static Mutex Mutex
        {
            get{ return m_Mutex; }
        }

        /// <summary>
        /// SharedMemoryのゲッター
        /// </summary>
        public static SharedMemoryManager SharedMemoryManager
        {
            get{ return _sharedMemoryManager; }
         }

        /// <summary>
        /// SharedMemoryのIDのゲッター
        /// </summary>
        public static SharedMemoryName MemName
        {
            get{ return _memName; }
         }

         /// <summary>
         /// MutexMessageのゲッター
         /// </summary>
         public static Mutex MutexMessage
         {
            get{ return m_MutexMessage; }
         }

         /// <summary>
         /// NoticeEventMutexのゲッター
         /// </summary>
         public static Mutex NoticeEventMutex
         {
            get{ return m_NoticeEventMutex; }
         }

        /// <summary>
        /// NoticeFaceTrackResultMutexのゲッター
        /// </summary>
        public static Mutex NoticeFaceTrackResultMutex
        {
            get { return m_NoticeFaceTrackResultMutex; }
        }

        /// <summary>
        /// NoticeAlarmDeleteMutexのゲッター
        /// </summary>
        public static Mutex NoticeAlarmDeleteMutex
        {
            get { return m_NoticeAlarmDeleteMutex; }
        }

         /// <summary>
         /// IpRebootEventMutexのゲッター
         /// </summary>
         public static Mutex IpRebootEventMutex
         {
            get{ return m_IpRebootEventMutex; }
         }

        /// <summary>
        /// onClickMutexのゲッター
        /// </summary>
        public static Mutex onClickMutex
        {
            get{ return _onClickMutex; }
        }

        public static MemoryMappedFile hsSecurity_mmf
        {
            get { return _hsSecurity_mmf; }
        }

        public static Mutex hsSecurity_mutex
        {
            get { return _hsSecurity_mutex; }
        }
        #endregion

        #region Mutex/SharedMem object
        public AsmMutex()
        {

            // Set to true only when the Mutex constructor created the named mutex, and false when
            // it opened one that already existed, for example in another process.
            bool RetCreate;

            // =============================  fileからこちらに移動 ここから ========================================
            _hsSecurity_mutex = new Mutex(true, "MUTEXD9A0C118099C4586B891F1359C3699C1", out RetCreate);
            // The constructor is created with initiallyOwned true, so when this call creates the
            // mutex it holds it and must release it here; later users then start from an unowned
            // mutex. When the mutex already exists, this call owns nothing to release.
            if (RetCreate)
            {
                _hsSecurity_mutex.ReleaseMutex();
            }

            // The HsSecurity object is local and not kept; only the effects of
            // InitializeUidAndAs60Err outlast the constructor, and it runs after _hsSecurity_mutex
            // is assigned and, if newly created, released.
            HsSecurity _HsSecurity = new HsSecurity();
            _HsSecurity.InitializeUidAndAs60Err();
            // =============================  fileからこちらに移動 ここまで ========================================

            // メッセージボックス排他制御用
            m_MutexMessage = new Mutex(false, "MainMessageMutex");

            // イベント通知排他制御用
            m_NoticeEventMutex = new Mutex(false, "NoticeEventMutex");

            // ErrorEventManejerに排他制御設定
            ErrorEventManager.Instance.NoticeEventMutex = m_NoticeEventMutex;

            // ASMメイン排他制御用
            m_Mutex = new Mutex(false, "MainSharedMemMutex");

            // イベント通知排他制御用
            m_NoticeFaceTrackResultMutex = new Mutex(false, "NoticeFaceTrackResultMutex");

            // FaceTrackEventManejerに排他制御設定
            FaceTrackEventManager.Instance.NoticeEventMutex = m_NoticeFaceTrackResultMutex;

            // VisibilityEnhancementEventManejerに排他制御設定
            VisibilityEnhancementEventManager.Instance.NoticeEventMutex = m_NoticeFaceTrackResultMutex;

            // ReturnEventManejerに排他制御設定
            ReturnEventManager.Instance.NoticeEventMutex = m_NoticeFaceTrackResultMutex;

            // PCでの顔矩形編集のEventManejerに排他制御設定
            PcMorRectEditEventManager.Instance.NoticeEventMutex = m_NoticeFaceTrackResultMutex;

            // イベント通知排他制御用
            m_NoticeAlarmDeleteMutex = new Mutex(false, "NoticeAlarmDeleteMutex");

            // AlarmDeleteEventManejerに排他制御設定
            AlarmDeleteEventManager.Instance.NoticeEventMutex = m_NoticeAlarmDeleteMutex;

            // ASM IP機器再起動合図表排他制御用
            m_IpRebootEventMutex = new Mutex(false, "MainIpRebootEventMutex");

            // Onclickタイマー排他制御用
            _onClickMutex = new Mutex(false, ON_CLICK_TIMER_MUTEX_NAME);

            // 通知閲覧情報格納エリア用共有メモリー
            _sharedMemoryManager = new SharedMemoryManager(
                                        SharedMemoryName.EVENT_INFO,
                                        768L);

            // 通知閲覧情報格納エリア用共有メモリー生成で使用した情報を保持
            _memName = SharedMemoryName.EVENT_INFO;

            // 機器ドラッグ&ドロップ用共有メモリー: the console creates it, the viewers open it
            _dragDropMemoryManager = new SharedMemoryManager(SharedMemoryName.DragDropManager, 1048576L);
        }

        ~AsmMutex()
        {
        }
        #endregion

        /// <summary>
        /// Mutex/SharedMem objectの開放
        /// </summary>
        public void Clear()
        {
            Marshal.GetLastWin32Error();

            // 共有メモリーをCLOSE
            SharedMemoryManager.Dispose();
            // Both shared memory managers are disposed before any mutex.
            _dragDropMemoryManager.Dispose();

            // 安全抜き取りcgi多重起動防止用mutex
            _hsSecurity_mutex.Dispose();

            // mutexの解放
            m_MutexMessage.Dispose();
            // Dispose closes this process's handle only; the named mutex stays alive for other
            // processes that still hold handles to it. The event manager received this same
            // object, so its reference is disposed too.
            m_NoticeEventMutex.Dispose();

            // This is the object returned by the Mutex getter, so no caller may wait on it after
            // Clear.
            m_Mutex.Dispose();

            m_NoticeFaceTrackResultMutex.Dispose();

            m_NoticeAlarmDeleteMutex.Dispose();

            m_IpRebootEventMutex.Dispose();

            // Clear expects the constructor to have run; if it has not, the static fields are null
            // and the first Dispose call throws NullReferenceException.
            _onClickMutex.Dispose();
        }

#region Mutex
        /// <summary>
        /// Mutexのロック待ち
        /// </summary>
        /// <param name="mutex">キーを出す先のmutex</param>
        /// <param name="timeout">ロックを待つ時間</param>
        /// <returns>true:成功 false:失敗</returns>
        public static bool WaitMutex(Mutex mutex, int timeout)
        {
            // Starts false so that a timed-out wait returns false.
            Boolean exitCode = false;

            try
            {
                // The timeout is in milliseconds: Timeout.Infinite (-1) waits without limit and 0
                // tests the state and returns at once. The false argument keeps the wait from
                // leaving the synchronization context first.
                exitCode = mutex.WaitOne(timeout, false);
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Error, ex.ToString());
                // When AbandonedMutexException is thrown, the calling thread has still acquired
                // the mutex, so true is returned and the caller must release it as after a normal
                // wait.
                exitCode = true;
            }

            return exitCode;
        }

        /// <summary>
        /// mutexロック解放
        /// </summary>
        /// <param name="mutex">キーを戻す先のオブジェクト</param>
        public static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                // A null mutex is skipped, so a call made before the constructor has run does
                // nothing.
                if (mutex != null)
                {
                    // The calling thread must own the mutex; if it does not, the
                    // ApplicationException raised here is not caught and reaches the caller.
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                // Only AbandonedMutexException is logged and swallowed here.
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Error, ex.ToString());
            }
        }        
#endregion
    }
}
