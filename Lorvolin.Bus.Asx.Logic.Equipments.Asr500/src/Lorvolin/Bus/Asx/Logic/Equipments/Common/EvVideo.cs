/*
 * Exposes the UserEvAPI base control as an IVideoActiveX, so the application can drive an evAPI
 * recorder the same way as its other video controls. svOpen fills in the connection from the
 * equipment registered under EquipmentId when no host is set. Live and play calls turn the
 * control's 1-based channel into the base API's 0-based index. Frame positioning takes two steps:
 * StartGetFrame records a target in NextFrameDate, and ShowImage moves playback there and clears
 * the target once the move succeeds. Requests with no evAPI counterpart return -1, false or
 * defaults, and many properties only keep what is set.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CALRIVEX.Lib.EvApi;
using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// ASR500（evAPI）の映像コントロール: UserEvAPI に機器・カメラの ID と IVideoActiveX を持たせたもの。
    /// 録画装置への接続（svOpen/svClose）、カメラ情報、検索・エクスポート、ライブ・再生は UserEvAPI が行う。
    /// evAPI の映像には魚眼・VMD・AI 枠などの描画機能がないので、それらの設定は値を覚えるだけで、
    /// 描画要求は -1（未対応）を返す。HTTP の接続先（HttpURL など）も evAPI は使わないので覚えるだけ。
    /// </summary>
    public class EvVideo : UserEvAPI, IVideoActiveX
    {
        /// <summary>
        /// 録画装置へ接続する（ログオン込み）。接続済みならそのまま使う。接続先が設定されていなければ、
        /// コントロールの機器（EquipmentId）のホスト・ポート・ユーザー・パスワードで接続する。
        /// </summary>
        /// <returns>接続できたか</returns>
        public bool svOpen()
        {
            // An open connection is reused as is; the connection properties are not reloaded.
            if (IsOpened())
            {
                return true;
            }
            IEquipment equipment;
            // An unknown EquipmentId, or equipment that is not an IndependEquipment, gives null,
            // and then only an IPAddr set earlier can be used.
            IndependEquipment recorder = EquipmentManager.Instance.Equipments.TryGetValue(EquipmentId, out equipment) ? equipment as IndependEquipment : null;
            // Host, port and credentials are copied only while IPAddr is empty, so values set
            // earlier, or copied by a previous svOpen, win on the next open.
            if (string.IsNullOrEmpty(IPAddr) && recorder != null)
            {
                IPAddr = recorder.HostName;
                // The recorder's HttpPort is narrowed to ushort for the evAPI Port.
                Port = (ushort)recorder.HttpPort;
                UserName = recorder.UserName;
                // The stored password is decoded with SecureStringConverter before it is handed to
                // the base connection.
                Password = SecureStringConverter.Decode(recorder.Password);
            }
            // Only a 0 result from Open counts as connected; any other code becomes false and its
            // detail is lost.
            return Open() == 0;
        }

        /// <summary>
        /// 録画装置との接続を閉じる。
        /// </summary>
        public void svClose()
        {
            // Only the connection is closed; IPAddr and the other connection properties stay set
            // for the next svOpen.
            Close();
        }

        /// <summary>映像コントロール本体（このコントロール）</summary>
        public UserControl UserControl { get { return this; } }

        /// <summary>ActiveX ホスト（evAPI の映像は ActiveX ではないので無い）</summary>
        public AxHost AxHost { get { return null; } }

        /// <summary>表示中のカメラのチャンネル番号（1始まり、CameraCh と同じ）</summary>
        public short ChannelNo { get { return (short)CameraCh; } }

        /// <summary>表示中のカメラのチャンネル番号（1始まり、機器のカメラの登録から。カメラがなければ 0）</summary>
        public uint CameraCh
        {
            get
            {
                // The channel comes from the registered camera of EquipmentId and CameraId, so
                // both must be set before live or play.
                CameraKey key = EquipmentManager.GetCameraKeyFromId(EquipmentId, CameraId);
                // An unknown camera, or a negative channel number, gives 0.
                return (key == null || key.ChannelNo < 0) ? 0u : (uint)key.ChannelNo;
            }
        }

        // 接続の設定（evAPI は IPAddr/Port で接続するので、録画装置の映像 URL などは覚えるだけ）
        public string HttpURL { get; set; }
        /// <summary>
        /// HttpPort, ProxyName and ProxyPort only keep their values; svOpen uses Port and IPAddr
        /// instead.
        /// </summary>
        public int HttpPort { get; set; }
        public string ProxyName { get; set; }
        public int ProxyPort { get; set; }
        /// <summary>接続方法（1: 直接、2: プロキシ経由）</summary>
        public uint AccessType { get; set; }
        /// <summary>電子ズーム（1: ズームなし）</summary>
        public uint EleZoom { get; set; }
        /// <summary>表示の向き（順再生・逆再生）</summary>
        public int ShowMode { get; set; }
        /// <summary>ライブ・再生の間引きデコード（0: 間引かない）</summary>
        public int FastLiveMode { get; set; }
        /// <summary>
        /// FastPlayMode is stored the same way as FastLiveMode and is not passed to the base
        /// control here.
        /// </summary>
        public int FastPlayMode { get; set; }
        /// <summary>デコードメモリー（フレーム数）とその指定方法</summary>
        public int DecodeMemory { get; private set; }
        public int DecodeMemoryMode { get; private set; }

        /// <summary>
        /// Stores size and mode together; the base control is not told about them here.
        /// </summary>
        public void SetDecodeMemory(int size, int mode)
        {
            DecodeMemory = size;
            DecodeMemoryMode = mode;
        }

        /// <summary>
        /// このコントロールにカメラのライブを表示する（evAPI のモニタ登録とライブ開始）。表示間隔（ミリ秒）が
        /// 0 ならコントロールの既定。
        /// </summary>
        /// <returns>0: 開始、以外: エラー</returns>
        public int StartLive(int acquireInterval, int showInterval)
        {
            // A value of 0 or less keeps the current SleepMilliseconds; acquireInterval is not
            // used.
            if (showInterval > 0)
            {
                SleepMilliseconds = showInterval;
            }
            // Registers this control's window handle with the 0-based channel, so CameraCh 3
            // becomes index 2. A negative index is returned as the error and live does not start.
            int index = AddMonitorInfo(Handle, CameraCh - 1);
            return index < 0 ? index : StartMultiLive();
        }

        /// <summary>ライブを止める（モニタ登録を外す）。</summary>
        public int StopLive()
        {
            // Removes every monitor registration, not only this camera's.
            return DelAllMonitorInfo();
        }

        /// <summary>このコントロールのカメラの再生を開始する（空なら最新の記録から）。</summary>
        public int Play(string start)
        {
            // Hands the 0-based channel and the start text to the base Play, whose result is
            // returned.
            return Play(CameraCh - 1, start);
        }

        /// <summary>再生を止める。</summary>
        public int StopPlay()
        {
            // The base PlayControl result is returned unchanged.
            return PlayControl(0, 1);
        }

        // 取得したフレームの表示（録画装置の再生を、取得開始のフレームから表示するフレームへ進める）
        /// <summary>次に表示するフレームの日時（ローカル時刻 "yyyy/MM/dd HH:mm:ss"）。なければ null。</summary>
        public string NextFrameDate { get; set; }
        /// <summary>次に表示するフレームの秒内の番号</summary>
        public int NextFrameNo { get; set; }
        /// <summary>NextFrameDate のタイムゾーン（分）</summary>
        public int NextFrameTimeZone { get; private set; }
        /// <summary>再生中の映像の記録状態</summary>
        public RecordStatus IsRecordGap { get; set; }
        /// <summary>表示中のフレームの秒内の番号（evAPI のフレームは 1 秒に 1 枚なので 0）</summary>
        public int FrameNo { get { return 0; } }

        /// <summary>
        /// 取得の開始: 日時（"yyyy/MM/dd HH:mm:ss"、ローカル時刻）のフレームを次に表示するフレームにする。
        /// null なら表示中のフレームから。
        /// </summary>
        public void StartGetFrame(string frameDate, int frameNo)
        {
            // Read before the target is chosen, so a null frameDate falls back to the frame
            // currently shown.
            AsDateTime shown = FrameDate;
            // A given date is cut to its first 19 characters, so a value with a trailing
            // millisecond part keeps only its seconds. With no date and no shown frame, the target
            // is null.
            NextFrameDate = !string.IsNullOrEmpty(frameDate) ? frameDate.Substring(0, Math.Min(19, frameDate.Length))
                          : shown == null ? null : shown.LocalTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            NextFrameNo = frameNo;
            // Uses only the base UTC offset, so daylight saving is not included; an offset of +9
            // hours gives 540.
            NextFrameTimeZone = (int)TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes;
            // Every new target resets the record status to NORMAL.
            IsRecordGap = RecordStatus.NORMAL;
        }

        /// <summary>日時（ローカル時刻）のフレームを表示する（録画装置の再生をそこへ移す）。</summary>
        public void ShowImage(string frameDate, int frameNo)
        {
            // An empty date does nothing. The target is cleared only when PlayControlByTime
            // returns 0, so after a failed move NextFrameDate still holds it.
            if (!string.IsNullOrEmpty(frameDate) && PlayControlByTime(frameDate.Substring(0, Math.Min(19, frameDate.Length))) == 0)
            {
                NextFrameDate = null;
            }
        }

        /// <summary>
        /// 表示中の画像（ライブはカレントモニタの画像）とそのフレームの日時（GMT "yyyy/MM/dd HH:mm:ss"、
        /// 時刻モード 0）。画像がなければ null。
        /// </summary>
        public Image GetImageData(out string frameDate, out int playType)
        {
            // The image comes from the base SnapShot, and the time text from FrameTime as read
            // right after it.
            Image image = SnapShot();
            string time = FrameTime;
            // frameDate is an empty string, not null, when there is no image or FrameTime is
            // shorter than 19 characters; otherwise it is FrameTime's first 19 characters, the UTC
            // seconds part.
            frameDate = (image == null || string.IsNullOrEmpty(time) || time.Length < 19) ? string.Empty : time.Substring(0, 19);
            // playType is always 0.
            playType = 0;
            return image;
        }

        /// <summary>
        /// These events add and remove handlers directly on the base class's events, so no separate
        /// handler list is kept here.
        /// </summary>
        public event EventHandler<ErrorArgs> EvError { add { evError += value; } remove { evError -= value; } }
        public event EventHandler<PlayStatusArgs> EvPlayStatus { add { evPlayStatus += value; } remove { evPlayStatus -= value; } }
        public event EventHandler<CALRIVEX.Lib.VIApi.RecordStatus> EvRecordStatus { add { evRecordStatus += value; } remove { evRecordStatus -= value; } }
        public event EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus> EvDownloadStatus { add { evDownloadStatus += value; } remove { evDownloadStatus -= value; } }
        public event EventHandler<AlarmType> EvAlarm { add { evAlarm += value; } remove { evAlarm -= value; } }
        public event EventHandler<SearchStatus> EvSearchStatus { add { evSearchStatus += value; } remove { evSearchStatus -= value; } }
        public event EventHandler BlackImage;

        /// <summary>
        /// From here on, drawing, title and frame requests return -1 and change nothing, so callers
        /// see -1 as not supported.
        /// </summary>
        public int SetAvmdFrameConfig(int lFrameType, int lID) { return -1; }
        public int SetAiFrameConfig(int lFrameType, int lID) { return -1; }
        public int SetAiAlarmObjectName(int objectType, string name) { return -1; }
        public int SetAvmdFrameColor(int lFrameType, int lColor) { return -1; }
        public int SetAiFrameColor(int lFrameType, int lColor) { return -1; }
        public int SetCongestionFrameEdgeColor(int lFrameType, int lColor) { return -1; }
        public int SetAvmdFrameEdgeSize(int lFrameType, int lWidth) { return -1; }
        public int SetAiFrameEdgeSize(int lFrameType, int lWidth) { return -1; }
        public int SetCongestionFrameEdgeSize(int lFrameType, int lWidth) { return -1; }
        public int SetTitle(int id, string text, int x, int y, int align, string font, int size, int foreColor, int borderColor, int style) { return -1; }
        public int DeleteTitle(int id) { return -1; }
        /// <summary>
        /// Returns false and leaves the four ref values as they were passed in.
        /// </summary>
        public bool GetPosition(ref int sx, ref int sy, ref int ex, ref int ey) { return false; }
        public void ClearPosition() { }
        /// <summary>
        /// One of the few members here that acts: it clears the shown image through the base
        /// ClearImage.
        /// </summary>
        public void ClearVideoImage() { ClearImage(); }
        public int DisplayAvmdSensingFrame(int color, bool selectFrameMove) { return -1; }
        public int DeleteAvmdSensingFrame() { return -1; }
        public int SetFishEyeCropSize(int id, int width, int height) { return -1; }
        public int GetFishEyeCropSize(int id, int sizeType) { return -1; }
        public int SetFishEyeCropPos(int cropNumber, int x, int y, int mode) { return -1; }
        public int GetFishEyeCropPos(int cropNumber, int xyType, int mode) { return -1; }
        public int SetVMDScaleMAX(int minX, int minY, int maxX, int maxY) { return -1; }
        public int SetFishEyeCropPitching(int cropNumber, double roll, double pitch, double yaw) { return -1; }
        /// <summary>
        /// Getters of double values return 0.0.
        /// </summary>
        public double GetFishEyeCropPitching(int cropNumber, int getType) { return default(double); }
        public int SetFishEyeZoomRatio(int cropNumber, double rate) { return -1; }
        public double GetFishEyeZoomRatio(int cropNumber) { return default(double); }
        /// <summary>
        /// The fisheye preset and PTZ getters return the default of their type; the matching
        /// setters and deletes do nothing.
        /// </summary>
        public Lorvolin.Bus.Asx.FW.Common.PresetInfo GetFishEyePresetInfo(int presetNo) { return default(Lorvolin.Bus.Asx.FW.Common.PresetInfo); }
        public Lorvolin.Bus.Asx.FW.Common.PtzInfo GetFishEyePtzInfo(int cropNo) { return default(Lorvolin.Bus.Asx.FW.Common.PtzInfo); }
        public void SetFishEyePresetInfo(int presetNo, double roll, double pitch, double yaw, double zoom) { }
        public void SetFishEyePtzInfo(int cropNo, double pan, double tilt, double zoom) { }
        public void DeleteFishEyePresetInfo() { }
        public void DeleteFishEyePtzInfo() { }
        public int SetVMDAreaColor(int lAreaNo, int lColor) { return -1; }
        public int SetVMDAreaPattern(int lAreaNo, int lPatternNo, int lOrder, int lReserved) { return -1; }
        public int SetVMDArea(int lAreaNo, int lULX, int lULY, int lDRX, int lDRY, int ptn) { return -1; }
        public int DeleteVMDArea(int lAreaNo) { return -1; }
        public void Draw4PtzFrame(int cropNo, bool fourPtzFrameDisp, bool selectFrameMove) { }
        public void Delete4PtzFrame() { }
        public bool SetFishEyeCropSizeAll(int cropType) { return false; }
        public int SetFishEyeCropPosAndZoom(int cropNumber, int x, int y, int mode, double rate) { return -1; }
        public bool SetFishEyeDecodeMaxRateForType(int cropType) { return false; }
        public bool ClearFishEyeDecodeMaxRate() { return false; }
        public int DrawFaceFrame(int color, int size, int shapenumber, int basicwidth, int basicheight, int x, int y, int width, int height) { return -1; }
        public int DeleteFaceFrame(int shapenumber) { return -1; }
        public int SetVisibilityEnhancementSnow(int mode, int level) { return -1; }
        public int SetVisibilityEnhancementDtcc(int mode, int level, int brightness, int colorLevel, int size) { return -1; }
        public int SetVisibilityEnhancementFrmsyn(int type, int precision, int range, int detectMode, int detectLevel, int noiseLevel) { return -1; }
        public int VisibilityEnhancement(bool isStart, bool isReset) { return -1; }
        public int SetVisibilityEnhancementMaskArea(int sx, int sy, int ex, int ey) { return -1; }
        public int ClearVisibilityEnhancementMaskArea() { return -1; }
        public void SetVmdMovableArea() { }
        public int SetH264DecodeMaxRate(int no, int resolution, int limit) { return -1; }
        public int SetHEVCDecodeMaxRate(int no, int resolution, int limit) { return -1; }
        public int CroppingView(int id, int srcX, int srcY, int srcWidth, int srcHeight, int dstX, int dstY, int dstWidth, int dstHeight, int showMode, int mode1, int mode2) { return -1; }
        public int DrawCroppingRect(int id, int x, int y, int w, int h, int color, int lineWeight, int circleLineColor, int circleColor, int dotWeight, int mode) { return -1; }
        public int SetCroppingMode(int mode) { return -1; }
        public int UpdateCroppingView(int mode) { return -1; }
        public int SetMaxDrawRate(int maxRate) { return -1; }
        public void SetDragDrop() { }
        public int SetMORMode(int mode) { return -1; }
        public int SetMORArea(int id, int type, int color, int imgWidth, int imgHeight, string figinfo) { return -1; }
        public int StartMORInitialLearn() { return -1; }
        public int SetEleZoomView(int posX, int posY, int width, int height) { return -1; }
        /// <summary>
        /// All four outputs are set to 0 along with the -1 result.
        /// </summary>
        public int GetViewPosition(out int posX, out int posY, out int width, out int height) { posX = 0; posY = 0; width = 0; height = 0; return -1; }
        public Lorvolin.Bus.Asx.FW.Common.PanoramaInfo GetFishEyePanoramaInfo() { return default(Lorvolin.Bus.Asx.FW.Common.PanoramaInfo); }
        public void SetFishEyePanoramaInfo(int panoramaStartAngle, int upsideDown, double doublePanoramaStartAngle) { }
        public void ResetMouseState() { }
        public int SetFishEyeDecodeModeAndInstallationStyle2(int mode, int style) { return -1; }
        public void Fish3DPTZ(int pan, int tilt, int zoom) { }
        public void SetInstallationPositionForFish3D(int installationMethodDisplay) { }
        public void RegistDisplayStateInfo() { }
        /// <summary>
        /// All out values are set to 0 and nothing else happens.
        /// </summary>
        public void GetDisplayStateInfo(out int cameraId, out double horizontalTransform, out double verticalTransform, out double horizontalTransformWall, out double verticalTransformWall, out double fieldOfView, out int viewMode, out int cameraModel, out int cameraMountingPosition) { cameraId = 0; horizontalTransform = 0; verticalTransform = 0; horizontalTransformWall = 0; verticalTransformWall = 0; fieldOfView = 0; viewMode = 0; cameraModel = 0; cameraMountingPosition = 0; }
        public void SetDisplayStateInfoPlayContinue(int cameraId, double horizontalTransform, double verticalTransform, double horizontalTransformWall, double verticalTransformWall, double fieldOfView, int viewMode, int cameraModel, int cameraMountingPosition) { }
        public void SetDisplayStateInfo() { }
        public void Fish3DPTZReset() { }
        /// <summary>
        /// Used by svOpen to look up the recorder and by CameraCh to find the channel.
        /// </summary>
        public int EquipmentId { get; set; }
        /// <summary>
        /// Used with EquipmentId by CameraCh to find the registered camera's channel.
        /// </summary>
        public int CameraId { get; set; }
        /// <summary>表示中のフレームの日時（FrameTime の UTC をこの PC のタイムゾーンで）。なければ null。</summary>
        public Lorvolin.Bus.Asx.FW.DateLib.AsDateTime FrameDate
        {
            // Parses the result anew on every read, so it always follows the base FrameTime.
            get
            {
                DateTime utc;
                // FrameTime is read as UTC with milliseconds after a colon and then converted to
                // this PC's local time. Empty or differently shaped text gives null.
                return DateTime.TryParseExact(FrameTime, "yyyy/MM/dd HH:mm:ss:fff", CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out utc) ? new AsDateTime(utc.ToLocalTime()) : null;
            }
        }
        /// <summary>表示中のフレームの日時（Gmt が UTC、FrameDate と同じ）</summary>
        public Lorvolin.Bus.Asx.FW.DateLib.AsDateTime NowFrameDate { get { return FrameDate; } }
        /// <summary>
        /// Status and the properties after it with get and set only keep the value given; nothing
        /// in this class reads them.
        /// </summary>
        public Lorvolin.Bus.Asx.FW.Equipments.VideoActiveXStatus Status { get; set; }
        public Lorvolin.Bus.Asx.FW.Equipments.ElectronicZoomValue ElectronicZoom { get; set; }
        public int StreamType { get; set; }
        public int ExecStreamType { get; set; }
        public int VolumeLevel { get; set; }
        public bool AudioPossibleScreen { get; set; }
        public bool AudioIconDisplayMonitor { get; set; }
        public int MuteLevel { get; set; }
        public int Monitor { get; set; }
        public bool Thinning { get; set; }
        public bool Sequence { get; set; }
        /// <summary>
        /// Write-only: the value goes into a private field and has no getter; the other write-only
        /// properties below work the same way.
        /// </summary>
        public int AvmdFrameValid { set { _AvmdFrameValid = value; } }  private int _AvmdFrameValid;
        public int TraceLineValid { set { _TraceLineValid = value; } }  private int _TraceLineValid;
        public int TraceLineColor { set { _TraceLineColor = value; } }  private int _TraceLineColor;
        public int TraceLineSize { set { _TraceLineSize = value; } }  private int _TraceLineSize;
        public int FaceFrameValid { set { _FaceFrameValid = value; } }  private int _FaceFrameValid;
        public int VMREnable { get; set; }
        public int LeaveImageEnable { get; set; }
        public bool DragZoomEnable { get; set; }
        public int SDStatus { get; set; }
        public int SDSpeed { get; set; }
        public int ImageFitToControl { get; set; }
        public int SmoothFastPlayModeReg { get; set; }
        public int SmoothFastPlaySkipModeReg { get; set; }
        /// <summary>
        /// Read-only, and it stays 0, because no code in this class assigns the field; the other
        /// read-only field-backed properties below behave the same way.
        /// </summary>
        public int ImageDecodeWidth { get { return _ImageDecodeWidth; } }  private int _ImageDecodeWidth;
        public int ImageDecodeHeight { get { return _ImageDecodeHeight; } }  private int _ImageDecodeHeight;
        public int ViewWidth { get { return _ViewWidth; } }  private int _ViewWidth;
        public int ViewHeight { get { return _ViewHeight; } }  private int _ViewHeight;
        public int DotByDot { get; set; }
        public int DotByDotMode { get; set; }
        public int SmoothView { get; set; }
        public int HalfTone { get; set; }
        public bool VisibilityEnhancementSettingMode { set { _VisibilityEnhancementSettingMode = value; } }  private bool _VisibilityEnhancementSettingMode;
        public bool VisibilityEnhancementSnowEnable { set { _VisibilityEnhancementSnowEnable = value; } }  private bool _VisibilityEnhancementSnowEnable;
        public bool VisibilityEnhancementDtccEnable { set { _VisibilityEnhancementDtccEnable = value; } }  private bool _VisibilityEnhancementDtccEnable;
        public bool VisibilityEnhancementFrmsynEnable { set { _VisibilityEnhancementFrmsynEnable = value; } }  private bool _VisibilityEnhancementFrmsynEnable;
        public bool UsedNetworkMic { get; set; }
        public bool ExtractionAudioIconMode { get; set; }
        public bool FrameBorder { get; set; }
        public bool CroppingMode { get; set; }
        public bool PcMorEnable { get; set; }
        public Lorvolin.Bus.Asx.FW.Equipments.NotifyDragDropDelegate NotifyDragDrop { get; set; }
        public int RawImageWidth { get { return _RawImageWidth; } }  private int _RawImageWidth;
        public int RawImageHeight { get { return _RawImageHeight; } }  private int _RawImageHeight;
        public int PCMORInputFramerate { get; set; }
        public int PCMORLearnStat { get { return _PCMORLearnStat; } }  private int _PCMORLearnStat;
        public int MORInitialLearnMode { get; set; }
        public Lorvolin.Bus.Asx.FW.DateLib.AsDateTime LastTimePlay { get; set; }
        public bool MorTextEnable { get; set; }
        public int prevMorLearnImageWidth { get; set; }
        public int prevMorLearnImageHeight { get; set; }
        public int RightClickX { get { return _RightClickX; } }  private int _RightClickX;
        public int RightClickY { get { return _RightClickY; } }  private int _RightClickY;
        public int MarkerMode { get; set; }
        public int MarkerSize { get; set; }
        public bool RightClickOnDrawingArea { get; set; }
        public int AutoTrackSetting { get; set; }
        public int FishEyeDecodeEnabled { get; set; }
        public int FishEyeDecodeMode { get; set; }
        public int FishEyeCropMode { get; set; }
        public int FishEyeReceiveMode { get { return _FishEyeReceiveMode; } }  private int _FishEyeReceiveMode;
        public int FishEyeImageDecodeWidth { get { return _FishEyeImageDecodeWidth; } }  private int _FishEyeImageDecodeWidth;
        public int FishEyeImageDecodeHeight { get { return _FishEyeImageDecodeHeight; } }  private int _FishEyeImageDecodeHeight;
        public int VmdEnable { get; set; }
        public int VMDAreaMax { get; set; }
        public int FishCropType { get; set; }
        public int FishEyeInstallationStyle { get { return _FishEyeInstallationStyle; } }  private int _FishEyeInstallationStyle;
        public int H264ColorRangeMode { get; set; }
        public int DebugOutputMode { get; set; }
        public int SDRecordingState1 { get { return _SDRecordingState1; } }  private int _SDRecordingState1;
        public int SDRecordingState2 { get { return _SDRecordingState2; } }  private int _SDRecordingState2;
        public Lorvolin.Bus.Asx.FW.Equipments.AreaLayoutType LayoutType { get; set; }
        public Lorvolin.Bus.Asx.FW.Equipments.SizeRateType RateType { get; set; }
        public Lorvolin.Bus.Asx.FW.Equipments.AreaQuoridorType QuoridorType { get; set; }
        public bool DistortionCorrectionEnable { get; set; }
        public bool FixedEleZoomEnable { get; set; }
        public int EleZoomMax { get { return _EleZoomMax; } }  private int _EleZoomMax;
        public int ShowStreamStatus { get; set; }
        public int StreamStatusColor { get; set; }
        public int FishEyeDoublePanoramaUpsideDown { get; set; }
        public double FishEyeDoublePanoramaStartAngle { get; set; }
        public double FishEyePanoramaStartAngle { get; set; }
        public double FishEyePanoramaCropPosUpDown { get; set; }
        public double FishEyeDoublePanoramaCropPosUpDown { get; set; }
        public int FisyEyeCropMoveMode { get; set; }
        public int FishEyeSmoothMoveTime { get; set; }
        public int FishEyeSmoothMoveCount { get; set; }
        public int FishEyeInstallationStyle2 { get; set; }
        public int EleZoomCropMoveMode { get; set; }
        public int EleZoomSmoothMoveTime { get; set; }
        public int EleZoomSmoothMoveCount { get; set; }
        public bool FisheyeSmoothMoving { get; set; }
        public bool Fish3DVisible { get; set; }
        /// <summary>
        /// Read-only and always null, because nothing in this class assigns the field.
        /// </summary>
        public Lorvolin360UnWarpWpfControl.IMAGE_TYPES? DewarpImageType { get { return _DewarpImageType; } }  private Lorvolin360UnWarpWpfControl.IMAGE_TYPES? _DewarpImageType;
    }
}
