/*
 * Shows a settings tab of on/off radio pairs and a mic volume list. It fills them from the
 * ASM200_Setting registry key on Load and writes them back when Set is pressed. The constructor
 * first collapses, hides or disables rows by lineup, edition and HSMode. Two fields carry state
 * between the handlers: oldDrawMode, set by Load and Set, decides whether Set warns about the
 * drawing mode. _diagnosisResult is loaded by Load, changed in memory by the PC check, and
 * persisted only by Set. The monitor position and size under ASM200_MainMonitor are reset only
 * when the display size choice differs from the stored value.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// MiddleItemSystemMain2 クラスの概要の説明です
    /// </summary>
    public class MiddleItemSystemMain2 : MiddleItemBase
    {
        #region - 定数定義 -
        /// <summary>無表示</summary>
        private const int NO_SCREEN = 0;
        /// <summary>1画面</summary>
        private const int ONE_SCREEN = 1;
        /// <summary>4画面</summary>
        private const int FOUR_SCREEN = 4;
        /// <summary>9画面</summary>
        private const int NINE_SCREEN = 9;
        /// <summary>16画面</summary>
        private const int SIXTEEN_SCREEN = 16;
        /// <summary>25画面</summary>
        private const int TWENTYFIVE_SCREEN = 25;
        /// <summary>36画面</summary>
        private const int THRTYSIX_SCREEN = 36;
        /// <summary>49画面</summary>
        private const int FORTYNINE_SCREEN = 49;
        /// <summary>64(67)画面</summary>
        private const int SIXTY_FOUR_SCREEN = 64;
        /// <summary>画面設定を変更した時</summary>
        private const int CHANGE_SCREEN = 0;
        /// <summary>コンボボックスインデックスを変更した時</summary>
        private const int CHANGE_INDEX = 1;
        /// <summary>画面配置数(mini)</summary>
        private const int MAX_SCREEN_MINI = 20;
        /// <summary>画面配置数(通常G)</summary>
        private const int MAX_SCREEN = 68;
        /// <summary>E2レコーダの場合</summary>
        private const int LIVE_MONITOR_MAX_E2 = 0;
        
        /// <summary>表示窓数：なし</summary>
        private const int NO_WINDOW = 0;
        /// <summary>表示窓数：１</summary>
        private const int ONE_WINDOW = 1;
        /// <summary>表示窓数：２</summary>
        private const int TWO_WINDOW = 2;
        /// <summary>表示窓数：３</summary>
        private const int THREE_WINDOW = 3;
        #endregion

        /// <summary>
        /// True when the drawing mode last loaded or saved is the old one. Used to warn only on a
        /// change to the new mode.
        /// </summary>
        private bool oldDrawMode;
        /// <summary>
        /// 1 when the PC check passed, otherwise 0. Loaded from and saved to DiagnosisResult.
        /// </summary>
        private int _diagnosisResult;

        /// <summary>
        /// 必須のデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region - フィールド宣言  -
        private TableLayoutPanel tblMain2;
        /// <summary>
        /// Holds the logo radio pair in row 1 of tblMain2. The RTK300 path collapses that row and
        /// disables this panel.
        /// </summary>
        private Panel pnlCell11;
        private Label lblLogo;
        /// <summary>
        /// Holds the halftone radio pair in row 0 of tblMain2.
        /// </summary>
        private Panel pnlCell10;
        /// <summary>
        /// Wired to btnSet_Click in InitializeComponent. It is the only place the settings on this
        /// tab are written.
        /// </summary>
        private Button btnSet;

        #endregion

        /// <summary>リソース文字列管理クラス</summary>
        private System.Resources.ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemSystemMain2).Assembly);
        private Label lblHalftone;
        private RadioButton rdoHalftoneOn;
        private RadioButton rdoHalftoneOff;
        private RadioButton rdoLogoOn;
        private RadioButton rdoLogoOff;
        /// <summary>
        /// Holds the drawing mode pair in row 3 of tblMain2. Load disables both radios on older OS
        /// versions.
        /// </summary>
        private Panel pnlDraw;
        private RadioButton rdoDrawNew;
        private RadioButton rdoDrawOld;
        private Label lblDraw;
        /// <summary>
        /// Holds the full range pair in row 2 of tblMain2.
        /// </summary>
        private Panel pnlFullRange;
        private RadioButton rdoFullrangeOff;
        private RadioButton rdoFullrangeOn;
        private Label lblFullrange;
        /// <summary>
        /// Label for row 4 of tblMain2, which the RTK300 path collapses to zero height.
        /// </summary>
        private Label lAblMicVolume;
        private Panel pnlMicVolume;
        /// <summary>
        /// Uses DropDownList style, so only the three items that Load adds can be chosen. Their
        /// index is what Set stores.
        /// </summary>
        private ComboBox cmbMicVolume;
        /// <summary>
        /// Holds btnPcCheck. The RTK300 path moves it under the shrunk table, and Mini editions
        /// hide and disable it.
        /// </summary>
        private Panel pnlPcCheck;
        private Button btnPcCheck;
        /// <summary>
        /// The display size row. Both the RTK300 path and Mini editions hide and disable it.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblUseDisplaySize;
        private Panel pnlUseDisplaySize;
        private RadioButton rdoDispSizeTwice;
        private RadioButton rdoDispSizeNormal;
        /// <summary>
        /// The decode mode row. Mini editions hide it, while the RTK300 path only moves it up.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblPCDiagnosis;
        private Panel pnlPCDiagnosis;
        /// <summary>
        /// Enabled only while _diagnosisResult is 1, as set by Load or by the PC check.
        /// </summary>
        private RadioButton rdo4KDecode;
        private RadioButton rdoNormalDecode;

        /// <summary>リソース管理クラス</summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemSystemMain2));
        /// <summary>
        /// Sits inside pnlHierarchySetting. Load and rbtnHierarchyTree_CheckedChanged enable it
        /// only while the hierarchy tree is chosen.
        /// </summary>
        private Button btnHerarchy;
        /// <summary>
        /// Placed in row 0 of tpnlPlayContinue, so it is hidden together with the continuous play
        /// row.
        /// </summary>
        private Panel pnlPanelBar;
        private RadioButton rbtnPanelBarOFF;
        private RadioButton rbtnPanelBarON;
        private Label lblPanelBar;
        /// <summary>
        /// Row holding the hierarchy mode pair. It is hidden on RTK300.
        /// </summary>
        private TableLayoutPanel tpnlHierarchy;
        private Label lblHierarchy;
        private Panel pnlHierarchy;
        private RadioButton rbtnHierarchyTree;
        private RadioButton rbtnEquipmentTree;
        /// <summary>
        /// Container of btnHerarchy. Disabling it under HSMode 1 also disables the button, whatever
        /// its own Enabled value.
        /// </summary>
        private Panel pnlHierarchySetting;
        /// <summary>
        /// Holds both the panel bar row (row 0) and the continuous play row (row 1). Hiding this
        /// one table hides both settings.
        /// </summary>
        private TableLayoutPanel tpnlPlayContinue;
        private Label lblPlayContinue;
        private Panel pnlPlayContinue;
        private RadioButton rbtnPlayContinueOFF;
        private RadioButton rbtnPlayContinueON;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemSystemMain2()
        {
            //
            // InitializeComponent
            //
            InitializeComponent();

            // The lineup is read once here and is only used to choose the layout below.
            Lorvolin.Bus.Asx.FW.Common.ConstantManager.LineupValue lineupType = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup;

            if (lineupType == Lorvolin.Bus.Asx.FW.Common.ConstantManager.LineupValue.RTK300)
            {
                // On the RTK300 lineup rows 1 (logo) and 4 (mic volume) are collapsed. The table
                // is shrunk by twice the row 1 height, so row 4 is taken to be the same height.
                // Row 1 must be read before it is set to 0 on the next line.
                this.tblMain2.Height = this.tblMain2.Height - (int)this.tblMain2.RowStyles[1].Height * 2;
                this.tblMain2.RowStyles[1].Height = 0;
                this.tblMain2.RowStyles[4].Height = 0;

                // Disabling the collapsed controls stops them taking input. Load still fills them,
                // and Set still writes Logo and MicVolume from whatever Load restored.
                this.pnlCell11.Enabled = false;
                this.pnlMicVolume.Enabled = false;

                // With the display size row hidden, Set writes back the restored UseDisplaySize.
                // Its change test then finds no difference, so the monitor size is left alone.
                this.tableLayoutPanel2.Visible = false;
                this.tableLayoutPanel2.Enabled = false;

                // The controls below the table are moved up to sit just under the shrunk table.
                // They are 1 and 2 pixels apart so they do not overlap.
                this.tableLayoutPanel1.Top = this.tblMain2.Height + this.tblMain2.Top + 1;
                // Both tops are computed from the already shrunk table height.
                this.pnlPcCheck.Top = this.tblMain2.Height + this.tblMain2.Top + 2;

                // フォーム全体の高さを設定
                this.Height = this.tblMain2.Height + this.tblMain2.Top + this.tableLayoutPanel1.Height + 70;
                // Hierarchy, hierarchy setting and panel bar / continuous play are hidden on
                // RTK300, but their saved values are still restored on load and written on Set.
                this.tpnlHierarchy.Visible = false;
                // The hierarchy button panel is hidden together with its row so the button cannot
                // be reached.
                this.pnlHierarchySetting.Visible = false;
                this.tpnlPlayContinue.Visible = false;
            }

            // Runs after the lineup check. For Mini editions the form height is recomputed without
            // tableLayoutPanel1, replacing any height set above.
            switch (Lorvolin.Bus.Asx.FW.Common.ConstantManager.Edition)
            {
                // Mini and MiniCore share this branch.
                case Lorvolin.Bus.Asx.FW.Common.ConstantManager.EditionType.Mini:
                case Lorvolin.Bus.Asx.FW.Common.ConstantManager.EditionType.MiniCore:
                    // Hides the decode mode row, the display size row and the PC check. Set still
                    // writes DecodeMode and DiagnosisResult from the values Load restored.
                    this.tableLayoutPanel1.Visible = false;
                    this.tableLayoutPanel2.Visible = false;
                    this.pnlPcCheck.Visible = false;

                    this.tableLayoutPanel1.Enabled = false;
                    this.tableLayoutPanel2.Enabled = false;
                    this.pnlPcCheck.Enabled = false;

                    // フォーム全体の高さを設定
                    this.Height = this.tblMain2.Height + this.tblMain2.Top + 70;
                    // Other editions keep the height from the designer or from the RTK300 branch.
                    break;
            }
            // With HSMode 1 the hierarchy choice cannot be changed. Load still restores its
            // checked state and Set still writes it.
            if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("HSMode") == 1)
            {
                // Disabling the panel disables both hierarchy radios inside it, so the restored
                // mode cannot be switched.
                this.pnlHierarchy.Enabled = false;
                this.pnlHierarchySetting.Enabled = false;
            }
            // タブ名称を設定
            TabName = _resourceManager.GetString("SYS_CTL_MIDDLE_TITLE_SYSTEMMAIN2");
            
        }

        /// <summary>
        /// 設定ボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The cursor shown before the wait cursor, restored on every exit from this method.
            System.Windows.Forms.Cursor nowCur = System.Windows.Forms.Cursor.Current;
            // Shown while the registry is being written.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Users without administrator rights only get a message. Nothing is written, and the
            // cursor is put back before the early return.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // The last argument is passed as MessageBoxOptions with no flags set.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                         _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk,
                         MessageBoxDefaultButton.Button1,
                         0);
                System.Windows.Forms.Cursor.Current = nowCur;
                return;
            }
            

            // Warns only on a change from the old to the new drawing mode, judged against the mode
            // last loaded or saved, not the current radio state.
            if (this.RadioButtonCheck(rdoDrawNew) == 1 && oldDrawMode)
            {
                // The warning only informs. It offers OK alone, and the save goes on afterwards.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_D2D"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    0);
            }

            // Each radio pair is stored as 1 for the first named option and 0 for the other.
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("Halftone", this.RadioButtonCheck(rdoHalftoneOn));

            // Each setting looks the key up again by name before setting its value. Save is called
            // once at the end.
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("Logo", this.RadioButtonCheck(rdoLogoOn));

            // 1 when the on radio is checked, otherwise 0.
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("Fullrange", this.RadioButtonCheck(rdoFullrangeOn));

            // 1 means the new drawing mode, matching how Load reads Drawmode.
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("Drawmode", this.RadioButtonCheck(rdoDrawNew));

            // Stores the combo index, which Load assigns straight back to SelectedIndex.
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("MicVolume", cmbMicVolume.SelectedIndex);

            // Written from the radio even while both decode radios are locked. After a failed
            // check the normal radio is checked, so 0 is stored.
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("DecodeMode", this.RadioButtonCheck(rdo4KDecode));

            // The diagnosis result is stored so that load can decide whether the 4K choice is
            // offered.
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("DiagnosisResult", _diagnosisResult);

            // The previous display size must be read before UseDisplaySize is overwritten further
            // down. Otherwise the change test would always see equal values.
            int useDisplaySize = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("UseDisplaySize");

            // Example: stored 0 with the twice radio now checked gives 1 != 0, so the monitor
            // values are reset. Stored 1 with twice checked gives no reset.
            if(this.RadioButtonCheck(rdoDispSizeTwice) != useDisplaySize)
            {
                // When the display size choice changes, the operation monitor position is reset to
                // 0,0 and its size is reset. 0 (normal) gives 1280x800 and 1 (twice) gives
                // 2560x1600, which is each side doubled.
                FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorDisplayX", 0);
                // Resets the position as well as the size, because a size change moves the
                // window's bounds.
                FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorDisplayY", 0);

                // RadioButtonCheck only returns 0 or 1, so one of the two cases always applies.
                switch(this.RadioButtonCheck(rdoDispSizeTwice))
                {
                    case 0:
                        // Normal size, the size used when the twice radio is off.
                        FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorSizeWidth", 1280);
                        FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorSizeHeight", 800);
                        break;
                    case 1:
                        // Twice size, each side of 1280x800 doubled.
                        FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorSizeWidth", 2560);
                        FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorSizeHeight", 1600);
                        break;
                }

                // The main monitor key is saved only when the size changed. The settings key is
                // saved separately at the end.
                FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_MainMonitor").Save();
            }

            // Written after the comparison above, so the next Set compares against this value.
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("UseDisplaySize", this.RadioButtonCheck(rdoDispSizeTwice));

            // Written even on RTK300, where the panel bar row is hidden. The value then comes from
            // what Load restored.
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("PanelBar", this.RadioButtonCheck(rbtnPanelBarON));

            // 階層構造モードを設定する
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("HierarchyMode", this.RadioButtonCheck(rbtnHierarchyTree));

            // 連続再生モードを設定する
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("PlayContinue", this.RadioButtonCheck(rbtnPlayContinueON));

            // One save after all settings values are set, so the values are written together.
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").Save();

            // Becomes the new baseline for the drawing mode warning on the next Set.
            this.oldDrawMode = this.RadioButtonCheck(rdoDrawNew) == 1 ? false : true;
            // Restores the cursor saved at entry after a full save.
            System.Windows.Forms.Cursor.Current = nowCur;
        }

        /// <summary>
        /// Form_Loadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemSystemBase_Load(object sender, EventArgs e)
        {
            // Same save, show wait cursor and restore pattern as btnSet_Click.
            System.Windows.Forms.Cursor nowCur = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // 静止画像ハーフトーン設定の復元
            GetResources();

            // Any value other than 0 counts as on, for this and the other on/off settings below.
            int haftone = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("Halftone");
            // Example: a stored 2 is not 0, so the on radio is checked, and the next Set writes 1.
            if (haftone == 0)
            {
                this.rdoHalftoneOn.Checked = false;
                this.rdoHalftoneOff.Checked = true;
            }
            else
            {
                this.rdoHalftoneOn.Checked = true;
                this.rdoHalftoneOff.Checked = false;
            }

            // 静止画像ロゴ表示設定の復元
            int logo = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("Logo");
            // The on/off values below are restored the same way: 0 checks off and any other value
            // checks on.
            if (logo == 0)
            {
                this.rdoLogoOn.Checked = false;
                this.rdoLogoOff.Checked = true;
            }
            else
            {
                this.rdoLogoOn.Checked = true;
                this.rdoLogoOff.Checked = false;
            }

            // ワイド/フルレンジ設定の復元
            int fullrange = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("Fullrange");
            if (fullrange == 0)
            {
                this.rdoFullrangeOn.Checked = false;
                this.rdoFullrangeOff.Checked = true;
            }
            else
            {
                this.rdoFullrangeOn.Checked = true;
                this.rdoFullrangeOff.Checked = false;
            }

            // 描画動作モード設定の復元
            int drawmode = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("Drawmode");
            // Only the major and minor version numbers are checked below.
            System.OperatingSystem idata = System.Environment.OSVersion;
            // A major OS version below 6, or 6 with a minor version equal to the configured
            // NoDirect2DforWIN7 value, forces the old drawing mode. The change is written to the
            // registry at once during load and the choice is locked.
            if (idata.Version.Major < 6 || (idata.Version.Major == 6 && idata.Version.Minor == FW.Common.ConstantManager.Instance.GetAsInt("NoDirect2DforWIN7")))
            {
                // Only a stored 1 is rewritten. The value is saved right away, so the registry
                // matches the locked radios even if Set is never pressed.
                if (drawmode == 1)
                {
                    drawmode = 0;
                    FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("Drawmode", drawmode);
                    FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").Save();
                }
                // Locking both radios keeps the old mode checked, so every later Set writes
                // Drawmode 0.
                this.rdoDrawNew.Enabled = false;
                this.rdoDrawOld.Enabled = false;
            }
            // Also sets the baseline used by the warning in btnSet_Click.
            if (drawmode == 0)
            {
                this.rdoDrawNew.Checked = false;
                this.rdoDrawOld.Checked = true;
                // Set warns only when the new radio is checked while this is true.
                this.oldDrawMode = true;
            }
            else
            {
                this.rdoDrawNew.Checked = true;
                this.rdoDrawOld.Checked = false;
                // With the new mode already active, Set gives no warning.
                this.oldDrawMode = false;
            }

            // Items are cleared and re-added on every load, so the index order 0 off, 1 weak, 2
            // strong matches the MicVolume value saved from SelectedIndex.
            cmbMicVolume.Items.Clear();
            // The text comes from the string resources, so the order of these three calls fixes
            // the meaning of each stored index.
            cmbMicVolume.Items.Add(_resourceManager.GetString("SYS_CTL_BASIC2_MIC_VOLUME_SETTING_OFF"));
            cmbMicVolume.Items.Add(_resourceManager.GetString("SYS_CTL_BASIC2_MIC_VOLUME_SETTING_WEAKNESS"));
            cmbMicVolume.Items.Add(_resourceManager.GetString("SYS_CTL_BASIC2_MIC_VOLUME_SETTING_STRENGTH"));

            int micVol = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("MicVolume");

            // Must follow the item list being filled. The saved value is used directly as the
            // index, so it has to be 0 to 2.
            cmbMicVolume.SelectedIndex = micVol;

            // Read before the diagnosis result because both decide which decode radio is checked
            // below.
            int decodeMode = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("DecodeMode");

            // Kept in a field so that Set can store it again unchanged, unless the PC check
            // replaces it in this session.
            this._diagnosisResult = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("DiagnosisResult");

            // 4K decoding is shown as chosen only when both DecodeMode and DiagnosisResult are 1.
            // Otherwise normal decoding is shown.
            if (decodeMode == 1)
            {
                // Example: DecodeMode 1 with DiagnosisResult 0 shows normal decoding. The next Set
                // then stores DecodeMode 0.
                if (this._diagnosisResult == 1)
                {
                    this.rdo4KDecode.Checked = true;
                    this.rdoNormalDecode.Checked = false;
                }
                else 
                {
                    this.rdo4KDecode.Checked = false;
                    this.rdoNormalDecode.Checked = true;
                }
            }
            else
            {
                this.rdo4KDecode.Checked = false;
                this.rdoNormalDecode.Checked = true;
            }

            // The decode choice can only be changed after a passed PC check, whether it was saved
            // earlier or run in this session.
            if (this._diagnosisResult == 1)
            {
                // Unlocked only after a passed check. btnPcCheck_Click applies the same rule when
                // run later.
                this.rdo4KDecode.Enabled = true;
                this.rdoNormalDecode.Enabled = true;
            }
            else
            {
                this.rdo4KDecode.Enabled = false;
                this.rdoNormalDecode.Enabled = false;
            }

            // A nonzero value checks the twice radio. btnSet_Click compares the radio against this
            // stored value to decide on the monitor reset.
            int useDisplaySize = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("UseDisplaySize");

            if (useDisplaySize == 0)
            {
                this.rdoDispSizeTwice.Checked = false;
                this.rdoDispSizeNormal.Checked = true;
            }
            else
            {
                this.rdoDispSizeTwice.Checked = true;
                this.rdoDispSizeNormal.Checked = false;
            }

            // パネル・バーの復元
            int panelBar = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("PanelBar");
            // Restored even where the row is hidden, so Set writes back the stored state.
            if (panelBar == 0)
            {
                this.rbtnPanelBarON.Checked = false;
                this.rbtnPanelBarOFF.Checked = true;
            }
            else
            {
                this.rbtnPanelBarON.Checked = true;
                this.rbtnPanelBarOFF.Checked = false;
            }

            // 階層構造モード設定の復元
            int hierarchyMode = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("HierarchyMode");
            // Mirrors rbtnHierarchyTree_CheckedChanged, so the setting button is usable only with
            // the hierarchy tree chosen.
            if (hierarchyMode == 0)
            {
                // Changing Checked raises rbtnHierarchyTree_CheckedChanged, which sets the same
                // button state. The explicit assignment also covers the case where Checked does
                // not change and no event is raised.
                this.rbtnEquipmentTree.Checked = true;
                this.rbtnHierarchyTree.Checked = false;
                
                this.btnHerarchy.Enabled = false;
            }
            else
            {
                this.rbtnEquipmentTree.Checked = false;
                this.rbtnHierarchyTree.Checked = true;
                
                this.btnHerarchy.Enabled = true;
            }
            
            // 連続再生モード設定の復元
            int playContinue = FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("PlayContinue");
            // Restored the same way as the other on/off pairs. Set writes it back even where the
            // row is hidden.
            if (playContinue == 0)
            {
                this.rbtnPlayContinueON.Checked = false;
                this.rbtnPlayContinueOFF.Checked = true;
            }
            else
            {
                this.rbtnPlayContinueON.Checked = true;
                this.rbtnPlayContinueOFF.Checked = false;
            }
            // Restores the cursor saved at entry once every control has been filled.
            System.Windows.Forms.Cursor.Current = nowCur;
        }

        /// <summary>
        /// Maps a radio button to the 1/0 value stored in the registry: 1 when checked, otherwise
        /// 0.
        /// </summary>
        private int RadioButtonCheck(RadioButton radioButton)
        {
            int retVal = 0;

            if (radioButton.Checked == true)
            {
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>静止画像リソース情報取得</summary>
        private void GetResources()
        {
        }

        /// <summary>
        /// Runs four environment checks against configured limits and shows one result message. It
        /// updates _diagnosisResult and the decode radios to match. Nothing is written to the
        /// registry here.
        /// </summary>
        private void btnPcCheck_Click(object sender, EventArgs e)
        {
            // nRet becomes 1 as soon as any check fails. All checks still run, so every failure
            // reason is listed.
            int nRet = 0;
            // Starts as null. String concatenation treats null as empty, so each reason, including
            // the first, is added on a new line after the main message.
            string strText = null;

            // Compares the OS version against the configured QSVEnableVersion. A result of 0 or
            // less counts as a failure.
            if (FW.Common.ConstantManager.Instance.CheckOSVersion(FW.Common.ConstantManager.Instance.GetAsString("QSVEnableVersion")) <= 0)
            {
                nRet = 1;
                strText = strText + "\n" + _resourceManager.GetString("COM_MSG_TEXT_OSVERSION_ERROR");
            }

            // A 32-bit OS fails this check whatever the other results are.
            if (!System.Environment.Is64BitOperatingSystem)
            {
                nRet = 1;
                strText = strText + "\n" + _resourceManager.GetString("COM_MSG_TEXT_OSTYPE_ERROR");
            }

            // Compares visible physical memory against the configured EnhancedModeEnableMemory. A
            // result of 0 or less counts as a failure.
            if (FW.Common.ConstantManager.Instance.CheckTotalVisibleMemorySize(FW.Common.ConstantManager.Instance.GetAsString("EnhancedModeEnableMemory")) <= 0)
            {
                nRet = 1;
                strText = strText + "\n" + _resourceManager.GetString("COM_MSG_TEXT_PHYSICAL_MEMORY_ERROR");
            }

            // Availability of QSV decoding is reported by DecodeSizeCalculation as a bool. False
            // counts as a failure.
            if (!DecodeSizeCalculation.CheckUseActiveXApiEnableQsv())
            {
                nRet = 1;
                strText = strText + "\n" + _resourceManager.GetString("COM_MSG_TEXT_PHYSICAL_QSV_AVAILABLE_ERROR");
            }

            // Zero only when all four checks passed.
            if (nRet == 0)
            {
                // Unlike the messages in btnSet_Click, no MessageBoxOptions argument is passed
                // here.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_4K_AVAILABLE"),
                         _resourceManager.GetString("COM_MSG_TITLE_DIAGNOSIS_RESULT"),
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk,
                         MessageBoxDefaultButton.Button1);
                // The result is held in memory only. It reaches the registry when Set is pressed.
                this._diagnosisResult = 1;

                // A passed check selects 4K decoding and unlocks both choices.
                this.rdo4KDecode.Checked = true;
                this.rdoNormalDecode.Checked = false;
                this.rdo4KDecode.Enabled = true;
                this.rdoNormalDecode.Enabled = true;
            }
            else
            {
                // Example: with the 64-bit and memory checks failing, the text is the main message
                // followed by "\n", the OS type reason, "\n", and the memory reason.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_4K_NOT_AVAILABLE") + strText,
                         _resourceManager.GetString("COM_MSG_TITLE_DIAGNOSIS_RESULT"),
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk,
                         MessageBoxDefaultButton.Button1);
                // Replaces any earlier 1, including one loaded from the registry. The next Set
                // then stores 0.
                this._diagnosisResult = 0;

                // A failed check forces normal decoding and locks both choices.
                this.rdo4KDecode.Checked = false;
                this.rdoNormalDecode.Checked = true;
                this.rdo4KDecode.Enabled = false;
                this.rdoNormalDecode.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the hierarchy setting button enabled only while the hierarchy tree is chosen.
        /// </summary>
        private void rbtnHierarchyTree_CheckedChanged(object sender, EventArgs e)
        {
            // Raised only by rbtnHierarchyTree. It also fires when the tree radio is cleared
            // because rbtnEquipmentTree in the same panel was checked.
            if(this.rbtnHierarchyTree.Checked)
            {
                this.btnHerarchy.Enabled = true;
            }
            else
            {
                this.btnHerarchy.Enabled = false;
            }
        }

        /// <summary>
        /// A new dialog instance is created on each click, so it starts fresh every time.
        /// </summary>
        private void btnHerarchy_Click(object sender, EventArgs e)
        {
            // Opened modally. This tab waits until the dialog is closed.
            MiddleItemSystemHierarchyRegistForm form = new MiddleItemSystemHierarchyRegistForm();
            form.ShowDialog();
        }

        #region - Windows フォーム デザイナで生成されたコード -
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Lets the base class release the child controls and its own resources.
            base.Dispose(disposing);
        }


        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemSystemMain2));
            this.tblMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDraw = new System.Windows.Forms.Panel();
            this.rdoDrawNew = new System.Windows.Forms.RadioButton();
            this.rdoDrawOld = new System.Windows.Forms.RadioButton();
            this.lblDraw = new System.Windows.Forms.Label();
            this.pnlFullRange = new System.Windows.Forms.Panel();
            this.rdoFullrangeOff = new System.Windows.Forms.RadioButton();
            this.rdoFullrangeOn = new System.Windows.Forms.RadioButton();
            this.lblFullrange = new System.Windows.Forms.Label();
            this.lblHalftone = new System.Windows.Forms.Label();
            this.pnlCell11 = new System.Windows.Forms.Panel();
            this.rdoLogoOff = new System.Windows.Forms.RadioButton();
            this.rdoLogoOn = new System.Windows.Forms.RadioButton();
            this.pnlCell10 = new System.Windows.Forms.Panel();
            this.rdoHalftoneOff = new System.Windows.Forms.RadioButton();
            this.rdoHalftoneOn = new System.Windows.Forms.RadioButton();
            this.lblLogo = new System.Windows.Forms.Label();
            this.pnlMicVolume = new System.Windows.Forms.Panel();
            this.cmbMicVolume = new System.Windows.Forms.ComboBox();
            this.lAblMicVolume = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.pnlPcCheck = new System.Windows.Forms.Panel();
            this.btnPcCheck = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUseDisplaySize = new System.Windows.Forms.Label();
            this.pnlUseDisplaySize = new System.Windows.Forms.Panel();
            this.rdoDispSizeTwice = new System.Windows.Forms.RadioButton();
            this.rdoDispSizeNormal = new System.Windows.Forms.RadioButton();
            this.pnlPanelBar = new System.Windows.Forms.Panel();
            this.rbtnPanelBarOFF = new System.Windows.Forms.RadioButton();
            this.rbtnPanelBarON = new System.Windows.Forms.RadioButton();
            this.lblPanelBar = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPCDiagnosis = new System.Windows.Forms.Label();
            this.pnlPCDiagnosis = new System.Windows.Forms.Panel();
            this.rdo4KDecode = new System.Windows.Forms.RadioButton();
            this.rdoNormalDecode = new System.Windows.Forms.RadioButton();
            this.btnHerarchy = new System.Windows.Forms.Button();
            this.tpnlHierarchy = new System.Windows.Forms.TableLayoutPanel();
            this.lblHierarchy = new System.Windows.Forms.Label();
            this.pnlHierarchy = new System.Windows.Forms.Panel();
            this.rbtnHierarchyTree = new System.Windows.Forms.RadioButton();
            this.rbtnEquipmentTree = new System.Windows.Forms.RadioButton();
            this.pnlHierarchySetting = new System.Windows.Forms.Panel();
            this.tpnlPlayContinue = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPlayContinue = new System.Windows.Forms.Panel();
            this.rbtnPlayContinueOFF = new System.Windows.Forms.RadioButton();
            this.rbtnPlayContinueON = new System.Windows.Forms.RadioButton();
            this.lblPlayContinue = new System.Windows.Forms.Label();
            this.tblMain2.SuspendLayout();
            this.pnlDraw.SuspendLayout();
            this.pnlFullRange.SuspendLayout();
            this.pnlCell11.SuspendLayout();
            this.pnlCell10.SuspendLayout();
            this.pnlMicVolume.SuspendLayout();
            this.pnlPcCheck.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlUseDisplaySize.SuspendLayout();
            this.pnlPanelBar.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlPCDiagnosis.SuspendLayout();
            this.tpnlHierarchy.SuspendLayout();
            this.pnlHierarchy.SuspendLayout();
            this.pnlHierarchySetting.SuspendLayout();
            this.tpnlPlayContinue.SuspendLayout();
            this.pnlPlayContinue.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain2
            // 
            resources.ApplyResources(this.tblMain2, "tblMain2");
            this.tblMain2.Controls.Add(this.pnlDraw, 1, 3);
            this.tblMain2.Controls.Add(this.lblDraw, 0, 3);
            this.tblMain2.Controls.Add(this.pnlFullRange, 1, 2);
            this.tblMain2.Controls.Add(this.lblFullrange, 0, 2);
            this.tblMain2.Controls.Add(this.lblHalftone, 0, 0);
            this.tblMain2.Controls.Add(this.pnlCell11, 1, 1);
            this.tblMain2.Controls.Add(this.pnlCell10, 1, 0);
            this.tblMain2.Controls.Add(this.lblLogo, 0, 1);
            this.tblMain2.Controls.Add(this.pnlMicVolume, 1, 4);
            this.tblMain2.Controls.Add(this.lAblMicVolume, 0, 4);
            this.tblMain2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblMain2.Name = "tblMain2";
            // 
            // pnlDraw
            // 
            resources.ApplyResources(this.pnlDraw, "pnlDraw");
            this.pnlDraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlDraw.Controls.Add(this.rdoDrawNew);
            this.pnlDraw.Controls.Add(this.rdoDrawOld);
            this.pnlDraw.Name = "pnlDraw";
            // 
            // rdoDrawNew
            // 
            resources.ApplyResources(this.rdoDrawNew, "rdoDrawNew");
            this.rdoDrawNew.Name = "rdoDrawNew";
            this.rdoDrawNew.TabStop = true;
            this.rdoDrawNew.UseVisualStyleBackColor = true;
            // 
            // rdoDrawOld
            // 
            resources.ApplyResources(this.rdoDrawOld, "rdoDrawOld");
            this.rdoDrawOld.Name = "rdoDrawOld";
            this.rdoDrawOld.TabStop = true;
            this.rdoDrawOld.UseVisualStyleBackColor = true;
            // 
            // lblDraw
            // 
            resources.ApplyResources(this.lblDraw, "lblDraw");
            this.lblDraw.AutoEllipsis = true;
            this.lblDraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblDraw.ForeColor = System.Drawing.Color.White;
            this.lblDraw.Name = "lblDraw";
            // 
            // pnlFullRange
            // 
            resources.ApplyResources(this.pnlFullRange, "pnlFullRange");
            this.pnlFullRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFullRange.Controls.Add(this.rdoFullrangeOff);
            this.pnlFullRange.Controls.Add(this.rdoFullrangeOn);
            this.pnlFullRange.Name = "pnlFullRange";
            // 
            // rdoFullrangeOff
            // 
            resources.ApplyResources(this.rdoFullrangeOff, "rdoFullrangeOff");
            this.rdoFullrangeOff.Name = "rdoFullrangeOff";
            this.rdoFullrangeOff.TabStop = true;
            this.rdoFullrangeOff.UseVisualStyleBackColor = true;
            // 
            // rdoFullrangeOn
            // 
            resources.ApplyResources(this.rdoFullrangeOn, "rdoFullrangeOn");
            this.rdoFullrangeOn.Name = "rdoFullrangeOn";
            this.rdoFullrangeOn.TabStop = true;
            this.rdoFullrangeOn.UseVisualStyleBackColor = true;
            // 
            // lblFullrange
            // 
            resources.ApplyResources(this.lblFullrange, "lblFullrange");
            this.lblFullrange.AutoEllipsis = true;
            this.lblFullrange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblFullrange.ForeColor = System.Drawing.Color.White;
            this.lblFullrange.Name = "lblFullrange";
            // 
            // lblHalftone
            // 
            resources.ApplyResources(this.lblHalftone, "lblHalftone");
            this.lblHalftone.AutoEllipsis = true;
            this.lblHalftone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblHalftone.ForeColor = System.Drawing.Color.White;
            this.lblHalftone.Name = "lblHalftone";
            // 
            // pnlCell11
            // 
            resources.ApplyResources(this.pnlCell11, "pnlCell11");
            this.pnlCell11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCell11.Controls.Add(this.rdoLogoOff);
            this.pnlCell11.Controls.Add(this.rdoLogoOn);
            this.pnlCell11.Name = "pnlCell11";
            // 
            // rdoLogoOff
            // 
            resources.ApplyResources(this.rdoLogoOff, "rdoLogoOff");
            this.rdoLogoOff.Name = "rdoLogoOff";
            this.rdoLogoOff.TabStop = true;
            this.rdoLogoOff.UseVisualStyleBackColor = true;
            // 
            // rdoLogoOn
            // 
            resources.ApplyResources(this.rdoLogoOn, "rdoLogoOn");
            this.rdoLogoOn.Name = "rdoLogoOn";
            this.rdoLogoOn.TabStop = true;
            this.rdoLogoOn.UseVisualStyleBackColor = true;
            // 
            // pnlCell10
            // 
            resources.ApplyResources(this.pnlCell10, "pnlCell10");
            this.pnlCell10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCell10.Controls.Add(this.rdoHalftoneOff);
            this.pnlCell10.Controls.Add(this.rdoHalftoneOn);
            this.pnlCell10.Name = "pnlCell10";
            // 
            // rdoHalftoneOff
            // 
            resources.ApplyResources(this.rdoHalftoneOff, "rdoHalftoneOff");
            this.rdoHalftoneOff.Name = "rdoHalftoneOff";
            this.rdoHalftoneOff.TabStop = true;
            this.rdoHalftoneOff.UseVisualStyleBackColor = true;
            // 
            // rdoHalftoneOn
            // 
            resources.ApplyResources(this.rdoHalftoneOn, "rdoHalftoneOn");
            this.rdoHalftoneOn.Name = "rdoHalftoneOn";
            this.rdoHalftoneOn.TabStop = true;
            this.rdoHalftoneOn.UseVisualStyleBackColor = true;
            // 
            // lblLogo
            // 
            resources.ApplyResources(this.lblLogo, "lblLogo");
            this.lblLogo.AutoEllipsis = true;
            this.lblLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLogo.ForeColor = System.Drawing.Color.White;
            this.lblLogo.Name = "lblLogo";
            // 
            // pnlMicVolume
            // 
            resources.ApplyResources(this.pnlMicVolume, "pnlMicVolume");
            this.pnlMicVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlMicVolume.Controls.Add(this.cmbMicVolume);
            this.pnlMicVolume.Name = "pnlMicVolume";
            // 
            // cmbMicVolume
            // 
            resources.ApplyResources(this.cmbMicVolume, "cmbMicVolume");
            this.cmbMicVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMicVolume.FormattingEnabled = true;
            this.cmbMicVolume.Name = "cmbMicVolume";
            // 
            // lAblMicVolume
            // 
            resources.ApplyResources(this.lAblMicVolume, "lAblMicVolume");
            this.lAblMicVolume.AutoEllipsis = true;
            this.lAblMicVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lAblMicVolume.ForeColor = System.Drawing.Color.White;
            this.lAblMicVolume.Name = "lAblMicVolume";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.FlatAppearance.BorderSize = 2;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // pnlPcCheck
            // 
            resources.ApplyResources(this.pnlPcCheck, "pnlPcCheck");
            this.pnlPcCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlPcCheck.Controls.Add(this.btnPcCheck);
            this.pnlPcCheck.Name = "pnlPcCheck";
            // 
            // btnPcCheck
            // 
            resources.ApplyResources(this.btnPcCheck, "btnPcCheck");
            this.btnPcCheck.BackColor = System.Drawing.SystemColors.Control;
            this.btnPcCheck.FlatAppearance.BorderSize = 2;
            this.btnPcCheck.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPcCheck.Name = "btnPcCheck";
            this.btnPcCheck.UseVisualStyleBackColor = false;
            this.btnPcCheck.Click += new System.EventHandler(this.btnPcCheck_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblUseDisplaySize, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlUseDisplaySize, 1, 0);
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblUseDisplaySize
            // 
            resources.ApplyResources(this.lblUseDisplaySize, "lblUseDisplaySize");
            this.lblUseDisplaySize.AutoEllipsis = true;
            this.lblUseDisplaySize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblUseDisplaySize.ForeColor = System.Drawing.Color.White;
            this.lblUseDisplaySize.Name = "lblUseDisplaySize";
            // 
            // pnlUseDisplaySize
            // 
            resources.ApplyResources(this.pnlUseDisplaySize, "pnlUseDisplaySize");
            this.pnlUseDisplaySize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlUseDisplaySize.Controls.Add(this.rdoDispSizeTwice);
            this.pnlUseDisplaySize.Controls.Add(this.rdoDispSizeNormal);
            this.pnlUseDisplaySize.Name = "pnlUseDisplaySize";
            // 
            // rdoDispSizeTwice
            // 
            resources.ApplyResources(this.rdoDispSizeTwice, "rdoDispSizeTwice");
            this.rdoDispSizeTwice.Name = "rdoDispSizeTwice";
            this.rdoDispSizeTwice.TabStop = true;
            this.rdoDispSizeTwice.UseVisualStyleBackColor = true;
            // 
            // rdoDispSizeNormal
            // 
            resources.ApplyResources(this.rdoDispSizeNormal, "rdoDispSizeNormal");
            this.rdoDispSizeNormal.Name = "rdoDispSizeNormal";
            this.rdoDispSizeNormal.TabStop = true;
            this.rdoDispSizeNormal.UseVisualStyleBackColor = true;
            // 
            // pnlPanelBar
            // 
            resources.ApplyResources(this.pnlPanelBar, "pnlPanelBar");
            this.pnlPanelBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlPanelBar.Controls.Add(this.rbtnPanelBarOFF);
            this.pnlPanelBar.Controls.Add(this.rbtnPanelBarON);
            this.pnlPanelBar.Name = "pnlPanelBar";
            // 
            // rbtnPanelBarOFF
            // 
            resources.ApplyResources(this.rbtnPanelBarOFF, "rbtnPanelBarOFF");
            this.rbtnPanelBarOFF.Name = "rbtnPanelBarOFF";
            this.rbtnPanelBarOFF.TabStop = true;
            this.rbtnPanelBarOFF.UseVisualStyleBackColor = true;
            // 
            // rbtnPanelBarON
            // 
            resources.ApplyResources(this.rbtnPanelBarON, "rbtnPanelBarON");
            this.rbtnPanelBarON.Name = "rbtnPanelBarON";
            this.rbtnPanelBarON.TabStop = true;
            this.rbtnPanelBarON.UseVisualStyleBackColor = true;
            // 
            // lblPanelBar
            // 
            resources.ApplyResources(this.lblPanelBar, "lblPanelBar");
            this.lblPanelBar.AutoEllipsis = true;
            this.lblPanelBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblPanelBar.ForeColor = System.Drawing.Color.White;
            this.lblPanelBar.Name = "lblPanelBar";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblPCDiagnosis, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlPCDiagnosis, 1, 0);
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblPCDiagnosis
            // 
            resources.ApplyResources(this.lblPCDiagnosis, "lblPCDiagnosis");
            this.lblPCDiagnosis.AutoEllipsis = true;
            this.lblPCDiagnosis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblPCDiagnosis.ForeColor = System.Drawing.Color.White;
            this.lblPCDiagnosis.Name = "lblPCDiagnosis";
            // 
            // pnlPCDiagnosis
            // 
            resources.ApplyResources(this.pnlPCDiagnosis, "pnlPCDiagnosis");
            this.pnlPCDiagnosis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlPCDiagnosis.Controls.Add(this.rdo4KDecode);
            this.pnlPCDiagnosis.Controls.Add(this.rdoNormalDecode);
            this.pnlPCDiagnosis.Name = "pnlPCDiagnosis";
            // 
            // rdo4KDecode
            // 
            resources.ApplyResources(this.rdo4KDecode, "rdo4KDecode");
            this.rdo4KDecode.Name = "rdo4KDecode";
            this.rdo4KDecode.TabStop = true;
            this.rdo4KDecode.UseVisualStyleBackColor = true;
            // 
            // rdoNormalDecode
            // 
            resources.ApplyResources(this.rdoNormalDecode, "rdoNormalDecode");
            this.rdoNormalDecode.Name = "rdoNormalDecode";
            this.rdoNormalDecode.TabStop = true;
            this.rdoNormalDecode.UseVisualStyleBackColor = true;
            // 
            // btnHerarchy
            // 
            resources.ApplyResources(this.btnHerarchy, "btnHerarchy");
            this.btnHerarchy.BackColor = System.Drawing.SystemColors.Control;
            this.btnHerarchy.FlatAppearance.BorderSize = 2;
            this.btnHerarchy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHerarchy.Name = "btnHerarchy";
            this.btnHerarchy.UseVisualStyleBackColor = false;
            this.btnHerarchy.Click += new System.EventHandler(this.btnHerarchy_Click);
            // 
            // tpnlHierarchy
            // 
            resources.ApplyResources(this.tpnlHierarchy, "tpnlHierarchy");
            this.tpnlHierarchy.Controls.Add(this.lblHierarchy, 0, 0);
            this.tpnlHierarchy.Controls.Add(this.pnlHierarchy, 1, 0);
            this.tpnlHierarchy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tpnlHierarchy.Name = "tpnlHierarchy";
            // 
            // lblHierarchy
            // 
            resources.ApplyResources(this.lblHierarchy, "lblHierarchy");
            this.lblHierarchy.AutoEllipsis = true;
            this.lblHierarchy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblHierarchy.ForeColor = System.Drawing.Color.White;
            this.lblHierarchy.Name = "lblHierarchy";
            // 
            // pnlHierarchy
            // 
            resources.ApplyResources(this.pnlHierarchy, "pnlHierarchy");
            this.pnlHierarchy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHierarchy.Controls.Add(this.rbtnHierarchyTree);
            this.pnlHierarchy.Controls.Add(this.rbtnEquipmentTree);
            this.pnlHierarchy.Name = "pnlHierarchy";
            // 
            // rbtnHierarchyTree
            // 
            resources.ApplyResources(this.rbtnHierarchyTree, "rbtnHierarchyTree");
            this.rbtnHierarchyTree.Name = "rbtnHierarchyTree";
            this.rbtnHierarchyTree.TabStop = true;
            this.rbtnHierarchyTree.UseVisualStyleBackColor = true;
            this.rbtnHierarchyTree.CheckedChanged += new System.EventHandler(this.rbtnHierarchyTree_CheckedChanged);
            // 
            // rbtnEquipmentTree
            // 
            resources.ApplyResources(this.rbtnEquipmentTree, "rbtnEquipmentTree");
            this.rbtnEquipmentTree.Name = "rbtnEquipmentTree";
            this.rbtnEquipmentTree.TabStop = true;
            this.rbtnEquipmentTree.UseVisualStyleBackColor = true;
            // 
            // pnlHierarchySetting
            // 
            resources.ApplyResources(this.pnlHierarchySetting, "pnlHierarchySetting");
            this.pnlHierarchySetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHierarchySetting.Controls.Add(this.btnHerarchy);
            this.pnlHierarchySetting.Name = "pnlHierarchySetting";
            // 
            // tpnlPlayContinue
            // 
            resources.ApplyResources(this.tpnlPlayContinue, "tpnlPlayContinue");
            this.tpnlPlayContinue.Controls.Add(this.lblPanelBar, 0, 0);
            this.tpnlPlayContinue.Controls.Add(this.pnlPlayContinue, 1, 1);
            this.tpnlPlayContinue.Controls.Add(this.pnlPanelBar, 1, 0);
            this.tpnlPlayContinue.Controls.Add(this.lblPlayContinue, 0, 1);
            this.tpnlPlayContinue.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tpnlPlayContinue.Name = "tpnlPlayContinue";
            // 
            // pnlPlayContinue
            // 
            resources.ApplyResources(this.pnlPlayContinue, "pnlPlayContinue");
            this.pnlPlayContinue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlPlayContinue.Controls.Add(this.rbtnPlayContinueOFF);
            this.pnlPlayContinue.Controls.Add(this.rbtnPlayContinueON);
            this.pnlPlayContinue.Name = "pnlPlayContinue";
            // 
            // rbtnPlayContinueOFF
            // 
            resources.ApplyResources(this.rbtnPlayContinueOFF, "rbtnPlayContinueOFF");
            this.rbtnPlayContinueOFF.Name = "rbtnPlayContinueOFF";
            this.rbtnPlayContinueOFF.TabStop = true;
            this.rbtnPlayContinueOFF.UseVisualStyleBackColor = true;
            // 
            // rbtnPlayContinueON
            // 
            resources.ApplyResources(this.rbtnPlayContinueON, "rbtnPlayContinueON");
            this.rbtnPlayContinueON.Name = "rbtnPlayContinueON";
            this.rbtnPlayContinueON.TabStop = true;
            this.rbtnPlayContinueON.UseVisualStyleBackColor = true;
            // 
            // lblPlayContinue
            // 
            resources.ApplyResources(this.lblPlayContinue, "lblPlayContinue");
            this.lblPlayContinue.AutoEllipsis = true;
            this.lblPlayContinue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblPlayContinue.ForeColor = System.Drawing.Color.White;
            this.lblPlayContinue.Name = "lblPlayContinue";
            // 
            // MiddleItemSystemMain2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.tpnlPlayContinue);
            this.Controls.Add(this.pnlHierarchySetting);
            this.Controls.Add(this.tpnlHierarchy);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.pnlPcCheck);
            this.Controls.Add(this.tblMain2);
            this.Controls.Add(this.btnSet);
            this.Name = "MiddleItemSystemMain2";
            this.Load += new System.EventHandler(this.MiddleItemSystemBase_Load);
            this.tblMain2.ResumeLayout(false);
            this.pnlDraw.ResumeLayout(false);
            this.pnlDraw.PerformLayout();
            this.pnlFullRange.ResumeLayout(false);
            this.pnlFullRange.PerformLayout();
            this.pnlCell11.ResumeLayout(false);
            this.pnlCell11.PerformLayout();
            this.pnlCell10.ResumeLayout(false);
            this.pnlCell10.PerformLayout();
            this.pnlMicVolume.ResumeLayout(false);
            this.pnlPcCheck.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.pnlUseDisplaySize.ResumeLayout(false);
            this.pnlUseDisplaySize.PerformLayout();
            this.pnlPanelBar.ResumeLayout(false);
            this.pnlPanelBar.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlPCDiagnosis.ResumeLayout(false);
            this.pnlPCDiagnosis.PerformLayout();
            this.tpnlHierarchy.ResumeLayout(false);
            this.pnlHierarchy.ResumeLayout(false);
            this.pnlHierarchy.PerformLayout();
            this.pnlHierarchySetting.ResumeLayout(false);
            this.tpnlPlayContinue.ResumeLayout(false);
            this.pnlPlayContinue.ResumeLayout(false);
            this.pnlPlayContinue.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
