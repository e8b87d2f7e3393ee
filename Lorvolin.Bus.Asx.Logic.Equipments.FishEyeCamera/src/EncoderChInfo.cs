namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
  using System;

  using Lorvolin.Bus.Asx.FW.Equipments;

  /// <summary>Defines information for each fish-eye camera module encoder channel.</summary>
  public class EncoderChInfo
  {
    #region Member variables

    /// <summary>Log on session settings</summary>
    private LogOnInfo _logOnInfo;

    /// <summary>Uid acquisition object</summary>
    private LogOnRetry _getUidRetry;

    /// <summary>Audio Status
    /// <para>This includes mute and volume information</para></summary>
    private AudioStatusComponent _audioStatus;

    /// <summary>Channel number</summary>
    private int _chNumber;

    /// <summary>Image format</summary>
    private int _imageFormat;

    /// <summary>Frame Rate</summary>
    private float _frameRate;

    /// <summary>Camera ID</summary>
    private int _cameraId;

    /// <summary>Resolution of JPEG</summary>
    private ResolutionType _jpegResolution;

    /// <summary>Base stream type number<para />
    ///<t/>[0,1,2] → MJPG only base stream<para />
    ///<t/>[3,4,5] → H264 only base stream<para />
    ///<t/>[6,7,8] → MJPG + H264 base double stream<para />
    ///</summary>
    private int _baseStreamType;

    /// <summary>Stream type number<para />
    ///<t/>[0,1,3,4,6,7,9,10,12,13] → MJPG only display or MJPG + H264 double stream<para />
    ///<t/>[2,5] → MJPG only record<para />
    ///<t/>[8,11] → H264 only record<para />
    ///<t/>[3,4,9,10] → Simple H264<para />
    ///<t/>[5,8,11] → Simple H264 record<para />
    ///<t/>[6,7,12,13] → H264 vector map<para />
    /// </summary>
    private int _streamType;

    /// <summary>Screen to display</summary>
    private int _screenNumber;
    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the logon information containing need credential information for connection
    /// </summary>
    public LogOnInfo LogOnInfo { get { return this._logOnInfo; } set { this._logOnInfo = value; } }

    /// <summary>
    /// Gets or sets the get uid retry object.
    /// <para>This need for interacting with camera module</para>
    /// </summary>
    public LogOnRetry LogOnRetry { get { return this._getUidRetry; } set { this._getUidRetry = value; } }

    /// <summary>Gets or sets the Audio status.This includes mute and volume information</summary>
    public AudioStatusComponent AudioStatus { get { return this._audioStatus; } set { this._audioStatus = value; } }

    /// <summary>Gets the channel number.</summary>
    public int ChNumber { get { return this._chNumber; } }

    /// <summary>Gets the image format.</summary>
    public int ImageFormat { get { return this._imageFormat; } }

    /// <summary>Gets the frame rate.</summary>
    public float FrameRate { get { return this._frameRate; } }

    /// <summary>Gets the Camera ID.</summary>
    public int CameraId { get { return this._cameraId; } }

    /// <summary>Gets the resolution of JPEG.</summary>
    public ResolutionType JpegResolution { get { return this._jpegResolution; } }

    /// <summary>Gets the base stream type number<para />[0,1,2] → MJPG only base stream<para />[3,4,5] → H264 only base stream<para />[6,7,8] → MJPG + H264 base double stream</summary>
    public int BaseStreamType { get { return this._baseStreamType; } }

    /// <summary>Gets or Sets the stream type number<para />[0,1,3,4,6,7,9,10,12,13] → MJPG only display or MJPG + H264 double stream<para />[2,5] → MJPG only record<para />[8,11] → H264 only record<para />[3,4,9,10] → Simple H264<para />[5,8,11] → Simple H264 record<para />[6,7,12,13] → H264 vector map</summary>
    public int StreamType { get { return this._streamType; } set { this._streamType = value; } }

    /// <summary>Gets or Sets the number of the screen to be displayed.</summary>
    public int ScreenNumber { get { return this._screenNumber; } set { this._screenNumber = value; } }

    /// <summary>
    /// Gets or sets the layout type of the area
    /// </summary>
    public AreaLayoutType LayoutType { get; set; }

    /// <summary>Gets or sets the aspect type of the area
    /// </summary>
    public AreaQuoridorType AspectType { get; set; }
    #endregion

    #region Constructors

    /// <summary>Initializes a new instance of the <see cref="EncoderChInfo" /> class</summary>
    /// <param name="encoderCh">The encoder Ch.</param>
    /// <param name="imageFormat">The image format.</param>
    /// <param name="frameRate">The frame rate.</param>
    /// <param name="cameraId">The camera Id.</param>
    /// <param name="JpegResolution">The resolution of JPEG.</param>
    /// <param name="baseStreamType">Type of the base stream.</param>
    public EncoderChInfo(int encoderCh, int imageFormat, float frameRate, int cameraId, ResolutionType JpegResolution, int baseStreamType)
    {
      // Channel number, image format, frame rate, camera id and JPEG resolution have no setters,
      // so they are fixed for the life of this instance; a change to any of them needs a new
      // EncoderChInfo.
      _chNumber = encoderCh;
      // Image format and frame rate are stored as given, with no range check, so any value the
      // caller passes is kept.
      _imageFormat = imageFormat;
      _frameRate = frameRate;
      // Logon, retry and audio state are not set here and stay null until assigned through their
      // properties, so code reading them must allow for null.
      _cameraId = cameraId;
      // The JPEG resolution is kept separately from the stream types, which are plain numbers, so
      // nothing here checks that the two agree.
      _jpegResolution = JpegResolution;
      // The current stream type starts equal to the base stream type; only StreamType has a
      // setter, so later changes move this value while BaseStreamType keeps the value given here.
      _streamType = baseStreamType;
      // BaseStreamType is read-only after construction and stays the value from the constructor,
      // which lets callers compare the current stream type against it to tell whether the stream
      // has been switched away from its starting type.
      _baseStreamType = baseStreamType;
    }
    #endregion
  }
}
