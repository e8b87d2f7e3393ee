namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class PageRecNetDns
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelDns = new System.Windows.Forms.Panel();
            this.comboDns = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDns = new System.Windows.Forms.Label();
            this.panelPrimaryAdr = new System.Windows.Forms.Panel();
            this.txtPrimaryAdr4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPrimaryAdr3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPrimaryAdr2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPrimaryAdr1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelPrimaryAdr = new System.Windows.Forms.Label();
            this.panelSecondaryAdr = new System.Windows.Forms.Panel();
            this.txtSecondaryAdr4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtSecondaryAdr1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtSecondaryAdr3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtSecondaryAdr2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.labelSecondaryAdr = new System.Windows.Forms.Label();
            this.panelDomainName = new System.Windows.Forms.Panel();
            this.txtDomainName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelDomainName = new System.Windows.Forms.Label();
            this.panelDns.SuspendLayout();
            this.panelPrimaryAdr.SuspendLayout();
            this.panelSecondaryAdr.SuspendLayout();
            this.panelDomainName.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDns
            // 
            this.panelDns.BackColor = MainApp.SettingColor;
            this.panelDns.Controls.Add(this.comboDns);
            this.panelDns.Controls.Add(this.labelDns);
            this.panelDns.Location = new System.Drawing.Point(18, 20);
            this.panelDns.Name = "panelDns";
            this.panelDns.Size = new System.Drawing.Size(675, 32);
            this.panelDns.TabIndex = 0;
            // 
            // comboDns
            // 
            this.comboDns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDns.Enabled = false;
            this.comboDns.FormattingEnabled = true;
            this.comboDns.Location = new System.Drawing.Point(295, 7);
            this.comboDns.Name = "comboDns";
            this.comboDns.Size = new System.Drawing.Size(147, 21);
            this.comboDns.TabIndex = 1;
            // 
            // labelDns
            // 
            this.labelDns.BackColor = MainApp.TitleColor;
            this.labelDns.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDns.ForeColor = System.Drawing.Color.White;
            this.labelDns.Location = new System.Drawing.Point(0, 0);
            this.labelDns.Name = "labelDns";
            this.labelDns.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDns.Size = new System.Drawing.Size(280, 32);
            this.labelDns.TabIndex = 0;
            this.labelDns.Text = "DNS";
            this.labelDns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPrimaryAdr
            // 
            this.panelPrimaryAdr.BackColor = MainApp.SettingColor;
            this.panelPrimaryAdr.Controls.Add(this.txtPrimaryAdr4);
            this.panelPrimaryAdr.Controls.Add(this.txtPrimaryAdr3);
            this.panelPrimaryAdr.Controls.Add(this.txtPrimaryAdr2);
            this.panelPrimaryAdr.Controls.Add(this.txtPrimaryAdr1);
            this.panelPrimaryAdr.Controls.Add(this.label22);
            this.panelPrimaryAdr.Controls.Add(this.label23);
            this.panelPrimaryAdr.Controls.Add(this.label24);
            this.panelPrimaryAdr.Controls.Add(this.labelPrimaryAdr);
            this.panelPrimaryAdr.Location = new System.Drawing.Point(18, 54);
            this.panelPrimaryAdr.Name = "panelPrimaryAdr";
            this.panelPrimaryAdr.Size = new System.Drawing.Size(675, 32);
            this.panelPrimaryAdr.TabIndex = 1;
            // 
            // txtPrimaryAdr4
            // 
            this.txtPrimaryAdr4.EnableCopyPaste = true;
            this.txtPrimaryAdr4.Enabled = false;
            this.txtPrimaryAdr4.LimitedMode = true;
            this.txtPrimaryAdr4.Location = new System.Drawing.Point(409, 6);
            this.txtPrimaryAdr4.MaxLength = 3;
            this.txtPrimaryAdr4.Name = "txtPrimaryAdr4";
            this.txtPrimaryAdr4.Size = new System.Drawing.Size(33, 20);
            this.txtPrimaryAdr4.TabIndex = 7;
            this.txtPrimaryAdr4.ValidCharcters = "";
            // 
            // txtPrimaryAdr3
            // 
            this.txtPrimaryAdr3.EnableCopyPaste = true;
            this.txtPrimaryAdr3.Enabled = false;
            this.txtPrimaryAdr3.LimitedMode = true;
            this.txtPrimaryAdr3.Location = new System.Drawing.Point(371, 6);
            this.txtPrimaryAdr3.MaxLength = 3;
            this.txtPrimaryAdr3.Name = "txtPrimaryAdr3";
            this.txtPrimaryAdr3.Size = new System.Drawing.Size(33, 20);
            this.txtPrimaryAdr3.TabIndex = 5;
            this.txtPrimaryAdr3.ValidCharcters = "";
            // 
            // txtPrimaryAdr2
            // 
            this.txtPrimaryAdr2.EnableCopyPaste = true;
            this.txtPrimaryAdr2.Enabled = false;
            this.txtPrimaryAdr2.LimitedMode = true;
            this.txtPrimaryAdr2.Location = new System.Drawing.Point(333, 6);
            this.txtPrimaryAdr2.MaxLength = 3;
            this.txtPrimaryAdr2.Name = "txtPrimaryAdr2";
            this.txtPrimaryAdr2.Size = new System.Drawing.Size(33, 20);
            this.txtPrimaryAdr2.TabIndex = 3;
            this.txtPrimaryAdr2.ValidCharcters = "";
            // 
            // txtPrimaryAdr1
            // 
            this.txtPrimaryAdr1.EnableCopyPaste = true;
            this.txtPrimaryAdr1.Enabled = false;
            this.txtPrimaryAdr1.LimitedMode = true;
            this.txtPrimaryAdr1.Location = new System.Drawing.Point(295, 6);
            this.txtPrimaryAdr1.MaxLength = 3;
            this.txtPrimaryAdr1.Name = "txtPrimaryAdr1";
            this.txtPrimaryAdr1.Size = new System.Drawing.Size(33, 20);
            this.txtPrimaryAdr1.TabIndex = 1;
            this.txtPrimaryAdr1.ValidCharcters = "";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(402, 13);
            this.label22.Margin = new System.Windows.Forms.Padding(3);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(10, 13);
            this.label22.TabIndex = 6;
            this.label22.Text = ".";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(364, 13);
            this.label23.Margin = new System.Windows.Forms.Padding(3);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(10, 13);
            this.label23.TabIndex = 4;
            this.label23.Text = ".";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(326, 13);
            this.label24.Margin = new System.Windows.Forms.Padding(3);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(10, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = ".";
            // 
            // labelPrimaryAdr
            // 
            this.labelPrimaryAdr.BackColor = MainApp.TitleColor;
            this.labelPrimaryAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPrimaryAdr.ForeColor = System.Drawing.Color.White;
            this.labelPrimaryAdr.Location = new System.Drawing.Point(0, 0);
            this.labelPrimaryAdr.Name = "labelPrimaryAdr";
            this.labelPrimaryAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPrimaryAdr.Size = new System.Drawing.Size(280, 32);
            this.labelPrimaryAdr.TabIndex = 0;
            this.labelPrimaryAdr.Text = "プライマリアドレス";
            this.labelPrimaryAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSecondaryAdr
            // 
            this.panelSecondaryAdr.BackColor = MainApp.SettingColor;
            this.panelSecondaryAdr.Controls.Add(this.txtSecondaryAdr4);
            this.panelSecondaryAdr.Controls.Add(this.txtSecondaryAdr1);
            this.panelSecondaryAdr.Controls.Add(this.txtSecondaryAdr3);
            this.panelSecondaryAdr.Controls.Add(this.txtSecondaryAdr2);
            this.panelSecondaryAdr.Controls.Add(this.label25);
            this.panelSecondaryAdr.Controls.Add(this.label26);
            this.panelSecondaryAdr.Controls.Add(this.label27);
            this.panelSecondaryAdr.Controls.Add(this.labelSecondaryAdr);
            this.panelSecondaryAdr.Location = new System.Drawing.Point(18, 88);
            this.panelSecondaryAdr.Name = "panelSecondaryAdr";
            this.panelSecondaryAdr.Size = new System.Drawing.Size(675, 32);
            this.panelSecondaryAdr.TabIndex = 2;
            // 
            // txtSecondaryAdr4
            // 
            this.txtSecondaryAdr4.EnableCopyPaste = true;
            this.txtSecondaryAdr4.Enabled = false;
            this.txtSecondaryAdr4.LimitedMode = true;
            this.txtSecondaryAdr4.Location = new System.Drawing.Point(409, 6);
            this.txtSecondaryAdr4.MaxLength = 3;
            this.txtSecondaryAdr4.Name = "txtSecondaryAdr4";
            this.txtSecondaryAdr4.Size = new System.Drawing.Size(33, 20);
            this.txtSecondaryAdr4.TabIndex = 7;
            this.txtSecondaryAdr4.ValidCharcters = "";
            // 
            // txtSecondaryAdr1
            // 
            this.txtSecondaryAdr1.EnableCopyPaste = true;
            this.txtSecondaryAdr1.Enabled = false;
            this.txtSecondaryAdr1.LimitedMode = true;
            this.txtSecondaryAdr1.Location = new System.Drawing.Point(295, 6);
            this.txtSecondaryAdr1.MaxLength = 3;
            this.txtSecondaryAdr1.Name = "txtSecondaryAdr1";
            this.txtSecondaryAdr1.Size = new System.Drawing.Size(33, 20);
            this.txtSecondaryAdr1.TabIndex = 1;
            this.txtSecondaryAdr1.ValidCharcters = "";
            // 
            // txtSecondaryAdr3
            // 
            this.txtSecondaryAdr3.EnableCopyPaste = true;
            this.txtSecondaryAdr3.Enabled = false;
            this.txtSecondaryAdr3.LimitedMode = true;
            this.txtSecondaryAdr3.Location = new System.Drawing.Point(371, 6);
            this.txtSecondaryAdr3.MaxLength = 3;
            this.txtSecondaryAdr3.Name = "txtSecondaryAdr3";
            this.txtSecondaryAdr3.Size = new System.Drawing.Size(33, 20);
            this.txtSecondaryAdr3.TabIndex = 5;
            this.txtSecondaryAdr3.ValidCharcters = "";
            // 
            // txtSecondaryAdr2
            // 
            this.txtSecondaryAdr2.EnableCopyPaste = true;
            this.txtSecondaryAdr2.Enabled = false;
            this.txtSecondaryAdr2.LimitedMode = true;
            this.txtSecondaryAdr2.Location = new System.Drawing.Point(333, 6);
            this.txtSecondaryAdr2.MaxLength = 3;
            this.txtSecondaryAdr2.Name = "txtSecondaryAdr2";
            this.txtSecondaryAdr2.Size = new System.Drawing.Size(33, 20);
            this.txtSecondaryAdr2.TabIndex = 3;
            this.txtSecondaryAdr2.ValidCharcters = "";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(402, 13);
            this.label25.Margin = new System.Windows.Forms.Padding(3);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(10, 13);
            this.label25.TabIndex = 6;
            this.label25.Text = ".";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(364, 13);
            this.label26.Margin = new System.Windows.Forms.Padding(3);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(10, 13);
            this.label26.TabIndex = 4;
            this.label26.Text = ".";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(326, 13);
            this.label27.Margin = new System.Windows.Forms.Padding(3);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(10, 13);
            this.label27.TabIndex = 2;
            this.label27.Text = ".";
            // 
            // labelSecondaryAdr
            // 
            this.labelSecondaryAdr.BackColor = MainApp.TitleColor;
            this.labelSecondaryAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSecondaryAdr.ForeColor = System.Drawing.Color.White;
            this.labelSecondaryAdr.Location = new System.Drawing.Point(0, 0);
            this.labelSecondaryAdr.Name = "labelSecondaryAdr";
            this.labelSecondaryAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSecondaryAdr.Size = new System.Drawing.Size(280, 32);
            this.labelSecondaryAdr.TabIndex = 0;
            this.labelSecondaryAdr.Text = "セカンダリアドレス";
            this.labelSecondaryAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDomainName
            // 
            this.panelDomainName.BackColor = MainApp.SettingColor;
            this.panelDomainName.Controls.Add(this.txtDomainName);
            this.panelDomainName.Controls.Add(this.labelDomainName);
            this.panelDomainName.Location = new System.Drawing.Point(18, 122);
            this.panelDomainName.Name = "panelDomainName";
            this.panelDomainName.Size = new System.Drawing.Size(675, 32);
            this.panelDomainName.TabIndex = 3;
            // 
            // txtDomainName
            // 
            this.txtDomainName.EnableCopyPaste = true;
            this.txtDomainName.Enabled = false;
            this.txtDomainName.LimitedMode = true;
            this.txtDomainName.Location = new System.Drawing.Point(295, 6);
            this.txtDomainName.Name = "txtDomainName";
            this.txtDomainName.Size = new System.Drawing.Size(365, 20);
            this.txtDomainName.TabIndex = 1;
            this.txtDomainName.ValidCharcters = "";
            // 
            // labelDomainName
            // 
            this.labelDomainName.BackColor = MainApp.TitleColor;
            this.labelDomainName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDomainName.ForeColor = System.Drawing.Color.White;
            this.labelDomainName.Location = new System.Drawing.Point(0, 0);
            this.labelDomainName.Name = "labelDomainName";
            this.labelDomainName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDomainName.Size = new System.Drawing.Size(280, 32);
            this.labelDomainName.TabIndex = 0;
            this.labelDomainName.Text = "ドメイン名";
            this.labelDomainName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecNetDns
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelDomainName);
            this.Controls.Add(this.panelSecondaryAdr);
            this.Controls.Add(this.panelPrimaryAdr);
            this.Controls.Add(this.panelDns);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecNetDns";
            this.Load += new System.EventHandler(this.PageRecNetDns_Load);
            this.panelDns.ResumeLayout(false);
            this.panelPrimaryAdr.ResumeLayout(false);
            this.panelPrimaryAdr.PerformLayout();
            this.panelSecondaryAdr.ResumeLayout(false);
            this.panelSecondaryAdr.PerformLayout();
            this.panelDomainName.ResumeLayout(false);
            this.panelDomainName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelDns;
        private System.Windows.Forms.Label labelPrimaryAdr;
        private System.Windows.Forms.Label labelSecondaryAdr;
        private System.Windows.Forms.Label labelDomainName;
        private AcForms.TextBoxExt txtDomainName;
        private AcForms.TextBoxExt txtPrimaryAdr4;
        private AcForms.TextBoxExt txtPrimaryAdr3;
        private AcForms.TextBoxExt txtPrimaryAdr2;
        private AcForms.TextBoxExt txtPrimaryAdr1;
        private AcForms.TextBoxExt txtSecondaryAdr4;
        private AcForms.TextBoxExt txtSecondaryAdr1;
        private AcForms.TextBoxExt txtSecondaryAdr3;
        private AcForms.TextBoxExt txtSecondaryAdr2;
        private AcForms.ComboBoxExt comboDns;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        protected System.Windows.Forms.Panel panelDns;
        protected System.Windows.Forms.Panel panelPrimaryAdr;
        protected System.Windows.Forms.Panel panelSecondaryAdr;
        protected System.Windows.Forms.Panel panelDomainName;
        protected enum ErrorWordIds
        {
            Dummy = 0,
            ErrorTitle = 3011015,
            ErrorPrimaryIP = 3011021,
        }
        protected enum WordIds
        {
            Dummy = 0,
            LinkDownDete = 2271001,
            BandwidthCtr = 2271002,
            HttpPortNum = 2271003,
            FtpPortNum = 2271004,
            V4SetUp = 2271005,
            CamPort = 2271006,
            ClPcPort = 2271007,
            MntPort = 2271008,
            Dhcp = 2271009,
            IpAdr = 2271010,
            SubnetMask = 2271011,
            Gateway = 2271012,
            LineSpeed = 2271013,
            Dns = 2271014,
            PrimaryAdr = 2271015,
            SecondaryAdr = 2271016,
            DomainName = 2271017,
            PortForwarding = 2271018,
            PortForwardingSet = 3000009,
        }
    }
}
