/*
 * Declares the nested types that the live monitor form's partial files share, plus one
 * process-wide holder for per-monitor display options. The form's part holds Win32 interop pieces
 * (window z-order handles and a copy-data structure), two static mutexes, state and image-index
 * enumerations, and delegate shapes for calling back onto the UI thread. MaintenanceData has a
 * single lazily created instance. ReadMaintenanceData fills its fields from registry keys chosen
 * by the monitor number, the properties expose them, and WriteMaintenanceData stores only the
 * fish-eye form position back. Every field starts at 0, so the values mean nothing until a read
 * has run for the right monitor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using ImageFormat = System.Drawing.Imaging.ImageFormat;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ライブモニタメインフォーム
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region フィールド

        #region focus制御パラメータ用

        /// <summary>
        /// These are the standard Win32 insert-after values for SetWindowPos: -1 places a window
        /// above all non-topmost windows, -2 moves it behind the topmost ones, and 0 puts it at the
        /// top of its own z-order level.
        /// </summary>
        private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private static readonly IntPtr HWND_TOP = new IntPtr(0);
        #endregion

        #region MUTEX定義
        ///<summary>共有メモリスロットのMutex定義</summary>
        private static System.Threading.Mutex m_shareMemMutex = null;
        ///<summary>ライブ外部通知イベントのMutex定義</summary>
        private static System.Threading.Mutex m_NoticeEventMutex = null;
        #endregion
        #endregion

        #region 構造体
        /// <summary>
        /// Mirrors the Win32 COPYDATASTRUCT sent with WM_COPYDATA. C# structs use sequential layout
        /// by default, so the field order here is the order marshaled to native code and must not
        /// change.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// A caller-defined tag for the payload, which the receiver can switch on to tell
            /// message kinds apart.
            /// </summary>
            public int dwData;
            /// <summary>
            /// Byte count of the block at lpData; the receiver reads exactly this many bytes, so it
            /// must match the buffer, e.g. 12 for a 12-byte payload.
            /// </summary>
            public int cbData;
            /// <summary>
            /// Only the address of the payload travels in the struct; the struct itself neither
            /// allocates nor frees that memory.
            /// </summary>
            public IntPtr lpData;
        };
        #endregion

        #region 列挙
        /// <summary>
        /// The three trailing names are aliases of NothingState and all have value 0. A switch
        /// therefore can't list NothingState and an alias as separate cases, because they would be
        /// duplicate labels. ToString on 0 may also return any of the four names, so don't compare
        /// its text.
        /// </summary>
        public enum MonitaStateType
        {
            /// <summary>状態なし</summary>
            NothingState = 0,
            /// <summary>グループ化モニタ状態</summary>
            GroupState = 1,
            /// <summary>シーケンスモニタ状態</summary>
            SequenceState = 2,
            /// <summary>警報モニタ状態</summary>
            AlarmState = 3,
            // Other names the callers use for the state of none of these.
            NONE = NothingState, Normal = NothingState, NormalState = NothingState,
        }

        /// <summary>
        /// On is 0, so a default-initialized SoundState field means sound on.
        /// </summary>
        public enum SoundState
        {
            /// <summary>サウンドON</summary>
            On,
            /// <summary>サウンドミュート</summary>
            Mute,
        }
        /// <summary>
        /// Values run consecutively from 0 with no gaps (imgIdxTab01CamOn = 0, imgIdxTab01CamOff =
        /// 1, imgIdxTab02HddOn = 2, and so on), so inserting or reordering an entry shifts every
        /// later value. The step-bar entries imgIdx3StaStep0 to imgIdx3StaStep7 are adjacent, so
        /// imgIdx3StaStep0 + n gives step n for n from 0 to 7.
        /// </summary>
        public enum MainFrmImageIdx
        {
            /// <summary>LP Camera On Icon</summary>
            imgIdxTab01CamOn = 0,
            /// <summary>LP Camera Off Icon</summary>
            imgIdxTab01CamOff,
            /// <summary>LP HDD ON Icon</summary>
            imgIdxTab02HddOn,
            /// <summary>LP HDD OFF Icon</summary>
            imgIdxTab02HddOff,
            /// <summary>LP SD ON Icon</summary>
            imgIdxTab02SdOn,
            /// <summary>LP SD OFF Icon</summary>
            imgIdxTab02SdOff,
            /// <summary>LP Camera Non Icon</summary>
            imgIdxTab01NoneOff,
            /// <summary>LP Tab2 Non Icon</summary>
            imgIdxTab02NoneOff,
            /// <summary>FP Open Panel Asm200 Tab Open Icon</summary>
            imgIdxOpenpanelOpen,
            /// <summary>FP Open Panel Asm200 Tab Close Icon</summary>
            imgIdxOpenpanelClose,
            /// <summary>LP Title Asm200 Icon</summary>
            imgIdxTittleAsm200,
            /// <summary>LP Title Demo Icon</summary>
            imgIdxTittleAsm200Demo,
            /// <summary>Es Lp Title Demo Icon</summary>
            imgIdxTittleAsm200DemoOption,
            /// <summary>4分割Icon</summary>
            imgIdxT4,
            /// <summary>0,9,16分割Icon</summary>
            imgIdxT16a,
            /// <summary>録画・再生状態Icon(ライブ)</summary>
            imgIdx3StaLive,
            /// <summary>録画・再生状態Icon(再生)</summary>
            imgIdx3StaPlay,
            /// <summary>録画・再生状態Icon(再生-2)</summary>
            imgIdx3StaPlay2,
            /// <summary>録画・再生状態Icon(早送り)</summary>
            imgIdx3StaFf,
            /// <summary>録画・再生状態Icon(早送り-2):値は常時未設定。将来の拡張用に用意</summary>
            imgIdx3StaFf2,
            /// <summary>録画・再生状態Icon(Pause)</summary>
            imgIdx3StaPause,
            /// <summary>録画・再生状態Icon(SD 再生)</summary>
            imgIdxsdPlay,
            /// <summary>録画・再生状態Icon(SD 再生-2):値は常時未設定。将来の拡張用に用意</summary>
            imgIdxsdPlay2,
            /// <summary>録画・再生状態Icon(SD 早送り)</summary>
            imgIdxsdFf,
            /// <summary>録画・再生状態Icon(SD 早送り-2):値は常時未設定。将来の拡張用に用意</summary>
            imgIdxsdFf2,
            /// <summary>録画・再生状態Icon(SD Pause)</summary>
            imgIdxsdPause,
            /// <summary>フレームごと移動バー</summary>
            imgIdx3StaStep0,
            /// <summary>フレームごと移動バー</summary>
            imgIdx3StaStep1,
            /// <summary>フレームごと移動バー</summary>
            imgIdx3StaStep2,
            /// <summary>フレームごと移動バー</summary>
            imgIdx3StaStep3,
            /// <summary>フレームごと移動バー</summary>
            imgIdx3StaStep4,
            /// <summary>フレームごと移動バー</summary>
            imgIdx3StaStep5,
            /// <summary>フレームごと移動バー</summary>
            imgIdx3StaStep6,
            /// <summary>フレームごと移動バー</summary>
            imgIdx3StaStep7,
            /// <summary>cop OFF</summary>
            imgIdx3StaCopyOff,
            /// <summary>cop ON</summary>
            imgIdx3StaCopy,
            /// <summary>dele ON</summary>
            imgIdx3StaDeleOff,
            /// <summary>dele OFF</summary>
            imgIdx3StaDele,
            /// <summary>REC OFF</summary>
            imgIdx3StaRecOff,
            /// <summary>REC ON</summary>
            imgIdx3StaRec01,
            /// <summary>ALM OFF</summary>
            imgIdxALMg,
            /// <summary>ALM ON</summary>
            imgIdxALM,
            /// <summary>ERR OFF</summary>
            imgIdxERRg,
            /// <summary>ERR ON</summary>
            imgIdxERR,
            /// <summary>SD ON</summary>
            imgIdxSDblue,
            /// <summary>SD OFF</summary>
            imgIdxSDred,
            /// <summary>LP 情報バー</summary>
            imgIdx3Sta,
            /// <summary>録画時刻[AM]</summary>
            imgIdx3DateAm,
            /// <summary>録画時刻[PM]</summary>
            imgIdx3DatePm,
            /// <summary>Mic ON</summary>
            imgIdxMic,
            /// <summary>Mic Mute</summary>
            imgIdxMicMute,
            /// <summary>Mic Mute gray</summary>
            imgIdxMicMuteg,
            /// <summary>Speaker ON</summary>
            imgIdxSound,
            /// <summary>Speaker Mute</summary>
            imgIdxSoundMute,
            /// <summary>Speaker Mute gray</summary>
            imgIdxSoundMuteg,
            /// <summary>0901SDR 映像なし表示画面</summary>
            imgIdxT0901,
            /// <summary>0902SDR 映像なし表示画面</summary>
            imgIdxT0902,
            /// <summary>BUFF OFF</summary>
            imgIdx3StaBuffOff,
            /// <summary>BUFF ON</summary>
            imgIdx3StaBuff
        }

        /// <summary>
        /// Off is 0 and the rest follow as In = 1, Out = 2, Inout = 3, Interactive = 4; casting an
        /// int outside 0 to 4 gives an unnamed value rather than an error.
        /// </summary>
        public enum CameraAudioMode
        {
            /// <summary>録音再生音声無し</summary>
            Off = 0,
            /// <summary>録音音声</summary>
            In,
            /// <summary>再生音声</summary>
            Out,
            /// <summary>録音及び再生音声</summary>
            Inout,
            /// <summary>インタラクティブモード（monitor）</summary>
            Interactive
        }
        #endregion
        #region デリゲート
        /// <summary>
        /// MessageBox表示処理を別スレッドから処理するために使用
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="messageBoxButton"></param>
        /// <param name="messageBoxIcon"></param>
        /// <param name="messageBoxDefaultButton"></param>
        private delegate void DelegateShowMessageBox(
            string message,
            string title,
            MessageBoxButtons messageBoxButton,
            MessageBoxIcon messageBoxIcon,
            MessageBoxDefaultButton messageBoxDefaultButton);

        /// <summary>
        /// Matches a parameterless bool method such as Control.Focus, so it can be run through
        /// Control.Invoke from a worker thread; Invoke hands the result back boxed as object.
        /// </summary>
        private delegate bool DelegateFocus();
        /// <summary>
        /// Shape of a bool getter, for reading a control's Enabled state through Invoke from off
        /// the UI thread.
        /// </summary>
        private delegate bool DelegateGetEnabled();
        /// <summary>
        /// Shape of a bool setter, the counterpart of DelegateGetEnabled for changing Enabled
        /// through Invoke.
        /// </summary>
        private delegate void DelegateSetEnabled(bool enabled);
        #endregion
    }

    /// <summary>
    /// Liveメンテナンスデータクラス
    /// </summary>
    class MaintenanceData
    {
        #region フィールド

        /// <summary>
        /// インスタンス
        /// </summary>
        private static MaintenanceData instance;

        /// <summary>
        /// ライブタブフレーム表示/非表示
        /// </summary>
        private int _liveFrameDisplay;

        /// <summary>
        /// ライブタブ軌跡表示/非表示
        /// </summary>
        private int _liveTraceDisplay;

        /// <summary>
        /// 操作タブフレーム表示/非表示
        /// </summary>
        private int _opeFrameDisplay;

        /// <summary>
        /// 操作タブ軌跡表示/非表示
        /// </summary>
        private int _opeTraceDisplay;

        /// <summary>
        /// ライブタブ顔枠表示/非表示
        /// </summary>
        private int _liveFaceFrameDisplay;

        /// <summary>
        /// 操作タブ顔枠表示/非表示
        /// </summary>
        private int _opeFaceFrameDisplay;

        /// <summary>
        /// ライブタブEVモード表示/非表示
        /// </summary>
        private int _liveEvModeDisplay;

        /// <summary>
        /// 操作タブEVモード表示/非表示
        /// </summary>
        private int _opeEvModeDisplay;

        /// <summary>
        /// 魚眼制御フォームフォーム座標(X軸)
        /// </summary>
        private int _fishEyeFormPointX;

        /// <summary>
        /// 魚眼制御フォーム座標(Y軸)
        /// </summary>
        private int _fishEyeFormPointY;

        #endregion

        #region コンストラクタ/デストラクタ


        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MaintenanceData()
        {

        }
        #endregion

        #region プロパティ

        /// <summary>
        /// インスタンスアクセス用
        /// </summary>
        public static MaintenanceData Instance 
        {
            // Creates the instance on first access and returns the same one afterwards. Every
            // caller in the process therefore shares one set of loaded values, and loading for one
            // monitor overwrites what another loaded.
            get
            {
                if (MaintenanceData.instance == null)
                {
                    MaintenanceData.instance = new MaintenanceData();
                }
                return MaintenanceData.instance;
            }
        }

        /// <summary>
        /// ライブタブフレーム表示/非表示
        /// </summary>
        public int LiveFrameDisplay
        {
            // Returns whatever the last ReadMaintenanceData call loaded, or 0 before any read. The
            // live-tab display properties have no setters, so a read is the only way to change
            // them.
            get
            {
                return this._liveFrameDisplay;
            }
        }

        /// <summary>
        /// ライブタブ軌跡表示/非表示
        /// </summary>
        public int LiveTraceDisplay
        {
            get
            {
                return this._liveTraceDisplay;
            }
        }

        /// <summary>
        /// 操作タブフレーム表示/非表示
        /// </summary>
        public int OpeFrameDisplay
        {
            get
            {
                return this._opeFrameDisplay;
            }
        }

        /// <summary>
        /// 操作タブ軌跡表示/非表示
        /// </summary>
        public int OpeTraceDisplay
        {
            get
            {
                return this._opeTraceDisplay;
            }
        }

        /// <summary>
        /// ライブタブ顔枠表示/非表示
        /// </summary>
        public int LiveFaceFrameDisplay
        {
            get
            {
                return this._liveFaceFrameDisplay;
            }
        }

        /// <summary>
        /// 操作タブ顔枠表示/非表示
        /// </summary>
        public int OpeFaceFrameDisplay
        {
            get
            {
                return this._opeFaceFrameDisplay;
            }
        }

        /// <summary>
        /// ライブタブEVモード表示/非表示
        /// </summary>
        public int LiveEvModeDisplay
        {
            get
            {
                return this._liveEvModeDisplay;
            }
        }

        /// <summary>
        /// 操作タブEVモード表示/非表示
        /// </summary>
        public int OpeEvModeDisplay
        {
            get
            {
                return this._opeEvModeDisplay;
            }
        }

        /// <summary>
        /// 魚眼制御フォーム座標
        /// </summary>
        public Point FishEyeFormWindowPoint
        {
            // Builds a new Point from the two stored ints on each call, so changing the returned
            // value does nothing; assign the property to update it.
            get
            {
                return new Point(this._fishEyeFormPointX, this._fishEyeFormPointY);
            }
            // Splits the point into the X and Y fields. The value reaches the registry only when
            // WriteMaintenanceData runs for IPLIVE or IPLIVESUB.
            set
            {
                this._fishEyeFormPointX = value.X;
                this._fishEyeFormPointY = value.Y;
            }
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 各DISP設定の読み込み処理
        /// </summary>
        public void ReadMaintenanceData(int monitorNo)
        {
            // monitorNo is appended straight after the parentheses, e.g. ReadMaintenanceData()2
            // when the number is 2.
            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.DEBUG, "MaintenanceData.ReadMaintenanceData()" + monitorNo);
            // Each monitor kind reads its own registry key and value-name suffix; for example,
            // IPLIVEMAIN2 reads LiveFrameDisplay2 from ASM300_LiveMonitor2. Only the fields of the
            // matching branch change, and the others keep their previous values.
            switch (monitorNo)
            {
                case (int)AsLiveWindowType.IPLIVEMAIN1:
                    this._liveFrameDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor1").GetIntValue("LiveFrameDisplay1");
                    this._liveTraceDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor1").GetIntValue("LiveTraceDisplay1");
                    this._liveFaceFrameDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor1").GetIntValue("LiveFaceFrameDisplay1");
                    this._liveEvModeDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor1").GetIntValue("LiveEvModeDisplay1");
                    break;
                case (int)AsLiveWindowType.IPLIVEMAIN2:
                    this._liveFrameDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor2").GetIntValue("LiveFrameDisplay2");
                    this._liveTraceDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor2").GetIntValue("LiveTraceDisplay2");
                    this._liveFaceFrameDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor2").GetIntValue("LiveFaceFrameDisplay2");
                    this._liveEvModeDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor2").GetIntValue("LiveEvModeDisplay2");
                    break;
                case (int)AsLiveWindowType.IPLIVEMAIN3:
                    this._liveFrameDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor3").GetIntValue("LiveFrameDisplay3");
                    this._liveTraceDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor3").GetIntValue("LiveTraceDisplay3");
                    this._liveFaceFrameDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor3").GetIntValue("LiveFaceFrameDisplay3");
                    this._liveEvModeDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor3").GetIntValue("LiveEvModeDisplay3");
                    break;
                // Both IP window kinds read only the fish-eye form position, from one shared key,
                // so they share a single stored position. The four live display fields keep
                // whatever an earlier read loaded.
                case (int)AsLiveWindowType.IPLIVE:
                case (int)AsLiveWindowType.IPLIVESUB:
                    this._fishEyeFormPointX = RegistryFolder.Instance.GetKey("ASM300_LiveMonitorIP").GetIntValue("FishEyeControlDisplayX");
                    this._fishEyeFormPointY = RegistryFolder.Instance.GetKey("ASM300_LiveMonitorIP").GetIntValue("FishEyeControlDisplayY");
                    break;
                // Any other number falls back to the unnumbered ASM300_LiveMonitor key, including
                // values that match no AsLiveWindowType member.
                default:
                    this._liveFrameDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor").GetIntValue("LiveFrameDisplay");
                    this._liveTraceDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor").GetIntValue("LiveTraceDisplay");
                    this._liveFaceFrameDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor").GetIntValue("LiveFaceFrameDisplay");
                    this._liveEvModeDisplay = RegistryFolder.Instance.GetKey("ASM300_LiveMonitor").GetIntValue("LiveEvModeDisplay");
                    break;
            }
        }

        /// <summary>
        /// 各DISP設定の書き込み処理
        /// </summary>
        public void WriteMaintenanceData(int monitorNo)
        {
            // Unlike the read, this log line doesn't include the monitor number.
            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.DEBUG, "MaintenanceData.WriteMaintenanceData()");
            // Only the fish-eye position is ever written, and only for IPLIVE and IPLIVESUB; for
            // any other number this method just logs. The write uses the same key and value names
            // that the IP branch of ReadMaintenanceData reads back.
            if (monitorNo == ((int)AsLiveWindowType.IPLIVE) || (monitorNo == ((int)AsLiveWindowType.IPLIVESUB)))
            {
                RegistryFolder.Instance.GetKey("ASM300_LiveMonitorIP").SetIntValue("FishEyeControlDisplayX", this._fishEyeFormPointX);
                RegistryFolder.Instance.GetKey("ASM300_LiveMonitorIP").SetIntValue("FishEyeControlDisplayY", this._fishEyeFormPointY);
            }
        }
        #endregion
    }
}
