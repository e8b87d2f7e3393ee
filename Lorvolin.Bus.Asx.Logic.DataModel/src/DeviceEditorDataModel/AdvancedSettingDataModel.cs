/*
 * Holds one camera's advanced settings as a flat, serializable set of values for the device editor
 * data layer. Each public member is a plain get/set over its own storage, with no validation,
 * conversion or change notification. Whatever a caller writes, including negative numbers or null
 * strings, is kept and returned unchanged. Most numeric settings are ints that default to 0 and
 * most strings default to empty, but the port starts at 80 and the camera type text starts with a
 * fixed non-empty label. No member reads or updates another, so related values such as a type code
 * and its text must be kept in step by callers.
 */
#region USE
using System;

#endregion

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// With [Serializable], runtime formatters such as BinaryFormatter store the private fields by
    /// name, so renaming or retyping a backing field changes the serialized shape of this model.
    /// </summary>
    [Serializable]
    public class AdvancedSettingDataModel
    {
        /// <summary>
        /// Selection flag behind IsChecked; it starts false, so a new instance is unselected until
        /// a caller sets it.
        /// </summary>
        private bool _isChecked = false;

        /// <summary>
        /// The initialized string fields start empty rather than null, so string members can be
        /// called on a fresh instance's IPAddress, CameraTitle and similar properties without a
        /// null check.
        /// </summary>
        private string _ipAddress = "";

        private string _cameraTitle = "";

        /// <summary>
        /// The default port is 80. PortNumber accepts any int, including 0, negatives or values
        /// above 65535, because its setter does not check the range.
        /// </summary>
        private int _portNumber = 80;

        private string _model = "";
        
        /// <summary>
        /// RecorderCameraTitle and AsmCameraTitle are stored apart from CameraTitle, and no member
        /// copies one title into another.
        /// </summary>
        private string _recorderCameraTitle = "";

        private string _asmCameraTitle = "";

        /// <summary>
        /// CameraType and CameraTypeText are stored separately. The code 0 and the default text are
        /// paired only by their initial values, and setting one never changes the other.
        /// </summary>
        private int _cameraType = 0;

        private string _cameraTypeText = "ドーム型カメラ1";

        private int _live = 0;

        private int _compressionTechnology = 0;

        private int _authentication = 0;

        private int _resolution = 0;

        private int _rate = 0;

        private int _jpegResolution = 0;

        /// <summary>
        /// This is the only float setting. Its 0.0F default stays until a caller assigns a value
        /// through GetJpegImageUpdateSpeed, which is a property despite its name.
        /// </summary>
        private float _getJpegImageUpdateSpeed = 0.0F;

        private int _streamType = 0;

        private int _interNetMode = 0;

        private int _ssl = 0;

        private int _cipher = 0;

        private int _autoTracking = 0;

        private int _imageQuality = 0;

        private int _audioRecording = 0;

        private int _linkedCamera = 0;

        private int _motionSensingAlarm = 0;

        private int _avTimingCorrection = 0;

        private int _smartCoding = 0;

        /// <summary>
        /// MOR, MORInit and MORNormal are three independent ints, and nothing here ties their
        /// values together.
        /// </summary>
        private int _mor = 0;

        private int _morInit = 0;

        private int _morNormal = 0;

        private int _osdNameDisp = 0;

        /// <summary>
        /// _osdName starts empty, while the related _osdNameDisp and _osdNameDispPos start at 0.
        /// All three are set independently.
        /// </summary>
        private string _osdName = "";

        private int _timeDisp = 0;

        private int _osdNameDispPos = 0;

        /// <summary>
        /// FourStreamMode is stored beside the per-stream blocks below but does not enable or clear
        /// them, so all four blocks keep their values whatever it holds.
        /// </summary>
        private int _fourStreamMode = 0;

        /// <summary>
        /// Each of the four streams has the same six ints: resolution, streaming mode, max bit
        /// rate, control period, and client max and min bit rate, numbered 1 to 4 in the names.
        /// Nothing here orders the client min value against the client max.
        /// </summary>
        private int _stream1Resolution = 0;

        private int _streamingMode1 = 0;

        private int _stream1MaxBitRate = 0;

        private int _stream1ControlPeriod = 0;

        private int _stream1ClientMaxBitRate = 0;

        private int _stream1ClientMinBitRate = 0;

        private int _stream2Resolution = 0;

        private int _streamingMode2 = 0;

        private int _stream2MaxBitRate = 0;

        private int _stream2ControlPeriod = 0;

        private int _stream2ClientMaxBitRate = 0;

        private int _stream2ClientMinBitRate = 0;

        private int _stream3Resolution = 0;

        private int _streamingMode3 = 0;

        private int _stream3MaxBitRate = 0;

        private int _stream3ControlPeriod = 0;

        private int _stream3ClientMaxBitRate = 0;

        private int _stream3ClientMinBitRate = 0;

        private int _stream4Resolution = 0;

        private int _streamingMode4 = 0;

        private int _stream4MaxBitRate = 0;

        private int _stream4ControlPeriod = 0;

        private int _stream4ClientMaxBitRate = 0;

        private int _stream4ClientMinBitRate = 0;

        private int _refreshInterval = 0;

        private int _installationMethod = 0;

        /// <summary>
        /// Backing field for ImageRotation. Its name differs from the property's, and the field
        /// name is the one that field-based serialization records.
        /// </summary>
        private int _imgRotation = 0;

        private int _panTiltFlip = 0;

        private int _superDynamic_WideDynamic = 0;

        private int _darkCorrection = 0;

        private int _lumpDisp = 0;

        private int _backLightCorrection = 0;

        private int _amountOfLightControl = 0;

        private int _autoSlowShutter = 0;

        private int _switchingBlackAndWhite = 0;

        private int _vmdAlarm = 0;

        private int _vmdSensitivity = 0;

        private int _micSensitivity = 0;

		/// <summary>
		/// These auto-properties use compiler-generated backing fields, which field-based
		/// serialization also stores. IsOffline and IsMaster start false.
		/// </summary>
		public bool IsOffline { get; set; }

		public bool IsMaster { get; set; }

		/// <summary>
		/// Unlike the initialized string fields above, SearchModelName has no initializer and
		/// starts null.
		/// </summary>
		public string SearchModelName { get; set; }
		
        /// <summary>
        /// Separate from _model: CameraModel and Model are two independent strings, and assigning
        /// one leaves the other unchanged.
        /// </summary>
        private string _cameraModel = "";

        /// <summary>
        /// Each property from here on reads and assigns its backing field directly, so a read
        /// returns the last value written and has no side effects.
        /// </summary>
        public bool IsChecked
		{
			get{ return _isChecked; }
            set{ _isChecked = value; }
        }

        public string IPAddress
		{
			get{ return _ipAddress; }
            set{ _ipAddress = value; }
        }

        public string CameraTitle
		{
			get{ return _cameraTitle; }
            set{ _cameraTitle = value; }
        }

        public int PortNumber
		{
			get{ return _portNumber; }
            set{ _portNumber = value; }
        }

        public string Model
		{
			get{ return _model; }
            set{ _model = value; }
        }

        public string RecorderCameraTitle
		{
			get{ return _recorderCameraTitle; }
            set{ _recorderCameraTitle = value; }
        }

        public string AsmCameraTitle
		{
			get{ return _asmCameraTitle; }
            set{ _asmCameraTitle = value; }
        }

        public int Live
		{
			get{ return _live; }
            set{ _live = value; }
        }

        public int CameraType
		{
			get{ return _cameraType; }
            set{ _cameraType = value; }
        }

        public string CameraTypeText
		{
			get{ return _cameraTypeText; }
            set{ _cameraTypeText = value; }
        }

        public int CompressionTechnology
		{
			get{ return _compressionTechnology; }
            set{ _compressionTechnology = value; }
        }

        public int Authentication
		{
			get{ return _authentication; }
            set{ _authentication = value; }
        }

        public int Resolution
		{
			get{ return _resolution; }
            set{ _resolution = value; }
        }

        public int Rate
		{
			get{ return _rate; }
            set{ _rate = value; }
        }

        public int JpegResolution
		{
			get{ return _jpegResolution; }
            set{ _jpegResolution = value; }
        }

        /// <summary>
        /// Returns the float field as stored, with no rounding or limits.
        /// </summary>
        public float GetJpegImageUpdateSpeed
		{
			get{ return _getJpegImageUpdateSpeed; }
            set{ _getJpegImageUpdateSpeed = value; }
        }

        public int StreamType
		{
			get{ return _streamType; }
            set{ _streamType = value; }
        }

        public int InterNetMode
		{
			get{ return _interNetMode; }
            set{ _interNetMode = value; }
        }

        public int SSL
		{
			get{ return _ssl; }
            set{ _ssl = value; }
        }

        public int Cipher
		{
			get{ return _cipher; }
            set{ _cipher = value; }
        }

        public int AutoTracking
		{
			get{ return _autoTracking; }
            set{ _autoTracking = value; }
        }

        public int ImageQuality
		{
			get{ return _imageQuality; }
            set{ _imageQuality = value; }
        }

        public int AudioRecording
		{
			get{ return _audioRecording; }
            set{ _audioRecording = value; }
        }

        public int LinkedCamera
		{
			get{ return _linkedCamera; }
            set{ _linkedCamera = value; }
        }

        public int MotionSensingAlarm
		{
			get{ return _motionSensingAlarm; }
            set{ _motionSensingAlarm = value; }
        }

        public int AVTimingCorrection
		{
			get{ return _avTimingCorrection; }
            set{ _avTimingCorrection = value; }
        }

        public int SmartCoding
		{
			get{ return _smartCoding; }
            set{ _smartCoding = value; }
        }

        public int MOR
		{
			get{ return _mor; }
            set{ _mor = value; }
        }

        public int MORInit
		{
			get{ return _morInit; }
            set{ _morInit = value; }
        }

        public int MORNormal
		{
			get{ return _morNormal; }
            set{ _morNormal = value; }
        }

        public string CameraModel
		{
			get{ return _cameraModel; }
            set{ _cameraModel = value; }
        }

        public int OsdNameDisp
		{
			get{ return _osdNameDisp; }
            set{ _osdNameDisp = value; }
        }

        public string OsdName
		{
			get{ return _osdName; }
            set{ _osdName = value; }
        }

        public int TimeDisp
		{
			get{ return _timeDisp; }
            set{ _timeDisp = value; }
        }
        public int OsdNameDispPos
		{
			get{ return _osdNameDispPos; }
            set{ _osdNameDispPos = value; }
        }

        public int FourStreamMode
		{
			get{ return _fourStreamMode; }
            set{ _fourStreamMode = value; }
        }

        public int Stream1Resolution
		{
			get{ return _stream1Resolution; }
            set{ _stream1Resolution = value; }
        }

        public int StreamingMode1
		{
			get{ return _streamingMode1; }
            set{ _streamingMode1 = value; }
        }

        public int Stream1MaxBitRate
		{
			get{ return _stream1MaxBitRate; }
            set{ _stream1MaxBitRate = value; }
        }

        public int Stream1ControlPeriod
		{
			get{ return _stream1ControlPeriod; }
            set{ _stream1ControlPeriod = value; }
        }

        public int Stream1ClientMaxBitRate
		{
			get{ return _stream1ClientMaxBitRate; }
            set{ _stream1ClientMaxBitRate = value; }
        }

        public int Stream1ClientMinBitRate
		{
			get{ return _stream1ClientMinBitRate; }
            set{ _stream1ClientMinBitRate = value; }
        }

        public int Stream2Resolution
		{
			get{ return _stream2Resolution; }
            set{ _stream2Resolution = value; }
        }

        public int StreamingMode2
		{
			get{ return _streamingMode2; }
            set{ _streamingMode2 = value; }
        }

        public int Stream2MaxBitRate
		{
			get{ return _stream2MaxBitRate; }
            set{ _stream2MaxBitRate = value; }
        }

        public int Stream2ControlPeriod
		{
			get{ return _stream2ControlPeriod; }
            set{ _stream2ControlPeriod = value; }
        }

        public int Stream2ClientMaxBitRate
		{
			get{ return _stream2ClientMaxBitRate; }
            set{ _stream2ClientMaxBitRate = value; }
        }

        public int Stream2ClientMinBitRate
		{
			get{ return _stream2ClientMinBitRate; }
            set{ _stream2ClientMinBitRate = value; }
        }

        public int Stream3Resolution
		{
			get{ return _stream3Resolution; }
            set{ _stream3Resolution = value; }
        }

        public int StreamingMode3
		{
			get{ return _streamingMode3; }
            set{ _streamingMode3 = value; }
        }

        public int Stream3MaxBitRate
		{
			get{ return _stream3MaxBitRate; }
            set{ _stream3MaxBitRate = value; }
        }

        public int Stream3ControlPeriod
		{
			get{ return _stream3ControlPeriod; }
            set{ _stream3ControlPeriod = value; }
        }

        public int Stream3ClientMaxBitRate
		{
			get{ return _stream3ClientMaxBitRate; }
            set{ _stream3ClientMaxBitRate = value; }
        }

        public int Stream3ClientMinBitRate
		{
			get{ return _stream3ClientMinBitRate; }
            set{ _stream3ClientMinBitRate = value; }
        }
        
        public int Stream4Resolution
		{
			get{ return _stream4Resolution; }
            set{ _stream4Resolution = value; }
        }

        public int StreamingMode4
		{
			get{ return _streamingMode4; }
            set{ _streamingMode4 = value; }
        }

        public int Stream4MaxBitRate
		{
			get{ return _stream4MaxBitRate; }
            set{ _stream4MaxBitRate = value; }
        }

        public int Stream4ControlPeriod
		{
			get{ return _stream4ControlPeriod; }
            set{ _stream4ControlPeriod = value; }
        }

        public int Stream4ClientMaxBitRate
		{
			get{ return _stream4ClientMaxBitRate; }
            set{ _stream4ClientMaxBitRate = value; }
        }

        public int Stream4ClientMinBitRate
		{
			get{ return _stream4ClientMinBitRate; }
            set{ _stream4ClientMinBitRate = value; }
        }

        public int RefreshInterval
		{
			get{ return _refreshInterval; }
            set{ _refreshInterval = value; }
        }

        public int InstallationMethod
		{
			get{ return _installationMethod; }
            set{ _installationMethod = value; }
        }

        /// <summary>
        /// ImageRotation reads and writes _imgRotation, so search by either name when tracing this
        /// setting.
        /// </summary>
        public int ImageRotation
		{
			get{ return _imgRotation; }
            set{ _imgRotation = value; }
        }

        public int PanTiltFlip
		{
			get{ return _panTiltFlip; }
            set{ _panTiltFlip = value; }
        }

        public int SuperDynamic_WideDynamic
		{
			get{ return _superDynamic_WideDynamic; }
            set{ _superDynamic_WideDynamic = value; }
        }

        public int DarkCorrection
		{
			get{ return _darkCorrection; }
            set{ _darkCorrection = value; }
        }

        public int LumpDisp
		{
			get{ return _lumpDisp; }
            set{ _lumpDisp = value; }
        }

        public int BackLightCorrection
		{
			get{ return _backLightCorrection; }
            set{ _backLightCorrection = value; }
        }

        public int AmountOfLightControl
		{
			get{ return _amountOfLightControl; }
            set{ _amountOfLightControl = value; }
        }

        public int AutoSlowShutter
		{
			get{ return _autoSlowShutter; }
            set{ _autoSlowShutter = value; }
        }

        public int SwitchingBlackAndWhite
		{
			get{ return _switchingBlackAndWhite; }
            set{ _switchingBlackAndWhite = value; }
        }

        public int VmdAlarm
		{
			get{ return _vmdAlarm; }
            set{ _vmdAlarm = value; }
        }

        public int VmdSensitivity
		{
			get{ return _vmdSensitivity; }
            set{ _vmdSensitivity = value; }
        }

        /// <summary>
        /// This is the last field-backed property. OsdName2 below is an auto-property whose string
        /// starts null, unlike OsdName, which starts empty.
        /// </summary>
        public int MicSensitivity
		{
			get{ return _micSensitivity; }
            set{ _micSensitivity = value; }
        }

        /// <summary>OSD名称2</summary>
        public string OsdName2 { get; set; }
    }
}
