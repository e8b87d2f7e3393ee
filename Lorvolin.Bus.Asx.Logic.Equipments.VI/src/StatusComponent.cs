/*
 * Tracks one VI equipment's connection state from a background thread whose passes fetch status or
 * retry the login. StartStatusCgi stores the logon result, the shared-memory name, the area number
 * and an optional mutex, then starts the thread. StopStatusCgi sets a stop flag, joins the thread
 * and resets state through Initialize. Each pass takes the mutex and skips while another holder
 * has set the busy flag for this equipment ID in shared memory; otherwise it sets that flag and
 * looks up the UID. A found UID leads to a status fetch, a missing one to a login retry, and
 * failures raise network error events on the equipment.
 */
using System;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using LibVIAPILight = CALRIVEX.Lib.VIApi.LibVIAPILight;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// ステータス取得コンポーネント。
    /// </summary>
    public class StatusComponent : IDisposable
    {
        /// <summary>
        /// スレッドのスリープ間隔
        /// </summary>
        private const int SLEEP_INTERVAL = 50;
        /// <summary>
        /// ステータス取得間隔
        /// </summary>
        private const int STATUS_INTERVAL = 1000;
        /// <summary>
        /// リトライログイン間隔
        /// </summary>
        private const int RETRY_INTERVAL = 10000;
        /// <summary>
        /// 初回ログインリトライ間隔(最小値)
        /// </summary>
        private const int FIRST_RETRY_INTERVAL_MIN = 0;
        /// <summary>
        /// 初回ログインリトライ間隔(最大値)
        /// </summary>
        private const int FIRST_RETRY_INTERVAL_MAX = 10000;
        /// <summary>
        /// 初回ログインリトライ間隔(デフォルト値)
        /// </summary>
        private const int FIRST_RETRY_INTERVAL_DEFAULT = 1000;
        /// <summary>
        /// 排他フラグ：なし
        /// </summary>
        private const int EQUIPMENT_ID_NO_PROC = 0;
        /// <summary>
        /// 排他フラグ：待機処理
        /// </summary>
        private const int EQUIPMENT_ID_WAIT_PROC = 1;
        /// <summary>
        /// 情報ステータス取得コンポーネントの参照
        /// </summary>
        private VIComponent _equipment;
        /// <summary>
        /// ステータス取得スレッドのインスタンス
        /// </summary>
        private Thread _sendStatusThread;
        /// <summary>
        /// スレッドストップフラグ
        /// </summary>
        private bool _threadStopFlag;
        /// <summary>
        /// ログオン結果
        /// </summary>
        private LogOnResult _logonResult;
        /// <summary>
        /// ステータスデータ
        /// </summary>
        private StatusInfoData _statusInfo;
        /// <summary>
        /// スレッドの前回処理時間
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;
        /// <summary>
        /// リトライログインの間隔
        /// </summary>
        private int _retryInterval;
        /// <summary>
        /// ログインリトライの間隔(初回時使用）
        /// </summary>
        private int _firstRetryInterval;
        /// <summary>
        /// 共有メモリ識別情報
        /// </summary>
        private Lorvolin.Bus.Asx.FW.Common.SharedMemoryName _shareMemName;
        /// <summary>
        /// グループモニタリング用
        /// </summary>
        private int _areaNo;
        /// <summary>
        /// Mutexオブジェクト
        /// </summary>
        private System.Threading.Mutex _memMutex;
        /// <summary>
        /// ログオンステータスを格納したプロパティ
        /// </summary>
        public StatusInfoData Data
        {
            get
            {
                // Returns whatever object the thread last stored. Initialize replaces it with a
                // new empty StatusInfoData, so after StopStatusCgi this holds an empty object
                // rather than the last polled result.
                return _statusInfo;
            }
            set
            {
                // The polling thread replaces this object wholesale at the end of every status
                // fetch, failed ones included, so a value set here lasts only until the next
                // fetch.
                _statusInfo = value;
            }
        }

        /// <summary>
        /// ステータス取得処理の稼働状態
        /// </summary>
        public bool IsAlive
        {
            // False before the first start and again once the thread has left its loop, e.g. after
            // a stop request, an NG health check or an exception that leaves the thread method.
            get { return _sendStatusThread != null && _sendStatusThread.IsAlive; }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="equipment"></param>
        public StatusComponent(IEquipment equipment)
        {
            // The cast to VIComponent throws InvalidCastException for any other IEquipment.
            // Initialize then reads SleepTimeForRetryLogin from ConstantManager, so that setting
            // is read at construction and again at every stop.
            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.StatusComponent() Start");

            // パラメータの情報取得コンポーネントの参照をメンバへ設定
            _equipment = (VIComponent)equipment;

            // 初期化
            Initialize();

            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.StatusComponent() End");
        }

        /// <summary>
        /// ステータス取得を開始する
        /// </summary>
        /// <param name="result"></param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="areaNo">エリア番号(グループモニタリング用)</param>
        /// <param name="memMutex"></param>	
        public void StartStatusCgi(LogOnResult result, Lorvolin.Bus.Asx.FW.Common.SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.StartStatusCgi() Start");

            // These values are read by the polling thread on every pass. Assigning them before the
            // start check lets a thread that is still running pick them up too.
            _shareMemName = shareMemName;
            _areaNo = areaNo;
            _memMutex = memMutex;

            // スレッドストップフラグを撤去する。
            _threadStopFlag = false;

            // ログスト結果を格納する
            _logonResult = result;

            // スレッドが稼働中か確認
            if (_sendStatusThread == null || !_sendStatusThread.IsAlive)
            {
                // スレッドを生成する
                _sendStatusThread = new Thread(new ThreadStart(SendStatusThread));

                // バックグラウンドで実行する
                _sendStatusThread.IsBackground = true;

                // A thread is created only when none is alive. A call made while one runs just
                // refreshes the fields and clears the stop flag, which cancels a stop request the
                // thread has not yet acted on. As a background thread it does not keep the process
                // alive.
                _sendStatusThread.Start();
            }

            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.StartStatusCgi() End");
        }

        /// <summary>
        /// ステータス取得を開始する
        /// </summary>
        /// <param name="result"></param>
        public void StartStatusCgi(LogOnResult result)
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.StartStatusCgi() Start");

            // With no mutex, WaitMutex returns true at once and ReleaseMutex does nothing, so
            // passes run without cross-process exclusion. The memory name and area number keep
            // their current values, which are NONE and -1 after Initialize.
            _memMutex = null;

            // スレッドストップフラグを撤去する。
            _threadStopFlag = false;

            // ログスト結果を格納する
            _logonResult = result;

            // スレッドが稼働中か確認
            if (_sendStatusThread == null || !_sendStatusThread.IsAlive)
            {
                // スレッドを生成する
                _sendStatusThread = new Thread(new ThreadStart(SendStatusThread));

                // バックグラウンドで実行する
                _sendStatusThread.IsBackground = true;

                // Same start rule as the other overload: an existing live thread is reused rather
                // than replaced.
                _sendStatusThread.Start();
            }

            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.StartStatusCgi() End");
        }

        /// <summary>
        /// ステータス情報取得を停止する
        /// </summary>
        /// <param name="memMutex"></param>
        public void StopStatusCgi(System.Threading.Mutex memMutex = null)
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.StopStatusCgi() Start");
            // スレッドストップフラグ
            _threadStopFlag = true;

            // The caller's mutex is released before the join. The thread's mutex waits after a
            // fetch or retry do not check the stop flag, so if this is the mutex the thread uses
            // and the caller still held it, those waits would spin and Join would not return.
            if (memMutex != null)
            {
                ReleaseMutex(memMutex);
            }

            // スレッドの終了待ち
            if (_sendStatusThread != null && _sendStatusThread.IsAlive)
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.StopStatusCgi Join Start");
                // Join has no timeout, so the caller blocks until the thread finishes its current
                // pass, which may include a device connection attempt. Initialize afterwards drops
                // the thread reference and resets the status data, so IsAlive is false and Data is
                // empty once this returns.
                _sendStatusThread.Join();
                GC.Collect();
                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.StopStatusCgi Join End");
            }

            // 初期化処理
            Initialize();
            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.StopStatusCgi() End");
        }

        /// <summary>
        /// ステータス取得コンポーネントの初期化
        /// </summary>
        private void Initialize()
        {
            // Called from the constructor and after every stop. A restarted component therefore
            // begins with no memory name, area -1, an empty StatusInfoData and OTHER_FAILURES as
            // the last logon result until StartStatusCgi overwrites it.
            _shareMemName = SharedMemoryName.NONE;
            _areaNo = -1;
            _statusInfo = new StatusInfoData();
            _threadStopFlag = false;
            _logonResult = LogOnResult.OTHER_FAILURES;
            _sendStatusThread = null;
            // MinValue makes the first lap time in the thread very large. The first pass that
            // finds a UID fetches status at once, and the first pass that does not find one
            // retries the login at once.
            _lastSendTime = DateTime.MinValue;
            // Lowered to _firstRetryInterval after a communication failure and set back to
            // RETRY_INTERVAL at the start of each retry, so only the first retry after a failure
            // comes early.
            _retryInterval = RETRY_INTERVAL;
            _firstRetryInterval = ConstantManager.Instance.GetAsInt("SleepTimeForRetryLogin");
            // Out-of-range configured values fall back to the default: e.g. 20000 or -1 both
            // become 1000. A value of 0 is kept and makes the first retry after a failure happen
            // on the very next pass without a UID.
            if (_firstRetryInterval < FIRST_RETRY_INTERVAL_MIN
                 || _firstRetryInterval > FIRST_RETRY_INTERVAL_MAX)
            {
                _firstRetryInterval = FIRST_RETRY_INTERVAL_DEFAULT;
            }
        }

        /// <summary>
        /// プロセス待機フラグを設定する(SetInfoShare側）
        /// </summary>
        /// <param name="state">プロセス待機の設定情報</param>
        private void EquipmentIDProcWaitFlgSetInfoShare(int state)
        {
            try
            {
                // Writes the busy flag for this equipment ID into the shared memory named by
                // _shareMemName. The thread holds _memMutex around every call, so a check and a
                // set cannot interleave with another holder of the same mutex.
                SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(
                    _shareMemName, ((IndependEquipment)_equipment).EquipmentId, state);
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                // Every exception from these shared-memory helpers is logged and then handed to
                // ThrowException. Whether that call rethrows decides whether the current polling
                // pass goes on.
                FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// プロセス待機フラグを設定する(SearchInfoShare側）
        /// </summary>
        /// <returns>プロセス待機の設定情報</returns>
        private int EquipmentIDProcWaitFlgCheckInfoShare()
        {
            // Starts as NO_PROC and is overwritten only by a shared-memory read that returns.
            int wFlgOn = EQUIPMENT_ID_NO_PROC;	// プロセス待機フラグNo Process
            try
            {
                wFlgOn = SharedMemoryComponent.EquipmentIDProcWaitFlgCheckInfoShare(
                    _shareMemName, ((IndependEquipment)_equipment).EquipmentId);

            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
            }

            return wFlgOn;
        }

        /// <summary>
        /// UIDをクリアする
        /// </summary>
        private void UIDClearInfoShare()
        {
            // UID部にNULLを設定
            int UID = 0;

            try
            {
                // Writing UID 0 makes RecorderLogOnCheckWithInfoShare return false on later
                // passes, because it needs a UID above 0. This sends the thread into the login
                // retry branch.
                SharedMemoryComponent.EquipmentIDProcPartSet(_shareMemName, ((IndependEquipment)_equipment).EquipmentId, UID);
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
                FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 共有メモリから機器情報（IPアドレス）に一致するUIDを持つか確認する
        /// </summary>
        /// <returns>true: UID取得OK</returns>
        private bool RecorderLogOnCheckWithInfoShare()
        {
            int uid = 0;
            bool result = false;
            try
            {
                // 機器が共有メモリに登録されているかチェック
                uid = (int)SharedMemoryComponent.EquipmentIDSearch(_shareMemName, ((IndependEquipment)_equipment).EquipmentId);
                // Only a positive UID counts as registered. For 0 or a negative value,
                // _equipment.UID is left unchanged and the method returns false.
                if (uid > 0)
                {
                    // 機器登録時のUID写し = IPアドレス写し
                    _equipment.UID = uid;
                    result = true;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
                FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
            }

            return result;
        }

        /// <summary>
        /// Mutexオブジェクトが解除される待機する
        /// </summary>
        private static bool WaitMutex(System.Threading.Mutex mutex, int timeout)
        {
            try
            {
                if (mutex != null)
                {
                    // A zero timeout makes this a non-blocking try. It returns true for a null
                    // mutex, and true after an AbandonedMutexException: in .NET the mutex is in
                    // fact acquired when that exception is thrown.
                    return mutex.WaitOne(timeout, false);
                }
            }
            catch (AbandonedMutexException aex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.DEBUG, aex.ToString());
                return true;
            }

            return true;
        }

        /// <summary>
        /// Mutexオブジェクトを解除する
        /// </summary>
        private static void ReleaseMutex(System.Threading.Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    // Only AbandonedMutexException is caught here. An ApplicationException from
                    // releasing a mutex the calling thread does not own reaches the caller; the
                    // thread loop's general catch handles that case.
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException aex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.DEBUG, aex.ToString());
            }
        }

        /// <summary>
        /// UIDを共有メモリに登録する
        /// </summary>
        /// <returns>Result</returns>
        private bool UIDSetToShareMem()
        {
            bool result = true;
            byte[] wUID = new byte[4];
            try
            {
                // Writes the equipment's integer UID, the one last found in shared memory, for
                // this equipment ID. The method returns true whenever it returns at all, because a
                // failure goes to ExceptionManager instead.
                SharedMemoryComponent.EquipmentIDProcPartSet(_shareMemName, ((IndependEquipment)_equipment).EquipmentId, _equipment.UID);
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.UIDSetToShareMem() ★Exception ex=" + ex.ToString());
                FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
            }
            return result;

        }

        /// <summary>
        /// ステータスを取得するスレッド関数
        /// </summary>
        private void SendStatusThread()
        {
            // Set only by a successful login retry, and then copied to _equipment.Uid in the same
            // pass.
            string uid = null;
            // スレッドループ開始
            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() Start");

            // 警告ダイアログスペース
            bool isFireNetworkErrorStatus = false;

            // スレッドループ開始
            while (true)
            {
                // Each pass is wrapped separately, so an exception ends the loop only if
                // ThrowException in the catch below throws.
                try
                {
                    // スレッド停止要求の確認
                    if (_threadStopFlag)
                    {
                        APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    // ヘルスチェック結果の確認
                    if (((IndependEquipment)_equipment).HealthCheckResult == HealthCheckStatus.NG)
                    {
                        // An NG health check ends the thread. Polling resumes only through another
                        // StartStatusCgi call.
                        APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;
                    }

                    // ステータス取得間隔の算出、ロスト確認周期を満たすか確認
                    TimeSpan lapTime = DateTime.Now - _lastSendTime;

                    // 警告ダイアログスペース
                    isFireNetworkErrorStatus = false;

                    // Mutexオブジェクト待機 ★シリアルチェック処理との排他と同時取得処理での排他
                    while (!WaitMutex(_memMutex, 0))
                    {
                        //スレッド停止要求の確認（スレッド停止要求があれば即座に終了させる)
                        if (_threadStopFlag)
                        {
                            // This is the only mutex wait in the loop that checks the stop flag.
                            // It returns at once and skips the End log; the busy flag has not been
                            // touched yet in this pass.
                            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                            return;
                        }
                        // A zero-timeout try repeated every SLEEP_INTERVAL (50 ms) keeps this wait
                        // responsive to the stop flag.
                        Thread.Sleep(SLEEP_INTERVAL);
                    }

                    // 処理中かを確認する
                    if (EquipmentIDProcWaitFlgCheckInfoShare() == EQUIPMENT_ID_WAIT_PROC)
                    {
                        // Another holder has marked this equipment ID as busy. The thread releases
                        // the mutex, waits and starts a new pass without changing the flag.
                        ReleaseMutex(_memMutex);
                        Thread.Sleep(SLEEP_INTERVAL);
                        continue;
                    }
                    // Marking the ID busy while still holding the mutex makes the check and the
                    // set a single step for everyone using the same mutex. The flag is cleared
                    // again later in the pass in the cases below.
                    EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_WAIT_PROC);

                    // IPアドレス、共有メモリの情報をもとにSharedMemoryから機器情報を取得
                    bool eqpmntIDSearch = RecorderLogOnCheckWithInfoShare();

                    // The mutex is released before any device I/O. From here on, the busy flag
                    // rather than the mutex keeps other holders off this equipment ID during the
                    // fetch or the retry.
                    ReleaseMutex(_memMutex);

                    if (eqpmntIDSearch == true)
                    {
                        // lapTime was taken at the top of the pass from _lastSendTime, which both
                        // fetches and retries update. A fetch needs more than 1000 ms since
                        // either, so with 50 ms sleeps most passes in between only look up the UID
                        // and clear the busy flag.
                        if (lapTime.TotalMilliseconds > STATUS_INTERVAL)
                        {
                            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ステータス取得開始");

                            // ステータスの取得処理
                            StatusInfoData statusInfo = null;
                            
                                // Each fetch builds a new object from zeros, empty channel
                                // collections and an NG result. Nothing carries over from the
                                // previous StatusInfoData except the fields copied below.
                                statusInfo = new StatusInfoData();
                                statusInfo.Alarm = 0;
                                statusInfo.AlarmControl = 0;
                                statusInfo.AlarmMsg = 0;
                                statusInfo.AudioCameraChannel.Clear();
                                statusInfo.Busy = 0;
                                statusInfo.Copy = 0;
                                statusInfo.Delete = 0;
                                statusInfo.EmergencyRecord = 0;
                                statusInfo.Err = 0;
                                statusInfo.ImageData = 0;
                                statusInfo.LiveAudioChannel.Clear();
                                statusInfo.LivePlay = 0;
                                statusInfo.PlayMode = 0;
                                statusInfo.PlaySpeed = 0;
                                statusInfo.RecordChannel.Clear();
                                statusInfo.RecordChannelAll = 0;
                                statusInfo.SDPlayMode = 0;
                                statusInfo.SDRecordButton = 0;
                                statusInfo.StatusResultInfo = StatusResultInfo.NG;

                                int ret = 0;

                                // The API object is configured from the equipment's host name,
                                // HTTP port, user name and decoded password, and it is disposed
                                // when the using block ends.
                                using (var api = new LibVIAPILight())
                                {
                                    api.IPAddr = ((IndependEquipment)_equipment).HostName;
                                    api.Port = (UInt16)((IndependEquipment)_equipment).HttpPort;
                                    api.UserName = ((IndependEquipment)_equipment).UserName;
                                    api.Password = SecureStringConverter.Decode(((IndependEquipment)_equipment).Password);
                                    api.HttpTimeout = 5;

                                    if (ret == 0)
                                    {
                                        //ステータス取得成功時
                                        if (_equipment.Status.Data != null)
                                        {
                                            // These five fields are copied from
                                            // _equipment.Status.Data, so their values carry over
                                            // from whatever that object held.
                                            statusInfo.LivePlay = _equipment.Status.Data.LivePlay;
                                            statusInfo.PlayMode = _equipment.Status.Data.PlayMode;
                                            statusInfo.PlaySpeed = _equipment.Status.Data.PlaySpeed;
                                            statusInfo.AudioCameraChannel = _equipment.Status.Data.AudioCameraChannel;
                                            statusInfo.LiveAudioChannel = _equipment.Status.Data.LiveAudioChannel;
                                        }
                                        statusInfo.StatusResultInfo = StatusResultInfo.OK;
                                    }
                                    else
                                    {
                                        // Adds entries (i, 0) for i from 0 to MaxCameraCount - 1
                                        // to both collections; e.g. 4 cameras give keys 0, 1, 2
                                        // and 3.
                                        for (int i = 0; i < _equipment.MaxCameraCount; i++)
                                        {
                                            statusInfo.AudioCameraChannel.Add(i, 0);
                                            statusInfo.LiveAudioChannel.Add(i, 0);
                                        }
                                        api.Dispose();
                                        GC.Collect();
                                    }
                                }

                            // 前回処理時間を更新
                            _lastSendTime = DateTime.Now;

                            // スレッド停止要求の確認
                            if (_threadStopFlag)
                            {
                                // Mutexオブジェクト待機 ★シリアルチェック処理との排他と同時取得処理での排他
                                while (!WaitMutex(_memMutex, 0))
                                {
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }

                                // Before leaving, the busy flag set earlier in this pass is
                                // cleared under the mutex, so other holders do not keep skipping
                                // this equipment ID.
                                EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                ReleaseMutex(_memMutex);

                                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                                break;
                            }

                            // ヘルスチェック結果の確認
                            if (((IndependEquipment)_equipment).HealthCheckResult == HealthCheckStatus.NG)
                            {
                                // Mutexオブジェクト待機 ★シリアルチェック処理との排他と同時取得処理での排他
                                while (!WaitMutex(_memMutex, 0))
                                {
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }

                                EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                ReleaseMutex(_memMutex);

                                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                                break;
                            }

                            // ステータス取得が失敗した場合は、ロストと通知する。成功した場合はステータス格納
                            if (ret == 0)
                            {
                                // Any result other than OK is treated as a lost connection.
                                switch (statusInfo.StatusResultInfo)
                                {
                                    case StatusResultInfo.OK:
                                        APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ステータス取得OK");
                                        break;
                                    default:
                                        APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ステータス取得NG");

                                        // A failure clears the UID both on the equipment and in
                                        // shared memory. Later passes then fail the UID lookup and
                                        // fall through to the login retry branch.
                                        _equipment.Uid = string.Empty;

                                        // Mutexオブジェクト待機 ★シリアルチェック処理との排他と同時取得処理での排他
                                        while (!WaitMutex(_memMutex, 0))
                                        {
                                            Thread.Sleep(SLEEP_INTERVAL);
                                        }

                                        // UIDをクリアする
                                        UIDClearInfoShare();
                                        ReleaseMutex(_memMutex);

                                        // Recording COMMUNICATE_ERROR here means a following retry
                                        // that also returns COMMUNICATE_ERROR raises no second
                                        // event, while a retry that returns DEVICE_CONNECT_ERROR
                                        // does raise one.
                                        _logonResult = LogOnResult.COMMUNICATE_ERROR;
                                        _equipment.FireNetworkErrorEvent(NetworkErrorStatus.COMMUNICATE_ERROR, LogOnResult.COMMUNICATE_ERROR);

                                        // This flag makes the pass skip the busy-flag reset at its
                                        // end.
                                        isFireNetworkErrorStatus = true;
                                        // The next retry then waits only _firstRetryInterval (1000
                                        // ms by default) instead of 10000 ms.
                                        _retryInterval = _firstRetryInterval;
                                        break;
                                }
                            }
                            else
                            {
                                // Same handling as the non-OK case above: clear both UIDs, record
                                // COMMUNICATE_ERROR, raise the event and shorten the retry wait.
                                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ステータス取得NG");
                                _equipment.Uid = string.Empty;

                                // Mutexオブジェクト待機 ★シリアルチェック処理との排他と同時取得処理での排他
                                while (!WaitMutex(_memMutex, 0))
                                {
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }

                                // UIDをクリアする
                                UIDClearInfoShare();
                                ReleaseMutex(_memMutex);

                                _logonResult = LogOnResult.COMMUNICATE_ERROR;
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.COMMUNICATE_ERROR, LogOnResult.COMMUNICATE_ERROR);
                                isFireNetworkErrorStatus = true;
                                _retryInterval = _firstRetryInterval;
                            }

                            // 取得したステータスを格納する
                            if (_statusInfo != null && statusInfo != null)
                            {
                                // The published object is replaced after every fetch, including
                                // failed ones whose StatusResultInfo is NG.
                                lock (_statusInfo)
                                {
                                    _statusInfo = statusInfo;
                                }
                            }
                        }
                    }
                    else if (lapTime.TotalMilliseconds > _retryInterval)
                    {
                        // Reached when no UID was found and more than _retryInterval ms have
                        // passed since the last fetch or retry. For example, right after a failure
                        // with the default first interval, the retry comes about 1000 ms later.
                        APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() リトライログイン開始");
                        // Reset before the attempt, so every later retry waits 10000 ms until
                        // another failure lowers the interval again.
                        _retryInterval = RETRY_INTERVAL;

                        // ホスト名をIPアドレスに変換
                        bool IPString = ((IndependEquipment)_equipment).ConvertHostNameToIpAddress();

                        //ホスト名 → IPアドレスへの変換ができたか確認
                        LogOnResult logonResult;
                        // If the host name cannot be converted, no connection is tried and the
                        // result is COMMUNICATE_ERROR.
                        if (IPString.Equals(true))
                        {
                            using (var api = new LibVIAPILight())
                            {
                                api.IPAddr = ((IndependEquipment)_equipment).HostName;
                                api.Port = (UInt16)((IndependEquipment)_equipment).HttpPort;
                                api.UserName = ((IndependEquipment)_equipment).UserName;
                                api.Password = SecureStringConverter.Decode(((IndependEquipment)_equipment).Password);
                                api.HttpTimeout = 5;

                                // A zero return from Open counts as a successful login. The
                                // connection is closed straight away and not kept for later
                                // passes.
                                if (api.Open() == 0)
                                {
                                    api.Close();
                                    api.Dispose();

                                    // The literal "1" becomes _equipment.Uid when the result is
                                    // handled below.
                                    uid = "1";

                                    logonResult = LogOnResult.SUCCESS;
                                }
                                else
                                {
                                    api.Dispose();
                                    logonResult = LogOnResult.DEVICE_CONNECT_ERROR;
                                }
                            }
                        }
                        else
                        {
                            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ★ホスト名変換失敗");
                            logonResult = LogOnResult.COMMUNICATE_ERROR;
                        }

                        // The retry counts as a send, so a status fetch after a successful retry
                        // still waits more than 1000 ms from this moment.
                        _lastSendTime = DateTime.Now;

                        // スレッド停止要求の確認
                        if (_threadStopFlag)
                        {
                            // Mutexオブジェクト待機 ★シリアルチェック処理との排他と同時取得処理での排他
                            while (!WaitMutex(_memMutex, 0))
                            {
                                Thread.Sleep(SLEEP_INTERVAL);
                            }
                            // As in the status branch, the busy flag is cleared under the mutex
                            // before the thread leaves.
                            EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                            ReleaseMutex(_memMutex);

                            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        // ヘルスチェック結果の確認
                        if (((IndependEquipment)_equipment).HealthCheckResult == HealthCheckStatus.NG)
                        {
                            // Mutexオブジェクト待機 ★シリアルチェック処理との排他と同時取得処理での排他
                            while (!WaitMutex(_memMutex, 0))
                            {
                                Thread.Sleep(SLEEP_INTERVAL);
                            }

                            EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                            ReleaseMutex(_memMutex);

                            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                            break;
                        }

                        // ログインの結果を確認
                        switch (logonResult)
                        {
                            // On recovery the thread raises a RECOVERY event, stores the UID
                            // string and writes the equipment's integer UID back to shared memory.
                            // A positive UID there lets the next pass find it and resume status
                            // fetches.
                            case LogOnResult.SUCCESS:
                            case LogOnResult.ALREADY_LOGGED_ON:
                                APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() リトライログインOK");

                                // 警告アイコンを非表示とする
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.RECOVERY, logonResult);

                                // 共有メモリ情報更新（UID）
                                _equipment.Uid = uid;

                                // Mutexオブジェクト待機 ★シリアルチェック処理との排他と同時取得処理での排他
                                while (!WaitMutex(_memMutex, 0))
                                {
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }

                                // UIDを共有メモリに登録
                                UIDSetToShareMem();
                                ReleaseMutex(_memMutex);
                                break;

                            // For example, a status failure records COMMUNICATE_ERROR; a retry
                            // then returning DEVICE_CONNECT_ERROR raises an event, and further
                            // DEVICE_CONNECT_ERROR retries only log.
                            default:

                                // 同じエラーが2回以上連続で発生した場合は、情報AP起動直後（_logonResultの初期値OTHER_FAILURES）を除き
                                // ログ出力は行わない
                                if (logonResult != _logonResult)
                                {
                                    APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() リトライログインNG(前回と違う) LogOnResult:" + logonResult);
                                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.COMMUNICATE_ERROR, logonResult);

                                    // Only a newly raised error event suppresses the busy-flag
                                    // reset below. A repeated error lets the reset run.
                                    isFireNetworkErrorStatus = true;
                                }
                                else
                                {
                                    APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() リトライログインNG(前回と同じ) LogOnResult:" + logonResult);
                                }
                                break;
                        }

                        // ログイン結果ステータスを更新する
                        _logonResult = logonResult;
                    }

                    // プロセス待機フラグを初期化
                    if (isFireNetworkErrorStatus == false)
                    {
                        // Mutexオブジェクト待機 ★シリアルチェック処理との排他と同時取得処理での排他
                        while (!WaitMutex(_memMutex, 0))
                        {
                            Thread.Sleep(SLEEP_INTERVAL);
                        }

                        // Runs on every pass that raised no network error event, including passes
                        // that neither fetched nor retried. On those passes the flag set at the
                        // top of the pass is cleared here.
                        EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                        ReleaseMutex(_memMutex);
                    }
                    // This 50 ms sleep sets the loop rate, and the lapTime checks above decide
                    // which passes do real work.
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (ObjectDisposedException)
                {
                    // The loop goes straight on to the next pass, without the 50 ms sleep.
                    APLog.Print("VI", APLog.LogLevel.DEBUG, "ObjectDisposedException：インスタンスは既に破棄されています。");
                }
                catch (Exception ex)
                {
                    // Any exception also releases the mutex, because it may be held at that point.
                    // ReleaseMutex when it is not held throws an ApplicationException, which is
                    // logged and ignored here.
                    APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
                    try
                    {
                        // プロセス待機フラグを初期化
                        ReleaseMutex(_memMutex);
                    }
                    catch (ObjectDisposedException)
                    {
                        APLog.Print("VI", APLog.LogLevel.DEBUG, "ObjectDisposedException：インスタンスは既に破棄されています。");
                        // A disposed mutex ends the thread here without passing the original
                        // exception to ExceptionManager.
                        return;
                    }
                    catch (ApplicationException aex)
                    {
                        APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ReleaseMutex ex=" + aex.ToString());
                    }
                    // If ThrowException throws, the exception leaves the thread method and the
                    // loop ends. Otherwise the next pass starts.
                    FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
                }
            }

            APLog.Print("VI", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() End");
        }

        /// <summary>
        /// StatusコンポーネントのGC処理
        /// </summary>
        public void Dispose()
        {
            // Disposal stops the thread by aborting it rather than through the stop flag.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// StatusコンポーネントのGC処理
        /// </summary>
        /// <param name="disposing">Releaseの判別</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // ステータス取得
                if (_sendStatusThread != null)
                {
                    // Unlike StopStatusCgi, this neither sets the stop flag nor waits for the
                    // thread, so the thread's stop path, which clears the busy flag under the
                    // mutex, is not reached.
                    _sendStatusThread.Abort();
                    _sendStatusThread = null;
                }
            }
        }
    }
}
