/*
 * Retries the login for one encoder channel of an Nt304Component on a background thread.
 * StartLogOnRetry records the last failure result and starts SendStatusThread if no worker is
 * running. The worker wakes every 50 ms and resends the login CGI in retry mode at most once per
 * 30 seconds. It stops on a stop request, an NG health check, a channel that already holds a UID,
 * or an Ok result. It fires LogOnSucceed on success and LogOnRetryFail when the failure result
 * changes. StopLogOnRetry sets the flag, joins the thread and resets state, while Dispose aborts
 * the thread.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
	/// <summary>
	/// ログインリトライクラス
	/// </summary>
	public class LogOnRetry : IDisposable
	{
		/// <summary>
		/// スレッドスリープ時間
		/// </summary>
		private const int SLEEP_INTERVAL = 50;
		/// <summary>
		/// リトライ間隔
		/// </summary>
		private const int RETRY_INTERVAL = 30 * 1000;
		/// <summary>
		/// 機器情報
		/// </summary>
		private Lorvolin.Bus.Asx.Logic.Equipments.Nt304.Nt304Component _equipment;
		/// <summary>
		/// リトライスレッド
		/// </summary>
		private Thread _retryThread;
		/// <summary>
		/// スレッド停止要求
		/// </summary>
		private bool _threadStopFlag;
		/// <summary>
		/// ログイン結果
		/// </summary>
		private LogOnResult _logonResult;
		/// <summary>
		/// ログイン最終送信時間
		/// </summary>
		private DateTime _lastSendTime = DateTime.MinValue;
		/// <summary>
		/// エンコーダチャンネルキー
		/// </summary>
		private int _encoderChKey = 0;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">機器情報</param>
		/// <param name="encoderChKey">エンコーダチャンネルキー</param>
		public LogOnRetry(IEquipment equipment, int encoderChKey)
		{
			// The cast throws InvalidCastException for any IEquipment that is not an
			// Nt304Component.
			this._equipment = ( Lorvolin.Bus.Asx.Logic.Equipments.Nt304.Nt304Component ) equipment;
			this._encoderChKey = encoderChKey;
			this.Initialize();
		}
		/// <summary>
		/// ログインリトライ処理開始
		/// </summary>
		/// <param name="result">ログイン結果</param>
		public void StartLogOnRetry(LogOnResult result)
		{
            // If a worker is still alive, only the stop flag and the baseline result are reset and
            // the running thread carries on. A new thread is created only when none exists or the
            // previous one has ended.
            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.StartLogOnRetry() Start ip=" + this._equipment.HostName + ", LogOnResult=" + result.ToString());
			//スレッド停止要求をクリア
			this._threadStopFlag = false;

			//ログイン結果を初期化
			this._logonResult = result;

			//リトラースレッドが動作していない場合スレッドを生成
			if (this._retryThread == null || !this._retryThread.IsAlive)
			{
				//スレッドを定期的にログインステータス送信するメソッドで生成
				this._retryThread = new Thread(this.SendStatusThread);

				//バックグラウンドスレッドで起動
				this._retryThread.IsBackground = true;
				//スレッド起動
				this._retryThread.Start();
			}
            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.StartLogOnRetry() End ip=" + this._equipment.HostName + ", LogOnResult=" + result.ToString());
		}
		/// <summary>
		/// ログインリトライ処理停止
		/// </summary>
		public void StopLogOnRetry()
		{
            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.StopLogOnRetry() Start ip=" + this._equipment.HostName);
			//スレッド停止要求
			this._threadStopFlag = true;

			//リトライスレッドが動作している場合スレッドを待機
			if (this._retryThread != null && this._retryThread.IsAlive)
			{
                // Join waits for the worker to notice the flag. The worker checks it only between
                // steps, so this can block for the length of a whole CGI call.
                APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.StopLogOnRetry() Join Start");
				//リトライスレッドが完了するまで待機
				this._retryThread.Join();
                APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.StopLogOnRetry() Join End");
			}

			//初期化処理
			this.Initialize();
            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.StopLogOnRetry() End ip=" + this._equipment.HostName);
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		private void Initialize()
		{
            // Resetting _lastSendTime to MinValue makes the next worker send at once, because the
            // elapsed time then far exceeds 30 seconds. The baseline result goes back to
            // NoOperation.
            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.Initialize()");
			this._threadStopFlag = false;
			this._logonResult = LogOnResult.NoOperation;
			this._retryThread = null;
			this._lastSendTime = DateTime.MinValue;
		}

		/// <summary>
		/// ログインステータス送信スレッド
		/// </summary>
		private void SendStatusThread()
		{
            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() Start ip=" + this._equipment.HostName);
			// Each pass checks, in order, for a stop request, an NG health state and an existing
			// UID, and then checks whether 30 seconds have passed since the last send.
			while (true)
			{
				try
				{
					//スレッド停止要求が有るかチェック
					if (this._threadStopFlag)
					{
                        APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
						break;
					}

					//ヘルスチェック状態チェック
					if (this._equipment.HealthCheckResult == HealthCheckStatus.NG)
					{
                        APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
						break;
					}

					//ログイン確認
					if (!string.IsNullOrEmpty(this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) && int.Parse(this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) >= 0)
					{
                        // The channel counts as logged in when its Uid is non-empty and parses to
                        // 0 or more, for example "3". A non-numeric Uid makes int.Parse throw into
                        // the catch below.
                        APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
						break;
					}

					//最後に送信してから指定秒経過しているかチェック
					if (( DateTime.Now - this._lastSendTime ).TotalMilliseconds > RETRY_INTERVAL)
					{
                        // A send at t = 0 s is followed by the next one on the first pass after t
                        // = 30 s. The time is stored before the request, so the interval is
                        // measured from the start of each send.
                        APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() リトライログイン開始");
						//ログインステータスCGIを送信するために現在時刻を取得
						this._lastSendTime = DateTime.Now;

						//ログイン情報を生成
						LogOnInfo logOnInfo = new LogOnInfo();

						//DNSによるホスト名解決を実行
						if (this._equipment.ConvertHostNameToIpAddress().Equals(true))
						{
							//ログインステータスCGI送信
							logOnInfo = EncoderLogOnCgiSender.SendCgi(
								EncoderLogOnCgiSender.RetryState.DuringRetry,
								this._equipment.HostName,
								this._equipment.HttpPort,
								this._equipment.UserName,
								this._equipment.Password,
								this._equipment.EncoderChDictionary[_encoderChKey].ImageFormat,
								this._equipment.EncoderChDictionary[_encoderChKey].JpegResolution,
								this._equipment.EncoderChDictionary[_encoderChKey].StreamType,
								this._equipment.EncoderChDictionary[_encoderChKey].ChNumber,
								this._equipment.ProxyName,
								this._equipment.ProxyPort,
								this._equipment.ProxySetting,
								this._equipment.SslFlag,
								this._equipment.Authentication );
						}
						else
						{
                            // A failed name resolution is recorded as Timeout without sending
                            // anything.
                            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() ★ホスト名変換失敗");
							//ホスト名解決失敗の場合、タイムアウト結果を生成して終了する
							logOnInfo.Result = LogOnResult.Timeout;
						}
                        APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + logOnInfo.Result.ToString());

						//スレッド停止要求が有るかチェック
						if (this._threadStopFlag)
						{
                            // The three checks are repeated after the send because the stop flag,
                            // the health state or the channel's UID may have changed during a slow
                            // request. In that case the new result is discarded.
                            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
							break;
						}

						//ヘルスチェック状態チェック
						if (this._equipment.HealthCheckResult == HealthCheckStatus.NG)
						{
                            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
							break;
						}

						//ログイン確認
						if (!string.IsNullOrEmpty(this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) && int.Parse(this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) >= 0)
						{
                            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
							break;
						}

						//CGIから取得してきたログイン情報がOKの場合
						if (logOnInfo.Result == LogOnResult.Ok)
						{
							//ログイン情報、ログイン結果を反映
							this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo = logOnInfo;

							//ログインに失敗から成功になった為ログイン通知を行う
							this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnSucceed, this._equipment.EncoderChDictionary[_encoderChKey]);
						}
						else if (logOnInfo.Result != this._logonResult)
						{
                            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() ★前回と違う");
							//ログイン情報、ログイン結果を反映
							this._equipment.EncoderChDictionary[_encoderChKey].LogOnInfo = logOnInfo;
							// A failure fires LogOnRetryFail only when it differs from the
							// previous result. Starting from Timeout, another Timeout stays
							// silent, while CertificateErr stores the new LogOnInfo, fires the
							// event and becomes the new baseline.
							this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnRetryFail, this._equipment.EncoderChDictionary[_encoderChKey]);
						}
						else
						{
                            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() ★前回と同じ");
						}

						//ログイン結果を設定
						this._logonResult = logOnInfo.Result;

						//ログインの場合処理終了
						if (this._logonResult == LogOnResult.Ok)
						{
							// An Ok result has already replaced the channel's LogOnInfo and fired
							// LogOnSucceed, so the worker ends here.
							break;
						}
					}
					// The catch path sleeps for the same interval.
					Thread.Sleep(SLEEP_INTERVAL);
				}
				catch (Exception ex)
				{
                    APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() ★Exception ex=" + ex.ToString());

					//例外通知(スレッド内は最上位の為、ここで例外通知を行う)
					ExceptionManager.Instance.ThrowException(ex);
					// The exception is reported through ExceptionManager and, once ThrowException
					// returns, the loop continues after the same 50 ms pause.
					Thread.Sleep(SLEEP_INTERVAL);
				}
			}
            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "LogOnRetry.SendStatusThread() End ip=" + this._equipment.HostName);
		}

		#region IDisposable メンバ
		/// <summary>
		/// リソース開放
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// リソース開放
		/// </summary>
		/// <param name="disposing">リソース開放実行有無</param>
		protected virtual void Dispose(bool disposing)
		{
			// Unlike StopLogOnRetry, this path neither sets the stop flag nor joins. It aborts the
			// worker and leaves the other state as it was.
			if (disposing)
			{
				if (this._retryThread != null)
				{
					//スレッドを停止
					this._retryThread.Abort();
					this._retryThread = null;
				}
			}

		}
		#endregion
	}
}
