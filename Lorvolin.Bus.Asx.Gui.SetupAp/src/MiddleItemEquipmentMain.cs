using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目：機器管理 機器一覧 クラス
    /// </summary>
    /// <remarks>
    /// Lists the registered equipment by kind (recorders, cameras, encoders, decoders) through
    /// EquipmentSetting. Add and Update open MiddleItemEquipmentRegistForm (device information by
    /// CGI); Delete removes the selected equipment; after a change the equipment is logged on
    /// again (EquipmentInitializer). "Camera setting" opens the camera setting form of the
    /// selected recorder (ShowCameraSettingForm, MiddleItemEquipmentMain.CameraSetting.cs).
    /// </remarks>
    public partial class MiddleItemEquipmentMain : MiddleItemBase
    {
        /// <summary>タブの機器種別（EquipmentSetting の種別）と表示名キー</summary>
        private static readonly short[] EQUIPMENT_TYPES = {
            EquipmentSetting.EquipmentTypeRecorder, EquipmentSetting.EquipmentTypeIndependentCamera,
            EquipmentSetting.EquipmentTypeEncoder, EquipmentSetting.EquipmentTypeDecoder };
        private static readonly string[] EQUIPMENT_TYPE_KEYS = {
            "EQP_CTL_TAB_RECORDER", "EQP_CTL_TAB_CAMERA", "EQP_CTL_TAB_ENCODER", "EQP_CTL_TAB_DECODER" };

        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentMain).Assembly);
        private EquipmentSetting _eqSetting = new EquipmentSetting();
        private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();

        private TabControl tabEquipmentType;
        private ListView lvwEquipmentList;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;
        private Button btnCameraSetting;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public MiddleItemEquipmentMain()
        {
            InitializeComponent();
            TabName = _resourceManager.GetString("EQP_CTL_MIDDLE_TITLE_MAIN");
        }

        /// <summary>選択中の機器種別</summary>
        private short SelectedEquipmentType
        {
            get { return EQUIPMENT_TYPES[Math.Max(0, tabEquipmentType.SelectedIndex)]; }
        }

        private void MiddleItemEquipmentMain_Load(object sender, EventArgs e)
        {
            UpdateInformation();
        }

        /// <summary>
        /// 表示内容の更新処理
        /// </summary>
        public override void UpdateInformation()
        {
            GetEquipmentInfoList();
            InitializeButtonEnabled();
        }

        private void GetEquipmentInfoList()
        {
            lvwEquipmentList.Items.Clear();
            if (_eqSetting.GetEquipmentInfoList(SelectedEquipmentType, out _equipments) != RetValue.OK || _equipments == null)
            {
                _equipments = new Collection<EquipmentModel>();
                return;
            }
            foreach (EquipmentModel equipment in _equipments)
            {
                ListViewItem item = new ListViewItem(equipment.EquipmentName);
                item.SubItems.Add(equipment.DispCatalogName);
                item.SubItems.Add(equipment.IPAddress);
                item.SubItems.Add(equipment.CameraList.Count.ToString(System.Globalization.CultureInfo.InvariantCulture));
                item.Tag = equipment;
                lvwEquipmentList.Items.Add(item);
            }
        }

        private void InitializeButtonEnabled()
        {
            int selected = lvwEquipmentList.SelectedItems.Count;
            btnUpdate.Enabled = selected == 1;
            btnDelete.Enabled = selected >= 1;
            btnCameraSetting.Enabled = selected == 1;
        }

        private bool CheckAdmin()
        {
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentMain.btnAdd_Click()");
            using (MiddleItemEquipmentRegistForm form = new MiddleItemEquipmentRegistForm(SelectedEquipmentType, null))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                }
            }
            UpdateInformation();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lvwEquipmentList.SelectedItems.Count != 1)
            {
                return;
            }
            EquipmentModel equipment = (EquipmentModel)lvwEquipmentList.SelectedItems[0].Tag;
            using (MiddleItemEquipmentRegistForm form = new MiddleItemEquipmentRegistForm(SelectedEquipmentType, equipment))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                }
            }
            UpdateInformation();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!CheckAdmin() || lvwEquipmentList.SelectedItems.Count == 0)
            {
                return;
            }
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }
            foreach (ListViewItem item in lvwEquipmentList.SelectedItems)
            {
                _eqSetting.DeleteEquipmentInfo((EquipmentModel)item.Tag);
            }
            EquipmentInitializer.Initialize(SetupData.Instance.UserID);
            UpdateInformation();
        }

        private void btnCameraSetting_Click(object sender, EventArgs e)
        {
            if (lvwEquipmentList.SelectedItems.Count != 1)
            {
                return;
            }
            ShowCameraSettingForm((EquipmentModel)lvwEquipmentList.SelectedItems[0].Tag);
            UpdateInformation();
        }

        /// <summary>
        /// 選択した機器のカメラ設定画面を表示します（MiddleItemEquipmentMain.CameraSetting.cs）。
        /// </summary>
        partial void ShowCameraSettingForm(EquipmentModel equipment);

        private void tabEquipmentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateInformation();
        }

        private void lvwEquipmentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitializeButtonEnabled();
        }

        private void InitializeComponent()
        {
            tabEquipmentType = new TabControl();
            tabEquipmentType.Location = new Point(22, 16);
            tabEquipmentType.Size = new Size(620, 24);
            foreach (string key in EQUIPMENT_TYPE_KEYS)
            {
                tabEquipmentType.TabPages.Add(_resourceManager.GetString(key));
            }
            tabEquipmentType.SelectedIndexChanged += tabEquipmentType_SelectedIndexChanged;

            lvwEquipmentList = new ListView();
            lvwEquipmentList.View = View.Details;
            lvwEquipmentList.FullRowSelect = true;
            lvwEquipmentList.HideSelection = false;
            lvwEquipmentList.Location = new Point(22, 44);
            lvwEquipmentList.Size = new Size(620, 320);
            lvwEquipmentList.Columns.Add(_resourceManager.GetString("EQP_CTL_COLUMN_NAME"), 200);
            lvwEquipmentList.Columns.Add(_resourceManager.GetString("EQP_CTL_COLUMN_MODEL"), 150);
            lvwEquipmentList.Columns.Add(_resourceManager.GetString("EQP_CTL_COLUMN_ADDRESS"), 160);
            lvwEquipmentList.Columns.Add(_resourceManager.GetString("EQP_CTL_COLUMN_CAMERAS"), 80);
            lvwEquipmentList.SelectedIndexChanged += lvwEquipmentList_SelectedIndexChanged;

            btnAdd = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_ADD"), new Point(22, lvwEquipmentList.Bottom + 12), btnAdd_Click);
            btnUpdate = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_UPDATE"), new Point(btnAdd.Right + 10, btnAdd.Top), btnUpdate_Click);
            btnDelete = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_DELETE"), new Point(btnUpdate.Right + 10, btnAdd.Top), btnDelete_Click);
            btnCameraSetting = SetupPageLayout.CreateButton(_resourceManager.GetString("EQP_CTL_CAMERA_SETTING"), new Point(lvwEquipmentList.Right - 140, btnAdd.Top), btnCameraSetting_Click);
            btnCameraSetting.Width = 140;

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SetupPageLayout.PageBackColor;
            Controls.Add(tabEquipmentType);
            Controls.Add(lvwEquipmentList);
            Controls.Add(btnAdd);
            Controls.Add(btnUpdate);
            Controls.Add(btnDelete);
            Controls.Add(btnCameraSetting);
            Name = "MiddleItemEquipmentMain";
            Size = new Size(lvwEquipmentList.Right + 22, btnAdd.Bottom + 20);
            Load += MiddleItemEquipmentMain_Load;
            ResumeLayout(false);
        }
    }
}
