using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public partial class StaticRootForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Resource release

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelStaticRootFormTbl = new System.Windows.Forms.Panel();
            this.labelNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelGateway = new System.Windows.Forms.Panel();
            this.txtGatewayIpAdr2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelGateway = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.txtGatewayIpAdr1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtGatewayIpAdr3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtGatewayIpAdr4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelSubnetMask = new System.Windows.Forms.Panel();
            this.txtSubnetIpAdr2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelSubnetMask = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.txtSubnetIpAdr1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtSubnetIpAdr3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtSubnetIpAdr4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelNetAddress = new System.Windows.Forms.Panel();
            this.txtNetIpAdr2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelNetworkAddress = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.txtNetIpAdr1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelDot2 = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.txtNetIpAdr3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtNetIpAdr4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelDot1 = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelDot3 = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelStaticRootOnOff = new System.Windows.Forms.Panel();
            this.comboStaticRootOnOff = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelStaticRoot = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelExt1 = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelNetworkSetup = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            this.panelStaticRootFormTbl.SuspendLayout();
            this.panelGateway.SuspendLayout();
            this.panelSubnetMask.SuspendLayout();
            this.panelNetAddress.SuspendLayout();
            this.panelStaticRootOnOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStaticRootFormTbl
            // 
            this.panelStaticRootFormTbl.AutoScroll = true;
            this.panelStaticRootFormTbl.Controls.Add(this.labelNo);
            this.panelStaticRootFormTbl.Controls.Add(this.panelGateway);
            this.panelStaticRootFormTbl.Controls.Add(this.panelSubnetMask);
            this.panelStaticRootFormTbl.Controls.Add(this.panelNetAddress);
            this.panelStaticRootFormTbl.Controls.Add(this.panelStaticRootOnOff);
            this.panelStaticRootFormTbl.Location = new System.Drawing.Point(12, 44);
            this.panelStaticRootFormTbl.Name = "panelStaticRootFormTbl";
            this.panelStaticRootFormTbl.Size = new System.Drawing.Size(500, 140);
            this.panelStaticRootFormTbl.TabIndex = 2;
            // 
            // labelNo
            // 
            this.labelNo.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelNo.ForeColor = System.Drawing.Color.White;
            this.labelNo.Location = new System.Drawing.Point(0, 0);
            this.labelNo.Name = "labelNo";
            this.labelNo.Size = new System.Drawing.Size(60, 137);
            this.labelNo.TabIndex = 0;
            this.labelNo.Text = "1";
            this.labelNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelGateway
            // 
            this.panelGateway.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelGateway.Controls.Add(this.txtGatewayIpAdr2);
            this.panelGateway.Controls.Add(this.labelGateway);
            this.panelGateway.Controls.Add(this.txtGatewayIpAdr1);
            this.panelGateway.Controls.Add(this.txtGatewayIpAdr3);
            this.panelGateway.Controls.Add(label7);
            this.panelGateway.Controls.Add(label9);
            this.panelGateway.Controls.Add(label8);
            this.panelGateway.Controls.Add(this.txtGatewayIpAdr4);
            this.panelGateway.Location = new System.Drawing.Point(64, 105);
            this.panelGateway.Name = "panelGateway";
            this.panelGateway.Size = new System.Drawing.Size(436, 32);
            this.panelGateway.TabIndex = 2;
            // 
            // txtGatewayIpAdr2
            // 
            this.txtGatewayIpAdr2.EnableCopyPaste = true;
            this.txtGatewayIpAdr2.Enabled = false;
            this.txtGatewayIpAdr2.LimitedMode = true;
            this.txtGatewayIpAdr2.Location = new System.Drawing.Point(248, 6);
            this.txtGatewayIpAdr2.MaxLength = 3;
            this.txtGatewayIpAdr2.Name = "txtGatewayIpAdr2";
            this.txtGatewayIpAdr2.Size = new System.Drawing.Size(33, 20);
            this.txtGatewayIpAdr2.TabIndex = 2;
            this.txtGatewayIpAdr2.ValidCharcters = "";
            // 
            // labelGateway
            // 
            this.labelGateway.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelGateway.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelGateway.ForeColor = System.Drawing.Color.White;
            this.labelGateway.Location = new System.Drawing.Point(0, 0);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelGateway.Size = new System.Drawing.Size(200, 32);
            this.labelGateway.TabIndex = 0;
            this.labelGateway.Text = "ゲートウェイ";
            this.labelGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGatewayIpAdr1
            // 
            this.txtGatewayIpAdr1.EnableCopyPaste = true;
            this.txtGatewayIpAdr1.Enabled = false;
            this.txtGatewayIpAdr1.LimitedMode = true;
            this.txtGatewayIpAdr1.Location = new System.Drawing.Point(210, 6);
            this.txtGatewayIpAdr1.MaxLength = 3;
            this.txtGatewayIpAdr1.Name = "txtGatewayIpAdr1";
            this.txtGatewayIpAdr1.Size = new System.Drawing.Size(33, 20);
            this.txtGatewayIpAdr1.TabIndex = 0;
            this.txtGatewayIpAdr1.ValidCharcters = "";
            // 
            // txtGatewayIpAdr3
            // 
            this.txtGatewayIpAdr3.EnableCopyPaste = true;
            this.txtGatewayIpAdr3.Enabled = false;
            this.txtGatewayIpAdr3.LimitedMode = true;
            this.txtGatewayIpAdr3.Location = new System.Drawing.Point(286, 6);
            this.txtGatewayIpAdr3.MaxLength = 3;
            this.txtGatewayIpAdr3.Name = "txtGatewayIpAdr3";
            this.txtGatewayIpAdr3.Size = new System.Drawing.Size(33, 20);
            this.txtGatewayIpAdr3.TabIndex = 4;
            this.txtGatewayIpAdr3.ValidCharcters = "";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Enabled = false;
            label7.Location = new System.Drawing.Point(279, 14);
            label7.Margin = new System.Windows.Forms.Padding(3);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(10, 13);
            label7.TabIndex = 3;
            label7.Text = ".";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Enabled = false;
            label9.Location = new System.Drawing.Point(241, 14);
            label9.Margin = new System.Windows.Forms.Padding(3);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(10, 13);
            label9.TabIndex = 1;
            label9.Text = ".";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Enabled = false;
            label8.Location = new System.Drawing.Point(317, 14);
            label8.Margin = new System.Windows.Forms.Padding(3);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(10, 13);
            label8.TabIndex = 5;
            label8.Text = ".";
            // 
            // txtGatewayIpAdr4
            // 
            this.txtGatewayIpAdr4.EnableCopyPaste = true;
            this.txtGatewayIpAdr4.Enabled = false;
            this.txtGatewayIpAdr4.LimitedMode = true;
            this.txtGatewayIpAdr4.Location = new System.Drawing.Point(324, 6);
            this.txtGatewayIpAdr4.MaxLength = 3;
            this.txtGatewayIpAdr4.Name = "txtGatewayIpAdr4";
            this.txtGatewayIpAdr4.Size = new System.Drawing.Size(33, 20);
            this.txtGatewayIpAdr4.TabIndex = 6;
            this.txtGatewayIpAdr4.ValidCharcters = "";
            // 
            // panelSubnetMask
            // 
            this.panelSubnetMask.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelSubnetMask.Controls.Add(this.txtSubnetIpAdr2);
            this.panelSubnetMask.Controls.Add(this.labelSubnetMask);
            this.panelSubnetMask.Controls.Add(this.txtSubnetIpAdr1);
            this.panelSubnetMask.Controls.Add(label4);
            this.panelSubnetMask.Controls.Add(this.txtSubnetIpAdr3);
            this.panelSubnetMask.Controls.Add(this.txtSubnetIpAdr4);
            this.panelSubnetMask.Controls.Add(label6);
            this.panelSubnetMask.Controls.Add(label5);
            this.panelSubnetMask.Location = new System.Drawing.Point(64, 71);
            this.panelSubnetMask.Name = "panelSubnetMask";
            this.panelSubnetMask.Size = new System.Drawing.Size(436, 32);
            this.panelSubnetMask.TabIndex = 2;
            // 
            // txtSubnetIpAdr2
            // 
            this.txtSubnetIpAdr2.EnableCopyPaste = true;
            this.txtSubnetIpAdr2.Enabled = false;
            this.txtSubnetIpAdr2.LimitedMode = true;
            this.txtSubnetIpAdr2.Location = new System.Drawing.Point(248, 6);
            this.txtSubnetIpAdr2.MaxLength = 3;
            this.txtSubnetIpAdr2.Name = "txtSubnetIpAdr2";
            this.txtSubnetIpAdr2.Size = new System.Drawing.Size(33, 20);
            this.txtSubnetIpAdr2.TabIndex = 2;
            this.txtSubnetIpAdr2.ValidCharcters = "";
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelSubnetMask.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSubnetMask.ForeColor = System.Drawing.Color.White;
            this.labelSubnetMask.Location = new System.Drawing.Point(0, 0);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSubnetMask.Size = new System.Drawing.Size(200, 32);
            this.labelSubnetMask.TabIndex = 0;
            this.labelSubnetMask.Text = "サブネットマスク";
            this.labelSubnetMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSubnetIpAdr1
            // 
            this.txtSubnetIpAdr1.EnableCopyPaste = true;
            this.txtSubnetIpAdr1.Enabled = false;
            this.txtSubnetIpAdr1.LimitedMode = true;
            this.txtSubnetIpAdr1.Location = new System.Drawing.Point(210, 6);
            this.txtSubnetIpAdr1.MaxLength = 3;
            this.txtSubnetIpAdr1.Name = "txtSubnetIpAdr1";
            this.txtSubnetIpAdr1.Size = new System.Drawing.Size(33, 20);
            this.txtSubnetIpAdr1.TabIndex = 0;
            this.txtSubnetIpAdr1.ValidCharcters = "";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(279, 14);
            label4.Margin = new System.Windows.Forms.Padding(3);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(10, 13);
            label4.TabIndex = 3;
            label4.Text = ".";
            // 
            // txtSubnetIpAdr3
            // 
            this.txtSubnetIpAdr3.EnableCopyPaste = true;
            this.txtSubnetIpAdr3.Enabled = false;
            this.txtSubnetIpAdr3.LimitedMode = true;
            this.txtSubnetIpAdr3.Location = new System.Drawing.Point(286, 6);
            this.txtSubnetIpAdr3.MaxLength = 3;
            this.txtSubnetIpAdr3.Name = "txtSubnetIpAdr3";
            this.txtSubnetIpAdr3.Size = new System.Drawing.Size(33, 20);
            this.txtSubnetIpAdr3.TabIndex = 4;
            this.txtSubnetIpAdr3.ValidCharcters = "";
            // 
            // txtSubnetIpAdr4
            // 
            this.txtSubnetIpAdr4.EnableCopyPaste = true;
            this.txtSubnetIpAdr4.Enabled = false;
            this.txtSubnetIpAdr4.LimitedMode = true;
            this.txtSubnetIpAdr4.Location = new System.Drawing.Point(324, 6);
            this.txtSubnetIpAdr4.MaxLength = 3;
            this.txtSubnetIpAdr4.Name = "txtSubnetIpAdr4";
            this.txtSubnetIpAdr4.Size = new System.Drawing.Size(33, 20);
            this.txtSubnetIpAdr4.TabIndex = 6;
            this.txtSubnetIpAdr4.ValidCharcters = "";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(241, 14);
            label6.Margin = new System.Windows.Forms.Padding(3);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(10, 13);
            label6.TabIndex = 1;
            label6.Text = ".";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(317, 14);
            label5.Margin = new System.Windows.Forms.Padding(3);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(10, 13);
            label5.TabIndex = 5;
            label5.Text = ".";
            // 
            // panelNetAddress
            // 
            this.panelNetAddress.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelNetAddress.Controls.Add(this.txtNetIpAdr2);
            this.panelNetAddress.Controls.Add(this.labelNetworkAddress);
            this.panelNetAddress.Controls.Add(this.txtNetIpAdr1);
            this.panelNetAddress.Controls.Add(this.labelDot2);
            this.panelNetAddress.Controls.Add(this.txtNetIpAdr3);
            this.panelNetAddress.Controls.Add(this.txtNetIpAdr4);
            this.panelNetAddress.Controls.Add(this.labelDot1);
            this.panelNetAddress.Controls.Add(this.labelDot3);
            this.panelNetAddress.Location = new System.Drawing.Point(64, 37);
            this.panelNetAddress.Name = "panelNetAddress";
            this.panelNetAddress.Size = new System.Drawing.Size(436, 32);
            this.panelNetAddress.TabIndex = 2;
            // 
            // txtNetIpAdr2
            // 
            this.txtNetIpAdr2.EnableCopyPaste = true;
            this.txtNetIpAdr2.Enabled = false;
            this.txtNetIpAdr2.LimitedMode = true;
            this.txtNetIpAdr2.Location = new System.Drawing.Point(248, 6);
            this.txtNetIpAdr2.MaxLength = 3;
            this.txtNetIpAdr2.Name = "txtNetIpAdr2";
            this.txtNetIpAdr2.Size = new System.Drawing.Size(33, 20);
            this.txtNetIpAdr2.TabIndex = 2;
            this.txtNetIpAdr2.ValidCharcters = "";
            // 
            // labelNetworkAddress
            // 
            this.labelNetworkAddress.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelNetworkAddress.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelNetworkAddress.ForeColor = System.Drawing.Color.White;
            this.labelNetworkAddress.Location = new System.Drawing.Point(0, 0);
            this.labelNetworkAddress.Name = "labelNetworkAddress";
            this.labelNetworkAddress.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNetworkAddress.Size = new System.Drawing.Size(200, 32);
            this.labelNetworkAddress.TabIndex = 0;
            this.labelNetworkAddress.Text = "ネットワークアドレス";
            this.labelNetworkAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNetIpAdr1
            // 
            this.txtNetIpAdr1.EnableCopyPaste = true;
            this.txtNetIpAdr1.Enabled = false;
            this.txtNetIpAdr1.LimitedMode = true;
            this.txtNetIpAdr1.Location = new System.Drawing.Point(210, 6);
            this.txtNetIpAdr1.MaxLength = 3;
            this.txtNetIpAdr1.Name = "txtNetIpAdr1";
            this.txtNetIpAdr1.Size = new System.Drawing.Size(33, 20);
            this.txtNetIpAdr1.TabIndex = 0;
            this.txtNetIpAdr1.ValidCharcters = "";
            // 
            // labelDot2
            // 
            this.labelDot2.AutoSize = true;
            this.labelDot2.Enabled = false;
            this.labelDot2.Location = new System.Drawing.Point(279, 14);
            this.labelDot2.Margin = new System.Windows.Forms.Padding(3);
            this.labelDot2.Name = "labelDot2";
            this.labelDot2.Size = new System.Drawing.Size(10, 13);
            this.labelDot2.TabIndex = 3;
            this.labelDot2.Text = ".";
            // 
            // txtNetIpAdr3
            // 
            this.txtNetIpAdr3.EnableCopyPaste = true;
            this.txtNetIpAdr3.Enabled = false;
            this.txtNetIpAdr3.LimitedMode = true;
            this.txtNetIpAdr3.Location = new System.Drawing.Point(286, 6);
            this.txtNetIpAdr3.MaxLength = 3;
            this.txtNetIpAdr3.Name = "txtNetIpAdr3";
            this.txtNetIpAdr3.Size = new System.Drawing.Size(33, 20);
            this.txtNetIpAdr3.TabIndex = 4;
            this.txtNetIpAdr3.ValidCharcters = "";
            // 
            // txtNetIpAdr4
            // 
            this.txtNetIpAdr4.EnableCopyPaste = true;
            this.txtNetIpAdr4.Enabled = false;
            this.txtNetIpAdr4.LimitedMode = true;
            this.txtNetIpAdr4.Location = new System.Drawing.Point(324, 6);
            this.txtNetIpAdr4.MaxLength = 3;
            this.txtNetIpAdr4.Name = "txtNetIpAdr4";
            this.txtNetIpAdr4.Size = new System.Drawing.Size(33, 20);
            this.txtNetIpAdr4.TabIndex = 6;
            this.txtNetIpAdr4.ValidCharcters = "";
            // 
            // labelDot1
            // 
            this.labelDot1.AutoSize = true;
            this.labelDot1.Enabled = false;
            this.labelDot1.Location = new System.Drawing.Point(241, 14);
            this.labelDot1.Margin = new System.Windows.Forms.Padding(3);
            this.labelDot1.Name = "labelDot1";
            this.labelDot1.Size = new System.Drawing.Size(10, 13);
            this.labelDot1.TabIndex = 1;
            this.labelDot1.Text = ".";
            // 
            // labelDot3
            // 
            this.labelDot3.AutoSize = true;
            this.labelDot3.Enabled = false;
            this.labelDot3.Location = new System.Drawing.Point(317, 14);
            this.labelDot3.Margin = new System.Windows.Forms.Padding(3);
            this.labelDot3.Name = "labelDot3";
            this.labelDot3.Size = new System.Drawing.Size(10, 13);
            this.labelDot3.TabIndex = 5;
            this.labelDot3.Text = ".";
            // 
            // panelStaticRootOnOff
            // 
            this.panelStaticRootOnOff.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelStaticRootOnOff.Controls.Add(this.comboStaticRootOnOff);
            this.panelStaticRootOnOff.Controls.Add(this.labelStaticRoot);
            this.panelStaticRootOnOff.Location = new System.Drawing.Point(64, 3);
            this.panelStaticRootOnOff.Name = "panelStaticRootOnOff";
            this.panelStaticRootOnOff.Size = new System.Drawing.Size(436, 32);
            this.panelStaticRootOnOff.TabIndex = 2;
            // 
            // comboStaticRootOnOff
            // 
            this.comboStaticRootOnOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStaticRootOnOff.Enabled = false;
            this.comboStaticRootOnOff.FormattingEnabled = true;
            this.comboStaticRootOnOff.Location = new System.Drawing.Point(210, 6);
            this.comboStaticRootOnOff.Name = "comboStaticRootOnOff";
            this.comboStaticRootOnOff.Size = new System.Drawing.Size(72, 21);
            this.comboStaticRootOnOff.TabIndex = 0;
            // 
            // labelStaticRoot
            // 
            this.labelStaticRoot.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelStaticRoot.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelStaticRoot.ForeColor = System.Drawing.Color.White;
            this.labelStaticRoot.Location = new System.Drawing.Point(0, 0);
            this.labelStaticRoot.Name = "labelStaticRoot";
            this.labelStaticRoot.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelStaticRoot.Size = new System.Drawing.Size(200, 32);
            this.labelStaticRoot.TabIndex = 0;
            this.labelStaticRoot.Text = "スタティックルート設定";
            this.labelStaticRoot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(425, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelExt1
            // 
            this.labelExt1.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelExt1.ForeColor = System.Drawing.Color.White;
            this.labelExt1.Location = new System.Drawing.Point(12, 9);
            this.labelExt1.Name = "labelExt1";
            this.labelExt1.Size = new System.Drawing.Size(60, 32);
            this.labelExt1.TabIndex = 0;
            this.labelExt1.Text = "No.";
            this.labelExt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNetworkSetup
            // 
            this.labelNetworkSetup.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelNetworkSetup.ForeColor = System.Drawing.Color.White;
            this.labelNetworkSetup.Location = new System.Drawing.Point(74, 9);
            this.labelNetworkSetup.Name = "labelNetworkSetup";
            this.labelNetworkSetup.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNetworkSetup.Size = new System.Drawing.Size(438, 32);
            this.labelNetworkSetup.TabIndex = 1;
            this.labelNetworkSetup.Text = "ネットワーク設定";
            this.labelNetworkSetup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StaticRootForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(524, 229);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelNetworkSetup);
            this.Controls.Add(this.panelStaticRootFormTbl);
            this.Controls.Add(this.labelExt1);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "StaticRootForm";
            this.Text = "スタティックルート";
            this.Load += new System.EventHandler(this.StaticRootForm_Load);
            this.panelStaticRootFormTbl.ResumeLayout(false);
            this.panelGateway.ResumeLayout(false);
            this.panelGateway.PerformLayout();
            this.panelSubnetMask.ResumeLayout(false);
            this.panelSubnetMask.PerformLayout();
            this.panelNetAddress.ResumeLayout(false);
            this.panelNetAddress.PerformLayout();
            this.panelStaticRootOnOff.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelStaticRootFormTbl;
        private System.Windows.Forms.Panel panelStaticRootOnOff;
        private System.Windows.Forms.Panel panelNetAddress;
        private System.Windows.Forms.Panel panelGateway;
        private System.Windows.Forms.Panel panelSubnetMask;
        private LabelExt labelNo;
        private ComboBoxExt comboStaticRootOnOff;
        private LabelExt labelStaticRoot;
        private LabelExt labelNetworkAddress;
        private TextBoxExt txtNetIpAdr2;
        private TextBoxExt txtNetIpAdr1;
        private LabelExt labelDot2;
        private TextBoxExt txtNetIpAdr4;
        private LabelExt labelDot3;
        private LabelExt labelDot1;
        private TextBoxExt txtNetIpAdr3;
        private LabelExt labelSubnetMask;
        private TextBoxExt txtSubnetIpAdr2;
        private TextBoxExt txtSubnetIpAdr1;
        private TextBoxExt txtSubnetIpAdr3;
        private TextBoxExt txtSubnetIpAdr4;
        private LabelExt labelGateway;
        private TextBoxExt txtGatewayIpAdr2;
        private TextBoxExt txtGatewayIpAdr1;
        private TextBoxExt txtGatewayIpAdr4;
        private TextBoxExt txtGatewayIpAdr3;
        private System.Windows.Forms.Button btnCancel;
        private LabelExt labelNetworkSetup;
        private LabelExt labelExt1;
    }
}
