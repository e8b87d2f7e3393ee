namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class LicenceManageForm
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenceManageForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblRegistrationKey = new System.Windows.Forms.Label();
            this.lblMPRID = new System.Windows.Forms.Label();
            this.lblMPRIDData = new System.Windows.Forms.Label();
            this.txtRegistrationKey1 = new System.Windows.Forms.TextBox();
            this.gbxIDList = new System.Windows.Forms.GroupBox();
            this.txtRegistrationID = new System.Windows.Forms.TextBox();
            this.lblRegistrationID = new System.Windows.Forms.Label();
            this.txtActivationKey = new System.Windows.Forms.TextBox();
            this.lblActivationKey = new System.Windows.Forms.Label();
            this.txtMPRID = new System.Windows.Forms.TextBox();
            this.txtRegistrationKey2 = new System.Windows.Forms.TextBox();
            this.txtRegistrationKey3 = new System.Windows.Forms.TextBox();
            this.txtRegistrationKey4 = new System.Windows.Forms.TextBox();
            this.lblBr1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbxIDList.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblRegistrationKey
            // 
            resources.ApplyResources(this.lblRegistrationKey, "lblRegistrationKey");
            this.lblRegistrationKey.ForeColor = System.Drawing.Color.White;
            this.lblRegistrationKey.Name = "lblRegistrationKey";
            // 
            // lblMPRID
            // 
            resources.ApplyResources(this.lblMPRID, "lblMPRID");
            this.lblMPRID.ForeColor = System.Drawing.Color.White;
            this.lblMPRID.Name = "lblMPRID";
            // 
            // lblMPRIDData
            // 
            resources.ApplyResources(this.lblMPRIDData, "lblMPRIDData");
            this.lblMPRIDData.ForeColor = System.Drawing.Color.White;
            this.lblMPRIDData.Name = "lblMPRIDData";
            // 
            // txtRegistrationKey1
            // 
            resources.ApplyResources(this.txtRegistrationKey1, "txtRegistrationKey1");
            this.txtRegistrationKey1.Name = "txtRegistrationKey1";
            this.txtRegistrationKey1.ShortcutsEnabled = false;
            // 
            // gbxIDList
            // 
            this.gbxIDList.Controls.Add(this.txtRegistrationID);
            this.gbxIDList.Controls.Add(this.lblRegistrationID);
            this.gbxIDList.Controls.Add(this.txtActivationKey);
            this.gbxIDList.Controls.Add(this.lblActivationKey);
            this.gbxIDList.Controls.Add(this.txtMPRID);
            this.gbxIDList.Controls.Add(this.lblMPRID);
            resources.ApplyResources(this.gbxIDList, "gbxIDList");
            this.gbxIDList.Name = "gbxIDList";
            this.gbxIDList.TabStop = false;
            // 
            // txtRegistrationID
            // 
            resources.ApplyResources(this.txtRegistrationID, "txtRegistrationID");
            this.txtRegistrationID.Name = "txtRegistrationID";
            this.txtRegistrationID.ReadOnly = true;
            this.txtRegistrationID.ShortcutsEnabled = false;
            this.txtRegistrationID.TabStop = false;
            // 
            // lblRegistrationID
            // 
            resources.ApplyResources(this.lblRegistrationID, "lblRegistrationID");
            this.lblRegistrationID.ForeColor = System.Drawing.Color.White;
            this.lblRegistrationID.Name = "lblRegistrationID";
            // 
            // txtActivationKey
            // 
            resources.ApplyResources(this.txtActivationKey, "txtActivationKey");
            this.txtActivationKey.Name = "txtActivationKey";
            this.txtActivationKey.ReadOnly = true;
            this.txtActivationKey.ShortcutsEnabled = false;
            this.txtActivationKey.TabStop = false;
            // 
            // lblActivationKey
            // 
            resources.ApplyResources(this.lblActivationKey, "lblActivationKey");
            this.lblActivationKey.ForeColor = System.Drawing.Color.White;
            this.lblActivationKey.Name = "lblActivationKey";
            // 
            // txtMPRID
            // 
            resources.ApplyResources(this.txtMPRID, "txtMPRID");
            this.txtMPRID.Name = "txtMPRID";
            this.txtMPRID.ReadOnly = true;
            this.txtMPRID.ShortcutsEnabled = false;
            this.txtMPRID.TabStop = false;
            // 
            // txtRegistrationKey2
            // 
            resources.ApplyResources(this.txtRegistrationKey2, "txtRegistrationKey2");
            this.txtRegistrationKey2.Name = "txtRegistrationKey2";
            this.txtRegistrationKey2.ShortcutsEnabled = false;
            // 
            // txtRegistrationKey3
            // 
            resources.ApplyResources(this.txtRegistrationKey3, "txtRegistrationKey3");
            this.txtRegistrationKey3.Name = "txtRegistrationKey3";
            this.txtRegistrationKey3.ShortcutsEnabled = false;
            // 
            // txtRegistrationKey4
            // 
            resources.ApplyResources(this.txtRegistrationKey4, "txtRegistrationKey4");
            this.txtRegistrationKey4.Name = "txtRegistrationKey4";
            this.txtRegistrationKey4.ShortcutsEnabled = false;
            // 
            // lblBr1
            // 
            resources.ApplyResources(this.lblBr1, "lblBr1");
            this.lblBr1.ForeColor = System.Drawing.Color.White;
            this.lblBr1.Name = "lblBr1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // LicenceManageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblBr1);
            this.Controls.Add(this.txtRegistrationKey4);
            this.Controls.Add(this.txtRegistrationKey3);
            this.Controls.Add(this.txtRegistrationKey2);
            this.Controls.Add(this.txtRegistrationKey1);
            this.Controls.Add(this.lblMPRIDData);
            this.Controls.Add(this.lblRegistrationKey);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbxIDList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenceManageForm";
            this.Load += new System.EventHandler(this.LicenceManageForm_Load);
            this.gbxIDList.ResumeLayout(false);
            this.gbxIDList.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblRegistrationKey;
        private System.Windows.Forms.Label lblMPRID;
        private System.Windows.Forms.Label lblMPRIDData;
        private System.Windows.Forms.TextBox txtRegistrationKey1;
        private System.Windows.Forms.GroupBox gbxIDList;
        private System.Windows.Forms.TextBox txtMPRID;
        private System.Windows.Forms.TextBox txtRegistrationID;
        private System.Windows.Forms.Label lblRegistrationID;
        private System.Windows.Forms.TextBox txtActivationKey;
        private System.Windows.Forms.Label lblActivationKey;
        private System.Windows.Forms.TextBox txtRegistrationKey2;
        private System.Windows.Forms.TextBox txtRegistrationKey3;
        private System.Windows.Forms.TextBox txtRegistrationKey4;
        private System.Windows.Forms.Label lblBr1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
