/*
 * Runs a background thread that keeps a session with one recorder alive. While a session id is
 * known it queries the recorder's status over HTTP at most once per second. Otherwise it retries
 * the login: at once after a start, after the configured short interval following a failed status
 * query, and every 10 s after that. Processes that poll the same equipment coordinate through a
 * shared-memory wait flag read and written under the passed-in mutex: it is set to 1 before the
 * network call and cleared afterwards unless a failure was reported. Failures go out through the
 * equipment's network error events, and the latest status result is exposed through Data.
 * StopStatusCgi sets the stop flag, waits for the thread and resets every field.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    public class StatusComponent : IDisposable
    {
        #region 定数

        /// <summary>
        /// mutex取得失敗、ユーザーフラグチェックNGスリープインターバル
        /// </summary>
        private const int SLEEP_INTERVAL = 50;

        /// <summary>
        /// ステータス取得成功スリープインターバル
        /// 1秒周期でステータス取得処理（共有メモリアクセス排他処理含む）を行います。
        /// </summary>
        private const int STATUS_INTERVAL = 1000;

        /// <summary>
        /// ステータス取得中リトライ発生の失敗スリープインターバル
        /// </summary>
        private const int RETRY_INTERVAL = 10000;

        /// <summary>
        /// 初回のリトライインターバルの最小値（ms）
        /// </summary>
        private const int FIRST_RETRY_INTERVAL_MIN = 0;

        /// <summary>
        /// 初回のリトライインターバルの最大値（ms）
        /// </summary>
        private const int FIRST_RETRY_INTERVAL_MAX = 10000;

        /// <summary>
        /// 初回のリトライインターバルのデフォルト値（ms）
        /// </summary>
        private const int FIRST_RETRY_INTERVAL_DEFAULT = 1000;

        /// <summary>
        /// 共有メモリ上登録の無いフラグ
        /// </summary>
        private const int EQUIPMENT_ID_NO_PROC = 0;

        /// <summary>
        /// ステータス取得待ちフラグ
        /// </summary>
        private const int EQUIPMENT_ID_WAIT_PROC = 1;

        #endregion

        #region 宣言
        /// <summary>
        /// 録画機器クラス
        /// </summary>
        private Nd300Component _equipment;

        /// <summary>
        /// ステータス送信スレッド
        /// </summary>
        private Thread _sendStatusThread;

        /// <summary>
        /// ステータススレッド停止フラグ
        /// </summary>
        private bool _threadStopFlag;

        /// <summary>
        /// ログオン結果
        /// </summary>
        private LogOnResult _logonResult;
        #endregion

        #region プロパティ

        /// <summary>
        /// ステータス情報データ
        /// </summary>
        private StatusInfoData _statusInfo;
        /// <summary>
        /// The getter takes no lock, while the polling thread swaps the reference after each status
        /// query under a lock on the previous instance, so two reads of Data may return two
        /// different objects.
        /// </summary>
        public StatusInfoData Data
        {
            get { return _statusInfo; }
            set { _statusInfo = value; }
        }

        /// <summary>
        /// 最終ステータス取得（リトライログイン）時間
        /// リトライログイン時：AV制御I/Fに、ネットワーク接続失敗エラーのステータスを送信
        /// ステータス取得時　：AV制御I/Fに、正常のステータスを送信
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;

        /// <summary>
        /// リトライリトライ間隔時間
        /// </summary>
        private int _retryInterval;

        /// <summary>
        /// 初回のリトライインターバル（ms）
        /// </summary>
        private int _firstRetryInterval;

        /// <summary>
        /// 共有メモリ名
        /// </summary>
        private SharedMemoryName _shareMemName;

        /// <summary>
        /// エリア番号
        /// </summary>
        private int _areaNo;

        /// <summary>
        /// 共有メモリ参照MUTEX
        /// 排他制御を行い、録画機器起動ツール、AV制御I/F、測定ツール間で
        /// の共有メモリの読み込みと書き込みの競合を防ぐ。
        /// </summary>
        private Mutex _memMutex;

        /// <summary>
        /// 実行スレッドが生きているかどうかを返却する
        /// </summary>
        public bool IsAlive
        {
            // False before the first start, after the loop ends on stop, health failure or the
            // early return, and after Dispose has set the thread to null.
            get { return _sendStatusThread != null && _sendStatusThread.IsAlive; }
        }
        #endregion

        #region コンストラクタ／デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">録画機器オブジェクト</param>
        public StatusComponent(IEquipment equipment)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.StatusComponent() Start");

            // Throws InvalidCastException unless the equipment is an Nd300Component; every later
            // member depends on its properties.
            _equipment = (Nd300Component)equipment;

            //メンバ変数の初期化
            Initialize();

            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.StatusComponent() End");
        }

        /// <summary>
        /// メンバ変数初期化メソッド
        /// </summary>
        private void Initialize()
        {
            // StopStatusCgi also runs this, so a stopped component returns to this state and
            // re-reads the configured first retry interval.
            _shareMemName = new SharedMemoryName();
            _areaNo = -1;
            _statusInfo = new StatusInfoData();
            _threadStopFlag = false;
            _logonResult = LogOnResult.Abort;
            _sendStatusThread = null;
            // MinValue makes the elapsed time huge, so the first pass after a start queries status
            // or retries the login at once.
            _lastSendTime = DateTime.MinValue;
            // The retry interval starts at 10 s. The SleepTimeForRetryLogin value read next is
            // kept only within 0 to 10000 ms, so 20000 or -1 becomes 1000. It is used only after a
            // failed status query.
            _retryInterval = RETRY_INTERVAL;

            // リトライインターバル初期値を取得
            _firstRetryInterval = ConstantManager.Instance.GetAsInt("SleepTimeForRetryLogin");

            // リトライインターバル初期値を範囲チェック
            if ((_firstRetryInterval < FIRST_RETRY_INTERVAL_MIN) ||
                (_firstRetryInterval > FIRST_RETRY_INTERVAL_MAX))
                _firstRetryInterval = FIRST_RETRY_INTERVAL_DEFAULT;

        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// ステータス取得を開始する（完全）
        /// ブレード起動ツール用
        /// </summary>
        /// <param name="result">ログオン結果</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ参照Mutex（Program側から取得して引渡し）</param>
        public void StartStatusCgi(LogOnResult result, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            //★KEY INFORMATION LOG
            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.StartStatusCgi() Start");


            _shareMemName = shareMemName;
            _areaNo = areaNo;
            // The caller owns this mutex object; the class only waits on it and releases it, and
            // it never disposes it.
            _memMutex = memMutex;
            _threadStopFlag = false;
            // Starting login outcome: a later failed retry login fires an event only when its
            // result differs from this value.
            _logonResult = result;
            // Only one polling thread runs per component. A thread that is still alive, including
            // one whose stop was requested but not yet joined, keeps running and reads the fields
            // just set.
            if (_sendStatusThread == null || !_sendStatusThread.IsAlive)
            {
                _sendStatusThread = new System.Threading.Thread(SendStatusThread);
                // A background thread does not keep the process alive on its own; StopStatusCgi or
                // Dispose end it explicitly.
                _sendStatusThread.IsBackground = true;
                _sendStatusThread.Start();
            }

            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.StartStatusCgi() End");
        }

        /// <summary>
        /// ステータス取得を開始する
        /// 録画機器起動ツール用
        /// </summary>
        /// <param name="result">ログオン結果</param>
        public void StartStatusCgi(LogOnResult result)
        {
            //★KEY INFORMATION LOG
            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.StartStatusCgi() Start");

            // No mutex and no shared memory: WaitMutex takes a null mutex as nothing to wait for.
            _memMutex = null;
            // _shareMemName is not set here. It keeps the value from Initialize, or from an
            // earlier full start that was not followed by StopStatusCgi.
            _threadStopFlag = false;
            _logonResult = result;
            if (_sendStatusThread == null || !_sendStatusThread.IsAlive)
            {
                _sendStatusThread = new System.Threading.Thread(SendStatusThread);
                _sendStatusThread.IsBackground = true;
                _sendStatusThread.Start();
            }

            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.StartStatusCgi() End");
        }
        
        /// <summary>
        /// ステータス取得を停止する
        /// </summary>
        public void StopStatusCgi()
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.StopStatusCgi() Start");

            // The thread checks this flag at the loop top, while polling for the mutex and after
            // each network call, so the Join below can wait for a whole HTTP request to finish.
            _threadStopFlag = true;
            if (_sendStatusThread != null && _sendStatusThread.IsAlive)
            {
                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.StopStatusCgi Join Start");

                // Blocks the caller until the loop exits; a call from the polling thread itself
                // would never return.
                _sendStatusThread.Join();

                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.StopStatusCgi Join End");
            }

            // Resets _statusInfo to a new empty object and _sendStatusThread to null, so Data no
            // longer returns the last result.
            Initialize();

            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.StopStatusCgi() End");
        }
        #endregion

        #region 内部実装
        #region 共有メモリアクセス関連メソッド


        /// <summary>
        /// 機器IDプロセス待ちフラグ設定（共有メモリ書込み）
        /// </summary>
        /// <param name="state">0:共有メモリ上登録なし、1:ステータス取得待ち・取得中</param>
        private void EquipmentIDProcWaitFlgSetInfoShare(int state)
        {
            try
            {
                // Writes the per-equipment wait flag: 1 while this process queries or logs in for
                // the equipment, 0 when it is done. Every call in this class is made while
                // _memMutex is held.
                SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(_shareMemName, _equipment.EquipmentId, state);
            }
            catch (Exception ex)
            {
                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                //エラー処理
                //ステータス取得用のスレッド処理のため呼び出し元に例外が通知される事はないが、呼び出すメソッドの外形を変更せず
                //問題が発生する可能性があるので呼び出し元にスローする
                ExceptionManager.Instance.ThrowException(ex);

            }
	    }

        /// <summary>
        /// Reads the wait flag for this equipment; SendStatusThread compares it with
        /// EQUIPMENT_ID_WAIT_PROC while holding the mutex.
        /// </summary>
        private int EquipmentIDProcWaitFlgCheckInfoShare()
        {
            int procWaitFlg = 0;
            try
            {
                procWaitFlg = SharedMemoryComponent.EquipmentIDProcWaitFlgCheckInfoShare(_shareMemName, _equipment.EquipmentId);
            }
            catch (Exception ex)
            {
                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                //エラー処理
                //ステータス取得用のスレッド処理のため呼び出し元に例外が通知される事はないが、呼び出すメソッドの外形を変更せず
                //問題が発生する可能性があるので呼び出し元にスローする
                ExceptionManager.Instance.ThrowException(ex);

            }
            return procWaitFlg;
        }

        /// <summary>
        /// Writes 0 through the same EquipmentIDProcPartSet call that UIDSetToShareMem uses for the
        /// session id.
        /// </summary>
        private void UIDClearInfoShare()
        {
            int procEntryFlg = 0; //GMメモリ上登録なしでセット

            try
            {
                SharedMemoryComponent.EquipmentIDProcPartSet(_shareMemName, _equipment.EquipmentId, procEntryFlg);
            }
            catch (Exception ex)
            {
                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
                //エラー処理
                //ステータス取得用のスレッド処理のため呼び出し元に例外が通知される事はないが、呼び出すメソッドの外形を変更せず
                //問題が発生する可能性があるので呼び出し元にスローする
                ExceptionManager.Instance.ThrowException(ex);

            }
        }

        /// <summary>
        /// G-Vaの共有メモリ上のUIDを取得し、更新を行う
        /// 他のプロセスで取得したUIDがない場合
        ///   ログイン済みかどうかを確認する
        ///   未ログインの場合、ログイン成功かどうかをチェックする
        /// </summary>
        /// <returns>true:共有メモリにUID登録済み</returns>
        private bool RecorderLogOnCheckWithInfoShare()
        {
            int iIPAdddress = 0;

            //共有メモリ上のUID更新
            bool result = false; //初期化=UIDを取得できていない

            try
            {
                // Any positive value stored for this equipment is treated as a session id left by
                // this or another process.
                // With no shared memory (the one-argument start) the session is the recorder's own.
                iIPAdddress = (_shareMemName == SharedMemoryName.Undefined) ? _equipment.UID : (int)SharedMemoryComponent.EquipmentIDSearch(_shareMemName, _equipment.EquipmentId);

                // Zero or a negative value means no session. result stays false and _equipment.UID
                // is left unchanged, so SendStatusThread takes the retry-login branch.
                if (iIPAdddress > 0)
                {
                    //共有メモリから取得したUIDをセットする
                    _equipment.UID = iIPAdddress;
                    // Adopting the stored id lets this process use a session that is already
                    // registered, without logging in itself.
                    result = true;
                }

            }
            catch (Exception ex)
            {
                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
                //エラー処理
                //ステータス取得用のスレッド処理のため呼び出し元に例外が通知される事はないが、呼び出すメソッドの外形を変更せず
                //問題が発生する可能性があるので呼び出し元にスローする
                ExceptionManager.Instance.ThrowException(ex);
            }

            return result;

        }

        /// <summary>
        /// A timeout of 0 makes this a non-blocking try; an abandoned mutex counts as acquired,
        /// a null mutex as nothing to wait for.
        /// </summary>
        private static bool WaitMutex(Mutex mutex, int timeout)
        {
            try
            {
                if (mutex != null)
                {
                    // With timeout 0, WaitOne returns false at once when another thread or process
                    // holds the mutex. Callers poll every SLEEP_INTERVAL (50 ms) instead of
                    // blocking, which lets them see the stop flag between attempts.
                    return mutex.WaitOne(timeout, false);
                }
            }
            catch (AbandonedMutexException ex)
            {
                //【異常系】
                //アプリケーション異常終了の場合
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Debug, ex.ToString());
                // AbandonedMutexException means this thread now owns a mutex whose holder ended
                // without releasing it, so the caller must still release it.
                return true;
            }
            // Reached only for a null mutex, because a non-null one returns from the try or the
            // catch.
            return mutex == null;
        }

        /// <summary>
        /// Releases the mutex if this thread holds it.
        /// </summary>
        private static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    // A Mutex is recursive per thread, so each successful WaitMutex needs exactly
                    // one release. The loop pairs them around every shared-memory access.
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                //【異常系】
                //アプリケーション異常終了の場合
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Debug, ex.ToString());
            }
            catch (ApplicationException ex)
            {
                // Not held by this thread: the loop's last catch releases it whatever the
                // exception hit (the abort of Dispose among them).
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Debug, ex.Message);
            }
        }


        /// <summary>
        /// G-Vaの共有メモリ領域にUIDを登録する
        /// </summary>
        /// <returns>true:共有メモリ書込み成功 / false:共有メモリ書込み失敗</returns>
        private bool UIDSetToShareMem()
        {
            //処理結果
            bool result = true; //OK

            try
            {
                // Writes the int UID property under the equipment's EquipmentId; UIDClearInfoShare
                // makes the same call with 0.
                SharedMemoryComponent.EquipmentIDProcPartSet(_shareMemName, _equipment.EquipmentId, _equipment.UID);
            }
            catch (Exception ex)
            {
                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.UIDSetToShareMem() ★Exception ex=" + ex.ToString());
                //エラー処理
                //ステータス取得用のスレッド処理のため呼び出し元に例外が通知される事はないが、呼び出すメソッドの外形を変更せず
                //問題が発生する可能性があるので呼び出し元にスローする
                ExceptionManager.Instance.ThrowException(ex);

            }
            
            return result;

        }

        #endregion

        /// <summary>
        /// ステータス送信スレッド
        /// </summary>
        private void SendStatusThread()
        {
            //★KEY INFORMATION LOG
            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() Start");

            //リトライログインで取得したUID
            string _uid = null;
            // Set when this pass reported a failure, either a failed status query or a changed
            // failed login; the wait flag is then left at 1 instead of being cleared at the loop
            // end. _uid above is filled through ref by AcquireRecorderUId and keeps its value
            // across passes.
            bool isUpdated = false;

            // The loop ends only by break on stop or health failure, or by the return while
            // waiting for the mutex after a stop. Exceptions are caught per pass and end it only
            // if the handler throws.
            while (true)
            {
                try
                {
                    //停止要求チェック

                    //ステータス要求停止フラグがON
                    if (_threadStopFlag == true)
                    {
                        APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");

                        //早めにThreadを抜ける
                        break;
                    }

                    //ヘルスチェック結果がNGの場合はスレッド終了
                    if (_equipment.HealthCheckResult == HealthCheckStatus.NotOk)
                    {
                        // HealthCheckResult is set outside this class; NotOk here ends polling
                        // before this pass has set the wait flag.
                        APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;
                    }

                    //前回送信(もしくはステータススレッド駆動開始)からの経過時間
                    TimeSpan span = DateTime.Now - _lastSendTime;
                    // span is measured before waiting for the mutex, so time spent waiting counts
                    // toward the 1 s status interval and the retry interval.
                    isUpdated = false;

                    //共有メモリアクセスMutex獲得
                    //ブロック獲得しつつ、獲得失敗時のリトライ
                    while (WaitMutex(_memMutex, 0) == false)
                    {
                        //ステータス要求停止フラグがON
                        if (_threadStopFlag == true)
                        {
                            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                            // A return, not a break, so the End log is skipped. The mutex is not
                            // held here and the wait flag is left as it is.
                            return;
                        }
                        Thread.Sleep(SLEEP_INTERVAL);
                    }

                    //ユーザー指定フラグチェック
                    if (EquipmentIDProcWaitFlgCheckInfoShare() == EQUIPMENT_ID_WAIT_PROC)
                    {
                        // 他プロセスのステータス要求処理中
                        ReleaseMutex(_memMutex);
                        // ゆっくり待つ
                        Thread.Sleep(SLEEP_INTERVAL);
                        // continue skips the end-of-loop sleep, but the 50 ms sleep above keeps
                        // the back-off, and the stop and health checks at the top run again first.
                        continue;
                    }

                    // Written while still holding the mutex, so no other process can read 0
                    // between the check above and this write and then start its own query for the
                    // same equipment.
                    EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_WAIT_PROC);

                    bool isLogOn = RecorderLogOnCheckWithInfoShare();

                    // Released before any network call, so other processes can use shared memory
                    // while this one waits on HTTP; the flag set above keeps them off this
                    // equipment meanwhile.
                    ReleaseMutex(_memMutex);

                    //共有メモリよりUIDを取得できたら
                    if (isLogOn)
                    {
                        //ステータス取得要求のインターバル時間(1000ms)の経過以降であれば、ステータス取得処理を行う
                        if (span.TotalMilliseconds > STATUS_INTERVAL)
                        {
                            //デバッグ用LOG
                            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ステータス取得開始");

                            //ネットワークを介してステータスを取得、ステータス情報クラスに結果を格納、送信に行きます。
                            HttpConnection httpconnnection = new HttpConnection(_equipment.HostName,_equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting,_equipment.SslFlag);

                            // Reached only when more than 1000 ms have passed since the last query
                            // or login. If the last one ended 400 ms ago, nothing is sent, the
                            // flag is cleared at the loop end, and a later pass runs the query.
                            StatusInfoData statusInfo = StatusCgiSender.SendStatusCgi(_equipment.Uid, httpconnnection);
                            // Set after the call whatever its outcome, so after a failure the
                            // retry interval is measured from here.
                            _lastSendTime = DateTime.Now;


                            //停止要求チェック
                            //機器の停止
                            //高速起動でzipアニメーション中にブラウザでオフ操作を実行をした場合も
                            //ここの処理でステータス取得処理中断が行われる
                            if (_threadStopFlag == true)
                            {
                                //共有メモリアクセスMutex獲得
                                while (WaitMutex(_memMutex, 0) == false)
                                {
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }

                                // Before leaving on a stop, the wait flag goes back to 0 under the
                                // mutex, so other processes stop backing off for this equipment.
                                EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);

                                ReleaseMutex(_memMutex);

                                //◇KEY INFORMSTION LOG
                                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");

                                //早めにThreadを抜ける
                                break;
                            }
                            // Health is checked again after the network call, because it can turn
                            // NotOk while this thread waits on HTTP.
                            if (_equipment.HealthCheckResult == HealthCheckStatus.NotOk)
                            {
                                //共有メモリアクセスMutex獲得
                                while (WaitMutex(_memMutex, 0) == false)
                                {
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }

                                EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);

                                ReleaseMutex(_memMutex);
                                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                                break;
                            }

                            // A null result gets the same clearing, event and short retry interval
                            // as the Retry and default case.
                            if (statusInfo != null)
                            {
                                switch (statusInfo.StatusResultInfo)
                                {
                                    // Success changes nothing else: isUpdated stays false, so the
                                    // wait flag is cleared at the loop end.
                                    case StatusResultInfo.StatusGetSuccess:
                                        //◇KEY INFORMATION LONG
                                        APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ステータス取得OK UID=" + _equipment.Uid);

                                        break;
                                    case StatusResultInfo.Retry:
                                    // Retry and any value not listed count as a failed query.
                                    default:
                                        //ステータス取得失敗
                                        //UIDを０クリア　⇒　ステータス要求処理の共有メモリ上の登録クリア　⇒　StatusInfoDataにエラーの失敗のステータスを乗せて送信

                                        //★KEY INFORMATION LONG
                                        APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ステータス取得NG UID=" + _equipment.Uid);

                                        _equipment.Uid = string.Empty;
                                        {

                                            //共有メモリアクセスMutex獲得
                                            while (WaitMutex(_memMutex, 0) == false)
                                            {
                                                Thread.Sleep(SLEEP_INTERVAL);
                                            }

                                            // The shared slot gets 0 while the mutex is held, and
                                            // RecorderLogOnCheckWithInfoShare does not count 0 as
                                            // a session.
                                            UIDClearInfoShare();
                                            ReleaseMutex(_memMutex);
                                        }

                                        // Recorded as the last login outcome, so a following retry
                                        // that also returns CannotControl fires no second event.
                                        _logonResult = LogOnResult.CannotControl;

                                        //AV制御I/F側の状態をカウントアップ
                                        _equipment.FireNetworkErrorEvent(NetworkErrorStatus.CannotControl, LogOnResult.CannotControl);

                                        isUpdated = true;

                                        //戻りが全部１０秒？で再試行となるとは限らないので申し送るように変更
                                        _retryInterval = _firstRetryInterval;

                                        // With the default 1000 ms, the retry login runs on the
                                        // first pass more than 1 s after this query, because
                                        // _lastSendTime was set just after it. That retry then
                                        // restores the 10 s interval.
                                        break;
                                }
                            }
                            else
                            {
                                //ステータス取得失敗
                                //UIDを０クリア　⇒　ステータス要求処理の共有メモリ上の登録クリア　⇒　StatusInfoDataにエラーの失敗のステータスを乗せて送信

                                _equipment.Uid = string.Empty;
                                {

                                    //共有メモリアクセスMutex獲得
                                    while (WaitMutex(_memMutex, 0) == false)
                                    {
                                        Thread.Sleep(SLEEP_INTERVAL);
                                    }

                                    UIDClearInfoShare();
                                    ReleaseMutex(_memMutex);
                                }

                                _logonResult = LogOnResult.CannotControl;
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.CannotControl, LogOnResult.CannotControl);

                                isUpdated = true;

                                //一度ステータス取得エラーになった場合は、常に１０秒待ちではなく、指定された秒数
                                //（デフォルトで１秒）で、即座にステータス取得リトライを送信
                                _retryInterval = _firstRetryInterval;

                            }

                            // Swaps the result under a lock on the previous instance. Data then
                            // returns this pass's result, which is null when SendStatusCgi
                            // returned null.
                            StatusInfoData temp = _statusInfo;
                            //暗黙的unlock by return(try-finally)
                            //暗黙的unlock
                            lock (temp) { _statusInfo = statusInfo; }

                        }
                    }
                    else
                    {
                        //リトライログイン
                        //前回送信(もしくはステータススレッド駆動開始)から、リトライ間隔秒（ms）　経過後、リトライログインを行います。
                        if (span.TotalMilliseconds > _retryInterval)
                        {
                            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() リトライログイン開始");

                            //★　次のリトライ時間（１０秒）をセット
                            _retryInterval = RETRY_INTERVAL;

                            // The interval was set back to 10 s above before the attempt, so only
                            // the first retry after a failed status query uses the short interval.
                            // Example: failure at 0 s, retry at about 1 s, then about 11 s and 21
                            // s while logins keep failing.
                            LogOnResult result;

                            // A failed host name conversion yields CannotControl without sending
                            // any login request.
                            if (_equipment.ConvertHostNameToIpAddress().Equals(true))
                            {
                                // _uid is passed by ref and receives the session id. It is copied
                                // into _equipment.Uid below only for LogInSuccess or
                                // LogInSuccessButHDD.
                                result = RecorderLogOnCgiSender.AcquireRecorderUId(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,  _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, ref _uid);
                            }
                            else
                            {
                                //ホスト名からIPアドレス変換失敗
                                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ★ホスト名変換失敗");

                                result = LogOnResult.CannotControl;

                            }

                            // Restarts the interval clock after the attempt, so a successful login
                            // reaches a status query on the first pass more than 1000 ms later.
                            _lastSendTime = DateTime.Now;

                            //停止要求チェック
                            //機器の停止
                            //高速起動でzipアニメーション中にブラウザでオフ操作を実行をした場合も
                            //ここの処理でステータス取得処理中断が行われる
                            if (_threadStopFlag == true)
                            {
                                //共有メモリアクセスMutex獲得
                                while (WaitMutex(_memMutex, 0) == false)
                                {
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }

                                // Same cleanup as after the status query: the flag goes back to 0
                                // before the thread leaves.
                                EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);

                                ReleaseMutex(_memMutex);

                                //◇KEY INFORMATION LOG
                                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");

                                //早めにThreadを抜ける
                                break;
                            }
                            if (_equipment.HealthCheckResult == HealthCheckStatus.NotOk)
                            {
                                //共有メモリアクセスMutex獲得
                                while (WaitMutex(_memMutex, 0) == false)
                                {
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }

                                EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);

                                ReleaseMutex(_memMutex);

                                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");

                                break;
                            }

                            // LogInSuccessButHDD counts as a successful login too.
                            if (result == LogOnResult.LogInSuccess || result == LogOnResult.LogInSuccessButHDD)
                            {
                                //リトライログインに成功し、UIDが取得できたのでUIDをセット

                                //◇KEY INFORMATION LOG
                                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() リトライログインOK UID=" + _uid);

                                // Fired on every successful retry, while failures below fire an
                                // event only when the result changes.
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.RetrySuccess, result);

                                _equipment.Uid = _uid;

                                //共有メモリアクセスMutex獲得
                                while (WaitMutex(_memMutex, 0) == false)
                                {
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }

                                // Publishes the new id through the shared-memory slot. isUpdated
                                // stays false, so the flag is cleared at the loop end.
                                UIDSetToShareMem();

                                ReleaseMutex(_memMutex);
                            }
                            else if (result != _logonResult)
                            {
                                //◇KEY INFORMATION：リトライログインNGで前回と違うステータス
                                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() リトライログインNG(前回と違う) LogOnResult:" + result);

                                // The first failure, or a failure of a different kind, is
                                // reported; a repeat of the same failure is only logged.
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.CannotControl, result);

                                isUpdated = true;
                            }
                            else
                            {
                                //◇KEY INFORMATION：リトライログインNGで前回と同じステータス
                                APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() リトライログインNG(前回と同じ) LogOnResult:" + result);
                            }

                            // Stored for every outcome, success included, so after a success the
                            // next failed retry is always reported.
                            _logonResult = result;


                        }
                    }

                    //無駄な再送をさせない
                    //ログイン失敗、ステータス取得失敗のケース以外では、ステータス取得待ちフラグを解除する
                    if (isUpdated == false)
                    {
                        //共有メモリアクセスMutex獲得
                        while (WaitMutex(_memMutex, 0) == false)
                        {
                            Thread.Sleep(SLEEP_INTERVAL);
                        }

                        // Reached on success, on skipped passes and on repeated failures. After a
                        // reported failure the flag stays at 1, and any process that then reads 1
                        // at the top backs off without touching the device.
                        EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);

                        ReleaseMutex(_memMutex);
                    }

                    // Minimum pause between passes; the actual pacing of queries and retries comes
                    // from the span checks.
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    //Failure
                    //最終防護壁のため先にMutexを解放する
                    APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
                    // The exception may come after the mutex was already released; the loop
                    // continues past this handler only if the ExceptionManager call returns.
                    ReleaseMutex(_memMutex);
                    //全ての例外を統括に通知する
                    ExceptionManager.Instance.ThrowException(ex);
                }

            }

            //◇KEY INFORMATION LOG
            APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() End");
        }
        #endregion
        #region IDisposeメンバ

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Unlike StopStatusCgi, this does not set the stop flag, join the thread or reset fields,
        /// and it leaves the mutex from StartStatusCgi undisposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sendStatusThread != null)
                {
                    // Thread.Abort is not a cooperative stop: shared-memory flags may be left set.
                    _sendStatusThread.Abort();
                    // Cleared so IsAlive reports false and a later StartStatusCgi creates a new
                    // thread.
                    _sendStatusThread = null;
                }
            }
        }
        #endregion
    }
}
