using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラタブ ( アラーム連動 - 連動リスト ) の中項目クラスです
    /// </summary>
    /// <remarks>
    /// Lists the alarm linkages (AlarmLinkageSetting): the camera whose alarm switches the live
    /// screen, the alarm type and the camera group shown. Add and Update open
    /// MiddleItemCameraAlarmLinkageRegisterForm; Delete removes the selected linkages.
    /// </remarks>
    public class MiddleItemCameraAlarmLinkage : MiddleItemBase
    {
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemCameraGroup).Assembly);
        private AlarmLinkageSetting _alarmLinkageSetting = new AlarmLinkageSetting();

        private ListView lvwLinkageList;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public MiddleItemCameraAlarmLinkage()
        {
            InitializeComponent();
            TabName = _resourceManager.GetString("CAM_CTL_MIDDLE_TITLE_LINKAGE");
        }

        private void MiddleItemCameraAlarmLinkage_Load(object sender, EventArgs e)
        {
            UpdateInformation();
        }

        /// <summary>
        /// 表示内容の更新処理
        /// </summary>
        public override void UpdateInformation()
        {
            GetLinkageList();
            InitializeButtonEnabled();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (MiddleItemCameraAlarmLinkageRegisterForm form = new MiddleItemCameraAlarmLinkageRegisterForm())
            {
                form.ShowDialog();
            }
            UpdateInformation();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lvwLinkageList.SelectedItems.Count != 1)
            {
                return;
            }
            using (MiddleItemCameraAlarmLinkageRegisterForm form = new MiddleItemCameraAlarmLinkageRegisterForm((AlarmLinkageModel)lvwLinkageList.SelectedItems[0].Tag))
            {
                form.ShowDialog();
            }
            UpdateInformation();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 管理者権限チェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            if (lvwLinkageList.SelectedItems.Count == 0)
            {
                return;
            }
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            Collection<int> ids = new Collection<int>();
            foreach (ListViewItem item in lvwLinkageList.SelectedItems)
            {
                ids.Add(((AlarmLinkageModel)item.Tag).AlarmLinkageID);
            }
            _alarmLinkageSetting.DeleteAlarmLinkageSetting(ids);
            UpdateInformation();
        }

        private void lvwLinkageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitializeButtonEnabled();
        }

        /// <summary>
        /// アラーム連動一覧を取得して表示します。
        /// </summary>
        private void GetLinkageList()
        {
            lvwLinkageList.Items.Clear();

            Collection<AlarmLinkageModel> linkages;
            if (_alarmLinkageSetting.GetAlarmLinkageSetting(out linkages) != 0 || linkages == null)
            {
                return;
            }

            // Camera and group names for the list.
            Dictionary<long, string> cameraNames = new Dictionary<long, string>();
            Collection<EquipmentModel> equipments;
            EquipmentSetting equipmentSetting = new EquipmentSetting();
            if (equipmentSetting.GetEquipmentInfoList(out equipments) == RetValue.OK && equipments != null)
            {
                foreach (EquipmentModel equipment in equipments)
                {
                    foreach (KeyValuePair<int, CameraModel> camera in equipment.CameraList)
                    {
                        cameraNames[((long)equipment.EquipmentId << 16) + camera.Value.CameraId] = camera.Value.CameraName;
                    }
                }
            }
            Dictionary<int, string> groupNames = new Dictionary<int, string>();
            GroupSetting groupSetting = new GroupSetting();
            Collection<GroupSettingModel> groups;
            if (groupSetting.GetGroupSetting(out groups) == 0 && groups != null)
            {
                foreach (GroupSettingModel group in groups)
                {
                    groupNames[group.CameraGroupSeq] = group.GroupName;
                }
            }

            foreach (AlarmLinkageModel linkage in linkages)
            {
                string cameraName;
                string alarmType;
                string groupName;
                cameraNames.TryGetValue(((long)linkage.EquipmentID << 16) + linkage.CameraID, out cameraName);
                AlarmLinkageManager.Instance.GroupLinkageAlarmList.TryGetValue(linkage.AlarmType, out alarmType);
                groupNames.TryGetValue(linkage.GroupSeq, out groupName);

                ListViewItem item = new ListViewItem(cameraName ?? string.Empty);
                item.SubItems.Add(alarmType ?? string.Empty);
                item.SubItems.Add(groupName ?? string.Empty);
                item.Tag = linkage;
                lvwLinkageList.Items.Add(item);
            }
        }

        /// <summary>
        /// ボタンの有効状態を初期化
        /// </summary>
        private void InitializeButtonEnabled()
        {
            btnUpdate.Enabled = lvwLinkageList.SelectedItems.Count == 1;
            btnDelete.Enabled = lvwLinkageList.SelectedItems.Count >= 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _alarmLinkageSetting.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lvwLinkageList = new ListView();
            lvwLinkageList.View = View.Details;
            lvwLinkageList.FullRowSelect = true;
            lvwLinkageList.HideSelection = false;
            lvwLinkageList.Location = new Point(22, 20);
            lvwLinkageList.Size = new Size(560, 320);
            lvwLinkageList.Columns.Add(_resourceManager.GetString("CAM_CTL_LINKAGE_CAMERA"), 200);
            lvwLinkageList.Columns.Add(_resourceManager.GetString("CAM_CTL_LINKAGE_ALARM_TYPE"), 180);
            lvwLinkageList.Columns.Add(_resourceManager.GetString("CAM_CTL_LINKAGE_GROUP"), 170);
            lvwLinkageList.SelectedIndexChanged += lvwLinkageList_SelectedIndexChanged;

            btnAdd = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_ADD"), new Point(22, lvwLinkageList.Bottom + 12), btnAdd_Click);
            btnUpdate = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_UPDATE"), new Point(btnAdd.Right + 10, btnAdd.Top), btnUpdate_Click);
            btnDelete = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_DELETE"), new Point(btnUpdate.Right + 10, btnAdd.Top), btnDelete_Click);

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SetupPageLayout.PageBackColor;
            Controls.Add(lvwLinkageList);
            Controls.Add(btnAdd);
            Controls.Add(btnUpdate);
            Controls.Add(btnDelete);
            Name = "MiddleItemCameraAlarmLinkage";
            Size = new Size(lvwLinkageList.Right + 22, btnAdd.Bottom + 20);
            Load += MiddleItemCameraAlarmLinkage_Load;
            ResumeLayout(false);
        }
    }
}
