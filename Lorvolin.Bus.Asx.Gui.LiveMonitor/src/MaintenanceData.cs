/*
 * Keeps the live monitor window's layout and display settings in memory as raw integers, and moves
 * them between that memory and values held through RegistryFolder. One shared object, reached
 * through Instance, is filled by ReadMaintenanceData for a given monitor number. Callers then read
 * and change it through typed properties that convert the stored integers to FormWindowState,
 * Point, Size and bool, and WriteMaintenanceData stores the values back. Monitor numbers 1 to 3
 * each address their own key and numbered value names, and any other number falls back to an
 * unnumbered key. Until the first read every field is zero, so the properties report a maximized
 * window of size 0 by 0 with both bars off.
 */
namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    using System.Drawing;
    using System.Windows.Forms;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.RegistryLib;

    /// <summary>
    /// メンテナンス情報管理
    /// </summary>
    internal class MaintenanceData
    {
        /// <summary>
        /// The single shared object. It stays null until Instance is first read and is then reused,
        /// since nothing in this class resets it.
        /// </summary>
        private static MaintenanceData instance;

        /// <summary>ライブ画面 ウィンドウの状態</summary>
        private int _liveFormWindowState;

        /// <summary>ライブ画面 ウィンドウの大きさ</summary>
        private int _liveFormSizeWidth;

        /// <summary>ライブ画面 ウィンドウの大きさ</summary>
        private int _liveFormSizeHeight;

        /// <summary>ライブ画面 ウィンドウ表示位置</summary>
        private int _liveFormPointX;

        /// <summary>ライブ画面 ウィンドウ表示位置</summary>
        private int _liveFormPointY;

        /// <summary>グループ情報バー</summary>
        private int _informationGroupBar;

        /// <summary>カメラ情報バー</summary>
        private int _informationCameraBar;

        /// <summary>顔トレース最終表示時間</summary>
        private int _liveFrameDisplay;

        /// <summary>軌跡表示デフォルト</summary>
        private int _liveTraceDisplay;

        /// <summary>顔拡大表示デフォルト</summary>
        private int _liveFaceFrameDisplay;

        /// <summary>モード運転表示デフォルト</summary>
        private int _liveEvModeDisplay;

        /// <summary>
        /// 高速ライブ表示モード
        /// </summary>
        private int _hsMode;

        /// <summary>
        /// 高速ライブ表示の対象となるグループ番号
        /// </summary>
        private int _hsLiveGroupNumber;

        /// <summary>
        /// 高速ライブ表示の対象となる配置順
        /// </summary>
        private int _hsLiveSequenceNumber;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MaintenanceData()
        {
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static MaintenanceData Instance
        {
            // Lazy creation: the first caller gets a new object with all fields at zero, and every
            // later call returns that same object. Settings read or set by one caller are
            // therefore visible to all others.
            get
            {
                if (instance == null)
                {
                    // The private constructor does nothing, so the new object starts with every
                    // setting at 0 until ReadMaintenanceData is called.
                    instance = new MaintenanceData();
                }

                return instance;
            }
        }

        #region パブリックメソッド

        /// <summary>
        /// メンテナンスデータからシステムが使用可能なモードのデータを取得する
        /// </summary>
        /// <param name="monitorNo">モニターナンバー</param>
        public void ReadMaintenanceData(int monitorNo)
        {
            // Records entry at trace level 3 before any value is read, so this trace line comes
            // before anything logged by the registry calls below.
            APLog.Print("TRACE", APLog.LogLevel.Level3, "MaintenanceData.ReadMaintenanceData()");

            // The monitor number only chooses which key and value names are used. Every branch
            // fills the same fourteen fields, so after this call all fields reflect one monitor.
            // For example, monitorNo 2 reads "LiveMonitor2SizeWidth" from "ASM200_LiveMonitor2"
            // into _liveFormSizeWidth.
            switch (monitorNo)
            {
                // For monitor 1 the value names carry the suffix 1. It sits at the end for most
                // names, and right after "LiveMonitor" for size and position.
                case 1:
                    this._liveFormWindowState = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveMonitorStatus1");
                    this._liveFormSizeWidth = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveMonitor1SizeWidth");
                    this._liveFormSizeHeight = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveMonitor1SizeHeight");
                    this._liveFormPointX = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveMonitor1DisplayX");
                    this._liveFormPointY = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveMonitor1DisplayY");
                    this._informationGroupBar = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveGroupInfoDisplay1");
                    this._informationCameraBar = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveCamInfoDisplay1");
                    this._liveFrameDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveFrameDisplay1");
                    this._liveTraceDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveTraceDisplay1");
                    this._liveFaceFrameDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveFaceFrameDisplay1");
                    this._liveEvModeDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("LiveEvModeDisplay1");
                    // HsMode is read under the same unnumbered value name in every branch, though
                    // from each monitor's own key.
                    this._hsMode = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("HsMode");
                    this._hsLiveGroupNumber = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("HsLiveGroupNumber1");
                    this._hsLiveSequenceNumber = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").GetIntValue("HsLiveSequenceNumber1");
                    break;

                // Monitor 2 uses the key and value names numbered 2, in the same layout as monitor
                // 1.
                case 2:
                    this._liveFormWindowState = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveMonitorStatus2");
                    this._liveFormSizeWidth = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveMonitor2SizeWidth");
                    this._liveFormSizeHeight = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveMonitor2SizeHeight");
                    this._liveFormPointX = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveMonitor2DisplayX");
                    this._liveFormPointY = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveMonitor2DisplayY");
                    this._informationGroupBar = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveGroupInfoDisplay2");
                    this._informationCameraBar = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveCamInfoDisplay2");
                    this._liveFrameDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveFrameDisplay2");
                    this._liveTraceDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveTraceDisplay2");
                    this._liveFaceFrameDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveFaceFrameDisplay2");
                    this._liveEvModeDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("LiveEvModeDisplay2");
                    this._hsMode = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("HsMode");
                    this._hsLiveGroupNumber = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("HsLiveGroupNumber2");
                    this._hsLiveSequenceNumber = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").GetIntValue("HsLiveSequenceNumber2");
                    break;
                // Monitor 3 follows the same pattern with the number 3.
                case 3:
                    this._liveFormWindowState = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveMonitorStatus3");
                    this._liveFormSizeWidth = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveMonitor3SizeWidth");
                    this._liveFormSizeHeight = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveMonitor3SizeHeight");
                    this._liveFormPointX = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveMonitor3DisplayX");
                    this._liveFormPointY = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveMonitor3DisplayY");
                    this._informationGroupBar = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveGroupInfoDisplay3");
                    this._informationCameraBar = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveCamInfoDisplay3");
                    this._liveFrameDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveFrameDisplay3");
                    this._liveTraceDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveTraceDisplay3");
                    this._liveFaceFrameDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveFaceFrameDisplay3");
                    this._liveEvModeDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("LiveEvModeDisplay3");
                    this._hsMode = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("HsMode");
                    this._hsLiveGroupNumber = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("HsLiveGroupNumber3");
                    this._hsLiveSequenceNumber = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").GetIntValue("HsLiveSequenceNumber3");
                    break;
                // Any number other than 1, 2 or 3, including 0 and negatives, uses the key and
                // value names that have no monitor number.
                default:
                    this._liveFormWindowState = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveMonitorStatus");
                    this._liveFormSizeWidth = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveMonitorSizeWidth");
                    this._liveFormSizeHeight = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveMonitorSizeHeight");
                    this._liveFormPointX = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveMonitorDisplayX");
                    this._liveFormPointY = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveMonitorDisplayY");
                    this._informationGroupBar = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveGroupInfoDisplay");
                    this._informationCameraBar = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveCamInfoDisplay");
                    this._liveFrameDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveFrameDisplay");
                    this._liveTraceDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveTraceDisplay");
                    this._liveFaceFrameDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveFaceFrameDisplay");
                    this._liveEvModeDisplay = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("LiveEvModeDisplay");
                    // In this branch too, HsMode is read under the same unsuffixed name used by
                    // the numbered branches.
                    this._hsMode = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("HsMode");
                    this._hsLiveGroupNumber = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("HsLiveGroupNumber");
                    this._hsLiveSequenceNumber = RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").GetIntValue("HsLiveSequenceNumber");
                    break;
            }
        }

        /// <summary>
        /// ライブ画面設定値をワーク上に保存する
        /// </summary>
        /// <param name="monitorNo">モニターナンバー</param>
        public void WriteMaintenanceData(int monitorNo)
        {
            // Same trace as the read path, naming the write method.
            APLog.Print("TRACE", APLog.LogLevel.Level3, "MaintenanceData.WriteMaintenanceData()");

            // Mirrors ReadMaintenanceData. Pass the same monitor number here as was used for
            // reading, or the values are written under another monitor's key. Each branch writes
            // thirteen values, one fewer than the read stores.
            switch (monitorNo)
            {
                // The value names here match those read in case 1 one for one. Writing right after
                // reading, with no property set in between, stores back the same numbers.
                case 1:
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveMonitorStatus1", this._liveFormWindowState);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveMonitor1SizeWidth", this._liveFormSizeWidth);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveMonitor1SizeHeight", this._liveFormSizeHeight);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveMonitor1DisplayX", this._liveFormPointX);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveMonitor1DisplayY", this._liveFormPointY);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveGroupInfoDisplay1", this._informationGroupBar);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveCamInfoDisplay1", this._informationCameraBar);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveFrameDisplay1", this._liveFrameDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveTraceDisplay1", this._liveTraceDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveFaceFrameDisplay1", this._liveFaceFrameDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("LiveEvModeDisplay1", this._liveEvModeDisplay);
                    // No branch writes _hsMode. A value set through the HsMode property therefore
                    // lasts only in memory, and the next ReadMaintenanceData replaces it with the
                    // stored value.
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("HsLiveGroupNumber1", this._hsLiveGroupNumber);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor1").SetIntValue("HsLiveSequenceNumber1", this._hsLiveSequenceNumber);
                    break;
                // Monitor 2 writes to the same numbered names its read branch uses.
                case 2:
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveMonitorStatus2", this._liveFormWindowState);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveMonitor2SizeWidth", this._liveFormSizeWidth);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveMonitor2SizeHeight", this._liveFormSizeHeight);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveMonitor2DisplayX", this._liveFormPointX);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveMonitor2DisplayY", this._liveFormPointY);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveGroupInfoDisplay2", this._informationGroupBar);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveCamInfoDisplay2", this._informationCameraBar);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveFrameDisplay2", this._liveFrameDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveTraceDisplay2", this._liveTraceDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveFaceFrameDisplay2", this._liveFaceFrameDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("LiveEvModeDisplay2", this._liveEvModeDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("HsLiveGroupNumber2", this._hsLiveGroupNumber);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor2").SetIntValue("HsLiveSequenceNumber2", this._hsLiveSequenceNumber);
                    break;
                // Monitor 3 writes to the same numbered names its read branch uses.
                case 3:
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveMonitorStatus3", this._liveFormWindowState);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveMonitor3SizeWidth", this._liveFormSizeWidth);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveMonitor3SizeHeight", this._liveFormSizeHeight);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveMonitor3DisplayX", this._liveFormPointX);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveMonitor3DisplayY", this._liveFormPointY);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveGroupInfoDisplay3", this._informationGroupBar);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveCamInfoDisplay3", this._informationCameraBar);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveFrameDisplay3", this._liveFrameDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveTraceDisplay3", this._liveTraceDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveFaceFrameDisplay3", this._liveFaceFrameDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("LiveEvModeDisplay3", this._liveEvModeDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("HsLiveGroupNumber3", this._hsLiveGroupNumber);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor3").SetIntValue("HsLiveSequenceNumber3", this._hsLiveSequenceNumber);
                    break;
                // This fallback covers any monitor number other than 1 to 3. It matches the read
                // fallback, so an unnumbered read and write touch the same values.
                default:
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveMonitorStatus", this._liveFormWindowState);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveMonitorSizeWidth", this._liveFormSizeWidth);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveMonitorSizeHeight", this._liveFormSizeHeight);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveMonitorDisplayX", this._liveFormPointX);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveMonitorDisplayY", this._liveFormPointY);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveGroupInfoDisplay", this._informationGroupBar);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveCamInfoDisplay", this._informationCameraBar);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveFrameDisplay", this._liveFrameDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveTraceDisplay", this._liveTraceDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveFaceFrameDisplay", this._liveFaceFrameDisplay);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("LiveEvModeDisplay", this._liveEvModeDisplay);
                    // This is the last write of the fallback branch; as in the numbered branches,
                    // no HsMode write follows.
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("HsLiveGroupNumber", this._hsLiveGroupNumber);
                    RegistryFolder.Instance.GetKey("ASM200_LiveMonitor").SetIntValue("HsLiveSequenceNumber", this._hsLiveSequenceNumber);
                    break;
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// bool型のデータをint型に変換する
        /// </summary>
        /// <param name="var">bool値</param>
        /// <returns>int値</returns>
        private int ChangeBoolToInt(bool var)
        {
            // Encodes true as 1 and false as 0, which is the form the bar flags take in the fields
            // and when written back.
            if (var)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// int型のデータをbool型に変換する
        /// </summary>
        /// <param name="var">int値</param>
        /// <returns>bool bool値</returns>
        private bool ChangeIntToBool(int var)
        {
            // Any nonzero value counts as true. A stored 2 or -1 reads as true, and is saved as 1
            // if the property is set again.
            if (var != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// FormWindowState値をint型に変換する
        /// </summary>
        /// <param name="var">FormWindowState値</param>
        /// <returns>int値</returns>
        private int ChangeFormWindowStateToInt(FormWindowState var)
        {
            // The stored encoding is inverted from a plain on/off flag: 0 means maximized and 1
            // means anything else. Minimized also maps to 1, so a minimized window is saved as 1
            // and restored as Normal.
            if (var == FormWindowState.Maximized)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// int型データをFormWindowState値に変換する
        /// </summary>
        /// <param name="var">int値</param>
        /// <returns>FormWindowState値</returns>
        private FormWindowState ChangeIntToFormWindowState(int var)
        {
            // Only 0 yields Maximized. 1 and any other number, such as 2, yield Normal, so no
            // stored value brings a window back minimized.
            if (var == 0)
            {
                return FormWindowState.Maximized;
            }
            else
            {
                return FormWindowState.Normal;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ライブ画面ウィンドウステータス
        /// </summary>
        public FormWindowState LiveMonitorWindowState
        {
            get
            {
                // Converts on every read. While the field is still at its initial 0, this returns
                // Maximized.
                return this.ChangeIntToFormWindowState(this._liveFormWindowState);
            }

            set
            {
                // Collapses the state to 0 or 1 at once, so reading the property back after
                // setting Minimized gives Normal.
                this._liveFormWindowState = this.ChangeFormWindowStateToInt(value);
            }
        }

        /// <summary>
        /// ライブ画面ウィンドウ表示位置
        /// </summary>
        public Point LiveMonitorLocation
        {
            get
            {
                // Builds a new Point from the two stored coordinates on each read. Point is a
                // value type, so changing the returned X or Y does not touch these fields.
                return new Point(this._liveFormPointX, this._liveFormPointY);
            }

            set
            {
                // Both coordinates are taken from one Point, so the location always changes as a
                // pair.
                this._liveFormPointX = value.X;
                this._liveFormPointY = value.Y;
            }
        }

        /// <summary>
        /// ライブ画面ウィンドウの大きさ
        /// </summary>
        public Size LiveMonitorSize
        {
            get
            {
                // Width and height are returned unchecked, with no minimum or maximum. A stored 0
                // or negative value reaches the caller as is.
                return new Size(this._liveFormSizeWidth, this._liveFormSizeHeight);
            }

            set
            {
                // Stored as given; there is no range check here or in WriteMaintenanceData.
                this._liveFormSizeWidth = value.Width;
                this._liveFormSizeHeight = value.Height;
            }
        }

        /// <summary>
        /// グループ情報バー
        /// </summary>
        public bool InfomationGroupBar
        {
            get
            {
                // Exposes the stored integer as a flag through ChangeIntToBool, so any nonzero
                // value shows the bar.
                return this.ChangeIntToBool(this._informationGroupBar);
            }

            set
            {
                // Setting the flag normalizes the field to 0 or 1, replacing any other nonzero
                // value that was read.
                this._informationGroupBar = this.ChangeBoolToInt(value);
            }
        }

        /// <summary>
        /// カメラ情報バー
        /// </summary>
        public bool InfomationCameraBar
        {
            get
            {
                // Uses the same conversion and normalization as the group bar.
                return this.ChangeIntToBool(this._informationCameraBar);
            }

            set
            {
                this._informationCameraBar = this.ChangeBoolToInt(value);
            }
        }

        /// <summary>
        /// 顔トレース表示時間
        /// </summary>
        public int LiveFrameDisplay
        {
            get
            {
                // Unlike the bar flags, the display defaults are passed through as raw integers,
                // so any value read is kept and written back unchanged.
                return this._liveFrameDisplay;
            }

            set
            {
                this._liveFrameDisplay = value;
            }
        }

        /// <summary>
        /// 軌跡表示デフォルト
        /// </summary>
        public int LiveTraceDisplay
        {
            get
            {
                // Raw passthrough, the same as the face frame and mode display settings below.
                return this._liveTraceDisplay;
            }

            set
            {
                this._liveTraceDisplay = value;
            }
        }

        /// <summary>
        /// 顔拡大表示デフォルト
        /// </summary>
        public int LiveFaceFrameDisplay
        {
            get
            {
                return this._liveFaceFrameDisplay;
            }

            set
            {
                this._liveFaceFrameDisplay = value;
            }
        }

        /// <summary>
        /// モード運転表示デフォルト
        /// </summary>
        public int LiveEvModeDisplay
        {
            get
            {
                return this._liveEvModeDisplay;
            }

            set
            {
                this._liveEvModeDisplay = value;
            }
        }

        /// <summary>
        /// 高速ライブモードの取得
        /// </summary>
        public int HsMode
        {
            get
            {
                // HsMode is loaded by ReadMaintenanceData but not saved by WriteMaintenanceData.
                return this._hsMode;
            }

            set
            {
                // The new value serves readers of this property until the next ReadMaintenanceData
                // overwrites it.
                this._hsMode = value;
            }
        }

        /// <summary>
        /// 高速ライブ表示の対象となるグループ番号
        /// </summary>
        public int HsLiveGroupNumber
        {
            get
            {
                // Read and written under the numbered value name for monitors 1 to 3, and under
                // the unnumbered name otherwise.
                return this._hsLiveGroupNumber;
            }

            set
            {
                // Sets the field only; nothing is stored until WriteMaintenanceData is called with
                // the matching monitor number.
                this._hsLiveGroupNumber = value;
            }
        }

        /// <summary>
        /// 高速ライブ表示の対象となる配置順
        /// </summary>
        public int HsLiveSequenceNumber
        {
            get
            {
                // Kept alongside HsLiveGroupNumber, and both are written back by
                // WriteMaintenanceData.
                return this._hsLiveSequenceNumber;
            }

            set
            {
                this._hsLiveSequenceNumber = value;
            }
        }
        #endregion
    }
}
