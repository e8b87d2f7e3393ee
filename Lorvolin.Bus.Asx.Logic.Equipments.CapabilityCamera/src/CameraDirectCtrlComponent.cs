/*
 * Moves a camera directly in pan, tilt and zoom by posting a control CGI once and then posting it
 * again every second until End is called. Start picks a 16-step or 256-step CGI, and an RS485
 * variant, from the camera's catalog name and version. For the 256-step form it maps pan and tilt
 * through lookup tables. It stores the CGI name in _cgiName and the arguments in _args, then calls
 * TimerStart, which posts at once and arms a one-shot timer; DirectCtrlClock posts again and
 * re-arms it. End disposes the timer and posts zeros for pan, tilt and zoom. Cameras without
 * direct control are handed to SwivelControlManager when the FBW_SG option is licensed and Mikami
 * is Yes.
 */
using System;
using System.Timers;
using System.Threading;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
	/// <summary>
	/// パン・チルト情報制御クラスです。
	/// </summary>
	/// <remarks>追加メソッドに属性を付ける場合は、<see cref="Lorvolin.Bus.Asx.FW.Common.ICommand" />インターフェースも継承してください。</remarks>
	public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
	{
		/// <summary>
		/// 定周期処理タイマ
		/// </summary>
		private System.Timers.Timer _timer = null;

		/// <summary>
		/// Per instance, like _timer: each Start replaces the pan, tilt and zoom
		/// arguments that the repeating send posts.
		/// </summary>
		private string[] _args;
		/// <summary>
		/// Supplies the host, port, credentials, proxy, SSL settings, catalog name and version for
		/// every post; it is set once by the constructor.
		/// </summary>
		private CapabilityCameraComponent _equipment;

		/// <summary>
		/// Result code of the most recent post. Certificate_Error is called when a post fails while
		/// this is 0, so a run of failures is reported once. StopTimer sets it back to 0.
		/// </summary>
		private int _error = 0;

		// タイマ処理間隔（ミリ秒）
		private int _interval = 1000;

		/// <summary>
		/// CGI chosen by Start and posted by TimerStart and DirectCtrlClock; End chooses its own
		/// name in a local variable instead.
		/// </summary>
		private string _cgiName = "";

		// pan tilt値を設定サイト側CGIに渡す値にマッピングするテーブル
		private static int[] _pan = new int[]{
			 83, 87, 89, 92, 95, 97, 99,103,105,107/*-170*/,
			111,113,115,119,121,123,125,127,129,130/*-160*/,
			133,135,139,141,143,146,147,149,153,155/*-150*/,
			157,158,159,161,162,165,167,168,170,171/*-140*/,
			173,174,175,176,178,179,180,181,183,184/*-130*/,
			185,186,188,189,190,199,209,216,223,229/*-120*/,
			234,237,241,255};

		/// <summary>
		/// Indexed the same way as _pan: tilt k reads entry k-1, and -k reads the same entry
		/// negated. The table has 64 entries, so tilt must lie within -64..64.
		/// </summary>
		private static int[] _tilt = new int[]{
			 83, 87, 89, 92, 95, 97, 99,103,105,107/*-170*/,
			111,113,115,119,121,123,125,127,129,130/*-160*/,
			133,135,139,141,143,146,147,149,153,155/*-150*/,
			157,158,159,161,162,165,167,168,170,171/*-140*/,
			173,174,175,176,178,179,180,181,183,184/*-130*/,
			185,186,188,189,190,192,193,194,196,197/*-120*/,
			199,201,203,204};

		/// <summary>
		/// Names of the CGIs without RS485; the RS485 names are written inline in Start and End.
		/// </summary>
		private string _cgiName_16 = "Direct_Ctrl_16_Cgi_CapabilityCamera";
		private string _cgiName_256 = "Direct_Ctrl_256_Cgi_CapabilityCamera";

		/// <summary>
		/// コンストラクタです
		/// </summary>
		/// <param name="equipment">実装クラスで実装したオブジェクトを格納したIEquipment。</param>
		public CameraDirectCtrlComponent(IEquipment equipment)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");
			// The cast throws InvalidCastException if the equipment is not a
			// CapabilityCameraComponent.
			_equipment = (CapabilityCameraComponent)equipment;
		}

		/// <summary>
		/// 制御を開始する
		/// </summary>
		public void Start(Int32 chNo,Int32 pan,Int32 tilt,Int32 zoom,string direct,Int32 fourPtzNo)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraDirectCtrlComponent.Start()");

			// Cameras without direct control never touch the timer or _args. Their request goes to
			// SwivelControlManager only when the licence option and the Mikami flag both allow it;
			// otherwise it is dropped.
			if(!CapabilityInfoCommon.CheckDirectCtrlFunction(_equipment.DispCatalogName, _equipment.Version))	// Direct_Ctrl非対応
			{
				if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FBW_SG) &&
					_equipment.Mikami == MikamiType.Yes)
				{
					SwivelControlManager.Instance.PanTiltDirectControl(_equipment.ConvertedHostName, pan, tilt, zoom);
				}
				return;
			}

			if(CapabilityInfoCommon.CheckDirectCtrl256dFunction(_equipment.DispCatalogName, _equipment.Version))
			{

				// パラメータセット
				int convertedPan = 0;
				int convertedTilt = 0;

				// A pan of 0 leaves convertedPan at 0, and tilt 0 behaves the same way.
				if(pan > 0)
				{
					// Positive pan k reads entry k-1: pan 3 gives _pan[2] = 89. The table has 64
					// entries, so a pan above 64 throws IndexOutOfRangeException.
					convertedPan = _pan[pan - 1];
				}
				else if(pan < 0)
				{
					int workpan = pan + 1;
					// workpan - workpan*2 equals -workpan, which is |pan|-1, so a negative pan
					// mirrors the positive one. Example: pan -3 gives workpan -2, index 2, result
					// -89.
					convertedPan = 0 - _pan[workpan - (workpan * 2)];
				}

				if(tilt > 0)
				{
					convertedTilt = _tilt[tilt - 1];
				}
				else if(tilt < 0)
				{
					int worktilt = tilt + 1;
					convertedTilt = 0 - _tilt[worktilt - (worktilt * 2)];				
				}

				// Stops the repeat before _args and _cgiName change. A tick that fires afterwards
				// sees _timer as null under the lock and posts nothing.
				StopTimer();

				if(CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
				{
					_args = new string[4];
					_args[0] = Convert.ToString(convertedPan);	// pan
					_args[1] = Convert.ToString(convertedTilt);	// tilt
					_args[2] = Convert.ToString(zoom);	// zoom
					_args[3] = "on";					// RS485ポーリング
					// Cameras that support RS485 get a fourth argument and the _RS485 variant of
					// the CGI.
					_cgiName = "Direct_Ctrl_256_Cgi_CapabilityCamera_RS485";
				}
				else
				{
					_args = new string[3];
					_args[0] = Convert.ToString(convertedPan);	// pan
					_args[1] = Convert.ToString(convertedTilt);	// tilt
					_args[2] = Convert.ToString(zoom);	// zoom
					_cgiName = _cgiName_256;
				}
			}
			else
			{
				// The 16-step form sends pan and tilt without converting them.
				StopTimer();
				if(CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
				{
					_args = new string[4];
					_args[0] = Convert.ToString(pan);	// pan
					_args[1] = Convert.ToString(tilt);	// tilt
					_args[2] = Convert.ToString(zoom);	// zoom
					_args[3] = "on";					// RS485ポーリング
					_cgiName = "Direct_Ctrl_16_Cgi_CapabilityCamera_RS485";
				}
				else
				{
					// パラメータセット
					_args = new string[3];
					_args[0] = Convert.ToString(pan);	// pan
					_args[1] = Convert.ToString(tilt);	// tilt
					_args[2] = Convert.ToString(zoom);	// zoom
					_cgiName = _cgiName_16;
				}
			}

			// Posts the new command now and arms the repeat.
			TimerStart();
		}

		/// <summary>
		/// 制御を終了する
		/// </summary>
		public void End(Int32 chNo)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraDirectCtrlComponent.End()");

			if(!CapabilityInfoCommon.CheckDirectCtrlFunction(_equipment.DispCatalogName, _equipment.Version))	// Direct_Ctrl非対応
			{
				if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FBW_SG) &&
					_equipment.Mikami == MikamiType.Yes)
				{
					SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
				}
				return;
			}

			// With no timer running there is nothing to stop, so no zero command is posted.
			if(_timer == null)
				return;

			StopTimer();
			
			// パラメータの指定方法はカメラDirect_Ctrl_16/256で同じです
			string cgiName = "";

			// End posts one zero command directly and starts no timer.
			if(CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				_args = new string[4];
				_args[0] = Convert.ToString(0);	// pan
				_args[1] = Convert.ToString(0);	// tilt
				_args[2] = Convert.ToString(0);	// zoom
				_args[3] = "on";				// RS485ポーリング

				if(CapabilityInfoCommon.CheckDirectCtrl256dFunction(_equipment.DispCatalogName, _equipment.Version))
				{
					cgiName = "Direct_Ctrl_256_Cgi_CapabilityCamera_RS485";
				}
				else
				{
					cgiName = "Direct_Ctrl_16_Cgi_CapabilityCamera_RS485";
				}
			
				// StopTimer has just set _error to 0, so if this zero post fails,
				// Certificate_Error is called.
				int result = 0;
				ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
												  _equipment.HttpPort,
												  _equipment.UserName,
												  _equipment.Password,
												  _equipment.ProxySetting,
												  _equipment.ProxyName,
												  _equipment.ProxyPort,
												  _equipment.HealthCheckResult,
												  cgiName,
												  _args,
												  _equipment.SslFlag,
												  _equipment.Authentication,
												  out result);

				if(result != CGIError.SUCCESS && _error == 0)
				{
					_equipment.Certificate_Error(result);
				}

				_error = result;
			}
			else
			{
				_args = new string[3];
				_args[0] = Convert.ToString(0);	// pan
				_args[1] = Convert.ToString(0);	// tilt
				_args[2] = Convert.ToString(0);	// zoom

				// The 256-step check only chooses which stored name the zero post uses; the three
				// arguments are the same.
				if(CapabilityInfoCommon.CheckDirectCtrl256dFunction(_equipment.DispCatalogName, _equipment.Version))
				{
					int result = 0;
					ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
													  _equipment.HttpPort,
													  _equipment.UserName,
													  _equipment.Password,
													  _equipment.ProxySetting,
													  _equipment.ProxyName,
													  _equipment.ProxyPort,
													  _equipment.HealthCheckResult,
													  _cgiName_256,
													  _args,
													  _equipment.SslFlag,
													  _equipment.Authentication,
													  out result);

					if(result != CGIError.SUCCESS && _error == 0)
					{
						_equipment.Certificate_Error(result);
					}

					_error = result;
				}
				else
				{
					int result = 0;

					ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
													  _equipment.HttpPort,
													  _equipment.UserName,
													  _equipment.Password,
													  _equipment.ProxySetting,
													  _equipment.ProxyName,
													  _equipment.ProxyPort,
													  _equipment.HealthCheckResult,
													  _cgiName_16,
													  _args,
													  _equipment.SslFlag,
													  _equipment.Authentication,
													  out result);

					if(result != CGIError.SUCCESS && _error == 0)
					{
						_equipment.Certificate_Error(result);
					}

					_error = result;
				}
			}
		}

		/// <summary>
		/// Posts the prepared command synchronously, then creates a timer with AutoReset false that
		/// fires DirectCtrlClock after _interval ms. Because the handler re-enables the timer only
		/// after its own post returns, posts never overlap.
		/// </summary>
		private void TimerStart()
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraDirectCtrlComponent.TimerStart()");
			// CGI実行
			int re = 0;
			// The first post happens on the caller's thread before the timer exists, so the
			// command reaches the camera without waiting for an interval.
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
													  out re);

			if(re != CGIError.SUCCESS && _error == 0)
			{
				_equipment.Certificate_Error(re);
			}

			_error = re;

			// タイマー設 置用
			_timer = new System.Timers.Timer();
		
			// 定周期処理ハンドラ
			_timer.Elapsed += new System.Timers.ElapsedEventHandler(DirectCtrlClock);
			
			// 実行間隔
			_timer.Interval = _interval;
			// 一回のみの実行かどうか指定
			_timer.AutoReset = false;

			// Timer稼働
			_timer.Enabled = true;
		}

		/// <summary>
		/// Runs on a thread-pool thread. Under lock(this), a null _timer means StopTimer ran after
		/// this tick was scheduled, so it neither posts nor re-arms.
		/// </summary>
		private void DirectCtrlClock(object sender,System.Timers.ElapsedEventArgs e)
		{
			lock(this){
				if(_timer != null)
				{
					int result = 0;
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
													  out result);

					if(result != CGIError.SUCCESS && _error == 0)
					{
						_equipment.Certificate_Error(result);
					}

					_error = result;
					// Re-arms only after the post finishes, so a slow camera lengthens the period
					// instead of letting posts pile up.
					_timer.Enabled = true;
				}
			}
		}
		
		/// <summary>
		/// Disposes the timer and sets it to null under the lock, which ends the repeat. It resets
		/// _error so the next failure after a restart is reported again. Does nothing when no timer
		/// exists.
		/// </summary>
		private void StopTimer()
		{
			lock(this){
				if(_timer != null)
				{
					_timer.Dispose();
					_timer = null;
					_error = 0;
				}
			}
		}
	}
}
