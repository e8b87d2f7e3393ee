namespace Lorvolin.Bus.AdminConsole.PropEditor
{
	using System.ComponentModel;
	using System.Windows.Forms;

    using Lorvolin.Bus.AdminConsole.AcForms;
    using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
    
	partial class UsrBasicForm
	{
        #region Constants
        protected enum NumDefines : int
		{
			Dummy = 0,
			RowNum = 4,
			ColumnNum = 4,
			NumOfPage = 16
		}
		
        protected enum ErrorWordIds : int
		{
			Dummy = 0,
			Error = 110212002,
            ErrorPassword = 112700039,
			ErrorTitle = 3011015,
			ErrorDuplication = 3011016
		}
		
        protected enum WordIds : int
		{
			Dummy = 0,
			AdminName = 2282008,
			UserName = 2282002,
			Password = 2282003,
			AdminPassword = 2283007,
			Confirmation = 2282009,
			Level = 2282004,
			Priority = 2282005,
			StartMonitor = 2282006,
			CamPartition = 2282007,
            Save = 3000003,
			Cancel = 110200041,
            CamNo = 2000129,
            Info1 = 4200171,
            Info2 = 4200172
		}
		
        protected enum ePasswordType
        {
            Dummy,
            AlphaNumeric,
            AlphaNumericSign2,
            Max,
        };
        #endregion

        #region Member Variables
        protected UserAdminSetInfo[] m_userSetting;
		
        protected LinkLabel[] m_pageLinks;
        protected TextBoxExt[] m_textBox;

        protected int m_StartMonitor;
        protected int m_Priority;
        protected int m_Level;
        protected string m_AdminName;
        protected string m_Password;
        protected string m_ChangePass;
        protected int[] m_camPart;
        #endregion

        #region Properties
        public int StartMonitor
        {
            get { return m_StartMonitor; }
            set
            {
                m_StartMonitor = value;
            }
        }
        public int Priority
        {
            get { return m_Priority; }
            set
            {
                m_Priority = value;
            }
        }
        public int Level
        {
            get { return m_Level; }
            set
            {
                m_Level = value;
            }
        }
        public string AdminName
        {
            get { return m_AdminName; }
            set
            {
                m_AdminName = value;
            }
        }
        public string Password
        {
            get { return m_Password; }
            set
            {
                m_Password = value;
            }
        }
        public string ChangePass
        {
            get { return m_ChangePass; }
            set
            {
                m_ChangePass = value;
            }
        }
        public int[] CamPart
        {
            get { return m_camPart; }
            set
            {
                m_camPart = value;
            }
        }
        #endregion

        // Required designer variable.
		private IContainer components;

        protected Panel panelPassword;
        protected TextBoxExt txtPassword;
        protected Label labelPassword;
        protected Panel panelUserName;
        protected TextBoxExt txtAdminName;
        protected Label labelAdminName;
        protected Panel panelLevel;
        protected ComboBoxExt comboLevel;
        protected Label labelLevel;
        protected Panel panelPriority;
        protected ComboBoxExt comboPriority;
        protected Label labelPriority;
        protected Panel panelStartMonitor;
        protected ComboBoxExt comboStartMonitor;
        protected Label labelStartMonitor;
        protected Button btnCancel;
        protected Button btnSave;
        protected Panel panelCamPartitionTbl;
        protected Label labelCamPartition;
        protected Panel panelCamPartition;
        protected ComboBoxExt comboCamPartition;
        protected LabelExt labelCamNo;
        protected Panel panelPageLink;
        protected LinkLabel linkLabelPage4;
        protected LinkLabel linkLabelPage3;
        protected LinkLabel linkLabelPage2;
        protected LinkLabel linkLabelPage1;
        protected Panel panelChangePass;
        protected TextBoxExt txtChangePass;
        protected Label labelChangePass;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
		{
            this.panelPassword = new System.Windows.Forms.Panel();
            this.txtPassword = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelPassword = new System.Windows.Forms.Label();
            this.panelUserName = new System.Windows.Forms.Panel();
            this.txtAdminName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelAdminName = new System.Windows.Forms.Label();
            this.panelLevel = new System.Windows.Forms.Panel();
            this.comboLevel = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelLevel = new System.Windows.Forms.Label();
            this.panelPriority = new System.Windows.Forms.Panel();
            this.comboPriority = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPriority = new System.Windows.Forms.Label();
            this.panelStartMonitor = new System.Windows.Forms.Panel();
            this.comboStartMonitor = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelStartMonitor = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelCamPartitionTbl = new System.Windows.Forms.Panel();
            this.panelPageLink = new System.Windows.Forms.Panel();
            this.linkLabelPage4 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
            this.panelCamPartition = new System.Windows.Forms.Panel();
            this.comboCamPartition = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelCamNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCamPartition = new System.Windows.Forms.Label();
            this.panelChangePass = new System.Windows.Forms.Panel();
            this.txtChangePass = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelChangePass = new System.Windows.Forms.Label();
            this.panelPassword.SuspendLayout();
            this.panelUserName.SuspendLayout();
            this.panelLevel.SuspendLayout();
            this.panelPriority.SuspendLayout();
            this.panelStartMonitor.SuspendLayout();
            this.panelCamPartitionTbl.SuspendLayout();
            this.panelPageLink.SuspendLayout();
            this.panelCamPartition.SuspendLayout();
            this.panelChangePass.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPassword
            // 
            this.panelPassword.BackColor = MainApp.SettingColor;
            this.panelPassword.Controls.Add(this.txtPassword);
            this.panelPassword.Controls.Add(this.labelPassword);
            this.panelPassword.Location = new System.Drawing.Point(18, 54);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(675, 32);
            this.panelPassword.TabIndex = 1;
            // 
            // txtPassword
            // 
            this.txtPassword.EnableCopyPaste = true;
            this.txtPassword.LimitedMode = true;
            this.txtPassword.Location = new System.Drawing.Point(295, 6);
            this.txtPassword.MaxLength = 5;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.ShortcutsEnabled = false;
            this.txtPassword.Size = new System.Drawing.Size(284, 20);
            this.txtPassword.TabIndex = 13;
            // 
            // labelPassword
            // 
            this.labelPassword.BackColor = MainApp.TitleColor;
            this.labelPassword.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPassword.ForeColor = System.Drawing.Color.White;
            this.labelPassword.Location = new System.Drawing.Point(0, 0);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPassword.Size = new System.Drawing.Size(280, 32);
            this.labelPassword.TabIndex = 12;
            this.labelPassword.Text = "パスワード";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserName
            // 
            this.panelUserName.BackColor = MainApp.SettingColor;
            this.panelUserName.Controls.Add(this.txtAdminName);
            this.panelUserName.Controls.Add(this.labelAdminName);
            this.panelUserName.Location = new System.Drawing.Point(18, 20);
            this.panelUserName.Name = "panelUserName";
            this.panelUserName.Size = new System.Drawing.Size(675, 32);
            this.panelUserName.TabIndex = 0;
            // 
            // txtAdminName
            // 
            this.txtAdminName.EnableCopyPaste = true;
            this.txtAdminName.LimitedMode = true;
            this.txtAdminName.Location = new System.Drawing.Point(295, 6);
            this.txtAdminName.Name = "txtAdminName";
            this.txtAdminName.Size = new System.Drawing.Size(284, 20);
            this.txtAdminName.TabIndex = 4;
            // 
            // labelAdminName
            // 
            this.labelAdminName.BackColor = MainApp.TitleColor;
            this.labelAdminName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAdminName.ForeColor = System.Drawing.Color.White;
            this.labelAdminName.Location = new System.Drawing.Point(0, 0);
            this.labelAdminName.Name = "labelAdminName";
            this.labelAdminName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAdminName.Size = new System.Drawing.Size(280, 32);
            this.labelAdminName.TabIndex = 12;
            this.labelAdminName.Text = "ユーザー名";
            this.labelAdminName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLevel
            // 
            this.panelLevel.BackColor = MainApp.SettingColor;
            this.panelLevel.Controls.Add(this.comboLevel);
            this.panelLevel.Controls.Add(this.labelLevel);
            this.panelLevel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelLevel.Location = new System.Drawing.Point(18, 122);
            this.panelLevel.Name = "panelLevel";
            this.panelLevel.Size = new System.Drawing.Size(675, 32);
            this.panelLevel.TabIndex = 3;
            // 
            // comboLevel
            // 
            this.comboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLevel.FormattingEnabled = true;
            this.comboLevel.Location = new System.Drawing.Point(295, 6);
            this.comboLevel.Name = "comboLevel";
            this.comboLevel.Size = new System.Drawing.Size(284, 21);
            this.comboLevel.TabIndex = 11;
            // 
            // labelLevel
            // 
            this.labelLevel.BackColor = MainApp.TitleColor;
            this.labelLevel.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLevel.ForeColor = System.Drawing.Color.White;
            this.labelLevel.Location = new System.Drawing.Point(0, 0);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLevel.Size = new System.Drawing.Size(280, 32);
            this.labelLevel.TabIndex = 9;
            this.labelLevel.Text = "レベル";
            this.labelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPriority
            // 
            this.panelPriority.BackColor = MainApp.SettingColor;
            this.panelPriority.Controls.Add(this.comboPriority);
            this.panelPriority.Controls.Add(this.labelPriority);
            this.panelPriority.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPriority.Location = new System.Drawing.Point(18, 156);
            this.panelPriority.Name = "panelPriority";
            this.panelPriority.Size = new System.Drawing.Size(675, 32);
            this.panelPriority.TabIndex = 4;
            // 
            // comboPriority
            // 
            this.comboPriority.DropDownHeight = 255;
            this.comboPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPriority.FormattingEnabled = true;
            this.comboPriority.IntegralHeight = false;
            this.comboPriority.Location = new System.Drawing.Point(295, 6);
            this.comboPriority.Name = "comboPriority";
            this.comboPriority.Size = new System.Drawing.Size(284, 21);
            this.comboPriority.TabIndex = 11;
            // 
            // labelPriority
            // 
            this.labelPriority.BackColor = MainApp.TitleColor;
            this.labelPriority.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPriority.ForeColor = System.Drawing.Color.White;
            this.labelPriority.Location = new System.Drawing.Point(0, 0);
            this.labelPriority.Name = "labelPriority";
            this.labelPriority.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPriority.Size = new System.Drawing.Size(280, 32);
            this.labelPriority.TabIndex = 9;
            this.labelPriority.Text = "優先度";
            this.labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelStartMonitor
            // 
            this.panelStartMonitor.BackColor = MainApp.SettingColor;
            this.panelStartMonitor.Controls.Add(this.comboStartMonitor);
            this.panelStartMonitor.Controls.Add(this.labelStartMonitor);
            this.panelStartMonitor.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelStartMonitor.Location = new System.Drawing.Point(18, 190);
            this.panelStartMonitor.Name = "panelStartMonitor";
            this.panelStartMonitor.Size = new System.Drawing.Size(675, 32);
            this.panelStartMonitor.TabIndex = 5;
            // 
            // comboStartMonitor
            // 
            this.comboStartMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStartMonitor.FormattingEnabled = true;
            this.comboStartMonitor.Location = new System.Drawing.Point(295, 6);
            this.comboStartMonitor.Name = "comboStartMonitor";
            this.comboStartMonitor.Size = new System.Drawing.Size(284, 21);
            this.comboStartMonitor.TabIndex = 11;
            // 
            // labelStartMonitor
            // 
            this.labelStartMonitor.BackColor = MainApp.TitleColor;
            this.labelStartMonitor.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelStartMonitor.ForeColor = System.Drawing.Color.White;
            this.labelStartMonitor.Location = new System.Drawing.Point(0, 0);
            this.labelStartMonitor.Name = "labelStartMonitor";
            this.labelStartMonitor.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelStartMonitor.Size = new System.Drawing.Size(280, 32);
            this.labelStartMonitor.TabIndex = 9;
            this.labelStartMonitor.Text = "スタートモニター";
            this.labelStartMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(606, 463);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(511, 463);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 32;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelCamPartitionTbl
            // 
            this.panelCamPartitionTbl.BackColor = MainApp.SettingColor;
            this.panelCamPartitionTbl.Controls.Add(this.panelPageLink);
            this.panelCamPartitionTbl.Controls.Add(this.panelCamPartition);
            this.panelCamPartitionTbl.Controls.Add(this.labelCamPartition);
            this.panelCamPartitionTbl.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamPartitionTbl.Location = new System.Drawing.Point(18, 224);
            this.panelCamPartitionTbl.Name = "panelCamPartitionTbl";
            this.panelCamPartitionTbl.Size = new System.Drawing.Size(675, 227);
            this.panelCamPartitionTbl.TabIndex = 6;
            // 
            // panelPageLink
            // 
            this.panelPageLink.Controls.Add(this.linkLabelPage4);
            this.panelPageLink.Controls.Add(this.linkLabelPage3);
            this.panelPageLink.Controls.Add(this.linkLabelPage2);
            this.panelPageLink.Controls.Add(this.linkLabelPage1);
            this.panelPageLink.Location = new System.Drawing.Point(225, 200);
            this.panelPageLink.Name = "panelPageLink";
            this.panelPageLink.Size = new System.Drawing.Size(224, 23);
            this.panelPageLink.TabIndex = 17;
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.AutoSize = true;
            this.linkLabelPage4.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage4.Location = new System.Drawing.Point(167, 4);
            this.linkLabelPage4.Name = "linkLabelPage4";
            this.linkLabelPage4.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage4.TabIndex = 3;
            this.linkLabelPage4.TabStop = true;
            this.linkLabelPage4.Text = "49 - 64";
            // 
            // linkLabelPage3
            // 
            this.linkLabelPage3.AutoSize = true;
            this.linkLabelPage3.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage3.Location = new System.Drawing.Point(111, 4);
            this.linkLabelPage3.Name = "linkLabelPage3";
            this.linkLabelPage3.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage3.TabIndex = 2;
            this.linkLabelPage3.TabStop = true;
            this.linkLabelPage3.Text = "33 - 48";
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.AutoSize = true;
            this.linkLabelPage2.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage2.Location = new System.Drawing.Point(56, 4);
            this.linkLabelPage2.Name = "linkLabelPage2";
            this.linkLabelPage2.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage2.TabIndex = 1;
            this.linkLabelPage2.TabStop = true;
            this.linkLabelPage2.Text = "17 - 32";
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.AutoSize = true;
            this.linkLabelPage1.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage1.Location = new System.Drawing.Point(8, 4);
            this.linkLabelPage1.Name = "linkLabelPage1";
            this.linkLabelPage1.Size = new System.Drawing.Size(43, 13);
            this.linkLabelPage1.TabIndex = 0;
            this.linkLabelPage1.TabStop = true;
            this.linkLabelPage1.Text = "1 - 16";
            // 
            // panelCamPartition
            // 
            this.panelCamPartition.BackColor = MainApp.SettingColor;
            this.panelCamPartition.Controls.Add(this.comboCamPartition);
            this.panelCamPartition.Controls.Add(this.labelCamNo);
            this.panelCamPartition.Location = new System.Drawing.Point(7, 42);
            this.panelCamPartition.Name = "panelCamPartition";
            this.panelCamPartition.Size = new System.Drawing.Size(160, 32);
            this.panelCamPartition.TabIndex = 12;
            // 
            // comboCamPartition
            // 
            this.comboCamPartition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCamPartition.FormattingEnabled = true;
            this.comboCamPartition.Location = new System.Drawing.Point(54, 6);
            this.comboCamPartition.Name = "comboCamPartition";
            this.comboCamPartition.Size = new System.Drawing.Size(101, 21);
            this.comboCamPartition.TabIndex = 1;
            // 
            // labelCamNo
            // 
            this.labelCamNo.AutoEllipsis = true;
            this.labelCamNo.BackColor = MainApp.SettingColor;
            this.labelCamNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCamNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCamNo.Location = new System.Drawing.Point(0, 0);
            this.labelCamNo.Name = "labelCamNo";
            this.labelCamNo.Size = new System.Drawing.Size(50, 32);
            this.labelCamNo.TabIndex = 9;
            this.labelCamNo.Text = "CAM1";
            this.labelCamNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCamPartition
            // 
            this.labelCamPartition.BackColor = MainApp.TitleColor;
            this.labelCamPartition.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCamPartition.ForeColor = System.Drawing.Color.White;
            this.labelCamPartition.Location = new System.Drawing.Point(0, 0);
            this.labelCamPartition.Name = "labelCamPartition";
            this.labelCamPartition.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCamPartition.Size = new System.Drawing.Size(675, 32);
            this.labelCamPartition.TabIndex = 9;
            this.labelCamPartition.Text = "カメラパーティション";
            this.labelCamPartition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelChangePass
            // 
            this.panelChangePass.BackColor = MainApp.SettingColor;
            this.panelChangePass.Controls.Add(this.txtChangePass);
            this.panelChangePass.Controls.Add(this.labelChangePass);
            this.panelChangePass.Location = new System.Drawing.Point(18, 88);
            this.panelChangePass.Name = "panelChangePass";
            this.panelChangePass.Size = new System.Drawing.Size(675, 32);
            this.panelChangePass.TabIndex = 2;
            // 
            // txtChangePass
            // 
            this.txtChangePass.EnableCopyPaste = true;
            this.txtChangePass.LimitedMode = true;
            this.txtChangePass.Location = new System.Drawing.Point(295, 6);
            this.txtChangePass.MaxLength = 5;
            this.txtChangePass.Name = "txtChangePass";
            this.txtChangePass.ShortcutsEnabled = false;
            this.txtChangePass.Size = new System.Drawing.Size(284, 20);
            this.txtChangePass.TabIndex = 12;
            // 
            // labelChangePass
            // 
            this.labelChangePass.BackColor = MainApp.TitleColor;
            this.labelChangePass.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelChangePass.ForeColor = System.Drawing.Color.White;
            this.labelChangePass.Location = new System.Drawing.Point(0, 0);
            this.labelChangePass.Name = "labelChangePass";
            this.labelChangePass.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelChangePass.Size = new System.Drawing.Size(280, 32);
            this.labelChangePass.TabIndex = 12;
            this.labelChangePass.Text = "パスワード変更";
            this.labelChangePass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UsrBasicForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(708, 501);
            this.Controls.Add(this.panelChangePass);
            this.Controls.Add(this.panelCamPartitionTbl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelStartMonitor);
            this.Controls.Add(this.panelPriority);
            this.Controls.Add(this.panelLevel);
            this.Controls.Add(this.panelPassword);
            this.Controls.Add(this.panelUserName);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "UsrBasicForm";
            this.Load += new System.EventHandler(this.UsrUserForm_Load);
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            this.panelUserName.ResumeLayout(false);
            this.panelUserName.PerformLayout();
            this.panelLevel.ResumeLayout(false);
            this.panelPriority.ResumeLayout(false);
            this.panelStartMonitor.ResumeLayout(false);
            this.panelCamPartitionTbl.ResumeLayout(false);
            this.panelPageLink.ResumeLayout(false);
            this.panelPageLink.PerformLayout();
            this.panelCamPartition.ResumeLayout(false);
            this.panelChangePass.ResumeLayout(false);
            this.panelChangePass.PerformLayout();
            this.ResumeLayout(false);

        }
	}
}
