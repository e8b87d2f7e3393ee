/*
 * Runs one background thread per HD300 recorder that polls its status CGI at most about once per
 * second while a logon session exists, and retries the logon CGI at spaced intervals while none
 * exists. Several processes coordinate through a shared-memory entry keyed by the equipment ID:
 * under a named mutex, a pass checks and sets a per-equipment wait flag and reads the stored UID,
 * then clears the flag later. A StartStatusCgi overload stores the shared-memory name, mutex and
 * initial logon result and starts the thread. StopStatusCgi sets the stop flag, joins and
 * re-initialises. Losses and recoveries are reported through FireNetworkErrorEvent on the parent
 * Hd300Component.
 */
using System;
using System.Text;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Threading;
using System.IO;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
   /// <summary>
   /// HD300用ステータス関連クラス
   /// </summary>
   public class StatusComponent : IDisposable
   {
      #region 定数

      /// <summary>
      /// スリープ間隔
      /// </summary>
      private const int SLEEP_INTERVAL = 50;  //[ms]

      /// <summary>
      /// ステータス取得間隔
      /// </summary>
      private const int STATUS_INTERVAL = 1000;  //[ms]

      /// <summary>
      /// ステータス取得リトライ間隔
      /// </summary>
      private const int RETRY_INTERVAL = 10000;  //[ms]

      /// <summary>
      /// ステータス取得リトライ間隔最小値
      /// </summary>
      private const int FIRST_RETRY_INTERVAL_MIN = 0;  //[ms]

      /// <summary>
      /// ステータス取得リトライ間隔最大値
      /// </summary>
      private const int FIRST_RETRY_INTERVAL_MAX = 10000;  //[ms]

      /// <summary>
      /// ステータス取得リトライ間隔デフォルト値
      /// </summary>
      private const int FIRST_RETRY_INTERVAL_DEFAULT = 1000;  //[ms]

      /// <summary>
      /// 機器ID 未処理
      /// </summary>
      private const int EQUIPMENT_ID_NO_PROC = 0;

      /// <summary>
      /// 機器ID 処理中待ち
      /// </summary>
      private const int EQUIPMENT_ID_WAIT_PROC = 1;

      #endregion

      #region メンバ変数

      /// <summary>
      /// 親となる機器情報オブジェクト
      /// </summary>
      private Hd300Component _equipment;

      /// <summary>
      /// ステータス取得用スレッド
      /// </summary>
      private Thread _sendStatusThread;

      /// <summary>
      /// スレッド停止フラグ
      /// </summary>
      private bool _threadStopFlag;

      /// <summary>
      /// 録画機ログオン結果
      /// </summary>
      private LogOnResult _logonResult;

      /// <summary>
      /// ステータス情報
      /// </summary>
      private StatusInfoData _statusInfo;

      /// <summary>
      /// ステータス情報更新用ロックオブジェクト
      /// </summary>
      private readonly object _statusLock = new object();

      /// <summary>
      /// ステータス取得リトライ間隔
      /// </summary>
      private int _retryInterval;

      /// <summary>
      /// ステータス取得リトライ間隔初回値
      /// </summary>
      private int _firstRetryInterval;

      #endregion

      #region プロパティ

      /// <summary>
      /// ステータス情報アクセサ
      /// </summary>
      public StatusInfoData Data
      {
         // Readers get the object the polling thread last stored. The thread replaces the
         // reference as a whole and does not modify the old object.
         get { return _statusInfo; }
         // A value set here is replaced by the next status poll and by Initialize.
         set { _statusInfo = value; }
      }

      /// <summary>
      /// スレッド処理中か？
      /// </summary>
      public bool IsAlive
      {
         // False before any start, after StopStatusCgi (Initialize nulls the thread), after
         // Dispose, and once the loop has left on its own because of the stop flag or a failed
         // health check.
         get { return _sendStatusThread != null && _sendStatusThread.IsAlive; }
      }

      #endregion

      /// <summary>
      /// 前回ステータス取得日時
      /// </summary>
      private DateTime _lastSendTime = DateTime.MinValue;

      //--共有メモリアクセス必要SRC～ 2008.2.12 --//
      private SharedMemoryName _shareMemName; 
      private int _areaNo;
      /// <summary>
      /// Null when the one-argument StartStatusCgi is used. WaitMutex then returns true at once and
      /// ReleaseMutex does nothing, so every locked step in the thread runs without waiting.
      /// </summary>
      private Mutex _memMutex;
      //--～共有メモリアクセス必要SRC 2008.2.12 --//



      //--共有メモリアクセス関数～ 2008.2.12 --//

      /// <summary>
      /// 機器ID処理中待ちフラグセット(共有メモリ)暫定対応
      /// </summary>
      private void EquipmentIDProcWaitFlgSetInfoShare(int state)
      {

         // The thread calls this only while it holds _memMutex (or with a null mutex), with
         // EQUIPMENT_ID_WAIT_PROC before it reads the UID and EQUIPMENT_ID_NO_PROC when a pass or
         // the thread ends.
         try
         {
            // Every area of the equipment gets the flag.
            SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(_shareMemName, _equipment.EquipmentId, state);
         }
         catch (Exception ex)
         {
            APLog.Print(
                "Nd300",
                APLog.LogLevel.ERROR_3,
                "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
            // The error is logged first and then handed to ExceptionManager, so a failure here
            // reaches the catch in SendStatusThread.
            ExceptionManager.Instance.ThrowException(ex);

         }
      }

      /// <summary>
      /// 機器ID処理中待ちフラグチェック(共有メモリ)暫定対応
      /// </summary>
      private int EquipmentIDProcWaitFlgCheckInfoShare()
      {
         // 0 is the same value as EQUIPMENT_ID_NO_PROC. The caller compares the result only with
         // EQUIPMENT_ID_WAIT_PROC, so any other stored value is handled like the not-waiting case.
         int state = 0;

         try
         {
            state = SharedMemoryComponent.EquipmentIDProcWaitFlgCheckInfoShare(_shareMemName, _equipment.EquipmentId);
         }
         catch (Exception ex)
         {
            APLog.Print(
                "Nd300",
                APLog.LogLevel.ERROR_3,
                "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
            ExceptionManager.Instance.ThrowException(ex);

         }
         return state;
      }
      /// <summary>
      /// UIDクリア(共有メモリ)
      /// </summary>
      private void UIDClearInfoShare()
      {
         // Writing 0 makes the entry read as logged off, because RecorderLogOnCheckWithInfoShare
         // accepts only a UID greater than zero.
         int uid = 0;

         try
         {
            SharedMemoryComponent.EquipmentIDProcPartSet(_shareMemName, _equipment.EquipmentId, uid);
         }
         catch (Exception ex)
         {
            APLog.Print(
                "Hd300",
                APLog.LogLevel.ERROR_3,
                "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
            ExceptionManager.Instance.ThrowException(ex);
         }
      }

      /// <summary>
      /// 録画機ログオンチェック(共有メモリ使用)
      /// </summary>
      private Boolean RecorderLogOnCheckWithInfoShare()
      {
         bool isCheck = false;

         try
         {
            // A zero or negative UID counts as not logged on. With no shared memory (the one-argument
            // start) the session is the recorder's own.
            long readUID = (_shareMemName == SharedMemoryName.Undefined) ? _equipment.UID : SharedMemoryComponent.EquipmentIDSearch(_shareMemName, _equipment.EquipmentId);
            // The long is narrowed with a plain cast, which in the default unchecked context keeps
            // its value only up to int.MaxValue.
            if (readUID > 0)
            {
               // On the one-argument path this writes back the value that was just read from the
               // equipment itself.
               _equipment.UID = (int)readUID;
               isCheck = true;
            }
         }
         catch (Exception ex)
         {
            APLog.Print(
                "Hd300",
                APLog.LogLevel.ERROR_3,
                "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
            ExceptionManager.Instance.ThrowException(ex);

         }
         // False both for a UID of zero or less and for a read that throws, if ThrowException
         // returns.
         return isCheck;

      }

      /// <summary>
      /// 排他Mutex Wait
      /// </summary>
      /// <param name="mutex">Mutex</param>
      /// <param name="timeout">タイムアウト時間</param>
      /// <returns>処理結果 true:成功 false:失敗</returns>
      private static Boolean WaitMutex(Mutex mutex, int timeout)
      {
         // Returns true when the lock is taken, when it was abandoned by another owner, or when no
         // mutex is set. It returns false only when WaitOne times out.
         try
         {
            if (mutex != null)
            {
               // A timeout of 0 makes this a single non-blocking try. The callers retry every
               // SLEEP_INTERVAL and check the stop flag in between.
               return mutex.WaitOne(timeout, false);
            }

         }
         catch (AbandonedMutexException abone)
         {
            APLog.Print(
                 "Program.WaitMutex",
                 APLog.LogLevel.ERROR_3,
                 abone.ToString());
            // An abandoned mutex is still acquired by this thread.
            return true;
         }
         // Reached only when mutex is null, because a non-null mutex returns or throws above, so
         // this line always yields true.
         return mutex == null;
      }
      /// <summary>
      /// 排他Mutex Release
      /// </summary>
      /// <param name="mutex">Mutex</param>
      private static void ReleaseMutex(Mutex mutex)
      {
         // With a null mutex nothing is released, which matches WaitMutex treating null as already
         // acquired.
         try
         {
            if (mutex != null)
            {
               // This throws ApplicationException if the calling thread does not own the mutex,
               // and that exception is not caught here.
               mutex.ReleaseMutex();
               return;
            }
         }
         catch (AbandonedMutexException abone)
         {
            APLog.Print(
                 "Program.ReleaseMutex",
                 APLog.LogLevel.ERROR_3,
                 abone.ToString());
         }
      }

      /// <summary>
      /// UIDセット(共有メモリ使用)
      /// </summary>
      private Boolean UIDSetToShareMem()
      {
         // Publishes the integer UID of the equipment to its shared-memory entry, where
         // RecorderLogOnCheckWithInfoShare reads it back on later passes. The only caller ignores
         // the returned value.
         Boolean isSet = false;
         try
         {
            SharedMemoryComponent.EquipmentIDProcPartSet(_shareMemName, _equipment.EquipmentId, _equipment.UID);
            isSet = true;
         }
         catch (Exception ex)
         {
            APLog.Print(
                "Hd300",
                APLog.LogLevel.ERROR_3,
                "StatusComponent.UIDSetToShareMem() ★Exception ex=" + ex.ToString());
            ExceptionManager.Instance.ThrowException(ex);

         }
         return isSet;
      }

      //--～共有メモリアクセス関数 2008.2.12 --//


      #region コンストラクタ

      /// <summary>
      /// コンストラクタ
      /// </summary>
      public StatusComponent(IEquipment equipment)
      {
         // No thread runs until a StartStatusCgi overload is called. The cast below throws
         // InvalidCastException for any IEquipment that is not an Hd300Component.
         APLog.Print(
             "Hd300",
             APLog.LogLevel.ERROR_3,
             "StatusComponent.StatusComponent() Start");

         // 親となる機器情報保持
         _equipment = (Hd300Component)equipment;

         //変数を初期化する
         Initialize();

         APLog.Print(
            "Hd300",
            APLog.LogLevel.ERROR_3,
            "StatusComponent.StatusComponent() End");
      }

      #endregion

      #region メソッド

      /// <summary>
      /// ステータス取得CGI送信開始(リトライログインを行うか)
      /// </summary>
      public void StartStatusCgi(LogOnResult result, SharedMemoryName shareMemPtr, int areaNo, Mutex memMutex)
      {
         // The shared-memory name, mutex and logon result are stored before the thread is started,
         // so its first pass already uses them.
         APLog.Print(
             "Hd300",
             APLog.LogLevel.ERROR_3,
             "StatusComponent.StartStatusCgi() Start");

         ///--共有メモリアクセス必要SRC～ 2008.2.12 --//
         this._shareMemName = shareMemPtr;
         this._areaNo = areaNo;
         this._memMutex = memMutex;
         // The flag is cleared before the alive check. When the thread is still running, it keeps
         // going with the new name, mutex and logon result instead of a second thread being
         // started.
         _threadStopFlag = false;
         // This seeds the comparison in the retry path. A retry failure equal to this value raises
         // no LOST event.
         _logonResult = result;

         //スレッドを作成する
         if (_sendStatusThread == null || !_sendStatusThread.IsAlive)
         {
            _sendStatusThread = new Thread(SendStatusThread);
            // As a background thread it does not keep the process alive at shutdown.
            _sendStatusThread.IsBackground = true;
            _sendStatusThread.Start();
         }

         APLog.Print(
             "Hd300",
             APLog.LogLevel.ERROR_3,
             "StatusComponent.StartStatusCgi() End");
      }
      /// <summary>
      /// ステータス取得CGI送信開始(リトライログインを行うか)(暫定対応)
      /// </summary>
      public void StartStatusCgi(LogOnResult result)
      {
         APLog.Print(
             "Hd300",
             APLog.LogLevel.ERROR_3,
             "StatusComponent.StartStatusCgi() Start");

         ///--共有メモリアクセス必要SRC～ 2008.2.12 --//
         this._memMutex = null;
         _threadStopFlag = false;
         _logonResult = result;

         //スレッドを作成する
         if (_sendStatusThread == null || !_sendStatusThread.IsAlive)
         {
            _sendStatusThread = new Thread(SendStatusThread);
            _sendStatusThread.IsBackground = true;
            _sendStatusThread.Start();
         }

         APLog.Print(
             "Hd300",
             APLog.LogLevel.ERROR_3,
             "StatusComponent.StartStatusCgi() End");
      }

      /// <summary>
      /// ステータス取得CGI送信停止
      /// </summary>
      public void StopStatusCgi()
      {
         // Join blocks until the thread leaves its loop. The thread checks the flag only at the
         // top of a pass, in the first lock wait and after each CGI call, so a running HTTP
         // request is finished first.
         APLog.Print(
             "Hd300",
             APLog.LogLevel.ERROR_3,
             "StatusComponent.StopStatusCgi() Start");

         //スレッドを停止する
         _threadStopFlag = true;
         if (_sendStatusThread != null && _sendStatusThread.IsAlive)
         {

            APLog.Print(
                "Hd300",
                APLog.LogLevel.ERROR_3,
                "StatusComponent.StopStatusCgi Join Start");

            // The wait loops run after the flag is seen, and they have no stop check. Join
            // therefore also waits for the lock to become free.
            _sendStatusThread.Join();

            APLog.Print(
                "Hd300",
                APLog.LogLevel.ERROR_3,
                "StatusComponent.StopStatusCgi Join End");

         }

         //変数を初期化する
         Initialize();

         APLog.Print(
             "Hd300",
             APLog.LogLevel.ERROR_3,
             "StatusComponent.StopStatusCgi() End");
      }

      /// <summary>
      /// 変数初期化
      /// </summary>
      private void Initialize()
      {
         ///--共有メモリアクセス必要SRC～ 2008.2.12 --//
         this._shareMemName = 0;
         this._areaNo = -1;

         // Runs from the constructor and again after StopStatusCgi, so a stopped component starts
         // over with an empty StatusInfoData and the default intervals.
         _statusInfo = new StatusInfoData();
         _threadStopFlag = false;
         _logonResult = default(LogOnResult);
         _sendStatusThread = null;
         // MinValue makes the first span very large, so the first pass polls status or retries
         // logon at once.
         _lastSendTime = DateTime.MinValue;
         _retryInterval = RETRY_INTERVAL;

         // ステータス取得リトライ間隔初回値
         _firstRetryInterval = ConstantManager.Instance.GetAsInt("SleepTimeForRetryLogin");
         // Example: a setting of 15000 or -5 becomes 1000. A setting of 0 is kept, and the first
         // retry then runs on the next pass after the loss, because any positive span exceeds 0.
         if (_firstRetryInterval < FIRST_RETRY_INTERVAL_MIN || _firstRetryInterval > FIRST_RETRY_INTERVAL_MAX)
         {
            _firstRetryInterval = FIRST_RETRY_INTERVAL_DEFAULT;
         }
      }

      /// <summary>
      /// デリゲート:ステータス取得CGI送信スレッド
      /// </summary>
      private void SendStatusThread()
      {
         // Filled through ref by the logon CGI and published to the equipment only when that logon
         // succeeds.
         string uid = null;
         // Decides at the end of a pass whether the wait flag is reset to EQUIPMENT_ID_NO_PROC.
         Boolean isRetryLogon = false;
         Boolean isLogon = false;

         APLog.Print(
            "Hd300",
            APLog.LogLevel.ERROR_3,
            "StatusComponent.SendStatusThread() Start");

         // Each pass checks the stop and health state, takes the lock, checks and sets the wait
         // flag, reads the logon state, and releases the lock. It then polls status or retries
         // logon, clears the flag unless a retry logon was started, and sleeps.
         while (true)
         {
            try
            {
               // 閉局要求された場合スレッド終了
               if (_threadStopFlag)
               {
                  APLog.Print(
                     "Hd300",
                     APLog.LogLevel.ERROR_3,
                     "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                  break;
               }

               // 通信障害が発生した場合スレッド終了
               if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
               {
                  APLog.Print(
                     "Hd300",
                     APLog.LogLevel.ERROR_3,
                     "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                  break;
               }

               // The elapsed time is measured before the lock wait, so time spent waiting counts
               // toward the interval.
               TimeSpan span = DateTime.Now - _lastSendTime;
               // Both flags are reset on each pass, so a retry decision from an earlier pass is
               // never carried over.
               isRetryLogon = false;
               isLogon = false;

               // 共有メモリの排他を取得する
               while (!WaitMutex(_memMutex, 0))
               {
                  // 閉局要求された場合スレッド終了
                  if (_threadStopFlag)
                  {
                     APLog.Print(
                        "Nd300",
                        APLog.LogLevel.ERROR_3,
                        "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                     // Unlike the break exits, this return leaves without the final End log line.
                     return;
                  }
                  System.Threading.Thread.Sleep(SLEEP_INTERVAL);
               }

               // 機器IDが処理中待ちの場合は処理しない
               int procState = EquipmentIDProcWaitFlgCheckInfoShare();
               // Another process holds this device. The lock is released and this pass is skipped.
               if (procState == EQUIPMENT_ID_WAIT_PROC)
               {
                  // _lastSendTime is not changed on this path. Once the flag is cleared, the next
                  // pass polls at once if the interval has already passed.
                  ReleaseMutex(_memMutex);
                  System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                  continue;
               }

               // 機器ID処理中待ちフラグを処理中待ちに
               EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_WAIT_PROC);
               isLogon = RecorderLogOnCheckWithInfoShare();
               ReleaseMutex(_memMutex);
               // The logon state is read again after the lock is released, without the lock. The
               // result of this second read is the one that is used.
               isLogon = RecorderLogOnCheckWithInfoShare();

               // ログオン済みの場合
               if (isLogon)
               {
                  // 最終送信からの時間が前回送信と現在の間隔が定期送信間隔を超えていた場合
                  if (span.TotalMilliseconds > STATUS_INTERVAL)
                  {

                     APLog.Print(
                        "Hd300",
                        APLog.LogLevel.ERROR_3,
                        "StatusComponent.SendStatusThread() ステータス取得開始");
                     // HTTP接続管理オブジェクト生成
                     HttpConnection httpCon = new HttpConnection(
                        _equipment.HostName,
                        _equipment.HttpPort, 
                        // Proxy設定
                        _equipment.ProxyName, 
                        _equipment.ProxyPort, 
                        _equipment.ProxySetting, false);
                     
                     // ステータス取得CGI呼び出し
                     StatusInfoData status = StatusCgiSender.SendStatusCgi(_equipment.Uid, httpCon);

                     //録画機が共有メモリを処理中待ちフラグはセットしたままにして自スレッドで最終送信時間を更新
                     _lastSendTime = DateTime.Now;
                     
                     // 閉局要求された場合スレッド終了
                     if (_threadStopFlag)
                     {
                        // The stop flag is already known to be set here, so this loop waits for
                        // the lock without a further stop check.
                        while (!WaitMutex(_memMutex, 0))
                        {
                           System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                        }
                        // 機器ID処理中待ちフラグを未処理に
                        EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                        ReleaseMutex(_memMutex);
                        APLog.Print(
                           "Hd300",
                           APLog.LogLevel.ERROR_3,
                           "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        // Leaving here skips the store below, so Data keeps the result of the
                        // previous poll.
                        break;
                     }

                     // 通信障害が発生した場合スレッド終了
                     if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                     {
                        while (!WaitMutex(_memMutex, 0))
                        {
                           System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                        }
                        // 機器ID処理中待ちフラグを未処理に
                        EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                        ReleaseMutex(_memMutex);

                        APLog.Print(
                           "Hd300",
                           APLog.LogLevel.ERROR_3,
                           "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;
                     }

                     //ステータス取得結果が存在する場合
                     if (status != null)
                     {
                        StatusResultInfo statusResult = status.StatusResultInfo;

                        //ステータス取得結果がOKの場合
                        if (statusResult == StatusResultInfo.OK)
                        {
                           APLog.Print(
                              "Hd300",
                              APLog.LogLevel.ERROR_3,
                              "StatusComponent.SendStatusThread() ステータス取得OK");

                        }
                        else
                        {
                           APLog.Print(
                              "Hd300",
                              APLog.LogLevel.ERROR_3,
                              "StatusComponent.SendStatusThread() ステータス取得NG");

                           //ステータス取得結果がOK以外の場合
                           _equipment.Uid = string.Empty;

                           // UIDをクリアする
                           while (!WaitMutex(_memMutex, 0))
                           {
                              System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                           }
                           UIDClearInfoShare();
                           ReleaseMutex(_memMutex);

                           //ステータス取得結果のログオン結果
                           _logonResult = LogOnResult.ERROR;
                           // LOST is raised with ERROR, and _logonResult now holds ERROR for the
                           // retry comparison.
                           _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LOST, _logonResult);

                           // リトライログイン開始
                           isRetryLogon = true;
                           // Example: with the default of 1000 ms, the first retry logon runs on
                           // the first pass more than about one second after this failed poll.
                           _retryInterval = _firstRetryInterval;
                        }
                     }
                     // 受信失敗の場合
                     else
                     {

                        APLog.Print(
                           "Hd300",
                           APLog.LogLevel.ERROR_3,
                           "StatusComponent.SendStatusThread() ステータス取得NG");

                        // 機器IDを空にする
                        _equipment.Uid = string.Empty;

                        // UIDをクリアする
                        while (!WaitMutex(_memMutex, 0))
                        {
                           System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                        }
                        UIDClearInfoShare();
                        ReleaseMutex(_memMutex);

                        _logonResult = LogOnResult.ERROR;
                        
                        _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LOST, _logonResult);

                        // リトライログイン開始
                        isRetryLogon = true;
                        _retryInterval = _firstRetryInterval;
                        
                     }
                     // ステータス情報更新
                     
                     lock (_statusLock)
                     {
                        // status may be null here. Data then returns null until the next
                        // successful poll.
                        _statusInfo = status;
                     }

                  }
               }
               else if (span.TotalMilliseconds > _retryInterval)
               {

                  APLog.Print(
                     "Hd300",
                     APLog.LogLevel.ERROR_3,
                     "StatusComponent.SendStatusThread() リトライログイン開始");

                  // Later retries fall back to 10000 ms, and only the first retry after a loss
                  // uses the shorter interval.
                  _retryInterval = RETRY_INTERVAL;
                  LogOnResult result;

                  // ホスト名→IP変換
                  if (_equipment.ConvertHostNameToIpAddress() == true)
                  {
                     // リトライログイン CGI 呼び出し
                     result = RecorderLogOnCgiSender.AcquireRecorderUId(
                        _equipment.HostName,
                        _equipment.HttpPort,
                        _equipment.UserName,
                        _equipment.Password,
                        // Proxy設定
                        _equipment.ProxySetting,
                        _equipment.ProxyName,
                        _equipment.ProxyPort,
                        _equipment.MaxCameraCount,
                        ref uid);
                  }
                  else
                  {
                     // ホスト名からIPアドレス変換失敗の場合
                     APLog.Print(
                        "Hd300",
                        APLog.LogLevel.ERROR_3,
                        "StatusComponent.SendStatusThread() ★ホスト名変換失敗");

                     result = LogOnResult.ERROR;
                  }

                  // Both a success and a failure reset the timer, so retries are spaced apart by
                  // _retryInterval.
                  _lastSendTime = DateTime.Now;

                  // 閉局要求された場合スレッド終了
                  if (_threadStopFlag)
                  {
                     while (!WaitMutex(_memMutex, 0))
                     {
                        System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                     }
                     // 機器ID処理中待ちフラグを未処理に
                     EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                     ReleaseMutex(_memMutex);
                     APLog.Print(
                        "Nd400",
                        APLog.LogLevel.ERROR_3,
                        "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                     break;
                  }

                  // 通信障害が発生した場合スレッド終了
                  if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                  {
                     while (!WaitMutex(_memMutex, 0))
                     {
                        System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                     }
                     // 機器ID処理中待ちフラグを未処理に
                     EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                     ReleaseMutex(_memMutex);
                     APLog.Print(
                        "Hd300",
                        APLog.LogLevel.ERROR_3,
                        "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                     break;
                  }

                  // リトライログイン成功
                  if (result == LogOnResult.OK || result == LogOnResult.ALREADY_LOGON)
                  {
                     APLog.Print(
                        "Hd300",
                        APLog.LogLevel.ERROR_3,
                        "StatusComponent.SendStatusThread() リトライログインOK");

                     // RECOVERY is raised before the UID is published to shared memory.
                     _equipment.FireNetworkErrorEvent(NetworkErrorStatus.RECOVERY, result);
                     _equipment.Uid = uid;

                     // UIDをセットする
                     while (!WaitMutex(_memMutex, 0))
                     {
                        System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                     }
                     // Written under the lock so that other processes reading the entry see the
                     // new session.
                     UIDSetToShareMem();
                     ReleaseMutex(_memMutex);
                  }
                  // リトライログイン失敗(前回と違う)
                  else if (result != _logonResult)
                  {
                     APLog.Print(
                        "Hd300",
                        APLog.LogLevel.ERROR_3,
                        "StatusComponent.SendStatusThread() リトライログインNG(前回と違う) LogOnResult:" + result);

                     _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LOST, result);

                     // The wait flag is kept set after a new kind of failure. After a repeated
                     // failure it is cleared by the block below.
                     isRetryLogon = true;
                  }
                  // リトライログイン失敗(前回と同じ)
                  else
                  {
                     APLog.Print(
                        "Hd300",
                        APLog.LogLevel.ERROR_3,
                        "StatusComponent.SendStatusThread() リトライログインNG(前回と同じ) LogOnResult:" + result);
                  }

                  // The result is stored so that the next failure can be compared with it.
                  _logonResult = result;

               }
               // リトライログイン開始以外の場合
               if (!isRetryLogon)
               {
                  while (!WaitMutex(_memMutex, 0))
                  {
                     System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                  }
                  // 機器ID処理中待ちフラグを未処理に
                  EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                  ReleaseMutex(_memMutex);
               }
               // The pause between passes bounds how often the stop flag and health state are
               // checked when no request is sent.
               System.Threading.Thread.Sleep(SLEEP_INTERVAL);
            }
            catch (Exception ex)
            {
               // Any exception thrown in a pass, including one that ThrowException rethrows from a
               // helper, lands here.
               APLog.Print(
                   "Hd300",
                   APLog.LogLevel.ERROR_3,
                   "StatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
               // The release is attempted even when the lock may not be held. In that case
               // ReleaseMutex throws inside the catch.
               ReleaseMutex(_memMutex);
               ExceptionManager.Instance.ThrowException(ex);
            }
         }

         APLog.Print(
            "Hd300",
            APLog.LogLevel.ERROR_3,
            "StatusComponent.SendStatusThread() End");
      }

      #endregion

      #region IDisposableメンバ

      /// <summary>
      /// Disposeメソッド
      /// </summary>
      public void Dispose()
      {
         // Dispose(true) does the work, and SuppressFinalize tells the garbage collector that no
         // finalization is needed for this object.
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Disposeメソッド(内部)
      /// </summary>
      /// <param name="disposing"></param>
      protected virtual void Dispose(bool disposing)
      {
         // With disposing false nothing is done, so the thread is stopped only through a direct
         // Dispose call.
         if (disposing)
         {
            // Abort ends the thread without clearing the shared-memory flag. StopStatusCgi is the
            // path that clears it.
            if (_sendStatusThread != null)
            {
               _sendStatusThread.Abort();
               // Nulling the field makes IsAlive report false at once. A later StartStatusCgi then
               // creates a new thread.
               _sendStatusThread = null;
            }
         }
      }

      #endregion

   }
}
