/*
 * Main window of the setup tool: a column of category labels on the left picks a set of setting
 * screens, and those screens appear as tabs in tabMain on the right. On load, InitializeLargeItems
 * builds a LargeItem from a list of screen types for each category label. The lists depend on the
 * lineup, the licensed options and configuration values, and the same method hides some labels and
 * moves others up; the System category is then shown. A left-button MouseDown sets
 * _isLabelLeftClick, and the Click that follows runs ShowLargeItem, which recolors the labels,
 * removes the old tab pages and adds one tab per screen instance before resizing tabMain.
 * _activeLargeItem is shared state read by the resizing and tab-change code, so it is set before
 * ShowLargeItem runs. When HSMode or RemoteReset is 1, the constructor also publishes an IPC
 * remoting object whose Check and Stop calls are answered by this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security.Permissions;
using Lorvolin.Bus.Asx.Gui.AsmRemoteObject;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class SetupMainForm : Form
    {

        #region フィールド

        /// <summary>
        /// Reads objects from the assembly's Properties.Resources; the category click handler takes
        /// the cover panel's background image from it under the key "BackGraund".
        /// </summary>
        private System.Resources.ResourceManager _objectResourcesManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Reads strings from the assembly's Strings resources; in the ASR2 lineup it supplies the
        /// controller label's text under the key CON_CTL_TITLE.
        /// </summary>
        private System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// マウスが押されたかどうかを判定するフラグ（false:左クリックされていない  true:判定済み）
        /// </summary>
        private bool _isLabelLeftClick = false;
        /// <summary>
        /// Maps a category label to its LargeItem, which holds that category's screen types and
        /// their live instances. A label becomes a key only where InitializeLargeItems adds it.
        /// ShowLargeItem, ChangeTabMainSize and tabMain_SelectedIndexChanged index this dictionary
        /// directly, so a label must be a key before it is shown or made active.
        /// </summary>
        Dictionary<Label, LargeItem> _largeItemDictionary = new Dictionary<Label, LargeItem>();

        /// <summary>
        /// 現在アクティブの大項目
        /// </summary>
        Label _activeLargeItem = new Label();

        private TimelineServerSetting _timelineServerSetting = new TimelineServerSetting();
        private TimelineServerSettingModel _timelineServerSettingModel = new TimelineServerSettingModel();
        #endregion

        #region プロパティ

        private bool _timelineServerReboot = false;
        public bool TimelineServerReboot
        {
            get { return _timelineServerReboot; }
            set { this._timelineServerReboot = value; }
        }


        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Builds the designer layout, then publishes the remote object only when HSMode or
        /// RemoteReset equals 1; in any other case the skip is only logged.
        /// </summary>
        public SetupMainForm()
        {
            InitializeComponent();

            // ASM重複起動はServer側で判定しているため、Client側での判定は不要
            if ((ConstantManager.Instance.GetAsInt("HSMode") == 1) || (ConstantManager.Instance.GetAsInt("RemoteReset") == 1))
            {
                this.SetAsmRemoteObject();
            }
            else
            {
                APLog.Print("SetupMainForm", APLog.LogLevel.INFO, "SetupMainForm() ★HSモードOFFの為ASMリモートオブジェクトサーバー登録なし");
            }
        }
        
        /// <summary>
        /// 各大項目項目にラベルと画面情報の対応を登録する
        /// </summary>
        private void InitializeLargeItems()
        {
            // 今アクティブの大項目を「システム」にしておく
            _activeLargeItem = lblLargeItemSystem;

            // ｼｽﾃﾑ
            Type[] types;
            // The System category's screen list is chosen first; ASR2 gets a fixed list of four
            // screens, and the remaining lineups go through the option checks below.
            switch (ConstantManager.Lineup)
            {
                case ConstantManager.LineupValue.ASR2:
                    types = new Type[] { typeof(MiddleItemSystemMain), typeof(MiddleItemSystemMain2), typeof(MiddleItemSystemPerformance), typeof(MiddleItemSystemDispText) };
                    break;
                default:
                    // Outside ASR2, Main, Main2, Performance and ADSetting are always present.
                    // MONITORING adds MiddleItemSystemDispText, PCCONTROLLER adds
                    // MiddleItemSystemPcMorDispText, and HSMode 0 adds MiddleItemSystemTimeline
                    // after Performance. Example: with MONITORING and PCCONTROLLER licensed and
                    // HSMode 1, the list is Main, Main2, Performance, ADSetting, DispText,
                    // PcMorDispText.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MONITORING))
                    {
                        if (ConstantManager.Instance.GetAsInt("HSMode") == 0)
                        {
                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCCONTROLLER))
                            {
                                types = new Type[] { typeof(MiddleItemSystemMain), typeof(MiddleItemSystemMain2), typeof(MiddleItemSystemPerformance), typeof(MiddleItemSystemTimeline), typeof(MiddleItemSystemADSetting), typeof(MiddleItemSystemDispText), typeof(MiddleItemSystemPcMorDispText) };
                            }
                            else
                            {
                                types = new Type[] { typeof(MiddleItemSystemMain), typeof(MiddleItemSystemMain2), typeof(MiddleItemSystemPerformance), typeof(MiddleItemSystemTimeline), typeof(MiddleItemSystemADSetting), typeof(MiddleItemSystemDispText) };
                            }
                        }
                        else
                        {
                            //timeline非表示
                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCCONTROLLER))
                            {
                                types = new Type[] { typeof(MiddleItemSystemMain), typeof(MiddleItemSystemMain2), typeof(MiddleItemSystemPerformance), typeof(MiddleItemSystemADSetting), typeof(MiddleItemSystemDispText), typeof(MiddleItemSystemPcMorDispText) };
                            }
                            else
                            {
                                types = new Type[] { typeof(MiddleItemSystemMain), typeof(MiddleItemSystemMain2), typeof(MiddleItemSystemPerformance), typeof(MiddleItemSystemADSetting), typeof(MiddleItemSystemDispText) };
                            }
                        }
                    }
                    else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCCONTROLLER))
                    {
                        if (ConstantManager.Instance.GetAsInt("HSMode") == 0)
                        {
                            types = new Type[] { typeof(MiddleItemSystemMain), typeof(MiddleItemSystemMain2), typeof(MiddleItemSystemPerformance), typeof(MiddleItemSystemTimeline), typeof(MiddleItemSystemADSetting), typeof(MiddleItemSystemPcMorDispText) };
                        }
                        else
                        {
                            //timeline非表示
                            types = new Type[] { typeof(MiddleItemSystemMain), typeof(MiddleItemSystemMain2), typeof(MiddleItemSystemPerformance), typeof(MiddleItemSystemADSetting), typeof(MiddleItemSystemPcMorDispText) };
                        }
                    }
                    else
                    {
                        if (ConstantManager.Instance.GetAsInt("HSMode") == 0)
                        {
                            types = new Type[] { typeof(MiddleItemSystemMain), typeof(MiddleItemSystemMain2), typeof(MiddleItemSystemPerformance), typeof(MiddleItemSystemTimeline), typeof(MiddleItemSystemADSetting) };
                        }
                        else
                        {
                            //timeline非表示
                            types = new Type[] { typeof(MiddleItemSystemMain), typeof(MiddleItemSystemMain2), typeof(MiddleItemSystemPerformance), typeof(MiddleItemSystemADSetting) };
                        }
                    }
                    break;
            }

            // From here on the same types variable is refilled for each category. Each Add must
            // name a label that is not yet a key, because Dictionary.Add throws on a duplicate
            // key.
            _largeItemDictionary.Add(lblLargeItemSystem, new LargeItem(types));
            // 機器管理
            switch (ConstantManager.Lineup)
            {
                case ConstantManager.LineupValue.ASR2:
                    types = new Type[] { typeof(MiddleItemEquipmentMain) };
                    break;
                case ConstantManager.LineupValue.ASR:
                    // The POS screen is added only for the ASR lineup when the POS option is
                    // licensed; every other case gets only the equipment main screen.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POS))
                    {
                        types = new Type[] { typeof(MiddleItemEquipmentMain), typeof(MiddleItemPOSMain) };
                    }
                    else
                    {
                        types = new Type[] { typeof(MiddleItemEquipmentMain) };
                    }
                    break;
                default:
                    types = new Type[] { typeof(MiddleItemEquipmentMain) };
                    break;
            }
            _largeItemDictionary.Add(lblLargeItemEquipmentManagement, new LargeItem(types));
            // ユーザ管理
            switch (ConstantManager.Lineup)
            {
                // ASR2 gets only the administrator screen, while the other lineups get the main,
                // administrator, level and user screens in that order.
                case ConstantManager.LineupValue.ASR2:
                    types = new Type[] { typeof(MiddleItemUserAdmin) };
                    break;
                default:
                    types = new Type[] { 
                        typeof(MiddleItemUserMain), 
                        typeof(MiddleItemUserAdmin), 
                        typeof(MiddleItemUserLevel), 
                        typeof(MiddleItemUserUser)
                    };
                    break;
            }
            _largeItemDictionary.Add(lblLargeItemUserManagement, new LargeItem(types));
            // カメラ
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SEQUENCE))
            {
                types = new Type[] { typeof(MiddleItemCameraGroup), typeof(MiddleItemCameraSequence), typeof(MiddleItemCameraAlarmLinkage) };
            }
            else
            {
                types = new Type[] { typeof(MiddleItemCameraGroup), typeof(MiddleItemCameraSequence)};
            }
            _largeItemDictionary.Add(lblLargeItemCamera, new LargeItem(types));
            // モニタ
            switch (ConstantManager.Lineup)
            {
                case ConstantManager.LineupValue.ASR2:
                    types = new Type[] { typeof(MiddleItemMonitorLive) };
                    _largeItemDictionary.Add(lblLargeItemMonitor, new LargeItem(types));
                    break;
                case ConstantManager.LineupValue.ASR:
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SEQUENCE))
                    {
                        types = new Type[] { typeof(MiddleItemMonitorLive), typeof(MiddleItemMonitorMap) };
                        _largeItemDictionary.Add(lblLargeItemMonitor, new LargeItem(types));
                    }
                    else
                    {
                        lblLargeItemMonitor.Visible = false;
                    }
                    break;
            }

            // 顔照合
            switch (ConstantManager.Lineup)
            {
                // Face matching is hidden for ASR2; for ASR it needs the FACEMATCHING option, and
                // without it the label is hidden rather than added.
                case ConstantManager.LineupValue.ASR2:
                    lblLargeFaceMatching.Visible = false;
                    break;
                case ConstantManager.LineupValue.ASR:
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACEMATCHING))
                    {
                        types = new Type[] {
                            typeof(MiddleItemFaceMatchingMain),
                            typeof(MiddleItemFaceMatchingSetting),
                            typeof(MiddleItemFaceMatchingCategory)
                        };
                        _largeItemDictionary.Add(lblLargeFaceMatching, new LargeItem(types));
                    }
                    else
                    {
                        lblLargeFaceMatching.Visible = false;
                    }
                    break;
            }

            // イベント設定
            switch (ConstantManager.Lineup)
            {
                // Both branches add the event label, so it is always a key; only ASR2 drops the
                // alarm screen and keeps just the error screen.
                case ConstantManager.LineupValue.ASR2:
                    types = new Type[] { typeof(MiddleItemEventError) };
                    _largeItemDictionary.Add(lblLargeItemEvent, new LargeItem(types));
                    break;
                default:
                    types = new Type[] {
                        typeof(MiddleItemEventAlarm),
                        typeof(MiddleItemEventError)
                    };
                    _largeItemDictionary.Add(lblLargeItemEvent, new LargeItem(types));
                    break;
            }

            // 通信設定
            switch (ConstantManager.Lineup)
            {
                // Communication is added for every lineup; only ASR2 omits the alarm communication
                // screen.
                case ConstantManager.LineupValue.ASR2:
                    types = new Type[] { typeof(MiddleItemCommunicationMain) };
                    break;
                default:
                    types = new Type[] { typeof(MiddleItemCommunicationMain), typeof(MiddleItemCommunicationLorvolinAlarm) };
                    break;
            }
            _largeItemDictionary.Add(lblLargeItemCommunication, new LargeItem(types));
            
            // 外部機器連動
            switch (ConstantManager.Lineup)
            {
                case ConstantManager.LineupValue.ASR2:
                    lblExDeviceLinkage.Visible = false;
                    break;
                default:
                    // The category is enabled by ExDevice equal to 1. The mail server screen is
                    // added only when the FACEMATCHING option is licensed and FaceAlarmSendMail
                    // also equals 1.
                    if ( 1 == ConstantManager.Instance.GetAsInt("ExDevice") )
                    {
                        if ( ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACEMATCHING) && 1 == ConstantManager.Instance.GetAsInt("FaceAlarmSendMail") )
                        {
                            types = new Type[] {typeof(MiddleItemExDeviceSettingMain), typeof(MiddleItemExDeviceLinkageAlarmSetting), typeof(MiddleItemExDeviceMailServer) };
                        }
                        else
                        {
                            types = new Type[]{ typeof(MiddleItemExDeviceSettingMain), typeof(MiddleItemExDeviceLinkageAlarmSetting) };
                        }
                        _largeItemDictionary.Add(lblExDeviceLinkage, new LargeItem(types));
                    }
                    else
                    {
                        lblExDeviceLinkage.Visible = false;
                    }
                    break;
            }
            
            // 外部I/F設定
            switch (ConstantManager.Lineup)
            {
                case ConstantManager.LineupValue.ASR2:
                    types = new Type[] { 
                        typeof(MiddleItemOuterInterfaceMain),
                        typeof(MiddleItemControllerCameraNumber),
                        typeof(MiddleItemControllerGroupNumber), 
                        typeof(MiddleItemControllerSequenceNumber)
                    };
                    _largeItemDictionary.Add(lblLargeItemController, new LargeItem(types));
                    // Only ASR2 replaces the controller label's text, and it also puts the outer
                    // interface screen ahead of the three number screens.
                    lblLargeItemController.Text = _resourceManager.GetString("CON_CTL_TITLE");
                    break;
                case ConstantManager.LineupValue.ASR:
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SEQUENCE))
                    {
                        types = new Type[] { 
                            typeof(MiddleItemControllerCameraNumber),
                            typeof(MiddleItemControllerGroupNumber), 
                            typeof(MiddleItemControllerSequenceNumber)
                        };
                        _largeItemDictionary.Add(lblLargeItemController, new LargeItem(types));
                    }
                    else
                    {
                        lblLargeItemController.Visible = false;
                    }
                    break;
            }

            // メンテナンス
            switch (ConstantManager.Lineup)
            {
                // ASR2 gets four maintenance screens; ASR also gets the equipment log screen,
                // placed after the AS log screen.
                case ConstantManager.LineupValue.ASR2:
                    types = new Type[] { typeof(MiddleItemMaintenanceVersion), typeof(MiddleItemMaintenanceASLog), typeof(MiddleItemMaintenanceDelete), typeof(MiddleItemMaintenanceManagement) };
                    _largeItemDictionary.Add(lblLargeItemMaintenance, new LargeItem(types));
                    break;
                case ConstantManager.LineupValue.ASR:
                    types = new Type[]{
                        typeof(MiddleItemMaintenanceVersion),
                        typeof(MiddleItemMaintenanceASLog),
                        typeof(MiddleItemMaintenanceEquipmentLog),
                        typeof(MiddleItemMaintenanceDelete),
                        typeof(MiddleItemMaintenanceManagement)
                    };
                    _largeItemDictionary.Add(lblLargeItemMaintenance, new LargeItem(types));
                    break;
            }
            
            // ﾗｲｾﾝｽ登録
            types = new Type[] { 
                typeof(MiddleItemLicenceRegist)
            };
            // Licence registration is added for every lineup, so this label is always a key.
            _largeItemDictionary.Add(lblLargeItemLicence, new LargeItem(types));
            
            // ASR2対応で項目を一つ減らす。
            switch (ConstantManager.Lineup)
            {
                // The listed labels move up by 58 per condition, or by 116 (2 × 58) where the code
                // says so, and the shifts add up. Example: in ASR without SEQUENCE, without
                // FACEMATCHING and with ExDevice 0, lblLargeItemLicence moves up by 116 + 58 + 58
                // = 232.
                case ConstantManager.LineupValue.ASR:
                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SEQUENCE))
                    {
                        lblLargeFaceMatching.Top -= 58;
                        lblLargeItemEvent.Top -= 58;
                        lblLargeItemCommunication.Top -= 58;
                        lblExDeviceLinkage.Top -= 116;
                        lblLargeItemMaintenance.Top -= 116;
                        lblLargeItemLicence.Top -= 116;
                    }
                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACEMATCHING))
                    {
                        lblLargeItemEvent.Top -= 58;
                        lblLargeItemCommunication.Top -= 58;
                        lblLargeItemController.Top -= 58;
                        lblExDeviceLinkage.Top -= 58;
                        lblLargeItemMaintenance.Top -= 58;
                        lblLargeItemLicence.Top -= 58;
                    }
                    if (ConstantManager.Instance.GetAsInt("ExDevice") == 0)
                    {
                        lblLargeItemMaintenance.Top -= 58;
                        lblLargeItemLicence.Top -= 58;
                    }
                    break;
                // ASR2 applies one fixed set of shifts with no option checks.
                case ConstantManager.LineupValue.ASR2:
                    lblLargeItemEvent.Top -= 58;
                    lblLargeItemCommunication.Top -= 58;
                    lblLargeItemController.Top -= 58;
                    lblExDeviceLinkage.Top -= 58;
                    lblLargeItemMaintenance.Top -= 116;
                    lblLargeItemLicence.Top -= 116;
                    break;
            }
        }


        /// <summary>
        /// Order matters: the labels are recolored first, then DeleteMiddleItemControls empties
        /// tabMain before CreateMiddleItemControls adds the new tabs. Callers make l the active
        /// label beforehand, because the resize during creation reads _activeLargeItem.
        /// </summary>
        private void ShowLargeItem(Label l)
        {
            ChangeLargeItemForeColor(l);                        // 選択した大項目パネルを表示するために前景色を変更する

            DeleteMiddleItemControls(l);
            CreateMiddleItemControls(l);
        }


        /// <summary>
        /// 大項目の前景色を変更する
        /// （例　選択している大項目を 緑 に、選択していない大項目を 白 に）
        /// </summary>
        private void ChangeLargeItemForeColor(Label l)
        {
            // Walks every dictionary key, painting the first key equal to l lime and all others
            // white; visible labels that are not keys keep their current color.
            bool activeFound = false;
            foreach (KeyValuePair<Label, LargeItem> pair in _largeItemDictionary)
            {
                Color c = Color.White;
                if (pair.Key.Equals(l) && !activeFound)
                {
                    c = Color.Lime;
                    activeFound = true; // ﾗｲｾﾝｽ更新された場合、選択してない大項目が複数ありうるので、この判定はないと緑色が複数でることになる
                }
                pair.Key.ForeColor = c;
            }
        }


        /// <summary>
        /// Clears each page's child controls before removing the pages, then has l's LargeItem drop
        /// its screen instances before CreateMiddleItemControls builds them again.
        /// </summary>
        private void DeleteMiddleItemControls(Label l)
        {
            for (int i = 0; i < tabMain.TabPages.Count; i++)
            {
                tabMain.TabPages[i].Controls.Clear();
            }
            this.tabMain.TabPages.Clear();
            _largeItemDictionary[l].DeleteMiddleItemInstances();
        }


        /// <summary>
        /// Creates the instances, then wraps each one in a new TabPage named tabPage0, tabPage1 and
        /// so on, titled with its TabName and with the screen placed at the page's top-left. Tabs
        /// follow the order of MiddleControlInstances, which tabMain_SelectedIndexChanged relies on
        /// when it maps SelectedIndex back to an instance. tabMain is then resized for whichever
        /// tab is selected.
        /// </summary>
        private void CreateMiddleItemControls(Label l)
        {
            _largeItemDictionary[l].CreateMiddleItemInstances();
            int i = 0;
            foreach (MiddleItemBase middleItem in _largeItemDictionary[l].MiddleControlInstances)
            {
                TabPage tabpage = new TabPage();
                tabpage.Name = "tabPage" + i;
                tabpage.Text = middleItem.TabName;
                tabpage.BackColor = Color.FromArgb(54, 84, 120);

                middleItem.Location = new Point(0, 0);
                tabpage.Controls.Add(middleItem);
                tabMain.TabPages.Add(tabpage);
                i++;
            }
            ChangeTabMainSize();
        }


        /// <summary>
        /// タブメイン コントロールのサイズを、中項目タブ内のコントロールの、横幅と高さの最大に合わせる。
        /// </summary>
        private void ChangeTabMainSize()
        {
            Size size;
            // The height is the LargeItem's maximum size for the selected tab's title plus one tab
            // header height per tab row, and the width is kept. Example: a content height of 400,
            // a tab header 24 high and 2 rows give 400 + 48 = 448.
            if (tabMain.SelectedTab.Text == null)
            {
                size = new Size(0, 0);
            }
            else
            {
                size = _largeItemDictionary[_activeLargeItem].GetMaximumSize(tabMain.SelectedTab.Text);
            }

            tabMain.Size = new Size(tabMain.Size.Width, size.Height + tabMain.GetTabRect(0).Height * tabMain.RowCount);
        }

        private void frmSetupMain_Load(object sender, EventArgs e)
        {
            // Shows a wait cursor while the title image and the categories are built; the saved
            // cursor is put back at the end of the method.
            Cursor cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string imageStr = "";
                // The title image is loaded from a file whose name configuration gives for the
                // current edition, passed as the edition's integer value.
                imageStr = ConstantManager.Instance.GetFileNameOfSetupFormTitle((int)ConstantManager.Edition);
                Image img = Image.FromFile(imageStr);
                this.pictureBoxTitle.Image = img;

                // The three demo editions get a suffix on the window title when the title file
                // loads.
                if (ConstantManager.Edition == ConstantManager.EditionType.AS_RX90 ||
                    ConstantManager.Edition == ConstantManager.EditionType.ASR_RX90 ||
                    ConstantManager.Edition == ConstantManager.EditionType.O_RX90)
                {
                    this.Text = this.Text + " [90 days demo version]";
                }
                
            }
            catch (Exception)
            {
                // Any exception in the block above falls back to an embedded title image picked by
                // edition. For the three demo editions, the demo logo and the title suffix appear
                // when DemoLicenceLogoVisible is missing or equals 1; otherwise the plain logo is
                // used. AS2 gets the asr500 logo, and any other edition gets the plain logo.
                ConstantManager.LineupValue verFlag = ConstantManager.Lineup;
                if (ConstantManager.Edition == ConstantManager.EditionType.AS_RX90)
                {
                    if ((ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") == false) || (ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1))
                    {
                        this.Text = this.Text + " [90 days demo version]";
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm_demo;
                    }
                    else
                    {
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm;
                    }
                }
                else if (ConstantManager.Edition == ConstantManager.EditionType.O_RX90)
                {
                    if ((ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") == false) || (ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1))
                    {
                        this.Text = this.Text + " [90 days demo version]";
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm_demo_option;
                    }
                    else
                    {
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm;
                    }
                }
                else if (ConstantManager.Edition == ConstantManager.EditionType.ASR_RX90)
                {
                    if ((ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") == false) || (ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1))
                    {
                        this.Text = this.Text + " [90 days demo version]";
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm_asr500_demo_option;
                    }
                    else
                    {
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm_asr500;
                    }
                }
                else if (ConstantManager.Edition == ConstantManager.EditionType.AS2)
                { 
                    this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm_asr500;
                }

                else
                {
                    this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm;
                }
            }
            // Categories are built only after the title step, and System is shown first;
            // InitializeLargeItems has already made it the active label, which the resize inside
            // ShowLargeItem looks up.
            InitializeLargeItems();
            ShowLargeItem(lblLargeItemSystem);

            Cursor.Current = cur;
        }

        private void SetupMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reads the saved timeline settings. Only when the timeline panel is shown and the
            // local timeline server is enabled does it ask DatabaseMaintenance whether the service
            // can be restarted. If so, it shows TLServiceRebootingForm modally with ServiceAction
            // 1 before the form closes; the close is not cancelled here.
            TimelineServerSetting timelineServerSetting = new TimelineServerSetting();
            TimelineServerSettingModel timelineServerSettingModel = new TimelineServerSettingModel();

            timelineServerSetting.GetTimelineServerSetting(out timelineServerSettingModel);

            if (timelineServerSettingModel.TimelinePannelDisp && timelineServerSettingModel.LocalTLServerEnable)
            {
                DatabaseMaintenance objDbMaintenance = new DatabaseMaintenance();
                bool restartEnable = objDbMaintenance.StopCheckTimeLineServerService();
                if (restartEnable)
                {
                    TLServiceRebootingForm objTLServiceReboot = new TLServiceRebootingForm();
                    objTLServiceReboot.ServiceAction = 1;
                    objTLServiceReboot.ShowDialog();
                }
            }
        }

        #region 大項目遷移に関する処理

        private void lblLargeItem_Click(object sender, EventArgs e)
        {
            // The whole category switch runs under a lock on the form instance.
            lock (this)
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO, "frmSetupMain.lblLargeItem_Click() START");
                Label l = (Label)sender;
                APLog.Print("TRACE", APLog.LogLevel.INFO, "frmSetupMain.lblLargeItem_Click() START --> " + l.Text);

                // The flag comes from lblLargeItem_MouseDown; if the last press on a label was not
                // the left button, the flag is false and the click does nothing.
                if (!_isLabelLeftClick)
                {
                    return;
                }
                // すでに、アクティブである項目が押された場合は無視する
                if (_activeLargeItem.Equals(l))
                {
                    return;
                }

                Cursor cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // 最初はサイズ、位置をtabMainと同じにして最前面に表示しておき、tabMainを背面に持っていく。
                Panel panel = new Panel();
                panel.BackgroundImage = (Image)this._objectResourcesManager.GetObject("BackGraund");
                panel.BackColor = Color.FromArgb(54, 84, 120);
                // The cover panel is as wide as splBottom minus its splitter distance and as tall
                // as splBottom, and it sits at the origin of Panel2 while tabMain is sent behind
                // it.
                panel.Size = new Size(splBottom.Size.Width - splBottom.SplitterDistance, splBottom.Size.Height);
                panel.Location = new Point(0, 0);
                this.splBottom.Panel2.Controls.Add(panel);

                tabMain.SendToBack();

                // Set before ShowLargeItem, because the resize and tab-change code that runs
                // during the rebuild looks up _activeLargeItem in the dictionary.
                _activeLargeItem = l;
                ShowLargeItem(l);


                Cursor.Current = cur;

                // The cover is disposed only after the new tabs are built; DoEvents then processes
                // pending window messages before the end is logged.
                panel.Dispose();
                panel = null;

                Application.DoEvents();

                APLog.Print("TRACE", APLog.LogLevel.INFO, "frmSetupMain.lblLargeItem_Click() END --> " + l.Text);
            }
        }
        #endregion

        /// <summary>
        /// Records which button pressed a category label: true only for the left button, and false
        /// for any other, so each press overwrites the previous value.
        /// </summary>
        private void lblLargeItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _isLabelLeftClick = true;
            }
            else
            {
                _isLabelLeftClick = false;
            }

        }

        /// <summary>
        /// 選択している中項目画面に応じて、サイズを調整する。
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early when no tab is selected, as happens while tabMain has no pages.
            // Otherwise it resizes tabMain and calls UpdateInformation on the selected screen.
            // SelectedIndex can index MiddleControlInstances because CreateMiddleItemControls adds
            // one page per instance in list order.
            if (tabMain.SelectedIndex < 0)
            {
                return;
            }
            ChangeTabMainSize();

            if (0 < _largeItemDictionary[_activeLargeItem].MiddleControlInstances.Count)
            {
                    _largeItemDictionary[_activeLargeItem].MiddleControlInstances[tabMain.SelectedIndex].UpdateInformation();
            }
        }

        #endregion

        //------------------------------------------------------
        // Remoteオブジェクト
        //------------------------------------------------------
        private void SetAsmRemoteObject()
        {
            // Publishes the remote object over an IPC server channel named asmRemoteServer with
            // the port name asmRemote. The GetChannel check skips registration when a channel of
            // that name is already registered in this process, because registering the same
            // channel name twice throws.
            APLog.Print("SetupMainForm", APLog.LogLevel.INFO, "SetAsmRemoteObject()");

            try
            {
                // 未登録ならば
                if (ChannelServices.GetChannel("asmRemoteServer") == null)
                {
                    IpcServerChannel ch = new IpcServerChannel("asmRemoteServer", "asmRemote");
                    ChannelServices.RegisterChannel(ch, true);
                    RemotingConfiguration.RegisterWellKnownServiceType(typeof(AsmRemoteObject.AsmRemoteObject),
                                                                        "asmMessage",
                                                                        System.Runtime.Remoting.WellKnownObjectMode.SingleCall);

                    // A form-owned instance is marshalled under the asmMessage URI with its Check
                    // and Stop events bound to this form, so calls on that instance run msg_Check
                    // and msg_Stop; StartListening(null) then starts accepting calls on the
                    // channel.
                    AsmRemoteObject.AsmRemoteObject messageObject = new AsmRemoteObject.AsmRemoteObject();
                    messageObject.Check += new AsmRemoteObject.AsmRemoteObject.CheckHandler(this.msg_Check);
                    messageObject.Stop += new AsmRemoteObject.AsmRemoteObject.StopHandler(this.msg_Stop);
                    RemotingServices.Marshal(messageObject, "asmMessage");
                    ch.StartListening(null);
                }
                else
                {
                    APLog.Print("SetupMainForm", APLog.LogLevel.INFO, "SetAsmRemoteObject() ★登録済み");
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged; the constructor carries on and the form opens
                // without the remote object.
                APLog.Print("SetupMainForm", APLog.LogLevel.INFO, "SetAsmRemoteObject() ★登録失敗 ex=" + ex.ToString());
            }
        }

        /// <summary>
        /// Answers a Check call on the remote object by logging it and returning 1.
        /// </summary>
        private int msg_Check()
        {
            APLog.Print("SetupMainForm", APLog.LogLevel.INFO, "msg_Check()");
            return 1;
        }

        /// <summary>
        /// Answers a Stop call by logging it and returning 1; it takes no other action on the form.
        /// </summary>
        private int msg_Stop()
        {
            APLog.Print("SetupMainForm", APLog.LogLevel.INFO, "msg_Stop()");
            return 1;
        }

        private delegate void CloseDelegate();
    }
}
