namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class PageRecNetPsData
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

        private void InitializeComponent()
        {
            this.comboUnitAddressSystem = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelUnitAddressSystem = new System.Windows.Forms.Label();
            this.panelSequenceMethod = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboUnitAddressController = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelUnitAddressController = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBaudRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.comboDataBit = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDataBit = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comboParity = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelParity = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.comboStopBit = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelStopBit = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.comboRetryTiming = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelRetryTiming = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.comboAlarmData = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelAlarmData = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnSetupCameraNumber = new System.Windows.Forms.Button();
            this.labelCameraNumberSetup = new System.Windows.Forms.Label();
            this.panelSequenceMethod.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboUnitAddressSystem
            // 
            this.comboUnitAddressSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnitAddressSystem.FormattingEnabled = true;
            this.comboUnitAddressSystem.Location = new System.Drawing.Point(286, 6);
            this.comboUnitAddressSystem.Name = "comboUnitAddressSystem";
            this.comboUnitAddressSystem.Size = new System.Drawing.Size(169, 21);
            this.comboUnitAddressSystem.TabIndex = 1;
            // 
            // labelUnitAddressSystem
            // 
            this.labelUnitAddressSystem.BackColor = MainApp.TitleColor;
            this.labelUnitAddressSystem.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUnitAddressSystem.ForeColor = System.Drawing.Color.White;
            this.labelUnitAddressSystem.Location = new System.Drawing.Point(0, 0);
            this.labelUnitAddressSystem.Name = "labelUnitAddressSystem";
            this.labelUnitAddressSystem.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelUnitAddressSystem.Size = new System.Drawing.Size(280, 32);
            this.labelUnitAddressSystem.TabIndex = 0;
            this.labelUnitAddressSystem.Text = "ユニットアドレス( システム )";
            this.labelUnitAddressSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSequenceMethod
            // 
            this.panelSequenceMethod.BackColor = MainApp.SettingColor;
            this.panelSequenceMethod.Controls.Add(this.comboUnitAddressSystem);
            this.panelSequenceMethod.Controls.Add(this.labelUnitAddressSystem);
            this.panelSequenceMethod.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSequenceMethod.Location = new System.Drawing.Point(18, 20);
            this.panelSequenceMethod.Name = "panelSequenceMethod";
            this.panelSequenceMethod.Size = new System.Drawing.Size(675, 32);
            this.panelSequenceMethod.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.comboUnitAddressController);
            this.panel1.Controls.Add(this.labelUnitAddressController);
            this.panel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel1.Location = new System.Drawing.Point(18, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 32);
            this.panel1.TabIndex = 1;
            // 
            // comboUnitAddressController
            // 
            this.comboUnitAddressController.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnitAddressController.FormattingEnabled = true;
            this.comboUnitAddressController.Location = new System.Drawing.Point(286, 6);
            this.comboUnitAddressController.Name = "comboUnitAddressController";
            this.comboUnitAddressController.Size = new System.Drawing.Size(169, 21);
            this.comboUnitAddressController.TabIndex = 1;
            // 
            // labelUnitAddressController
            // 
            this.labelUnitAddressController.BackColor = MainApp.TitleColor;
            this.labelUnitAddressController.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUnitAddressController.ForeColor = System.Drawing.Color.White;
            this.labelUnitAddressController.Location = new System.Drawing.Point(0, 0);
            this.labelUnitAddressController.Name = "labelUnitAddressController";
            this.labelUnitAddressController.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelUnitAddressController.Size = new System.Drawing.Size(280, 32);
            this.labelUnitAddressController.TabIndex = 0;
            this.labelUnitAddressController.Text = "ユニットアドレス( コントローラー )";
            this.labelUnitAddressController.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = MainApp.SettingColor;
            this.panel2.Controls.Add(this.comboBaudRate);
            this.panel2.Controls.Add(this.labelBaudRate);
            this.panel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel2.Location = new System.Drawing.Point(18, 88);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(675, 32);
            this.panel2.TabIndex = 2;
            // 
            // comboBaudRate
            // 
            this.comboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBaudRate.FormattingEnabled = true;
            this.comboBaudRate.Location = new System.Drawing.Point(286, 6);
            this.comboBaudRate.Name = "comboBaudRate";
            this.comboBaudRate.Size = new System.Drawing.Size(169, 21);
            this.comboBaudRate.TabIndex = 1;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.BackColor = MainApp.TitleColor;
            this.labelBaudRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelBaudRate.ForeColor = System.Drawing.Color.White;
            this.labelBaudRate.Location = new System.Drawing.Point(0, 0);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelBaudRate.Size = new System.Drawing.Size(280, 32);
            this.labelBaudRate.TabIndex = 0;
            this.labelBaudRate.Text = "ボーレート";
            this.labelBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = MainApp.SettingColor;
            this.panel3.Controls.Add(this.comboDataBit);
            this.panel3.Controls.Add(this.labelDataBit);
            this.panel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel3.Location = new System.Drawing.Point(18, 122);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(675, 32);
            this.panel3.TabIndex = 3;
            // 
            // comboDataBit
            // 
            this.comboDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataBit.FormattingEnabled = true;
            this.comboDataBit.Location = new System.Drawing.Point(286, 6);
            this.comboDataBit.Name = "comboDataBit";
            this.comboDataBit.Size = new System.Drawing.Size(169, 21);
            this.comboDataBit.TabIndex = 1;
            // 
            // labelDataBit
            // 
            this.labelDataBit.BackColor = MainApp.TitleColor;
            this.labelDataBit.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDataBit.ForeColor = System.Drawing.Color.White;
            this.labelDataBit.Location = new System.Drawing.Point(0, 0);
            this.labelDataBit.Name = "labelDataBit";
            this.labelDataBit.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDataBit.Size = new System.Drawing.Size(280, 32);
            this.labelDataBit.TabIndex = 0;
            this.labelDataBit.Text = "データビット";
            this.labelDataBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackColor = MainApp.SettingColor;
            this.panel4.Controls.Add(this.comboParity);
            this.panel4.Controls.Add(this.labelParity);
            this.panel4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel4.Location = new System.Drawing.Point(18, 156);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(675, 32);
            this.panel4.TabIndex = 4;
            // 
            // comboParity
            // 
            this.comboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboParity.FormattingEnabled = true;
            this.comboParity.Location = new System.Drawing.Point(286, 6);
            this.comboParity.Name = "comboParity";
            this.comboParity.Size = new System.Drawing.Size(169, 21);
            this.comboParity.TabIndex = 1;
            // 
            // labelParity
            // 
            this.labelParity.BackColor = MainApp.TitleColor;
            this.labelParity.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelParity.ForeColor = System.Drawing.Color.White;
            this.labelParity.Location = new System.Drawing.Point(0, 0);
            this.labelParity.Name = "labelParity";
            this.labelParity.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelParity.Size = new System.Drawing.Size(280, 32);
            this.labelParity.TabIndex = 0;
            this.labelParity.Text = "パリティチェック";
            this.labelParity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.BackColor = MainApp.SettingColor;
            this.panel5.Controls.Add(this.comboStopBit);
            this.panel5.Controls.Add(this.labelStopBit);
            this.panel5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel5.Location = new System.Drawing.Point(18, 190);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(675, 32);
            this.panel5.TabIndex = 5;
            // 
            // comboStopBit
            // 
            this.comboStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStopBit.FormattingEnabled = true;
            this.comboStopBit.Location = new System.Drawing.Point(286, 6);
            this.comboStopBit.Name = "comboStopBit";
            this.comboStopBit.Size = new System.Drawing.Size(169, 21);
            this.comboStopBit.TabIndex = 1;
            // 
            // labelStopBit
            // 
            this.labelStopBit.BackColor = MainApp.TitleColor;
            this.labelStopBit.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelStopBit.ForeColor = System.Drawing.Color.White;
            this.labelStopBit.Location = new System.Drawing.Point(0, 0);
            this.labelStopBit.Name = "labelStopBit";
            this.labelStopBit.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelStopBit.Size = new System.Drawing.Size(280, 32);
            this.labelStopBit.TabIndex = 0;
            this.labelStopBit.Text = "ストップビット";
            this.labelStopBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.BackColor = MainApp.SettingColor;
            this.panel6.Controls.Add(this.comboRetryTiming);
            this.panel6.Controls.Add(this.labelRetryTiming);
            this.panel6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel6.Location = new System.Drawing.Point(18, 224);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(675, 32);
            this.panel6.TabIndex = 6;
            // 
            // comboRetryTiming
            // 
            this.comboRetryTiming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRetryTiming.FormattingEnabled = true;
            this.comboRetryTiming.Location = new System.Drawing.Point(286, 6);
            this.comboRetryTiming.Name = "comboRetryTiming";
            this.comboRetryTiming.Size = new System.Drawing.Size(169, 21);
            this.comboRetryTiming.TabIndex = 1;
            // 
            // labelRetryTiming
            // 
            this.labelRetryTiming.BackColor = MainApp.TitleColor;
            this.labelRetryTiming.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRetryTiming.ForeColor = System.Drawing.Color.White;
            this.labelRetryTiming.Location = new System.Drawing.Point(0, 0);
            this.labelRetryTiming.Name = "labelRetryTiming";
            this.labelRetryTiming.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRetryTiming.Size = new System.Drawing.Size(280, 32);
            this.labelRetryTiming.TabIndex = 0;
            this.labelRetryTiming.Text = "再送時間";
            this.labelRetryTiming.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.BackColor = MainApp.SettingColor;
            this.panel7.Controls.Add(this.comboAlarmData);
            this.panel7.Controls.Add(this.labelAlarmData);
            this.panel7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel7.Location = new System.Drawing.Point(18, 258);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(675, 32);
            this.panel7.TabIndex = 7;
            // 
            // comboAlarmData
            // 
            this.comboAlarmData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlarmData.FormattingEnabled = true;
            this.comboAlarmData.Location = new System.Drawing.Point(286, 6);
            this.comboAlarmData.Name = "comboAlarmData";
            this.comboAlarmData.Size = new System.Drawing.Size(169, 21);
            this.comboAlarmData.TabIndex = 1;
            // 
            // labelAlarmData
            // 
            this.labelAlarmData.BackColor = MainApp.TitleColor;
            this.labelAlarmData.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAlarmData.ForeColor = System.Drawing.Color.White;
            this.labelAlarmData.Location = new System.Drawing.Point(0, 0);
            this.labelAlarmData.Name = "labelAlarmData";
            this.labelAlarmData.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAlarmData.Size = new System.Drawing.Size(280, 32);
            this.labelAlarmData.TabIndex = 0;
            this.labelAlarmData.Text = "アラームデータ";
            this.labelAlarmData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.BackColor = MainApp.SettingColor;
            this.panel8.Controls.Add(this.btnSetupCameraNumber);
            this.panel8.Controls.Add(this.labelCameraNumberSetup);
            this.panel8.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel8.Location = new System.Drawing.Point(18, 292);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(675, 32);
            this.panel8.TabIndex = 8;
            // 
            // btnSetupCameraNumber
            // 
            this.btnSetupCameraNumber.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetupCameraNumber.Location = new System.Drawing.Point(287, 5);
            this.btnSetupCameraNumber.Name = "btnSetupCameraNumber";
            this.btnSetupCameraNumber.Size = new System.Drawing.Size(75, 23);
            this.btnSetupCameraNumber.TabIndex = 1;
            this.btnSetupCameraNumber.Text = "設定へ";
            this.btnSetupCameraNumber.UseVisualStyleBackColor = true;
            this.btnSetupCameraNumber.Click += new System.EventHandler(this.btnSetupCameraNumber_Click);
            // 
            // labelCameraNumberSetup
            // 
            this.labelCameraNumberSetup.BackColor = MainApp.TitleColor;
            this.labelCameraNumberSetup.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCameraNumberSetup.ForeColor = System.Drawing.Color.White;
            this.labelCameraNumberSetup.Location = new System.Drawing.Point(0, 0);
            this.labelCameraNumberSetup.Name = "labelCameraNumberSetup";
            this.labelCameraNumberSetup.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCameraNumberSetup.Size = new System.Drawing.Size(280, 32);
            this.labelCameraNumberSetup.TabIndex = 0;
            this.labelCameraNumberSetup.Text = "カメラ番号設定";
            this.labelCameraNumberSetup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecNetPsData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelSequenceMethod);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecNetPsData";
            this.Load += new System.EventHandler(this.PageRecNetPsData_Load);
            this.panelSequenceMethod.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboUnitAddressSystem;
        private System.Windows.Forms.Label labelUnitAddressSystem;
        private System.Windows.Forms.Panel panelSequenceMethod;
        private System.Windows.Forms.Panel panel1;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboUnitAddressController;
        private System.Windows.Forms.Label labelUnitAddressController;
        private System.Windows.Forms.Panel panel2;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboBaudRate;
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.Panel panel3;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDataBit;
        private System.Windows.Forms.Label labelDataBit;
        private System.Windows.Forms.Panel panel4;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboParity;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.Panel panel5;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboStopBit;
        private System.Windows.Forms.Label labelStopBit;
        private System.Windows.Forms.Panel panel6;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRetryTiming;
        private System.Windows.Forms.Label labelRetryTiming;
        private System.Windows.Forms.Panel panel7;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboAlarmData;
        private System.Windows.Forms.Label labelAlarmData;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label labelCameraNumberSetup;
        private System.Windows.Forms.Button btnSetupCameraNumber;
    }
}
