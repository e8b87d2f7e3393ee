/*
 * Manages the list of external device linkages, each tying one camera's alarm type to an action.
 * On Load, GetCameraList fills _cameras and _alarmTypes in the same order as the camera and
 * alarm-type combo boxes; UpdateInformation then rebuilds the list view from GetExDeviceLinkage
 * and keeps each model in its item's Tag. Selecting a single row copies its model into the editing
 * fields. Add and Update go through SaveLinkage, Delete sends the selected IDs, and each ends by
 * reloading the list from storage. Combo indexes map back to stored values through the parallel
 * static arrays, so each array and its key array must stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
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
    /// 中項目：外部機器連動 警報連動設定 クラス
    /// </summary>
    /// <remarks>
    /// Lists the external device linkages (ExDeviceSetting.GetExDeviceLinkage): which camera's
    /// alarm drives which action (external device lighting, PTZ preset, buzzer or mail). The
    /// fields below the list edit the selected linkage or a new one; Add, Update and Delete save
    /// through SetExDeviceLinkage / DeleteExDeviceLinkage.
    /// </remarks>
    public class MiddleItemExDeviceLinkageAlarmSetting : MiddleItemBase
    {
        /// <summary>点灯・鳴動時間（秒、0 は常時）と表示名キー</summary>
        private static readonly int[] TIMES = { 5, 10, 30, 60, 300, 0 };
        /// <summary>
        /// Display keys for TIMES, in the same order, so cboTime's index picks the time.
        /// </summary>
        private static readonly string[] TIME_KEYS = {
            "UI_EX_DEVICE_LINKAGE_B_TIME_05SEC", "UI_EX_DEVICE_LINKAGE_B_TIME_10SEC", "UI_EX_DEVICE_LINKAGE_B_TIME_30SEC",
            "UI_EX_DEVICE_LINKAGE_B_TIME_01MIN", "UI_EX_DEVICE_LINKAGE_B_TIME_05MIN", "UI_EX_DEVICE_LINKAGE_B_TIME_ALWAYS" };
        /// <summary>
        /// Actions in the order of ACTION_KEYS; both the list text and the save map through an
        /// index into this array.
        /// </summary>
        private static readonly ExDeviceLinkageModel.ActionType[] ACTIONS = {
            ExDeviceLinkageModel.ActionType.ExDevice, ExDeviceLinkageModel.ActionType.PTZPreset,
            ExDeviceLinkageModel.ActionType.Buzzer, ExDeviceLinkageModel.ActionType.Mail };
        private static readonly string[] ACTION_KEYS = {
            "UI_EX_DEVICE_LINKAGE_ALARM_TYPE_EX_DEVICE", "UI_EX_DEVICE_LINKAGE_ALARM_TYPE_PTZ_PRESET",
            "UI_EX_DEVICE_LINKAGE_ALARM_TYPE_BUZZER", "UI_EX_DEVICE_LINKAGE_ALARM_TYPE_MAIL" };
        /// <summary>
        /// The combo index is stored directly as the LightingPattern value and read back the same
        /// way, so this order must follow that enum's numbering.
        /// </summary>
        private static readonly string[] LIGHT_KEYS = {
            "UI_EX_DEVICE_LINKAGE_LIGHT_OFF", "UI_EX_DEVICE_LINKAGE_LIGHT_RED", "UI_EX_DEVICE_LINKAGE_LIGHT_YELLOW",
            "UI_EX_DEVICE_LINKAGE_LIGHT_GREEN", "UI_EX_DEVICE_LINKAGE_LIGHT_BLUE", "UI_EX_DEVICE_LINKAGE_LIGHT_WHITE",
            "UI_EX_DEVICE_LINKAGE_LIGHT_ALL" };
        /// <summary>
        /// As with LIGHT_KEYS, the index is cast straight to BuzzerPattern, so this order must
        /// follow that enum's numbering.
        /// </summary>
        private static readonly string[] BUZZER_KEYS = {
            "UI_EX_DEVICE_LINKAGE_BUZZER_OFF", "UI_EX_DEVICE_LINKAGE_BUZZER_01", "UI_EX_DEVICE_LINKAGE_BUZZER_02",
            "UI_EX_DEVICE_LINKAGE_BUZZER_03", "UI_EX_DEVICE_LINKAGE_BUZZER_04", "UI_EX_DEVICE_LINKAGE_THRESHOLD_MODE" };

        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemExDeviceLinkageAlarmSetting).Assembly);
        /// <summary>
        /// Reads, writes and deletes linkages; it is created by this page and disposed with it.
        /// </summary>
        private ExDeviceSetting _exDeviceSetting = new ExDeviceSetting();
        /// <summary>カメラ（機器ID, カメラID）と表示名</summary>
        private List<KeyValuePair<int[], string>> _cameras = new List<KeyValuePair<int[], string>>();
        /// <summary>
        /// Alarm-type keys in the same order as the cboAlarmType items, so a combo index looks up
        /// its key here.
        /// </summary>
        private List<int> _alarmTypes = new List<int>();

        private ListView lvwLinkageList;
        private ComboBox cboCamera;
        private ComboBox cboAlarmType;
        private ComboBox cboAction;
        private ComboBox cboLight;
        private ComboBox cboBuzzer;
        private ComboBox cboTime;
        private NumericUpDown nudPreset;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public MiddleItemExDeviceLinkageAlarmSetting()
        {
            InitializeComponent();
            TabName = _resourceManager.GetString("UI_EX_DEVICE_LINKAGE_TITLE");
        }

        private void MiddleItemExDeviceLinkageAlarmSetting_Load(object sender, EventArgs e)
        {
            // Cameras must be loaded first, since UpdateInformation names each row through
            // GetCameraName.
            GetCameraList();
            UpdateInformation();
        }

        /// <summary>
        /// 表示内容の更新処理
        /// </summary>
        public override void UpdateInformation()
        {
            // Clearing first makes every call a full rebuild from storage; this also drops the
            // selection, so the button states are reset at the end.
            lvwLinkageList.Items.Clear();
            List<ExDeviceLinkageModel> linkages;
            // Rows are added only when the call returns 0 and gives a list; otherwise the list
            // stays empty.
            if (_exDeviceSetting.GetExDeviceLinkage(out linkages) == 0 && linkages != null)
            {
                foreach (ExDeviceLinkageModel linkage in linkages)
                {
                    string alarmType;
                    // An alarm type missing from the group list leaves alarmType null, which is
                    // shown as an empty cell.
                    AlarmLinkageManager.Instance.GroupLinkageAlarmList.TryGetValue(linkage.AlarmType, out alarmType);
                    // An action outside ACTIONS gives -1 and an empty action cell.
                    int actionIndex = Array.IndexOf(ACTIONS, linkage.Action);

                    ListViewItem item = new ListViewItem(GetCameraName(linkage.EquipmentID, linkage.CameraID));
                    item.SubItems.Add(alarmType ?? string.Empty);
                    item.SubItems.Add(actionIndex >= 0 ? _resourceManager.GetString(ACTION_KEYS[actionIndex]) : string.Empty);
                    // The Tag holds the model itself; selection, update and delete all read it
                    // from here.
                    item.Tag = linkage;
                    lvwLinkageList.Items.Add(item);
                }
            }
            InitializeButtonEnabled();
        }

        /// <summary>
        /// カメラ一覧を取得します。
        /// </summary>
        private void GetCameraList()
        {
            // Both lists are rebuilt together, so index i in cboCamera is the camera at
            // _cameras[i].
            _cameras.Clear();
            cboCamera.Items.Clear();
            EquipmentSetting equipmentSetting = new EquipmentSetting();
            Collection<EquipmentModel> equipments;
            // Only a RetValue.OK result with a non-null list adds cameras; otherwise the camera
            // box stays empty and every row shows an empty camera name.
            if (equipmentSetting.GetEquipmentInfoList(out equipments) == RetValue.OK && equipments != null)
            {
                foreach (EquipmentModel equipment in equipments)
                {
                    foreach (KeyValuePair<int, CameraModel> camera in equipment.CameraList)
                    {
                        // The key holds the equipment ID and then the camera ID, the two values
                        // GetCameraName and SaveLinkage read back.
                        _cameras.Add(new KeyValuePair<int[], string>(new int[] { equipment.EquipmentId, camera.Value.CameraId }, camera.Value.CameraName));
                        cboCamera.Items.Add(camera.Value.CameraName);
                    }
                }
            }

            _alarmTypes.Clear();
            cboAlarmType.Items.Clear();
            // The alarm list is read in one pass, so _alarmTypes and the combo items stay in step.
            foreach (KeyValuePair<int, string> alarm in AlarmLinkageManager.Instance.GroupLinkageAlarmList)
            {
                _alarmTypes.Add(alarm.Key);
                cboAlarmType.Items.Add(alarm.Value);
            }
        }

        /// <summary>
        /// Linear search; a pair not among the loaded cameras gives an empty name.
        /// </summary>
        private string GetCameraName(int equipmentId, int cameraId)
        {
            foreach (KeyValuePair<int[], string> camera in _cameras)
            {
                if (camera.Key[0] == equipmentId && camera.Key[1] == cameraId)
                {
                    return camera.Value;
                }
            }
            return string.Empty;
        }

        private void lvwLinkageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitializeButtonEnabled();
            // Fields are filled only when exactly one row is selected; with none or several they
            // keep their previous values.
            if (lvwLinkageList.SelectedItems.Count != 1)
            {
                return;
            }
            ExDeviceLinkageModel linkage = (ExDeviceLinkageModel)lvwLinkageList.SelectedItems[0].Tag;
            // A camera or alarm type that is not found gives -1, which leaves that box with no
            // selection, and SaveLinkage rejects the input until one is chosen.
            cboCamera.SelectedIndex = _cameras.FindIndex(c => c.Key[0] == linkage.EquipmentID && c.Key[1] == linkage.CameraID);
            cboAlarmType.SelectedIndex = _alarmTypes.IndexOf(linkage.AlarmType);
            cboAction.SelectedIndex = Math.Max(0, Array.IndexOf(ACTIONS, linkage.Action));
            // Clamped to the item range: a stored type of 9 gives Min(6, 9) = 6, the last light
            // entry, and -1 gives 0.
            cboLight.SelectedIndex = Math.Min(LIGHT_KEYS.Length - 1, Math.Max(0, (int)linkage.LightingType));
            cboBuzzer.SelectedIndex = Math.Min(BUZZER_KEYS.Length - 1, Math.Max(0, (int)linkage.BuzzerType));
            // A time not in TIMES, such as 15, gives IndexOf -1 and then index 0, the 5-second
            // entry.
            cboTime.SelectedIndex = Math.Max(0, Array.IndexOf(TIMES, linkage.LightingTime));
            // Clamped to 1 through 256, so an out-of-range preset such as 0 does not throw when
            // assigned; it shows as 1.
            nudPreset.Value = Math.Min(nudPreset.Maximum, Math.Max(nudPreset.Minimum, linkage.PTZPreset));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // null tells SaveLinkage to create a new linkage.
            SaveLinkage(null);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Update acts only when exactly one row is selected, matching the button's enabled
            // state.
            if (lvwLinkageList.SelectedItems.Count == 1)
            {
                SaveLinkage((ExDeviceLinkageModel)lvwLinkageList.SelectedItems[0].Tag);
            }
        }

        /// <summary>
        /// 入力内容を保存します（original が null なら追加）。
        /// </summary>
        private void SaveLinkage(ExDeviceLinkageModel original)
        {
            if (!CheckAdmin())
            {
                return;
            }
            // Camera and alarm type have no fallback, so an unselected one stops the save with an
            // input-error message.
            if (cboCamera.SelectedIndex < 0 || cboAlarmType.SelectedIndex < 0)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INPUTERR"),
                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // For an update, the selected row's model is changed in place and keeps its
            // ExDeviceLinkageID; the list is reloaded afterwards in either case.
            ExDeviceLinkageModel linkage = original ?? new ExDeviceLinkageModel();
            linkage.EquipmentID = _cameras[cboCamera.SelectedIndex].Key[0];
            linkage.CameraID = _cameras[cboCamera.SelectedIndex].Key[1];
            linkage.AlarmType = _alarmTypes[cboAlarmType.SelectedIndex];
            // Math.Max guards against a -1 index; these boxes start at index 0 and have no blank
            // entry.
            linkage.Action = ACTIONS[Math.Max(0, cboAction.SelectedIndex)];
            linkage.LightingType = (ExDeviceLinkageModel.LightingPattern)Math.Max(0, cboLight.SelectedIndex);
            linkage.BuzzerType = (ExDeviceLinkageModel.BuzzerPattern)Math.Max(0, cboBuzzer.SelectedIndex);
            linkage.LightingTime = TIMES[Math.Max(0, cboTime.SelectedIndex)];
            // One time box drives both the lighting time and the buzzer time.
            linkage.BuzzerTime = linkage.LightingTime;
            linkage.PTZPreset = (int)nudPreset.Value;

            int duplicationId = 0;
            // The second argument tells SetExDeviceLinkage whether this is an update rather than
            // an addition.
            int result = _exDeviceSetting.SetExDeviceLinkage(linkage, original != null, ref duplicationId);
            // Result 1 shows the duplication message and 2 the COM_MSG_TEXT_REGIST_OVER message;
            // any other result shows nothing.
            if (result == 1)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                    _resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (result == 2)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_REGIST_OVER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_REGIST_OVER"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            UpdateInformation();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing is asked of General users, or when no row is selected.
            if (!CheckAdmin() || lvwLinkageList.SelectedItems.Count == 0)
            {
                return;
            }
            // Cancel is the default button, so only an explicit OK goes on to delete.
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }
            // All selected rows are deleted in one call by their linkage IDs.
            Collection<int> ids = new Collection<int>();
            foreach (ListViewItem item in lvwLinkageList.SelectedItems)
            {
                ids.Add(((ExDeviceLinkageModel)item.Tag).ExDeviceLinkageID);
            }
            _exDeviceSetting.DeleteExDeviceLinkage(ids);
            UpdateInformation();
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

        private void InitializeButtonEnabled()
        {
            // Add is always enabled; Update needs exactly one selected row and Delete at least
            // one.
            btnUpdate.Enabled = lvwLinkageList.SelectedItems.Count == 1;
            btnDelete.Enabled = lvwLinkageList.SelectedItems.Count >= 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _exDeviceSetting.Dispose();
            }
            base.Dispose(disposing);
        }

        private ComboBox CreateTextComboBox(string[] keys)
        {
            // Items are added in key order and index 0 is selected, so each box starts on its
            // first entry and its index equals the array index.
            ComboBox combo = SetupPageLayout.CreateComboBox(220, null);
            foreach (string key in keys)
            {
                combo.Items.Add(_resourceManager.GetString(key));
            }
            combo.SelectedIndex = 0;
            return combo;
        }

        /// <summary>
        /// The camera and alarm-type boxes are left empty here and filled by GetCameraList on Load;
        /// the preset range set here is the one lvwLinkageList_SelectedIndexChanged clamps to.
        /// </summary>
        private void InitializeComponent()
        {
            lvwLinkageList = new ListView();
            lvwLinkageList.View = View.Details;
            lvwLinkageList.FullRowSelect = true;
            lvwLinkageList.HideSelection = false;
            lvwLinkageList.Location = new Point(22, 20);
            lvwLinkageList.Size = new Size(560, 200);
            lvwLinkageList.Columns.Add(_resourceManager.GetString("CAM_CTL_LINKAGE_CAMERA"), 200);
            lvwLinkageList.Columns.Add(_resourceManager.GetString("CAM_CTL_LINKAGE_ALARM_TYPE"), 180);
            lvwLinkageList.Columns.Add(_resourceManager.GetString("UI_EX_DEVICE_LINKAGE_ACTION"), 170);
            lvwLinkageList.SelectedIndexChanged += lvwLinkageList_SelectedIndexChanged;

            cboCamera = SetupPageLayout.CreateComboBox(220, null);
            cboAlarmType = SetupPageLayout.CreateComboBox(220, null);
            cboAction = CreateTextComboBox(ACTION_KEYS);
            cboLight = CreateTextComboBox(LIGHT_KEYS);
            cboBuzzer = CreateTextComboBox(BUZZER_KEYS);
            cboTime = CreateTextComboBox(TIME_KEYS);
            nudPreset = new NumericUpDown();
            nudPreset.Minimum = 1;
            nudPreset.Maximum = 256;
            nudPreset.Width = 80;

            TableLayoutPanel tblMain = SetupPageLayout.CreateTable(new Point(22, lvwLinkageList.Bottom + 12), 200, 300);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("CAM_CTL_LINKAGE_CAMERA"), cboCamera, 30);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("CAM_CTL_LINKAGE_ALARM_TYPE"), cboAlarmType, 30);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("UI_EX_DEVICE_LINKAGE_ACTION"), cboAction, 30);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT"), cboLight, 30);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER"), cboBuzzer, 30);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("UI_EX_DEVICE_LINKAGE_TIME"), cboTime, 30);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("UI_EX_DEVICE_LINKAGE_PRESET"), nudPreset, 30);

            btnAdd = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_ADD"), new Point(22, tblMain.Bottom + 12), btnAdd_Click);
            btnUpdate = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_UPDATE"), new Point(btnAdd.Right + 10, btnAdd.Top), btnUpdate_Click);
            btnDelete = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_DELETE"), new Point(btnUpdate.Right + 10, btnAdd.Top), btnDelete_Click);

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SetupPageLayout.PageBackColor;
            Controls.Add(lvwLinkageList);
            Controls.Add(tblMain);
            Controls.Add(btnAdd);
            Controls.Add(btnUpdate);
            Controls.Add(btnDelete);
            Name = "MiddleItemExDeviceLinkageAlarmSetting";
            Size = new Size(lvwLinkageList.Right + 22, btnAdd.Bottom + 20);
            Load += MiddleItemExDeviceLinkageAlarmSetting_Load;
            ResumeLayout(false);
        }
    }
}
