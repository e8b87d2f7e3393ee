/*
 * Wraps the video control so screens and equipment components can use it through IVideoActiveX.
 * Playback calls pass straight to the base control, some adding a log line with the camera and
 * model first. Display properties either map onto the control's own properties or are kept in
 * fields here. Fish-eye crop, preset and PTZ values, titles, VMD colours, face frames and
 * microphone-extraction settings live in dictionaries keyed by number. A Get returns what the last
 * Set stored for that number, or a default when nothing was stored. Mouse and click events are
 * re-exposed from Control, and the right-click position is captured before MouseDown listeners
 * run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin360UnWarpWpfControl;
using VIApi = CALRIVEX.Lib.VIApi;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 再生中の映像の記録状態（WebMediaActiveX.IsRecordGap）。
    /// </summary>
    public enum RecordStatus : int
    {
        /// <summary>記録あり（通常再生）</summary>
        None = 0,
        /// <summary>記録のない区間を再生している</summary>
        RecordGap = 1,
        /// <summary>記録のない区間から復帰中</summary>
        Recovering = 2,
        /// <summary>ND300（062）の名前: 記録のない区間からの復帰中（録画の画像のみ）</summary>
        RecordingOnly = Recovering,
        /// <summary>ASR500（040）・VI（070）の名前: 記録あり、記録のない区間</summary>
        NORMAL = None, Normal = None, NOT_RECORDED = RecordGap,
    }

    /// <summary>
    /// ネットワークカメラ・録画装置の映像コントロール（Equipments.xml の controls で作られる
    /// IVideoActiveX）。映像の受信と描画は WebMedia コントロール（AxWebMedia）が行い、このクラスは
    /// 機器・カメラとの対応、表示の状態、魚眼の切り出し・プリセット、VMD・文字・枠などの描画指定を
    /// 保持して、画面（008/009/016/017）と機器コンポーネントに IVideoActiveX として見せる。
    /// </summary>
    public class WebMediaActiveX : AxWebMedia, IVideoActiveX
    {
        #region メンバ変数

        /// <summary>
        /// Fish-eye state is kept per crop or preset number. Each Set replaces that number's entry,
        /// and each Get falls back to a default (0, 1.0 or null) when the number was never set.
        /// </summary>
        private readonly Dictionary<int, PresetInfo> _fishEyePresets = new Dictionary<int, PresetInfo>();
        private readonly Dictionary<int, PtzInfo> _fishEyePtz = new Dictionary<int, PtzInfo>();
        private readonly Dictionary<int, int[]> _fishEyeCropSize = new Dictionary<int, int[]>();
        private readonly Dictionary<int, int[]> _fishEyeCropPos = new Dictionary<int, int[]>();
        private readonly Dictionary<int, double[]> _fishEyeCropPitching = new Dictionary<int, double[]>();
        private readonly Dictionary<int, double> _fishEyeZoomRatio = new Dictionary<int, double>();
        /// <summary>
        /// Title text, VMD area colours and face-frame rectangles are stored by id. The Delete
        /// methods return -1 when the id was never stored.
        /// </summary>
        private readonly Dictionary<int, string> _titles = new Dictionary<int, string>();
        private readonly Dictionary<int, int> _vmdAreaColor = new Dictionary<int, int>();
        private readonly Dictionary<int, int[]> _faceFrames = new Dictionary<int, int[]>();
        private PanoramaInfo _panoramaInfo;
        /// <summary>
        /// Drag range held as sx, sy, ex, ey. Null means no range and makes GetPosition return
        /// false.
        /// </summary>
        private int[] _position;
        /// <summary>
        /// Electronic-zoom view held as x, y, width, height. Null makes GetViewPosition report the
        /// whole drawing area.
        /// </summary>
        private int[] _eleZoomView;
        /// <summary>
        /// -1 means no decode-rate crop type is chosen. SetFishEyeDecodeMaxRateForType stores a
        /// type, and ClearFishEyeDecodeMaxRate restores -1.
        /// </summary>
        private int _decodeMaxRateType = -1;
        private int _maxDrawRate;
        private int _morMode;
        /// <summary>
        /// Set by the first SetDragDrop call so the DragDrop handler is attached only once.
        /// </summary>
        private bool _dragDrop;

        #endregion

        #region 独自のメンバ

        /// <summary>3D魚眼表示の子コントロールのエラー通知</summary>
        public event _DWebMediaEvents_ErrEventHandler _subActiveXErrEvent;

        /// <summary>拡大表示（DotByDot / DotByDotMode）の切り替え値</summary>
        public const int DotByDotModeOff = 0;
        public const int DotByDotModeOn = 1;

        /// <summary>ハーフトーン表示</summary>
        public const int HalfToneOn = 1;

        /// <summary>魚眼のデコードモード（FishEyeDecodeMode）</summary>
        public enum DecodeType
        {
            FishEye = 0,
            /// <summary>切り出し1画面（3D歪解除、全域モード補正）</summary>
            ThreeDModePan = 1,
            Quad = 7,
            Panorama = 9,
            DoublePanorama = 10,
        }

        /// <summary>スムーズ早送りの表示レートを 0～120 の設定値で抑える（範囲外は変更しない）</summary>
        public void SetSmoothFastPlaySuppressionMaxRate(int rate)
        {
            // Example: 30 sets MaxViewRate to 30, while -1 or 121 leave the current value
            // unchanged with no error.
            if (rate >= 0 && rate <= 120)
            {
                MaxViewRate = rate;
            }
        }

        /// <summary>次フレームの表示</summary>
        public int ShowImageEx()
        {
            // Returns the base control's result code unchanged.
            return ShowImage();
        }

        /// <summary>再生中の映像の記録状態</summary>
        public RecordStatus IsRecordGap { get; set; }

        /// <summary>ライブ開始（機種名はログに残す）</summary>
        public int StartLiveEx(string dispCatalogName)
        {
            // The log line is written before starting, so the model is recorded even when
            // StartLive returns an error code.
            APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "WebMediaActiveX.StartLiveEx() camera=" + CameraId + ", model=" + dispCatalogName);
            return StartLive();
        }

        /// <summary>ライブ停止</summary>
        public int StopLiveEx()
        {
            return StopLive();
        }

        /// <summary>ライブ強制停止</summary>
        public int StopLiveCompelEx()
        {
            // Unlike StopLiveEx, this calls the control's compelled stop; both pass its return
            // code through.
            return StopLiveCompel();
        }

        /// <summary>再生開始（GMT "yyyy/MM/dd HH:mm:ss:fff" から、機種名はログに残す）</summary>
        public int StartPlayEx(string time, string dispCatalogName)
        {
            // The time string goes to StartPlay exactly as given, with no check here, so it must
            // already be in the format named in the summary.
            APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "WebMediaActiveX.StartPlayEx() camera=" + CameraId + ", model=" + dispCatalogName + ", time=" + time);
            return StartPlay(time);
        }

        /// <summary>再生停止</summary>
        public int StopPlayEx()
        {
            return StopPlay();
        }

        /// <summary>再生一時停止</summary>
        public int PauseEx()
        {
            return Pause();
        }

        #region ネットワークマイクの音声抽出（ExtractionAudioManager）

        /// <summary>VMD領域の表示の種類（4: 音声抽出アイコン）</summary>
        public int VMDAreaInfo { get; set; }
        /// <summary>抽出アイコンの幅</summary>
        public int VMDCropWidth { get; set; }
        /// <summary>抽出アイコンの高さ</summary>
        public int VMDCropHeight { get; set; }
        /// <summary>1: タッチパネル上で表示、0: タッチパネル外で表示</summary>
        public int TouchPanelMode { get; set; }
        /// <summary>最終出力する音源</summary>
        public int BFDecodeFinalOutputSignalNo { get; set; }
        /// <summary>出力ゲイン</summary>
        public int BFDecodeOutputGain { get; set; }
        /// <summary>フォーカスゲイン</summary>
        public int BFDecodeFocusGain { get; set; }
        /// <summary>雑音抑圧モード</summary>
        public int BFDecodeSNRReductionMODE { get; set; }
        /// <summary>低域カットの周波数</summary>
        public int BFDecodeVCLFrequency { get; set; }
        /// <summary>低域カットのモード</summary>
        public int BFDecodeVCLMode { get; set; }

        /// <summary>抽出アイコンが動かされたときに呼ばれる（アイコン番号）</summary>
        public Action<WebMediaActiveX, int> SetExtractionAudioPos;

        /// <summary>
        /// Microphone-extraction settings are stored per icon or direction number. Their Set
        /// methods always return 0 and overwrite any existing entry.
        /// </summary>
        private readonly Dictionary<int, string> _micExtractionIcons = new Dictionary<int, string>();
        private readonly Dictionary<int, int> _vmdIconViewEnable = new Dictionary<int, int>();
        private readonly Dictionary<int, int[]> _audioExtractionAngles = new Dictionary<int, int[]>();

        /// <summary>抽出アイコンの画像を設定する</summary>
        public int SetMicExtractionIcon(int no, string iconPath, int position)
        {
            _micExtractionIcons[no] = iconPath;
            return 0;
        }

        /// <summary>抽出アイコンの表示・非表示</summary>
        public int SetVMDIconViewEnable(int no, int enable)
        {
            _vmdIconViewEnable[no] = enable;
            return 0;
        }

        /// <summary>音声を抽出する方向（水平・垂直の角度、範囲）を設定する</summary>
        public int SetAudioExtractionAngle(int no, int horizontal, int vertical, int range)
        {
            _audioExtractionAngles[no] = new[] { horizontal, vertical, range };
            return 0;
        }

        /// <summary>音声を抽出する方向を消す</summary>
        public int DeleteAudioExtractionAngle(int no)
        {
            // Returns 0 when an angle was stored for the number and -1 when there was nothing to
            // remove.
            return _audioExtractionAngles.Remove(no) ? 0 : -1;
        }

        /// <summary>
        /// 描画位置から抽出方向の角度（1/100 度）: type 0 は水平（画面中央が0、左右に ±180 度）、
        /// 1 は垂直（上端0から下端90度）。
        /// </summary>
        public int GetExtractionAngleFromPosHD(int x, int y, int deviceType, int type)
        {
            // An area with no width or height would divide by zero below, so the angle is reported
            // as 0 instead.
            if (ViewWidth <= 0 || ViewHeight <= 0)
            {
                return 0;
            }
            // Example with ViewWidth 640 and ViewHeight 480: type 0 with x 480 gives (480 - 320) *
            // 36000 / 640 = 9000, i.e. +90 degrees; type 1 with y 240 gives 240 * 9000 / 480 =
            // 4500, i.e. 45 degrees. Integer division truncates toward zero.
            return (type == 0) ? (x - ViewWidth / 2) * 36000 / ViewWidth : y * 9000 / ViewHeight;
        }

        /// <summary>抽出方向の角度から描画位置: type 0 は y、1 は x（GetExtractionAngleFromPosHD の逆）</summary>
        public int GetExtractionPosFromAngleHD(int horizontal, int vertical, int deviceType, int type)
        {
            // Reversing the example above: vertical 4500 with height 480 gives y 240, and
            // horizontal 9000 with width 640 gives x 9000 * 640 / 36000 + 320 = 480.
            return (type == 0) ? vertical * ViewHeight / 9000 : horizontal * ViewWidth / 36000 + ViewWidth / 2;
        }

        #endregion

        /// <summary>
        /// コントロールに設定された値をすべてログに出す（開始前の確認用）。
        /// </summary>
        public void OutputWebMediaProperty()
        {
            // Reflection reads only properties declared on the base control type itself, not those
            // of its ancestors or of this class.
            StringBuilder sb = new StringBuilder("WebMediaActiveX equipment=" + EquipmentId + ", camera=" + CameraId + ":");
            foreach (PropertyInfo property in typeof(AxWebMedia).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // Write-only and indexed properties are skipped, because GetValue with no index
                // arguments would throw on them.
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    // A null property value appends nothing after the equals sign.
                    sb.Append(' ').Append(property.Name).Append('=').Append(property.GetValue(this, null));
                }
            }
            APLog.Print("Equipments.Common", APLog.LogLevel.Debug, sb.ToString());
        }

        #endregion

        #region IVideoActiveX 機器・状態

        /// <summary>
        /// EquipmentId and CameraId identify the device and camera this control shows; ChannelNo
        /// and the log lines are derived from them.
        /// </summary>
        public int EquipmentId { get; set; }

        public int CameraId { get; set; }

        /// <summary>カメラのチャンネル番号（機器管理のカメラキーから）</summary>
        public short ChannelNo
        {
            get
            {
                // An unknown equipment id and a camera with no key both give channel 0.
                if (!EquipmentManager.IsValidEquipmentId(EquipmentId))
                {
                    return 0;
                }
                CameraKey key = EquipmentManager.GetCameraKeyFromId(EquipmentId, CameraId);
                return (key == null) ? (short)0 : key.ChannelNo;
            }
        }

        AxHost IVideoActiveX.AxHost
        {
            // The embedding host is this control itself; UserControl is null, so consumers of this
            // implementation have to use AxHost.
            get { return this; }
        }

        UserControl IVideoActiveX.UserControl
        {
            get { return null; }
        }

        /// <summary>表示中のフレームの日時（コントロールの FrameDate・FrameTimeZone から）</summary>
        AsDateTime IVideoActiveX.FrameDate
        {
            // An explicit interface member, reached only through IVideoActiveX, because the base
            // control already has its own FrameDate string.
            get { return ToAsDateTime(FrameDate, FrameTimeZone); }
        }

        /// <summary>次のフレームの日時</summary>
        public AsDateTime NowFrameDate
        {
            // Unlike the interface FrameDate, this reads the control's next-frame date and time
            // zone.
            get { return ToAsDateTime(NextFrameDate, NextFrameTimeZone); }
        }

        private static AsDateTime ToAsDateTime(string gmt, int timeZone)
        {
            // A null or empty date string gives null, so callers get no date rather than a parse
            // error.
            if (string.IsNullOrEmpty(gmt))
            {
                return null;
            }
            // The second argument is true for strings shorter than 23 characters, the length of
            // the full yyyy/MM/dd HH:mm:ss:fff form. For example, a 19-character string without
            // milliseconds passes true.
            return new AsDateTime(AsDateTime.GetDateTimeFromString(gmt, gmt.Length < 23), timeZone, false);
        }

        public VideoActiveXStatus Status { get; set; }

        /// <summary>電子ズーム倍率（コントロールの EleZoom に渡す）</summary>
        public ElectronicZoomValue ElectronicZoom
        {
            // The conversion is a plain cast in both directions, so the enum values must equal the
            // control's EleZoom numbers.
            get { return (ElectronicZoomValue)EleZoom; }
            set { EleZoom = (int)value; }
        }

        public int StreamType { get; set; }
        public int ExecStreamType { get; set; }

        /// <summary>音量（コントロールの Volume）</summary>
        public int VolumeLevel
        {
            get { return Volume; }
            set { Volume = value; }
        }

        /// <summary>ミュート（コントロールの Mute）</summary>
        public int MuteLevel
        {
            get { return Mute; }
            set { Mute = value; }
        }

        /// <summary>
        /// Auto-properties like these only hold values for callers; setting them doesn't touch the
        /// control.
        /// </summary>
        public bool AudioPossibleScreen { get; set; }
        public bool AudioIconDisplayMonitor { get; set; }
        public int Monitor { get; set; }
        public bool Thinning { get; set; }
        public bool Sequence { get; set; }
        /// <summary>
        /// Callers can only write these; the stored values can be read only inside this class.
        /// </summary>
        public int AvmdFrameValid { private get; set; }
        public int TraceLineValid { private get; set; }
        public int TraceLineColor { private get; set; }
        public int TraceLineSize { private get; set; }
        public int FaceFrameValid { private get; set; }
        public int VMREnable { get; set; }
        public int LeaveImageEnable { get; set; }
        public bool DragZoomEnable { get; set; }
        public int SDStatus { get; set; }
        public int SDSpeed { get; set; }
        public int SmoothFastPlayModeReg { get; set; }
        public int SmoothFastPlaySkipModeReg { get; set; }

        /// <summary>描画領域の幅</summary>
        public int ViewWidth
        {
            // Measured in client-area pixels, which change on resize. Crop sizes and angle
            // conversions read the size at the moment of the call.
            get { return ClientSize.Width; }
        }

        /// <summary>描画領域の高さ</summary>
        public int ViewHeight
        {
            get { return ClientSize.Height; }
        }

        /// <summary>受信画像の幅（デコードした画像）</summary>
        public int RawImageWidth
        {
            // The size of the decoded image, independent of ViewWidth and ViewHeight.
            get { return ImageDecodeWidth; }
        }

        /// <summary>受信画像の高さ（デコードした画像）</summary>
        public int RawImageHeight
        {
            get { return ImageDecodeHeight; }
        }

        public int DotByDot { get; set; }

        /// <summary>拡大表示モード（コントロールの DotByDotView に渡す）</summary>
        public int DotByDotMode
        {
            get { return _dotByDotMode; }
            // Stores the mode and also passes it to DotByDotView, so reading the property gives
            // the last value set here.
            set
            {
                _dotByDotMode = value;
                DotByDotView(value);
            }
        }
        private int _dotByDotMode;

        /// <summary>
        /// SmoothView and HalfTone are stored here and not passed to the control.
        /// </summary>
        public int SmoothView { get; set; }
        public int HalfTone { get; set; }
        public bool VisibilityEnhancementSettingMode { private get; set; }
        public bool VisibilityEnhancementSnowEnable { private get; set; }
        public bool VisibilityEnhancementDtccEnable { private get; set; }
        public bool VisibilityEnhancementFrmsynEnable { private get; set; }
        public bool UsedNetworkMic { get; set; }
        public bool ExtractionAudioIconMode { get; set; }
        public bool FrameBorder { get; set; }
        public bool CroppingMode { get; set; }
        public bool PcMorEnable { get; set; }
        public AsDateTime LastTimePlay { get; set; }
        public bool MorTextEnable { get; set; }
        public int prevMorLearnImageWidth { get; set; }
        public int prevMorLearnImageHeight { get; set; }
        public int PCMORInputFramerate { get; set; }
        public int PCMORLearnStat { get; private set; }
        public int MORInitialLearnMode { get; set; }
        public int RightClickX { get; private set; }
        public int RightClickY { get; private set; }
        public int MarkerMode { get; set; }
        public int MarkerSize { get; set; }
        public bool RightClickOnDrawingArea { get; set; }
        public int AutoTrackSetting { get; set; }
        public int FishEyeDecodeEnabled { get; set; }
        public int FishEyeDecodeMode { get; set; }
        public int FishEyeCropMode { get; set; }

        /// <summary>受信中の魚眼モード（魚眼を受信していなければ -1）</summary>
        public int FishEyeReceiveMode
        {
            // Example: FishEyeDecodeEnabled 0 gives -1 whatever the mode; with decoding enabled
            // and mode 9 (Panorama), it gives 9.
            get { return (FishEyeDecodeEnabled == 0) ? -1 : FishEyeDecodeMode; }
        }

        /// <summary>
        /// The fish-eye decode size is the same decoded image size as RawImageWidth and
        /// RawImageHeight.
        /// </summary>
        public int FishEyeImageDecodeWidth
        {
            get { return ImageDecodeWidth; }
        }

        public int FishEyeImageDecodeHeight
        {
            get { return ImageDecodeHeight; }
        }

        public int FishCropType { get; set; }

        /// <summary>魚眼カメラの設置方向（受信した設置方向、切り出し用の指定がなければ0）</summary>
        public int FishEyeInstallationStyle
        {
            // Reads the same value that SetFishEyeDecodeModeAndInstallationStyle2 writes into
            // FishEyeInstallationStyle2.
            get { return FishEyeInstallationStyle2; }
        }

        public int H264ColorRangeMode { get; set; }
        public int DebugOutputMode { get; set; }
        public int SDRecordingState1 { get; set; }
        public int SDRecordingState2 { get; set; }
        public AreaLayoutType LayoutType { get; set; }
        public SizeRateType RateType { get; set; }
        public AreaQuoridorType QuoridorType { get; set; }
        public bool DistortionCorrectionEnable { get; set; }
        public bool FixedEleZoomEnable { get; set; }

        /// <summary>電子ズームの最大倍率（X8）</summary>
        public int EleZoomMax
        {
            // A constant, the X8 enum value as an int, independent of the current zoom.
            get { return (int)ElectronicZoomValue.X8; }
        }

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

        /// <summary>3D魚眼の画像種別（3D表示でなければなし）</summary>
        public IMAGE_TYPES? DewarpImageType
        {
            // Always null here, meaning no 3D dewarp image type is in use.
            get { return null; }
        }

        public NotifyDragDropDelegate NotifyDragDrop { get; set; }

        #endregion

        #region IVideoActiveX イベント

        // AxHost hides the mouse and click events of Control (they throw NotSupportedException);
        // the video control raises them as a plain control does.
        public new event EventHandler Click
        {
            add { ((Control)this).Click += value; }
            remove { ((Control)this).Click -= value; }
        }

        public new event EventHandler DoubleClick
        {
            add { ((Control)this).DoubleClick += value; }
            remove { ((Control)this).DoubleClick -= value; }
        }

        public new event MouseEventHandler MouseDown
        {
            add { ((Control)this).MouseDown += value; }
            remove { ((Control)this).MouseDown -= value; }
        }

        public new event MouseEventHandler MouseMove
        {
            add { ((Control)this).MouseMove += value; }
            remove { ((Control)this).MouseMove -= value; }
        }

        public new event MouseEventHandler MouseUp
        {
            add { ((Control)this).MouseUp += value; }
            remove { ((Control)this).MouseUp -= value; }
        }

        public new event MouseEventHandler MouseWheel
        {
            add { ((Control)this).MouseWheel += value; }
            remove { ((Control)this).MouseWheel -= value; }
        }

        public new event MouseEventHandler MouseClick
        {
            add { ((Control)this).MouseClick += value; }
            remove { ((Control)this).MouseClick -= value; }
        }

        public new event PreviewKeyDownEventHandler PreviewKeyDown
        {
            add { ((Control)this).PreviewKeyDown += value; }
            remove { ((Control)this).PreviewKeyDown -= value; }
        }

        public event EventHandler BlackImage;
        public event EventHandler<VIApi.ErrorArgs> EvError;
        public event EventHandler<VIApi.PlayStatusArgs> EvPlayStatus;
        public event EventHandler<VIApi.RecordStatus> EvRecordStatus;
        public event EventHandler<VIApi.DownloadStatus> EvDownloadStatus;
        public event EventHandler<VIApi.AlarmType> EvAlarm;
        public event EventHandler<VIApi.SearchStatus> EvSearchStatus;

        /// <summary>右クリックの位置を覚えてからマウスイベントを通知する</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The right-button position is saved before base.OnMouseDown raises MouseDown, so a
            // handler can read RightClickX and RightClickY for the current click. Other buttons
            // leave the last right-click position in place.
            if (e.Button == MouseButtons.Right)
            {
                RightClickX = e.X;
                RightClickY = e.Y;
            }
            base.OnMouseDown(e);
        }

        #endregion

        #region IVideoActiveX 描画指定

        public int SetAvmdFrameConfig(int lFrameType, int lID) { return 0; }
        public int SetAiFrameConfig(int lFrameType, int lID) { return 0; }
        public int SetAiAlarmObjectName(int objectType, string name) { return 0; }
        public int SetAvmdFrameColor(int lFrameType, int lColor) { return 0; }
        public int SetAiFrameColor(int lFrameType, int lColor) { return 0; }
        public int SetCongestionFrameEdgeColor(int lFrameType, int lColor) { return 0; }
        public int SetAvmdFrameEdgeSize(int lFrameType, int lWidth) { return 0; }
        public int SetAiFrameEdgeSize(int lFrameType, int lWidth) { return 0; }
        public int SetCongestionFrameEdgeSize(int lFrameType, int lWidth) { return 0; }

        /// <summary>映像に文字を重ねる（IDごとに1つ）</summary>
        public int SetTitle(int id, string text, int x, int y, int align, string font, int size, int foreColor, int borderColor, int style)
        {
            // A second call with the same id replaces the stored text.
            _titles[id] = text;
            return 0;
        }

        public int DeleteTitle(int id)
        {
            return _titles.Remove(id) ? 0 : -1;
        }

        /// <summary>ドラッグで指定された範囲（指定がなければ false）</summary>
        public bool GetPosition(ref int sx, ref int sy, ref int ex, ref int ey)
        {
            // The ref arguments are left unchanged when no range is held.
            if (_position == null)
            {
                return false;
            }
            sx = _position[0];
            sy = _position[1];
            ex = _position[2];
            ey = _position[3];
            return true;
        }

        public void ClearPosition()
        {
            // After clearing, GetPosition returns false until a range is held again.
            _position = null;
        }

        /// <summary>表示中の映像を消す</summary>
        public void ClearVideoImage()
        {
            ClearImage();
        }

        public int DisplayAvmdSensingFrame(int color, bool selectFrameMove) { return 0; }
        public int DeleteAvmdSensingFrame() { return 0; }

        public int SetFishEyeCropSize(int id, int width, int height)
        {
            _fishEyeCropSize[id] = new[] { width, height };
            return 0;
        }

        public int GetFishEyeCropSize(int id, int sizeType)
        {
            int[] size;
            // sizeType 0 selects the width and any other value the height; an unknown id gives 0.
            return _fishEyeCropSize.TryGetValue(id, out size) ? size[sizeType == 0 ? 0 : 1] : 0;
        }

        public int SetFishEyeCropPos(int cropNumber, int x, int y, int mode)
        {
            _fishEyeCropPos[cropNumber] = new[] { x, y };
            return 0;
        }

        public int GetFishEyeCropPos(int cropNumber, int xyType, int mode)
        {
            int[] pos;
            // xyType 0 selects x and any other value y; an unknown crop number gives 0.
            return _fishEyeCropPos.TryGetValue(cropNumber, out pos) ? pos[xyType == 0 ? 0 : 1] : 0;
        }

        public int SetFishEyeCropPitching(int cropNumber, double roll, double pitch, double yaw)
        {
            _fishEyeCropPitching[cropNumber] = new[] { roll, pitch, yaw };
            return 0;
        }

        public double GetFishEyeCropPitching(int cropNumber, int getType)
        {
            double[] rpy;
            // getType 0, 1 and 2 select roll, pitch and yaw. Any other value, or an unknown crop,
            // gives 0.0 instead of an index error.
            return (_fishEyeCropPitching.TryGetValue(cropNumber, out rpy) && getType >= 0 && getType < 3) ? rpy[getType] : 0.0;
        }

        public int SetFishEyeZoomRatio(int cropNumber, double rate)
        {
            _fishEyeZoomRatio[cropNumber] = rate;
            return 0;
        }

        public double GetFishEyeZoomRatio(int cropNumber)
        {
            double rate;
            // An unset crop reports 1.0 rather than 0.
            return _fishEyeZoomRatio.TryGetValue(cropNumber, out rate) ? rate : 1.0;
        }

        public PresetInfo GetFishEyePresetInfo(int presetNo)
        {
            PresetInfo info;
            // Returns null for a preset number that was never set or was cleared by
            // DeleteFishEyePresetInfo.
            return _fishEyePresets.TryGetValue(presetNo, out info) ? info : null;
        }

        public PtzInfo GetFishEyePtzInfo(int cropNo)
        {
            PtzInfo info;
            return _fishEyePtz.TryGetValue(cropNo, out info) ? info : null;
        }

        public void SetFishEyePresetInfo(int presetNo, double roll, double pitch, double yaw, double zoom)
        {
            // A new object replaces any earlier one, so objects already handed out by
            // GetFishEyePresetInfo keep their old values.
            _fishEyePresets[presetNo] = new PresetInfo { Roll = roll, Pitch = pitch, Yaw = yaw, Zoom = zoom };
        }

        public void SetFishEyePtzInfo(int cropNo, double pan, double tilt, double zoom)
        {
            _fishEyePtz[cropNo] = new PtzInfo { Pan = pan, Tilt = tilt, Zoom = zoom };
        }

        public void DeleteFishEyePresetInfo()
        {
            _fishEyePresets.Clear();
        }

        public void DeleteFishEyePtzInfo()
        {
            _fishEyePtz.Clear();
        }

        public int SetVMDAreaColor(int lAreaNo, int lColor)
        {
            // A later colour for the same area number replaces the earlier one.
            _vmdAreaColor[lAreaNo] = lColor;
            return 0;
        }

        public void Draw4PtzFrame(int cropNo, bool fourPtzFrameDisp, bool selectFrameMove) { }
        public void Delete4PtzFrame() { }

        /// <summary>切り出し種別ごとの切り出しサイズ（4画面までは描画領域を4分割）</summary>
        public bool SetFishEyeCropSizeAll(int cropType)
        {
            // Example with a 640×480 area: cropType 2 stores 320×240 for crops 1 to 4, and any
            // other type stores 640×480 for crop 1 only. The sizes come from the area at call
            // time, so a later resize doesn't change them.
            int count = (cropType == 2) ? 4 : 1;
            for (int i = 1; i <= count; i++)
            {
                SetFishEyeCropSize(i, (count == 4) ? ViewWidth / 2 : ViewWidth, (count == 4) ? ViewHeight / 2 : ViewHeight);
            }
            return true;
        }

        public int SetFishEyeCropPosAndZoom(int cropNumber, int x, int y, int mode, double rate)
        {
            // The position is stored first, then the zoom ratio; the result is the ratio setter's
            // code, always 0.
            SetFishEyeCropPos(cropNumber, x, y, mode);
            return SetFishEyeZoomRatio(cropNumber, rate);
        }

        public bool SetFishEyeDecodeMaxRateForType(int cropType)
        {
            _decodeMaxRateType = cropType;
            // Only the type is kept. Because -1 marks the cleared state, passing -1 here has the
            // same effect as ClearFishEyeDecodeMaxRate.
            return true;
        }

        public bool ClearFishEyeDecodeMaxRate()
        {
            _decodeMaxRateType = -1;
            return true;
        }

        public int DrawFaceFrame(int color, int size, int shapenumber, int basicwidth, int basicheight, int x, int y, int width, int height)
        {
            // Keyed by shape number, the stored rectangle is x, y, width, height; a repeated
            // number replaces the earlier frame.
            _faceFrames[shapenumber] = new[] { x, y, width, height };
            return 0;
        }

        public int DeleteFaceFrame(int shapenumber)
        {
            return _faceFrames.Remove(shapenumber) ? 0 : -1;
        }

        public int SetVisibilityEnhancementSnow(int mode, int level) { return 0; }
        public int SetVisibilityEnhancementDtcc(int mode, int level, int brightness, int colorLevel, int size) { return 0; }
        public int SetVisibilityEnhancementFrmsyn(int type, int precision, int range, int detectMode, int detectLevel, int noiseLevel) { return 0; }
        public int VisibilityEnhancement(bool isStart, bool isReset) { return 0; }
        public int SetVisibilityEnhancementMaskArea(int sx, int sy, int ex, int ey) { return 0; }
        public int ClearVisibilityEnhancementMaskArea() { return 0; }
        public void SetVmdMovableArea() { }
        public int SetH264DecodeMaxRate(int no, int resolution, int limit) { return 0; }
        public int SetHEVCDecodeMaxRate(int no, int resolution, int limit) { return 0; }
        public int CroppingView(int id, int srcX, int srcY, int srcWidth, int srcHeight, int dstX, int dstY, int dstWidth, int dstHeight, int showMode, int mode1, int mode2) { return 0; }
        public int DrawCroppingRect(int id, int x, int y, int w, int h, int color, int lineWeight, int circleLineColor, int circleColor, int dotWeight, int mode) { return 0; }

        public int SetCroppingMode(int mode)
        {
            // Any non-zero mode turns CroppingMode on, and 0 turns it off.
            CroppingMode = mode != 0;
            return 0;
        }

        public int UpdateCroppingView(int mode) { return 0; }

        public int SetMaxDrawRate(int maxRate)
        {
            _maxDrawRate = maxRate;
            return 0;
        }

        /// <summary>ドラッグ＆ドロップを受け付け、NotifyDragDrop に知らせる</summary>
        public void SetDragDrop()
        {
            // The guard makes repeated calls harmless; without it, each call would add another
            // handler and one drop would notify once per call.
            if (!_dragDrop)
            {
                _dragDrop = true;
                // AllowDrop has to be true for Windows Forms to raise DragDrop on the control at
                // all.
                AllowDrop = true;
                ((Control)this).DragDrop += (sender, e) =>
                {
                    // NotifyDragDrop is read when the drop happens, so a delegate assigned after
                    // SetDragDrop is still used; with none assigned, the drop is ignored.
                    if (NotifyDragDrop != null)
                    {
                        NotifyDragDrop(this);
                    }
                };
            }
        }

        public int SetMORMode(int mode)
        {
            _morMode = mode;
            return 0;
        }

        public int SetMORArea(int id, int type, int color, int imgWidth, int imgHeight, string figinfo) { return 0; }

        /// <summary>PC-MOR の初期学習開始</summary>
        public int StartMORInitialLearn()
        {
            // Records learning as started by setting PCMORLearnStat to 1, a property callers can
            // only read.
            PCMORLearnStat = 1;
            return 0;
        }

        public int SetEleZoomView(int posX, int posY, int width, int height)
        {
            // Stored as x, y, width, height in that order, which is how GetViewPosition reads it
            // back.
            _eleZoomView = new[] { posX, posY, width, height };
            return 0;
        }

        /// <summary>電子ズームの表示範囲（指定がなければ描画領域全体）</summary>
        public int GetViewPosition(out int posX, out int posY, out int width, out int height)
        {
            // Example: with no zoom view set and a 640×480 area, this reports 0, 0, 640, 480;
            // after SetEleZoomView(10, 20, 100, 50), it reports those four values.
            int[] view = _eleZoomView ?? new[] { 0, 0, ViewWidth, ViewHeight };
            posX = view[0];
            posY = view[1];
            width = view[2];
            height = view[3];
            return 0;
        }

        public PanoramaInfo GetFishEyePanoramaInfo()
        {
            // Null until SetFishEyePanoramaInfo is called; the same object is returned to every
            // caller.
            return _panoramaInfo;
        }

        public void SetFishEyePanoramaInfo(int panoramaStartAngle, int upsideDown, double doublePanoramaStartAngle)
        {
            // The int start angle and the double-panorama angle go into separate fields, and each
            // call replaces the whole object.
            _panoramaInfo = new PanoramaInfo { PanoramaAngle = panoramaStartAngle, WPanoramaUpsideDown = upsideDown, WPanoramaAngle = doublePanoramaStartAngle };
        }

        public void ResetMouseState() { }

        public int SetFishEyeDecodeModeAndInstallationStyle2(int mode, int style)
        {
            // The style is set before the mode. Both are plain properties, so
            // FishEyeInstallationStyle returns the new style at once.
            FishEyeInstallationStyle2 = style;
            FishEyeDecodeMode = mode;
            return 0;
        }

        public void Fish3DPTZ(int pan, int tilt, int zoom) { }
        public void SetInstallationPositionForFish3D(int installationMethodDisplay) { }
        public void RegistDisplayStateInfo() { }

        public void GetDisplayStateInfo(out int cameraId, out double horizontalTransform, out double verticalTransform, out double horizontalTransformWall, out double verticalTransformWall, out double fieldOfView, out int viewMode, out int cameraModel, out int cameraMountingPosition)
        {
            // Reports CameraId and the stored installation style; all other outputs are 0.
            cameraId = CameraId;
            horizontalTransform = 0;
            verticalTransform = 0;
            horizontalTransformWall = 0;
            verticalTransformWall = 0;
            fieldOfView = 0;
            viewMode = 0;
            cameraModel = 0;
            cameraMountingPosition = FishEyeInstallationStyle2;
        }

        public void SetDisplayStateInfoPlayContinue(int cameraId, double horizontalTransform, double verticalTransform, double horizontalTransformWall, double verticalTransformWall, double fieldOfView, int viewMode, int cameraModel, int cameraMountingPosition) { }
        public void SetDisplayStateInfo() { }
        public void Fish3DPTZReset() { }

        #endregion

        #region 4K2Kカメラ（021）が使う名前の値

        // The control values under the names the 4K2K camera plug-in (021) reads them by; each is a
        // value named in WebMediaValues or the one its own live setting writes as a number.
        public enum ImageFormatMode { MEPG4 = Common.ImageFormat.H264, Mpeg4H265Rtp = Common.ImageFormat.H265 }
        public enum RateEstimateFlg { Use = Common.RateEstimateMode.Adaptive }
        public enum TransMethodMode { RTP = TransMethodType.RTP_PROTOCOL }
        public enum MultiCastModeFlg { NoMultiCast = Common.MultiCastMode.UnicastFixedDest }
        public enum MaxViewRateMode { NoLimmit = Common.MaxViewRate.NoRestriction }
        public enum MPEG4ViewModeMode { StandardOneChannel = MPEG4ViewModeType.MPEG_VIEW_NORMAL }
        /// <summary>音声送信の方法（AudioTransSendMethod）: 自動ユニキャストは RTP/UDP で送る</summary>
        public enum AudioTransSendMethodMode { NoSendImageMPEG4 = VideoTransSendMethod.RTP_UDP_SEND }
        /// <summary>音声形式（G.726=0x00, G.711=0x10, μLaw=0x40, ALaw=0x80）</summary>
        public enum VoiceFormatMode { G711 = 0x10 }
        /// <summary>
        /// Equal to VoiceFormatMode.G711 (0x10), so the send format and the receive format share
        /// one value.
        /// </summary>
        public enum VoiceSendFormatMode { G711 = VoiceFormatMode.G711 }
        public enum ErrorConcealmentFlg { Use = ErrorConcealmentStatus.Enable }
        /// <summary>
        /// The member value is the buffer length in milliseconds, 500.
        /// </summary>
        public enum VoiceBufferMode { VoiceBuffer500ms = 500 }
        /// <summary>マイク音量（10固定）</summary>
        public enum MicrophoneVolumeMode { SendDirect = 10 }
        /// <summary>記録装置タイプ（ASソフトではなにもしない: 0）</summary>
        public enum RecorderTypeMode { ActiveX = 0 }
        /// <summary>constants.xml ChangeResolution: 0 自動、1 クライアントの指示（HSMode）</summary>
        public enum StreamChangeMode { AutoMatic = ChangeResolutionMode.Auto, ClientCmd = ChangeResolutionMode.On }
        public enum VmdEnableMode { Invalid = VmdEnableType.DISABLE }
        /// <summary>H264DecoderType: 切替デコーダ（AxWebMedia.cH264DecoderType_SSD）と通常デコーダ（cH264DecoderType_SV）</summary>
        public enum H264DecoderMode { DD2KPIP = 0, DD2K = 1 }
        public enum ElectronicZoomSetting { Normal = EleZoomAspectRatio.Auto }

        #endregion
    }
}
