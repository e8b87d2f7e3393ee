/*
 * Shows and saves whether errors are displayed and which audio output is used. On Load,
 * UpdateInformation reads an ErrorSettingModel through _sysSetting into two radio buttons and a
 * combo box. The Set button writes a new model built from these controls with UpdateErrorInfo.
 * _errorInfo keeps the last model read or saved, and each update takes its ManagementSeq from
 * there.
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
    /// 中項目：イベント 異常 クラス
    /// </summary>
    /// <remarks>
    /// 異常発生時の表示の有無と音声出力を設定します（SettingSystemSetting の ErrorSettingModel）。
    /// </remarks>
    public class MiddleItemEventError : MiddleItemBase
    {
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventError).Assembly);
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();
        private ErrorSettingModel _errorInfo = new ErrorSettingModel();
        /// <summary>
        /// Three audio entries back cboAudio; InitializeComponent builds them from indexes 0 to 2.
        /// </summary>
        private AudioTypeItem[] _audioTypeItems = new AudioTypeItem[3];

        private TableLayoutPanel tblMain;
        private RadioButton rdoErrorDispOn;
        private RadioButton rdoErrorDispOff;
        private ComboBox cboAudio;
        private Button btnSet;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public MiddleItemEventError()
        {
            InitializeComponent();
            TabName = _resourceManager.GetString("EVT_CTL_MIDDLE_TITLE_ERROR");
        }

        private void MiddleItemEventError_Load(object sender, EventArgs e)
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
            _sysSetting.GetErrorInfo(out _errorInfo);
            rdoErrorDispOn.Checked = _errorInfo.TroubleDispFlag;
            // Both buttons are set explicitly, so the display choice always matches the stored
            // flag whichever button was checked before.
            rdoErrorDispOff.Checked = !_errorInfo.TroubleDispFlag;
            // An unknown stored value leaves the first entry selected.
            cboAudio.SelectedValue = _errorInfo.TroubleSoundOutStatus;
            // The count check avoids setting index 0 on an empty list, which ComboBox rejects.
            if (cboAudio.SelectedIndex < 0 && cboAudio.Items.Count > 0)
            {
                cboAudio.SelectedIndex = 0;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // 管理者権限チェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // General users get a notice, and nothing is saved.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            ErrorSettingModel errorInfo = new ErrorSettingModel();
            errorInfo.ManagementSeq = _errorInfo.ManagementSeq;
            // Only the On button is read, so checking Off stores false.
            errorInfo.TroubleDispFlag = rdoErrorDispOn.Checked;
            errorInfo.TroubleSoundOutStatus = (int)cboAudio.SelectedValue;
            _sysSetting.UpdateErrorInfo(errorInfo);
            // Keeping the saved model means the next save carries the same ManagementSeq.
            _errorInfo = errorInfo;

            Cursor.Current = cursor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _sysSetting.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both radio buttons sit on one panel, which makes them mutually exclusive without
        /// affecting other controls on the page.
        /// </summary>
        private void InitializeComponent()
        {
            for (int i = 0; i < _audioTypeItems.Length; i++)
            {
                _audioTypeItems[i] = new AudioTypeItem(i);
            }

            rdoErrorDispOn = new RadioButton();
            rdoErrorDispOn.Text = _resourceManager.GetString("EVT_CTL_DISP_ON");
            rdoErrorDispOn.Location = new Point(6, 6);
            rdoErrorDispOn.AutoSize = true;
            rdoErrorDispOff = new RadioButton();
            rdoErrorDispOff.Text = _resourceManager.GetString("EVT_CTL_DISP_OFF");
            rdoErrorDispOff.Location = new Point(120, 6);
            rdoErrorDispOff.AutoSize = true;
            Panel pnlDisp = new Panel();
            pnlDisp.Size = new Size(260, 30);
            pnlDisp.Controls.Add(rdoErrorDispOn);
            pnlDisp.Controls.Add(rdoErrorDispOff);

            cboAudio = SetupPageLayout.CreateComboBox(200, _audioTypeItems);

            tblMain = SetupPageLayout.CreateTable(new Point(22, 20), 220, 300);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("EVT_CTL_ERROR_DISP"), pnlDisp, 36);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("EVT_CTL_AUDIO"), cboAudio, 36);

            btnSet = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_SET"), new Point(tblMain.Right - 100, tblMain.Bottom + 16), btnSet_Click);

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SetupPageLayout.PageBackColor;
            Controls.Add(tblMain);
            Controls.Add(btnSet);
            Name = "MiddleItemEventError";
            Size = new Size(tblMain.Right + 22, btnSet.Bottom + 20);
            Load += MiddleItemEventError_Load;
            ResumeLayout(false);
        }
    }
}
