/*
 * Shows a stored external-device link setting in a form and saves edited values back. On Load, the
 * tab order is set and DispExDeviceLinkageInfo reads the setting through _ExDeviceSetting into
 * _ExDeviceInfo. It then fills the fields and the type combo box. The two radio buttons'
 * CheckedChanged handlers enable or disable the three input panels. Clicking Set checks the admin
 * flag, validates address and port, and copies the radio state, text and selected type into that
 * same _ExDeviceInfo before passing it back to _ExDeviceSetting.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Setting;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// Settings tab for linking to an external device: whether the link is used, its IP address,
    /// port and type.
    /// </summary>
    public class MiddleItemExDeviceSettingMain : MiddleItemBase
    {
        private IContainer components;
        /// <summary>
        /// Tab title and message texts are looked up by key in the Strings resource of the assembly
        /// that holds MiddleItemUserAdmin.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserAdmin).Assembly);

        /// <summary>
        /// One settings object serves both the read on load and the write on Set, and Dispose
        /// releases it with the control.
        /// </summary>
        private ExDeviceSetting _ExDeviceSetting = new ExDeviceSetting();
        /// <summary>
        /// Replaced by GetExDeviceSetting on load, then updated in place by btnSet_Click and handed
        /// back.
        /// </summary>
        private Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel.ExDeviceSetting _ExDeviceInfo;
        private Button btnSet;
        private TableLayoutPanel tblMain;
        private Panel pnlExDeviceType;
        private Label lblExDevicePortNo;
        private Panel pnlExDevicePortNo;
        private TextBox txtExDevicePortNo;
        private Label lblExDeviceAdrress;
        private Panel pnlExDeviceAdrress;
        private TextBox txtExDeviceAdrress;
        private Panel pnlExDeviceUsed;
        private RadioButton rbtnExDeviceUnused;
        private RadioButton rbtnExDeviceUsed;
        private Label lblExDeviceUsed;
        private Label lblExDeviceType;
        private ComboBox cboExDeviceType;

        public MiddleItemExDeviceSettingMain()
        {
            this.InitializeComponent();
            this.TabName = _resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_BASIC");

        }


        /// <summary>
        /// InitializeComponent wires this handler to Load, so the fields are filled when the
        /// control first loads.
        /// </summary>
        private void MiddleItemCommunicationMain_Load(object sender, EventArgs e)
        {
            // Tab order is assigned vertically through the cells of tblMain.
            TabIndexManager.Instance.SetTableLayoutPanelTabIndex(tblMain, TabIndexManager.Direction.Vertical);

            DispExDeviceLinkageInfo();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Rights are checked before validation, so a user without edit rights never gets text
            // rewritten or fields marked red.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1
                );
                // Returning here leaves both _ExDeviceInfo and the stored setting unchanged.
                return;
            }


            //入力文字列の妥当性チェック
            if (!CheckCommunicationBasicInfo())
            {
                MessageBox.Show(
                     _resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                     _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Warning,
                     MessageBoxDefaultButton.Button1
                );
                return;
            }

            // The two radio buttons share a panel, so Used being unchecked means Unused is
            // checked.
            if (rbtnExDeviceUsed.Checked)
            {
                _ExDeviceInfo.ExDeviceUsed = true;
            }
            else
            {
                _ExDeviceInfo.ExDeviceUsed = false;
            }

            // Address and port are saved even when the link is set to unused, because the panels
            // are only disabled and their text is kept.
            _ExDeviceInfo.IPAddress = txtExDeviceAdrress.Text;
            // The port text has passed the check above, so the conversion relies on that check
            // rejecting non-numeric input.
            _ExDeviceInfo.PortNo = Convert.ToInt32(txtExDevicePortNo.Text);

            // The combo box holds catalog names, filled on load, and this maps the selected name
            // back to a device type.
            _ExDeviceInfo.ExDeviceType = ExDeviceInfoManager.Instance.GetAsExDeviceType(cboExDeviceType.SelectedItem.ToString());

            // All values go back in one call. The screen is not re-read afterwards, so the fields
            // keep showing what was entered, including any address text rewritten by the check.
            _ExDeviceSetting.SetExDeviceSetting(_ExDeviceInfo);
        }

        private void DispExDeviceLinkageInfo()
        {
            // The panels are disabled before the radio buttons are set. The designer already
            // checks Unused, so checking it again raises no CheckedChanged event, and without
            // these lines the panels would keep whatever state they had.
            pnlExDeviceAdrress.Enabled = false;
            pnlExDevicePortNo.Enabled = false;
            pnlExDeviceType.Enabled = false;
            // The out parameter replaces _ExDeviceInfo on every call.
            _ExDeviceSetting.GetExDeviceSetting(out _ExDeviceInfo);

            if (_ExDeviceInfo.ExDeviceUsed)
            {
                // Checking Used raises its CheckedChanged handler, which enables the three panels.
                rbtnExDeviceUsed.Checked = true;
            }
            else
            {
                rbtnExDeviceUnused.Checked = true;
            }

            txtExDeviceAdrress.Text = _ExDeviceInfo.IPAddress;
            // A stored port of zero or less counts as never set, so the field falls back to 10000.
            txtExDevicePortNo.Text =
                _ExDeviceInfo.PortNo > 0 ? _ExDeviceInfo.PortNo.ToString() : "10000";
            // Items are appended without clearing, so this method expects to run once per control,
            // from Load.
            foreach (var item in ExDeviceInfoManager.Instance.ExDeviceInfoList)
            {
                cboExDeviceType.Items.Add(item.Value.CatalogName);
            }

            // The stored type is shown through its catalog name, which must match one of the names
            // added above.
            cboExDeviceType.SelectedItem =
                ExDeviceInfoManager.Instance.GetAsExDeviceInfo(_ExDeviceInfo.ExDeviceType).CatalogName;
        }

        private bool CheckCommunicationBasicInfo()
        {
            bool returnValue = true;
            // Set only when eliminateZero returns true; otherwise the text box keeps what was
            // typed.
            string eliminatedIPAddress = null;
            var checkEquipmentIP = new CheckAddress(txtExDeviceAdrress.Text, 1, 255);
            // eliminateZero may rewrite the text box in place, so the address saved later is the
            // rewritten text, not what the user typed.
            if (checkEquipmentIP.eliminateZero(ref eliminatedIPAddress))
            {
                txtExDeviceAdrress.Text = eliminatedIPAddress;
            }

            // Both fields are always checked, even after the first one fails, so every bad field
            // turns red in one pass.
            if (!checkEquipmentIP.CheckInputData())
            {
                returnValue = false;
                // Red marks the invalid field until a later pass finds it valid.
                txtExDeviceAdrress.BackColor = Color.Red;
            }
            else if (txtExDeviceAdrress.BackColor.Equals(Color.Red))
            {
                // Only a red background is reset, so a valid field is not repainted on every
                // check.
                txtExDeviceAdrress.BackColor = SystemColors.Window;
            }

            // The port text is checked by its own checker, independently of the address result.
            var checkExDevicePortNo = new CheckEquipmentHttpPortNo(txtExDevicePortNo.Text, 1, 5);
            if (!checkExDevicePortNo.CheckInputData())
            {
                returnValue = false;
                txtExDevicePortNo.BackColor = Color.Red;
            }
            else if (txtExDevicePortNo.BackColor.Equals(Color.Red))
            {
                txtExDevicePortNo.BackColor = SystemColors.Window;
            }

            // False if either check failed; btnSet_Click then shows a single warning covering
            // both.
            return returnValue;
        }

        /// <summary>
        /// Child input boxes follow their panel's Enabled state, so this makes address, port and
        /// type editable.
        /// </summary>
        private void rbtnExDeviceUsed_CheckedChanged(object sender, EventArgs e)
        {
            pnlExDeviceAdrress.Enabled = true;
            pnlExDevicePortNo.Enabled = true;
            pnlExDeviceType.Enabled = true;
        }

        /// <summary>
        /// Disabling the panels blocks editing while the link is unused, but their contents stay.
        /// </summary>
        private void rbtnExDeviceUnused_CheckedChanged(object sender, EventArgs e)
        {
            pnlExDeviceAdrress.Enabled = false;
            pnlExDevicePortNo.Enabled = false;
            pnlExDeviceType.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // This control owns _ExDeviceSetting and releases it together with the designer
                // components.
                _ExDeviceSetting.Dispose();
            }

            // Base disposal runs after the control's own components and settings object.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a four-row table with labels in column 0 and panels in column 1 for
        /// used, address, port and type. Sizes and texts come from resources. Unused starts
        /// checked. The combo box is a drop-down list, so only added catalog names can be selected.
        /// It also wires the Set click and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MiddleItemExDeviceSettingMain));
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlExDeviceUsed = new System.Windows.Forms.Panel();
            this.rbtnExDeviceUnused = new System.Windows.Forms.RadioButton();
            this.rbtnExDeviceUsed = new System.Windows.Forms.RadioButton();
            this.lblExDeviceUsed = new System.Windows.Forms.Label();
            this.lblExDevicePortNo = new System.Windows.Forms.Label();
            this.pnlExDevicePortNo = new System.Windows.Forms.Panel();
            this.txtExDevicePortNo = new System.Windows.Forms.TextBox();
            this.lblExDeviceAdrress = new System.Windows.Forms.Label();
            this.pnlExDeviceAdrress = new System.Windows.Forms.Panel();
            this.txtExDeviceAdrress = new System.Windows.Forms.TextBox();
            this.pnlExDeviceType = new System.Windows.Forms.Panel();
            this.cboExDeviceType = new System.Windows.Forms.ComboBox();
            this.lblExDeviceType = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.pnlExDeviceUsed.SuspendLayout();
            this.pnlExDevicePortNo.SuspendLayout();
            this.pnlExDeviceAdrress.SuspendLayout();
            this.pnlExDeviceType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.pnlExDeviceUsed, 1, 0);
            this.tblMain.Controls.Add(this.lblExDeviceUsed, 0, 0);
            this.tblMain.Controls.Add(this.lblExDevicePortNo, 0, 2);
            this.tblMain.Controls.Add(this.pnlExDevicePortNo, 1, 2);
            this.tblMain.Controls.Add(this.lblExDeviceAdrress, 0, 1);
            this.tblMain.Controls.Add(this.pnlExDeviceAdrress, 1, 1);
            this.tblMain.Controls.Add(this.pnlExDeviceType, 1, 3);
            this.tblMain.Controls.Add(this.lblExDeviceType, 0, 3);
            this.tblMain.Name = "tblMain";
            // 
            // pnlExDeviceUsed
            // 
            resources.ApplyResources(this.pnlExDeviceUsed, "pnlExDeviceUsed");
            this.pnlExDeviceUsed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlExDeviceUsed.Controls.Add(this.rbtnExDeviceUnused);
            this.pnlExDeviceUsed.Controls.Add(this.rbtnExDeviceUsed);
            this.pnlExDeviceUsed.Name = "pnlExDeviceUsed";
            // 
            // rbtnExDeviceUnused
            // 
            resources.ApplyResources(this.rbtnExDeviceUnused, "rbtnExDeviceUnused");
            this.rbtnExDeviceUnused.Checked = true;
            this.rbtnExDeviceUnused.ForeColor = System.Drawing.Color.Black;
            this.rbtnExDeviceUnused.Name = "rbtnExDeviceUnused";
            this.rbtnExDeviceUnused.TabStop = true;
            this.rbtnExDeviceUnused.UseVisualStyleBackColor = true;
            this.rbtnExDeviceUnused.CheckedChanged += new System.EventHandler(this.rbtnExDeviceUnused_CheckedChanged);
            // 
            // rbtnExDeviceUsed
            // 
            resources.ApplyResources(this.rbtnExDeviceUsed, "rbtnExDeviceUsed");
            this.rbtnExDeviceUsed.ForeColor = System.Drawing.Color.Black;
            this.rbtnExDeviceUsed.Name = "rbtnExDeviceUsed";
            this.rbtnExDeviceUsed.UseVisualStyleBackColor = true;
            this.rbtnExDeviceUsed.CheckedChanged += new System.EventHandler(this.rbtnExDeviceUsed_CheckedChanged);
            // 
            // lblExDeviceUsed
            // 
            resources.ApplyResources(this.lblExDeviceUsed, "lblExDeviceUsed");
            this.lblExDeviceUsed.AutoEllipsis = true;
            this.lblExDeviceUsed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblExDeviceUsed.ForeColor = System.Drawing.Color.White;
            this.lblExDeviceUsed.Name = "lblExDeviceUsed";
            // 
            // lblExDevicePortNo
            // 
            resources.ApplyResources(this.lblExDevicePortNo, "lblExDevicePortNo");
            this.lblExDevicePortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblExDevicePortNo.ForeColor = System.Drawing.Color.White;
            this.lblExDevicePortNo.Name = "lblExDevicePortNo";
            // 
            // pnlExDevicePortNo
            // 
            resources.ApplyResources(this.pnlExDevicePortNo, "pnlExDevicePortNo");
            this.pnlExDevicePortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlExDevicePortNo.Controls.Add(this.txtExDevicePortNo);
            this.pnlExDevicePortNo.Name = "pnlExDevicePortNo";
            // 
            // txtExDevicePortNo
            // 
            resources.ApplyResources(this.txtExDevicePortNo, "txtExDevicePortNo");
            this.txtExDevicePortNo.Name = "txtExDevicePortNo";
            // 
            // lblExDeviceAdrress
            // 
            resources.ApplyResources(this.lblExDeviceAdrress, "lblExDeviceAdrress");
            this.lblExDeviceAdrress.AutoEllipsis = true;
            this.lblExDeviceAdrress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblExDeviceAdrress.ForeColor = System.Drawing.Color.White;
            this.lblExDeviceAdrress.Name = "lblExDeviceAdrress";
            // 
            // pnlExDeviceAdrress
            // 
            resources.ApplyResources(this.pnlExDeviceAdrress, "pnlExDeviceAdrress");
            this.pnlExDeviceAdrress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlExDeviceAdrress.Controls.Add(this.txtExDeviceAdrress);
            this.pnlExDeviceAdrress.Name = "pnlExDeviceAdrress";
            // 
            // txtExDeviceAdrress
            // 
            resources.ApplyResources(this.txtExDeviceAdrress, "txtExDeviceAdrress");
            this.txtExDeviceAdrress.Name = "txtExDeviceAdrress";
            // 
            // pnlExDeviceType
            // 
            resources.ApplyResources(this.pnlExDeviceType, "pnlExDeviceType");
            this.pnlExDeviceType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlExDeviceType.Controls.Add(this.cboExDeviceType);
            this.pnlExDeviceType.Name = "pnlExDeviceType";
            // 
            // cboExDeviceType
            // 
            resources.ApplyResources(this.cboExDeviceType, "cboExDeviceType");
            this.cboExDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExDeviceType.FormattingEnabled = true;
            this.cboExDeviceType.Name = "cboExDeviceType";
            // 
            // lblExDeviceType
            // 
            resources.ApplyResources(this.lblExDeviceType, "lblExDeviceType");
            this.lblExDeviceType.AutoEllipsis = true;
            this.lblExDeviceType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblExDeviceType.ForeColor = System.Drawing.Color.White;
            this.lblExDeviceType.Name = "lblExDeviceType";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemExDeviceSettingMain";
            this.Load += new System.EventHandler(this.MiddleItemCommunicationMain_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlExDeviceUsed.ResumeLayout(false);
            this.pnlExDeviceUsed.PerformLayout();
            this.pnlExDevicePortNo.ResumeLayout(false);
            this.pnlExDevicePortNo.PerformLayout();
            this.pnlExDeviceAdrress.ResumeLayout(false);
            this.pnlExDeviceAdrress.PerformLayout();
            this.pnlExDeviceType.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
