using System;
using System.Runtime.Remoting; 
using Lorvolin.Bus.Asx.FW.Common;
using CALRIVEX.Lib.VIApi; 
using Lorvolin.Bus.Asx.FW.DateLib;
using DateTime = System.DateTime;
using PresetInfo = Lorvolin.Bus.Asx.FW.Common.PresetInfo;
using System.Windows;
using System.Windows.Forms;
using Lorvolin360UnWarpWpfControl;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// デコードモード変更用 CGIの結果を保持する
    /// </summary>
    public enum FishEyeDecodeModeValue
    {
        /// <summary>
        /// 魚眼
        /// </summary>
        FishEye = 0,

        /// <summary>
        /// 魚眼クロップA
        /// </summary>
        FishEyeCrop1A = 1,
        /// <summary>
        /// 魚眼クロップB
        /// </summary>
        FishEyeCrop1B = 2,
        /// <summary>
        /// 魚眼クロップC
        /// </summary>
        FishEyeCrop1C = 3,
        /// <summary>
        /// 魚眼クロップD
        /// </summary>
        FishEyeCrop1D = 4,
        /// <summary>
        /// 魚眼クロップE
        /// </summary>
        FishEyeCrop1E = 5,
        /// <summary>
        /// 魚眼クロップF
        /// </summary>
        FishEyeCrop1F = 6,
        /// <summary>
        /// 魚眼クロップ4分割
        /// </summary>
        FishEyeCrop4 = 7,
        /// <summary>
        /// 魚眼クロップ6分割
        /// </summary>
        FishEyeCrop6 = 8,
        /// <summary>
        /// パノラマ
        /// </summary>
        Panorama = 9,
        /// <summary>
        /// W.パノラマ
        /// </summary>
        PanoramaW = 10,
    }

    /// <summary>
    /// 受信モード変更用 CGIの結果を保持する
    /// </summary>
    public enum FishEyeReceiveModeValue
    {
        /// <summary>
        /// 魚眼
        /// </summary>
        FishEye = 0,
        
        /// <summary>
        /// 魚眼クロップA
        /// </summary>
        FishEyeCrop1A = 1,
        /// <summary>
        /// 魚眼クロップB
        /// </summary>
        FishEyeCrop1B = 2,
        /// <summary>
        /// 魚眼クロップC
        /// </summary>
        FishEyeCrop1C = 3,
        /// <summary>
        /// 魚眼クロップD
        /// </summary>
        FishEyeCrop1D = 4,
        /// <summary>
        /// 魚眼クロップE
        /// </summary>
        FishEyeCrop1E = 5,
        /// <summary>
        /// 魚眼クロップF
        /// </summary>
        FishEyeCrop1F = 6,
        /// <summary>
        /// 魚眼クロップ4分割
        /// </summary>
        FishEyeCrop4 = 7,
        /// <summary>
        /// 魚眼クロップ6分割
        /// </summary>
        FishEyeCrop6 = 8,
        /// <summary>
        /// パノラマ
        /// </summary>
        Panorama = 9,
        /// <summary>
        /// W.パノラマ
        /// </summary>
        PanoramaW = 10,
    }

    /// <summary>
    /// Video制御 CGIの結果を保持する
    /// </summary>
    public enum CapabilityCgiResult
    {
        /// <summary>
        /// Video制御を実施できない
        /// </summary>
        NoOperation = 0,

        /// <summary>
        /// Video制御実施完了
        /// </summary>
        Ok = 1,

        /// <summary>
        /// DLLコマンドエラー(ret=-1)
        /// </summary>
        Ng = 2,

        /// <summary>
        /// パラメータ設定値不正エラー(ret=-2)
        /// </summary>
        FormatError = 3,

        // Name the console (017) uses.
        Success = Ok,
        // Name the equipment catalog list check (051) uses.
        OK = Ok,
    }

    /// <summary>
    /// 拡大表示モードを保持する
    /// </summary>
    public enum DotByDotModeValue
    {
        /// <summary>
        /// 画面フルの拡大表示解除
        /// </summary>
        OFF = 0,
        
        /// <summary>
        /// 画面フルの拡大表示
        /// </summary>
        ON = 1
    }

    /// <summary>
    /// PC-MOR の初期学習モード（IVideoActiveX.MORInitialLearnMode の値）: 2 は前回の学習を引き継ぐ
    /// （025 PCMORInitialLearnModeEx.IN_PROGRESS と同じ）
    /// </summary>
    public static class MORInitialLearnMode
    {
        public const int Continuation = 2;
    }

    /// <summary>
    /// VideoActiveXの表示ステータス
    /// </summary>
    public enum VideoActiveXStatus
    {
        /// <summary>
        /// なし
        /// </summary>
        None = 0,

        /// <summary>
        /// ライブ
        /// </summary>
        Live = 1,

        /// <summary>
        /// Play画面表示
        /// </summary>
        Play = 2,

        // Other spellings used by the device plug-ins: a stopped (or stopping) view is None, a
        // started live view Live, a playing view Play.
        Stop = None, Stopped = None, Stopping = None, Normal = None, ACTIVEX_STATUS_0 = None,
        Starting = Live, Ready = Live,
        Updating = Live,
        // 021: a view being started, stopped, or failed to start.
        Moving = Live, NoDisplay = None, Error = None,
        Playing = Play,
        // ImageAreaUC2 (016): a live view, a playing (displayed) view, a stopped or unconnected view.
        LIVE = Live, OnLive = Live, PLAY = Play, OnReplay = Play, DISPLAY = Play, STOP = None, NoConnection = None, NoImage = None,
        // 016: an idle (stopped) view; an opened view and a view waiting to start are values of their own.
        Idle = None, Open = 100, WaitingState1,
        // The ND300 plug-in (062): a live view being started, a stopped play, and the live and played views its
        // print reads the capture time of.
        LiveBusy = Live, NotPlay = None, VideoDisplayOff = Live, OperationDisplayOff = Play,
        // The HD300 plug-in (058): a live view being started, a playing (busy) view, a stopped (free, cleared) view.
        StartingLive = Live, BUSYING = Play, FREE = None, Null = None, NonDisplay = None,
        // The ASR500 (040) and VI (070) plug-ins: a live view being started, a stopped live view, a playing view,
        // a stopped play, a view cut off by the forced stop.
        LIVE_START = Live, LIVE_WAIT = None, PLAYING = Play, READY = None, NotLive = None, Unlinked = None,
        // The NT304 plug-in (042): a live view being started (as 021's Moving).
        Redraw = Live,
        // The fish-eye camera plug-in (055): a live view and an SD play being started.
        STARTUP = Live, Succes = Play,
    }

    /// <summary>
    /// 魚眼1PTZデコード（デコード対象）
    /// </summary>
    public enum FishEye1PtzDecodeEnabledValue
    {
        /// <summary>
        /// 標準
        /// </summary>
        Standard = 0,

        /// <summary>
        /// センター
        /// </summary>
        Center = 1,

        /// <summary>
        /// Overall
        /// </summary>
        Overall = 2
    }

    /// <summary>
    /// 電子ズーム表示倍率
    /// </summary>
    public enum ElectronicZoomValue
    {
        /// <summary>
        /// 1倍を表わす定数。
        /// </summary>
        X1 = 0,
        /// <summary>
        /// 2倍を表わす定数。
        /// </summary>
        X2 = 1,
        /// <summary>
        /// 4倍を表わす定数。
        /// </summary>
        X4 = 2,
        /// <summary>
        /// 8倍を表わす定数。
        /// </summary>
        X8 = 3,
        // Other spelling used by the network-mic plug-in (063).
        One = X1,
        // ImageAreaUC2 (016): the release (1x) and the 2x, 4x, 8x factors.
        ReleaseOfElectronicZoom = X1, Twice = X2, Quadruple = X4, Octuple = X8, TwoTimes = X2, FourTimes = X4, EightTimes = X8,
        // Spellings the LiveMonitorIP viewer (016) uses; NO is the unzoomed picture.
        NO = X1, OneTimes = X1, ZoomTimes1 = X1, ElectronicZoom1x = X1, ZoomTimes2 = X2, ElectronicZoom2x = X2,
        ZoomTimes4 = X4, ElectronicZoom4x = X4, ZoomTimes8 = X8, ElectronicZoom8x = X8,
    }

    /// <summary>
    /// 画面サイズタイプ
    /// </summary>
    public enum SizeRateType
    {
        /// <summary>
        /// The members take the implicit values 0 to 3 in declaration order, so inserting or
        /// reordering them changes the number any stored or cast value maps to.
        /// </summary>
        Type1, 
        Type2,
        Type3,
        Type4,
        // Spellings 057 reads by the same order (XGA/4VGA largest), then three rate types of the SD
        // play that nothing of this suite sets.
        XGA_4VGA = Type1, VGAorHFullorQ720 = Type2, QVGA = Type3, HD = Type4,
        Notsupport = 4, Legacy = 5, Ratefixed = 6,

        // Spellings the camera plug-ins (022) read, largest display size first.
        Large = Type1, SIZE640 = Type1,
        Medium = Type2, SIZE320 = Type2,
        Small = Type3, SIZE160 = Type3,
        // The 0.5 rates the LiveMonitorIP viewer (016) names: values of their own.
        RATE1_05 = 100, RATE2_05, RATE4_05, RATE8_05,
        // The NT304 plug-in (042) by the same order as 022 and 057 (the first one takes stream 1).
        Rate4_3 = Type1, Rate16_9 = Type2, Rate9_16 = Type3,
        // The fish-eye camera plug-in (055): its live view's as 042's, its SD playback's as 022's sizes.
        R4_3 = Rate4_3, R16_9 = Rate16_9, R4_3_ASKA = Rate9_16, Size640 = SIZE640, Size320 = SIZE320, Size160 = SIZE160,
    }

    /// <summary>
    /// I/Fモード変更CGIの結果を保持する
    /// </summary>
    public enum RecCapabilityCgiResult
    {
        /// <summary>
        /// I/Fモード変更を実施できない
        /// </summary>
        NoOperation = 0,

        /// <summary>
        /// I/Fモード変更実施完了
        /// </summary>
        Ok = 1,

        /// <summary>
        /// DLLコマンドエラー(ret=-1)
        /// </summary>
        Ng = 2,

        /// <summary>
        /// パラメータ設定値不正エラー(ret=-2)
        /// </summary>
        FormatError = 3,
    }
        
    /// <summary>
    /// 機器クラスI/Fインタフェース
    /// </summary>
    public interface IEquipment
    {

        /// <summary>
        /// 機器のロード
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器種類</param>
        /// <param name="version">バージョン</param>
        void Load(int id, EquipmentType equipmentType, string version);

        /// <summary>
        /// 機器のロード 
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器種類</param>
        /// <param name="version">バージョン</param>
        /// <param name="connection">接続情報</param>
        void Load(int id, EquipmentType equipmentType, string version, string connection);

        /// <summary>
        /// ログオン後の機器関連処理
        /// </summary>
        /// <param name="allFrameRate">フレームレート</param>
        void AfterLogOn(int allFrameRate);

        /// <summary>
        /// VideoActiveXの生成 
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">用途（ライブ or PCMOR）</param>
        /// <param name="dewarpCheckResult">dewarpライセンスチェック結果</param>
        IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult);

        /// <summary>
        /// VideoActiveXイベント削除
        /// </summary>
        /// <param name="activeX">VideoActiveX</param>
        /// <param name="cameraId">カメラID</param>
        void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId);

        /// <summary>
        /// VideoActiveXイベント追加
        /// </summary>
        /// <param name="activeX">VideoActiveX</param>
        /// <param name="cameraId">カメラID</param>
        void AddActiveXEvent(IVideoActiveX activeX, int cameraId);

        /// <summary>
        /// VideoActiveXにコマンド送信する
        /// </summary>
        /// <param name="name">CGI名</param>
        /// <param name="queryParameter">問合せ情報</param>
        CommandInfo QueryCommand(string name, IQueryParameter queryParameter);

        /// <summary>
        /// cgiからの問合せ
        /// </summary>
        /// <param name="name">CGI名</param>
        /// <param name="additionalInfo">問合せ情報</param>
        string GetInfo(string name, object additionalInfo);

        /// <summary>
        /// 問い合わせが必要なコマンドのチェック
        /// </summary>
        /// <param name="name">CGI名</param>
        /// <param name="queryParameter">問い合わせ情報格納クラス</param>
        bool IsQueryCommand(string name, IQueryParameter queryParameter);



        
    }

    /// <summary>
    /// VideoActiveX I/Fインタフェース
    /// </summary>
    public interface IVideoActiveX
    {
        /// <summary>
        /// 機器ID
        /// </summary>
        int EquipmentId { get; set; }

        /// <summary>
        /// カメラID
        /// </summary>
        int CameraId { get; set; }

        /// <summary>
        /// チャンネル番号
        /// </summary>
        short ChannelNo { get; }

        /// <summary>
        /// Exposes the Windows Forms ActiveX host, so a caller can add the video control to a
        /// form's control tree.
        /// </summary>
        AxHost AxHost { get; }

        /// <summary>
        /// Exposes the video surface as a Windows Forms UserControl, alongside the AxHost above.
        /// </summary>
        UserControl UserControl { get; }

        /// <summary>
        /// フレーム日時
        /// </summary>
        AsDateTime FrameDate { get; }

        /// <summary>
        /// 現在のフレーム日時
        /// </summary>
        AsDateTime NowFrameDate { get; }

        /// <summary>
        /// 表示ステータス
        /// </summary>
        VideoActiveXStatus Status { get; set; }

        /// <summary>
        /// 電子ズーム表示倍率
        /// </summary>
        ElectronicZoomValue ElectronicZoom { get; set; }

        /// <summary>
        /// The context menu is assigned from outside, so the owner decides which menu the video
        /// surface shows.
        /// </summary>
        ContextMenuStrip ContextMenuStrip { get; set; }

        /// <summary>
        /// StreamType and ExecStreamType are separate properties, so the stream that was requested
        /// and the one in use can hold different values.
        /// </summary>
        int StreamType { get; set; }

        int ExecStreamType { get; set; }

        object Tag { get; set; }

        int VolumeLevel { get; set; }

        bool AudioPossibleScreen { get; set; }

        bool AudioIconDisplayMonitor { get; set; }

        int MuteLevel { get; set; }

        int Monitor { get; set; }

        bool Thinning { get; set; }

        bool Sequence { get; set; }

        /// <summary>
        /// This property and the next four have setters only, so a caller that needs the current
        /// setting has to keep its own copy.
        /// </summary>
        int AvmdFrameValid { set; }

        int TraceLineValid { set; }

        int TraceLineColor { set; }

        int TraceLineSize { set; }

        int FaceFrameValid { set; }

        int VMREnable { get; set; }

        int LeaveImageEnable { get; set; }

        bool DragZoomEnable { get; set; }

        int SDStatus { get; set; }

        int SDSpeed { get; set; }

        int ImageFitToControl { get; set; }

        int SmoothFastPlayModeReg { get; set; }

        int SmoothFastPlaySkipModeReg { get; set; }

        /// <summary>
        /// The decoded image size, the view size and the raw image size are separate read-only
        /// values, so code that maps between the view and the image has to read both pairs.
        /// </summary>
        int ImageDecodeWidth { get; }

        int ImageDecodeHeight { get; }

        int ViewWidth { get; }

        int ViewHeight { get; }

        /// <summary>
        /// DotByDot and DotByDotMode are ints. To compare them with DotByDotModeValue, cast the
        /// enum, where OFF is 0 and ON is 1.
        /// </summary>
        int DotByDot { get; set; }

        int DotByDotMode { get; set; }

        int SmoothView { get; set; }

        int HalfTone { get; set; }

        /// <summary>
        /// Write-only switches. The matching Set methods further down take the mode and level
        /// parameters for each enhancement.
        /// </summary>
        bool VisibilityEnhancementSettingMode { set; }

        bool VisibilityEnhancementSnowEnable { set; }

        bool VisibilityEnhancementDtccEnable { set; }

        bool VisibilityEnhancementFrmsynEnable { set; }

        bool UsedNetworkMic { get; set; }

        bool ExtractionAudioIconMode { get; set; }

        bool FrameBorder { get; set; }

        bool CroppingMode { get; set; }

        bool PcMorEnable { get; set; }

        /// <summary>
        /// The Set methods that return int give a status code to the caller rather than throwing,
        /// so callers must check the return value.
        /// </summary>
        int SetAvmdFrameConfig(int lFrameType, int lID);

        int SetAiFrameConfig(int lFrameType, int lID);

        int SetAiAlarmObjectName(int objectType, string name);

        int SetAvmdFrameColor(int lFrameType, int lColor);

        int SetAiFrameColor(int lFrameType, int lColor);

        int SetCongestionFrameEdgeColor(int lFrameType, int lColor);

        int SetAvmdFrameEdgeSize(int lFrameType, int lWidth);

        int SetAiFrameEdgeSize(int lFrameType, int lWidth);

        int SetCongestionFrameEdgeSize(int lFrameType, int lWidth);

        /// <summary>
        /// These events are public, so any handler that is added must be removed before the control
        /// is dropped. IEquipment pairs AddActiveXEvent with DeleteActiveXEvent for this.
        /// </summary>
        event EventHandler Click;

        event EventHandler DoubleClick;

        event MouseEventHandler MouseDown;

        event MouseEventHandler MouseMove;

        event MouseEventHandler MouseUp;

        event MouseEventHandler MouseWheel;

        event MouseEventHandler MouseClick;

        event PreviewKeyDownEventHandler PreviewKeyDown;

        event EventHandler BlackImage;

        event EventHandler<ErrorArgs> EvError;

        event EventHandler<PlayStatusArgs> EvPlayStatus;

        event EventHandler<RecordStatus> EvRecordStatus;

        event EventHandler<DownloadStatus> EvDownloadStatus;

        event EventHandler<AlarmType> EvAlarm;

        event EventHandler<SearchStatus> EvSearchStatus;

        int SetTitle(int id, string text, int x, int y, int align, string font, int size, int foreColor, int borderColor, int style);

        int DeleteTitle(int id);

        /// <summary>
        /// The four corners come back through ref parameters, and the bool result tells whether
        /// they were filled.
        /// </summary>
        bool GetPosition(ref int sx, ref int sy, ref int ex, ref int ey);

        void ClearPosition();

        void ClearVideoImage();

        int DisplayAvmdSensingFrame(int color, bool selectFrameMove);

        int DeleteAvmdSensingFrame();

        /// <summary>
        /// Crop size and position are set and read per crop id or number. The getters take a
        /// selector (sizeType, xyType, getType) because each call returns only one component.
        /// </summary>
        int SetFishEyeCropSize(int id, int width, int height);

        int GetFishEyeCropSize(int id, int sizeType);

        int SetFishEyeCropPos(int cropNumber, int x, int y, int mode);

        int GetFishEyeCropPos(int cropNumber, int xyType, int mode);

        int SetVMDScaleMAX(int minX, int minY, int maxX, int maxY);

        /// <summary>
        /// Angles and zoom are doubles here, while crop position and size are ints.
        /// </summary>
        int SetFishEyeCropPitching(int cropNumber, double roll, double pitch, double yaw);

        double GetFishEyeCropPitching(int cropNumber, int getType);

        int SetFishEyeZoomRatio(int cropNumber, double rate);

        double GetFishEyeZoomRatio(int cropNumber);

        /// <summary>
        /// Preset and PTZ information are read one entry at a time by number, but the Delete
        /// methods take no argument.
        /// </summary>
        PresetInfo GetFishEyePresetInfo(int presetNo);

        PtzInfo GetFishEyePtzInfo(int cropNo);

        void SetFishEyePresetInfo(int presetNo, double roll, double pitch, double yaw, double zoom);

        void SetFishEyePtzInfo(int cropNo, double pan, double tilt, double zoom);

        void DeleteFishEyePresetInfo();

        void DeleteFishEyePtzInfo();

        int SetVMDAreaColor(int lAreaNo, int lColor);

        int SetVMDAreaPattern(int lAreaNo, int lPatternNo, int lOrder, int lReserved);

        int SetVMDArea(int lAreaNo, int lULX, int lULY, int lDRX, int lDRY, int ptn);

        int DeleteVMDArea(int lAreaNo);

        void Draw4PtzFrame(int cropNo, bool fourPtzFrameDisp, bool selectFrameMove);

        void Delete4PtzFrame();

        /// <summary>
        /// These fisheye helpers report success as a bool instead of an int status code.
        /// </summary>
        bool SetFishEyeCropSizeAll(int cropType);

        int SetFishEyeCropPosAndZoom(int cropNumber, int x, int y, int mode, double rate);

        bool SetFishEyeDecodeMaxRateForType(int cropType);

        bool ClearFishEyeDecodeMaxRate();

        int DrawFaceFrame(int color, int size, int shapenumber, int basicwidth, int basicheight, int x, int y, int width, int height);

        int DeleteFaceFrame(int shapenumber);

        int SetVisibilityEnhancementSnow(int mode, int level);

        int SetVisibilityEnhancementDtcc(int mode, int level, int brightness, int colorLevel, int size);

        int SetVisibilityEnhancementFrmsyn(int type, int precision, int range, int detectMode, int detectLevel, int noiseLevel);

        int VisibilityEnhancement(bool isStart, bool isReset);

        int SetVisibilityEnhancementMaskArea(int sx, int sy, int ex, int ey);

        int ClearVisibilityEnhancementMaskArea();

        void SetVmdMovableArea();

        int SetH264DecodeMaxRate(int no, int resolution, int limit);

        int SetHEVCDecodeMaxRate(int no, int resolution, int limit);

        /// <summary>
        /// The source rectangle and the destination rectangle are passed as separate x, y, width
        /// and height values, followed by the display and mode flags.
        /// </summary>
        int CroppingView(int id, int srcX, int srcY, int srcWidth, int srcHeight, int dstX, int dstY, int dstWidth, int dstHeight, int showMode, int mode1, int mode2);

        int DrawCroppingRect(int id, int x, int y, int w, int h, int color, int lineWeight, int circleLineColor, int circleColor, int dotWeight, int mode);

        int SetCroppingMode(int mode);

        int UpdateCroppingView(int mode);

        int SetMaxDrawRate(int maxRate);

        /// <summary>
        /// Settable parent, so the control can be moved to another container.
        /// </summary>
        Control Parent { get; set; }

        void SetDragDrop();

        NotifyDragDropDelegate NotifyDragDrop { get; set; }

        int RawImageWidth { get; }

        int RawImageHeight { get; }

        int SetMORMode(int mode);

        int SetMORArea(int id, int type, int color, int imgWidth, int imgHeight, string figinfo);

        /// <summary>
        /// The PC MOR settings below work together with SetMORMode, SetMORArea and
        /// StartMORInitialLearn.
        /// </summary>
        int PCMORInputFramerate { get; set; }

        int PCMORLearnStat { get; }

        int MORInitialLearnMode { get; set; }

        int StartMORInitialLearn();

        AsDateTime LastTimePlay { get; set; }

        bool MorTextEnable { get; set; }

        /// <summary>
        /// Keeps the image size from an earlier learning run, so a later run can compare it with
        /// the current size.
        /// </summary>
        int prevMorLearnImageWidth { get; set; }

        int prevMorLearnImageHeight { get; set; }

        /// <summary>
        /// Read-only coordinates of the last right click, for use with the context menu.
        /// </summary>
        int RightClickX { get; }

        int RightClickY { get; }

        int MarkerMode { get; set; }

        int MarkerSize { get; set; }

        bool RightClickOnDrawingArea { get; set; }

        int AutoTrackSetting { get; set; }

        int FishEyeDecodeEnabled { get; set; }

        /// <summary>
        /// FishEyeDecodeMode is an int. Cast FishEyeDecodeModeValue to compare with it; for example
        /// Panorama is 9.
        /// </summary>
        int FishEyeDecodeMode { get; set; }

        int FishEyeCropMode { get; set; }

        /// <summary>
        /// Read-only. Cast it to FishEyeReceiveModeValue to compare, since that enum uses the same
        /// numbers as the decode mode values.
        /// </summary>
        int FishEyeReceiveMode { get; }

        int FishEyeImageDecodeWidth { get; }

        int FishEyeImageDecodeHeight { get; }

        int VmdEnable { get; set; }

        int VMDAreaMax { get; set; }

        int FishCropType { get; set; }

        int FishEyeInstallationStyle { get; }

        int H264ColorRangeMode { get; set; }

        int DebugOutputMode { get; set; }

        int SDRecordingState1 { get; }

        int SDRecordingState2 { get; }

        /// <summary>
        /// Layout, size rate and quoridor type are typed enums here, while most other modes on this
        /// interface are plain ints.
        /// </summary>
        AreaLayoutType LayoutType { get; set; }

        SizeRateType RateType { get; set; }

        AreaQuoridorType QuoridorType { get; set; }

        bool DistortionCorrectionEnable { get; set; }

        bool FixedEleZoomEnable { get; set; }

        int SetEleZoomView(int posX, int posY, int width, int height);

        /// <summary>
        /// Returns a status code and passes the view rectangle back through out parameters.
        /// </summary>
        int GetViewPosition(out int posX, out int posY, out int width, out int height);

        int EleZoomMax { get; }

        int ShowStreamStatus { get; set; }

        int StreamStatusColor { get; set; }

        /// <summary>
        /// Panorama information is read as one PanoramaInfo object but written through separate
        /// angle and upside-down arguments.
        /// </summary>
        PanoramaInfo GetFishEyePanoramaInfo();

        void SetFishEyePanoramaInfo(int panoramaStartAngle, int upsideDown, double doublePanoramaStartAngle);

        int FishEyeDoublePanoramaUpsideDown { get; set; }

        double FishEyeDoublePanoramaStartAngle { get; set; }

        double FishEyePanoramaStartAngle { get; set; }

        double FishEyePanoramaCropPosUpDown { get; set; }

        double FishEyeDoublePanoramaCropPosUpDown { get; set; }

        int FisyEyeCropMoveMode { get; set; }

        int FishEyeSmoothMoveTime { get; set; }

        int FishEyeSmoothMoveCount { get; set; }

        int FishEyeInstallationStyle2 { get; set; }

        int EleZoomCropMoveMode { get; set; }

        int EleZoomSmoothMoveTime { get; set; }

        int EleZoomSmoothMoveCount { get; set; }

        bool FisheyeSmoothMoving { get; set; }

        void ResetMouseState();

        int SetFishEyeDecodeModeAndInstallationStyle2(int mode, int style);

        bool Fish3DVisible { get; set; }

        /// <summary>
        /// Nullable, so callers must handle the case where no dewarp image type is available.
        /// </summary>
        IMAGE_TYPES? DewarpImageType { get; }

        /// <summary>
        /// Pan, tilt and zoom are ints here, while SetFishEyePtzInfo takes doubles.
        /// </summary>
        void Fish3DPTZ(int pan, int tilt, int zoom);

        void SetInstallationPositionForFish3D(int installationMethodDisplay);

        void RegistDisplayStateInfo();

        /// <summary>
        /// The out parameters come in the same order as the arguments of
        /// SetDisplayStateInfoPlayContinue, so values read here can be passed there unchanged.
        /// </summary>
        void GetDisplayStateInfo(out int cameraId, out double horizontalTransform, out double verticalTransform, out double horizontalTransformWall, out double verticalTransformWall, out double fieldOfView, out int viewMode, out int cameraModel, out int cameraMountingPosition);

        void SetDisplayStateInfoPlayContinue(int cameraId, double horizontalTransform, double verticalTransform, double horizontalTransformWall, double verticalTransformWall, double fieldOfView, int viewMode, int cameraModel, int cameraMountingPosition);

        void SetDisplayStateInfo();

        void Fish3DPTZReset();
    }

    /// <summary>
    /// The handler receives only the sender and no event arguments.
    /// </summary>
    public delegate void NotifyDragDropDelegate(object sender);
}
