/*
 * Holds the property layer of a multi-area video monitor control: drawing and layout constants,
 * command names, face-tracking limits, per-area state, Win32 interop declarations and the events
 * it raises. Almost every property logs each get and set at debug level, and several setters have
 * side effects. Changing the area mode during playback first saves the current replay time.
 * Changing the selected position raises SelectAreaChanging and SelectAreaChanged around pan/tilt
 * standby calls. SelectAreaTime finds the video of the selected area, through the Live command
 * when in live state, and passes it to getEquipmentLocalTime. That method uses
 * getEquipmentModelInfo to turn the frame's GMT into the equipment's local time.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// ライブ・モニター　イメージ表示部　ユーザーコントロールのインプリメンテーションを実現します。
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region 定数定義
        //Window Handle
        public const int WM_COPYDATA = 0x004A;

        //Monitor State
        public const int WMP_MONI_C_SD_STREAM_ERR = 136;
        /// <summary>
        /// Pairs with the stream error code 136 just above. Both are public, so code outside this
        /// class can compare incoming monitor states against them.
        /// </summary>
        public const int WMP_MONI_C_FULL_SD_STREAM_ERR = 137;

        //コマンド(種別)
        private const string CATEGORY_TYPE_CONTROL = "control";

        //選択線などの細さ
        private const int SELECTLINE_WIDTH = 2;
        /// <summary>
        /// The outline is drawn at the same 2-pixel width as the selection line.
        /// </summary>
        private const int OUTLINE_WIDTH = 2;

        //エリア単位の隙間
        private const int CELL_INTERVAL_X = 2;
        /// <summary>
        /// Adjacent cells are separated by a 2-pixel gap both horizontally and vertically.
        /// </summary>
        private const int CELL_INTERVAL_Y = 2;

        //エリア全体での描画調整
        private const int ADJUSTMENT_AREABLANK_TOP = 0;
        /// <summary>
        /// All four edge adjustments are zero, so adding them to the area bounds leaves the layout
        /// unchanged.
        /// </summary>
        private const int ADJUSTMENT_AREABLANK_LEFT = 0;
        private const int ADJUSTMENT_AREABLANK_RIGHT = 0;
        private const int ADJUSTMENT_AREABLANK_BOTTOM = 0;

        //四角形で描画する場合の記号の座標
        private const int SELECT_FLAME_POINT_X = 2;
        /// <summary>
        /// The selection marker is a 4 by 4 pixel square offset 2 pixels in from the frame corner.
        /// </summary>
        private const int SELECT_FLAME_POINT_Y = 2;
        private const int SELECT_FLAME_POINT_WIDTH = 4;
        private const int SELECT_FLAME_POINT_HEIGHT = 4;

        //映像に対してパネル位置を調整するための定数
        private const int ADJUSTMENT_IMAGEUNDER = 0;

        //情報バーの定期更新ｶｳﾝﾄ
        private const int INFOBAR_RENEWCOUNT = 500;

        //描画色設定
        private const uint COLOR_SELECTLINE = 0xFFFE9600;

        private const uint COLOR_PANEL_BACK = 0xFF000000;

        /// <summary>
        /// Holds the same value as the panel background above.
        /// </summary>
        private const uint COLOR_INFOBAR_BACK = 0xFF000000;
        private const uint COLOR_INFOBAR_FONT_SELECT = 0xFFFFDB85;
        private const uint COLOR_INFOBAR_FONT_NORMAL = 0xFFFFFFFF;

        private const uint COLOR_CAMERATEXT_FONT = 0x00FFFFFF;
        private const uint COLOR_CAMERATEXT_FONT_BORDER = 0x00000000;

        //エリアアラーム描画色
        private const uint COLOR_ALARMLINE = 0xFFFF0000;
        private const int COLOR_ALARMLINE_ACTIVEX = 3;

        //コマンド名
        private const string COMMANDNAME_LIVE = "Live";
        /// <summary>
        /// These strings are command keys passed to the command layer's QueryCommand lookups.
        /// COMMANDNAME_LIVE is the one SelectAreaTime uses to obtain the ILive command.
        /// </summary>
        private const string COMMANDNAME_CAMERAFOCUS = "CameraFocus";
        private const string COMMANDNAME_CAMERAZOOM = "CameraZoom";
        private const string COMMANDNAME_CAMERAAUTOPAN = "CameraAutoPan";
        private const string COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";
        private const string COMMANDNAME_CAMERAIRIS = "CameraIris";
        private const string COMMANDNAME_CAMERAPRESET = "CameraSet";
        private const string COMMANDNAME_CAMERAPREENTRY = "CameraEntry";
        private const string COMMANDNAME_CAMERAPREDELETE = "CameraDelete";
        private const string COMMANDNAME_CAMERAAUX = "CameraAux";
        private const string COMMANDNAME_TEXT = "Text";
        private const string COMMANDNAME_RECORD = "Record";
        private const string COMMANDNAME_ALARMRESET = "AlarmReset";
        private const string COMMANDNAME_ERRRESET = "ErrorReset";
        private const string COMMANDNAME_MANUALALARM = "ManualAlarm";
        private const string COMMANDNAME_IMAGE = "Print";
        private const string COMMANDNAME_SDBACKUP = "SdBackup";
        private const string COMMANDNAME_ = "XXXX";
        private const string COMMANDNAME_AUDIO = "Audio";
        private const string COMMANDNAME_CAMERAAUTOBACKFOCUS = "CameraAutoBackFocus";
        private const string COMMANDNAME_CAMERASUPERDYNAMIC = "CameraSuperDynamic";
        private const string COMMANDNAME_CAMERACOMPENSATION = "CameraCompensation";
        private const string COMMANDNAME_CAMERAPRIVACYMODE = "CameraPrivacyMode";
        private const string COMMANDNAME_SDPLAY = "SDPlay";
        private const string COMMANDNAME_SDRECORDING = "CameraSDRecording";
        private const string COMMANDNAME_WIPER = "CameraWiper";
        private const string COMMANDNAME_CAMERADIRECTCTRL = "CameraDirectCtrl";

        //コマンド種別
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        /// <summary>
        /// Command types passed to PermissionController.QueryCommand. EquipmentInfo must succeed
        /// before getEquipmentModelInfo reads from the database.
        /// </summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";

        //PanTilt のカメラの動作を指定します。
        private const double PANTILT_MOVEUNIT = 0.1;

        // 音声対応
        private const bool ISAUDIOSUPPORTED = false;
        // ミュート状態　ON = 1, OFF = 0
        private const int muteLevelOff = 0;
        /// <summary>
        /// Mute is 1 when on and 0 when off, following the pairing in the comment above.
        /// </summary>
        private const int muteLevelOn = 1;
        // AVMD機能フレーム表示状態　表示 = 1, 非表示 = 0
        private const int avmdFrameOff = 0;
        // AVMD機能軌跡ライン表示状態　表示 = 1, 非表示 = 0
        private const int avmdtraceLineOff = 0;

        // 顔認証機能
        private const int MIN_SELECT_FRAME_NUMBER = 0; // 選択枠本数　下限
        /// <summary>
        /// The selection frame count ranges from 0 to 7 inclusive, and its default sits at the
        /// upper bound.
        /// </summary>
        private const int MAX_SELECT_FRAME_NUMBER = 7; // 選択枠本数　上限
        private const int DEFAULT_SELECT_FRAME_NUMBER = 7; // 選択枠本数　初期値

        /// <summary>
        /// The thinning interval ranges from 200 to 1000 ms, and its default sits at the lower
        /// bound.
        /// </summary>
        private const int MIN_FACE_TRACK_INTERVAL = 200; // 間引き間隔　下限[msec]
        private const int MAX_FACE_TRACK_INTERVAL = 1000; // 間引き間隔　上限[msec]
        private const int DEFAULT_FACE_TRACK_INTERVAL = 200; // 間引き間隔　初期値[msec]

        /// <summary>
        /// Interpolation stays valid from 1 to 15 seconds, with a default of 5 seconds.
        /// </summary>
        private const int MIN_FACE_TRACK_DURATION = 1000; // 補間有効時間　下限[msec]
        private const int MAX_FACE_TRACK_DURATION = 15000; // 補間有効時間　上限[msec]
        private const int DEFAULT_FACE_TRACK_DURATION = 5000; // 補間有効時間　初期値[msec]

        /// <summary>
        /// A float threshold from 0.0 to 3.0; its default of 0.0 is the lower bound.
        /// </summary>
        private const float MIN_FACE_IMAGE_THRESHOLD = 0.0f; // 同一判定フィルタリング閾値　下限
        private const float MAX_FACE_IMAGE_THRESHOLD = 3.0f; // 同一判定フィルタリング閾値　上限
        private const float DEFAULT_FACE_IMAGE_THRESHOLD = 0.0f; // 同一判定フィルタリング閾値　初期値
        /// <summary>
        /// At most 256 rectangles are taken for super-resolution processing.
        /// </summary>
        private const int MCT_MAX_DETECT_NUM = 256;//超解像処理対象の最大矩形数

        // 音声
        private const int AUDIO_STATUS_INTERVAL = 1000;

        /// <summary>
        /// 0x000E is 2 + 4 + 8, so bits 1 through 3 are set.
        /// </summary>
        private const int SD_REC_ON_STATE_FLAG = 0x000E;  //(14)

        // クリックタイマー用ミューテックス名
        public const string ON_CLICK_TIMER_MUTEX_NAME = "OnClickTimerMutex";
        #endregion
        #region メンバ

        //エリアの表示位置(PinP表示の親子・親・子)
        private AreaPositionType _areaPosition;

        //再生経過時間
        private AsDateTime _playBackTime;

        //DateFormat
        private AsDateFormat _dateFormat = AsDateFormat.DateTime;

        //TimeNotation
        private bool _timeNotation = false;

        //監視室種別
        private AsLogicMain.AppType _monitor = AsLogicMain.AppType.AP3121;

        // ATOM Lib 拡張対応
        private bool _cameraTextVisible;
        /// <summary>
        /// Camera text visibility and position are kept together as a pair.
        /// </summary>
        private CameraTextPositionType _cameraTextPosition;

        private int _avmdFrameValid;  // AVMD機能フレーム表示要求状態　有効 = 1, 無効 = 0
        private int _traceLineValid;  // AVMD機能軌跡ライン表示要求状態　有効 = 1, 無効 = 0
        private int _avmdAreaMode;    // AVMD機能の判定領域モード設定
        private int _traceLineTime;   // AVMD機能軌跡ラインの滞留時間　(0:全消去  1:最新のみ  N･･･正の直接値(単位:100ms))
        private int _avmdFrameConfigIdCategory; // AVMD機能判定枠場所表現用カテゴリ特定値
        private int _avmdFrameColorBefore;  // AVMD機能判定枠場所表現用色ID(バッファ登録前)
        private int _avmdFrameColorAfter;   // AVMD機能判定枠場所表現用色ID(バッファ登録後)
        private int _avmdFrameSize;         // AVMD機能判定枠場所表現用サイズ族ID
        private int _avmdTraceLineColor;    // AVMD機能軌跡ライン表現用の色ID設定
        private int _avmdTraceLineSize;     // AVMD機能軌跡ライン表現用のサイズID
        private int _evModeValid;           // 記録モード表示有効フラグ 1:表示 0:非表示
        private int _evModeScreenNumber;

        private int _faceFrameValid;  // 顔検出機能の顔枠表示状態  有効 = 1, 無効 = 0
        private int _volume;  // 音の値
        private int _audioAreaStop = 65;

        private int _imageDisplayMethod = 1; // 表示モード(手段)
        private int _smoothFastPlayModeReg;
        private int _dotBydot;
        private int _smoothView;
        private int _halfTone;
        private int _fishEyeDecodeBlackEnable;
        private double _zoom;
        private System.Threading.Mutex _shareMemMutex;

        // 形態管理を元に判定したマーカ表示有無
        private int _markerModeArea;
        private int _markerSize1;
        private int _markerSize4;
        private int _markerSize6;
        private int _markerSize9;
        private int _markerSize16;
        private int _markerOffAreaNo;

        /// <summary>
        /// These face-tracking settings pair with the MIN_, MAX_ and DEFAULT_ constants of the
        /// matching names above.
        /// </summary>
        private int _faceSelectFrameNumber;
        private int _faceTrackInterval;
        private int _faceTrackDuration;
        private float _faceImageThreshold;

        private CMultiCameraTrackingAsm _multiCameraTracking;
        /// <summary>
        /// The result collections are created with the instance, so they are empty rather than null
        /// before first use.
        /// </summary>
        private System.Collections.ObjectModel.Collection<DetectResultAsm> _colDetectResult = new System.Collections.ObjectModel.Collection<DetectResultAsm>();
        private System.Collections.ObjectModel.Collection<int> _colShapeNumber = new System.Collections.ObjectModel.Collection<int>();
        private System.Collections.ObjectModel.Collection<DetectResultAsm> _colTrackResult = new System.Collections.ObjectModel.Collection<DetectResultAsm>();

        private Timer _timerFaceTrack;

        private CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages.FaceDetectWindow _faceDetectWindow;
        /// <summary>
        /// The stopwatch is created with the instance but does not run until it is started.
        /// </summary>
        private System.Diagnostics.Stopwatch _stopWatch = new System.Diagnostics.Stopwatch();
        private bool _faceDetectStartFlg = false;
        private bool _faceDetectMsgBoxShowFlg = false;

        // ライブモニタ起動No
        private int _LiveMonitorIdx = 1;

        /// <summary>
        /// Held as int, matching the int that the FindWindow declaration below returns.
        /// </summary>
        private int _hWnd;
        Timer _timerVisibilityEnhancement;
        private EnhancementInfo _enhancementInfo;
        private bool _enhancementMode;
        /// <summary>
        /// Start and end points of a drag, kept as a pair.
        /// </summary>
        private System.Drawing.Point _startPos;
        private System.Drawing.Point _endPos;
        private bool _maskMode;
        private bool _textDisp;
        private string _enhancementText;
        private string _enhancementFont;

        private int _camPlayStatus;
        private int _camPlaySpeed;

        private int _fullrange;
        private int _drawmode;
        private int _particularPersonMenuSelect = 0; // １．特定人物画面をクリアの為のフラグ
        private int _grpID; // カメラグループID
        private int _fishEyeDecodeEnable = 1;
        private int _useDisplaySize;
        /// <summary>
        /// Sender and arguments of a click are stored in fields so they can be used after the
        /// handler that received them returns.
        /// </summary>
        private object _clickSender;
        private System.EventArgs _clickE;
        private System.Windows.Forms.MouseEventArgs _mouseClickE;

        /// <summary>
        /// Static, so one value is shared by every instance of this control in the process.
        /// </summary>
        private static int _maxScreenNumber = 0;

        private Lorvolin.Bus.Asx.Logic.Equipments.Common.ScreenComponent _screenComponent;

        private bool _distortionCorrectionMonitorEnable;   // レンズ歪補正設定 画面上許可
        // カメラテキスト
        private int _cameraTitleX1 = 0;
        /// <summary>
        /// Camera title coordinates start at 0, and all the title flags below start false.
        /// </summary>
        private int _cameraTitleY1 = 0;
        private int _cameraTitleX2 = 0;
        private bool _cameraTitleArbitrarySetup = false;
        private bool _cameraTitleLine1Active = false;
        private bool _cameraTitleLine2Active = false;
        private bool _cameraTitleFontSize1Active = false;
        private bool _cameraTitleFontSize2Active = false;

        /// <summary>
        /// Designer-managed container and timers. tmrInfoBarRenew is switched on and off by the
        /// ImageInformation setter.
        /// </summary>
        private IContainer components;
        private Timer tmrInfoBarRenew;
        private Timer tmrMarkerOff;
        private Timer tmrFishEyePTZ;

        #endregion

        #region Win32 API
        /// <summary>
        /// Win32 FindWindow returns zero when no window matches the class and title.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
        private static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Declared with an int wParam and an IntPtr lParam, which suits WM_COPYDATA, whose lParam
        /// points to a COPYDATASTRUCT.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);
        #endregion

        #region イベント
        /// <summary>
        /// SelectAreaChanging and SelectAreaChanged are raised with null event arguments by the
        /// SelectPositon setter.
        /// </summary>
        public event EventHandler AreaClick;
        public event EventHandler AreaDoubleClick;
        public event NumberOfAreaChange AreaModeChange;
        public event EventHandler SelectAreaChanging;
        public event EventHandler SelectAreaChanged;
        public event Lorvolin.Bus.Asx.Logic.Equipments.ImageClickEventHandler AreaPanTiltClick;
        public event AreaDragAndZoomDelegate AreaDragAndZoom;
        public event FixedAreaDragAndZoomDelegate FixedAreaDragAndZoom;
        #endregion

        #region プロパティ
        /// <summary>
        /// エリアモード
        /// </summary>
        [DefaultValue(AreaModeType.OneMode)]
        public AreaModeType AreaMode
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "AreaMode get");
                return _areaMode;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "AreaMode set");
                // In Play or PlaySD state, the position reached so far is saved before the layout
                // changes. If AcquiresReplayTime returns null, the earlier _playBackTime is kept.
                if (_playState == PlayStateType.Play || _playState == PlayStateType.PlaySD)
                {
                    AsDateTime replayTime = AcquiresReplayTime();
                    if (replayTime != null)
                    {
                        _playBackTime = replayTime;
                    }
                }
                _areaMode = value;
                // Called after the field is assigned, so ChangesAreaMode works with the new mode.
                ChangesAreaMode();
            }
        }

        /// <summary>
        /// A plain accessor with no logging and no side effects.
        /// </summary>
        public int ParentImageCount
        {
            get
            {
                return _parentimageCount;
            }
            set
            {
                _parentimageCount = value;
            }
        }

        /// <summary>
        /// 選択枠の表示
        /// </summary>
        [DefaultValue(true)]
        public bool SelectFrame
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SelectFrame get");
                return _selectFrame;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SelectFrame set");
                _selectFrame = value;
            }
        }

        /// <summary>
        /// Reads and writes the same _selectFrame field, with the same log text, as SelectFrame.
        /// </summary>
        [DefaultValue(true)]
        public bool SelectFrame_NoRefresh
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SelectFrame get");
                return _selectFrame;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SelectFrame set");
                _selectFrame = value;
            }
        }

        /// <summary>
        /// 外枠の表示
        /// </summary>
        [DefaultValue(true)]
        public bool OutFrame
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "OutFrame get");
                return _outFrame;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "OutFrame set");
                _outFrame = value;
            }
        }

        /// <summary>
        /// 選択位置
        /// </summary>
        [DefaultValue(0)]
        public int SelectPositon
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SelectPositon get");
                return _selectPositon;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SelectPositon set");
                // Only a real change does anything; assigning the current position raises no
                // events and makes no standby calls.
                if (_selectPositon != value)
                {
                    if (SelectAreaChanging != null)
                    {
                        SelectAreaChanging(this, null);
                    }
                    // The order matters. SelectAreaChanging sees the old position, which then gets
                    // standby 0. The field changes, SelectAreaChanged fires, and the new position
                    // gets standby 1.
                    Asr500PanTiltStandby(_selectPositon, 0);
                    _selectPositon = value;
                    if (SelectAreaChanged != null)
                    {
                        SelectAreaChanged(this, null);
                    }
                    Asr500PanTiltStandby(_selectPositon, 1);
                }
            }
        }

        /// <summary>
        /// 表示映像数
        /// </summary>
        [DefaultValue(1)]
        public int ImageCount
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ImageCount get");
                return _imageCount;
            }
        }

        /// <summary>
        /// 映像の情報バーの表示状態
        /// </summary>
        [DefaultValue(false)]
        public bool ImageInformation
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ImageInformation get");
                return _imageInformation;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ImageInformation set");
                _imageInformation = value;
                // The renew timer follows the flag, so periodic info bar updates stop while the
                // bars are hidden.
                tmrInfoBarRenew.Enabled = _imageInformation;
                IVideoActiveX videoActiveX;
                // Only direct children named CTRNAME_PANEL are searched, and inside them only
                // controls named CTRNAME_INFO.
                foreach (Control panel in this.Controls)
                {
                    if (panel.Name.Equals(CTRNAME_PANEL))
                    {
                        foreach (Control info in panel.Controls)
                        {
                            if (info.Name.Equals(CTRNAME_INFO))
                            {
                                info.Visible = _imageInformation;
                            }
                        }
                    }
                }
                // The info bar contents are refreshed before ReSizeArea recomputes the layout with
                // the new visibility.
                UpdatesInfoBar();
                ReSizeArea();
                if (CheckExtractionAudioIconMode())
                {
                    SetExtractionAudioMode(true);
                }
                // Cropping is rebuilt only when it is enabled for the selected area and the
                // database reports a type. croppingType is passed by ref, starting from 0.
                if (CheckCroppingAreaEnable(_selectPositon, out videoActiveX) && videoActiveX != null)
                {
                    int croppingType = 0;
                    if (ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType(videoActiveX.CameraId, ref croppingType))
                    {
                        CroppingAreaCreate(croppingType);
                    }
                }
            }
        }

        /// <summary>
        /// 選択エリアの映像情報
        /// </summary>
        public ImageInfo SelectAreaInfo
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SelectAreaInfo get");
                // Copies the selected area's fields one by one into a new struct, with isLive
                // always set to false. Indexing _area with an out-of-range _selectPositon throws.
                ImageInfo info = default(ImageInfo);
                info.cameraCH = _area[_selectPositon].imageInfo.cameraCH;
                info.cameraID = _area[_selectPositon].imageInfo.cameraID;
                info.cameraName = _area[_selectPositon].imageInfo.cameraName;
                info.equipmentID = _area[_selectPositon].imageInfo.equipmentID;
                info.equipmentName = _area[_selectPositon].imageInfo.equipmentName;
                info.equipmentType = _area[_selectPositon].imageInfo.equipmentType;
                info.type = _area[_selectPositon].imageInfo.type;
                info.iconType = _area[_selectPositon].imageInfo.iconType;
                info.additionImageInfo.alarmMessage = _area[_selectPositon].imageInfo.additionImageInfo.alarmMessage;
                info.getTarget = _area[_selectPositon].imageInfo.getTarget;
                info.streamType = _area[_selectPositon].imageInfo.streamType;
                info.isLive = false;
                return info;
            }
        }

        /// <summary>
        /// 選択エリアの映像時刻
        /// </summary>
        public AsDateTime SelectAreaTime
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SelectAreaTime get");
                IVideoActiveX videoActiveX = null;
                // Outside live state, the selected area's own video is used directly.
                if (_playState == PlayStateType.Live)
                {
                    IVideoActiveX areaVideo = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                    if (areaVideo != null)
                    {
                        // When the area hosts a UserControl, this area's handle is set as the
                        // current monitor, and the time is then read from the multi-live control
                        // that the Live command returns. Otherwise the area's own video is used.
                        if (areaVideo.UserControl != null)
                        {
                            QueryCommandParameter param = new QueryCommandParameter();
                            // The type test is exact: anything that is not exactly VIVideo is cast
                            // to EvVideo.
                            if (areaVideo.GetType() == typeof(VIVideo))
                            {
                                param.EquipmentId = ((VIVideo)areaVideo).EquipmentId;
                            }
                            else
                            {
                                param.EquipmentId = ((EvVideo)areaVideo).EquipmentId;
                            }
                            CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, param);
                            if (commandInfo.CommandStatus == CommandStatus.Success)
                            {
                                Lorvolin.Bus.Asx.Logic.Equipments.ILive live = (Lorvolin.Bus.Asx.Logic.Equipments.ILive)commandInfo.Command;
                                int result = 0;
                                if (areaVideo.GetType() == typeof(VIVideo))
                                {
                                    result = live.setASR500CurrentMonitor(((Control)(VIVideo)areaVideo).Handle);
                                }
                                else
                                {
                                    result = live.setASR500CurrentMonitor(((Control)(EvVideo)areaVideo).Handle);
                                }
                                // A result of -1 is only logged, and the multi-live control is
                                // still fetched.
                                if (result == -1)
                                {
                                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "Multi UserEvAPI SetCurrentMonitor error(SelectAreaTime get)");
                                }
                                videoActiveX = live.getASR500MultiLiveUC();
                            }
                        }
                        else
                        {
                            videoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                        }
                    }
                }
                else
                {
                    videoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                }

                // Null results when no video was found for the area or the Live command did not
                // succeed.
                if (videoActiveX == null)
                {
                    return null;
                }

                AsDateTime frameTime;
                // getEquipmentLocalTime already returns null on its own errors. This catch covers
                // anything else thrown while reading.
                try
                {
                    frameTime = getEquipmentLocalTime(videoActiveX);
                }
                catch (Exception ex)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "iVideoActiveX.FrameDateでエラー " + ex.Message);
                    frameTime = null;
                }
                return frameTime;
            }
        }

        /// <summary>
        /// 再生ストリーム種別
        /// </summary>
        [DefaultValue(1)]
        public int PlayStreamType { get; set; }

        /// <summary>
        /// エリアの表示位置
        /// </summary>
        public AreaPositionType AreaPosition
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "AreaPosition get");
                return _areaPosition;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "AreaPosition set");
                _areaPosition = value;
            }
        }

        /// <summary>
        /// 再生状態
        /// </summary>
        public PlayStateType PlayState
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "PlayState get");
                return _playState;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "PlayState set");
                _playState = value;
            }
        }

        /// <summary>
        /// 再生時刻
        /// </summary>
        public AsDateTime Playtime
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "Playtime get");
                // Prefers the current replay time and falls back to the last stored _playBackTime
                // when that is null.
                AsDateTime replayTime = AcquiresReplayTime();
                if (replayTime == null)
                {
                    return _playBackTime;
                }
                return replayTime;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "Playtime set");
                // A null assignment is ignored, so the previous time is kept.
                if (value != null)
                {
                    _playBackTime = value;
                }
            }
        }

        /// <summary>
        /// 表示中の映像情報
        /// </summary>
        public ImageInfo[] DisplayedImageInfoInfo
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "DisplayedImageInfoInfo get");
                return GetImageInfo();
            }
        }

        /// <summary>
        /// クリックによる画面切替
        /// </summary>
        [DefaultValue(true)]
        public bool ClickScreenChanges
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ClickScreenChanges get");
                return _clickScreenChanges;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ClickScreenChanges set");
                _clickScreenChanges = value;
            }
        }

        /// <summary>
        /// エリアの映像データ
        /// </summary>
        public AreaInfo[] AreaImageData
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "AreaImageData get");
                // Returns the same array instance the control uses, so changes a caller makes to
                // its elements act on the control's data.
                return _area;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "AreaImageData set");
                _area = value;
            }
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 機器のローカル時刻を取得します。
        /// </summary>
        private AsDateTime getEquipmentLocalTime(IVideoActiveX iVideoActiveX)
        {
            // The result starts as FrameDate. It is replaced only when NowFrameDate is set, the
            // icon type is "ASR500" or "VI", and equipment info is found; otherwise FrameDate is
            // returned.
            AsDateTime localTime = null;
            try
            {
                localTime = iVideoActiveX.FrameDate;
                int equipmentId = iVideoActiveX.EquipmentId;
                string iconType = "";
                if (iVideoActiveX.NowFrameDate != null)
                {
                    iconType = EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                    if (iconType == "ASR500")
                    {
                        EquipmentModel equipment = getEquipmentModelInfo(equipmentId);
                        if (equipment != null)
                        {
                            // Finds the first timeZoneInfos entry whose RegistIdx equals the
                            // equipment's TimeZone and uses its system zone ID.
                            for (int i = 0; i < timeZoneInfos.Length; i++)
                            {
                                if (timeZoneInfos[i].RegistIdx == equipment.TimeZone)
                                {
                                    TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneInfos[i].TimeZoneID);
                                    // Seconds in the base offset are dropped, and summer time is
                                    // detected by comparison. For a base offset of +1:00 and a GMT
                                    // of 12:00 in summer, standardTime is 13:00 while
                                    // ConvertTimeFromUtc gives 14:00, so isSummerTime is true.
                                    TimeSpan baseOffset = new TimeSpan(timeZone.BaseUtcOffset.Hours, timeZone.BaseUtcOffset.Minutes, 0);
                                    DateTime standardTime = iVideoActiveX.NowFrameDate.Gmt + baseOffset;
                                    DateTime convertedTime = TimeZoneInfo.ConvertTimeFromUtc(iVideoActiveX.NowFrameDate.Gmt, timeZone);
                                    bool isSummerTime = false;
                                    if (standardTime.CompareTo(convertedTime) != 0)
                                    {
                                        isSummerTime = true;
                                    }
                                    // Hours and Minutes of a TimeSpan share its sign. So +9:00
                                    // gives 540 and -3:30 gives -180 + -30 = -210.
                                    int offsetMinutes = timeZone.BaseUtcOffset.Hours * 60 + timeZone.BaseUtcOffset.Minutes;
                                    localTime = new AsDateTime(iVideoActiveX.NowFrameDate.Gmt, offsetMinutes, isSummerTime);
                                    // Stops at the first match. When no entry matches, localTime
                                    // stays at FrameDate.
                                    break;
                                }
                            }
                        }
                    }
                    else if (iconType == "VI")
                    {
                        EquipmentModel equipment = getEquipmentModelInfo(equipmentId);
                        if (equipment != null)
                        {
                            bool isSummerTime = false;
                            // On this path the equipment's TimeZone is taken directly as minutes:
                            // 540 adds 9 hours to GMT to give standardTime.
                            TimeSpan offset = new TimeSpan(0, equipment.TimeZone, 0);
                            DateTime standardTime = iVideoActiveX.NowFrameDate.Gmt + offset;
                            // Summer time is looked up only when TimeZoneArea is non-empty.
                            // Otherwise it stays false, and only the fixed offset is applied.
                            if (equipment.TimeZoneArea != null && equipment.TimeZoneArea != "")
                            {
                                isSummerTime = TimeZoneInfo.FindSystemTimeZoneById(equipment.TimeZoneArea).IsDaylightSavingTime(standardTime);
                            }
                            localTime = new AsDateTime(iVideoActiveX.NowFrameDate.Gmt, equipment.TimeZone, isSummerTime);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, for example an unknown zone ID from FindSystemTimeZoneById, yields
                // null rather than the FrameDate assigned earlier.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "getEquipmentLocalTime Exception e=" + ex.Message);
                localTime = null;
            }
            return localTime;
        }

        /// <summary>
        /// 機器情報を取得します。
        /// </summary>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            CommandInfo commandInfo;
            // The permission query must report Success before the database is read. A null or
            // failed commandInfo returns null without any database call.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                EquipmentModel equipment = null;
                // A database return code of 0 means success. Any other code returns null, even if
                // equipment was filled in.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref equipment) == 0)
                {
                    return equipment;
                }
            }
            return null;
        }
        #endregion
    }
}
