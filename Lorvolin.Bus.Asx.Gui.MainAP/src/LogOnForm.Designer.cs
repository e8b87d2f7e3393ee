namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class LogOnForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogOnForm));
            this.lblUserID = new System.Windows.Forms.Label();
            this.lblPasword = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.txtPasword = new System.Windows.Forms.TextBox();
            this.btnLogOnOK = new System.Windows.Forms.Button();
            this.btnLogOnCancel = new System.Windows.Forms.Button();
            this.btnChgPwd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserID
            // 
            resources.ApplyResources(this.lblUserID, "lblUserID");
            this.lblUserID.ForeColor = System.Drawing.SystemColors.Window;
            this.lblUserID.Name = "lblUserID";
            // 
            // lblPasword
            // 
            resources.ApplyResources(this.lblPasword, "lblPasword");
            this.lblPasword.ForeColor = System.Drawing.SystemColors.Window;
            this.lblPasword.Name = "lblPasword";
            // 
            // txtUserID
            // 
            this.txtUserID.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtUserID, "txtUserID");
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.ShortcutsEnabled = false;
            this.txtUserID.Tag = "0";
            this.txtUserID.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtPasword
            // 
            this.txtPasword.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPasword, "txtPasword");
            this.txtPasword.Name = "txtPasword";
            this.txtPasword.ShortcutsEnabled = false;
            this.txtPasword.Tag = "1";
            this.txtPasword.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // btnLogOnOK
            // 
            this.btnLogOnOK.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLogOnOK, "btnLogOnOK");
            this.btnLogOnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLogOnOK.Name = "btnLogOnOK";
            this.btnLogOnOK.UseVisualStyleBackColor = false;
            this.btnLogOnOK.Click += new System.EventHandler(this.btnLogOnOK_Click);
            // 
            // btnLogOnCancel
            // 
            this.btnLogOnCancel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLogOnCancel, "btnLogOnCancel");
            this.btnLogOnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLogOnCancel.Name = "btnLogOnCancel";
            this.btnLogOnCancel.UseVisualStyleBackColor = false;
            this.btnLogOnCancel.Click += new System.EventHandler(this.btnLogOnCancel_Click);
            // 
            // btnChgPwd
            // 
            resources.ApplyResources(this.btnChgPwd, "btnChgPwd");
            this.btnChgPwd.Name = "btnChgPwd";
            this.btnChgPwd.UseVisualStyleBackColor = true;
            this.btnChgPwd.Click += new System.EventHandler(this.btnChgPwd_Click);
            // 
            // LogOnForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.btnChgPwd);
            this.Controls.Add(this.btnLogOnCancel);
            this.Controls.Add(this.btnLogOnOK);
            this.Controls.Add(this.txtPasword);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.lblPasword);
            this.Controls.Add(this.lblUserID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogOnForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.Label lblPasword;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.TextBox txtPasword;
        private System.Windows.Forms.Button btnLogOnOK;
        private System.Windows.Forms.Button btnLogOnCancel;
        private System.Windows.Forms.Button btnChgPwd;
    }
}
