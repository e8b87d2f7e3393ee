namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemExDeviceMailServer
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemExDeviceMailServer));
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlStarttls = new System.Windows.Forms.Panel();
            this.rbtnStarttlsOff = new System.Windows.Forms.RadioButton();
            this.rbtnStarttlsOn = new System.Windows.Forms.RadioButton();
            this.pnlServerAuthentication = new System.Windows.Forms.Panel();
            this.rbtnServerAuthenticationOff = new System.Windows.Forms.RadioButton();
            this.rbtnServerAuthenticationOn = new System.Windows.Forms.RadioButton();
            this.lblServerAuthentication = new System.Windows.Forms.Label();
            this.lblStarttls = new System.Windows.Forms.Label();
            this.lblSendMailName = new System.Windows.Forms.Label();
            this.lblSendMailAddress = new System.Windows.Forms.Label();
            this.pnlSendMailName = new System.Windows.Forms.Panel();
            this.txtSendMailName = new System.Windows.Forms.TextBox();
            this.pnlSendMailAddress = new System.Windows.Forms.Panel();
            this.txtSendMailAddress = new System.Windows.Forms.TextBox();
            this.lblAttachedImage = new System.Windows.Forms.Label();
            this.pnlAttachedImage = new System.Windows.Forms.Panel();
            this.rbtnAttachedImageOff = new System.Windows.Forms.RadioButton();
            this.rbtnAttachedImageOn = new System.Windows.Forms.RadioButton();
            this.pnlMailTransmissionMethod = new System.Windows.Forms.Panel();
            this.rbtnMailTransmissionMethodAuto = new System.Windows.Forms.RadioButton();
            this.rbtnMailTransmissionMethodManual = new System.Windows.Forms.RadioButton();
            this.lblMailTransmissionMethod = new System.Windows.Forms.Label();
            this.lblMailServerUserId = new System.Windows.Forms.Label();
            this.pnlMailServerUserId = new System.Windows.Forms.Panel();
            this.txtMailServerUserId = new System.Windows.Forms.TextBox();
            this.lblMailServerAddress = new System.Windows.Forms.Label();
            this.pnlMailServerAddress = new System.Windows.Forms.Panel();
            this.txtMailServerAddress = new System.Windows.Forms.TextBox();
            this.pnlMailServerPassword = new System.Windows.Forms.Panel();
            this.txtMailServerPassword = new System.Windows.Forms.TextBox();
            this.lblMailServerPassword = new System.Windows.Forms.Label();
            this.lblMailServerPort = new System.Windows.Forms.Label();
            this.pnlMailServerPort = new System.Windows.Forms.Panel();
            this.txtMailServerPort = new System.Windows.Forms.TextBox();
            this.tblMain.SuspendLayout();
            this.pnlStarttls.SuspendLayout();
            this.pnlServerAuthentication.SuspendLayout();
            this.pnlSendMailName.SuspendLayout();
            this.pnlSendMailAddress.SuspendLayout();
            this.pnlAttachedImage.SuspendLayout();
            this.pnlMailTransmissionMethod.SuspendLayout();
            this.pnlMailServerUserId.SuspendLayout();
            this.pnlMailServerAddress.SuspendLayout();
            this.pnlMailServerPassword.SuspendLayout();
            this.pnlMailServerPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.pnlStarttls, 1, 8);
            this.tblMain.Controls.Add(this.pnlServerAuthentication, 1, 5);
            this.tblMain.Controls.Add(this.lblServerAuthentication, 0, 5);
            this.tblMain.Controls.Add(this.lblStarttls, 0, 8);
            this.tblMain.Controls.Add(this.lblSendMailName, 0, 3);
            this.tblMain.Controls.Add(this.lblSendMailAddress, 0, 4);
            this.tblMain.Controls.Add(this.pnlSendMailName, 1, 3);
            this.tblMain.Controls.Add(this.pnlSendMailAddress, 1, 4);
            this.tblMain.Controls.Add(this.lblAttachedImage, 0, 9);
            this.tblMain.Controls.Add(this.pnlAttachedImage, 1, 9);
            this.tblMain.Controls.Add(this.pnlMailTransmissionMethod, 1, 0);
            this.tblMain.Controls.Add(this.lblMailTransmissionMethod, 0, 0);
            this.tblMain.Controls.Add(this.lblMailServerUserId, 0, 6);
            this.tblMain.Controls.Add(this.pnlMailServerUserId, 1, 6);
            this.tblMain.Controls.Add(this.lblMailServerAddress, 0, 1);
            this.tblMain.Controls.Add(this.pnlMailServerAddress, 1, 1);
            this.tblMain.Controls.Add(this.pnlMailServerPassword, 1, 7);
            this.tblMain.Controls.Add(this.lblMailServerPassword, 0, 7);
            this.tblMain.Controls.Add(this.lblMailServerPort, 0, 2);
            this.tblMain.Controls.Add(this.pnlMailServerPort, 1, 2);
            this.tblMain.Name = "tblMain";
            // 
            // pnlStarttls
            // 
            this.pnlStarttls.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlStarttls.Controls.Add(this.rbtnStarttlsOff);
            this.pnlStarttls.Controls.Add(this.rbtnStarttlsOn);
            resources.ApplyResources(this.pnlStarttls, "pnlStarttls");
            this.pnlStarttls.Name = "pnlStarttls";
            // 
            // rbtnStarttlsOff
            // 
            resources.ApplyResources(this.rbtnStarttlsOff, "rbtnStarttlsOff");
            this.rbtnStarttlsOff.Checked = true;
            this.rbtnStarttlsOff.ForeColor = System.Drawing.Color.Black;
            this.rbtnStarttlsOff.Name = "rbtnStarttlsOff";
            this.rbtnStarttlsOff.TabStop = true;
            this.rbtnStarttlsOff.UseVisualStyleBackColor = true;
            // 
            // rbtnStarttlsOn
            // 
            resources.ApplyResources(this.rbtnStarttlsOn, "rbtnStarttlsOn");
            this.rbtnStarttlsOn.ForeColor = System.Drawing.Color.Black;
            this.rbtnStarttlsOn.Name = "rbtnStarttlsOn";
            this.rbtnStarttlsOn.UseVisualStyleBackColor = true;
            // 
            // pnlServerAuthentication
            // 
            this.pnlServerAuthentication.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlServerAuthentication.Controls.Add(this.rbtnServerAuthenticationOff);
            this.pnlServerAuthentication.Controls.Add(this.rbtnServerAuthenticationOn);
            resources.ApplyResources(this.pnlServerAuthentication, "pnlServerAuthentication");
            this.pnlServerAuthentication.Name = "pnlServerAuthentication";
            // 
            // rbtnServerAuthenticationOff
            // 
            resources.ApplyResources(this.rbtnServerAuthenticationOff, "rbtnServerAuthenticationOff");
            this.rbtnServerAuthenticationOff.Checked = true;
            this.rbtnServerAuthenticationOff.ForeColor = System.Drawing.Color.Black;
            this.rbtnServerAuthenticationOff.Name = "rbtnServerAuthenticationOff";
            this.rbtnServerAuthenticationOff.TabStop = true;
            this.rbtnServerAuthenticationOff.UseVisualStyleBackColor = true;
            this.rbtnServerAuthenticationOff.CheckedChanged += new System.EventHandler(this.rbtnServerAuthenticationOff_CheckedChanged);
            // 
            // rbtnServerAuthenticationOn
            // 
            resources.ApplyResources(this.rbtnServerAuthenticationOn, "rbtnServerAuthenticationOn");
            this.rbtnServerAuthenticationOn.ForeColor = System.Drawing.Color.Black;
            this.rbtnServerAuthenticationOn.Name = "rbtnServerAuthenticationOn";
            this.rbtnServerAuthenticationOn.UseVisualStyleBackColor = true;
            this.rbtnServerAuthenticationOn.CheckedChanged += new System.EventHandler(this.rbtnServerAuthenticationOn_CheckedChanged);
            // 
            // lblServerAuthentication
            // 
            this.lblServerAuthentication.AutoEllipsis = true;
            this.lblServerAuthentication.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblServerAuthentication, "lblServerAuthentication");
            this.lblServerAuthentication.ForeColor = System.Drawing.Color.White;
            this.lblServerAuthentication.Name = "lblServerAuthentication";
            // 
            // lblStarttls
            // 
            this.lblStarttls.AutoEllipsis = true;
            this.lblStarttls.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblStarttls, "lblStarttls");
            this.lblStarttls.ForeColor = System.Drawing.Color.White;
            this.lblStarttls.Name = "lblStarttls";
            // 
            // lblSendMailName
            // 
            this.lblSendMailName.AutoEllipsis = true;
            this.lblSendMailName.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblSendMailName, "lblSendMailName");
            this.lblSendMailName.ForeColor = System.Drawing.Color.White;
            this.lblSendMailName.Name = "lblSendMailName";
            // 
            // lblSendMailAddress
            // 
            this.lblSendMailAddress.AutoEllipsis = true;
            this.lblSendMailAddress.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblSendMailAddress, "lblSendMailAddress");
            this.lblSendMailAddress.ForeColor = System.Drawing.Color.White;
            this.lblSendMailAddress.Name = "lblSendMailAddress";
            // 
            // pnlSendMailName
            // 
            this.pnlSendMailName.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlSendMailName.Controls.Add(this.txtSendMailName);
            resources.ApplyResources(this.pnlSendMailName, "pnlSendMailName");
            this.pnlSendMailName.Name = "pnlSendMailName";
            // 
            // txtSendMailName
            // 
            resources.ApplyResources(this.txtSendMailName, "txtSendMailName");
            this.txtSendMailName.Name = "txtSendMailName";
            // 
            // pnlSendMailAddress
            // 
            this.pnlSendMailAddress.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlSendMailAddress.Controls.Add(this.txtSendMailAddress);
            resources.ApplyResources(this.pnlSendMailAddress, "pnlSendMailAddress");
            this.pnlSendMailAddress.Name = "pnlSendMailAddress";
            // 
            // txtSendMailAddress
            // 
            resources.ApplyResources(this.txtSendMailAddress, "txtSendMailAddress");
            this.txtSendMailAddress.Name = "txtSendMailAddress";
            // 
            // lblAttachedImage
            // 
            this.lblAttachedImage.AutoEllipsis = true;
            this.lblAttachedImage.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblAttachedImage, "lblAttachedImage");
            this.lblAttachedImage.ForeColor = System.Drawing.Color.White;
            this.lblAttachedImage.Name = "lblAttachedImage";
            // 
            // pnlAttachedImage
            // 
            this.pnlAttachedImage.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlAttachedImage.Controls.Add(this.rbtnAttachedImageOff);
            this.pnlAttachedImage.Controls.Add(this.rbtnAttachedImageOn);
            resources.ApplyResources(this.pnlAttachedImage, "pnlAttachedImage");
            this.pnlAttachedImage.Name = "pnlAttachedImage";
            // 
            // rbtnAttachedImageOff
            // 
            resources.ApplyResources(this.rbtnAttachedImageOff, "rbtnAttachedImageOff");
            this.rbtnAttachedImageOff.Checked = true;
            this.rbtnAttachedImageOff.ForeColor = System.Drawing.Color.Black;
            this.rbtnAttachedImageOff.Name = "rbtnAttachedImageOff";
            this.rbtnAttachedImageOff.TabStop = true;
            this.rbtnAttachedImageOff.UseVisualStyleBackColor = true;
            // 
            // rbtnAttachedImageOn
            // 
            resources.ApplyResources(this.rbtnAttachedImageOn, "rbtnAttachedImageOn");
            this.rbtnAttachedImageOn.ForeColor = System.Drawing.Color.Black;
            this.rbtnAttachedImageOn.Name = "rbtnAttachedImageOn";
            this.rbtnAttachedImageOn.UseVisualStyleBackColor = true;
            // 
            // pnlMailTransmissionMethod
            // 
            this.pnlMailTransmissionMethod.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlMailTransmissionMethod.Controls.Add(this.rbtnMailTransmissionMethodAuto);
            this.pnlMailTransmissionMethod.Controls.Add(this.rbtnMailTransmissionMethodManual);
            resources.ApplyResources(this.pnlMailTransmissionMethod, "pnlMailTransmissionMethod");
            this.pnlMailTransmissionMethod.Name = "pnlMailTransmissionMethod";
            // 
            // rbtnMailTransmissionMethodAuto
            // 
            resources.ApplyResources(this.rbtnMailTransmissionMethodAuto, "rbtnMailTransmissionMethodAuto");
            this.rbtnMailTransmissionMethodAuto.Checked = true;
            this.rbtnMailTransmissionMethodAuto.ForeColor = System.Drawing.Color.Black;
            this.rbtnMailTransmissionMethodAuto.Name = "rbtnMailTransmissionMethodAuto";
            this.rbtnMailTransmissionMethodAuto.TabStop = true;
            this.rbtnMailTransmissionMethodAuto.UseVisualStyleBackColor = true;
            this.rbtnMailTransmissionMethodAuto.CheckedChanged += new System.EventHandler(this.rbtnMailTransmissionMethodAuto_CheckedChanged);
            // 
            // rbtnMailTransmissionMethodManual
            // 
            resources.ApplyResources(this.rbtnMailTransmissionMethodManual, "rbtnMailTransmissionMethodManual");
            this.rbtnMailTransmissionMethodManual.ForeColor = System.Drawing.Color.Black;
            this.rbtnMailTransmissionMethodManual.Name = "rbtnMailTransmissionMethodManual";
            this.rbtnMailTransmissionMethodManual.UseVisualStyleBackColor = true;
            this.rbtnMailTransmissionMethodManual.CheckedChanged += new System.EventHandler(this.rbtnMailTransmissionMethodManual_CheckedChanged);
            // 
            // lblMailTransmissionMethod
            // 
            this.lblMailTransmissionMethod.AutoEllipsis = true;
            this.lblMailTransmissionMethod.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblMailTransmissionMethod, "lblMailTransmissionMethod");
            this.lblMailTransmissionMethod.ForeColor = System.Drawing.Color.White;
            this.lblMailTransmissionMethod.Name = "lblMailTransmissionMethod";
            // 
            // lblMailServerUserId
            // 
            resources.ApplyResources(this.lblMailServerUserId, "lblMailServerUserId");
            this.lblMailServerUserId.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblMailServerUserId.ForeColor = System.Drawing.Color.White;
            this.lblMailServerUserId.Name = "lblMailServerUserId";
            // 
            // pnlMailServerUserId
            // 
            this.pnlMailServerUserId.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlMailServerUserId.Controls.Add(this.txtMailServerUserId);
            resources.ApplyResources(this.pnlMailServerUserId, "pnlMailServerUserId");
            this.pnlMailServerUserId.Name = "pnlMailServerUserId";
            // 
            // txtMailServerUserId
            // 
            resources.ApplyResources(this.txtMailServerUserId, "txtMailServerUserId");
            this.txtMailServerUserId.Name = "txtMailServerUserId";
            // 
            // lblMailServerAddress
            // 
            this.lblMailServerAddress.AutoEllipsis = true;
            this.lblMailServerAddress.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblMailServerAddress, "lblMailServerAddress");
            this.lblMailServerAddress.ForeColor = System.Drawing.Color.White;
            this.lblMailServerAddress.Name = "lblMailServerAddress";
            // 
            // pnlMailServerAddress
            // 
            this.pnlMailServerAddress.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlMailServerAddress.Controls.Add(this.txtMailServerAddress);
            resources.ApplyResources(this.pnlMailServerAddress, "pnlMailServerAddress");
            this.pnlMailServerAddress.Name = "pnlMailServerAddress";
            // 
            // txtMailServerAddress
            // 
            resources.ApplyResources(this.txtMailServerAddress, "txtMailServerAddress");
            this.txtMailServerAddress.Name = "txtMailServerAddress";
            // 
            // pnlMailServerPassword
            // 
            this.pnlMailServerPassword.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlMailServerPassword.Controls.Add(this.txtMailServerPassword);
            resources.ApplyResources(this.pnlMailServerPassword, "pnlMailServerPassword");
            this.pnlMailServerPassword.Name = "pnlMailServerPassword";
            // 
            // txtMailServerPassword
            // 
            resources.ApplyResources(this.txtMailServerPassword, "txtMailServerPassword");
            this.txtMailServerPassword.Name = "txtMailServerPassword";
            this.txtMailServerPassword.UseSystemPasswordChar = true;
            // 
            // lblMailServerPassword
            // 
            this.lblMailServerPassword.AutoEllipsis = true;
            this.lblMailServerPassword.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblMailServerPassword, "lblMailServerPassword");
            this.lblMailServerPassword.ForeColor = System.Drawing.Color.White;
            this.lblMailServerPassword.Name = "lblMailServerPassword";
            // 
            // lblMailServerPort
            // 
            resources.ApplyResources(this.lblMailServerPort, "lblMailServerPort");
            this.lblMailServerPort.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblMailServerPort.ForeColor = System.Drawing.Color.White;
            this.lblMailServerPort.Name = "lblMailServerPort";
            // 
            // pnlMailServerPort
            // 
            this.pnlMailServerPort.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlMailServerPort.Controls.Add(this.txtMailServerPort);
            resources.ApplyResources(this.pnlMailServerPort, "pnlMailServerPort");
            this.pnlMailServerPort.Name = "pnlMailServerPort";
            // 
            // txtMailServerPort
            // 
            resources.ApplyResources(this.txtMailServerPort, "txtMailServerPort");
            this.txtMailServerPort.Name = "txtMailServerPort";
            // 
            // MiddleItemExDeviceMailServer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemExDeviceMailServer";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MiddleItemCommunicationMain_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlStarttls.ResumeLayout(false);
            this.pnlStarttls.PerformLayout();
            this.pnlServerAuthentication.ResumeLayout(false);
            this.pnlServerAuthentication.PerformLayout();
            this.pnlSendMailName.ResumeLayout(false);
            this.pnlSendMailName.PerformLayout();
            this.pnlSendMailAddress.ResumeLayout(false);
            this.pnlSendMailAddress.PerformLayout();
            this.pnlAttachedImage.ResumeLayout(false);
            this.pnlAttachedImage.PerformLayout();
            this.pnlMailTransmissionMethod.ResumeLayout(false);
            this.pnlMailTransmissionMethod.PerformLayout();
            this.pnlMailServerUserId.ResumeLayout(false);
            this.pnlMailServerUserId.PerformLayout();
            this.pnlMailServerAddress.ResumeLayout(false);
            this.pnlMailServerAddress.PerformLayout();
            this.pnlMailServerPassword.ResumeLayout(false);
            this.pnlMailServerPassword.PerformLayout();
            this.pnlMailServerPort.ResumeLayout(false);
            this.pnlMailServerPort.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlMailServerPassword;
        private System.Windows.Forms.Label lblMailServerUserId;
        private System.Windows.Forms.Panel pnlMailServerUserId;
        private System.Windows.Forms.TextBox txtMailServerUserId;
        private System.Windows.Forms.Label lblMailServerAddress;
        private System.Windows.Forms.Panel pnlMailServerAddress;
        private System.Windows.Forms.TextBox txtMailServerAddress;
        private System.Windows.Forms.Panel pnlMailTransmissionMethod;
        private System.Windows.Forms.RadioButton rbtnMailTransmissionMethodAuto;
        private System.Windows.Forms.RadioButton rbtnMailTransmissionMethodManual;
        private System.Windows.Forms.Label lblMailTransmissionMethod;
        private System.Windows.Forms.Label lblMailServerPassword;
        private System.Windows.Forms.Label lblAttachedImage;
        private System.Windows.Forms.Panel pnlAttachedImage;
        private System.Windows.Forms.RadioButton rbtnAttachedImageOff;
        private System.Windows.Forms.RadioButton rbtnAttachedImageOn;
        private System.Windows.Forms.TextBox txtMailServerPassword;
        private System.Windows.Forms.Label lblMailServerPort;
        private System.Windows.Forms.Panel pnlMailServerPort;
        private System.Windows.Forms.TextBox txtMailServerPort;
        private System.Windows.Forms.Label lblSendMailName;
        private System.Windows.Forms.Label lblSendMailAddress;
        private System.Windows.Forms.Panel pnlSendMailName;
        private System.Windows.Forms.TextBox txtSendMailName;
        private System.Windows.Forms.Panel pnlSendMailAddress;
        private System.Windows.Forms.TextBox txtSendMailAddress;
        private System.Windows.Forms.Panel pnlStarttls;
        private System.Windows.Forms.RadioButton rbtnStarttlsOff;
        private System.Windows.Forms.RadioButton rbtnStarttlsOn;
        private System.Windows.Forms.Panel pnlServerAuthentication;
        private System.Windows.Forms.RadioButton rbtnServerAuthenticationOff;
        private System.Windows.Forms.RadioButton rbtnServerAuthenticationOn;
        private System.Windows.Forms.Label lblServerAuthentication;
        private System.Windows.Forms.Label lblStarttls;
    }
}
