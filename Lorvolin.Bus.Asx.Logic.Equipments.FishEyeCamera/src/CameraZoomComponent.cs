/*
 * Drives fisheye camera zoom for one channel by posting control CGIs. Wide and Tele check the zoom
 * capability and the channel's PTZ flag, stop any running repeat, build the argument and post it
 * once. They then start a one-shot one-second timer whose handler posts the same command again and
 * re-arms itself, so zoom continues until End or another command stops it. Reset posts its command
 * once with no timer. A nonzero CGI result is reported only when the previous result was 0, so a
 * run of failures raises one error.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Timers;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
	/// <summary>
	/// カメラズーム構成要素クラス
	/// </summary>
	public class CameraZoomComponent : ICameraZoom, ICommand
	{
		#region メンバ変数
		private string _cgiName ;
		private string[] _args ;
		/// <summary>
		/// Belongs to this instance, so StopTimer or End stops only its own repeat.
		/// </summary>
		private Timer _timer ;
		private FishEyeCameraComponent _equipment ;
		/// <summary>
		/// Last CGI result; a new failure is reported only while this is 0, and StopTimer sets it
		/// back to 0.
		/// </summary>
		private int _error ;
		/// <summary>
		/// Delay in ms between repeated posts while a zoom continues.
		/// </summary>
		private int _interval = 1000;   // ms
		/// <summary>
		/// Channel that timer ticks pass to Certificate_Error, since ZoomClock receives no chNo of
		/// its own.
		/// </summary>
		private int _chNo;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// カメラズーム構成要素のコンストラクタ
		/// </summary>
		/// <param name="equipment">機能構成要素</param>
		public CameraZoomComponent(IEquipment equipment)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "CameraZoomComponent.CameraZoomComponent()");
			_equipment = (FishEyeCameraComponent)equipment ;
		}
		#endregion

		#region パブリック メソッド
		/// <summary>
		/// カメラズーム広角Cgi送信メソッド
		/// </summary>
		/// <param name="chNo">チャンネル</param>
		/// <param name="fourPtzNo">4分割PTZ (魚眼固有)</param>
		public virtual void Wide(int chNo, int fourPtzNo)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"CameraZoomComponent.Wide() ip={_equipment.HostName}");
			
			if(Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon
				.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version) == false)
			{
				return ;
			}
			
			if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
			{
				return; 
			}
			// The repeat is stopped before _args and _cgiName are replaced, so a pending tick of
			// the earlier command finds no timer and sends nothing.
			StopTimer() ;
			_args = new string[1];
			_args[0] = "-3";				// Wide
			
			// Only 1 to 4 add a channel suffix: fourPtzNo 2 gives "-3&ch=2", while 0 or 5 leave
			// "-3".
			if(1 <= fourPtzNo && fourPtzNo <= 4)
			{
				_args[0] += "&ch=" + fourPtzNo.ToString();				
			}

			_cgiName = "Zoom_Wide_Cgi_FishEyeCamera";
			TimerStart(chNo) ;
		}

		/// <summary>
		/// カメラズーム望遠Cgi送信メソッド
		/// </summary>
		/// <param name="chNo">チャンネル</param>
		/// <param name="fourPtzNo">4分割PTZ (魚眼固有)</param>
		public virtual void Tele(int chNo, int fourPtzNo)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"CameraZoomComponent.Tele() ip={_equipment.HostName}");

			if(Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon
				.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version) == false)
			{
				return ;
			}

			if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
			{
				return; 
			}
			StopTimer() ;
			_args = new string[1];
			_args[0] = "3";					// Tele

			if(1 <= fourPtzNo && fourPtzNo <= 4)
			{
				_args[0] += "&ch=" + fourPtzNo.ToString();				
			}

			_cgiName = "Zoom_Tele_Cgi_FishEyeCamera";
			TimerStart(chNo) ;
		}

		/// <summary>
		/// カメラズームリセットCgi送信メソッド
		/// </summary>
		/// <param name="chNo">チャンネル</param>
		/// <param name="fourPtzNo">4分割PTZ (魚眼固有)</param>
		public virtual void Reset(int chNo, int fourPtzNo)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"CameraZoomComponent.Reset() ip={_equipment.HostName}");

			if(Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon
				.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version) == false)
			{
				return ;
			}

			if(Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon
				.CheckZoomResetFunction(_equipment.DispCatalogName, _equipment.Version) == false)
			{
				return ;
			}

			if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
			{
				return; 
			}
			StopTimer();
			_args = new string[1];
			_args[0] = "0";					// Reset

			if(1 <= fourPtzNo && fourPtzNo <= 4)
			{
				_args[0] += "&ch=" + fourPtzNo.ToString();				
			}

			_cgiName = "Zoom_Reset_Cgi_FishEyeCamera";
			int ret;
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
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
				out ret);

			// StopTimer clears _error only when a timer existed, so without a running zoom the
			// previous result can still suppress this report.
			if (ret != 0 && _error == 0)
			{
				_equipment.Certificate_Error(ret, chNo);
			}
			_error = ret;
		}

		/// <summary>
		/// カメラズーム終了メソッド
		/// </summary>
		/// <param name="chNo">チャンネル</param>
		public virtual void End(int chNo)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"CameraZoomComponent.End() ip={_equipment.HostName}");
			if(Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon
				.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version) == false)
			{
				return ;
			}

			// With no running timer there is nothing to stop, so End returns without touching
			// _error.
			if (_timer == null)
			{
				return ;
			}
			
			StopTimer();
		}
		#endregion

		#region プライベート メソッド
		/// <summary>
		/// タイマー開始
		/// </summary>
		/// <param name="chNo">チャンネル</param>
		private void TimerStart(int chNo)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"CameraZoomComponent.TimerStart() cgi={_cgiName}");

			int ret;
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, 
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
				out ret);

			// For example, results 0, 5, 5, 0, 5 report the first 5 and the last 5 only.
			if (ret != 0 && _error == 0)
			{
				_equipment.Certificate_Error(ret, chNo);
			}
			_error = ret;
			lock (this)
			{
				// AutoReset is false, so the timer fires once and ZoomClock re-enables it after
				// each post; a slow post delays the next one instead of overlapping it.
				_timer = new Timer();
				_timer.Elapsed += new ElapsedEventHandler(ZoomClock);
				_timer.Interval = _interval;
				_timer.AutoReset = false;
				_timer.Enabled = true;
				_chNo = chNo;
			}
		}

		/// <summary>
		/// ズームタイマーイベント発生プロシージャ
		/// </summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントデータを含む ElapsedEventArgs オブジェクト</param> 
		private void ZoomClock(object sender, ElapsedEventArgs e)
		{
			lock (this)
			{
				// A tick already queued when StopTimer ran finds _timer null and sends nothing.
				// Holding the lock during the post makes StopTimer wait for a post in progress.
				if (_timer != null)
				{
					APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"CameraZoomComponent.ZoomClock() cgi={_cgiName}");
					int ret;
					ControlCgiSender.PostEquipmentCgi(_equipment.HostName, 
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
						out ret);

					if (ret != 0 && _error == 0)
					{
						_equipment.Certificate_Error(ret, _chNo);
					}
					_error = ret;
					_timer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// タイマー削除
		/// </summary>
		private void StopTimer()
		{
			lock(this)
			{
				if(_timer != null)
				{
					// Disposing and clearing under the same lock that ZoomClock takes keeps a
					// stopped repeat from posting again. _error and _chNo return to 0, so the next
					// command starts fresh.
					_timer.Dispose();
					_timer = null;
					_error = 0;
					_chNo = 0;
				}
			}
		}
		#endregion
	}
}
