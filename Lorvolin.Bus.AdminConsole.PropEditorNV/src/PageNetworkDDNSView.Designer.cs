namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    partial class PageNetworkDDNSView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbl_NWDdnsSetup_Title = new System.Windows.Forms.Label();
            this.pnl_DDNS = new System.Windows.Forms.Panel();
            this.cmb_DDNS = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_NWDdns_Title = new System.Windows.Forms.Label();
            this.lbl_Viewnet_URL = new System.Windows.Forms.Label();
            this.pnl_Viewnet_URL = new System.Windows.Forms.Panel();
            this.txt_Viewnet_URL = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.pnl_Viewnet_Link = new System.Windows.Forms.Panel();
            this.txt_Viewnet_Link = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lbl_Viewnet_Link = new System.Windows.Forms.Label();
            this.pnl_Viewnet_Interval = new System.Windows.Forms.Panel();
            this.cmb_Viewnet_Interval = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_Viewnet_Interval = new System.Windows.Forms.Label();
            this.pnl_DynDNS_Domain = new System.Windows.Forms.Panel();
            this.txt_DynDDS_Domain = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lbl_DynDNS_Domain = new System.Windows.Forms.Label();
            this.pnl_DynDNS_Interval = new System.Windows.Forms.Panel();
            this.cmb_DynDNS_Interval = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_DynDNS_Interval = new System.Windows.Forms.Label();
            this.pnl_DDNS.SuspendLayout();
            this.pnl_Viewnet_URL.SuspendLayout();
            this.pnl_Viewnet_Link.SuspendLayout();
            this.pnl_Viewnet_Interval.SuspendLayout();
            this.pnl_DynDNS_Domain.SuspendLayout();
            this.pnl_DynDNS_Interval.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_NWDdnsSetup_Title
            // 
            this.lbl_NWDdnsSetup_Title.BackColor = System.Drawing.Color.FromArgb(38, 64, 93);
            this.lbl_NWDdnsSetup_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_NWDdnsSetup_Title.Location = new System.Drawing.Point(10, 10);
            this.lbl_NWDdnsSetup_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NWDdnsSetup_Title.Name = "lbl_NWDdnsSetup_Title";
            this.lbl_NWDdnsSetup_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_NWDdnsSetup_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_NWDdnsSetup_Title.TabIndex = 70;
            this.lbl_NWDdnsSetup_Title.Tag = "LABEL";
            this.lbl_NWDdnsSetup_Title.Text = "DDNS設定";
            this.lbl_NWDdnsSetup_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_DDNS
            // 
            this.pnl_DDNS.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.pnl_DDNS.Controls.Add(this.cmb_DDNS);
            this.pnl_DDNS.Controls.Add(this.lbl_NWDdns_Title);
            this.pnl_DDNS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_DDNS.Location = new System.Drawing.Point(10, 43);
            this.pnl_DDNS.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_DDNS.Name = "pnl_DDNS";
            this.pnl_DDNS.Size = new System.Drawing.Size(675, 31);
            this.pnl_DDNS.TabIndex = 0;
            this.pnl_DDNS.Tag = "PANEL";
            // 
            // cmb_DDNS
            // 
            this.cmb_DDNS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DDNS.FormattingEnabled = true;
            this.cmb_DDNS.Location = new System.Drawing.Point(254, 4);
            this.cmb_DDNS.Name = "cmb_DDNS";
            this.cmb_DDNS.Size = new System.Drawing.Size(245, 23);
            this.cmb_DDNS.TabIndex = 0;
            this.cmb_DDNS.SelectedIndexChanged += new System.EventHandler(this.cmb_DDNS_SelectedIndexChanged);
            // 
            // lbl_NWDdns_Title
            // 
            this.lbl_NWDdns_Title.BackColor = System.Drawing.Color.FromArgb(38, 64, 93);
            this.lbl_NWDdns_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_NWDdns_Title.Location = new System.Drawing.Point(0, 0);
            this.lbl_NWDdns_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NWDdns_Title.Name = "lbl_NWDdns_Title";
            this.lbl_NWDdns_Title.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_NWDdns_Title.Size = new System.Drawing.Size(250, 31);
            this.lbl_NWDdns_Title.TabIndex = 36;
            this.lbl_NWDdns_Title.Tag = "LABEL";
            this.lbl_NWDdns_Title.Text = "DDNS";
            this.lbl_NWDdns_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Viewnet_URL
            // 
            this.lbl_Viewnet_URL.BackColor = System.Drawing.Color.FromArgb(38, 64, 93);
            this.lbl_Viewnet_URL.ForeColor = System.Drawing.Color.White;
            this.lbl_Viewnet_URL.Location = new System.Drawing.Point(0, 0);
            this.lbl_Viewnet_URL.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Viewnet_URL.Name = "lbl_Viewnet_URL";
            this.lbl_Viewnet_URL.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_Viewnet_URL.Size = new System.Drawing.Size(250, 31);
            this.lbl_Viewnet_URL.TabIndex = 36;
            this.lbl_Viewnet_URL.Tag = "LABEL";
            this.lbl_Viewnet_URL.Text = "URL";
            this.lbl_Viewnet_URL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Viewnet_URL
            // 
            this.pnl_Viewnet_URL.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.pnl_Viewnet_URL.Controls.Add(this.txt_Viewnet_URL);
            this.pnl_Viewnet_URL.Controls.Add(this.lbl_Viewnet_URL);
            this.pnl_Viewnet_URL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Viewnet_URL.Location = new System.Drawing.Point(10, 76);
            this.pnl_Viewnet_URL.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Viewnet_URL.Name = "pnl_Viewnet_URL";
            this.pnl_Viewnet_URL.Size = new System.Drawing.Size(675, 31);
            this.pnl_Viewnet_URL.TabIndex = 1;
            this.pnl_Viewnet_URL.Tag = "PANEL";
            // 
            // txt_Viewnet_URL
            // 
            this.txt_Viewnet_URL.EnableCopyPaste = true;
            this.txt_Viewnet_URL.Enabled = false;
            this.txt_Viewnet_URL.LimitedMode = true;
            this.txt_Viewnet_URL.Location = new System.Drawing.Point(254, 3);
            this.txt_Viewnet_URL.Name = "txt_Viewnet_URL";
            this.txt_Viewnet_URL.ReadOnly = true;
            this.txt_Viewnet_URL.Size = new System.Drawing.Size(413, 21);
            this.txt_Viewnet_URL.TabIndex = 0;
            this.txt_Viewnet_URL.ValidCharcters = "";
            // 
            // pnl_Viewnet_Link
            // 
            this.pnl_Viewnet_Link.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.pnl_Viewnet_Link.Controls.Add(this.txt_Viewnet_Link);
            this.pnl_Viewnet_Link.Controls.Add(this.lbl_Viewnet_Link);
            this.pnl_Viewnet_Link.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Viewnet_Link.Location = new System.Drawing.Point(10, 109);
            this.pnl_Viewnet_Link.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Viewnet_Link.Name = "pnl_Viewnet_Link";
            this.pnl_Viewnet_Link.Size = new System.Drawing.Size(675, 31);
            this.pnl_Viewnet_Link.TabIndex = 2;
            this.pnl_Viewnet_Link.Tag = "PANEL";
            // 
            // txt_Viewnet_Link
            // 
            this.txt_Viewnet_Link.EnableCopyPaste = true;
            this.txt_Viewnet_Link.Enabled = false;
            this.txt_Viewnet_Link.LimitedMode = true;
            this.txt_Viewnet_Link.Location = new System.Drawing.Point(254, 3);
            this.txt_Viewnet_Link.Name = "txt_Viewnet_Link";
            this.txt_Viewnet_Link.ReadOnly = true;
            this.txt_Viewnet_Link.Size = new System.Drawing.Size(412, 21);
            this.txt_Viewnet_Link.TabIndex = 0;
            this.txt_Viewnet_Link.ValidCharcters = "";
            // 
            // lbl_Viewnet_Link
            // 
            this.lbl_Viewnet_Link.BackColor = System.Drawing.Color.FromArgb(38, 64, 93);
            this.lbl_Viewnet_Link.ForeColor = System.Drawing.Color.White;
            this.lbl_Viewnet_Link.Location = new System.Drawing.Point(0, 0);
            this.lbl_Viewnet_Link.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Viewnet_Link.Name = "lbl_Viewnet_Link";
            this.lbl_Viewnet_Link.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_Viewnet_Link.Size = new System.Drawing.Size(250, 31);
            this.lbl_Viewnet_Link.TabIndex = 36;
            this.lbl_Viewnet_Link.Tag = "LABEL";
            this.lbl_Viewnet_Link.Text = "Link";
            this.lbl_Viewnet_Link.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Viewnet_Interval
            // 
            this.pnl_Viewnet_Interval.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.pnl_Viewnet_Interval.Controls.Add(this.cmb_Viewnet_Interval);
            this.pnl_Viewnet_Interval.Controls.Add(this.lbl_Viewnet_Interval);
            this.pnl_Viewnet_Interval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Viewnet_Interval.Location = new System.Drawing.Point(10, 142);
            this.pnl_Viewnet_Interval.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Viewnet_Interval.Name = "pnl_Viewnet_Interval";
            this.pnl_Viewnet_Interval.Size = new System.Drawing.Size(675, 31);
            this.pnl_Viewnet_Interval.TabIndex = 3;
            this.pnl_Viewnet_Interval.Tag = "PANEL";
            // 
            // cmb_Viewnet_Interval
            // 
            this.cmb_Viewnet_Interval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Viewnet_Interval.FormattingEnabled = true;
            this.cmb_Viewnet_Interval.Location = new System.Drawing.Point(254, 4);
            this.cmb_Viewnet_Interval.Name = "cmb_Viewnet_Interval";
            this.cmb_Viewnet_Interval.Size = new System.Drawing.Size(245, 23);
            this.cmb_Viewnet_Interval.TabIndex = 0;
            // 
            // lbl_Viewnet_Interval
            // 
            this.lbl_Viewnet_Interval.BackColor = System.Drawing.Color.FromArgb(38, 64, 93);
            this.lbl_Viewnet_Interval.ForeColor = System.Drawing.Color.White;
            this.lbl_Viewnet_Interval.Location = new System.Drawing.Point(0, 0);
            this.lbl_Viewnet_Interval.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Viewnet_Interval.Name = "lbl_Viewnet_Interval";
            this.lbl_Viewnet_Interval.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_Viewnet_Interval.Size = new System.Drawing.Size(250, 31);
            this.lbl_Viewnet_Interval.TabIndex = 36;
            this.lbl_Viewnet_Interval.Tag = "LABEL";
            this.lbl_Viewnet_Interval.Text = "Interval";
            this.lbl_Viewnet_Interval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_DynDNS_Domain
            // 
            this.pnl_DynDNS_Domain.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.pnl_DynDNS_Domain.Controls.Add(this.txt_DynDDS_Domain);
            this.pnl_DynDNS_Domain.Controls.Add(this.lbl_DynDNS_Domain);
            this.pnl_DynDNS_Domain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_DynDNS_Domain.Location = new System.Drawing.Point(10, 175);
            this.pnl_DynDNS_Domain.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_DynDNS_Domain.Name = "pnl_DynDNS_Domain";
            this.pnl_DynDNS_Domain.Size = new System.Drawing.Size(675, 31);
            this.pnl_DynDNS_Domain.TabIndex = 4;
            this.pnl_DynDNS_Domain.Tag = "PANEL";
            // 
            // txt_DynDDS_Domain
            // 
            this.txt_DynDDS_Domain.EnableCopyPaste = true;
            this.txt_DynDDS_Domain.LimitedMode = true;
            this.txt_DynDDS_Domain.Location = new System.Drawing.Point(254, 5);
            this.txt_DynDDS_Domain.Name = "txt_DynDDS_Domain";
            this.txt_DynDDS_Domain.Size = new System.Drawing.Size(412, 21);
            this.txt_DynDDS_Domain.TabIndex = 0;
            this.txt_DynDDS_Domain.ValidCharcters = "";
            // 
            // lbl_DynDNS_Domain
            // 
            this.lbl_DynDNS_Domain.BackColor = System.Drawing.Color.FromArgb(38, 64, 93);
            this.lbl_DynDNS_Domain.ForeColor = System.Drawing.Color.White;
            this.lbl_DynDNS_Domain.Location = new System.Drawing.Point(0, 0);
            this.lbl_DynDNS_Domain.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DynDNS_Domain.Name = "lbl_DynDNS_Domain";
            this.lbl_DynDNS_Domain.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_DynDNS_Domain.Size = new System.Drawing.Size(250, 31);
            this.lbl_DynDNS_Domain.TabIndex = 36;
            this.lbl_DynDNS_Domain.Tag = "LABEL";
            this.lbl_DynDNS_Domain.Text = "Domain";
            this.lbl_DynDNS_Domain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_DynDNS_Interval
            // 
            this.pnl_DynDNS_Interval.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.pnl_DynDNS_Interval.Controls.Add(this.cmb_DynDNS_Interval);
            this.pnl_DynDNS_Interval.Controls.Add(this.lbl_DynDNS_Interval);
            this.pnl_DynDNS_Interval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_DynDNS_Interval.Location = new System.Drawing.Point(10, 208);
            this.pnl_DynDNS_Interval.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_DynDNS_Interval.Name = "pnl_DynDNS_Interval";
            this.pnl_DynDNS_Interval.Size = new System.Drawing.Size(675, 31);
            this.pnl_DynDNS_Interval.TabIndex = 5;
            this.pnl_DynDNS_Interval.Tag = "PANEL";
            // 
            // cmb_DynDNS_Interval
            // 
            this.cmb_DynDNS_Interval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DynDNS_Interval.FormattingEnabled = true;
            this.cmb_DynDNS_Interval.Location = new System.Drawing.Point(254, 4);
            this.cmb_DynDNS_Interval.Name = "cmb_DynDNS_Interval";
            this.cmb_DynDNS_Interval.Size = new System.Drawing.Size(245, 23);
            this.cmb_DynDNS_Interval.TabIndex = 0;
            // 
            // lbl_DynDNS_Interval
            // 
            this.lbl_DynDNS_Interval.BackColor = System.Drawing.Color.FromArgb(38, 64, 93);
            this.lbl_DynDNS_Interval.ForeColor = System.Drawing.Color.White;
            this.lbl_DynDNS_Interval.Location = new System.Drawing.Point(0, 0);
            this.lbl_DynDNS_Interval.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DynDNS_Interval.Name = "lbl_DynDNS_Interval";
            this.lbl_DynDNS_Interval.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_DynDNS_Interval.Size = new System.Drawing.Size(250, 31);
            this.lbl_DynDNS_Interval.TabIndex = 36;
            this.lbl_DynDNS_Interval.Tag = "LABEL";
            this.lbl_DynDNS_Interval.Text = "Interval";
            this.lbl_DynDNS_Interval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PageNetworkDDNSView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.pnl_DynDNS_Interval);
            this.Controls.Add(this.pnl_DynDNS_Domain);
            this.Controls.Add(this.pnl_Viewnet_Interval);
            this.Controls.Add(this.pnl_Viewnet_Link);
            this.Controls.Add(this.pnl_Viewnet_URL);
            this.Controls.Add(this.lbl_NWDdnsSetup_Title);
            this.Controls.Add(this.pnl_DDNS);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageNetworkDDNSView";
            this.Size = new System.Drawing.Size(700, 674);
            this.pnl_DDNS.ResumeLayout(false);
            this.pnl_Viewnet_URL.ResumeLayout(false);
            this.pnl_Viewnet_URL.PerformLayout();
            this.pnl_Viewnet_Link.ResumeLayout(false);
            this.pnl_Viewnet_Link.PerformLayout();
            this.pnl_Viewnet_Interval.ResumeLayout(false);
            this.pnl_DynDNS_Domain.ResumeLayout(false);
            this.pnl_DynDNS_Domain.PerformLayout();
            this.pnl_DynDNS_Interval.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbl_NWDdnsSetup_Title;
        private System.Windows.Forms.Panel pnl_DDNS;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_DDNS;
        private System.Windows.Forms.Label lbl_NWDdns_Title;
        private System.Windows.Forms.Label lbl_Viewnet_URL;
        private System.Windows.Forms.Panel pnl_Viewnet_URL;
        private System.Windows.Forms.Panel pnl_Viewnet_Link;
        private System.Windows.Forms.Label lbl_Viewnet_Link;
        private System.Windows.Forms.Panel pnl_Viewnet_Interval;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_Viewnet_Interval;
        private System.Windows.Forms.Label lbl_Viewnet_Interval;
        private System.Windows.Forms.Panel pnl_DynDNS_Domain;
        private System.Windows.Forms.Label lbl_DynDNS_Domain;
        private System.Windows.Forms.Panel pnl_DynDNS_Interval;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_DynDNS_Interval;
        private System.Windows.Forms.Label lbl_DynDNS_Interval;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txt_DynDDS_Domain;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txt_Viewnet_URL;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txt_Viewnet_Link;
    }
}
