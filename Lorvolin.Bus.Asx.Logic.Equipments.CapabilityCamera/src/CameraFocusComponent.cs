/*
 * Controls camera focus. Auto posts a single auto-focus CGI, while Far and Near post a focus step
 * with argument "3" or "-3" and post it again every second until End is called. Each public method
 * first checks the camera's catalog name and version. Unsupported cameras go to
 * SwivelControlManager when the FBW_SG option is licensed and Mikami is Yes. Far and Near store
 * _cgiName and _args and call TimerStart, which posts once and arms a one-shot timer handled by
 * FocusClock. Auto and End stop that timer through StopTimer, which also resets _error so
 * Certificate_Error fires again on the next failure.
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
	/// フォーカス制御クラスです。
	/// </summary>
	/// <remarks>追加メソッドに属性を付ける場合は、<see cref="Lorvolin.Bus.Asx.FW.Common.ICommand" />インターフェースも継承してください。</remarks>
	public class CameraFocusComponent : ICameraFocus, ICommand
	{
		/// <summary>
		/// Set by Far and Near and read by TimerStart and FocusClock. Auto writes _args too but
		/// posts under a local name.
		/// </summary>
		private string _cgiName;
		private string[] _args;

		// タイマ
		private System.Timers.Timer _timer;

		private CapabilityCameraComponent _equipment;

		/// <summary>
		/// Result of the last post. Certificate_Error is called only when a failure follows a
		/// stored 0, and StopTimer resets it to 0.
		/// </summary>
		private int _error = 0;

		// タイマ処理間隔（ミリ秒）
		private int _interval = 1000;

		/// <summary>
		/// コンストラクタです
		/// </summary>
		/// <param name="equipment">実装クラスで実装したオブジェクトを格納したIEquipment。</param>
		public CameraFocusComponent(IEquipment equipment)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraFocusComponent.CameraFocusComponent()");
			_equipment = (CapabilityCameraComponent)equipment;
		}

		/// <summary>
		/// フォーカスを自動にする
		/// </summary>
		public virtual void Auto(Int32 chNo)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraFocusComponent.Auto()");
			// Auto uses the auto-focus check, which is separate from the focus check that gates
			// Far, Near and End.
			if(!CapabilityInfoCommon.CheckAutoFocusFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				// 下位互換
				if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FBW_SG) && _equipment.Mikami == MikamiType.Yes)
				{
					SwivelControlManager.Instance.FocusAuto(_equipment.ConvertedHostName);
				}
				return;
			}

			// Ends any Far or Near repeat first, so stepping stops before auto focus is requested.
			StopTimer();

			string cgiName = "";
			// RS485 cameras get a second argument and the _RS485 variant of the CGI.
			if(CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				_args = new string[2];
				_args[0] = "on";					// RS485ポーリング
				_args[1] = "on";					// 角度情報要求
				cgiName = "Focus_Auto_Cgi_CapabilityCamera_RS485";
			}
			else
			{
				_args = new string[1];
				_args[0] = "on";
				cgiName = "Focus_Auto_Cgi_CapabilityCamera";
			}
			
			// Auto posts once and starts no timer.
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

		/// <summary>
		/// 遠くフォーカスを合わせる
		/// </summary>
		public virtual void Far(Int32 chNo)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraFocusComponent.Far()");

			if(!CapabilityInfoCommon.CheckFocusFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				// 下位互換
				if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FBW_SG) && _equipment.Mikami == MikamiType.Yes)
				{
					SwivelControlManager.Instance.FocusFar(_equipment.ConvertedHostName);
				}
				return;
			}

			// Stops the previous repeat before _args and _cgiName are replaced, so FocusClock
			// never posts a half-changed command.
			StopTimer();

			if(CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				_args = new string[2];
				_args[0] = "3";						// 動作量（Focus_Far）
				_args[1] = "on";					// RS485ポーリング
				_cgiName = "Focus_Far_Cgi_CapabilityCamera_RS485";
			}
			else
			{
				_args = new string[1];
				_args[0] = "3";		// 動作量（Focus_Far）
				_cgiName = "Focus_Far_Cgi_CapabilityCamera";
			}

			// Posts the step now and arms the repeat; Near follows the same path with "-3".
			TimerStart();
		}

		/// <summary>
		/// 近くにフォーカスを合わせる
		/// </summary>
		public virtual void Near(Int32 chNo)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraFocusComponent.Near()");

			if(!CapabilityInfoCommon.CheckFocusFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				// 下位互換
				if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FBW_SG) && _equipment.Mikami == MikamiType.Yes)
				{
					SwivelControlManager.Instance.FocusNear(_equipment.ConvertedHostName);
				}
				return;
			}

			StopTimer();

			if(CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
			{
				_args = new string[2];
				_args[0] = "-3";						// 動作量（Focus_Near）
				_args[1] = "on";						// RS485ポーリング
				_cgiName = "Focus_Near_Cgi_CapabilityCamera_RS485";
			}
			else
			{
				_args = new string[1];
				_args[0] = "-3";		// 動作量（Focus_Near）
				_cgiName = "Focus_Near_Cgi_CapabilityCamera";
			}

			TimerStart();
		}

		/// <summary>
		/// フォーカスの制御を終了する
		/// </summary>
		public virtual void End(Int32 chNo)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraFocusComponent.End()");

			// End uses the focus check, the same one as Far and Near, not the auto-focus check.
			if(!CapabilityInfoCommon.CheckFocusFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				// 下位互換
				if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FBW_SG) && _equipment.Mikami == MikamiType.Yes)
				{
					SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
				}
				return;
			}

			// End posts no CGI; with a timer running, stopping the repeat is its only effect.
			if(_timer == null)
				return;
			
			StopTimer();
		}

		/// <summary>
		/// Posts the prepared step synchronously, then builds a one-shot timer that calls
		/// FocusClock after _interval ms.
		/// </summary>
		private void TimerStart()
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraFocusComponent.TimerStart()");
			// CGI実行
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

			// Builds the timer under the same lock that FocusClock and StopTimer take.
			lock(this){
				// タイマー設置
				_timer = new System.Timers.Timer();
				
				// 定周期処理ハンドラ
				_timer.Elapsed += new System.Timers.ElapsedEventHandler(FocusClock);
			
				// 実行間隔
				_timer.Interval = _interval;
				// 一回のみの実行かどうか指定
				_timer.AutoReset = false;

				// Timer稼働
				_timer.Enabled = true;
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread. A null _timer under the lock means End, Auto or another
		/// step already stopped the repeat, so it neither posts nor re-arms.
		/// </summary>
		private void FocusClock(object sender, System.Timers.ElapsedEventArgs e)
		{
			lock(this){
				if(_timer != null)
				{
					APLog.Print("CapabilityCamera", APLog.LogLevel.TraceW, "CameraFocusComponent.FocusClock() cgi=" + _cgiName);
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
					// Re-arms only after the post returns, so posts never overlap and a slow
					// camera lengthens the period.
					_timer.Enabled = true;
				}
			}
		}
		
		/// <summary>
		/// Disposes and clears the timer under the lock and resets _error to 0. Does nothing when
		/// no timer exists.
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

		/// <summary>
		/// カメラのVi制御チェック
		/// </summary>
		public virtual bool ViFoucsOpenCheck()
		{ 
			return false;
		}
	}

}
