/*
 * Integer-coded enums for camera settings and logon outcomes. Explicit values pin each member's
 * number.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
	/// <summary>
	/// The numbers do not follow the name suffixes: Mode13 is 1, Mode3 is 2 and Mode2 is 3.
	/// </summary>
	public enum ImageCapture { None = 0, Mode13 = 1, Mode3 = 2, Mode2 = 3 }

	public enum RtspMode { Off = 0, On = 1, }

	public enum RatioType { four_three = 0, sixteen_nine = 1 }

	public enum Delivery { Multicast = 0, AutoUnicast = 1, ManualUnicast = 2, DualJpeg = 3 }

	public enum AudioCodecType { None = 0, G726 = 1, G711 = 2, AAC = 3 }

	/// <summary>
	/// None is 4, not 0, so default(MultiAutoSetting) is Off.
	/// </summary>
	public enum MultiAutoSetting : int { Off = 0, On = 1, On_image = 2, Off_image = 3, None = 4}

	public enum LogOnResult
	{
		/// <summary>
		/// Zero means no attempt was made, so an unset LogOnResult reads as NoOperation.
		/// </summary>
		NoOperation = 0,
		Ok = 1,
		UserAttestationError = 2,
		PortCompositeError = 3,
		UserExcess = 4,
		Timeout = 5,
		ResolutionError = 6,
		StreamTypeMismatchError = 7,
		StreamTypeOffError = 8,
		ActivexVideoLossError = 9,
		G711Error = 10,
		MulticastAutoStartAuthenticationError = 11,
		ActivexRtspError = 12,
		InternetModeSetAuthenticationError = 13,
		ResolutionChange = 14,
		ResolutionOver = 15,
		ResolutionErrorOfH265 = 16,
		NG = 17, 
		AuthenticationErr = 18,
	}

}
