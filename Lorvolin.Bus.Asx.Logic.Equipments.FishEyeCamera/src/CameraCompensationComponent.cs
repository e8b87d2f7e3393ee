/*
 * Sends either a compensation action or a compensation value to a fish-eye camera, chosen by
 * whether action is -1. It passes the CGI result to the camera's Certificate_Error for the
 * channel. On models that pass the H265 capability check, a numeric value is first rescaled to a
 * level from 0 to 8.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
	/// <summary>
	/// Summary description for CameraCompensationComponent.
	/// </summary>
	public class CameraCompensationComponent : ICameraCompensation, ICommand 
	{
		//////////////////////////////////////////////////////////////////////
		// Member variables
		//////////////////////////////////////////////////////////////////////

		private FishEyeCameraComponent _equipment;

		//////////////////////////////////////////////////////////////////////
		// Initialization
		//////////////////////////////////////////////////////////////////////

		public CameraCompensationComponent( IEquipment equipment )
		{
			APLog.Print( "FishEyeCamera", APLog.LogLevel.Debug, "CameraCompensationCompenent.CameraCompensationComponent()" );

			_equipment = ( FishEyeCameraComponent )equipment;
		}

		//////////////////////////////////////////////////////////////////////
		// Methods
		//////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Starts the camera compensation.
		/// </summary>
		public virtual void CameraCompensation( int chNo, int action, string compensationValue )
		{
			APLog.Print( "FishEyeCamera", APLog.LogLevel.Debug, "CameraCompensationComponent.CameraCompensation()" );
			
			string[] args = new string[1];
			// Cgi execute result
			int result;

		    int compensationValueInt;
		    // Rescaling happens only when the H265 check passes and the text parses as an int.
		    // Otherwise compensationValue is sent unchanged, non-numeric text included.
		    if (CapabilityInfoCommon.CheckH265Function(_equipment.DispCatalogName, _equipment.Version) &&
		        int.TryParse(compensationValue, out compensationValueInt))
		    {
		        if (compensationValueInt == 0)
		        {
		            compensationValueInt = 0;
		        }
		        else if (compensationValueInt >= 1 && compensationValueInt <= 127)
		        {
		            // Integer division maps 1 to 127 onto levels 1 to 8. For example, 15 gives 0+1
		            // = 1, 40 gives 2+1 = 3, and 127 gives 7+1 = 8.
		            compensationValueInt = compensationValueInt/16 + 1;
		        }
		        else
		        {
		            // Negative values and anything above 127 become the top level, 8.
		            compensationValueInt = 8;
		        }
		        compensationValue = compensationValueInt.ToString();
		    }

		    result = 0;
			// Any action other than -1 is sent on its own, and the compensation value, rescaled or
			// not, is ignored.
			if ( action != -1 )
			{
				args[0] = action.ToString();
				//送信
				ControlCgiSender.PostEquipmentCgiRet( _equipment.HostName, _equipment.HttpPort, 
					_equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
					"Compensation_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out result );

				_equipment.Certificate_Error( result, chNo );

			}
			else
			{
				// An action of -1 selects the value-setting CGI, which sends the possibly rescaled
				// text.
				args[0] = compensationValue;
				//送信
				ControlCgiSender.PostEquipmentCgiRet( _equipment.HostName, _equipment.HttpPort, 
					_equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, 
					"SetCompensationValue_Cgi_FishEyeCamera", args, _equipment.SslFlag, _equipment.Authentication, out result );

				_equipment.Certificate_Error( result, chNo );

			}
		}
	}
}
