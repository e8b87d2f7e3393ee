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
    /// 中項目：システム テキスト表示 クラス
    /// </summary>
    /// <remarks>
    /// The display text counterpart of MiddleItemSystemPcMorDispText: shows or hides the text on
    /// the live pictures and sets its position (DispTextSetting, DispTextFlag/DispTextPosition);
    /// the font size is kept as stored.
    /// </remarks>
    public class MiddleItemSystemDispText : MiddleItemBase
    {
        private ResourceManager _resourceManager = new ResourceManager(
            "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
            typeof(MiddleItemUserAdmin).Assembly);

        private DispTextSettingModel _model = new DispTextSettingModel();

        private Label lblText;
        private TableLayoutPanel tableLayoutPanel1;
        private RadioButton rdoDispTextOn;
        private RadioButton rdoDispTextOff;
        private ComboBox cboDispPosition;
        private Button btnDispTextSet;

        public MiddleItemSystemDispText()
        {
            InitializeComponent();
            this.TabName = _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_TITLE");
        }

        private void MiddleItemSystemDispText_Load(object sender, EventArgs e)
        {
            DispTextSetting setting = new DispTextSetting();
            DispTextSettingModel model;
            if (setting.GetDispTextSetting(out model) == RetValue.OK)
            {
                _model = model;
            }

            if (0 <= _model.DispTextPosition && _model.DispTextPosition < cboDispPosition.Items.Count)
            {
                cboDispPosition.SelectedIndex = _model.DispTextPosition;
            }
            else
            {
                cboDispPosition.SelectedIndex = 0;
            }

            if (_model.DispTextFlag)
            {
                rdoDispTextOn.Checked = true;
            }
            else
            {
                rdoDispTextOff.Checked = true;
            }
            cboDispPosition.Enabled = rdoDispTextOn.Checked;
        }

        private void btnDispTextSet_Click(object sender, EventArgs e)
        {
            Cursor cBefore = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    0);
                Cursor.Current = cBefore;
                return;
            }

            DispTextSettingModel model = new DispTextSettingModel();
            model.DispTextFontSize = _model.DispTextFontSize;
            model.DispTextPosition = cboDispPosition.SelectedIndex;
            model.DispTextFlag = rdoDispTextOn.Checked;

            DispTextSetting setting = new DispTextSetting();
            setting.UpdateDispTextSetting(model);
            _model = model;

            Cursor.Current = cBefore;
        }

        private void rdoDispText_CheckedChanged(object sender, EventArgs e)
        {
            cboDispPosition.Enabled = rdoDispTextOn.Checked;
        }

        private void InitializeComponent()
        {
            lblText = new Label();
            lblText.Text = _resourceManager.GetString("UI_TEXT_SYSTEM_VISIBILITY_ENHANCEMENT_TITLE");
            lblText.ForeColor = Color.White;
            lblText.AutoSize = true;
            lblText.Location = new Point(22, 12);

            rdoDispTextOn = new RadioButton();
            rdoDispTextOn.Text = _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_ON");
            rdoDispTextOn.AutoSize = true;
            rdoDispTextOn.Location = new Point(0, 0);
            rdoDispTextOn.CheckedChanged += rdoDispText_CheckedChanged;
            rdoDispTextOff = new RadioButton();
            rdoDispTextOff.Text = _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_OFF");
            rdoDispTextOff.AutoSize = true;
            rdoDispTextOff.Location = new Point(110, 0);
            rdoDispTextOff.CheckedChanged += rdoDispText_CheckedChanged;
            Panel pnl = new Panel();
            pnl.Size = new Size(240, 24);
            pnl.Controls.Add(rdoDispTextOn);
            pnl.Controls.Add(rdoDispTextOff);

            cboDispPosition = new ComboBox();
            cboDispPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDispPosition.Width = 200;
            foreach (string key in new string[] { "UI_TEXT_SYSTEM_DISP_TEXT_TL", "UI_TEXT_SYSTEM_DISP_TEXT_TC", "UI_TEXT_SYSTEM_DISP_TEXT_TR",
                                                  "UI_TEXT_SYSTEM_DISP_TEXT_UL", "UI_TEXT_SYSTEM_DISP_TEXT_UC", "UI_TEXT_SYSTEM_DISP_TEXT_UR" })
            {
                cboDispPosition.Items.Add(_resourceManager.GetString(key));
            }

            tableLayoutPanel1 = SetupPageLayout.CreateTable(new Point(22, 51), 200, 280);
            SetupPageLayout.AddRow(tableLayoutPanel1, _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_00"), pnl, 48);
            SetupPageLayout.AddRow(tableLayoutPanel1, _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_01"), cboDispPosition, 48);

            btnDispTextSet = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_SET"), new Point(tableLayoutPanel1.Right - 100, tableLayoutPanel1.Bottom + 16), btnDispTextSet_Click);

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SetupPageLayout.PageBackColor;
            Controls.Add(lblText);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(btnDispTextSet);
            Name = "MiddleItemSystemDispText";
            Size = new Size(tableLayoutPanel1.Right + 22, btnDispTextSet.Bottom + 20);
            Load += MiddleItemSystemDispText_Load;
            ResumeLayout(false);
        }
    }
}
