using System.Runtime.InteropServices;

namespace DrareRix
{
    /// <summary>
    /// Dispatch interface of the analytics ActiveX control, with the members AxipropsapiCtrl calls.
    /// Property DispIds are those the wrapper declares; methods are bound by name. It is asked
    /// for as IDispatch, which every ActiveX control answers, and every call goes through
    /// IDispatch::Invoke.
    /// </summary>
    [ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IipropsapiCtrl
    {
        [DispId(28)] int BackColor { get; set; }
        [DispId(40)] int H264Port { get; set; }
        [DispId(41)] int H264Resolution { get; set; }
        [DispId(42)] int FtpPort { get; set; }
        [DispId(43)] int FtpTransMode { get; set; }
        [DispId(44)] int OnFtpStatusCBEnable { get; set; }
        [DispId(45)] int TransFrameRate { get; set; }
        [DispId(46)] int TotalDecRate { get; set; }
        [DispId(47)] int StreamNumber { get; set; }
        [DispId(48)] int MulticastAutoConf { get; set; }
        [DispId(49)] string SearchResultEx { get; }
        [DispId(50)] int OnSearchExCBEnable { get; set; }
        [DispId(51)] string SearchMultiChMask { get; set; }
        [DispId(52)] int SkipRecordGap { get; set; }
        [DispId(53)] int DigitalZoom { get; set; }
        [DispId(54)] int DigitalZoomMode { get; set; }
        [DispId(55)] int DigitalZoomPositionX { get; }
        [DispId(56)] int DigitalZoomPositionY { get; }
        [DispId(57)] int ImageResolutionHeight { get; }
        [DispId(58)] int ImageResolutionWidth { get; }
        [DispId(59)] int AudioRcvEnable { get; set; }
        [DispId(60)] int AudioRcvVolume { get; set; }
        [DispId(61)] int AudioRcvMute { get; set; }
        [DispId(62)] int AudioSendVolume { get; set; }
        [DispId(63)] int AudioSendMute { get; set; }
        [DispId(64)] int OnRecordStatusEnable { get; set; }
        [DispId(65)] int OnSaveFileEnable { get; set; }
        [DispId(66)] string MultiScreenChannel { get; set; }
        [DispId(67)] int PicturePosTopX { get; }
        [DispId(68)] int PicturePosTopY { get; }
        [DispId(69)] int PicturePosBottomX { get; }
        [DispId(70)] int PicturePosBottomY { get; }
        [DispId(71)] int PictureFitMode { get; set; }
        [DispId(72)] int DecResolutionMode { get; set; }
        [DispId(73)] string FilePassword { get; set; }
        [DispId(74)] int ProgressInterval { get; set; }
        [DispId(75)] int OnConvertFileEnable { get; set; }
        [DispId(76)] int CorrectDistortionMode { get; set; }
        [DispId(77)] int StabilizationMode { get; set; }
        [DispId(78)] string FileInfo { get; }
        [DispId(79)] string FtpFileList { get; }
        [DispId(161)] int InternetMode { get; set; }
        [DispId(164)] int RollingDegree { get; set; }
        [DispId(169)] int RtpPortMode { get; set; }
        [DispId(265)] int MicAVTimeAlignment { get; set; }
        [DispId(266)] int OutputGainCoef { get; set; }
        [DispId(267)] int VoiceClearMode { get; set; }
        [DispId(268)] int VoiceClearFrequency { get; set; }
        [DispId(269)] int NoiseReductionMode { get; set; }
        [DispId(270)] int AudioExtractGainCoef { get; set; }
        [DispId(271)] int AngleFromPosVertical { get; }
        [DispId(272)] int AngleFromPosHorizontal { get; }
        [DispId(273)] int PosFromAngleX { get; }
        [DispId(274)] int PosFromAngleY { get; }
        [DispId(275)] int AudioExtractionAngleH { get; }
        [DispId(276)] int AudioExtractionAngleV { get; }
        [DispId(278)] int QueryFunctionRet { get; }
        [DispId(279)] int SnapShotExMode { get; set; }
        [DispId(280)] int VESnowEnable { get; set; }
        [DispId(281)] int VEDtccEnable { get; set; }
        [DispId(282)] int VEFrmsynEnable { get; set; }
        [DispId(283)] int VEDecMaxRate { get; set; }
        [DispId(284)] int VEProcMode { get; set; }
        [DispId(285)] int VESnowMode { get; }
        [DispId(286)] int VESnowLv { get; }
        [DispId(287)] int VEDtccMode { get; }
        [DispId(288)] int VEDtccLv { get; }
        [DispId(289)] int VEDtccBrightness { get; }
        [DispId(290)] int VEDtccColor { get; }
        [DispId(291)] int VEDtccSize { get; }
        [DispId(292)] int VEFrmType { get; }
        [DispId(293)] int VEFrmPrecision { get; }
        [DispId(294)] int VEFrmRange { get; }
        [DispId(295)] int VEFrmDetectMode { get; }
        [DispId(296)] int VEFrmDetectLv { get; }
        [DispId(297)] int VEFrmNoiseLv { get; }
        [DispId(298)] int VEMaskXPos { get; }
        [DispId(299)] int VEMaskYPos { get; }
        [DispId(300)] int VEMaskWidth { get; }
        [DispId(301)] int VEMaskHeight { get; }
        [DispId(302)] int VEMaskImageWidth { get; }
        [DispId(303)] int VEMaskImageHeight { get; }
        [DispId(326)] int CroppingEnabled { get; set; }
        [DispId(327)] int MaxDrawRate { get; set; }
        [DispId(328)] int CropRectLtX { get; }
        [DispId(329)] int CropRectLtY { get; }
        [DispId(330)] int CropRectRbX { get; }
        [DispId(331)] int CropRectRbY { get; }
        [DispId(332)] int CropDrawRectLtX { get; }
        [DispId(333)] int CropDrawRectLtY { get; }
        [DispId(334)] int CropDrawRectRbX { get; }
        [DispId(335)] int CropDrawRectRbY { get; }
        [DispId(336)] int CropDrawMode { get; }
        [DispId(338)] int CropMarkerLColor { get; }
        [DispId(339)] int CropMarkerEColor { get; }
        [DispId(342)] int CropMarkerMode { get; }
        [DispId(0x00000001)] string IPAddr { get; set; }
        [DispId(0x00000002)] int HttpPort { get; set; }
        int SecureCommunicationMode { get; set; }
        [DispId(0x00000003)] int HttpTimeout { get; set; }
        [DispId(0x00000004)] string ProxyName { get; set; }
        [DispId(0x00000005)] int ProxyPort { get; set; }
        [DispId(0x00000006)] int AccessType { get; set; }
        [DispId(0x00000007)] int UID { get; }
        [DispId(0x00000008)] string UserName { get; set; }
        [DispId(0x00000009)] string Password { get; set; }
        [DispId(0x0000000A)] string DeviceModel { get; }
        [DispId(0x0000000B)] int MPEG4Port { get; set; }
        [DispId(0x0000000C)] string MulticastAddr { get; set; }
        [DispId(0x0000000D)] int MPEG4Resolution { get; set; }
        [DispId(0x0000000E)] int JPEGResolution { get; set; }
        [DispId(0x0000000F)] int StreamFormat { get; set; }
        [DispId(0x00000010)] int DeviceType { get; set; }
        [DispId(0x00000011)] int OnErrorEnable { get; set; }
        [DispId(0x00000012)] int OnDevStatusEnable { get; set; }
        [DispId(0x00000013)] int OnRecStatusEnable { get; set; }
        [DispId(0x00000014)] int OnPlayStatusEnable { get; set; }
        [DispId(0x00000015)] int OnImageRefreshEnable { get; set; }
        [DispId(0x00000016)] int OnOpStatusEnable { get; set; }
        [DispId(0x00000017)] int OnAlmStatusEnable { get; set; }
        [DispId(0x00000018)] int OnRecStatusCBEnable { get; set; }
        [DispId(0x00000019)] int OnPlayStatusCBEnable { get; set; }
        [DispId(0x0000001A)] int OnOpStatusCBEnable { get; set; }
        [DispId(0x0000001B)] int OnAlmStatusCBEnable { get; set; }
        [DispId(0x0000001D)] int MouseDownEnable { get; set; }
        [DispId(0x0000001E)] int MouseUpEnable { get; set; }
        [DispId(0x0000001F)] int DblClickEnable { get; set; }
        [DispId(0x00000020)] int MouseMoveEnable { get; set; }
        [DispId(0x00000021)] int MouseWheelEnable { get; set; }
        [DispId(0x00000022)] int CameraPosPan { get; }
        [DispId(0x00000023)] int CameraPosTilt { get; }
        [DispId(0x00000024)] int CameraPosZoom { get; }
        [DispId(0x00000025)] int CameraPosFocus { get; }
        [DispId(0x00000026)] int OnSearchCBEnable { get; set; }
        [DispId(0x00000027)] string SearchResult { get; }
        int BoxOperationEx(int id, int command, int color, int size, int xTopLeft, int yTopLeft, int xBottomRight, int yBottomRight, int transmissivity);
        int BitmapOperationEx(int id, int command, string fileName, int xPosition, int yPosition, int maskColor, int transmissivity);
        int SetInternetModeCam(int channel, int command, int streamType, int streamNo);
        int GetLoginStatus();
        int GetUIDInfo();
        int GetSIDInfo();
        int GetStatisticsData(string startTimeDate, string endTimeDate, string fileName);
        int DevRestart();
        int SetUIDPriority(int command);
        string GetFileInfoEx(string fileName, int infoId);
        int SetFCropSize(int cropWidth, int cropHeight, int imageWidth, int imageHeight);
        int GetFCropSize();
        int SetFCropPos(int cropID, int xPos, int yPos, int imageWidth, int imageHeight);
        int GetFCropPos(int cropID);
        int SetFCropZoom(int cropID, int zoom);
        int GetFCropZoom(int cropID);
        int SetFPanoramaAngle(int adjustAngle, int viewAngle, int upDown);
        int GetFPanoramaAngle();
        int SetFWPanoramaAngle(int startAngle, int viewAngle, int centerAngle);
        int GetFWPanoramaAngle();
        int CamSnapShot(int channel, int imageMode);
        int CameraShutterControl(int command);
        int SetFCropForcedParam(int installation, int type, int focusLength, int centerX, int centerY, int imageWidth, int imageHeight);
        int GetFCropForcedParam();
        int SetCameraImageCap(int mode, int installation);
        int SnapShotLive(int channel, int imageMode);
        int Open();
        int Connect(int uID);
        void Close();
        void Disconnect();
        int RecCtrl(int channel, int command, int mode);
        int PlayLive(int channel, int mode);
        int Play(int channel, string timeDate, int mode);
        int PlayFile(string fileName, int mode);
        int PlayControl(int command, int speed, int mode);
        int GetPlayStatus();
        int GetPlaySpeed();
        int GetFrameRate();
        int CameraControl(int channel, int pan, int tilt, int zoom, int focus, int iris);
        int SetCameraPosition(int channel, int pan, int tilt, int zoom, int focus);
        int GetCameraPosition(int channel);
        int CameraOperation(int channel, int command, int data, int mode);
        int AlarmOperation(int channel, int command, int mode);
        int GetAlarmStatus();
        int GetDeviceStatus(int channel);
        int GetRecCtrlStatus(int channel);
        int GetCameraOperationStatus(int channel);
        int Search(int channel, string startTimeDate, string endTimeDate, int type, int mode);
        string GetFrameTime();
        void ClearImage();
        int SnapShotPlay(int channel, string timeDate);
        int SnapShotFile(string fileName, string timeDate);
        int GetFisheyeImageStyle();
        int SetH264DecMaxRate(int id, int resolution, int maxframe);
        int SetConvertClipStart(string startTimeDate, int lTimeZone, int lDST);
        int GetConvertClipStart();
        int SetConvertClipEnd(string endTimeDate, int lTimeZone, int lDST);
        int GetConvertClipEnd();
        int SetPCColor(int id, int linecolor, int fontcolor);
        int GetPCColor(int id);
        int SetPCVisibleEnable(int id, int mode);
        int GetPCVisibleEnable(int id);
        int SetHMMask(string mask);
        int GetAnalyticsSrcFiles(int mode, string savepath, string timeDate, int timezone, int isDst, int duration);
        int AddAnalyticsTargetFile(int mode, string fileName);
        int ClearAnalyticsTargetFile(int mode);
        int DrawAnalyticsImage(int mode, string jpegfilename);
        int GetMicDevCurrentInfo();
        string GetMicInfoString(string key);
        int PlayFileByTime(string fileName, string localTime, int timezone, int isDst, int mode);
        int GetAngleFromPos(int xPos, int yPos, int camType);
        int GetPosFromAngle(int vertical, int horizontal, int camType);
        int SetAudioExtractionAngle(int extractNo, int angleH, int angleV);
        int GetAudioExtractionAngle(int extractNo);
        int QueryFunction(int type);
        int SetVESnowParameter(int mode, int level);
        int GetVESnowParameter();
        int SetVEDtccParameter(int mode, int level, int brightness, int colorLevel, int cSize);
        int GetVEDtccParameter();
        int SetVEFrmsynParameter(int type, int precision, int range, int detectMode, int detectLevel, int noiseLv);
        int GetVEFrmsynParameter();
        int ResetVEParameter();
        int VEStart();
        int VEStop();
        int SetVEMaskArea(int id, int xPos, int yPos, int width, int height, int imageWidth, int imageHeight);
        int DeleteVEMaskArea(int id);
        int GetVEMaskArea(int id);
        int GetVEStatus();
        int GetAnalyticsSrcFilesByHours(int mode, string savepath, string timeDate, int timezone, int isDst, int duration);
        int SetCroppingRect(int id, int ltX, int ltY, int rbX, int rbY);
        int GetCroppingRect(int id);
        int SetCroppingDrawRect(int id, int ltX, int ltY, int rbX, int rbY);
        int GetCroppingDrawRect(int id);
        int SetCroppingDrawEnabled(int id, int mode);
        int GetCroppingDrawEnabled(int id);
        int SetCroppingMarker(int id, int mode, int ltX, int ltY, int rbX, int rbY, int lineSize, int linecolor, int ellipseSize, int ellipseColor);
        int GetCroppingMarker(int id);
        int RecStream(int channel, int command, string fileName, int splitInterval, int splitSize);
        int GetRecStreamStatus();
        int CameraWiperControl(int channel, int command);
        int HttpMP4Download(int channel, int command, string startTimeDate, string endTimeDate, int mode, string fileName);
        int GetMP4DownloadStatus();
        int GetMP4DownloadTransRate();
        int QueryHevcDec();
        string GetHevcHWAdapterInfo(int index);
        int SetHevcHWAdapter(int index);
        int SetHEVCDecMaxRate(int id, int resolution, int maxframe);
        int SetJoystickFCropPos(int xPos, int yPos, int imageWidth, int imageHeight);
        int JoystickFCropPTZ(int xPos, int yPos, int zoom);
        int GetFCropMovePos();
        int SetFCropMovePos(int style, int fisheyeRotate, int xPos, int yPos, string zoom, string seamlessZoom, int imageWidth, int imageHeight);
        int FtpGet(int channel, string startTimeDate, string endTimeDate, int dataType, int eventType, string fileName, int mode);
        int FtpCancel();
        int FtpServerClose();
        int GetFtpStatus();
        int GetFtpTransRate();
        int GetFtpTransByte();
        int SaveJpegImage(string fileName);
        int SearchEx(int channel, string startTimeDate, string endTimeDate, int type, int mode);
        string GetDevTimeZone();
        int ClearWaitingFunc();
        int GetWaitingFuncCount();
        string GetDeviceLog(int type, int maxCount);
        int GetDevCurrentInfo();
        string GetInfoString(string key);
        int VmdSearchEx(int channel, string startTimeDate, string endTimeDate, int mask, int aSensitivity, int axTopLeft, int ayTopLeft, int axBottomRight, int ayBottomRight, int bSensitivity, int bxTopLeft, int byTopLeft, int bxBottomRight, int byBottomRight, int cSensitivity, int cxTopLeft, int cyTopLeft, int cxBottomRight, int cyBottomRight, int dSensitivity, int dxTopLeft, int dyTopLeft, int dxBottomRight, int dyBottomRight, int imageWidth, int imageHeight, int mode);
        int SearchCancel();
        int PlayControlByTime(string timeDate, int isDst, int mode);
        int GetImageResolution();
        int DigitalZoomMove(int xPosition, int yPosition);
        int GetDigitalZoomPosition();
        int SetIntelligentView(int type, int command);
        int GetIntelligentView(int type);
        int SetIntelligentViewColor(int type, int color);
        int GetIntelligentViewColor(int type);
        int SetIntelligentViewSize(int type, int size);
        int GetIntelligentViewSize(int type);
        int SetIntelligentViewTrackTime(int type, int time);
        int GetIntelligentViewTrackTime(int type);
        int TitleOperation(int id, int command, string text, int xPosition, int yPosition, int align, string font, int fontSize, int foreColor, int borderColor, int style);
        string GetTitle(int id);
        int BoxOperation(int id, int command, int color, int size, int xTopLeft, int yTopLeft, int xBottomRight, int yBottomRight);
        int SaveFile(int command, string fileName, int formatType, int audioEnable, int splitInterval);
        stdole.IPicture GetJpegImage();
        int SaveBitmapImage(string fileName);
        stdole.IPicture GetBitmapImage();
        int AudioSend(int command);
        int GetAudioSendStatus();
        int CameraCentering(int channel, int xPosition, int yPosition, int imageWidth, int imageHeight);
        int CameraAuxControl(int channel, int alarmTermNo, int command);
        int GetCameraAuxStatus(int channel, int alarmTermNo);
        int MultiSyncPause();
        int MultiSyncTime(string syncTime, int isDst);
        int GetPicturePosition();
        int ConvertFile(int command, string fileName, string fileList, int format, int width, int height, int audioMode, int splitInterval, int refreshInterval, int videoQuality);
        int SetMultiAutoStMode(int channel, int command, int streamType, int streamNo);
        int SetCameraTime(string timeDate, int isDst);
        int SetPersonalID(string id);
        int GetFileInfo(string fileName);
        int SetFileInfo(string fileName, int type, string value);
        int SetCorrectDistortionParam(int zoom_r, int focus_length);
        int DistortionAdjust(int x, int y);
        int DetectAlteration(int command, string fileName);
        int SetFtpPermissionCam(int command);
        int FtpGetFileList(int imageType);
        int FtpGetCam(string srcFileName, string distFileName, int mode);
        int FtpDeleteCamFile(string fileName);
        int FtpDeleteCam(int imageType);
        int CameraLEDControl(int command);
        int TitleOperationEx(int id, int command, string text, int xPosition, int yPosition, int align, string font, int fontSize, int foreColor, int borderColor, int style, int transmissivity);
    }
}
