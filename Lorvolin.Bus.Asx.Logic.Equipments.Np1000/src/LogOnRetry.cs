/*
 * Retries the logon of one Np1000 device on a background thread until it succeeds or is no longer
 * wanted. StartLogOnRetry records the last known result and starts the thread if none is running.
 * The thread polls every 50 ms and sends a retry logon through LogOnCgiSender at most once per 30
 * s. It stops on a stop request, a health check of NG, a UID already held by the equipment, or an
 * Ok result. On success, or on a failure that differs from the last, it stores the new LogOnInfo
 * on the equipment and raises a network error event.
 */
using System;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	public class LogOnRetry : IDisposable
	{
		/// <summary>
		/// スレッドのスリープ間隔(ミリ秒)
		/// </summary>
		private const int SLEEP_INTERVAL = 50;

		/// <summary>
		/// 次回の送信が可能となるまでの時間(ミリ秒)
		/// </summary>
		private const int RETRY_INTERVAL = 30000;

		/// <summary>
		/// Np1000Componentのインスタンス
		/// </summary>
		private Np1000Component _equipment = null;

		/// <summary>
		/// リトライスレッド
		/// </summary>
		private Thread _retryThread = null;

		/// <summary>
		/// スレッド停止フラグ
		/// trueの場合、スレッド停止を要求
		/// falseの場合、通信続行
		/// </summary>
		private bool _threadStopFlag = false;

		/// <summary>
		/// LogOnの結果
		/// </summary>
		private LogOnResult _logonResult = LogOnResult.NoOperation;

		/// <summary>
		/// 最後に送信した時刻
		/// </summary>
		private DateTime _lastSendTime = DateTime.MinValue;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LogOnRetry(IEquipment equipment)
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.LogOnRetry() Start");
			_equipment = ( Np1000Component )equipment;
			Initialize();
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.LogOnRetry() End");
		}

		/// <summary>
		/// リトライを開始
		/// </summary>
		public void StartLogOnRetry( LogOnResult result )
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info,
				"LogOnRetry.StartLogOnRetry() Start ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());

			// While a thread is still alive, only the flag and the remembered result change and
			// that thread keeps running with them; no second thread is started.
			_threadStopFlag = false;
			_logonResult = result;

			if( _retryThread == null || _retryThread.IsAlive == false )
			{
				_retryThread = new Thread( new ThreadStart( SendStatusThread ) );
				_retryThread.IsBackground = true;
				_retryThread.Start();
			}

			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info,
				"LogOnRetry.StartLogOnRetry() End ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());
		}
		
		/// <summary>
		/// リトライを停止
		/// </summary>
		public void StopLogOnRetry()
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.StopLogOnRetry() Start ip=" + _equipment.HostName);
			_threadStopFlag = true;

			if( _retryThread != null && _retryThread.IsAlive == true )
			{
				APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.StopLogOnRetry() Join Start");
				// Join waits for the loop to see the flag, which can take one 50 ms sleep or the
				// length of an in-flight logon CGI.
				_retryThread.Join();
				APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.StopLogOnRetry() Join End");
			}

			// With _lastSendTime back at MinValue, the next StartLogOnRetry sends its first retry
			// at once rather than 30 s after the last one.
			Initialize();
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.StopLogOnRetry() End ip=" + _equipment.HostName);
		}

		#region 初期化

		/// <summary>
		/// 初期化を行う
		/// </summary>
		private void Initialize()
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.Initialize()");
			_threadStopFlag = false;
			_logonResult = LogOnResult.NoOperation;
			_retryThread = null;
			_lastSendTime = DateTime.MinValue;
		}
		#endregion

		#region リトライスレッド
		/// <summary>
		/// リトライスレッド
		/// </summary>
		private void SendStatusThread()
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() Start" + " ip=" + _equipment.HostName);

			while( true )
			{
				try
				{
					// 停止要求が来ていたら終了
					if( _threadStopFlag == true )
					{
						APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
						break;
					}

					// 適格通信機以外は使用しない
					if( _equipment.HealthCheckResult == HealthCheckStatus.NG )
					{
						APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
						break;
					}

					// UID取得済みの場合、以後の処理は行わない
					if( _equipment.LogOnInfo.Uid != null && _equipment.LogOnInfo.Uid != "" && int.Parse( _equipment.LogOnInfo.Uid ) >= 0 )
					{
						// Reached when Uid is non-empty and parses to 0 or more; a non-numeric Uid
						// makes int.Parse throw, which goes to the catch below instead of ending
						// the loop here.
						APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
						break;
					}

					// 前回の送信から、一定間隔経過していたらCGIを送信
					if( ( DateTime.Now - _lastSendTime ).TotalMilliseconds > RETRY_INTERVAL )
					{
						// 再Logonを開始
						APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() リトライログイン開始");

						// 最終送信時刻を更新
						_lastSendTime = DateTime.Now;

						// Starts from constructor defaults so a failed host-name conversion still
						// yields a result object, marked Timeout below.
						LogOnInfo logOnInfo = new LogOnInfo();
						if( _equipment.ConvertHostNameToIpAddress() == true )
						{
							logOnInfo = LogOnCgiSender.Instance.SendCgi(
										LogOnCgiSender.RetryState.DuringRetry,
										_equipment.HostName,
										_equipment.HttpPort,
										_equipment.UserName,
										_equipment.Password,
										_equipment.ImageFormat,
										_equipment.ProxyName,
										_equipment.ProxyPort,
										_equipment.ProxySetting,
										_equipment.SslFlag,	
										_equipment.Authentication
										);
						}
						else
						{
							// ホスト→IP変換失敗
							APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() ★ホスト名変換失敗");
							logOnInfo.Result = LogOnResult.Timeout;
						}

						APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + logOnInfo.Result.ToString());

						// ログイン中にIN/OUT差替された場合があるので再チェック
						// 停止要求が来ていたら終了
						if( _threadStopFlag == true )
						{
							APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
							break;
						}

						// 適格通信機以外は使用しない
						if( _equipment.HealthCheckResult == HealthCheckStatus.NG )
						{
							APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
							break;
						}

						// UID取得済みの場合、以後の処理は行わない
						if( _equipment.LogOnInfo.Uid != null && _equipment.LogOnInfo.Uid != "" && int.Parse( _equipment.LogOnInfo.Uid ) >= 0 )
						{
							APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
							break;
						}

						// Ok always updates the equipment and fires LogOnSuccessful. A failure
						// fires LogOnFailed only when it differs from the previous result: started
						// with Timeout, a Timeout retry is only logged while an NG retry fires, so
						// repeated identical failures raise one event, not one every 30 s.
						if( logOnInfo.Result == LogOnResult.Ok )
						{
							// LogOn成功
							_equipment.LogOnInfo = logOnInfo;
							_equipment.FireNetworkErrorEvent( NetworkErrorStatus.LogOnSuccessful, logOnInfo.Result );
						}
						else if( logOnInfo.Result != _logonResult )
						{
							// 前回と結果が違う
							APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() ★前回と違う");
							_equipment.LogOnInfo = logOnInfo;
							_equipment.FireNetworkErrorEvent( NetworkErrorStatus.LogOnFailed, logOnInfo.Result );
						}
						else
						{
							// 前回と結果が同じ
							APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() ★前回と同じ");
						}

						_logonResult = logOnInfo.Result;

						// LogOnに成功した場合は終了
						if( _logonResult == LogOnResult.Ok )
						{
							break;
						}
					}

					// This sleep sets how soon a stop request is noticed; the 30 s spacing comes
					// from _lastSendTime, not from the sleep.
					Thread.Sleep( SLEEP_INTERVAL );
				}
				catch ( Exception exception )
				{
					APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() ★Exception ex=" + exception.ToString());
					// If this returns instead of throwing, the loop goes round again after the
					// usual sleep.
					ExceptionManager.Instance.ThrowException( exception );
					Thread.Sleep( SLEEP_INTERVAL );
				}
			}

			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnRetry.SendStatusThread() End ip=" + _equipment.HostName );
		}
		#endregion

		#region IDisposable メンバ

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose( bool disposing )
		{
			if( disposing == true )
			{
				if( _retryThread != null )
				{
					// Dispose ends the thread with Abort instead of the flag-and-Join path of
					// StopLogOnRetry, and does not call Initialize, so the remembered result and
					// send time stay as they were.
					_retryThread.Abort();
					_retryThread = null;
				}
			}
		}

		#endregion
	}
}
