/*
 * Keeps a session with one Nd400 recorder alive from a background thread: while the recorder's UID
 * is usable it polls status over HTTP about once per second, and while it is not it retries the
 * logon. StartStatusCgi stores the logon result and the shared-memory context and starts the
 * thread, and StopStatusCgi sets the stop flag, joins the thread and resets every field through
 * Initialize. Each pass takes the shared mutex, checks and sets a per-equipment wait flag in
 * shared memory, reads the UID, and releases the mutex before any network call. Status failures
 * clear the UID and raise a NotLogOn network event, and a successful retry raises a LogOn event
 * and publishes the new UID. Exceptions in a pass are logged, the mutex is released, and the
 * exception goes to ExceptionManager.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// StatusComponent のクラスの実装です。
	/// </summary>
	public class StatusComponent : System.IDisposable
	{
		/// <summary>
		/// Sleep時間
		/// </summary>
		private const int SLEEP_INTERVAL = 50;
		
		/// <summary>
		/// ステータス監視動作インターバル
		/// </summary>
		private const int STATUS_INTERVAL = 1000;

		/// <summary>
		/// リトライ動作インターバル
		/// </summary>
		private const int RETRY_INTERVAL = 10000;

		/// <summary>
		/// 初回リトライ動作インターバル最小値
		/// </summary>
		private const int FIRST_RETRY_INTERVAL_MIN = 0;

		/// <summary>
		/// 初回リトライ動作インターバル最大値
		/// </summary>
		private const int FIRST_RETRY_INTERVAL_MAX = 10000;

		/// <summary>
		/// 初回リトライ動作インターバルデフォルト値
		/// </summary>
		private const int FIRST_RETRY_INTERVAL_DEFAULT = 1000;

		/// <summary>
		/// 登録装置ID(=0：アプリ起動直後)
		/// </summary>
		private const int EQUIPMENT_ID_NO_PROC = 0;

		/// <summary>
		/// 登録装置ID(=1：データ採取終了後のプロセス(NetSvrServer.exe、JobThread.exe)に対する終了待ち状態)
		/// </summary>
		private const int EQUIPMENT_ID_WAIT_PROC = 1;

		/// <summary>
		/// 装置インスタンス
		/// </summary>
		private Nd400Component _equipment;

		/// <summary>
		/// ステータス監視スレッド
		/// </summary>
		private Thread _sendStatusThread;

		/// <summary>
		/// スレッドの終了フラグ
		/// </summary>
		/// <remarks>
		/// trueを設定するとキレイに終了する
		/// </remarks>
		private bool _threadStopFlag;

		/// <summary>
		/// ログオン結果
		/// </summary>
		private LogOnResult _logonResult;

		/// <summary>
		/// ステータス情報データ
		/// </summary>
		private StatusInfoData _statusInfo;

		/// <summary>
		/// リトライログイン動作のインターバル
		/// </summary>
		private int _retryInterval;

		/// <summary>
		/// 初回のリトライログイン動作のインターバル
		/// </summary>
		private int _firstRetryInterval;

        /// <summary>
        /// 共有メモリ名
        /// </summary>
        private SharedMemoryName _shareMemName;

        /// <summary>
        /// 記憶域領域番号
        /// </summary>
        /// <remarks>
        /// =-1 記憶域が有効である旨の通知がNetSvrServer.exeから未達であることを表す
        /// =0～7 記憶域区画番号
        /// </remarks>
        private int _areaNo;

		/// <summary>
		/// 共有メモリ用ミューテックス
		/// </summary>
		private Mutex _memMutex;

		#region プロパティ
		/// <summary>
		/// ステータス情報データ
		/// </summary>
		public StatusInfoData Data
		{
			get
			{
				// The polling thread replaces this reference after each status request, so a
				// caller gets the latest snapshot, which is null when the last request returned
				// nothing.
				return _statusInfo;
			}
			set
			{
				_statusInfo = value;
			}
		}
		/// <summary>
		/// ステータス処理中プロパティ
		/// ステータス処理中のときにTrueを返すようにしています。
		/// </summary>
		public bool IsAlive
		{
			get
			{
				// After the thread leaves its loop on a stop request or an NG health check, this
				// returns false even though the thread reference is still set.
				if (_sendStatusThread != null && _sendStatusThread.IsAlive)
				{
					return true;
				}

				return false;
			}
		}
		#endregion

		/// <summary>
		/// 最終送信日時
		/// </summary>
		private DateTime _lastSendTime = DateTime.MinValue;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">装置インスタンス</param>
		public StatusComponent(IEquipment equipment)
		{
			APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.StatusComponent() Start");
			// The cast throws if the equipment is not an Nd400Component, so nothing else in this
			// class checks the type.
			_equipment = (Nd400Component)equipment;
			// Defaults are set here, before any thread exists, so StartStatusCgi can be called
			// right after construction.
			Initialize();
			APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.StatusComponent() End");
		}

		/// <summary>
		/// RetryLoginからログインに成功した場合に起動するメソッド
		/// </summary>
		public void StartStatusCgi(LogOnResult result, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
		{
			APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.StartStatusCgi() Start LogOnResult:" + result.ToString());

            // These are assigned before the thread starts, so its first pass sees them; if a
            // thread is already running it picks them up on its next pass.
            _shareMemName = shareMemName;
            _areaNo = areaNo;
			_memMutex = memMutex;

            // リセット
			_threadStopFlag = false;

            // ログオン結果保持
			_logonResult = result;

            // スレッドのステータスが不定だったら起動
			if (_sendStatusThread == null || !_sendStatusThread.IsAlive)
			{
                // A second call while the thread runs only refreshes the stored values and clears
                // the stop flag; no second thread is created.
                _sendStatusThread = new System.Threading.Thread(SendStatusThread);
                // As a background thread it does not keep the process alive at shutdown.
                _sendStatusThread.IsBackground = true;
                _sendStatusThread.Start();
 			}

			APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.StartStatusCgi() End");
		}

        /// <summary>
        /// Overload for use without a shared-memory context passed in by the caller.
        /// </summary>
        public void StartStatusCgi(LogOnResult result)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.StartStatusCgi() Start LogOnResult:" + result.ToString());
			
            // This overload clears the mutex but keeps whatever shared-memory name and area number
            // are already set. WaitMutex returns true for a null mutex (nothing to wait for).
            _memMutex = null;

            // リセット
            _threadStopFlag = false;

            // ログオン結果保持
            _logonResult = result;

            // スレッドのステータスが不定だったら起動
            if (_sendStatusThread == null || !_sendStatusThread.IsAlive)
            {
                _sendStatusThread = new System.Threading.Thread(SendStatusThread);
                _sendStatusThread.IsBackground = true;
                _sendStatusThread.Start();
            }

            APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.StartStatusCgi() End");
        }

		/// <summary>
		/// メディアコンバータからのログアウト成功した場合に起動するメソッド
		/// </summary>
		public void StopStatusCgi()
		{
			APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.StopStatusCgi() Start");

			// 終了要求
			_threadStopFlag = true;

			// スレッドを止める
			if (_sendStatusThread != null && _sendStatusThread.IsAlive)
			{
				APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.StopStatusCgi Join Start");
				// Join has no timeout, so this call blocks for as long as any status or logon
				// request in progress takes.
				_sendStatusThread.Join();
				APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.StopStatusCgi Join End");
			}
			
			//停止後、ステータス初期化
			Initialize();
			APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.StopStatusCgi() End");
		}

		/// <summary>
		/// 独自の初期化処理
		/// １．共有メモリ名：空白
		/// ２．記憶域領域番号：-1
		/// 
		/// ３．ステータス情報初期化：ステータス情報データ初期化（新しくStatusInfoDataオブジェクトを作る）
		/// ４．スレッド停止フラグ：False
		/// ５．ログオン結果：ログオン結果なしの値が入る（未初期化値）
		/// ６．スレッド：Null
		/// ７．最終送信時刻：最も過去（MinValue）
		/// ８．リトライインターバル＝リトライログイン動作のインターバル＝10000msec
		/// ９．初回リトライログイン動作のインターバル：全装置共通マネージャから
		///   取得する
		/// </summary>
		private void Initialize()
		{
			_shareMemName = 0;	// 空白
			_areaNo = -1;	// 未初期化の値
			this._statusInfo = new StatusInfoData();
			_threadStopFlag = false;
			_logonResult = LogOnResult.Uninitialized; //未初期化の値
			this._sendStatusThread = null;
			_lastSendTime = DateTime.MinValue; // 最も過去
			_retryInterval = RETRY_INTERVAL;
			// Example: a configured value of 15000 or -5 is replaced by 1000, while 0 is kept and
			// lets the retry run on the first pass after a failed status poll.
			_firstRetryInterval = ConstantManager.Instance.GetAsInt("SleepTimeForRetryLogin");
			if (_firstRetryInterval < FIRST_RETRY_INTERVAL_MIN ||
				_firstRetryInterval > FIRST_RETRY_INTERVAL_MAX)
			{
				// 異常値のとき初期値設定
				_firstRetryInterval = FIRST_RETRY_INTERVAL_DEFAULT;
			}
		}

        /// <summary>
        /// 登録装置IDプロセス待ちフラグセットインフォシェア
        /// </summary>
        /// <param name="state">待ちフラグの値 = 0 : Not Wait or 待ち中 OFF 1 : Wait or 待ち中 ON</param>
        private void EquipmentIDProcWaitFlgSetInfoShare(int state)
        {
            try
            {
				// Exceptions are logged and passed to ExceptionManager.Instance.ThrowException, so
				// the caller in the thread loop sees whatever that method does with them.
				SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(_shareMemName, _equipment.EquipmentId, state);
			}
            catch (Exception ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
		}

		/// <summary>
		/// 登録装置IDプロセス待ちフラグチェックインフォシェア
		/// </summary>
		private int EquipmentIDProcWaitFlgCheckInfoShare()
		{
			// Stays 0 only if the shared-memory call throws and ThrowException returns; 0 is then
			// read as "not waiting".
			int retInt = 0;
            try
            {
				retInt = SharedMemoryComponent.EquipmentIDProcWaitFlgCheckInfoShare(_shareMemName, _equipment.EquipmentId);
			}
            catch (Exception ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.EquipmentIDProcWaitFlgCheckInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
            return retInt;
		}

		/// <summary>
		/// 装置IDUIDクリアインフォシェア
		/// </summary>
		private void UIDClearInfoShare()
		{
			int val = 0;
			try
			{
				// Writes 0 into the same per-equipment slot that UIDSetToShareMem fills, and
				// RecorderLogOnCheckWithInfoShare treats 0 as no usable UID.
				SharedMemoryComponent.EquipmentIDProcPartSet(_shareMemName, _equipment.EquipmentId, val);
			}
			catch (Exception ex)
			{
				APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
				ExceptionManager.Instance.ThrowException(ex);
			}
		}

		/// <summary>
		/// 対象レコーダ機種ログオン済みチェックインフォシェア
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// 存在すればインフォシェアにUIDが保存されているのでオブジェクトに格納する
		/// </remarks>
		private bool RecorderLogOnCheckWithInfoShare()
		{
			long val = 0;
			bool usable = false;
			try
			{
				// With no shared memory (the one-argument start) the session is the recorder's own.
				val = (_shareMemName == SharedMemoryName.Undefined) ? _equipment.UID : SharedMemoryComponent.EquipmentIDSearch(_shareMemName, _equipment.EquipmentId);

				// -1：対象レコーダ機種ログオン無
				// 0：プロセス使用許可無
				// 0以外かつ-1以外：UID情報
				if (val > 0)
				{
					// UIDを取得したとき
					_equipment.UID = val;
					// Example: a search result of 12345 is copied into UID and gives true; -1 or 0
					// gives false and leaves UID as it was.
					usable = true;
				}
			}
			catch (Exception ex)
			{
				APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
				ExceptionManager.Instance.ThrowException(ex);
			}
			return usable;
		}

		/// <summary>
		/// ミューテックス待ち
		/// </summary>
		/// <param name="mutex">ミューテックスハンドル</param>
		/// <param name="timeout">タイムアウト</param>
		/// <returns>true:ミューテックス取得 false:ミューテックス取得不可</returns>
		private static bool WaitMutex(Mutex mutex, int timeout)
		{
            try
            {
				if (mutex != null)
				{
					// Every caller in this class passes a timeout of 0, so this is a non-blocking
					// attempt and the callers poll it every SLEEP_INTERVAL.
					return mutex.WaitOne(timeout, false);
				}
			}
            catch (AbandonedMutexException ex)
            {
                // When another holder died while owning the mutex, WaitOne throws here, and .NET
                // hands ownership to this thread, so this returns true.
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Debug, ex.ToString());
                return true;
			}
			return mutex == null;
		}

		/// <summary>
		/// ミューテックス解放
		/// </summary>
		/// <param name="mutex">ミューテックスハンドル</param>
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
		/// 共有メモリ内に情報をセット
		/// </summary>
		private bool UIDSetToShareMem()
		{
            bool usable = false;
			
			try
            {
                // Publishes the UID obtained by a successful retry logon under this equipment id.
                SharedMemoryComponent.EquipmentIDProcPartSet(_shareMemName, _equipment.EquipmentId, _equipment.UID);
            }
            catch (Exception ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.UIDSetToShareMem() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
			}
			return usable;
		}
		
		/// <summary>
		///  ステータス監視スレッド本体。
		///  ログオン済みの場合はステータスを取得し、
		///  ログオフ中の場合はリトライログインを行う。
		/// </summary>
		private void SendStatusThread()
		{
			// 取得したUID
			string uid = null;
			// Set when a pass ends in a logged-out state; the pass then skips the final reset of
			// the wait flag, so the flag stays 1 and later passes stop at the flag check until it
			// is no longer 1 or a stop is requested.
			bool interruptFlag = false;

			APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() Start");

			// 例外以外の停止要求があるまで各条件式の獲得監視を行う
			while (true)
			{
				// Each pass has its own try, so an exception ends only that pass and the loop goes
				// on unless the catch returns or ThrowException throws.
				try
				{
					//---------------------------------------------------------------------
					// 停止条件チェック
					//---------------------------------------------------------------------
					// 停止条件をチェックして比較する
					// 停止条件がOKであれば、そのままスレッド終了
					if (_threadStopFlag == true)
					{
						APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
						// 無限ループから抜けて終了する
						break;
					}

					// ヘルスチェック結果がNGのときスレッド終了処理
					if (this._equipment.HealthCheckResult == HealthCheckStatus.NG)
					{
						// An NG health check at the top of a pass ends the thread without touching
						// shared memory, since no mutex is held yet.
						APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
						// 無限ループから抜けて終了する
						break;
					}

					// Taken before the mutex wait, so time spent waiting does not count. With
					// _lastSendTime at MinValue after Initialize, the first pass finds a huge
					// elapsed time and polls or retries at once.
					TimeSpan elapsedTime = DateTime.Now - _lastSendTime;

					// リトライログインインターバルが未経過の場合でもミューテックス解放のために
					// フラグを初期化しておく
					interruptFlag = false;

					// ミューテックス待ち
					// その他で取っている可能性あり
					while (true)
					{
						// The flag check and the set to 1 that follow happen under this one hold
						// of the mutex, so two holders cannot both see 0 and both mark the
						// equipment busy.
						if (WaitMutex(_memMutex, 0))
						{
							// ミューテックス取得時はループ脱出
							break;
						}
						if (_threadStopFlag == true)
						{
							APLog.Print("Nd300", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
							// Returns rather than breaks: the End log line is not written and the
							// wait flag is not reset.
							return;
						}
						// 待つ必要があるのでスリープ
						Thread.Sleep(SLEEP_INTERVAL);
					}

					// 既ログオン済みかどうかチェック
					if (EquipmentIDProcWaitFlgCheckInfoShare() == EQUIPMENT_ID_WAIT_PROC)
					{
						// 終末処理が残っている状態
						// ミューテックス解放
						ReleaseMutex(_memMutex);

						// 待つ必要があるのでスリープ
						Thread.Sleep(SLEEP_INTERVAL);
						// Flag 1 marks the equipment busy, so the pass gives the mutex back,
						// sleeps 50 ms and starts over without setting the flag or touching the
						// recorder.
						continue;
					}
					
					// 対象レコーダ機種使用フラグ1セット
					EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_WAIT_PROC);

					// 対象レコーダ機種ログオン済みチェックインフォシェア
					bool UIDObtain = RecorderLogOnCheckWithInfoShare();

					// ミューテックス解放
					ReleaseMutex(_memMutex);

					// 録画機様のログアウトログインがある為、ログイン済みかのチェックを行う。
					if (UIDObtain == true)
					{
						// ログオン済み
						// ステータス監視インターバル経過時はステータスの収集を行う
						if (elapsedTime.TotalMilliseconds > STATUS_INTERVAL)
						{
							// Runs only when the UID is usable and more than 1000 ms have passed;
							// at 400 ms the pass skips this and just resets the flag to 0.
							APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ステータス取得開始");

							// Built anew for each poll from the equipment's current host, port,
							// proxy and SSL settings.
							HttpConnection connection = new HttpConnection(_equipment.HostName,
								_equipment.HttpPort,
								_equipment.ProxyName,
								_equipment.ProxyPort,
								_equipment.ProxySetting,
								_equipment.SslFlag,
								false);

							// 装置に対するステータス取得要求
							StatusInfoData statusInfo = StatusCgiSender.SendStatusCgi(_equipment.Uid, connection);

							// 処理時刻の記録
							_lastSendTime = DateTime.Now;

							// 以下処理に時間がかかる場合があるため
							if (_threadStopFlag == true)
							{
								// ミューテックス待ち
								// その他で取っている可能性あり
								while (true)
								{
									// The mutex was released before the HTTP request, so it is
									// taken again to reset the flag to 0. Unlike the wait at the
									// top of the pass, this one has no stop check and keeps
									// polling until the mutex is free.
									if (WaitMutex(_memMutex, 0))
									{
										// ミューテックス取得時はループ脱出
										break;
									}
									// 待つ必要があるのでスリープ
									Thread.Sleep(SLEEP_INTERVAL);
								}
								
								// 対象レコーダ機種使用フラグ0セット
								EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);

								// ミューテックス解放
								ReleaseMutex(_memMutex);

								APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
								// The status just received is dropped; _statusInfo keeps its
								// previous value.
								break;
							}
							
							// ヘルスチェック結果がNGのときスレッド終了処理
							if (this._equipment.HealthCheckResult == HealthCheckStatus.NG)
							{
								// ミューテックス待ち
								// その他で取っている可能性あり
								while (true)
								{
									// Same exit as the stop request above, for a health check that
									// turned NG during the request.
									if (WaitMutex(_memMutex, 0))
									{
										// ミューテックス取得時はループ脱出
										break;
									}
									// 待つ必要があるのでスリープ
									Thread.Sleep(SLEEP_INTERVAL);
								}
								
								// 対象レコーダ機種使用フラグ0セット
								EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);

								// ミューテックス解放
								ReleaseMutex(_memMutex);

								APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
								break;
							}

							// A null result and a non-OK result are handled the same way below.
							if (statusInfo != null)
							{
								// 取得成功
								if (statusInfo.StatusResultInfo == StatusResultInfo.OK)
								{
									APLog.Print("Nd400",
										APLog.LogLevel.Debug, 
										"StatusComponent.SendStatusThread() ステータス取得OK");
								}
								// 取得失敗
								else
								{
									APLog.Print("Nd400", 
										APLog.LogLevel.Debug, 
										"StatusComponent.SendStatusThread() ステータス取得NG");
									// Once a pass gets past the wait-flag check, the 0 written by
									// UIDClearInfoShare makes RecorderLogOnCheckWithInfoShare
									// return false, so that pass takes the retry branch.
									_equipment.Uid = String.Empty;
									
									// ミューテックス待ち
									// その他で取っている可能性あり
									while (true)
									{
										// The mutex is needed again because it was released before
										// the HTTP request.
										if (WaitMutex(_memMutex, 0))
										{
											// ミューテックス取得時はループ脱出
											break;
										}
										// 待つ必要があるのでスリープ
										Thread.Sleep(SLEEP_INTERVAL);
									}
									// インフォシェア内の装置IDのUID値クリア
									UIDClearInfoShare();

									// ミューテックス解放
									ReleaseMutex(_memMutex);
									
                                    // ログオン結果変数を編集
	                                _logonResult = LogOnResult.NotGetStatusResponse;

									//------------------------------------
									// ●取得失敗場合は装置がログアウトしていると判定して
									//   NLMへのステータス取得失敗通知を行う
									//------------------------------------
									_equipment.FireNetworkErrorEvent(
										NetworkErrorStatus.NotLogOn, LogOnResult.NotGetStatusResponse);

									// リトライログインから行うためtrueに設定
									interruptFlag = true;

									// ステータス取得失敗したので、リトライを初回の時間にしておく
									_retryInterval = _firstRetryInterval;
								}
							}
							else
							{
								// 取得失敗
								APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ステータス取得NG");
								// Example: with SleepTimeForRetryLogin at 1000, _lastSendTime was
								// just set, so a retry starts on the first pass more than 1000 ms
								// later; that retry sets _retryInterval back to 10000.
								_equipment.Uid = String.Empty;
								
								// ミューテックス待ち
								// その他で取っている可能性あり
								while (true)
								{
									if (WaitMutex(_memMutex, 0))
									{
										// ミューテックス取得時はループ脱出
										break;
									}
									// 待つ必要があるのでスリープ
									Thread.Sleep(SLEEP_INTERVAL);
								}
								// インフォシェア内の装置IDのUID値クリア
								UIDClearInfoShare();

								// ミューテックス解放
								ReleaseMutex(_memMutex);
								
								// ログオン結果変数を編集
								_logonResult = LogOnResult.NotGetStatusResponse;

								//------------------------------------
								// ●取得失敗場合は装置がログアウトしていると判定して
								//   NLMへのステータス取得失敗通知を行う
								//------------------------------------
								_equipment.FireNetworkErrorEvent(
									NetworkErrorStatus.NotLogOn, LogOnResult.NotGetStatusResponse);
									
								// リトライログインから行うためtrueに設定
								interruptFlag = true;

								// ステータス取得失敗したので、リトライを初回の時間にしておく
								_retryInterval = _firstRetryInterval;
							}

							// StatusInfoDataにstatusInfoオブジェクトを格納する
							// 排他制御：NLMとアクセスしているときにステータス情報の変更が入らない様にする
							lock (_statusInfo)
							{
								// The field is replaced, not filled in place, so readers of Data
								// get the new object, or null after a null result.
								_statusInfo = statusInfo;
							}
						}
					}
					else
					{
						// ログオフ中
						// リトライインターバル経過時はログインをやり直す
						if (elapsedTime.TotalMilliseconds > _retryInterval)
						{
							// Reached when no usable UID was found and more than _retryInterval ms
							// have passed since the last poll or retry.
							APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() リトライログイン開始");

							// １度できたら時間空けて行うのでRETRY_INTERVALに固定
							_retryInterval = RETRY_INTERVAL;

							//装置名にIPアドレスの情報しか持たず、DNSから名前検索できない場合は
							//プレフィックスを取得できないのでDNSから名前検索をする
							//IPアドレスが採択された状態にしておく（プレフィックス有りならTrueで帰ってくる）
							bool resultAddress = _equipment.ConvertHostNameToIpAddress();
							// uid is declared outside the loop and is filled only through the ref
							// argument of AcquireRecorderUId.
							LogOnResult result;
							
							// 何らかの都合でリトライログインができない状態の場合 = ホスト名変換失敗
							if (resultAddress.Equals(true))
							{
								result = RecorderLogOnCgiSender.AcquireRecorderUId(_equipment.HostName,
									_equipment.HttpPort, _equipment.UserName, _equipment.Password,
									_equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, 
									_equipment.SslFlag, ref uid);
							}
							else
							{
								APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ★ホスト名変換失敗");
								// A failed host-name conversion counts as NotGetStatusResponse
								// without contacting the recorder.
								result = LogOnResult.NotGetStatusResponse;
							}
							
							// 時間差ありでleftとrightで計算した経過時間が正しくない可能性もあるので
							// 時間をセットし直す
							_lastSendTime = DateTime.Now;

							// On a stop request after the attempt, even a successful logon is
							// dropped: no LogOn event and no UID in shared memory.
							if (_threadStopFlag == true)
							{
								// ミューテックス待ち
								// その他で取っている可能性あり
								while (true)
								{
									if (WaitMutex(_memMutex, 0))
									{
										// ミューテックス取得時はループ脱出
										break;
									}
									// 待つ必要があるのでスリープ
									Thread.Sleep(SLEEP_INTERVAL);
								}
								
								// 対象レコーダ機種使用フラグ0セット
								EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);

								// ミューテックス解放
								ReleaseMutex(_memMutex);
								
								APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
								break;
							}
							
							// ヘルスチェック結果がNGのときスレッド終了処理
							if (this._equipment.HealthCheckResult == HealthCheckStatus.NG)
							{
								// ミューテックス待ち
								// その他で取っている可能性あり
								while (true)
								{
									if (WaitMutex(_memMutex, 0))
									{
										// ミューテックス取得時はループ脱出
										break;
									}
									// 待つ必要があるのでスリープ
									Thread.Sleep(SLEEP_INTERVAL);
								}
								
								// 対象レコーダ機種使用フラグ0セット
								EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);

								// ミューテックス解放
								ReleaseMutex(_memMutex);
								
								APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
								break;
							}

							// ログイン成功のとき
							if (result == LogOnResult.Success ||
								result == LogOnResult.ProxyAccept)
							{
								// リトライログイン成功ならばログアウト中にログイン
								APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() リトライログインOK");
								// The LogOn event is raised before the UID is stored and
								// published.
								_equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOn, result);

								_equipment.Uid = uid;

								// ミューテックス待ち
								// その他で取っている可能性あり
								while (true)
								{
									// interruptFlag stays false on this path, so the pass later
									// resets the wait flag to 0 as well.
									if (WaitMutex(_memMutex, 0))
									{
										// ミューテックス取得時はループ脱出
										break;
									}
									// 待つ必要があるのでスリープ
									Thread.Sleep(SLEEP_INTERVAL);
								}
								// 装置IDに対して使用許可を与えた情報をインフォシェアにいれて通知する
								UIDSetToShareMem();

								// ミューテックス解放
								ReleaseMutex(_memMutex);
							}
							else
							{
								// 前回と状態が違うとき、NLMへ通知を行う
								if (result != _logonResult)
								{
									// Example: after a status failure _logonResult is
									// NotGetStatusResponse; if the next retry also fails host-name
									// conversion, the results match, no event is raised and the
									// flag is reset to 0, whereas any other failure raises
									// NotLogOn and leaves the flag at 1.
									APLog.Print("Nd400",
										APLog.LogLevel.Debug,
										"StatusComponent.SendStatusThread() リトライログインNG(前回と違う) LogOnResult:" + result.ToString());
									// リトライログイン失敗で待つインターバル時間は変更しない

									_equipment.FireNetworkErrorEvent(
										NetworkErrorStatus.NotLogOn,
										result);

									// リトライログインから行うためtrueに設定
									interruptFlag = true;
								}
								else
								{
									APLog.Print("Nd400",
										APLog.LogLevel.Debug,
										"StatusComponent.SendStatusThread() リトライログインNG(前回と同じ) LogOnResult:" + result.ToString());
								}
							}

							// ログオン結果を保存しておく
							_logonResult = result;
						}
					}
					// ログアウト判定されていない場合は使用フラグを0に戻す
					if (!interruptFlag)
					{
						// ミューテックス待ち
						while (true)
						{
							// Also reached by passes where neither branch ran because its interval
							// had not passed yet.
							if (WaitMutex(_memMutex, 0))
							{
								// ミューテックス取得時はループ脱出
								break;
							}
							// 待つ必要があるのでスリープ
							Thread.Sleep(SLEEP_INTERVAL);
						}

						// 対象レコーダ機種使用フラグ0セット
						EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);

						// ミューテックス解放
						ReleaseMutex(_memMutex);
					}

					// 待つ
					Thread.Sleep(SLEEP_INTERVAL);
				}
				catch (ObjectDisposedException)
				{
					// The pass ends without releasing the mutex or sleeping, and the loop starts
					// its next pass at once.
					APLog.Print("Nd400", APLog.LogLevel.Debug, "ObjectDisposedException：インスタンスは既に破棄されています。");
				}
				catch (Exception ex)
				{
					APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
					// 独自排他制御が可能な状態にしておきたい
					try
					{
						// Frees the mutex in case the exception hit while it was held.
						ReleaseMutex(_memMutex);
					}
					catch (ObjectDisposedException)
					{
						APLog.Print("Nd400", APLog.LogLevel.Debug,
									"ObjectDisposedException：インスタンスは既に破棄されています。");
						// A disposed mutex ends the thread here, skipping ThrowException and the
						// End log line.
						return;
					}
					// If ThrowException returns, the loop starts its next pass at once.
					ExceptionManager.Instance.ThrowException(ex);
				}
			}
			// Reached only through a break out of the loop, not through the return paths.
			APLog.Print("Nd400", APLog.LogLevel.Debug, "StatusComponent.SendStatusThread() End");
		}
		
		/// <summary>
		/// Dispose メソッドの実装です。
		/// </summary>
		public void Dispose()
		{
			// Unlike StopStatusCgi, this does not set the stop flag, join the thread, reset the
			// shared flag or call Initialize.
			this.Dispose(true);
			// このインスタンスのファイナライザは呼び出しません。
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// With false nothing is released; no finalizer is declared in this class.
			if (disposing == true)
			{
				if (this._sendStatusThread != null)
				{
					// The abort is raised inside the running pass and is caught by the loop's
					// general catch.
					this._sendStatusThread.Abort();
					this._sendStatusThread = null;
				}
			}
		}
	}
}
