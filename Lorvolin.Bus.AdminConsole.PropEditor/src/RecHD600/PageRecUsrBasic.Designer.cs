namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    using System.Windows.Forms;

    public partial class PageRecUsrBasic : CommonPageSetup
    {
        protected enum WordIds
        {
            Dummy = 0,
            UsrAuth = 2281001,
            HostAuth = 2281002,
            LabelNetwork = 2281053,
            LabelFrontPanel = 2281050,
            LabelAutoLoginUser = 2281051,
            LabelAutoLogin = 2281052,
            LabelAutoLogout = 2281100,
            LabelQuickLogin = 2281130,
            LabelPSData = 2281131,
            LabelPSDuser = 2281132
        }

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
            this.panelUsrAuth = new System.Windows.Forms.Panel();
            this.radioUsrAuthOff = new System.Windows.Forms.RadioButton();
            this.radioUsrAuthOn = new System.Windows.Forms.RadioButton();
            this.labelUsrAuth = new System.Windows.Forms.Label();
            this.labelHostAuth = new System.Windows.Forms.Label();
            this.radioHostAuthOn = new System.Windows.Forms.RadioButton();
            this.radioHostAuthOff = new System.Windows.Forms.RadioButton();
            this.panelHostAuth = new System.Windows.Forms.Panel();
            this.labelFrontPanel = new System.Windows.Forms.Label();
            this.labelNetwork = new System.Windows.Forms.Label();
            this.panelDdnsInterval = new System.Windows.Forms.Panel();
            this.comboAutoLoginUser = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelAutoLoginUser = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioAutoLoginOff = new System.Windows.Forms.RadioButton();
            this.labelAutoLogin = new System.Windows.Forms.Label();
            this.radioAutoLoginOn = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboAutoLogout = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelAutoLogout = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioQuickLoginOff = new System.Windows.Forms.RadioButton();
            this.labelQuickLogin = new System.Windows.Forms.Label();
            this.radioQuickLoginOn = new System.Windows.Forms.RadioButton();
            this.labelPSData = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comboPSDuser = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPSDuser = new System.Windows.Forms.Label();
            this.panelUsrAuth.SuspendLayout();
            this.panelHostAuth.SuspendLayout();
            this.panelDdnsInterval.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUsrAuth
            // 
            this.panelUsrAuth.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelUsrAuth.Controls.Add(this.radioUsrAuthOff);
            this.panelUsrAuth.Controls.Add(this.radioUsrAuthOn);
            this.panelUsrAuth.Controls.Add(this.labelUsrAuth);
            this.panelUsrAuth.Location = new System.Drawing.Point(18, 54);
            this.panelUsrAuth.Name = "panelUsrAuth";
            this.panelUsrAuth.Size = new System.Drawing.Size(675, 32);
            this.panelUsrAuth.TabIndex = 1;
            // 
            // radioUsrAuthOff
            // 
            this.radioUsrAuthOff.AutoSize = true;
            this.radioUsrAuthOff.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioUsrAuthOff.Location = new System.Drawing.Point(491, 8);
            this.radioUsrAuthOff.Name = "radioUsrAuthOff";
            this.radioUsrAuthOff.Size = new System.Drawing.Size(42, 17);
            this.radioUsrAuthOff.TabIndex = 2;
            this.radioUsrAuthOff.Text = "Off";
            this.radioUsrAuthOff.UseVisualStyleBackColor = false;
            // 
            // radioUsrAuthOn
            // 
            this.radioUsrAuthOn.AutoSize = true;
            this.radioUsrAuthOn.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioUsrAuthOn.Checked = true;
            this.radioUsrAuthOn.Location = new System.Drawing.Point(295, 8);
            this.radioUsrAuthOn.Name = "radioUsrAuthOn";
            this.radioUsrAuthOn.Size = new System.Drawing.Size(41, 17);
            this.radioUsrAuthOn.TabIndex = 1;
            this.radioUsrAuthOn.TabStop = true;
            this.radioUsrAuthOn.Text = "On";
            this.radioUsrAuthOn.UseVisualStyleBackColor = false;
            // 
            // labelUsrAuth
            // 
            this.labelUsrAuth.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelUsrAuth.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUsrAuth.ForeColor = System.Drawing.Color.White;
            this.labelUsrAuth.Location = new System.Drawing.Point(0, 0);
            this.labelUsrAuth.Name = "labelUsrAuth";
            this.labelUsrAuth.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.labelUsrAuth.Size = new System.Drawing.Size(280, 32);
            this.labelUsrAuth.TabIndex = 0;
            this.labelUsrAuth.Text = "ユーザー認証";
            this.labelUsrAuth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHostAuth
            // 
            this.labelHostAuth.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelHostAuth.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelHostAuth.ForeColor = System.Drawing.Color.White;
            this.labelHostAuth.Location = new System.Drawing.Point(0, 0);
            this.labelHostAuth.Name = "labelHostAuth";
            this.labelHostAuth.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.labelHostAuth.Size = new System.Drawing.Size(280, 32);
            this.labelHostAuth.TabIndex = 0;
            this.labelHostAuth.Text = "ホスト認証";
            this.labelHostAuth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioHostAuthOn
            // 
            this.radioHostAuthOn.AutoSize = true;
            this.radioHostAuthOn.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioHostAuthOn.Checked = true;
            this.radioHostAuthOn.Location = new System.Drawing.Point(295, 8);
            this.radioHostAuthOn.Name = "radioHostAuthOn";
            this.radioHostAuthOn.Size = new System.Drawing.Size(41, 17);
            this.radioHostAuthOn.TabIndex = 1;
            this.radioHostAuthOn.TabStop = true;
            this.radioHostAuthOn.Text = "On";
            this.radioHostAuthOn.UseVisualStyleBackColor = false;
            // 
            // radioHostAuthOff
            // 
            this.radioHostAuthOff.AutoSize = true;
            this.radioHostAuthOff.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioHostAuthOff.Location = new System.Drawing.Point(491, 8);
            this.radioHostAuthOff.Name = "radioHostAuthOff";
            this.radioHostAuthOff.Size = new System.Drawing.Size(42, 17);
            this.radioHostAuthOff.TabIndex = 2;
            this.radioHostAuthOff.Text = "Off";
            this.radioHostAuthOff.UseVisualStyleBackColor = false;
            // 
            // panelHostAuth
            // 
            this.panelHostAuth.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelHostAuth.Controls.Add(this.radioHostAuthOff);
            this.panelHostAuth.Controls.Add(this.radioHostAuthOn);
            this.panelHostAuth.Controls.Add(this.labelHostAuth);
            this.panelHostAuth.Location = new System.Drawing.Point(18, 88);
            this.panelHostAuth.Name = "panelHostAuth";
            this.panelHostAuth.Size = new System.Drawing.Size(675, 32);
            this.panelHostAuth.TabIndex = 2;
            // 
            // labelFrontPanel
            // 
            this.labelFrontPanel.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelFrontPanel.ForeColor = System.Drawing.Color.White;
            this.labelFrontPanel.Location = new System.Drawing.Point(18, 122);
            this.labelFrontPanel.Name = "labelFrontPanel";
            this.labelFrontPanel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFrontPanel.Size = new System.Drawing.Size(675, 32);
            this.labelFrontPanel.TabIndex = 3;
            this.labelFrontPanel.Text = "フロントパネル運用";
            this.labelFrontPanel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNetwork
            // 
            this.labelNetwork.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelNetwork.ForeColor = System.Drawing.Color.White;
            this.labelNetwork.Location = new System.Drawing.Point(18, 20);
            this.labelNetwork.Name = "labelNetwork";
            this.labelNetwork.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNetwork.Size = new System.Drawing.Size(675, 32);
            this.labelNetwork.TabIndex = 0;
            this.labelNetwork.Text = "ネットワーク運用";
            this.labelNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDdnsInterval
            // 
            this.panelDdnsInterval.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelDdnsInterval.Controls.Add(this.comboAutoLoginUser);
            this.panelDdnsInterval.Controls.Add(this.labelAutoLoginUser);
            this.panelDdnsInterval.Location = new System.Drawing.Point(18, 156);
            this.panelDdnsInterval.Name = "panelDdnsInterval";
            this.panelDdnsInterval.Size = new System.Drawing.Size(675, 32);
            this.panelDdnsInterval.TabIndex = 4;
            // 
            // comboAutoLoginUser
            // 
            this.comboAutoLoginUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAutoLoginUser.FormattingEnabled = true;
            this.comboAutoLoginUser.Location = new System.Drawing.Point(295, 6);
            this.comboAutoLoginUser.Name = "comboAutoLoginUser";
            this.comboAutoLoginUser.Size = new System.Drawing.Size(130, 21);
            this.comboAutoLoginUser.TabIndex = 1;
            // 
            // labelAutoLoginUser
            // 
            this.labelAutoLoginUser.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelAutoLoginUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAutoLoginUser.ForeColor = System.Drawing.Color.White;
            this.labelAutoLoginUser.Location = new System.Drawing.Point(0, 0);
            this.labelAutoLoginUser.Name = "labelAutoLoginUser";
            this.labelAutoLoginUser.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.labelAutoLoginUser.Size = new System.Drawing.Size(280, 32);
            this.labelAutoLoginUser.TabIndex = 0;
            this.labelAutoLoginUser.Text = "オートログインユーザー";
            this.labelAutoLoginUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panel1.Controls.Add(this.radioAutoLoginOff);
            this.panel1.Controls.Add(this.labelAutoLogin);
            this.panel1.Controls.Add(this.radioAutoLoginOn);
            this.panel1.Location = new System.Drawing.Point(18, 190);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 32);
            this.panel1.TabIndex = 5;
            // 
            // radioAutoLoginOff
            // 
            this.radioAutoLoginOff.AutoSize = true;
            this.radioAutoLoginOff.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioAutoLoginOff.Location = new System.Drawing.Point(491, 8);
            this.radioAutoLoginOff.Name = "radioAutoLoginOff";
            this.radioAutoLoginOff.Size = new System.Drawing.Size(42, 17);
            this.radioAutoLoginOff.TabIndex = 2;
            this.radioAutoLoginOff.Text = "Off";
            this.radioAutoLoginOff.UseVisualStyleBackColor = false;
            // 
            // labelAutoLogin
            // 
            this.labelAutoLogin.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelAutoLogin.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAutoLogin.ForeColor = System.Drawing.Color.White;
            this.labelAutoLogin.Location = new System.Drawing.Point(0, 0);
            this.labelAutoLogin.Name = "labelAutoLogin";
            this.labelAutoLogin.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.labelAutoLogin.Size = new System.Drawing.Size(280, 32);
            this.labelAutoLogin.TabIndex = 0;
            this.labelAutoLogin.Text = "オートログイン";
            this.labelAutoLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioAutoLoginOn
            // 
            this.radioAutoLoginOn.AutoSize = true;
            this.radioAutoLoginOn.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioAutoLoginOn.Checked = true;
            this.radioAutoLoginOn.Location = new System.Drawing.Point(295, 8);
            this.radioAutoLoginOn.Name = "radioAutoLoginOn";
            this.radioAutoLoginOn.Size = new System.Drawing.Size(41, 17);
            this.radioAutoLoginOn.TabIndex = 1;
            this.radioAutoLoginOn.TabStop = true;
            this.radioAutoLoginOn.Text = "On";
            this.radioAutoLoginOn.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panel2.Controls.Add(this.comboAutoLogout);
            this.panel2.Controls.Add(this.labelAutoLogout);
            this.panel2.Location = new System.Drawing.Point(18, 224);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(675, 32);
            this.panel2.TabIndex = 6;
            // 
            // comboAutoLogout
            // 
            this.comboAutoLogout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAutoLogout.FormattingEnabled = true;
            this.comboAutoLogout.Location = new System.Drawing.Point(295, 6);
            this.comboAutoLogout.Name = "comboAutoLogout";
            this.comboAutoLogout.Size = new System.Drawing.Size(130, 21);
            this.comboAutoLogout.TabIndex = 1;
            // 
            // labelAutoLogout
            // 
            this.labelAutoLogout.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelAutoLogout.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAutoLogout.ForeColor = System.Drawing.Color.White;
            this.labelAutoLogout.Location = new System.Drawing.Point(0, 0);
            this.labelAutoLogout.Name = "labelAutoLogout";
            this.labelAutoLogout.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.labelAutoLogout.Size = new System.Drawing.Size(280, 32);
            this.labelAutoLogout.TabIndex = 0;
            this.labelAutoLogout.Text = "オートログアウト";
            this.labelAutoLogout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panel3.Controls.Add(this.radioQuickLoginOff);
            this.panel3.Controls.Add(this.labelQuickLogin);
            this.panel3.Controls.Add(this.radioQuickLoginOn);
            this.panel3.Location = new System.Drawing.Point(18, 258);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(675, 32);
            this.panel3.TabIndex = 7;
            // 
            // radioQuickLoginOff
            // 
            this.radioQuickLoginOff.AutoSize = true;
            this.radioQuickLoginOff.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioQuickLoginOff.Location = new System.Drawing.Point(491, 8);
            this.radioQuickLoginOff.Name = "radioQuickLoginOff";
            this.radioQuickLoginOff.Size = new System.Drawing.Size(42, 17);
            this.radioQuickLoginOff.TabIndex = 2;
            this.radioQuickLoginOff.Text = "Off";
            this.radioQuickLoginOff.UseVisualStyleBackColor = false;
            // 
            // labelQuickLogin
            // 
            this.labelQuickLogin.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelQuickLogin.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelQuickLogin.ForeColor = System.Drawing.Color.White;
            this.labelQuickLogin.Location = new System.Drawing.Point(0, 0);
            this.labelQuickLogin.Name = "labelQuickLogin";
            this.labelQuickLogin.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.labelQuickLogin.Size = new System.Drawing.Size(280, 32);
            this.labelQuickLogin.TabIndex = 0;
            this.labelQuickLogin.Text = "簡易ログイン";
            this.labelQuickLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioQuickLoginOn
            // 
            this.radioQuickLoginOn.AutoSize = true;
            this.radioQuickLoginOn.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioQuickLoginOn.Checked = true;
            this.radioQuickLoginOn.Location = new System.Drawing.Point(295, 8);
            this.radioQuickLoginOn.Name = "radioQuickLoginOn";
            this.radioQuickLoginOn.Size = new System.Drawing.Size(41, 17);
            this.radioQuickLoginOn.TabIndex = 1;
            this.radioQuickLoginOn.TabStop = true;
            this.radioQuickLoginOn.Text = "On";
            this.radioQuickLoginOn.UseVisualStyleBackColor = false;
            // 
            // labelPSData
            // 
            this.labelPSData.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelPSData.ForeColor = System.Drawing.Color.White;
            this.labelPSData.Location = new System.Drawing.Point(18, 292);
            this.labelPSData.Name = "labelPSData";
            this.labelPSData.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPSData.Size = new System.Drawing.Size(675, 32);
            this.labelPSData.TabIndex = 8;
            this.labelPSData.Text = "PSD運用";
            this.labelPSData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panel4.Controls.Add(this.comboPSDuser);
            this.panel4.Controls.Add(this.labelPSDuser);
            this.panel4.Location = new System.Drawing.Point(18, 326);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(675, 32);
            this.panel4.TabIndex = 9;
            // 
            // comboPSDuser
            // 
            this.comboPSDuser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPSDuser.FormattingEnabled = true;
            this.comboPSDuser.Location = new System.Drawing.Point(295, 6);
            this.comboPSDuser.Name = "comboPSDuser";
            this.comboPSDuser.Size = new System.Drawing.Size(130, 21);
            this.comboPSDuser.TabIndex = 1;
            // 
            // labelPSDuser
            // 
            this.labelPSDuser.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelPSDuser.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPSDuser.ForeColor = System.Drawing.Color.White;
            this.labelPSDuser.Location = new System.Drawing.Point(0, 0);
            this.labelPSDuser.Name = "labelPSDuser";
            this.labelPSDuser.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.labelPSDuser.Size = new System.Drawing.Size(280, 32);
            this.labelPSDuser.TabIndex = 0;
            this.labelPSDuser.Text = "PSDユーザー";
            this.labelPSDuser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecUsrBasic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = Lorvolin.Bus.AdminConsole.PropEditor.MainApp.BaseColor;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelDdnsInterval);
            this.Controls.Add(this.labelNetwork);
            this.Controls.Add(this.labelPSData);
            this.Controls.Add(this.labelFrontPanel);
            this.Controls.Add(this.panelHostAuth);
            this.Controls.Add(this.panelUsrAuth);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecUsrBasic";
            this.Load += new System.EventHandler(this.PageRecUsrBasic_Load);
            this.VisibleChanged += new System.EventHandler(this.PageRecUsrBasic_VisibleChanged);
            this.panelUsrAuth.ResumeLayout(false);
            this.panelUsrAuth.PerformLayout();
            this.panelHostAuth.ResumeLayout(false);
            this.panelHostAuth.PerformLayout();
            this.panelDdnsInterval.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Panel panelUsrAuth;
        private RadioButton radioUsrAuthOff;
        private RadioButton radioUsrAuthOn;
        private Label labelUsrAuth;
        private Label labelHostAuth;
        private RadioButton radioHostAuthOn;
        private RadioButton radioHostAuthOff;
        private Panel panelHostAuth;
        private Label labelFrontPanel;
        private Label labelNetwork;
        private Panel panelDdnsInterval;
        private AcForms.ComboBoxExt comboAutoLoginUser;
        private Label labelAutoLoginUser;
        private Panel panel1;
        private Label labelAutoLogin;
        private Panel panel2;
        private AcForms.ComboBoxExt comboAutoLogout;
        private Label labelAutoLogout;
        private Panel panel3;
        private Label labelQuickLogin;
        private Label labelPSData;
        private Panel panel4;
        private AcForms.ComboBoxExt comboPSDuser;
        private Label labelPSDuser;
        private RadioButton radioAutoLoginOff;
        private RadioButton radioAutoLoginOn;
        private RadioButton radioQuickLoginOff;
        private RadioButton radioQuickLoginOn;
    }
}
