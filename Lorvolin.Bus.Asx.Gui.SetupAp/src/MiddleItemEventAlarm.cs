/*
 * Shows and saves the alarm event settings for this page. On Load, UpdateInformation reads an
 * AlarmSettingModel through _sysSetting and copies each field into a check box or combo box. The
 * Set button builds a new model from the controls and writes it back with UpdateAlarmInfo. The
 * combo boxes are filled from the static value arrays, and SelectValue picks a default when a
 * stored value is not among them. _alarmInfo keeps the last model read or saved, so fields this
 * page does not edit are written back unchanged.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目：イベント 警報 クラス
    /// </summary>
    /// <remarks>
    /// 警報発生時の表示・音声、自動ライブ切替（画面分割数・復帰時間）と地図の自動切替を設定します
    /// （SettingSystemSetting の AlarmSettingModel）。
    /// </remarks>
    public class MiddleItemEventAlarm : MiddleItemBase
    {
        /// <summary>
        /// Values offered for automatic live switching; 0 is the value that disables the
        /// screen-count box and clears AutoLiveSwitchFlag on save.
        /// </summary>
        private static readonly int[] AUTO_LIVE_CHANGES = { 0, 1, 11, 12, 13, 14 };
        private static readonly int[] SCREEN_COUNTS = { 1, 4, 6, 7, 9, 10, 13, 16, 25, 36, 49, 64, 103, 203 };
        private static readonly int[] RETURN_TIMES = { 0, 10000, 20000, 30000, 60000, 300000 };
        /// <summary>画面分割数が範囲外のときの値（4分割）</summary>
        private const int DEFAULT_SCREEN_COUNT = 4;
        /// <summary>復帰時間が範囲外のときの値（20秒）</summary>
        private const int DEFAULT_RETURN_TIME = 20000;

        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventAlarm).Assembly);
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();
        /// <summary>
        /// Last model read or saved; btnSet_Click takes ManagementSeq and the fields not shown on
        /// this page from it.
        /// </summary>
        private AlarmSettingModel _alarmInfo = new AlarmSettingModel();

        private TableLayoutPanel tblMain;
        private CheckBox chkAlarmDisp;
        private ComboBox cboAudio;
        private ComboBox cboAutoLiveChange;
        private ComboBox cboScreenCount;
        private ComboBox cboReturnTime;
        private CheckBox chkAutoMap;
        private Button btnSet;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public MiddleItemEventAlarm()
        {
            InitializeComponent();
            TabName = _resourceManager.GetString("EVT_CTL_MIDDLE_TITLE_ALARM");
        }

        private void MiddleItemEventAlarm_Load(object sender, EventArgs e)
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            UpdateInformation();
            Cursor.Current = cursor;
        }

        /// <summary>
        /// 表示内容の更新処理
        /// </summary>
        public override void UpdateInformation()
        {
            // Replaces _alarmInfo with a freshly read model and overwrites every control, so
            // unsaved edits are discarded.
            _sysSetting.GetAlarmInfo(out _alarmInfo);

            chkAlarmDisp.Checked = _alarmInfo.AlarmDispFlag;
            SelectValue(cboAudio, _alarmInfo.AlarmSoundOutStatus, 0);
            SelectValue(cboAutoLiveChange, _alarmInfo.AutoLiveSwitchType, 0);
            SelectValue(cboScreenCount, _alarmInfo.AutoLiveScreenCount, DEFAULT_SCREEN_COUNT);
            SelectValue(cboReturnTime, _alarmInfo.AutoRetTime, DEFAULT_RETURN_TIME);
            chkAutoMap.Checked = _alarmInfo.AutoMapSwitchFlag;
            // The screen-count box is editable only while the automatic live switching value is
            // not 0.
            cboScreenCount.Enabled = (int)cboAutoLiveChange.SelectedValue != 0;
        }

        /// <summary>
        /// 値を選択します。一覧にない値は既定値を選択します。
        /// </summary>
        private static void SelectValue(ComboBox combo, int value, int defaultValue)
        {
            // If the value is not among the items, SelectedIndex ends up negative and the default
            // is chosen; for example, a stored screen count of 8 is not in SCREEN_COUNTS, so 4 is
            // selected.
            combo.SelectedValue = value;
            if (combo.SelectedIndex < 0)
            {
                combo.SelectedValue = defaultValue;
            }
        }

        private void cboAutoLiveChange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is not an int while nothing is selected, so such events leave the
            // screen-count box as it is.
            if (cboAutoLiveChange.SelectedValue is int)
            {
                cboScreenCount.Enabled = (int)cboAutoLiveChange.SelectedValue != 0;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // 管理者権限チェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // General users only see a notice, and nothing is written.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            AlarmSettingModel alarmInfo = new AlarmSettingModel();
            // ManagementSeq is carried over unchanged from the last model read or saved.
            alarmInfo.ManagementSeq = _alarmInfo.ManagementSeq;
            alarmInfo.AlarmDispFlag = chkAlarmDisp.Checked;
            alarmInfo.AlarmSoundOutStatus = (int)cboAudio.SelectedValue;
            alarmInfo.AutoLiveSwitchType = (int)cboAutoLiveChange.SelectedValue;
            // The flag is derived, not edited: type 0 gives false, and any other listed type, such
            // as 11, gives true.
            alarmInfo.AutoLiveSwitchFlag = alarmInfo.AutoLiveSwitchType != 0;
            alarmInfo.AutoLiveScreenCount = (int)cboScreenCount.SelectedValue;
            alarmInfo.AutoRetTime = (int)cboReturnTime.SelectedValue;
            alarmInfo.AutoMapSwitchFlag = chkAutoMap.Checked;
            // These two fields are not shown on this page; copying them keeps their stored values
            // from being reset by the new model.
            alarmInfo.AlarmLinkMaskingPeriod = _alarmInfo.AlarmLinkMaskingPeriod;
            alarmInfo.AlarmStateClear = _alarmInfo.AlarmStateClear;
            _sysSetting.UpdateAlarmInfo(alarmInfo);
            // Keeping the saved model lets the next save carry the same ManagementSeq and hidden
            // fields.
            _alarmInfo = alarmInfo;

            Cursor.Current = cursor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The settings object is created by this page and is released only on explicit
                // disposal.
                _sysSetting.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one item per entry of the static arrays, so array order is display order; the
        /// auto-live handler is attached after its combo box is created, and data is loaded on Load
        /// rather than here.
        /// </summary>
        private void InitializeComponent()
        {
            AudioTypeItem[] audioItems = new AudioTypeItem[3];
            for (int i = 0; i < audioItems.Length; i++)
            {
                audioItems[i] = new AudioTypeItem(i);
            }
            AutoLiveChangeItem[] changeItems = new AutoLiveChangeItem[AUTO_LIVE_CHANGES.Length];
            for (int i = 0; i < changeItems.Length; i++)
            {
                changeItems[i] = new AutoLiveChangeItem(AUTO_LIVE_CHANGES[i]);
            }
            AutoLiveScreenCountItem[] screenItems = new AutoLiveScreenCountItem[SCREEN_COUNTS.Length];
            for (int i = 0; i < screenItems.Length; i++)
            {
                screenItems[i] = new AutoLiveScreenCountItem(SCREEN_COUNTS[i]);
            }
            AutoReturnTimeItem[] returnItems = new AutoReturnTimeItem[RETURN_TIMES.Length];
            for (int i = 0; i < returnItems.Length; i++)
            {
                returnItems[i] = new AutoReturnTimeItem(RETURN_TIMES[i]);
            }

            chkAlarmDisp = new CheckBox();
            chkAlarmDisp.Text = _resourceManager.GetString("EVT_CTL_DISP_ON");
            chkAlarmDisp.AutoSize = true;
            cboAudio = SetupPageLayout.CreateComboBox(200, audioItems);
            cboAutoLiveChange = SetupPageLayout.CreateComboBox(200, changeItems);
            cboAutoLiveChange.SelectedIndexChanged += cboAutoLiveChange_SelectedIndexChanged;
            cboScreenCount = SetupPageLayout.CreateComboBox(200, screenItems);
            cboReturnTime = SetupPageLayout.CreateComboBox(200, returnItems);
            chkAutoMap = new CheckBox();
            chkAutoMap.Text = _resourceManager.GetString("EVT_CTL_DISP_ON");
            chkAutoMap.AutoSize = true;

            tblMain = SetupPageLayout.CreateTable(new Point(22, 20), 220, 300);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("EVT_CTL_ALARM_DISP"), chkAlarmDisp, 36);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("EVT_CTL_AUDIO"), cboAudio, 36);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("EVT_CTL_AUTO_LIVE"), cboAutoLiveChange, 36);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN"), cboScreenCount, 36);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("EVT_CTL_AUTO_RETURN"), cboReturnTime, 36);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("EVT_CTL_AUTO_MAP"), chkAutoMap, 36);

            btnSet = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_SET"), new Point(tblMain.Right - 100, tblMain.Bottom + 16), btnSet_Click);

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SetupPageLayout.PageBackColor;
            Controls.Add(tblMain);
            Controls.Add(btnSet);
            Name = "MiddleItemEventAlarm";
            Size = new Size(tblMain.Right + 22, btnSet.Bottom + 20);
            Load += MiddleItemEventAlarm_Load;
            ResumeLayout(false);
        }
    }
}
