/*
 * Holds the public settings of the image-area control, most of them thin wrappers around private
 * fields, with many accessors writing a Trace-level APLog entry before reading or assigning. A few
 * properties reach past their field: SelectAreaElectronicZoom reads and writes the zoom of the
 * video control at the selected position and keeps no local copy. Setting Sequence pushes the flag
 * to every video control. AvmdFrameValid, TraceLineValid, FaceFrameValid and EvModeValid store the
 * value and then call a refresh method. MicVolume forwards to the ExtractionAudioManager
 * singleton, and CameraTextSize clamps its input to the range 8 to 128.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// イメージ領域クラス
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region プロパティ
        /// <summary>
        /// 付加装置機能：電子ズーム倍率設定
        /// </summary>
        public ImageAreaUC.ElectronicZoomType SelectAreaElectronicZoom
        {
            // Translates the video control's ElectronicZoomValue into this control's own
            // ElectronicZoomType, so callers never see the device enum; for example,
            // ElectronicZoom4x on the selected control comes back as FourTimes.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SelectAreaElectronicZoom get");

                // The control is looked up fresh on every get, using _selectPositon, so the result
                // follows whichever area is currently selected; a null means no video control sits
                // at that position.
                IVideoActiveX useIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
                if (useIVideoActiveX != null)
                {
                    switch (useIVideoActiveX.ElectronicZoom)
                    {
                        case ElectronicZoomValue.ElectronicZoom1x: return ElectronicZoomType.OneTimes;
                        case ElectronicZoomValue.ElectronicZoom2x: return ElectronicZoomType.TwoTimes;
                        case ElectronicZoomValue.ElectronicZoom4x: return ElectronicZoomType.FourTimes;
                        case ElectronicZoomValue.ElectronicZoom8x: return ElectronicZoomType.EightTimes;
                        // Any device value other than the four known zoom steps reads back as
                        // OneTimes, so such a value can't be told apart from a real 1x zoom.
                        default: return ElectronicZoomType.OneTimes;
                    }
                }
                // With no video control at the selected position the getter reports OneTimes
                // rather than failing, which keeps callers such as menus from needing a null
                // check.
                return ElectronicZoomType.OneTimes;
            }
            // The setter writes straight through to the video control at the selected position; no
            // field keeps the value, so the getter always reflects the control's own state, and
            // with no control present the assignment has no effect.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SelectAreaElectronicZoom set");

                IVideoActiveX useIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
                if (useIVideoActiveX != null)
                {
                    // The switch has no default branch, so a value outside the four defined
                    // ElectronicZoomType members leaves the control's current zoom unchanged.
                    switch (value)
                    {
                        case ElectronicZoomType.OneTimes: useIVideoActiveX.ElectronicZoom = ElectronicZoomValue.ElectronicZoom1x; break;
                        case ElectronicZoomType.TwoTimes: useIVideoActiveX.ElectronicZoom = ElectronicZoomValue.ElectronicZoom2x; break;
                        case ElectronicZoomType.FourTimes: useIVideoActiveX.ElectronicZoom = ElectronicZoomValue.ElectronicZoom4x; break;
                        case ElectronicZoomType.EightTimes: useIVideoActiveX.ElectronicZoom = ElectronicZoomValue.ElectronicZoom8x; break;
                    }
                }
            }
        }

        /// <summary>
        /// アラームモード
        /// </summary>
        [DefaultValue(false)]
        public bool AlarmMode
        {
            // Plain flag backed by _alarmMode; reading and writing it only touch the field and the
            // trace log.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AlarmMode get");
                return _alarmMode;
            }
            // Assigning only stores the flag; nothing in this setter redraws or notifies the video
            // controls.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AlarmMode set");
                _alarmMode = value;
            }
        }

        /// <summary>
        /// カメラタイトル表示
        /// </summary>
        [DefaultValue(false)]
        public bool CameraTextVisible
        {
            // Backed by _cameraTextVisible; the DefaultValue attribute only tells the designer
            // which value need not be serialized and does not initialize the field.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "CameraTextVisible get");
                return _cameraTextVisible;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "CameraTextVisible set");
                _cameraTextVisible = value;
            }
        }

        /// <summary>
        /// カメラタイトル表示フォントサイズ
        /// </summary>
        [DefaultValue(64)]
        public int CameraTextSize
        {
            // Returns the already clamped size, so a reader always gets a value between 8 and 128
            // once the setter has run.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "CameraTextSize get");
                return _cameraTextSize;
            }
            // Out-of-range sizes are clamped rather than rejected: 4 is stored as 8, 200 as 128,
            // and 64 is kept as it is.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "CameraTextSize set");

                // The designer default of 64 lies inside the clamped range, so a reset through the
                // designer is stored unchanged.
                if (value < 8) { _cameraTextSize = 8; }
                else if (value > 128) { _cameraTextSize = 128; }
                else { _cameraTextSize = value; }
            }
        }

        /// <summary>
        /// カメラタイトル表示位置
        /// </summary>
        [DefaultValue(0)]
        public ImageAreaUC.CameraTextPositionType CameraTextPosition
        {
            // Backed by _cameraTextPosition; the enum value is stored without any range check.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "CameraTextPosition get");
                return _cameraTextPosition;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "CameraTextPosition set");
                _cameraTextPosition = value;
            }
        }

        /// <summary>
        /// 日付表記
        /// </summary>
        [DefaultValue(0)]
        public AsDateFormat DateFormat
        {
            // Backed by _dateFormat; the AsDateFormat value is stored as given.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "DateFormat get");
                return _dateFormat;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "DateFormat set");
                _dateFormat = value;
            }
        }

        /// <summary>
        /// 時刻表記
        /// </summary>
        [DefaultValue(false)]
        public bool TimeNotation
        {
            // Backed by _timeNotation; the setter only stores the flag.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "TimeNotation get");
                return _timeNotation;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "TimeNotation set");
                _timeNotation = value;
            }
        }

        /// <summary>
        /// Audioエリア表示
        /// </summary>
        public bool AudioArea
        {
            // Read-only here: the property exposes _audioArea but offers no setter, so outside
            // code can observe but not change it.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AudioArea get");
                return _audioArea;
            }
        }

         /// <summary>
         /// Backed by _monitor with no logging in either accessor; the AsLogicMain.AppType value is
         /// stored as given.
         /// </summary>
         public AsLogicMain.AppType Monitor
        {
            get
            {
                return _monitor;
            }

            set
            {
                _monitor = value;
            } 
        }

        /// <summary>
        /// Unlike the plain flags, assigning this property also changes the running video controls.
        /// </summary>
        public bool Sequence // シーケンス動作
        {
            get
            {
                return _sequence;
            }

            // The field is updated first and then the same value is copied onto every
            // IVideoActiveX of every VideoCtrs returned by GetVideoCtrList; if that list is empty,
            // only _sequence changes.
            set
            {
                _sequence = value;
                // The list is fetched at assignment time, so video controls created afterwards do
                // not receive this value from this setter.
                var videoCtrList = this.GetVideoCtrList();
                foreach (VideoCtrs videoCtrs in videoCtrList)
                {
                    foreach (IVideoActiveX ix in videoCtrs.iVideoActiveX)
                    {
                        ix.Sequence = value;
                    }
                }
            }

        }

        /// <summary>
        /// Stored in _volume only; unlike MicVolume, nothing is forwarded to an audio component
        /// here.
        /// </summary>
        public int Volume
        {
            get
            {
                return _volume;
            }

            set
            {
                _volume = value;
            } 
        }

        /// <summary>
        /// Mute is an int, not a bool, and is stored in _mute without validation.
        /// </summary>
        public int Mute
        {
            get
            {
                return _mute;
            }

            set
            {
                _mute = value;
            } 
        }

        /// <summary>
        /// Backed by _audioAreaStop; the int is stored as given.
        /// </summary>
        public int AudioAreaStop
        {
            get
            {
                return _audioAreaStop;
            }

            set
            {
                _audioAreaStop = value;
            }
        }
        /// <summary>
        /// 動体検知設定
        /// </summary>
        public int AvmdFrameValid
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdFrameValid get");
                return _avmdFrameValid;
            }
            // The field is assigned before ChangeAvmdSetting is called, so that method runs with
            // the new value already in place.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdFrameValid set");
                _avmdFrameValid = value;
                ChangeAvmdSetting();
            }
        }

        /// <summary>
        /// 足跡表示設定
        /// </summary>
        public int TraceLineValid
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "TraceLineValid get");
                return _traceLineValid;
            }
            // Shares ChangeAvmdSetting with AvmdFrameValid, so either setting triggers the same
            // refresh after its field is updated.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "TraceLineValid set");
                _traceLineValid = value;
                ChangeAvmdSetting();
            }
        }

        /// <summary>
        /// 動体検出エリア変更
        /// </summary>
        public int AvmdAreaMode
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdAreaMode get");
                return _avmdAreaMode;
            }
            // Unlike AvmdFrameValid and TraceLineValid, this setter does not call
            // ChangeAvmdSetting; a new area mode alone triggers no refresh through this property.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdAreaMode set");
                _avmdAreaMode = value;
            }
        }

        /// <summary>
        /// 足跡表示有効無効時間
        /// </summary>
        public int TraceLineTime
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "TraceLineTime get");
                return _traceLineTime;
            }
            // Stored in _traceLineTime only, with no refresh call and no range check.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "TraceLineTime set");
                _traceLineTime = value;
            }
        }

        /// <summary>
        /// 動体エリア色設定 通常（無検知）時 カテゴリ
        /// </summary>
        public int AvmdFrameConfigIdCategory
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdFrameConfigIdCategory get");
                return _avmdFrameConfigIdCategory;
            }
            // Backed by _avmdFrameConfigIdCategory; the category number is stored as given.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdFrameConfigIdCategory set");
                _avmdFrameConfigIdCategory = value;
            }
        }

        /// <summary>
        /// 動体エリア色設定 通常（無検知）時 色設定
        /// </summary>
        public int AvmdFrameColorBefore
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdFrameColorBefore get");
                return _avmdFrameColorBefore;
            }
            // Colour used while nothing is detected; stored only, with no refresh call.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdFrameColorBefore set");
                _avmdFrameColorBefore = value;
            }
        }

        /// <summary>
        /// 動体エリア色設定 検知時 色設定
        /// </summary>
        public int AvmdFrameColorAfter
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdFrameColorAfter get");
                return _avmdFrameColorAfter;
            }
            // Colour used on detection; like AvmdFrameColorBefore it is stored without triggering
            // ChangeAvmdSetting.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdFrameColorAfter set");
                _avmdFrameColorAfter = value;
            }
        }

        /// <summary>
        /// 動体エリア色設定 エリア枠グループサイズ
        /// </summary>
        public int AvmdFrameSize
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdFrameSize get");
                return _avmdFrameSize;
            }
            // Backed by _avmdFrameSize; the int is stored as given.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdFrameSize set");
                _avmdFrameSize = value;
            }
        }

        /// <summary>
        /// 動体エリア色設定 足跡検知表示色
        /// </summary>
        public int AvmdTraceLineColor
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdTraceLineColor get");
                return _avmdTraceLineColor;
            }
            // Backed by _avmdTraceLineColor; no refresh is triggered.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdTraceLineColor set");
                _avmdTraceLineColor = value;
            }
        }

        /// <summary>
        /// 動体エリア色設定 足跡表示線グループサイズ
        /// </summary>
        public int AvmdTraceLineSize
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdTraceLineSize get");
                return _avmdTraceLineSize;
            }
            // Backed by _avmdTraceLineSize; the int is stored as given.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AvmdTraceLineSize set");
                _avmdTraceLineSize = value;
            }
        }

        /// <summary>
        /// 画像表示方式
        /// </summary>
        public int ImageDisplayMethod
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageDisplayMethod get");
                return _imageDisplayMethod;
            }
            // Backed by _imageDisplayMethod; the int is stored without validation.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageDisplayMethod set");
                _imageDisplayMethod = value;
            }
        }

        /// <summary>
        /// スムーズ・高速再生モード切替
        /// </summary>
        public int SmoothFastPlayModeReg
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SmoothFastPlayModeReg get");
                return _smoothFastPlayModeReg;
            }
            // Backed by _smoothFastPlayModeReg; the int is stored as given.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SmoothFastPlayModeReg set");
                _smoothFastPlayModeReg = value;
            }
        }

        /// <summary>
        /// ドットバイドット表示切替
        /// </summary>
        public int DotByDot
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "DotByDot get");
                return _dotBydot;
            }
            // The backing field is spelled _dotBydot; the int is stored without validation.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "DotByDot set");
                _dotBydot = value;
            }
        }

        /// <summary>
        /// スムーズビュー切替
        /// </summary>
        public int SmoothView
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SmoothView get");
                return _smoothView;
            }
            // Backed by _smoothView; the setter only stores the value.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SmoothView set");
                _smoothView = value;
            }
        }

        /// <summary>
        /// ハーフトーン表示切替
        /// </summary>
        public int HalfTone
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "HalfTone get");
                return _halfTone;
            }
            // Backed by _halfTone; the setter only stores the value.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "HalfTone set");
                _halfTone = value;
            }
        }

        /// <summary>
        /// ネットワークマイク OPU ADX210送出レベル調整用
        /// </summary>
        public int MicVolume
        {
            // Write-only: the value goes straight to the shared ExtractionAudioManager.Instance
            // and is not kept here, so it affects every user of that singleton and cannot be read
            // back through this control.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MicVolume set");
                ExtractionAudioManager.Instance.MicVolume = value;
            }
        }

        /// <summary>
        /// 魚眼歪み補正モード切り替え
        /// </summary>
        public int FishEyeDecodeModeReg
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "FishEyeDecodeModeReg get");
                return _fishEyeDecodeModeReg;
            }
            // Backed by _fishEyeDecodeModeReg; the int is stored as given.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "FishEyeDecodeModeReg set");
                _fishEyeDecodeModeReg = value;
            }
        }

        /// <summary>
        /// 魚眼歪み補正周辺処理ブラック設定
        /// </summary>
        public int FishEyeDecodeBlackEnable
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "FishEyeDecodeBlackEnable get");
                return _fishEyeDecodeBlackEnable;
            }
            // Backed by _fishEyeDecodeBlackEnable; the int is stored as given.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "FishEyeDecodeBlackEnable set");
                _fishEyeDecodeBlackEnable = value;
            }
        }

        /// <summary>
        /// 魚眼歪み補正交互表示コマ数設定
        /// </summary>
        public int FishEyeCropNumber
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "FishEyeCropNumber get");
                return _fishEyeCropNumber;
            }
            // Backed by _fishEyeCropNumber; the frame count is stored without a range check.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "FishEyeCropNumber set");
                _fishEyeCropNumber = value;
            }
        }

        /// <summary>
        /// 共有メモリ識別名
        /// </summary>
        public SharedMemoryName ShareMemName
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ShareMemName get");
                return _shareMemName;
            }
            // Backed by _shareMemName; the SharedMemoryName value is stored as given.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ShareMemName set");
                _shareMemName = value;
            }
        }

        /// <summary>
        /// 共有メモリ管理用排他Mutex名
        /// </summary>
        public Mutex ShareMemMutex
        {
            // The property holds a Mutex object rather than a name, and only its reference is
            // stored, so this control and whoever assigned it share the same instance; the getter
            // writes no trace entry.
            get
            {
                return _shareMemMutex;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ShareMemMutexName set");
                _shareMemMutex = value;
            }
        }

        /// <summary>
        /// 処理ナンバー
        /// </summary>
        public int ProcNo
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ProcNo get");
                return _ProcNo;
            }
            // Backed by _ProcNo; the number is stored as given.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ProcNo set");
                _ProcNo = value;
            }
        }

        /// <summary>
        /// マーカー表示ページ戻り先
        /// </summary>
        public int MarkerModeArea
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerModeArea get");
                return _markerModeArea;
            }
            // Backed by _markerModeArea; the int is stored without validation.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerModeArea set");
                _markerModeArea = value;
            }
        }

        /// <summary>
        /// マーカー表示 1画面表示設定
        /// </summary>
        public int MarkerSize1
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerSize1 get");
                return _markerSize1;
            }
            // MarkerSize1, 4, 6, 9 and 16 hold one marker setting per screen-split layout, each
            // stored independently.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerSize1 set");
                _markerSize1 = value;
            }
        }

        /// <summary>
        /// マーカー表示 4画面表示設定
        /// </summary>
        public int MarkerSize4
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerSize4 get");
                return _markerSize4;
            }
            // Marker setting for the 4-screen layout, stored in _markerSize4.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerSize4 set");
                _markerSize4 = value;
            }
        }

        /// <summary>
        /// マーカー表示 6画面表示設定
        /// </summary>
        public int MarkerSize6
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerSize6 get");
                return _markerSize6;
            }
            // Marker setting for the 6-screen layout, stored in _markerSize6.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerSize6 set");
                _markerSize6 = value;
            }
        }

        /// <summary>
        /// マーカー表示 9画面表示設定
        /// </summary>
        public int MarkerSize9
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerSize9 get");
                return _markerSize9;
            }
            // Marker setting for the 9-screen layout, stored in _markerSize9.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerSize9 set");
                _markerSize9 = value;
            }
        }

        /// <summary>
        /// マーカー表示 16画面表示設定
        /// </summary>
        public int MarkerSize16
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerSize16 get");
                return _markerSize16;
            }
            // Marker setting for the 16-screen layout, stored in _markerSize16.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MarkerSize16 set");
                _markerSize16 = value;
            }
        }

        /// <summary>
        /// 高画質モード
        /// </summary>
        public bool EnhancementMode
        {
            // Read-only here: _enhancementMode can be observed but not assigned through this
            // property.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "EnhancementMode get");
                return _enhancementMode;
            }
        }

        /// <summary>
        /// 顔検出開始フラグ
        /// </summary>
        public bool FaceDetectStartFlg
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "FaceDetectStartFlg get");
                return _faceDetectStartFlg;
            }
            // Backed by _faceDetectStartFlg; the setter only stores the flag and starts nothing
            // itself.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "FaceDetectStartFlg set");
                _faceDetectStartFlg = value;
            }
        }

        /// <summary>
        /// 顔認識検知枠表示有効無効
        /// </summary>
        public int FaceFrameValid
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "FaceFrameValid get");
                return _faceFrameValid;
            }
            // The field is stored before ChangeFaceFrameSetting runs, so that call sees the new
            // value.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "FaceFrameValid set");
                _faceFrameValid = value;
                ChangeFaceFrameSetting();
            }
        }

        /// <summary>
        /// 表情検知枠表示有効無効
        /// </summary>
        public int EvModeValid
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "EvModeValid get");
                return _evModeValid;
            }
            // The field is stored before ChangeEvModeSetting runs, so that call sees the new
            // value.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "EvModeValid set");
                _evModeValid = value;
                ChangeEvModeSetting();
            }
        }

        /// <summary>
        /// 表情検知枠表示対象の画面番号
        /// </summary>
        public int EvModeScreenNumber
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "EvModeScreenNumber get");
                return _evModeScreenNumber;
            }
            // Setting the screen number does not call ChangeEvModeSetting, so a new number alone
            // triggers no refresh through this property.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "EvModeScreenNumber set");
                _evModeScreenNumber = value;
            }
        }

        /// <summary>
        /// 特定人物モード
        /// </summary>
        public bool MaskMode
        {
            // Read-only here: _maskMode is exposed without a setter.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "MaskMode get");
                return _maskMode;
            }
        }

        /// <summary>
        /// UHD設定
        /// </summary>
        public int Fullrange
        {
            // Backed by _fullrange; neither accessor logs.
            get
            {
                return _fullrange;
            }
            set
            {
                _fullrange = value;
            }
        }

        /// <summary>
        /// VNCモード、画質優先、速度優先の切り替え
        /// </summary>
        public int Drawmode
        {
            // Backed by _drawmode; the int is stored as given.
            get
            {
                return _drawmode;
            }
            set
            {
                _drawmode = value;
            }
        }

        /// <summary>
        /// Liveメインの表示番号
        /// </summary>
        public int LiveMonitorIdx
        {
            // Backed by _LiveMonitorIdx; the index is stored without a range check.
            get
            {
                return _LiveMonitorIdx;
            }
            set
            {
                _LiveMonitorIdx = value;
            }
        }

        /// <summary>
        /// Enhancement情報
        /// </summary>
        public Lorvolin.Bus.Asx.FW.Common.EnhancementInfo EnhancementInfo
        {
            // Returns the stored EnhancementInfo reference itself, so a caller that changes that
            // object changes what this control holds.
            get
            {
                return _enhancementInfo;
            }
        }

        /// <summary>
        /// 特定人物保存設定モード設定
        /// </summary>
        public int ParticularPersonMenuSelect
        {
            // Backed by _particularPersonMenuSelect; the int is stored as given.
            get
            {
                return _particularPersonMenuSelect;
            }
            set
            {
                _particularPersonMenuSelect = value;
            }
        }

        /// <summary>
        /// 予約被り判定用
        /// </summary>
        public int GroupID
        {
            // Backed by _grpID; the number is stored as given.
            get
            {
                return _grpID;
            }
            set
            {
                _grpID = value;
            }
        }

        /// <summary>
        ///  使用サイズ
        ///  1:メインのみ、0:サブのみ
        /// </summary>
        public int UseDisplaySize
        {
            // Any int is accepted; values other than the documented 1 and 0 are stored unchanged.
            get
            {
                return _useDisplaySize;
            }
            set
            {
                _useDisplaySize = value;
            }
        }
        /// <summary>
        /// PC認証かMOR認証か
        /// </summary>
        public bool PCMORCheckFlag
        {
            // The setter is declared before the getter, which has no effect on behaviour; it
            // simply stores _pcMorCheckFlag.
            set
            {
                _pcMorCheckFlag = value;
            }
            get
            {
                return _pcMorCheckFlag;
            }

        }

        /// <summary>
        /// LivePageID
        /// </summary>
        public int LiveIndex
        {
            // Backed by _liveIndex; the value is stored as given.
            get { return _liveIndex; }
            set { _liveIndex = value; }
        }
        /// <summary>
        /// LivePageIP
        /// </summary>
        public int LiveIPIndex
        {
            // Backed by _liveIPIndex; the value is stored as given.
            get { return _liveIPIndex; }
            set { _liveIPIndex = value; }
        }
        /// <summary>
        /// 中央表示画像エリアのカメラの最大数
        /// （＝　中央表示画像エリアで最大画面分割カメラの数）
        /// </summary>
        public static int MaxScreenNumber
        {
            // Static, so the value is shared by every ImageAreaUC in the process; assigning it
            // through one instance changes what all the others read.
            get{
                return _maxScreenNumber;
            }
            set{
                _maxScreenNumber = value;
            }
        }
        /// <summary>
        /// ユーザーが指定した映像領域
        /// </summary>
        public ScreenComponent ScreenCompnent
        {
            // Read-only; the name is spelled ScreenCompnent, and it returns the _screenComponent
            // reference.
            get { return _screenComponent; }
        }

        /// <summary>
        /// 歪み補正
        /// </summary>
        public bool DistortionCorrectionMonitorEnable
        {
            // Backed by _distortionCorrectionMonitorEnable; the setter only stores the flag.
            get
            {
                return _distortionCorrectionMonitorEnable;
            }

            set
            {
                _distortionCorrectionMonitorEnable = value;
            }
        }

        /// <summary>
        /// スケール値
        /// </summary>
        public double ControlScale
        {
            // Read-only; returns the _scale value as a double.
            get { return _scale; }
        }
        #endregion
    }
}
