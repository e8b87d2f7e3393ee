/*
 * Builds and runs the camera settings dialog for one recorder. The constructor keeps the recorder
 * and its channel-keyed camera list. Load trims the tab pages to the recorder's camera count,
 * reads the microphone links and PC-MOR masks, gathers each row's controls, builds the choice
 * lists and fills every row. Changing a row's live target or PC-MOR choice re-derives only that
 * row's dependent combos. OK turns away general-level users, validates the rows, writes them back
 * into the CameraModel and NetworkMicModel objects and saves them with the recorder, closing with
 * DialogResult.OK only when the save returns zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ設定画面：コンストラクタ、表示・登録の処理、行の型と選択値
    /// </summary>
    /// <remarks>
    /// Opened from the equipment list with the selected recorder (MiddleItemEquipmentMain). Load
    /// lays out one row per channel of the recorder (four pages of sixteen), fills each row from
    /// the recorder's camera of that channel and leaves rows without a camera disabled; OK checks
    /// the rows (CheckCameraInfo) and saves the recorder with its cameras, microphone links and
    /// PC-MOR masks through EquipmentSettingData.
    /// </remarks>
    public partial class MiddleItemEquipmentCameraSettingForm
    {
        #region 選択値

        /// <summary>
        /// パン・チルト種別（CameraModel.PanTiltType）。The list order is the HD300 form's (and the
        /// console's) camera type list; UDRZ_CTRLMODE is the one type that list lacks, and Mic the
        /// network microphone.
        /// </summary>
        private enum PanTiltType
        {
            /// <summary>
            /// Each value is the ConstantManager value cast to int, so a member compares directly
            /// with CameraModel.PanTiltType and with the combos' SelectedValue. The member names
            /// don't follow the ConstantManager names, so map them by value, not by name.
            /// </summary>
            OFF = (int)ConstantManager.PanTiltType.PanTiltOk,
            U = (int)ConstantManager.PanTiltType.Dome2,
            UD = (int)ConstantManager.PanTiltType.Dome3,
            UDL = (int)ConstantManager.PanTiltType.Dome4,
            RU = (int)ConstantManager.PanTiltType.Dome5,
            RUD = (int)ConstantManager.PanTiltType.Dome6,
            RUDL = (int)ConstantManager.PanTiltType.Dome7,
            RU_T = (int)ConstantManager.PanTiltType.Dome8,
            ST = (int)ConstantManager.PanTiltType.Dome9,
            SRT = (int)ConstantManager.PanTiltType.Dome10,
            FTT = (int)ConstantManager.PanTiltType.Dome11,
            TZL = (int)ConstantManager.PanTiltType.Fixed,
            XZ = (int)ConstantManager.PanTiltType.Box2,
            XY = (int)ConstantManager.PanTiltType.Box3,
            XYZ = (int)ConstantManager.PanTiltType.Box4,
            GPIO_RU = (int)ConstantManager.PanTiltType.FishEye1,
            AwControl = (int)ConstantManager.PanTiltType.FishEye2,
            HITACHI = (int)ConstantManager.PanTiltType.FishEye3,
            UDRZ_CTRLMODE = (int)ConstantManager.PanTiltType.AeroPTZ,
            /// <summary>
            /// Network microphone rows take their pan/tilt list from _panTiltTypeItemsMic, which
            /// has a single slot, and SetCameraInfoList disables that combo.
            /// </summary>
            Mic = (int)ConstantManager.PanTiltType.NetworkMic,
        }

        /// <summary>
        /// ライブ取得対象（CameraModel.GetTarget: 1 through the recorder, 2 from the camera itself)
        /// and the text numbers of EQP_CTL_GETTARGET_n, as 051's GetTargetItem numbers them.
        /// </summary>
        private enum LiveType
        {
            /// <summary>
            /// The member names and the GetTargetItem constants they equal don't match by name:
            /// Camera is ItemTypeRecorder and Matrix is ItemTypeCameraOrMic. The code compares by
            /// value, as SetInternetModeItem does when it tests for LiveType.Matrix.
            /// </summary>
            NetworkMic = Lorvolin.Bus.Asx.Logic.Setting.GetTargetItem.ItemTypeNoLink,
            Camera = Lorvolin.Bus.Asx.Logic.Setting.GetTargetItem.ItemTypeRecorder,
            Matrix = Lorvolin.Bus.Asx.Logic.Setting.GetTargetItem.ItemTypeCameraOrMic,
            Matrix2 = Lorvolin.Bus.Asx.Logic.Setting.GetTargetItem.ItemTypeCameraResource,
            ExtSr = Lorvolin.Bus.Asx.Logic.Setting.GetTargetItem.ItemTypeMicResource,
        }

        /// <summary>
        /// A linked network microphone's live target follows its camera's (SetNetworkMicGetTarget).
        /// </summary>
        private enum GetTarget
        {
            /// <summary>
            /// These alias LiveType.Camera and LiveType.Matrix, so they compare equal to the
            /// GetTarget values stored for camera rows.
            /// </summary>
            NetWorkMic_CH1 = LiveType.Camera,
            NetWorkMic_CH2 = LiveType.Matrix,
        }

        /// <summary>負荷監視カメラ（EQP_CTL_PC_MOR_1/2; CameraModel.PCMOREnableFlag true/false）</summary>
        private enum PcMorEnableType
        {
            /// <summary>
            /// btnOk_Click tests the PC-MOR combo's SelectedValue against ON. Any other value, or a
            /// disabled combo, saves PCMOREnableFlag as false.
            /// </summary>
            ON = 1,
            OFF = 2,
        }

        /// <summary>
        /// 初期学習時間（CameraModel.PCMORInitialLearn）: the learn counts the console stores for the
        /// same shown times (024 AdvancedSettingViewModel.PCMORInitLearnType); OFF is "--".
        /// </summary>
        private enum PcMorInitialLearnMjpeg
        {
            /// <summary>
            /// OFF is 0 and the other members take the console's learn counts: the T members take
            /// the NTSC counts and the coef members the PAL ones. This lets a stored
            /// PCMORInitialLearn be matched to an item by value.
            /// </summary>
            OFF = 0,
            T30 = AdvancedSettingViewModel.PCMORInitLearnType.NTSC_Init_30,
            T60 = AdvancedSettingViewModel.PCMORInitLearnType.NTSC_Init_60,
            T100 = AdvancedSettingViewModel.PCMORInitLearnType.NTSC_Init_100,
            T200 = AdvancedSettingViewModel.PCMORInitLearnType.NTSC_Init_200,
            T300 = AdvancedSettingViewModel.PCMORInitLearnType.NTSC_Init_300,
            coef30per7 = AdvancedSettingViewModel.PCMORInitLearnType.PAL_Init_30,
            coef60per7 = AdvancedSettingViewModel.PCMORInitLearnType.PAL_Init_60,
            coef100per7 = AdvancedSettingViewModel.PCMORInitLearnType.PAL_Init_100,
        }

        /// <summary>
        /// 通常学習時間（CameraModel.PCMORNormalLearn）: as above, 024
        /// AdvancedSettingViewModel.PCMORNormalLearnType.
        /// </summary>
        private enum PcMorNormalLearnMjpeg
        {
            /// <summary>
            /// The member names don't line up with the PCMORNormalLearnType names (T100 is
            /// NTSC_Init_30, T900 is NTSC_Init_900), so only the values count. btnOk_Click saves
            /// the learn time from _normalLearnValueDic, not from these names.
            /// </summary>
            OFF = 0,
            T100 = AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_30,
            T180 = AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_60,
            T240 = AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_100,
            T300 = AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_200,
            T600 = AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_300,
            T900 = AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_900,
            T1200 = AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_1200,
            T1500 = AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_1500,
            coef100per7 = AdvancedSettingViewModel.PCMORNormalLearnType.PAL_Init_60,
            coef180per7 = AdvancedSettingViewModel.PCMORNormalLearnType.PAL_Init_100,
            coef240per7 = AdvancedSettingViewModel.PCMORNormalLearnType.PAL_Init_200,
            coef300per7 = AdvancedSettingViewModel.PCMORNormalLearnType.PAL_Init_300,
        }

        /// <summary>設定値不明時の空欄項目</summary>
        private enum Unknown
        {
            /// <summary>
            /// SetEmptyRow gives each combo of a channel without a camera its own copy of
            /// _unknownItems, which is sized for exactly one entry.
            /// </summary>
            BLANK = UnknownItem.Unknown.DefaultSaveValue,
        }

        #endregion

        #region 行

        /// <summary>
        /// One channel's row: the controls of its table cells (SetControlList). A struct, so the
        /// one value SetControlList fills row after row is copied into the list each time.
        /// </summary>
        private struct ctlCameraInfo
        {
            /// <summary>
            /// Every field refers to a control on the form, so copying the struct copies only
            /// references. Setting CameraName.Text through any copy changes the one text box on the
            /// form.
            /// </summary>
            public TextBox CameraName;
            public Label DispCatalogName;
            public ComboBox PanTiltType;
            public ComboBox GetTarget;
            public ComboBox CompressType;
            public ComboBox ResolutionType;
            public ComboBox FrameRate;
            public ComboBox StreamType;
            public ComboBox InternetModeType;
            public ComboBox AutoTracking;
            public ComboBox Zentelix;
            public TextBox IpAddress;
            public TextBox CameraNameCH1;
            public TextBox CameraNameCH2;
            public TextBox CameraNameCH3;
            public TextBox CameraNameCH4;
            public Label LinkageCamera;
            public ComboBox AvTimingRevision;
            public ComboBox PcMor;
            public Button PcMorSetting;
            public ComboBox PcMorInitialLearn;
            public ComboBox PcMorNormalLearn;

            /// <summary>
            /// The mikami combo (cboMikamiNN) is column 11's, which SetControlList keeps as
            /// Zentelix.
            /// </summary>
            public ComboBox Mikami
            {
                // Returns the very same combo as Zentelix, so SetEmptyRow and btnOk_Click reach it
                // under either name; it has no storage of its own to fill.
                get { return Zentelix; }
            }
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Every message box text and the learn-time unit are looked up by key in these string
        /// resources of this assembly each time they are used.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentCameraSettingForm).Assembly);

        /// <summary>設定する録画機（機器一覧で選ばれたもの）</summary>
        private EquipmentModel _equipment;

        /// <summary>行（プリセット番号＝チャンネル 1～64）</summary>
        private SortedList<int, ctlCameraInfo> _ctlCameraInfoList = new SortedList<int, ctlCameraInfo>();

        /// <summary>録画機のカメラ（チャンネル）</summary>
        private SortedList<int, CameraModel> _cameraInfoList = new SortedList<int, CameraModel>();

        /// <summary>連動カメラのチャンネルとそのネットワークマイク</summary>
        private SortedList<int, NetworkMicModel> _micInfoList = new SortedList<int, NetworkMicModel>();

        /// <summary>ネットワークマイクのチャンネルと連動カメラのチャンネル</summary>
        private SortedList<int, int> _dicMicChannelCh = new SortedList<int, int>();

        /// <summary>チャンネルごとの PC-MOR マスク（保存する写し）</summary>
        private SortedList<int, List<PCMORSettingModel>> _pcMORInfoListCopy = new SortedList<int, List<PCMORSettingModel>>();

        /// <summary>
        /// The choice arrays are sized here and filled by CreateSelectItems. Rows never bind them
        /// directly but bind a Clone, so each combo gets its own array (a shallow copy) and keeps
        /// its own current position.
        /// </summary>
        private PanTiltTypeItem[] _panTiltTypeItemsMic = new PanTiltTypeItem[1];
        private GetTargetItem[] _liveGetTargetItems = new GetTargetItem[2];
        private GetTargetItem[] _liveGetTargetItemsMic = new GetTargetItem[2];
        private GetTargetItem[] _liveGetTargetItemsMicNoLink = new GetTargetItem[2];
        /// <summary>
        /// The single blank choice bound to every combo of an empty row.
        /// </summary>
        private UnknownItem[] _unknownItems = new UnknownItem[1];

        /// <summary>行ごとの学習時間の選択肢の値（表示文字列と同じ順）</summary>
        private Dictionary<int, List<int>> _initialLearnValueDic = new Dictionary<int, List<int>>();
        /// <summary>
        /// Keyed by channel like the rows; each list holds the learn value for each combo index.
        /// btnOk_Click reads _normalLearnValueDic[channel][SelectedIndex], so both dictionaries
        /// need an entry for every channel with a camera before OK.
        /// </summary>
        private Dictionary<int, List<int>> _normalLearnValueDic = new Dictionary<int, List<int>>();

        /// <summary>学習時間の単位</summary>
        private string LEARN_UNIT_TEXT
        {
            // Read from the resources on every access rather than cached; the key is used as it
            // stands.
            get { return _resourceManager.GetString("EQP_CTL_PC_MOR_LERAN_UNIT_TITLE"); }
        }

        /// <summary>
        /// Sixty-four combos, one per channel, sixteen to each of the four pages, matching the keys
        /// 1 to 64 of _ctlCameraInfoList.
        /// </summary>
        private ComboBox cboMikami01;
        private ComboBox cboMikami02;
        private ComboBox cboMikami03;
        private ComboBox cboMikami04;
        private ComboBox cboMikami05;
        private ComboBox cboMikami06;
        private ComboBox cboMikami07;
        private ComboBox cboMikami08;
        private ComboBox cboMikami09;
        private ComboBox cboMikami10;
        private ComboBox cboMikami11;
        private ComboBox cboMikami12;
        private ComboBox cboMikami13;
        private ComboBox cboMikami14;
        private ComboBox cboMikami15;
        private ComboBox cboMikami16;
        private ComboBox cboMikami17;
        private ComboBox cboMikami18;
        private ComboBox cboMikami19;
        private ComboBox cboMikami20;
        private ComboBox cboMikami21;
        private ComboBox cboMikami22;
        private ComboBox cboMikami23;
        private ComboBox cboMikami24;
        private ComboBox cboMikami25;
        private ComboBox cboMikami26;
        private ComboBox cboMikami27;
        private ComboBox cboMikami28;
        private ComboBox cboMikami29;
        private ComboBox cboMikami30;
        private ComboBox cboMikami31;
        private ComboBox cboMikami32;
        private ComboBox cboMikami33;
        private ComboBox cboMikami34;
        private ComboBox cboMikami35;
        private ComboBox cboMikami36;
        private ComboBox cboMikami37;
        private ComboBox cboMikami38;
        private ComboBox cboMikami39;
        private ComboBox cboMikami40;
        private ComboBox cboMikami41;
        private ComboBox cboMikami42;
        private ComboBox cboMikami43;
        private ComboBox cboMikami44;
        private ComboBox cboMikami45;
        private ComboBox cboMikami46;
        private ComboBox cboMikami47;
        private ComboBox cboMikami48;
        private ComboBox cboMikami49;
        private ComboBox cboMikami50;
        private ComboBox cboMikami51;
        private ComboBox cboMikami52;
        private ComboBox cboMikami53;
        private ComboBox cboMikami54;
        private ComboBox cboMikami55;
        private ComboBox cboMikami56;
        private ComboBox cboMikami57;
        private ComboBox cboMikami58;
        private ComboBox cboMikami59;
        private ComboBox cboMikami60;
        private ComboBox cboMikami61;
        private ComboBox cboMikami62;
        private ComboBox cboMikami63;
        private ComboBox cboMikami64;
        /// <summary>
        /// The header label of that same column, one on each tab page.
        /// </summary>
        private Label lblTab1ColumnMikami;
        private Label lblTab2ColumnMikami;
        private Label lblTab3ColumnMikami;
        private Label lblTab4ColumnMikami;

        #endregion

        /// <summary>
        /// 選択された録画機のカメラ設定画面を作成します。
        /// </summary>
        /// <param name="equipment">録画機（CameraList はチャンネルごとのカメラ）</param>
        public MiddleItemEquipmentCameraSettingForm(EquipmentModel equipment)
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.MiddleItemEquipmentCameraSettingForm()");
            InitializeComponent();
            _equipment = equipment;
            // From here on, rows look up their camera in this list by channel; a channel with no
            // entry becomes an empty, disabled row.
            _cameraInfoList = equipment.CameraList;
            // SetInternetModeItem tests this flag: only while UseFtpFlag is set can a row's
            // internet mode be chosen.
            _recorderInternetMode = equipment.UseFtpFlag;
        }

        private void MiddleItemEquipmentCameraSettingForm_Load(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.MiddleItemEquipmentCameraSettingForm_Load()");
            // The wait cursor stays on for all of Load and is restored at its end.
            Cursor currCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Pages the recorder has no channels for go first: the rows are taken from the pages left.
            _maxCameraCount = GetMaxCameraCount();
            // GetMaxCameraCount has already capped the count at DISP_MAX_CAMERA_COUNT, so
            // SetTabPage never receives more than the form can show.
            SetTabPage(_maxCameraCount);

            // The microphone links and PC-MOR masks as the registration reads them.
            EquipmentSettingDataConvert convert = new EquipmentSettingDataConvert();
            // btnOk_Click later writes AVTimingRevision into the same NetworkMicModel objects this
            // places in _micInfoList, and passes both maps to SaveRecoderInfo.
            convert.GetMicInfoDic(_equipment, out _dicMicChannelCh, out _micInfoList);
            // The resulting _pcMORInfoListCopy is handed to SaveRecoderInfo at OK; no code in this
            // form alters it after this call.
            CreatePcMorListCopy(convert.GetPcMorInfoList(_equipment));

            // The order matters: SetControlList fills _ctlCameraInfoList and CreateSelectItems
            // fills the choice arrays before SetCameraInfoList binds clones of those arrays to the
            // rows.
            SetControlList();
            CreateSelectItems();
            SetCameraInfoList();

            // The handlers are attached only after every row is filled. Setting SelectedValue
            // while filling therefore doesn't run cboGetTarget_SelectedIndexChanged or
            // cboPCMOR_SelectedIndexChanged.
            foreach (KeyValuePair<int, ctlCameraInfo> row in _ctlCameraInfoList)
            {
                row.Value.GetTarget.SelectedIndexChanged += new EventHandler(cboGetTarget_SelectedIndexChanged);
                row.Value.PcMor.SelectedIndexChanged += new EventHandler(cboPCMOR_SelectedIndexChanged);
                // The pan/tilt combos are OwnerDrawFixed: they show nothing without this.
                row.Value.PanTiltType.DrawItem += new DrawItemEventHandler(cboPanTiltType_DrawItem);
            }

            Cursor.Current = currCursor;
        }

        /// <summary>
        /// 録画機のカメラ接続数（Equipments.xml の MaxCameraConnection、無ければ画面の最大数）
        /// </summary>
        private int GetMaxCameraCount()
        {
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType(_equipment.CatalogName, _equipment.VersionNo);
            string value;
            int count;
            // Falls back to DISP_MAX_CAMERA_COUNT when the type is unknown, the entry is missing
            // or not a number, or the value is zero, negative or above that maximum. For example,
            // "16" gives 16, while "0" or "abc" gives the maximum.
            if (type == null || !type.TryGetInfo("MaxCameraConnection", out value) || !int.TryParse(value, out count) || count <= 0 || count > DISP_MAX_CAMERA_COUNT)
            {
                count = DISP_MAX_CAMERA_COUNT;
            }
            return count;
        }

        /// <summary>
        /// 各行にカメラ情報を表示します。チャンネルにカメラの無い行は入力できません。
        /// </summary>
        private void SetCameraInfoList()
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.SetCameraInfoList()");
            foreach (KeyValuePair<int, ctlCameraInfo> row in _ctlCameraInfoList)
            {
                ctlCameraInfo ctl = row.Value;
                CameraModel camera;
                // The row key and the camera-list key are both the channel, so the row for channel
                // 5 shows _cameraInfoList[5].
                if (!_cameraInfoList.TryGetValue(row.Key, out camera))
                {
                    SetEmptyRow(ctl);
                    continue;
                }

                // Whether the channel holds a network microphone decides the pan/tilt list, the
                // live-target list and whether those two combos can be changed.
                bool mic = MicInfoManager.Instance.CheckNetworkMic(camera.CatalogName, camera.VersionNo);
                ctl.CameraName.Text = camera.CameraName;
                ctl.DispCatalogName.Text = camera.DispCatalogName;

                // Each combo gets its own copy of the items, so that the rows don't share one position.
                ctl.PanTiltType.DataSource = mic ? _panTiltTypeItemsMic.Clone() : _panTiltTypeItems.Clone();
                // btnOk_Click writes PanTiltType back only when this combo has a SelectedValue.
                ctl.PanTiltType.SelectedValue = camera.PanTiltType;
                ctl.PanTiltType.Enabled = !mic;

                // A microphone's live target follows its linked camera's.
                if (mic)
                {
                    // A microphone found in _dicMicChannelCh, that is, one linked to a camera,
                    // gets the linked list; any other microphone gets the no-link list.
                    ctl.GetTarget.DataSource = _dicMicChannelCh.ContainsKey(camera.ChannelId) ? _liveGetTargetItemsMic.Clone() : _liveGetTargetItemsMicNoLink.Clone();
                }
                else
                {
                    ctl.GetTarget.DataSource = _liveGetTargetItems.Clone();
                }
                ctl.GetTarget.SelectedValue = camera.GetTarget;
                // A stored target that no item holds falls back to the first item, so btnOk_Click
                // finds a selection to cast.
                if (ctl.GetTarget.SelectedIndex < 0)
                {
                    ctl.GetTarget.SelectedIndex = 0;
                }
                // The target can be changed only on camera rows whose catalog name isn't
                // CATALOG_NAME_OTHER; microphone rows stay disabled.
                ctl.GetTarget.Enabled = !mic && camera.CatalogName != CATALOG_NAME_OTHER;

                // What the recorder reported for the camera (shown, not chosen here).
                ShowValue(ctl.CompressType, new CompressTypeItem(camera.CompressType));
                ShowValue(ctl.ResolutionType, new ResolutionTypeItem(camera.ResolutionType));
                // The frame rate is passed in tenths, rounded: 7.5 becomes 75 and 29.97 becomes
                // 300.
                ShowValue(ctl.FrameRate, new FrameRateItem((int)Math.Round(camera.FrameRate * 10)));
                ShowValue(ctl.StreamType, new StreamTypeItem(camera.StreamType));
                ShowValue(ctl.AutoTracking, new AutoTrackingItem(camera.AutoTracking));

                ctl.IpAddress.Text = camera.IPAddress;

                // These calls come after GetTarget is set because SetInternetModeItem reads the
                // row's GetTarget.SelectedValue. cboGetTarget_SelectedIndexChanged repeats the
                // first two whenever that value changes.
                SetMikamiItem(row, camera);
                SetInternetModeItem(row, camera);
                SetLinkageCh(row, camera);
                SetAVTimingRevision(row, camera);
                SetPCMOREnableFlg(row, camera);
                SetPCMORSettingEnable(row, camera);
                // true marks the first fill of the row; cboPCMOR_SelectedIndexChanged passes false
                // when the PC-MOR choice changes.
                SetPCMORInitialLearn(row, camera, true);
                SetPCMORNormalLearn(row, camera, true);
            }
        }

        /// <summary>一つの値だけを表示するコンボボックス</summary>
        private static void ShowValue(ComboBox comboBox, SetupSelectItem item)
        {
            // A one-item list in a disabled combo shows the recorder's value without letting it
            // change; btnOk_Click never reads these combos back.
            comboBox.DataSource = new SetupSelectItem[] { item };
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = false;
        }

        /// <summary>カメラの無いチャンネルの行</summary>
        private void SetEmptyRow(ctlCameraInfo ctl)
        {
            // ctl is a copy of the struct, but its fields point at the form's controls, so these
            // changes reach the row.
            ctl.CameraName.Text = string.Empty;
            ctl.CameraName.Enabled = false;
            ctl.DispCatalogName.Text = string.Empty;
            ctl.IpAddress.Text = string.Empty;
            ctl.IpAddress.Enabled = false;
            ctl.LinkageCamera.Text = string.Empty;
            ctl.PcMorSetting.Enabled = false;
            foreach (ComboBox comboBox in new ComboBox[] { ctl.PanTiltType, ctl.GetTarget, ctl.CompressType, ctl.ResolutionType, ctl.FrameRate,
                ctl.StreamType, ctl.InternetModeType, ctl.AutoTracking, ctl.Mikami, ctl.AvTimingRevision, ctl.PcMor, ctl.PcMorInitialLearn, ctl.PcMorNormalLearn })
            {
                // Each combo gets its own clone so the blank item can be shown in every one;
                // ctl.Mikami above is the same control as the Zentelix combo.
                comboBox.DataSource = _unknownItems.Clone();
                comboBox.Enabled = false;
            }
        }

        /// <summary>
        /// インターネットモードの選択肢を設定します。
        /// </summary>
        /// <param name="cameraControlGroup">カメラ情報KeyValuePair</param>
        /// <param name="cameraInfo">カメラ情報</param>
        /// <remarks>
        /// A camera's own internet mode is chosen while the recorder connects in internet mode
        /// (UseFtpFlag), the picture is taken from the camera itself and the camera streams
        /// (H.264, MPEG-4, H.265); otherwise the combo holds the blank item.
        /// </remarks>
        private void SetInternetModeItem(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.SetInternetModeItem()");

            ComboBox internetMode = cameraControlGroup.Value.InternetModeType;
            // Read from the combo rather than from cameraInfo, so a target the user has just
            // picked counts; a null value (no selection) takes the blank branch.
            object liveType = cameraControlGroup.Value.GetTarget.SelectedValue;
            CompressType compressType = (CompressType)cameraInfo.CompressType;
            // Example: with UseFtpFlag set, a row targeting LiveType.Matrix and an H.265 camera
            // gets SET and Off, with SET selected only when the camera stores SET; any other
            // stored value shows Off. Any other compression or target gets only None, disabled.
            if (_recorderInternetMode && liveType != null && (int)liveType == (int)LiveType.Matrix &&
                (compressType == CompressType.H264 || compressType == CompressType.Mpeg4 || compressType == CompressType.H265))
            {
                internetMode.DataSource = new InternetModeItem[] {
                    new InternetModeItem((int)InternetModeType.SET), new InternetModeItem((int)InternetModeType.Off) };
                internetMode.SelectedValue = (cameraInfo.InternetModeType == (int)InternetModeType.SET) ? (int)InternetModeType.SET : (int)InternetModeType.Off;
                internetMode.Enabled = true;
            }
            else
            {
                // btnOk_Click saves None as the camera's InternetModeType for such rows.
                internetMode.DataSource = new InternetModeItem[] { new InternetModeItem((int)InternetModeType.None) };
                internetMode.SelectedValue = (int)InternetModeType.None;
                internetMode.Enabled = false;
            }
        }

        /// <summary>ライブ取得対象の変更：御上、インターネットモード、連動マイクの取得対象</summary>
        private void cboGetTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is matched against each row's GetTarget combo to find its channel. Rows
            // without a camera and selections cleared to null are ignored, and the search stops at
            // the first match.
            foreach (KeyValuePair<int, ctlCameraInfo> row in _ctlCameraInfoList)
            {
                CameraModel camera;
                if (row.Value.GetTarget == sender && _cameraInfoList.TryGetValue(row.Key, out camera) && row.Value.GetTarget.SelectedValue != null)
                {
                    SetMikamiItem(row, camera);
                    SetInternetModeItem(row, camera);
                    SetNetworkMicGetTarget(row, camera);
                    return;
                }
            }
        }

        /// <summary>
        /// パン・チルト種別をアイコンと名称で表示します（HD300/HD600 のカメラ設定画面と同じ描き方）。
        /// </summary>
        private void cboPanTiltType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is -1 when there is no item to draw, and nothing is drawn then.
            if (e.Index == -1)
            {
                return;
            }
            ComboBox cbox = (ComboBox)sender;
            // The icon is chosen from the item's value. An icon number outside the image list
            // draws the text alone, starting 3 pixels in from the left edge.
            int iconNo = IconManager.SerchCameraIconType(((SetupSelectItem)cbox.Items[e.Index]).ItemValue);
            int textLeft = e.Bounds.Left + 3;
            e.DrawBackground();
            if (iconNo >= 0 && iconNo < IconManager.Instance.EquipmentImageList.Images.Count)
            {
                Image img = IconManager.Instance.EquipmentImageList.Images[iconNo];
                Rectangle imageRect = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1,
                    (cbox.ItemHeight - 2) * img.Width / img.Height, cbox.ItemHeight - 2);
                e.Graphics.DrawImage(img, imageRect);
                textLeft = imageRect.Right + 3;
            }
            // The text is centred vertically: ItemHeight 18 and a font height of 13 give a top
            // offset of 2, using integer division.
            Rectangle stringRect = new Rectangle(textLeft, e.Bounds.Top + (cbox.ItemHeight - e.Font.Height) / 2, e.Bounds.Width, e.Bounds.Height);
            // e.ForeColor already reflects the item's drawing state, such as selected, and the
            // brush is disposed after each item.
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(cbox.Items[e.Index].ToString(), e.Font, brush, stringRect);
            }
        }

        /// <summary>負荷監視カメラの変更：詳細ボタンと学習時間</summary>
        private void cboPCMOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Finds the row whose PC-MOR combo raised the event, in the same way as
            // cboGetTarget_SelectedIndexChanged. false tells the learn-time setters that this is a
            // change, not the first fill.
            foreach (KeyValuePair<int, ctlCameraInfo> row in _ctlCameraInfoList)
            {
                CameraModel camera;
                if (row.Value.PcMor == sender && _cameraInfoList.TryGetValue(row.Key, out camera) && row.Value.PcMor.SelectedValue != null)
                {
                    SetPCMORSettingEnable(row, camera);
                    SetPCMORInitialLearn(row, camera, false);
                    SetPCMORNormalLearn(row, camera, false);
                    return;
                }
            }
        }

        /// <summary>
        /// OK: checks the rows and saves the recorder's cameras.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.btnOk_Click()");
            Cursor currCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Users at AdminType.General get a message, and nothing is checked or saved.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                Cursor.Current = currCursor;
                return;
            }

            // CheckCameraInfo runs before any value is copied into the cameras, so a failed check
            // leaves the models untouched.
            if (!CheckCameraInfo())
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"), _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                Cursor.Current = currCursor;
                return;
            }

            foreach (KeyValuePair<int, ctlCameraInfo> row in _ctlCameraInfoList)
            {
                CameraModel camera;
                // Only channels with a camera are written back; blank rows have no model.
                if (!_cameraInfoList.TryGetValue(row.Key, out camera))
                {
                    continue;
                }
                ctlCameraInfo ctl = row.Value;
                camera.CameraName = ctl.CameraName.Text;
                camera.IPAddress = ctl.IpAddress.Text;
                // A stored value no list item holds is kept.
                if (ctl.PanTiltType.SelectedValue != null)
                {
                    camera.PanTiltType = (int)ctl.PanTiltType.SelectedValue;
                }
                // These casts take each combo's current selection. SetCameraInfoList gave
                // GetTarget a selection, and SetInternetModeItem selects an item of its own list.
                camera.GetTarget = (int)ctl.GetTarget.SelectedValue;
                camera.Mikami = (int)ctl.Mikami.SelectedValue;
                camera.InternetModeType = (int)ctl.InternetModeType.SelectedValue;
                // Because && short-circuits, a disabled PC-MOR combo saves false without being
                // read; an enabled one saves true only for ON.
                camera.PCMOREnableFlag = ctl.PcMor.Enabled && (int)ctl.PcMor.SelectedValue == (int)PcMorEnableType.ON;
                // A SelectedIndex of -1 (nothing selected) is read as 0. For example, index 2
                // saves the third value in that channel's list, and -1 saves the first.
                camera.PCMORInitialLearn = _initialLearnValueDic[row.Key][Math.Max(0, ctl.PcMorInitialLearn.SelectedIndex)];
                camera.PCMORNormalLearn = _normalLearnValueDic[row.Key][Math.Max(0, ctl.PcMorNormalLearn.SelectedIndex)];

                // The microphone's timing correction is kept with the camera it is linked to.
                int linkageCh;
                NetworkMicModel mic;
                // The row's channel is looked up as a microphone channel: _dicMicChannelCh gives
                // the linked camera's channel, and _micInfoList gives the microphone stored under
                // it. A microphone on channel 9 linked to camera 3 would update _micInfoList[3].
                if (ctl.AvTimingRevision.Enabled && _dicMicChannelCh.TryGetValue(camera.ChannelId, out linkageCh) && _micInfoList.TryGetValue(linkageCh, out mic))
                {
                    mic.AVTimingRevision = (int)ctl.AvTimingRevision.SelectedValue == (int)AvTimingRevisionType.ON;
                }
            }

            // _equipment is passed by ref, so the call may replace the recorder object the form
            // holds. Any non-zero return counts as failure and leaves the form open for another
            // try.
            if (new EquipmentSettingData().SaveRecoderInfo(ref _equipment, EquipmentCatalogSetting.EditType.UpdateType, _micInfoList, _dicMicChannelCh, _pcMORInfoListCopy) != 0)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"), _resourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                Cursor.Current = currCursor;
                return;
            }

            // DialogResult.OK is set only on this path, after a successful save, so the caller can
            // tell a save from a cancel.
            DialogResult = DialogResult.OK;
            Close();
            Cursor.Current = currCursor;
        }
    }
}
