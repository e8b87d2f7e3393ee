namespace Lorvolin.Bus.AdminConsole.AcForms
{
    partial class UsrAdminRegistForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInfo1 = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelUserName = new System.Windows.Forms.Panel();
            this.txt_UserName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelAdminName = new System.Windows.Forms.Label();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.txtPassword = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelPassword = new System.Windows.Forms.Label();
            this.panelChangePass = new System.Windows.Forms.Panel();
            this.txtChangePass = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelChangePass = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelUserName.SuspendLayout();
            this.panelPassword.SuspendLayout();
            this.panelChangePass.SuspendLayout();
            this.SuspendLayout();
            //
            // labelInfo1
            //
            this.labelInfo1.FixedDraw = false;
            this.labelInfo1.ForeColor = System.Drawing.Color.White;
            this.labelInfo1.Location = new System.Drawing.Point(18, 9);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelInfo1.Size = new System.Drawing.Size(675, 32);
            this.labelInfo1.TabIndex = 35;
            this.labelInfo1.Text = "レコーダーの管理者情報が未登録です。管理者の設定を行ってください。";
            this.labelInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelUserName
            //
            this.panelUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.panelUserName.Controls.Add(this.txt_UserName);
            this.panelUserName.Controls.Add(this.labelAdminName);
            this.panelUserName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelUserName.Location = new System.Drawing.Point(18, 46);
            this.panelUserName.Margin = new System.Windows.Forms.Padding(1);
            this.panelUserName.Name = "panelUserName";
            this.panelUserName.Size = new System.Drawing.Size(675, 32);
            this.panelUserName.TabIndex = 36;
            this.panelUserName.Tag = "PANEL";
            //
            // txt_UserName
            //
            this.txt_UserName.EnableCopyPaste = true;
            this.txt_UserName.Font = new System.Drawing.Font("Arial", 8F);
            this.txt_UserName.LimitedMode = true;
            this.txt_UserName.Location = new System.Drawing.Point(295, 6);
            this.txt_UserName.MaxLength = 32;
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(284, 20);
            this.txt_UserName.TabIndex = 0;
            this.txt_UserName.ValidCharcters = "";
            //
            // labelAdminName
            //
            this.labelAdminName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.labelAdminName.ForeColor = System.Drawing.Color.White;
            this.labelAdminName.Location = new System.Drawing.Point(0, 0);
            this.labelAdminName.Margin = new System.Windows.Forms.Padding(1);
            this.labelAdminName.Name = "labelAdminName";
            this.labelAdminName.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.labelAdminName.Size = new System.Drawing.Size(280, 32);
            this.labelAdminName.TabIndex = 36;
            this.labelAdminName.Tag = "LABEL";
            this.labelAdminName.Text = "管理者名";
            this.labelAdminName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelPassword
            //
            this.panelPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.panelPassword.Controls.Add(this.txtPassword);
            this.panelPassword.Controls.Add(this.labelPassword);
            this.panelPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelPassword.Location = new System.Drawing.Point(18, 80);
            this.panelPassword.Margin = new System.Windows.Forms.Padding(1);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(675, 32);
            this.panelPassword.TabIndex = 37;
            this.panelPassword.Tag = "PANEL";
            //
            // txtPassword
            //
            this.txtPassword.EnableCopyPaste = true;
            this.txtPassword.LimitedMode = true;
            this.txtPassword.Location = new System.Drawing.Point(295, 6);
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(284, 21);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.ValidCharcters = "";
            //
            // labelPassword
            //
            this.labelPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.labelPassword.ForeColor = System.Drawing.Color.White;
            this.labelPassword.Location = new System.Drawing.Point(0, 0);
            this.labelPassword.Margin = new System.Windows.Forms.Padding(1);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.labelPassword.Size = new System.Drawing.Size(280, 37);
            this.labelPassword.TabIndex = 36;
            this.labelPassword.Tag = "LABEL";
            this.labelPassword.Text = "パスワード";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelChangePass
            //
            this.panelChangePass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.panelChangePass.Controls.Add(this.txtChangePass);
            this.panelChangePass.Controls.Add(this.labelChangePass);
            this.panelChangePass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelChangePass.Location = new System.Drawing.Point(18, 114);
            this.panelChangePass.Name = "panelChangePass";
            this.panelChangePass.Size = new System.Drawing.Size(675, 32);
            this.panelChangePass.TabIndex = 38;
            this.panelChangePass.Tag = "PANEL";
            //
            // txtChangePass
            //
            this.txtChangePass.EnableCopyPaste = true;
            this.txtChangePass.LimitedMode = true;
            this.txtChangePass.Location = new System.Drawing.Point(295, 6);
            this.txtChangePass.MaxLength = 32;
            this.txtChangePass.Name = "txtChangePass";
            this.txtChangePass.Size = new System.Drawing.Size(284, 21);
            this.txtChangePass.TabIndex = 0;
            this.txtChangePass.UseSystemPasswordChar = true;
            this.txtChangePass.ValidCharcters = "";
            //
            // labelChangePass
            //
            this.labelChangePass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.labelChangePass.ForeColor = System.Drawing.Color.White;
            this.labelChangePass.Location = new System.Drawing.Point(0, 0);
            this.labelChangePass.Margin = new System.Windows.Forms.Padding(1);
            this.labelChangePass.Name = "labelChangePass";
            this.labelChangePass.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.labelChangePass.Size = new System.Drawing.Size(280, 32);
            this.labelChangePass.TabIndex = 36;
            this.labelChangePass.Tag = "LABEL";
            this.labelChangePass.Text = "パスワード変更";
            this.labelChangePass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnSave
            //
            this.btnSave.Location = new System.Drawing.Point(511, 173);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(606, 173);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 41;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            //
            // UsrAdminRegistForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(708, 222);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelChangePass);
            this.Controls.Add(this.panelPassword);
            this.Controls.Add(this.panelUserName);
            this.Controls.Add(this.labelInfo1);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UsrAdminRegistForm";
            this.panelUserName.ResumeLayout(false);
            this.panelUserName.PerformLayout();
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            this.panelChangePass.ResumeLayout(false);
            this.panelChangePass.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AcForms.LabelExt labelInfo1;
        private System.Windows.Forms.Panel panelUserName;
        private TextBoxExt txt_UserName;
        private System.Windows.Forms.Label labelAdminName;
        private System.Windows.Forms.Panel panelPassword;
        private TextBoxExt txtPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Panel panelChangePass;
        private TextBoxExt txtChangePass;
        private System.Windows.Forms.Label labelChangePass;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
