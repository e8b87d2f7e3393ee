/*
 * Drives continuous pan, tilt and zoom of a fish-eye camera. It posts a direct control CGI and
 * re-posts it every DIRECT_CTRL_CGI_TIME_OUT milliseconds until stopped. Start turns signed pan
 * and tilt steps into values from two lookup tables, stores the arguments in _args, sends once and
 * arms a one-shot timer. DirectCtrlClock re-sends the same _args and re-arms the timer, and End
 * stops the timer and sends a zero command. Creating, firing and disposing _timer run under
 * lock(this), because the timer callback runs on another thread. Errors are reported only when the
 * result changes from zero to non-zero.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Timers;
using System;
namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
	/// <summary>
	/// Summary description for CameraDirectCtrlComponent.
	/// </summary>
	public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand 
	{

		//////////////////////////////////////////////////////////////////////
		// Member constant
		//////////////////////////////////////////////////////////////////////

		// 再送信の間隔
		const int DIRECT_CTRL_CGI_TIME_OUT = 1000;

		/// <summary>
		/// A pan or tilt equal to NONE sends 0, and End sends NONE on all three axes.
		/// </summary>
		private const int NONE = 0;
		private const int FOUR_PTZ_PAN_TILT_CH1 = 1;
		private const int FOUR_PTZ_PAN_TILT_CH4 = 4;

		// パン角度表
		private static int[] _pan =
			{
				83, 87, 89, 92, 95, 97, 99, 103,
				105, 107, 111, 113, 115, 119, 121, 123,
				125, 127, 129, 130, 133, 135, 139, 141,
				143, 146, 147, 149, 153, 155, 157, 158,
				159, 161, 162, 165, 167, 168, 170, 171,
				173, 174, 175, 176, 178, 179, 180, 181,
				183, 184, 185, 186, 188, 189, 190, 199,
				209, 216, 223, 229, 234, 237, 241, 255
			};

		// チルト角度表
		private static int[] _tilt =
			{
				83, 87, 89, 92, 95, 97, 99, 103,
				105, 107, 111, 113, 115, 119, 121, 123,
				125, 127, 129, 130, 133, 135, 139, 141,
				143, 146, 147, 149, 153, 155, 157, 158,
				159, 161, 162, 165, 167, 168, 170, 171,
				173, 174, 175, 176, 178, 179, 180, 181,
				183, 184, 185, 186, 188, 189, 190, 192,
				193, 194, 196, 197, 199, 201, 203, 204
			};

		/// <summary>
		/// Non-null only while re-sending is active. End treats null as never started or already
		/// stopped.
		/// </summary>
		private Timer _timer = null;
		private int _interval = DIRECT_CTRL_CGI_TIME_OUT;
		private string _cgiName = "Direct_Ctrl_Cgi_FishEyeCamera";
		/// <summary>
		/// Saved by Start so that End addresses the same sub-channel.
		/// </summary>
		private int _fourPtzNo;
		private string[] _args;
		private FishEyeCameraComponent _equipment;
		/// <summary>
		/// Result of the previous post, used to report an error only when success turns into
		/// failure. StopTimer resets it to 0.
		/// </summary>
		private int _error;
		/// <summary>
		/// Channel captured for the timer thread, whose callback has no chNo argument.
		/// </summary>
		private int _chNo;

		//////////////////////////////////////////////////////////////////////
		// Initialization
		//////////////////////////////////////////////////////////////////////

		public CameraDirectCtrlComponent( IEquipment equipment )
		{
			APLog.Print( "FishEyeCamera", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()" );

			_equipment = ( FishEyeCameraComponent )equipment;
		}

		//////////////////////////////////////////////////////////////////////
		// Methods
		//////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Starts camera direct control.
		/// </summary>
		public void Start( int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo )
		{
			APLog.Print( "FishEyeCamera", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.Start()" );

			if ( ! CapabilityInfoCommon.CheckDirectCtrlFunction(_equipment.DispCatalogName, _equipment.Version) )
			{
				return;
			}

            // Returns before the timer is touched, so a re-send left running by an earlier Start
            // continues when this check fails.
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

			int panValue = 0;
			if ( pan > NONE )
			{
				// Positive steps index the table from 1. Pan 1 gives _pan[0] = 83 and pan 64 gives
				// the last entry; anything above 64 throws IndexOutOfRangeException.
				panValue = _pan[pan - 1];
			}
			else if ( pan < NONE )
			{
				int dummy = pan + 1;
				// dummy - dummy*2 equals -dummy, so pan -n reads _pan[n-1] and negates it. For
				// example, pan -3 gives dummy -2, index 2 and value -89.
				panValue = 0 - _pan[dummy - ( dummy * 2 )] ;
			}

			int tiltValue = 0;
			if ( tilt > NONE )
			{
				tiltValue = _tilt[tilt-1];
			}
			else if ( tilt < NONE )
			{
				int dummy = tilt + 1;
				// Tilt uses the same scheme on its own table, whose upper entries differ from the
				// pan table.
				tiltValue = 0 - _tilt[dummy - ( dummy * 2 )] ;
			}

			// Stops any earlier re-send before _args is replaced, so the old command is not
			// repeated alongside the new one.
			StopTimer();

			// 送信CGIの作成
			_args = new string[3];
			_args[(int)DirectCtrlParameter.PAN] = System.Convert.ToString(panValue);
			_args[(int)DirectCtrlParameter.TILT] = System.Convert.ToString(tiltValue);
			_args[(int)DirectCtrlParameter.ZOOM] = System.Convert.ToString(zoom);
			// For sub-channels 1 to 4 the channel is appended to the zoom text; zoom 0 with
			// fourPtzNo 2 gives "0&ch=2". Other values add no channel.
			if( FOUR_PTZ_PAN_TILT_CH1 <= fourPtzNo && fourPtzNo <= FOUR_PTZ_PAN_TILT_CH4)
			{
				_args[(int)DirectCtrlParameter.ZOOM] += "&ch=" + fourPtzNo.ToString();
			}

			_fourPtzNo = fourPtzNo;

			// 送信と再送信の処理
			TimerStart(chNo);
		}

		/// <summary>
		/// Ends camera direct control.
		/// </summary>
		public void End(int chNo)
		{
			APLog.Print( "FishEyeCamera", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.End()" );

			if ( ! CapabilityInfoCommon.CheckDirectCtrlFunction(_equipment.DispCatalogName, _equipment.Version) )
			{
				return;
			}
		    
			// Without an active timer there is nothing to stop, so no zero command is sent.
			if ( _timer == null )
			{
				return;
			}

			// 再送信停止
			StopTimer();

            // The timer is already stopped here, so this check decides only whether the zero
            // command is posted.
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

			// 送信CGIの作成
			_args = new string[3];
			_args[(int)DirectCtrlParameter.PAN] = System.Convert.ToString(NONE);
			_args[(int)DirectCtrlParameter.TILT] = System.Convert.ToString(NONE);
			_args[(int)DirectCtrlParameter.ZOOM] = System.Convert.ToString(NONE);
			// Uses the sub-channel saved by Start; StopTimer does not clear it.
			if( FOUR_PTZ_PAN_TILT_CH1 <= _fourPtzNo && _fourPtzNo <= FOUR_PTZ_PAN_TILT_CH4 )
			{
				_args[(int)DirectCtrlParameter.ZOOM] += "&ch=" + _fourPtzNo.ToString();
			}
			int error = 0;
			ControlCgiSender.PostEquipmentCgi( _equipment.HostName, _equipment.HttpPort, 
				_equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
				_cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error );
			// StopTimer has just reset _error, so this compares against a fresh state.
			if ( error != 0 && _error == 0)
			{
				_equipment.Certificate_Error(error, chNo );
			}
			_error = error;
		}		
		
		/// <summary>
		/// Starts the Timer and sends the direct ctrl Cgi.
		/// </summary>
		private void TimerStart(int chNo)
		{
			APLog.Print( "FishEyeCamera", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.TimerStart()" );

			// CGI送信
			int error = 0;
			// The first request goes out at once, so control starts without waiting one interval.
			ControlCgiSender.PostEquipmentCgi( _equipment.HostName, _equipment.HttpPort, 
				_equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
				_cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error );
			if ( error != 0 && _error == 0)
			{
				_equipment.Certificate_Error(error, chNo );
			}
			_error = error;

			// 再送信を開始
			lock( this )
			{
				_timer = new System.Timers.Timer();
				_timer.Elapsed += new ElapsedEventHandler(DirectCtrlClock);
				_timer.Interval = _interval;
				// With AutoReset false the timer fires once. DirectCtrlClock re-enables it after
				// each post, so the next send is scheduled only after the previous one returns.
				_timer.AutoReset = false;
				_timer.Enabled = true;
				_chNo = chNo;
			}
		}

		/// <summary>
		/// Sends the direct control Cgi
		/// </summary>
		private void DirectCtrlClock(object sender, ElapsedEventArgs e)
		{
			lock( this )
			{
				// A null _timer means StopTimer ran while this event was pending, so nothing is
				// sent after stopping.
				if (_timer != null)
				{
					APLog.Print( "FishEyeCamera", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + _cgiName );

					// CGI送信
					int error = 0;
					ControlCgiSender.PostEquipmentCgi( _equipment.HostName, _equipment.HttpPort, 
						_equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
						_cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error );
					// Repeated failures are reported once. While _error is non-zero the handler is
					// skipped, until a successful post sets it back to 0.
					if ( error != 0 && _error == 0)
					{
						_equipment.Certificate_Error(error, _chNo );
					}
					_error = error;

					// 再送信
					_timer.Enabled = true;
				}
			}
		}
		
		/// <summary>
		/// Kills the Timer and initialize its variables.
		/// </summary>
		private void StopTimer()
		{
			lock( this )
			{
				if ( _timer != null )
				{
					// Disposing and nulling inside the lock pairs with the null check in
					// DirectCtrlClock.
					_timer.Dispose();
					_timer = null;
					// Clearing _error makes the next session report its first failure again.
					_error = 0;
					_chNo = 0;
				} 
			}
		}
	}
}
