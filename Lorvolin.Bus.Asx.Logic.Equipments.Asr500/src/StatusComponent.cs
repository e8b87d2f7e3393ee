/*
 * Runs a background polling thread that keeps one Asr500 equipment's logon state and status
 * snapshot current, and coordinates with other users through a per-equipment busy flag and UID
 * slot in shared memory. StartStatusCgi stores the shared-memory name, area number and mutex, then
 * starts the thread. StopStatusCgi sets a stop flag, joins the thread and resets every field
 * through Initialize. In each pass the thread takes the mutex and skips if the busy flag shows
 * another user; otherwise it marks the flag and looks up the UID. A positive UID leads to a status
 * check at most about once a second, and no UID leads to a retry login after the retry interval.
 * Results are published by replacing the object behind Data, and logon changes are reported
 * through the equipment's network error events.
 */
using System;
using System.Threading;

using Lorvolin.Bus.Asx.FW.Equipments;
using CALRIVEX.Lib.EvApi;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
	/// <summary>
	/// StatusComponent の概要の説明です。
	/// </summary>
	public class StatusComponent : IDisposable
	{
	    #region Constants
	    /// <summary>
	    /// Poll delay in milliseconds between non-blocking mutex attempts, and the pause between
	    /// passes of the status thread.
	    /// </summary>
	    private const int SLEEP_INTERVAL = 50;
		/// <summary>
		/// Milliseconds that must pass since the last status check or login attempt before a
		/// logged-on pass checks status again.
		/// </summary>
		private const int STATUS_INTERVAL = 1000;
		/// <summary>
		/// Milliseconds a not-logged-on pass waits since the last attempt before retrying login;
		/// the retry branch restores this value at the start of each attempt.
		/// </summary>
		private const int RETRY_INTERVAL = 10000;
		/// <summary>
		/// Allowed range for the configured SleepTimeForRetryLogin value; Initialize replaces
		/// anything outside 0 to 10000 with the 1000 ms default.
		/// </summary>
		private const int FIRST_RETRY_INTERVAL_MIN = 0;
		private const int FIRST_RETRY_INTERVAL_MAX = 10000;
		private const int FIRST_RETRY_INTERVAL_DEFAULT = 1000;
	    /// <summary>
	    /// Values of this equipment's busy flag in shared memory: 0 means free, 1 means some
	    /// process or thread is working on it.
	    /// </summary>
	    private const int EQUIPMENT_ID_NO_PROC = 0;
	    private const int EQUIPMENT_ID_WAIT_PROC = 1;
        #endregion

		/// <summary>
		/// Latest status snapshot. The status thread replaces the whole object instead of editing
		/// it, so a reader holding an earlier reference keeps a consistent set of fields.
		/// Initialize resets it to an empty StatusInfoData.
		/// </summary>
		public StatusInfoData Data
		{
			set
			{
				_statusInfo = value;
			}
			get
			{
				return _statusInfo;
			}
		}
		#region fields
		
		 /// <summary>
		 /// Set from the constructor's IEquipment; it also supplies the host, credentials, camera
		 /// count, health state and UID fields that the thread reads and writes.
		 /// </summary>
		 private Asr500Component _equipment = null;
		private Thread _sendStatusThread = null;
		/// <summary>
		/// Set by StopStatusCgi; the status thread reads it at the top of each pass, while waiting
		/// for the mutex, and after each check or login attempt.
		/// </summary>
		private bool _threadStopFlag = false;
		
		/// <summary>
		/// Result of the last logon attempt. A failed retry fires a network error event only when
		/// its result differs from this value.
		/// </summary>
		private LogOnResult _logonResult;
		
		// ステータス情報
		private StatusInfoData _statusInfo = null;
		
		/// <summary>
		/// Threshold in ms for the retry-login branch. It is normally RETRY_INTERVAL, but becomes
		/// _firstRetryInterval right after a failed status check so the first retry comes sooner.
		/// </summary>
		private int _retryInterval;
		private int _firstRetryInterval = 0;

		//共有メモリ情報
	    private SharedMemoryName _shareMemName;
		/// <summary>
		/// Stored by the first StartStatusCgi overload and reset to -1 by Initialize.
		/// </summary>
		private int	_areaNo;

	    /// <summary>
	    /// Cross-process lock around every shared-memory read and write. Null means no locking,
	    /// since WaitMutex then returns true and ReleaseMutex does nothing.
	    /// </summary>
	    private Mutex _memMutex = null;

	    // 最後に送信した時間
	    private DateTime _lastSendTime = DateTime.MinValue;

		#endregion

		#region property

		/// <summary>
		/// True only while a status thread exists and has not ended.
		/// </summary>
		public bool IsAlive
		{
			get 
			{
				return (_sendStatusThread != null && _sendStatusThread.IsAlive);
			}
		}
		#endregion

		#region public

		public StatusComponent(IEquipment equipment)
		{
            APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.StatusComponent() Start");
		    // The cast throws InvalidCastException for any IEquipment that is not an
		    // Asr500Component.
		    _equipment = (Asr500Component)equipment;
			// Sets every field to its default and reads the first retry delay from
			// ConstantManager.
			Initialize();
            APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.StatusComponent() End");
		}

	    /// <summary>
	    /// Stores the shared-memory target before the thread starts, because the thread reads these
	    /// fields on its first pass. If a thread is still alive, no second one starts, but the new
	    /// name, area number, mutex and logon result still replace the old ones.
	    /// </summary>
	    public void StartStatusCgi(LogOnResult result, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
	    {
	        APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.StartStatusCgi() Start");
	        _shareMemName = shareMemName;
	        _areaNo = areaNo;
	        _memMutex = memMutex;

	        _threadStopFlag = false;

	        _logonResult = result;

	        if (_sendStatusThread == null || (_sendStatusThread.IsAlive == false))
	        {
	            _sendStatusThread = new Thread(SendStatusThread);
	            // A background thread does not keep the process alive at exit.
	            _sendStatusThread.IsBackground = true;
	            _sendStatusThread.Start();
	        }

	        APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.StartStatusCgi() End");
	    }

	    /// <summary>
	    /// Variant without shared-memory settings. The mutex is set to null so no lock is taken,
	    /// and the shared-memory name keeps its current value, which after construction or
	    /// StopStatusCgi is the Initialize default.
	    /// </summary>
	    public void StartStatusCgi(LogOnResult result)
		{
            APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.StartStatusCgi() Start");
		    _memMutex = null;

			_threadStopFlag = false;
			
			_logonResult = result;

			if (_sendStatusThread == null || (_sendStatusThread.IsAlive == false))
			{
				_sendStatusThread = new Thread(SendStatusThread);
                _sendStatusThread.IsBackground = true;
				_sendStatusThread.Start();
			}

            APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.StartStatusCgi() End");
		}

        /// <summary>
        /// Stops the thread and waits for it. A caller that holds the shared-memory mutex passes it
        /// here so it is released first. The thread's stop steps spin until they acquire the mutex
        /// to clear the busy flag, so Join would otherwise not return.
        /// </summary>
        public void StopStatusCgi(Mutex memMutex = null)
		{
            APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.StopStatusCgi() Start");
			_threadStopFlag = true;

            if (memMutex != null)
            {
                ReleaseMutex(memMutex);
            }

            if (_sendStatusThread != null && (_sendStatusThread.IsAlive))
            {
                APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.StopStatusCgi Join Start");
                // Blocks until the thread leaves its loop; a pass already in progress first
                // finishes its current device connection attempt.
                _sendStatusThread.Join();
                GC.Collect();
                APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.StopStatusCgi Join End");
            }

		    // Resets every field, including Data, the thread reference and the retry delay, so a
		    // later StartStatusCgi begins from defaults with an immediate first pass.
		    Initialize();
            APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.StopStatusCgi() End");
		}
        #endregion

		#region private

		/// <summary>
		/// Setting _lastSendTime to MinValue makes the first pass's elapsed time huge, so that pass
		/// checks status or retries login at once. The first retry delay comes from the
		/// SleepTimeForRetryLogin constant: for example, 15000 is out of range and becomes 1000,
		/// while 0 is kept.
		/// </summary>
		private void Initialize()
		{
            _shareMemName = SharedMemoryName.SHARED_MEMORY_ASSIGNMENT_NEW;
            _areaNo = -1;
            _statusInfo = new StatusInfoData();
			_threadStopFlag = false;
			_logonResult = default(LogOnResult);
			
			_sendStatusThread = null;

            _lastSendTime = DateTime.MinValue;
			
			_retryInterval = RETRY_INTERVAL;
			_firstRetryInterval = 
				ConstantManager.Instance.GetAsInt("SleepTimeForRetryLogin");
			if (_firstRetryInterval < FIRST_RETRY_INTERVAL_MIN ||
				_firstRetryInterval > FIRST_RETRY_INTERVAL_MAX)
			{
                _firstRetryInterval = FIRST_RETRY_INTERVAL_DEFAULT;	// 1000ms	
            }
		}
        
        /// <summary>
        /// Writes this equipment's busy flag, and callers hold _memMutex while calling it. A
        /// failure is logged and then handed to ExceptionManager.
        /// </summary>
        private void EquipmentIDProcWaitFlgSetInfoShare(int state)
        {
            try
            {
                SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(_shareMemName, _equipment.EquipmentId, state);
            }
            catch (Exception ex)
            {
                APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Reads this equipment's busy flag. If ExceptionManager returns without throwing, the
        /// result falls back to EQUIPMENT_ID_NO_PROC.
        /// </summary>
        private int EquipmentIDProcWaitFlgCheckInfoShare()
        {
            int retWaitFlg = EQUIPMENT_ID_NO_PROC;

            try
            {
                retWaitFlg = SharedMemoryComponent.EquipmentIDProcWaitFlgCheckInfoShare(_shareMemName, _equipment.EquipmentId);
            }
            catch (Exception ex)
            {
                APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }

            return retWaitFlg;
        }

        /// <summary>
        /// Writes UID 0 to this equipment's slot, which later passes read as not logged on.
        /// </summary>
        private void UIDClearInfoShare()
        {
            long retUID = 0;

            try
            {
                // 共有メモリに書き込む
                SharedMemoryComponent.EquipmentIDProcPartSet(_shareMemName, _equipment.EquipmentId, retUID);
            }
            catch (Exception ex)
            {
                APLog.Print("Asr500", APLog.LogLevel.TRCE,
                            "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Looks up the UID stored for this equipment. Only a positive value counts as logged on
        /// and is copied into _equipment.UID. Zero or a negative value leaves _equipment.UID
        /// unchanged and returns false.
        /// </summary>
        private bool RecorderLogOnCheckWithInfoShare()
        {
            long retUID = 0;
            bool retResult = false;

            try
            {
                // 共有メモリから検索する
                retUID = SharedMemoryComponent.EquipmentIDSearch(_shareMemName, _equipment.EquipmentId);
                if (retUID > 0)
                {
                    _equipment.UID = retUID;
                    retResult = true;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Asr500", APLog.LogLevel.TRCE,
                            "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }

            return retResult;
        }

        /// <summary>
        /// Callers pass timeout 0, which makes this a single non-blocking attempt. A null mutex
        /// gives true, as there is nothing to wait for; an AbandonedMutexException gives true, as
        /// the mutex is then acquired.
        /// </summary>
        private static bool WaitMutex(Mutex mutex, int timeout)
        {
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne(timeout, false);
                }
                return true;
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.TRCE, ex.ToString());
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null mutex is a no-op, matching how WaitMutex treats a null mutex.
        /// </summary>
        private static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.TRCE, ex.ToString());
            }
        }


        /// <summary>
        /// Writes the current _equipment.UID into this equipment's slot after a successful retry
        /// login.
        /// </summary>
        private void UIDSetToShareMem()
        {
            //文字列を格納読む配列
            byte[] buf = new byte[4];

            try
            {
                // 共有メモリに書き込む
                SharedMemoryComponent.EquipmentIDProcPartSet(_shareMemName, _equipment.EquipmentId, _equipment.UID);
            }
            catch (Exception ex)
            {
                APLog.Print("Asr500", APLog.LogLevel.TRCE, "StatusComponent.UIDSetToShareMem() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        // ステータス取得スレッド
        private void SendStatusThread()
        {
            // Holds the string given to _equipment.Uid after a successful retry login; it is set
            // to "1" when the connection opens.
            string result = null;

            // Set by the failure branches that have already cleared the busy flag, so the end of
            // the pass does not clear it a second time.
            bool isRetryLogOn = false;
            int EquipmentIDWaitFlg;
            StatusInfoData sendStatusInfo;

            APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.SendStatusThread() Start");
            // Each iteration is one pass. Only break, on a stop request or an NG health result,
            // reaches the End log; return exits without it.
            while (true)
            {
                try
                {
                    if (_threadStopFlag)
                    {
                        //スレッド停止要求
                        APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    // No busy flag is held at this point, so an NG health result ends the thread
                    // without touching shared memory.
                    if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                    {
                        // 機器がヘルスチェックOK以外
                        APLog.Print("ASR500", APLog.LogLevel.TRCE,
                            "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;
                    }

                    // 時間計測
                    var span = DateTime.Now - _lastSendTime;

                    isRetryLogOn = false;
                    // Elapsed time is measured before this wait, so time spent waiting counts
                    // toward the STATUS_INTERVAL and retry thresholds. The mutex is tried without
                    // blocking every 50 ms, and a stop request during the wait returns at once.
                    while (true)
                    {
                        if (WaitMutex(_memMutex, 0))
                        {
                            break;
                        }
                        else
                        {
                            if (_threadStopFlag)
                            {
                                //スレッド停止要求
                                APLog.Print("Nd300", APLog.LogLevel.TRCE,
                                    "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                                return;
                            }
                        }
                        Thread.Sleep(SLEEP_INTERVAL);
                    }

                    // 自分が他プロセスに使用されていないか判定
                    EquipmentIDWaitFlg = EquipmentIDProcWaitFlgCheckInfoShare();
                    // Another user holds this equipment, so the pass releases the mutex and tries
                    // again after 50 ms without doing any work.
                    if (EquipmentIDWaitFlg == EQUIPMENT_ID_WAIT_PROC)
                    {
                        ReleaseMutex(_memMutex);
                        Thread.Sleep(SLEEP_INTERVAL);
                        continue;
                    }
                    else
                    {
                        // 他から使用させないフラグを立てる
                        EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_WAIT_PROC);

                        // The busy flag is set and the UID read under one mutex hold. The mutex is
                        // then released before any network call, so the HTTP timeout does not
                        // block other mutex users; the busy flag alone keeps them off this
                        // equipment.
                        bool checkResult = RecorderLogOnCheckWithInfoShare();

                        ReleaseMutex(_memMutex);

                        if (checkResult)
                        {
                            // Logged on: status is checked only if more than STATUS_INTERVAL ms
                            // have passed. Otherwise the pass only clears the busy flag at its
                            // end.
                            if (span.TotalMilliseconds > STATUS_INTERVAL)
                            {
                                APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.SendStatusThread() ステータス取得開始");

                                sendStatusInfo = null;

                                #region ステータス情報初期化
                                // A fresh object is built for each check, so Data never exposes a
                                // half-filled snapshot. StatusResultInfo stays NO_INFO unless the
                                // device connection opens.
                                sendStatusInfo = new StatusInfoData();
                                sendStatusInfo.Alarm = 0;
                                sendStatusInfo.AlarmControl = 0;
                                sendStatusInfo.AlarmMsg = 0;
                                sendStatusInfo.AudioCameraChannel.Clear();
                                sendStatusInfo.Busy = 0;
                                sendStatusInfo.Copy = 0;
                                sendStatusInfo.Delete = 0;
                                sendStatusInfo.EmergencyRecord = 0;
                                sendStatusInfo.Err = 0;
                                sendStatusInfo.ImageData = 0;
                                sendStatusInfo.LiveAudioChannel.Clear();
                                sendStatusInfo.LivePlay = 0;
                                sendStatusInfo.PlayMode = 0;
                                sendStatusInfo.PlaySpeed = 0;
                                sendStatusInfo.RecordChannel.Clear();
                                sendStatusInfo.RecordChannelAll = 0;
                                sendStatusInfo.SDPlayMode = 0;
                                sendStatusInfo.SDRecordButton = 0;
                                sendStatusInfo.StatusResultInfo = StatusResultInfo.NO_INFO;
                                #endregion

                                //M900で必要な情報
                                int result_evApi;

                                #region 情報取得
                                // Open returning 0 counts as the equipment being reachable. In
                                // that case the play and audio fields are copied from
                                // _equipment.Status.Data when it exists, and the result is marked
                                // OK.
                                using (UserEvAPI vCheckEvAPI = new UserEvAPI())
                                {
                                    vCheckEvAPI.IPAddr = _equipment.HostName;
                                    vCheckEvAPI.Port = (ushort)_equipment.HttpPort;
                                    vCheckEvAPI.UserName = _equipment.UserName;
                                    vCheckEvAPI.Password = SecureStringConverter.Decode(_equipment.Password);
                                    vCheckEvAPI.HttpTimeout = 5;        // とりあえず5秒
                                    result_evApi = vCheckEvAPI.Open();
                                    if (result_evApi == 0)
                                    {
                                        vCheckEvAPI.Close();
                                        vCheckEvAPI.Dispose();
                                        System.GC.Collect();
                                        if (_equipment.Status.Data != null)
                                        {
                                            sendStatusInfo.LivePlay = _equipment.Status.Data.LivePlay;
                                            sendStatusInfo.PlayMode = _equipment.Status.Data.PlayMode;
                                            sendStatusInfo.PlaySpeed = _equipment.Status.Data.PlaySpeed;
                                            sendStatusInfo.AudioCameraChannel = _equipment.Status.Data.AudioCameraChannel;
                                            sendStatusInfo.LiveAudioChannel = _equipment.Status.Data.LiveAudioChannel;
                                        }
                                        sendStatusInfo.StatusResultInfo = StatusResultInfo.OK;
                                    }
                                    else
                                    {
                                        // Connection failed: each channel index from 0 to
                                        // MaxCameraCount - 1 gets 0 in both audio maps, for
                                        // example indexes 0 to 3 for a count of 4. Both maps were
                                        // cleared above, so Add meets no existing key.
                                        for (int i = 0; i < _equipment.MaxCameraCount; i++)
                                        {
                                            sendStatusInfo.AudioCameraChannel.Add(i, 0);
                                            sendStatusInfo.LiveAudioChannel.Add(i, 0);
                                        }

                                        vCheckEvAPI.Dispose();
                                        System.GC.Collect();
                                    }
                                }
                                #endregion

                                // Both outcomes restart the STATUS_INTERVAL timer.
                                _lastSendTime = DateTime.Now;

                                // スレッドを停止させる。
                                if (_threadStopFlag)
                                {
                                    // 他から使用されなくする
                                    while (true)
                                    {
                                        // Stop was requested during the check. The busy flag taken
                                        // in this pass is cleared before leaving, and the loop
                                        // waits as long as needed for the mutex.
                                        if (WaitMutex(_memMutex, 0))
                                        {
                                            break;
                                        }
                                        Thread.Sleep(SLEEP_INTERVAL);
                                    }
                                    EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                    ReleaseMutex(_memMutex);

                                    //スレッド停止要求
                                    APLog.Print("ASR500", APLog.LogLevel.TRCE,
                                        "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                                    break;
                                }

                                // 機器がヘルスチェックOK以外
                                if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                                {
                                    // 他から使用されなくする
                                    while (true)
                                    {
                                        if (WaitMutex(_memMutex, 0))
                                        {
                                            break;
                                        }
                                        Thread.Sleep(SLEEP_INTERVAL);
                                    }
                                    EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                    ReleaseMutex(_memMutex);

                                    APLog.Print("ASR500", APLog.LogLevel.TRCE,
                                        "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                                    break;
                                }

                                // StatusResultInfo is set to OK whenever Open returned 0, so this
                                // test follows the connection result.
                                if (result_evApi == 0)
                                {
                                    if (sendStatusInfo.StatusResultInfo == StatusResultInfo.OK)
                                    {
                                        // ステータス更新成功
                                        APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.SendStatusThread() ステータス取得OK");
                                    }
                                    else
                                    {
                                        // ステータス更新失敗
                                        APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.SendStatusThread() ステータス取得NG");

                                        // クリーニング
                                        _equipment.Uid = string.Empty;
                                        while (true)
                                        {
                                            if (WaitMutex(_memMutex, 0))
                                            {
                                                break;
                                            }
                                            Thread.Sleep(SLEEP_INTERVAL);
                                        }
                                        UIDClearInfoShare();
                                        EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                        ReleaseMutex(_memMutex);

                                        // ステータスのみ取得失敗
                                        _logonResult = LogOnResult.RetryStatusError;
                                        _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LOG_FAIL, LogOnResult.RetryStatusError);
                                        // ステータス送信エラー
                                        isRetryLogOn = true;

                                        _retryInterval = _firstRetryInterval;
                                    }
                                }
                                else
                                {
                                    // ステータス更新失敗
                                    APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.SendStatusThread() ステータス取得NG");

                                    // クリーニング
                                    _equipment.Uid = string.Empty;
                                    // Connection failed: the equipment's UID string is emptied and
                                    // its shared-memory UID set to 0. The next pass then treats
                                    // the equipment as logged off and goes to the retry-login
                                    // branch.
                                    while (true)
                                    {
                                        if (WaitMutex(_memMutex, 0))
                                        {
                                            break;
                                        }
                                        Thread.Sleep(SLEEP_INTERVAL);
                                    }
                                    UIDClearInfoShare();
                                    // With isRetryLogOn set, the end of this pass skips the busy
                                    // flag, so it is cleared here under the same mutex hold.
                                    EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                    ReleaseMutex(_memMutex);

                                    // ステータスのみ取得失敗
                                    _logonResult = LogOnResult.RetryStatusError;
                                    // RetryStatusError is now the last result, so a retry that
                                    // fails with the same result fires no second LOG_FAIL event.
                                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LOG_FAIL, LogOnResult.RetryStatusError);
                                    // ステータス送信エラー
                                    isRetryLogOn = true;

                                    // Shortens the wait before the first retry: with the default
                                    // 1000 ms, login is retried about one second after this check
                                    // instead of after RETRY_INTERVAL's 10000 ms.
                                    _retryInterval = _firstRetryInterval;
                                }

                                //ステータスコピー
                                if ((_statusInfo != null) && (sendStatusInfo != null))
                                {
                                    // The snapshot is published on both outcomes, so after a
                                    // failed check Data holds a NO_INFO snapshot with zeroed audio
                                    // channels.
                                    lock (_statusInfo)
                                    {
                                        //ステータスコピー
                                        _statusInfo = sendStatusInfo;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // リトライログイン
                            if (span.TotalMilliseconds > _retryInterval)
                            {
                                // Not logged on, and the retry delay has passed. The delay is
                                // reset to RETRY_INTERVAL first, so later attempts wait 10000 ms
                                // each.
                                APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.SendStatusThread() リトライログイン開始");

                                _retryInterval = RETRY_INTERVAL;

                                // A false result skips the connection attempt and reports
                                // RetryStatusError.
                                bool isIpAddressChange = _equipment.ConvertHostNameToIpAddress();
                                LogOnResult logonResult;

                                if (isIpAddressChange.Equals(true))
                                {
                                    //M900で必要な情報
                                    int result_evApi;

                                    #region ログイン
                                    using (UserEvAPI vCheckEvAPI = new UserEvAPI())
                                    {
                                        vCheckEvAPI.IPAddr = _equipment.HostName;
                                        vCheckEvAPI.Port = (ushort)_equipment.HttpPort;
                                        vCheckEvAPI.UserName = _equipment.UserName;
                                        vCheckEvAPI.Password = SecureStringConverter.Decode(_equipment.Password);
                                        vCheckEvAPI.HttpTimeout = 5;        // とりあえず5秒
                                        result_evApi = vCheckEvAPI.Open();
                                        if (result_evApi == 0)
                                        {
                                            vCheckEvAPI.Close();
                                            vCheckEvAPI.Dispose();
                                            result = "1";
                                            logonResult = LogOnResult.Success;
                                        }
                                        else
                                        {
                                            vCheckEvAPI.Dispose();
                                            logonResult = LogOnResult.FailureStatic;
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.SendStatusThread() ★ホスト名変換失敗");
                                    logonResult = LogOnResult.RetryStatusError;
                                }
                                // Restarts the retry timer after every attempt, whether it
                                // succeeded or failed.
                                _lastSendTime = DateTime.Now;

                                // スレッドを停止させる。
                                if (_threadStopFlag)
                                {
                                    // 他から使用されなくする
                                    while (true)
                                    {
                                        if (WaitMutex(_memMutex, 0))
                                        {
                                            break;
                                        }
                                        Thread.Sleep(SLEEP_INTERVAL);
                                    }
                                    EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                    ReleaseMutex(_memMutex);

                                    //スレッド停止要求
                                    APLog.Print("ASR500", APLog.LogLevel.TRCE,
                                        "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                                    break;
                                }

                                // 機器がヘルスチェックOK以外
                                if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                                {
                                    // 他から使用されなくする
                                    while (true)
                                    {
                                        if (WaitMutex(_memMutex, 0))
                                        {
                                            break;
                                        }
                                        Thread.Sleep(SLEEP_INTERVAL);
                                    }
                                    EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                    ReleaseMutex(_memMutex);

                                    APLog.Print("ASR500", APLog.LogLevel.TRCE,
                                        "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                                    break;
                                }

                                // Webpic_NoLiveAudio is also accepted as success, although this
                                // method only produces Success, FailureStatic or RetryStatusError.
                                if (logonResult == LogOnResult.Success ||
                                    logonResult == LogOnResult.Webpic_NoLiveAudio)
                                {
                                    // リトライログイン成功
                                    APLog.Print("ASR500", APLog.LogLevel.TRCE,
                                                "StatusComponent.SendStatusThread() リトライログインOK");

                                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LOG_SUCCESS, logonResult);

                                    _equipment.Uid = result;

                                    // 共有メモリに書き込む
                                    while (true)
                                    {
                                        if (WaitMutex(_memMutex, 0))
                                        {
                                            break;
                                        }
                                        Thread.Sleep(SLEEP_INTERVAL);
                                    }
                                    // Writes _equipment.UID to shared memory under the mutex. The
                                    // busy flag is then cleared at the end of the pass, because
                                    // isRetryLogOn stays false on this path.
                                    UIDSetToShareMem();
                                    ReleaseMutex(_memMutex);
                                }
                                else
                                {
                                    // リトライログイン失敗
                                    if (logonResult != _logonResult)
                                    {
                                        // 前回の結果と違う
                                        APLog.Print("ASR500", APLog.LogLevel.TRCE,
                                                    "StatusComponent.SendStatusThread() リトライログインNG(前回と違う) LogOnResult:"
                                                    + logonResult);

                                        // Only a changed failure result fires LOG_FAIL. For
                                        // example, a failed status check stores RetryStatusError,
                                        // so a host-name failure after it gives the same result
                                        // and only logs. An Open failure gives FailureStatic and
                                        // fires once, and later repeats of it only log.
                                        _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LOG_FAIL, logonResult);

                                        // The busy flag is cleared right here, so the end-of-pass
                                        // clear is skipped.
                                        isRetryLogOn = true;
                                        while (true)
                                        {
                                            if (WaitMutex(_memMutex, 0))
                                            {
                                                break;
                                            }
                                            Thread.Sleep(SLEEP_INTERVAL);
                                        }
                                        EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                        ReleaseMutex(_memMutex);
                                    }
                                    else
                                    {
                                        // 前回の結果と同じ
                                        APLog.Print("ASR500", APLog.LogLevel.TRCE,
                                                    "StatusComponent.SendStatusThread() リトライログインNG(前回と同じ) LogOnResult:"
                                                    + logonResult);
                                    }
                                }

                                // Saved after the comparison, so the next failed retry is compared
                                // against this attempt.
                                _logonResult = logonResult;
                            }
                        }

                        // 他から使用されなくする
                        if (!isRetryLogOn)
                        {
                            // Clears the busy flag taken at the start of the pass, unless a
                            // failure branch set isRetryLogOn and already cleared it.
                            while (true)
                            {
                                if (WaitMutex(_memMutex, 0))
                                {
                                    break;
                                }
                                Thread.Sleep(SLEEP_INTERVAL);
                            }
                            // 出番指定なし
                            EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                            ReleaseMutex(_memMutex);
                        }
                        // Pause between passes; together with STATUS_INTERVAL, a logged-on
                        // equipment is checked about once a second.
                        Thread.Sleep(SLEEP_INTERVAL);
                    }
                }
                catch (ObjectDisposedException)
                {
                    // The exception is only logged, and the loop carries on with the next pass.
                    APLog.Print("ASR500", APLog.LogLevel.TRCE,
                        "ObjectDisposedException：インスタンスは既に破棄されています。");
                }
                catch (Exception ex)
                {
                    APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());

                    try
                    {

                        // Releases the mutex in case the failure happened while it was held. An
                        // ObjectDisposedException here ends the thread; otherwise the exception
                        // goes to ExceptionManager, and the loop continues if that call returns.
                        ReleaseMutex(_memMutex);
                    }
                    catch (ObjectDisposedException)
                    {
                        APLog.Print("ASR500", APLog.LogLevel.TRCE,
                            "ObjectDisposedException：インスタンスは既に破棄されています。");
                        return;
                    }

                    // 例外をスローする
                    ExceptionManager.Instance.ThrowException(ex);
                }
            }
            // Reached only through a break.
            APLog.Print("ASR500", APLog.LogLevel.TRCE, "StatusComponent.SendStatusThread() End");
        }

	    #endregion
	    /// <summary>
	    /// Aborts the thread instead of following the stop-and-join path of StopStatusCgi, and does
	    /// not reset state through Initialize.
	    /// </summary>
	    public void Dispose()
        {
            Dispose(true);
            // デストラクタの呼び出しを抑制するように指示
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // 多重コール防止
            if (disposing && _sendStatusThread != null)
            {
                // Setting the field to null makes a second Dispose call do nothing.
                _sendStatusThread.Abort();
                _sendStatusThread = null;
            }
        }

    }
}
