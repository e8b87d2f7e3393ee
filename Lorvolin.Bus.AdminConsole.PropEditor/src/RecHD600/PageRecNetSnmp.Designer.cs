namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class PageRecNetSnmp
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
            this.panelCommunity = new System.Windows.Forms.Panel();
            this.txtCommunity = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelCommunity = new System.Windows.Forms.Label();
            this.panelContact = new System.Windows.Forms.Panel();
            this.txtContact = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelContact = new System.Windows.Forms.Label();
            this.panelSystemName = new System.Windows.Forms.Panel();
            this.txtSystemName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelSystemName = new System.Windows.Forms.Label();
            this.panelLocation = new System.Windows.Forms.Panel();
            this.txtLocation = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelLocation = new System.Windows.Forms.Label();
            this.panelCommunity.SuspendLayout();
            this.panelContact.SuspendLayout();
            this.panelSystemName.SuspendLayout();
            this.panelLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCommunity
            // 
            this.panelCommunity.BackColor = MainApp.SettingColor;
            this.panelCommunity.Controls.Add(this.txtCommunity);
            this.panelCommunity.Controls.Add(this.labelCommunity);
            this.panelCommunity.Location = new System.Drawing.Point(18, 20);
            this.panelCommunity.Name = "panelCommunity";
            this.panelCommunity.Size = new System.Drawing.Size(675, 32);
            this.panelCommunity.TabIndex = 0;
            // 
            // txtCommunity
            // 
            this.txtCommunity.EnableCopyPaste = true;
            this.txtCommunity.LimitedMode = true;
            this.txtCommunity.Location = new System.Drawing.Point(295, 6);
            this.txtCommunity.Name = "txtCommunity";
            this.txtCommunity.Size = new System.Drawing.Size(284, 20);
            this.txtCommunity.TabIndex = 1;
            this.txtCommunity.ValidCharcters = "";
            // 
            // labelCommunity
            // 
            this.labelCommunity.BackColor = MainApp.TitleColor;
            this.labelCommunity.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCommunity.ForeColor = System.Drawing.Color.White;
            this.labelCommunity.Location = new System.Drawing.Point(0, 0);
            this.labelCommunity.Name = "labelCommunity";
            this.labelCommunity.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCommunity.Size = new System.Drawing.Size(280, 32);
            this.labelCommunity.TabIndex = 0;
            this.labelCommunity.Text = "コミュニティー名";
            this.labelCommunity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelContact
            // 
            this.panelContact.BackColor = MainApp.SettingColor;
            this.panelContact.Controls.Add(this.txtContact);
            this.panelContact.Controls.Add(this.labelContact);
            this.panelContact.Location = new System.Drawing.Point(18, 122);
            this.panelContact.Name = "panelContact";
            this.panelContact.Size = new System.Drawing.Size(675, 32);
            this.panelContact.TabIndex = 3;
            // 
            // txtContact
            // 
            this.txtContact.EnableCopyPaste = true;
            this.txtContact.LimitedMode = true;
            this.txtContact.Location = new System.Drawing.Point(295, 6);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(284, 20);
            this.txtContact.TabIndex = 1;
            this.txtContact.ValidCharcters = "";
            // 
            // labelContact
            // 
            this.labelContact.BackColor = MainApp.TitleColor;
            this.labelContact.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelContact.ForeColor = System.Drawing.Color.White;
            this.labelContact.Location = new System.Drawing.Point(0, 0);
            this.labelContact.Name = "labelContact";
            this.labelContact.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelContact.Size = new System.Drawing.Size(280, 32);
            this.labelContact.TabIndex = 0;
            this.labelContact.Text = "連絡先";
            this.labelContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSystemName
            // 
            this.panelSystemName.BackColor = MainApp.SettingColor;
            this.panelSystemName.Controls.Add(this.txtSystemName);
            this.panelSystemName.Controls.Add(this.labelSystemName);
            this.panelSystemName.Location = new System.Drawing.Point(18, 54);
            this.panelSystemName.Name = "panelSystemName";
            this.panelSystemName.Size = new System.Drawing.Size(675, 32);
            this.panelSystemName.TabIndex = 1;
            // 
            // txtSystemName
            // 
            this.txtSystemName.EnableCopyPaste = true;
            this.txtSystemName.LimitedMode = true;
            this.txtSystemName.Location = new System.Drawing.Point(295, 6);
            this.txtSystemName.Name = "txtSystemName";
            this.txtSystemName.Size = new System.Drawing.Size(284, 20);
            this.txtSystemName.TabIndex = 1;
            this.txtSystemName.ValidCharcters = "";
            // 
            // labelSystemName
            // 
            this.labelSystemName.BackColor = MainApp.TitleColor;
            this.labelSystemName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSystemName.ForeColor = System.Drawing.Color.White;
            this.labelSystemName.Location = new System.Drawing.Point(0, 0);
            this.labelSystemName.Name = "labelSystemName";
            this.labelSystemName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSystemName.Size = new System.Drawing.Size(280, 32);
            this.labelSystemName.TabIndex = 0;
            this.labelSystemName.Text = "機器名";
            this.labelSystemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLocation
            // 
            this.panelLocation.BackColor = MainApp.SettingColor;
            this.panelLocation.Controls.Add(this.txtLocation);
            this.panelLocation.Controls.Add(this.labelLocation);
            this.panelLocation.Location = new System.Drawing.Point(18, 88);
            this.panelLocation.Name = "panelLocation";
            this.panelLocation.Size = new System.Drawing.Size(675, 32);
            this.panelLocation.TabIndex = 2;
            // 
            // txtLocation
            // 
            this.txtLocation.EnableCopyPaste = true;
            this.txtLocation.LimitedMode = true;
            this.txtLocation.Location = new System.Drawing.Point(295, 6);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(284, 20);
            this.txtLocation.TabIndex = 1;
            this.txtLocation.ValidCharcters = "";
            // 
            // labelLocation
            // 
            this.labelLocation.BackColor = MainApp.TitleColor;
            this.labelLocation.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLocation.ForeColor = System.Drawing.Color.White;
            this.labelLocation.Location = new System.Drawing.Point(0, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLocation.Size = new System.Drawing.Size(280, 32);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "機器の物理的位置";
            this.labelLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecNetSnmp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelLocation);
            this.Controls.Add(this.panelSystemName);
            this.Controls.Add(this.panelContact);
            this.Controls.Add(this.panelCommunity);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecNetSnmp";
            this.Load += new System.EventHandler(this.PageRecNetSnmp_Load);
            this.panelCommunity.ResumeLayout(false);
            this.panelCommunity.PerformLayout();
            this.panelContact.ResumeLayout(false);
            this.panelContact.PerformLayout();
            this.panelSystemName.ResumeLayout(false);
            this.panelSystemName.PerformLayout();
            this.panelLocation.ResumeLayout(false);
            this.panelLocation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelCommunity;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCommunity;
        private System.Windows.Forms.Label labelCommunity;
        private System.Windows.Forms.Panel panelContact;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtContact;
        private System.Windows.Forms.Label labelContact;
        private System.Windows.Forms.Panel panelSystemName;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtSystemName;
        private System.Windows.Forms.Label labelSystemName;
        private System.Windows.Forms.Panel panelLocation;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtLocation;
        private System.Windows.Forms.Label labelLocation;
    }
}
