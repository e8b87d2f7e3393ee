/*
 * Drives a camera iris by posting HTTP control CGIs through the Np1000Component given to the
 * constructor. Open and Close stop any running repetition and store the CGI name and argument in
 * shared fields. They then send once and arm a one-shot timer whose handler sends the same CGI
 * again and re-arms itself, so the command repeats every _interval milliseconds until StopTimer
 * runs. Reset stops the repetition and sends its CGI once, and End only stops it. Timer creation,
 * the handler and StopTimer share lock(this), and every send writes its outcome to _error.
 */
using System.Timers;

using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	/// CameraIris の概要の説明です。
	/// </summary>
	public class CameraIrisComponent : ICameraIris, ICommand
	{
		/// <summary>
		/// CGI名
		/// </summary>
		private string _cgiName = null;
		/// <summary>
		/// 引数
		/// </summary>
		private string[] _args = null;
		/// <summary>
		/// タイマー
		/// </summary>
		private System.Timers.Timer _timer = null;
		
		/// <summary>
		/// Np1000Componentのインスタンス
		/// </summary>
		private Np1000Component _equipment = null;

		/// <summary>
		/// cgisenderから返却されるエラー情報
		/// </summary>
		private int _error = 0;

		#region 設定項目
		/// <summary>
		/// 動作間隔(ミリ秒単位)
		/// </summary>
		private int _interval = 1000;	//１秒
		#endregion
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CameraIrisComponent( IEquipment equipment )
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "CameraIrisComponent.CameraIrisComponent()");
			// The direct cast throws InvalidCastException for any other IEquipment type.
			_equipment = ( Np1000Component )equipment;
		}

		#region ICameraIris メンバ

		/// <summary>
		/// Irisを開く（絞りを開ける）
		/// </summary>
		public virtual void Open(int chNo)		
		{			
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "CameraIrisComponent.Open()");
			// Stopping first means a running Close repetition is replaced rather than run
			// alongside, before _args and _cgiName are overwritten for the new command.
			StopTimer();
			_args = new string[]{ "up" };
			// cgiのパスをセット
			_cgiName = "Iris_Open_Cgi_Np1000";
			// CGI送信
			// カメラコントロールCGIを送信
			TimerStart();
		}

		public virtual void Open(int chNo, int timeInterval)
		{
		    // The interval stays in the field, so later calls without an interval keep it:
		    // Open(ch, 500) followed by Close(ch) repeats the close CGI every 500 ms.
		    _interval = timeInterval;
			Open( chNo );
		}


		/// <summary>
		/// Irisを閉じる（絞りを閉じる）
		/// </summary>
		public virtual void Close(int chNo)
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "CameraIrisComponent.Close()");
			StopTimer();
			_args = new string[]{ "down" };
			// cgiのパスをセット
			_cgiName = "Iris_Close_Cgi_Np1000";
			// CGI送信
			// カメラコントロールCGIを送信
			TimerStart();
		}

		public virtual void Close(int chNo, int timeInterval)
		{
			_interval = timeInterval;
			Close( chNo );
		}

		/// <summary>
		/// Irisリセットを行う
		/// </summary>
		public virtual void Reset(int chNo)
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "CameraIrisComponent.Reset()");
			StopTimer();
			// Unlike Open and Close, Reset posts one CGI directly and starts no timer, so nothing
			// repeats afterwards.
			_args = new string[]{ "1" };
			// カメラコントロールCGIを送信
			ControlCgiSender.PostEquipmentCgi(
				_equipment.HostName,
				_equipment.HttpPort,
				_equipment.UserName,
				_equipment.Password,
				_equipment.ProxySetting,
				_equipment.ProxyName,
				_equipment.ProxyPort,
				_equipment.HealthCheckResult,
				"Iris_Reset_Cgi_Np1000",
				_args,
				_equipment.SslFlag,	
				_equipment.Authentication,
				out _error);

		}

		/// <summary>
		/// Iris機能終了（メソッド[Reset]<>,[Open]<>,[Close]<>使用後あるいは不要時に実行）
		/// </summary>
		public virtual void End(int chNo)
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "CameraIrisComponent.End()");
			if ( _timer == null )
			{
				return;
			}
			StopTimer();
		}

		#endregion

		/// <summary>
		/// Irisを開始する
		/// </summary>
		private void TimerStart()
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "CameraIrisComponent.TimerStart()");
			// カメラコントロールCGIを送信
			ControlCgiSender.PostEquipmentCgi(
				_equipment.HostName,
				_equipment.HttpPort,
				_equipment.UserName,
				_equipment.Password,
				_equipment.ProxySetting,
				_equipment.ProxyName,
				_equipment.ProxyPort,
				_equipment.HealthCheckResult,
				_cgiName,
				_args,
				_equipment.SslFlag,	
				_equipment.Authentication,
				out _error);

			// The first send happens before the timer exists, so the CGI goes out at once even
			// when the interval is long.
			lock ( this )
			{
				// 新しくインスタンス作成
				_timer = new System.Timers.Timer();
				// イベント設定
				_timer.Elapsed += new ElapsedEventHandler( IrisClock );
				// 間隔
				_timer.Interval = _interval;
				// １回だけ
				_timer.AutoReset = false;
				// 有効
				_timer.Enabled = true;
			}
		}

		/// <summary>
		/// タイマー処理部分
		/// </summary>
		private void IrisClock(object sender, System.Timers.ElapsedEventArgs e)
		{
			lock ( this )
			{
				// StopTimer sets _timer to null under the same lock, so a tick already queued when
				// the timer was stopped sends nothing.
				if ( _timer != null )
				{
					APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "CameraIrisComponent.IrisClock() cgi=" + _cgiName);
					// カメラコントロールCGIを送信
					ControlCgiSender.PostEquipmentCgi(
						_equipment.HostName,
						_equipment.HttpPort,
						_equipment.UserName,
						_equipment.Password,
						_equipment.ProxySetting,
						_equipment.ProxyName,
						_equipment.ProxyPort,
						_equipment.HealthCheckResult,
						_cgiName,
						_args,
						_equipment.SslFlag,	
						_equipment.Authentication,
						out _error);
					// AutoReset is false, so re-enabling here is what makes the send repeat; the
					// next tick comes one interval after this send returns, not on a fixed clock.
					_timer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// タイマーを止める
		/// </summary>
		private void StopTimer()
		{
			lock ( this )
			{
				if ( _timer != null )
				{
					// Disposing stops further Elapsed events, and the null field tells IrisClock
					// and End that no command is active.
					_timer.Dispose();
					_timer = null;
				}
			}
		}
	}
}
