namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemPOSRegistForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemPOSRegistForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBase1 = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.pnlBase2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.pnlHttpCell10 = new System.Windows.Forms.Panel();
            this.txtIpAddress = new System.Windows.Forms.TextBox();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPOSInfo = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.pnlHttpCell14 = new System.Windows.Forms.Panel();
            this.btnGetRecorderInfo = new System.Windows.Forms.Button();
            this.lblNote3 = new System.Windows.Forms.Label();
            this.lblNote1 = new System.Windows.Forms.Label();
            this.tblFtp = new System.Windows.Forms.TableLayoutPanel();
            this.pnlFtpCell11 = new System.Windows.Forms.Panel();
            this.txtEquipmentName = new System.Windows.Forms.TextBox();
            this.pnlFtpCell10 = new System.Windows.Forms.Panel();
            this.lblDispCatalogName = new System.Windows.Forms.Label();
            this.lblEquipmentCatalogName = new System.Windows.Forms.Label();
            this.lblEquipmentTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.lblCamera = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).BeginInit();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlBase1.SuspendLayout();
            this.pnlBase2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlHttpCell10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlHttpCell14.SuspendLayout();
            this.tblFtp.SuspendLayout();
            this.pnlFtpCell11.SuspendLayout();
            this.pnlFtpCell10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            resources.ApplyResources(this.splTop.Panel1, "splTop.Panel1");
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            resources.ApplyResources(this.splTop.Panel2, "splTop.Panel2");
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_background;
            this.splTop.Panel2.Controls.Add(this.pnlBase1);
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlBase1
            // 
            resources.ApplyResources(this.pnlBase1, "pnlBase1");
            this.pnlBase1.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.pnlBase1.Controls.Add(this.btnSet);
            this.pnlBase1.Controls.Add(this.pnlBase2);
            this.pnlBase1.Name = "pnlBase1";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // pnlBase2
            // 
            resources.ApplyResources(this.pnlBase2, "pnlBase2");
            this.pnlBase2.Controls.Add(this.tableLayoutPanel1);
            this.pnlBase2.Controls.Add(this.lblNote3);
            this.pnlBase2.Controls.Add(this.lblNote1);
            this.pnlBase2.Controls.Add(this.tblFtp);
            this.pnlBase2.Name = "pnlBase2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUserName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlHttpCell10, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPOSInfo, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlHttpCell14, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.AutoEllipsis = true;
            this.lblPassword.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblPassword.ForeColor = System.Drawing.Color.White;
            this.lblPassword.Name = "lblPassword";
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.AutoEllipsis = true;
            this.lblUserName.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Name = "lblUserName";
            // 
            // pnlHttpCell10
            // 
            resources.ApplyResources(this.pnlHttpCell10, "pnlHttpCell10");
            this.pnlHttpCell10.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlHttpCell10.Controls.Add(this.txtIpAddress);
            this.pnlHttpCell10.Name = "pnlHttpCell10";
            // 
            // txtIpAddress
            // 
            resources.ApplyResources(this.txtIpAddress, "txtIpAddress");
            this.txtIpAddress.Name = "txtIpAddress";
            // 
            // lblIpAddress
            // 
            resources.ApplyResources(this.lblIpAddress, "lblIpAddress");
            this.lblIpAddress.AutoEllipsis = true;
            this.lblIpAddress.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblIpAddress.ForeColor = System.Drawing.Color.White;
            this.lblIpAddress.Name = "lblIpAddress";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel1.Controls.Add(this.txtUserName);
            this.panel1.Name = "panel1";
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            // 
            // lblPOSInfo
            // 
            resources.ApplyResources(this.lblPOSInfo, "lblPOSInfo");
            this.lblPOSInfo.AutoEllipsis = true;
            this.lblPOSInfo.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblPOSInfo.ForeColor = System.Drawing.Color.White;
            this.lblPOSInfo.Name = "lblPOSInfo";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel3.Controls.Add(this.txtPassword);
            this.panel3.Name = "panel3";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // pnlHttpCell14
            // 
            resources.ApplyResources(this.pnlHttpCell14, "pnlHttpCell14");
            this.pnlHttpCell14.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlHttpCell14.Controls.Add(this.btnGetRecorderInfo);
            this.pnlHttpCell14.Name = "pnlHttpCell14";
            // 
            // btnGetRecorderInfo
            // 
            resources.ApplyResources(this.btnGetRecorderInfo, "btnGetRecorderInfo");
            this.btnGetRecorderInfo.BackColor = System.Drawing.SystemColors.Control;
            this.btnGetRecorderInfo.Name = "btnGetRecorderInfo";
            this.btnGetRecorderInfo.UseVisualStyleBackColor = false;
            this.btnGetRecorderInfo.Click += new System.EventHandler(this.btnGetPOSInfo_Click);
            // 
            // lblNote3
            // 
            resources.ApplyResources(this.lblNote3, "lblNote3");
            this.lblNote3.AutoEllipsis = true;
            this.lblNote3.ForeColor = System.Drawing.Color.White;
            this.lblNote3.Name = "lblNote3";
            // 
            // lblNote1
            // 
            resources.ApplyResources(this.lblNote1, "lblNote1");
            this.lblNote1.AutoEllipsis = true;
            this.lblNote1.ForeColor = System.Drawing.Color.White;
            this.lblNote1.Name = "lblNote1";
            // 
            // tblFtp
            // 
            resources.ApplyResources(this.tblFtp, "tblFtp");
            this.tblFtp.Controls.Add(this.pnlFtpCell11, 1, 1);
            this.tblFtp.Controls.Add(this.pnlFtpCell10, 1, 0);
            this.tblFtp.Controls.Add(this.lblEquipmentCatalogName, 0, 0);
            this.tblFtp.Controls.Add(this.lblEquipmentTitle, 0, 1);
            this.tblFtp.Controls.Add(this.panel2, 1, 2);
            this.tblFtp.Controls.Add(this.lblCamera, 0, 2);
            this.tblFtp.Name = "tblFtp";
            // 
            // pnlFtpCell11
            // 
            resources.ApplyResources(this.pnlFtpCell11, "pnlFtpCell11");
            this.pnlFtpCell11.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlFtpCell11.Controls.Add(this.txtEquipmentName);
            this.pnlFtpCell11.Name = "pnlFtpCell11";
            // 
            // txtEquipmentName
            // 
            resources.ApplyResources(this.txtEquipmentName, "txtEquipmentName");
            this.txtEquipmentName.Name = "txtEquipmentName";
            // 
            // pnlFtpCell10
            // 
            resources.ApplyResources(this.pnlFtpCell10, "pnlFtpCell10");
            this.pnlFtpCell10.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlFtpCell10.Controls.Add(this.lblDispCatalogName);
            this.pnlFtpCell10.Name = "pnlFtpCell10";
            // 
            // lblDispCatalogName
            // 
            resources.ApplyResources(this.lblDispCatalogName, "lblDispCatalogName");
            this.lblDispCatalogName.AutoEllipsis = true;
            this.lblDispCatalogName.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName.Name = "lblDispCatalogName";
            // 
            // lblEquipmentCatalogName
            // 
            resources.ApplyResources(this.lblEquipmentCatalogName, "lblEquipmentCatalogName");
            this.lblEquipmentCatalogName.AutoEllipsis = true;
            this.lblEquipmentCatalogName.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblEquipmentCatalogName.ForeColor = System.Drawing.Color.White;
            this.lblEquipmentCatalogName.Name = "lblEquipmentCatalogName";
            // 
            // lblEquipmentTitle
            // 
            resources.ApplyResources(this.lblEquipmentTitle, "lblEquipmentTitle");
            this.lblEquipmentTitle.AutoEllipsis = true;
            this.lblEquipmentTitle.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblEquipmentTitle.ForeColor = System.Drawing.Color.White;
            this.lblEquipmentTitle.Name = "lblEquipmentTitle";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel2.Controls.Add(this.btnOpen);
            this.panel2.Name = "panel2";
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lblCamera
            // 
            resources.ApplyResources(this.lblCamera, "lblCamera");
            this.lblCamera.AutoEllipsis = true;
            this.lblCamera.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblCamera.ForeColor = System.Drawing.Color.White;
            this.lblCamera.Name = "lblCamera";
            // 
            // MiddleItemPOSRegistForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemPOSRegistForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MiddleItemPOSRegistForm_FormClosed);
            this.Load += new System.EventHandler(this.MiddleItemPOSRegisterForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel1.PerformLayout();
            this.splTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).EndInit();
            this.splTop.ResumeLayout(false);
            this.pnlBase1.ResumeLayout(false);
            this.pnlBase2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlHttpCell10.ResumeLayout(false);
            this.pnlHttpCell10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlHttpCell14.ResumeLayout(false);
            this.tblFtp.ResumeLayout(false);
            this.pnlFtpCell11.ResumeLayout(false);
            this.pnlFtpCell11.PerformLayout();
            this.pnlFtpCell10.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlBase1;
        private System.Windows.Forms.TableLayoutPanel tblFtp;
        private System.Windows.Forms.Panel pnlBase2;
        private System.Windows.Forms.Label lblNote1;
        private System.Windows.Forms.Label lblNote3;
        private System.Windows.Forms.Panel pnlFtpCell11;
        private System.Windows.Forms.Panel pnlFtpCell10;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblEquipmentCatalogName;
        private System.Windows.Forms.Label lblEquipmentTitle;
        private System.Windows.Forms.TextBox txtEquipmentName;
        private System.Windows.Forms.Label lblDispCatalogName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Panel pnlHttpCell14;
        private System.Windows.Forms.Button btnGetRecorderInfo;
        private System.Windows.Forms.Label lblIpAddress;
        private System.Windows.Forms.Panel pnlHttpCell10;
        private System.Windows.Forms.TextBox txtIpAddress;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPOSInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtPassword;
    }
}
