/*
 * Retries a camera's logon on a background thread. The loop polls every 50 ms and attempts a logon
 * at most once per 30 s, through LogOnCgiSender with the retry CGI names. The loop ends on a stop
 * request, a health check of Ng, a non-negative UID already on the equipment, or a successful
 * attempt. Success stores the new LogOnInfo and fires a recovery event. A failure is stored and
 * reported only when it differs from the previous result, and the first baseline is the result
 * passed to StartLogOnRetry. StopLogOnRetry joins the thread and resets all state.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
	/// <summary>
	/// CameraStatusComponentのリトライログイン用クラス。
	/// </summary>
	public class LogOnRetry : IDisposable
	{
		#region -- constants -----------------------------------------------------------------------
		/// <summary> スリープしている時間 </summary>
		const int SLEEP_INTERVAL = 50;
		/// <summary> リトライ間隔 </summary>
		const int RETRY_INTERVAL = 30000;
		#endregion

		#region -- field ---------------------------------------------------------------------------
		/// <summary> CameraStatus </summary>
		private FixedCameraComponent _equipment;
		/// <summary> リトライ用のスレッド </summary>
		Thread _retryThread;
		/// <summary> リトライを停止するかどうか </summary>
		private bool _threadStopFlag;
		/// <summary> 最終リトライログイン時刻 </summary>
		private DateTime _lastSendTime = DateTime.MinValue;

		/// <summary> 前回のログイン結果 </summary>
		private LogOnResult _logonResult;
		#endregion

		#region -- constructor ---------------------------------------------------------------------
		/// <summary>
		/// CameraStatusComponentLogOnRertyクラスのコンストラクタ
		/// </summary>
		/// <param name="equipment">機器情報</param>
		public LogOnRetry(IEquipment equipment)
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.LogOnRetry() Start");
			this._equipment = (FixedCameraComponent)equipment;
			// Starts with no thread, no stop request, NoOperation as the previous result and no
			// previous send time.
			Initialize();
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.LogOnRetry() End");
		}
		#endregion

		#region -- methods -------------------------------------------------------------------------
        /// <summary>
        /// リトライログインを開始します。
        /// </summary>
        /// <param name="result">前回のタッチログイン結果</param>
        public void StartLogOnRetry(LogOnResult result)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.StartLogOnRetry() Start ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());

            // The flag is cleared before the alive check. If a thread is still running, it
            // continues and only picks up the new baseline result, so a second start never creates
            // a second thread.
            this._threadStopFlag = false;
            this._logonResult = result;

            if (null == _retryThread || false == _retryThread.IsAlive)
            {
                // thread生成
                this._retryThread = new Thread(new ThreadStart(SendStatusThread));
                this._retryThread.IsBackground = true;
                this._retryThread.Start();
            }

            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.StartLogOnRetry() End ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());
        }

        /// <summary>
        /// リトライログイン を停止します。
        /// </summary>
        public void StopLogOnRetry()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.StopLogOnRetry() Start ip=" + _equipment.HostName);

            // The thread sees the flag at its next check, which is within one 50 ms sleep or after
            // the current SendCgi returns. The Join below has no timeout, so the caller can block
            // for the length of a whole logon request.
            this._threadStopFlag = true;

            if (null != _retryThread && true == _retryThread.IsAlive)
            {
                // スレッドの終了を待つ
                APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.StopLogOnRetry() Join Start");
                this._retryThread.Join();
                APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.StopLogOnRetry() Join End");
            }
            // Resetting after the join clears _lastSendTime, so the next StartLogOnRetry attempts
            // a logon on its first pass instead of waiting 30 s.
            Initialize();

            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.StopLogOnRetry() End ip=" + _equipment.HostName);
        }

		/// <summary>
		/// クラス変数を初期化します。
		/// </summary>
		private void Initialize()
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.Initialize()");

			this._threadStopFlag = false;
			this._logonResult = LogOnResult.NoOperation;
			this._retryThread = null;
			// MinValue makes the elapsed time since the last send enormous, so the first loop pass
			// always passes the 30 s test.
			this._lastSendTime = DateTime.MinValue;
		}

		/// <summary>
		/// リトライ用スレッド
		/// </summary>
		private void SendStatusThread()
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() Start ip=" + _equipment.HostName);

			while (true)
			{
				try
				{
					// 停止要求あったら終了
					if (this._threadStopFlag)
					{
						APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
						break;
					}

					// ヘルスチェックNGなら終了
					if (this._equipment.HealthCheckResult == HealthCheckStatus.Ng)
					{
						APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
						break;
					}

					// 既にUIDが取得済だったら終了
					if (!string.IsNullOrEmpty(this._equipment.LogOnInfo.Uid) && (int.Parse(this._equipment.LogOnInfo.Uid) >= 0))
					{
						// A UID counts as held when it is non-empty and parses to zero or more. A
						// non-numeric UID makes int.Parse throw, and the catch below handles it.
						APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
						break;
					}

					// ログインへ
					if ((DateTime.Now - this._lastSendTime).TotalMilliseconds > RETRY_INTERVAL)
					{
						// リトライ中のスレッドログイン開始
						APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() リトライログイン開始");
						// The time is recorded before the send, so the 30 s spacing counts from
						// the start of each attempt. An attempt at t=0 that takes 10 s is followed
						// by the next one just after t=30 s.
						this._lastSendTime = DateTime.Now;

						// 戻り値
						LogOnInfo logOnInfo = new LogOnInfo();

                        // NMSLG-05-011
                        if (_equipment.ConvertHostNameToIpAddress().Equals(true))
                        {
                            // ログイン開始
                            logOnInfo = LogOnCgiSender.SendCgi(
                                                LogOnCgiSender.RetryState.DuringRetry,
                                                this._equipment.HostName,
                                                this._equipment.HttpPort,
                                                this._equipment.UserName,
                                                this._equipment.Password,
                                                this._equipment.ImageFormat,
                                                this._equipment.JpegResolution,
                                                this._equipment.StreamType,
                                                this._equipment.ProxyName,
                                                this._equipment.ProxyPort,
                                                this._equipment.ProxySetting,
                                                this._equipment.SslFlag,
                                                this._equipment.Authentication);
                            // NMSLG-05-011
                        }
                        else
                        {
                            // エラーの場合
                            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() ★ホスト名変換失敗");
                            // If the host name cannot be converted to an address, no request is
                            // sent and the attempt is treated as Timeout, so it follows the same
                            // notification rules as a network failure.
                            logOnInfo.Result = LogOnResult.Timeout;
                        }

						if (null != logOnInfo)
						{
							APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + logOnInfo.Result.ToString());
						}
						else
						{
							APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=エラー");
							// A null result only happens on SendCgi's JPEG path. It causes no
							// event and leaves the baseline unchanged, and since _lastSendTime is
							// already set, the next attempt waits another 30 s.
							Thread.Sleep(SLEEP_INTERVAL);
							continue;
						}

						// 停止要求あったら終了
						if (this._threadStopFlag)
						{
							// The stop, health and UID checks are repeated after the possibly long
							// send. If any of them now holds, the thread ends without overwriting
							// LogOnInfo or firing an event for this attempt.
							APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
							break;
						}

						// ヘルスチェックNGなら終了
						if (this._equipment.HealthCheckResult == HealthCheckStatus.Ng)
						{
							APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
							break;
						}

						// 既にUIDが取得済だったら終了
						if (!string.IsNullOrEmpty(this._equipment.LogOnInfo.Uid) && (int.Parse(this._equipment.LogOnInfo.Uid) >= 0))
						{
							APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
							break;
						}

						// A successful attempt always replaces the equipment's LogOnInfo and
						// reports recovery, whatever the previous result was. The check on
						// _logonResult below then ends the loop.
						if (logOnInfo.Result == LogOnResult.Ok)
						{
							// ログイン情報を更新
							this._equipment.LogOnInfo = logOnInfo;

							// ネットワーク復旧通知
							this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.NetworkRecovered, logOnInfo.Result);
						}
						else
						{
							// 状態更新＋前回と違う結果の場合は通知
							if (logOnInfo.Result != this._logonResult)
							{
								// Identical consecutive failures are reported once. For example, a
								// baseline of Timeout followed by ResolutionError fires an Error
								// event, and a further ResolutionError only logs.
								APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() ★前回と違う");

								// ログイン情報を更新
								this._equipment.LogOnInfo = logOnInfo;

								// ネットワーク障害通知
								this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.Error, logOnInfo.Result);
							}
							else
							{
								APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() ★前回と同じ");
							}
						}

						// 前回ログインの結果を更新
						this._logonResult = logOnInfo.Result;

						// The result becomes the new baseline before this check, so the next
						// attempt compares against it.
						if (this._logonResult == LogOnResult.Ok)
						{
							// 成功してたら終了
							break;
						}
					}
					
					// This 50 ms sleep is the loop's polling period. Between attempts the loop
					// only re-checks the exit conditions.
					Thread.Sleep(SLEEP_INTERVAL);
				}
				catch (Exception ex)
				{
					APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() ★Exception ex=" + ex.ToString());
					// The exception is logged and passed to ExceptionManager, then the loop sleeps
					// and continues. An exception does not end the retry thread by itself.
					ExceptionManager.Instance.ThrowException(ex);
					Thread.Sleep(SLEEP_INTERVAL);
				}
			}

			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnRetry.SendStatusThread() End ip=" + _equipment.HostName);
		}

		/// <summary>
		/// Dispose処理
		/// </summary>
		public void Dispose()
		{ 
			Dispose(true);
			// Finalization is suppressed after the explicit dispose, as in the standard dispose
			// pattern.
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (null != this._retryThread)
				{
					// Dispose aborts the thread rather than setting the stop flag and joining as
					// StopLogOnRetry does. It also does not call Initialize, so the flag, baseline
					// and last send time are left as they were.
					this._retryThread.Abort();
					this._retryThread = null;
				}
			}
		}
		#endregion
	}
}
