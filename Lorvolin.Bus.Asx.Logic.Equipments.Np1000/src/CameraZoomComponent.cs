using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	///  接続機器へのズームリクエストクラスです。
	/// </summary>
	public class CameraZoomComponent : ICameraZoom, ICommand
	{
		#region フィールド
		private string _cgiName;										// CGI名
		private string[] _args;											// ズームタイマー用パラメータ配列
		/// <summary>
		/// The timer belongs to this instance, so a Wide, Tele or Reset stops only its own repeat
		/// loop.
		/// </summary>
		private System.Timers.Timer _timer;						// ズームタイマー
		private Np1000Component _equipment;								// 火災防災 機器情報
		private int _error = 0;											// エラーの種類
		private int _interval = 1000;									// ズームタイマー時間
		#endregion

		#region コンストラクタ
		/// <summary>
		///  CameraZoomComponent クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="equipment">火災防災 IPカメラ機器情報</param>
		public CameraZoomComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponent.CameraZoomComponent()");
			_equipment = (Np1000Component) equipment;
		}
		#endregion

		#region メソッド
		/// <summary>
		///  接続機器へZoom_Wide_CgiのCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void Wide(int chNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponent.Wide()");
			// ズームタイマー削除
			this.StopTimer();

			// ズームパラメータ
			_args = new string[1];
			// ズームアウト
			_args[0] = "down";
			//  CGI名の切り替え
			_cgiName = "Zoom_Wide_Cgi_Np1000";
			// ズーム開始
			this.TimerStart();
		}

		/// <summary>
		///  接続機器へZoom_Tele_CgiのCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void Tele(int chNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponent.Tele()");
			// ズームタイマー削除
			this.StopTimer();

			// ズームパラメータ
			_args = new string[1];
			// ズームイン
			_args[0] = "up";
			//  CGI名の切り替え
			_cgiName = "Zoom_Tele_Cgi_Np1000";
			// ズーム開始
			this.TimerStart();
		}
		/// <summary>
		///  接続機器へzoom_Reset_CgiのCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public void Reset(int chNo, int fourPtzNo)
		{
			// Reset stops any running zoom loop and sends one request with no repeat.
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponent.Reset()");
			// ズームタイマー削除
			this.StopTimer();

			// ズームパラメータ
			_args = new string[1];
			// パラメータ(固定)
			_args[0] = "1";
			//  CGI名の切り替え
			_cgiName = "Zoom_Reset_Cgi_Np1000";

			// ズーム開始
			// CGIを送信する（アナログカメラ側はコンポーネントが非同期のため、ここは同期で送る）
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
		}
		/// <summary>
		///  接続機器へZoom_EndのCGIを送信します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		public virtual void End(int chNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponent.End()");
			// With no repeat loop running, End does nothing, so a second call is harmless.
			if (_timer == null) {
				return;
			}
			// ズームタイマー削除
			this.StopTimer();
		}

		#endregion

		#region PrivateMethod
		/// <summary>
		///  CGI発行用のタイマークラスを生成します。
		/// </summary>
		private void TimerStart()
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponent.TimerStart() cgi=" + _cgiName);
			// CGIを送信する（アナログカメラ側はコンポーネントが非同期のため、ここは同期で送る）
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

			lock(this){
				#region タイマー設定
				// ズームタイマー生成
				_timer = new System.Timers.Timer();
				// ズームタイマーイベント登録
				_timer.Elapsed += new System.Timers.ElapsedEventHandler(ZoomClock);
				// ズームタイマー時間設定
				_timer.Interval = _interval;
				// ズームタイマー自動繰り返しなし
				_timer.AutoReset = false;
				// ズームタイマー有効化
				_timer.Enabled = true;
				#endregion
			}
		}
		/// <summary>
		///  タイマー イベント ハンドラです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ZoomClock(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The null check under the lock stops a tick that fires during StopTimer from sending
			// again or restarting the disposed timer.
			lock(this){
				if (null != _timer) {
					APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponent.ZoomClock() cgi=" + _cgiName);
					// CGIを送信する（アナログカメラ側はコンポーネントが非同期のため、ここは同期で送る）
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

					// ズーム継続リクエスト有効化
					_timer.Enabled = true;
				}
			}
		}

		/// <summary>
		///  CGI発行用のタイマーを破棄します。
		/// </summary>
		private void StopTimer()
		{
			lock(this){
				#region タイマー設定
				if (null != _timer) {
					// CGI発行用タイマーの開放
					_timer.Dispose();
					_timer = null;
				}
				#endregion
			}
		}
		#endregion
	}
}
