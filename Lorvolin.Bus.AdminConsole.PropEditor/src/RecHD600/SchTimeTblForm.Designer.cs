namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class SchTimeTblForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナー で生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCopyOtherDay = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.comboCopyOtherDay = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelCopyOtherDay = new System.Windows.Forms.Label();
            this.panelPgSetting = new System.Windows.Forms.Panel();
            this.btnPgDisplay = new System.Windows.Forms.Button();
            this.comboPgSet = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPgSetting = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelTitleSchTimeTbl = new System.Windows.Forms.Panel();
            this.labelTitleAlarmMail = new System.Windows.Forms.Label();
            this.labelTitlePanaAlarmProtocol = new System.Windows.Forms.Label();
            this.labelTitleAlarmMessage = new System.Windows.Forms.Label();
            this.labelTitleEvent = new System.Windows.Forms.Label();
            this.labelTitleFtpSendAlarm = new System.Windows.Forms.Label();
            this.labelTitlePg = new System.Windows.Forms.Label();
            this.labelTitleEndTime = new System.Windows.Forms.Label();
            this.labelTitlePeriod = new System.Windows.Forms.Label();
            this.labelTitleStartTime = new System.Windows.Forms.Label();
            this.panelSchTimeTbl = new System.Windows.Forms.Panel();
            this.panelAlarmMail = new System.Windows.Forms.Panel();
            this.comboAlarmMail = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPeriodNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelPanaAlarmProtocol = new System.Windows.Forms.Panel();
            this.comboPanaAlarmProtocol = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelPg = new System.Windows.Forms.Panel();
            this.comboPg = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTime = new System.Windows.Forms.Panel();
            this.comboEndHour = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboEndMinute = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboStartMinute = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboStartHour = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelAlarmProtocol = new System.Windows.Forms.Panel();
            this.comboAlarmMessage = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelFtpSendAlarm = new System.Windows.Forms.Panel();
            this.comboFtpSendAlarm = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelEvent = new System.Windows.Forms.Panel();
            this.comboEvent = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelNewTimeTableSetup = new System.Windows.Forms.Label();
            this.panelCopyOtherDay.SuspendLayout();
            this.panelPgSetting.SuspendLayout();
            this.panelTitleSchTimeTbl.SuspendLayout();
            this.panelSchTimeTbl.SuspendLayout();
            this.panelAlarmMail.SuspendLayout();
            this.panelPanaAlarmProtocol.SuspendLayout();
            this.panelPg.SuspendLayout();
            this.panelTime.SuspendLayout();
            this.panelAlarmProtocol.SuspendLayout();
            this.panelFtpSendAlarm.SuspendLayout();
            this.panelEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCopyOtherDay
            // 
            this.panelCopyOtherDay.BackColor = MainApp.SettingColor;
            this.panelCopyOtherDay.Controls.Add(this.btnCopy);
            this.panelCopyOtherDay.Controls.Add(this.comboCopyOtherDay);
            this.panelCopyOtherDay.Controls.Add(this.labelCopyOtherDay);
            this.panelCopyOtherDay.Location = new System.Drawing.Point(10, 20);
            this.panelCopyOtherDay.Name = "panelCopyOtherDay";
            this.panelCopyOtherDay.Size = new System.Drawing.Size(877, 32);
            this.panelCopyOtherDay.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(794, 5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "コピー";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // comboCopyOtherDay
            // 
            this.comboCopyOtherDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCopyOtherDay.FormattingEnabled = true;
            this.comboCopyOtherDay.Location = new System.Drawing.Point(295, 6);
            this.comboCopyOtherDay.Name = "comboCopyOtherDay";
            this.comboCopyOtherDay.Size = new System.Drawing.Size(284, 21);
            this.comboCopyOtherDay.TabIndex = 1;
            // 
            // labelCopyOtherDay
            // 
            this.labelCopyOtherDay.BackColor = MainApp.TitleColor;
            this.labelCopyOtherDay.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCopyOtherDay.ForeColor = System.Drawing.Color.White;
            this.labelCopyOtherDay.Location = new System.Drawing.Point(0, 0);
            this.labelCopyOtherDay.Name = "labelCopyOtherDay";
            this.labelCopyOtherDay.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCopyOtherDay.Size = new System.Drawing.Size(280, 32);
            this.labelCopyOtherDay.TabIndex = 0;
            this.labelCopyOtherDay.Text = "他曜日の設定をコピー";
            this.labelCopyOtherDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPgSetting
            // 
            this.panelPgSetting.BackColor = MainApp.SettingColor;
            this.panelPgSetting.Controls.Add(this.btnPgDisplay);
            this.panelPgSetting.Controls.Add(this.comboPgSet);
            this.panelPgSetting.Controls.Add(this.labelPgSetting);
            this.panelPgSetting.Location = new System.Drawing.Point(10, 54);
            this.panelPgSetting.Name = "panelPgSetting";
            this.panelPgSetting.Size = new System.Drawing.Size(877, 32);
            this.panelPgSetting.TabIndex = 1;
            // 
            // btnPgDisplay
            // 
            this.btnPgDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.btnPgDisplay.Location = new System.Drawing.Point(794, 5);
            this.btnPgDisplay.Name = "btnPgDisplay";
            this.btnPgDisplay.Size = new System.Drawing.Size(75, 23);
            this.btnPgDisplay.TabIndex = 2;
            this.btnPgDisplay.Text = "表示";
            this.btnPgDisplay.UseVisualStyleBackColor = true;
            this.btnPgDisplay.Click += new System.EventHandler(this.btnPgDisplay_Click);
            // 
            // comboPgSet
            // 
            this.comboPgSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPgSet.FormattingEnabled = true;
            this.comboPgSet.Location = new System.Drawing.Point(295, 6);
            this.comboPgSet.Name = "comboPgSet";
            this.comboPgSet.Size = new System.Drawing.Size(284, 21);
            this.comboPgSet.TabIndex = 1;
            // 
            // labelPgSetting
            // 
            this.labelPgSetting.BackColor = MainApp.TitleColor;
            this.labelPgSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPgSetting.ForeColor = System.Drawing.Color.White;
            this.labelPgSetting.Location = new System.Drawing.Point(0, 0);
            this.labelPgSetting.Name = "labelPgSetting";
            this.labelPgSetting.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPgSetting.Size = new System.Drawing.Size(280, 32);
            this.labelPgSetting.TabIndex = 0;
            this.labelPgSetting.Text = "プログラム設定";
            this.labelPgSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(697, 382);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 44;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(796, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 45;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelTitleSchTimeTbl
            // 
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleAlarmMail);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitlePanaAlarmProtocol);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleAlarmMessage);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleEvent);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleFtpSendAlarm);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitlePg);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleEndTime);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitlePeriod);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleStartTime);
            this.panelTitleSchTimeTbl.Location = new System.Drawing.Point(10, 130);
            this.panelTitleSchTimeTbl.Name = "panelTitleSchTimeTbl";
            this.panelTitleSchTimeTbl.Size = new System.Drawing.Size(883, 32);
            this.panelTitleSchTimeTbl.TabIndex = 3;
            // 
            // labelTitleAlarmMail
            // 
            this.labelTitleAlarmMail.BackColor = MainApp.TitleColor;
            this.labelTitleAlarmMail.ForeColor = System.Drawing.Color.White;
            this.labelTitleAlarmMail.Location = new System.Drawing.Point(778, 0);
            this.labelTitleAlarmMail.Name = "labelTitleAlarmMail";
            this.labelTitleAlarmMail.Size = new System.Drawing.Size(98, 32);
            this.labelTitleAlarmMail.TabIndex = 8;
            this.labelTitleAlarmMail.Text = "メール通知";
            this.labelTitleAlarmMail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitlePanaAlarmProtocol
            // 
            this.labelTitlePanaAlarmProtocol.BackColor = MainApp.TitleColor;
            this.labelTitlePanaAlarmProtocol.ForeColor = System.Drawing.Color.White;
            this.labelTitlePanaAlarmProtocol.Location = new System.Drawing.Point(679, 0);
            this.labelTitlePanaAlarmProtocol.Name = "labelTitlePanaAlarmProtocol";
            this.labelTitlePanaAlarmProtocol.Size = new System.Drawing.Size(98, 32);
            this.labelTitlePanaAlarmProtocol.TabIndex = 7;
            this.labelTitlePanaAlarmProtocol.Text = "独自アラーム";
            this.labelTitlePanaAlarmProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleAlarmMessage
            // 
            this.labelTitleAlarmMessage.BackColor = MainApp.TitleColor;
            this.labelTitleAlarmMessage.ForeColor = System.Drawing.Color.White;
            this.labelTitleAlarmMessage.Location = new System.Drawing.Point(481, 0);
            this.labelTitleAlarmMessage.Name = "labelTitleAlarmMessage";
            this.labelTitleAlarmMessage.Size = new System.Drawing.Size(98, 32);
            this.labelTitleAlarmMessage.TabIndex = 5;
            this.labelTitleAlarmMessage.Text = "アラームメッセージ";
            this.labelTitleAlarmMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleEvent
            // 
            this.labelTitleEvent.BackColor = MainApp.TitleColor;
            this.labelTitleEvent.ForeColor = System.Drawing.Color.White;
            this.labelTitleEvent.Location = new System.Drawing.Point(382, 0);
            this.labelTitleEvent.Name = "labelTitleEvent";
            this.labelTitleEvent.Size = new System.Drawing.Size(98, 32);
            this.labelTitleEvent.TabIndex = 4;
            this.labelTitleEvent.Text = "イベント";
            this.labelTitleEvent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleFtpSendAlarm
            // 
            this.labelTitleFtpSendAlarm.BackColor = MainApp.TitleColor;
            this.labelTitleFtpSendAlarm.ForeColor = System.Drawing.Color.White;
            this.labelTitleFtpSendAlarm.Location = new System.Drawing.Point(580, 0);
            this.labelTitleFtpSendAlarm.Name = "labelTitleFtpSendAlarm";
            this.labelTitleFtpSendAlarm.Size = new System.Drawing.Size(98, 32);
            this.labelTitleFtpSendAlarm.TabIndex = 6;
            this.labelTitleFtpSendAlarm.Text = "FTPアラーム送信";
            this.labelTitleFtpSendAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitlePg
            // 
            this.labelTitlePg.BackColor = MainApp.TitleColor;
            this.labelTitlePg.ForeColor = System.Drawing.Color.White;
            this.labelTitlePg.Location = new System.Drawing.Point(283, 0);
            this.labelTitlePg.Name = "labelTitlePg";
            this.labelTitlePg.Size = new System.Drawing.Size(98, 32);
            this.labelTitlePg.TabIndex = 3;
            this.labelTitlePg.Text = "プログラム";
            this.labelTitlePg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleEndTime
            // 
            this.labelTitleEndTime.BackColor = MainApp.TitleColor;
            this.labelTitleEndTime.ForeColor = System.Drawing.Color.White;
            this.labelTitleEndTime.Location = new System.Drawing.Point(171, 0);
            this.labelTitleEndTime.Name = "labelTitleEndTime";
            this.labelTitleEndTime.Size = new System.Drawing.Size(111, 32);
            this.labelTitleEndTime.TabIndex = 2;
            this.labelTitleEndTime.Text = "終了時刻";
            this.labelTitleEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitlePeriod
            // 
            this.labelTitlePeriod.BackColor = MainApp.TitleColor;
            this.labelTitlePeriod.ForeColor = System.Drawing.Color.White;
            this.labelTitlePeriod.Location = new System.Drawing.Point(0, 0);
            this.labelTitlePeriod.Name = "labelTitlePeriod";
            this.labelTitlePeriod.Size = new System.Drawing.Size(58, 32);
            this.labelTitlePeriod.TabIndex = 0;
            this.labelTitlePeriod.Text = "時間帯";
            this.labelTitlePeriod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleStartTime
            // 
            this.labelTitleStartTime.BackColor = MainApp.TitleColor;
            this.labelTitleStartTime.ForeColor = System.Drawing.Color.White;
            this.labelTitleStartTime.Location = new System.Drawing.Point(60, 0);
            this.labelTitleStartTime.Name = "labelTitleStartTime";
            this.labelTitleStartTime.Size = new System.Drawing.Size(111, 32);
            this.labelTitleStartTime.TabIndex = 1;
            this.labelTitleStartTime.Text = "開始時刻";
            this.labelTitleStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSchTimeTbl
            // 
            this.panelSchTimeTbl.Controls.Add(this.panelAlarmMail);
            this.panelSchTimeTbl.Controls.Add(this.labelPeriodNo);
            this.panelSchTimeTbl.Controls.Add(this.panelPanaAlarmProtocol);
            this.panelSchTimeTbl.Controls.Add(this.panelPg);
            this.panelSchTimeTbl.Controls.Add(this.panelTime);
            this.panelSchTimeTbl.Controls.Add(this.panelAlarmProtocol);
            this.panelSchTimeTbl.Controls.Add(this.panelFtpSendAlarm);
            this.panelSchTimeTbl.Controls.Add(this.panelEvent);
            this.panelSchTimeTbl.Location = new System.Drawing.Point(10, 164);
            this.panelSchTimeTbl.Name = "panelSchTimeTbl";
            this.panelSchTimeTbl.Size = new System.Drawing.Size(883, 32);
            this.panelSchTimeTbl.TabIndex = 4;
            // 
            // panelAlarmMail
            // 
            this.panelAlarmMail.BackColor = MainApp.SettingColor;
            this.panelAlarmMail.Controls.Add(this.comboAlarmMail);
            this.panelAlarmMail.Location = new System.Drawing.Point(779, 0);
            this.panelAlarmMail.Name = "panelAlarmMail";
            this.panelAlarmMail.Size = new System.Drawing.Size(98, 32);
            this.panelAlarmMail.TabIndex = 7;
            // 
            // comboAlarmMail
            // 
            this.comboAlarmMail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlarmMail.FormattingEnabled = true;
            this.comboAlarmMail.Location = new System.Drawing.Point(6, 6);
            this.comboAlarmMail.Name = "comboAlarmMail";
            this.comboAlarmMail.Size = new System.Drawing.Size(86, 21);
            this.comboAlarmMail.TabIndex = 0;
            // 
            // labelPeriodNo
            // 
            this.labelPeriodNo.BackColor = MainApp.TitleColor;
            this.labelPeriodNo.FixedDraw = false;
            this.labelPeriodNo.ForeColor = System.Drawing.Color.White;
            this.labelPeriodNo.Location = new System.Drawing.Point(0, 0);
            this.labelPeriodNo.Name = "labelPeriodNo";
            this.labelPeriodNo.Size = new System.Drawing.Size(58, 32);
            this.labelPeriodNo.TabIndex = 0;
            this.labelPeriodNo.Text = "1";
            this.labelPeriodNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPanaAlarmProtocol
            // 
            this.panelPanaAlarmProtocol.BackColor = MainApp.SettingColor;
            this.panelPanaAlarmProtocol.Controls.Add(this.comboPanaAlarmProtocol);
            this.panelPanaAlarmProtocol.Location = new System.Drawing.Point(680, 0);
            this.panelPanaAlarmProtocol.Name = "panelPanaAlarmProtocol";
            this.panelPanaAlarmProtocol.Size = new System.Drawing.Size(98, 32);
            this.panelPanaAlarmProtocol.TabIndex = 6;
            // 
            // comboPanaAlarmProtocol
            // 
            this.comboPanaAlarmProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanaAlarmProtocol.FormattingEnabled = true;
            this.comboPanaAlarmProtocol.Location = new System.Drawing.Point(6, 6);
            this.comboPanaAlarmProtocol.Name = "comboPanaAlarmProtocol";
            this.comboPanaAlarmProtocol.Size = new System.Drawing.Size(86, 21);
            this.comboPanaAlarmProtocol.TabIndex = 0;
            // 
            // panelPg
            // 
            this.panelPg.BackColor = MainApp.SettingColor;
            this.panelPg.Controls.Add(this.comboPg);
            this.panelPg.Location = new System.Drawing.Point(283, 0);
            this.panelPg.Name = "panelPg";
            this.panelPg.Size = new System.Drawing.Size(98, 32);
            this.panelPg.TabIndex = 2;
            // 
            // comboPg
            // 
            this.comboPg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPg.FormattingEnabled = true;
            this.comboPg.Location = new System.Drawing.Point(6, 6);
            this.comboPg.Name = "comboPg";
            this.comboPg.Size = new System.Drawing.Size(86, 21);
            this.comboPg.TabIndex = 0;
            // 
            // panelTime
            // 
            this.panelTime.BackColor = MainApp.SettingColor;
            this.panelTime.Controls.Add(this.comboEndHour);
            this.panelTime.Controls.Add(this.comboEndMinute);
            this.panelTime.Controls.Add(this.comboStartMinute);
            this.panelTime.Controls.Add(this.comboStartHour);
            this.panelTime.Location = new System.Drawing.Point(60, 0);
            this.panelTime.Name = "panelTime";
            this.panelTime.Size = new System.Drawing.Size(222, 32);
            this.panelTime.TabIndex = 1;
            // 
            // comboEndHour
            // 
            this.comboEndHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEndHour.FormattingEnabled = true;
            this.comboEndHour.Location = new System.Drawing.Point(119, 6);
            this.comboEndHour.Name = "comboEndHour";
            this.comboEndHour.Size = new System.Drawing.Size(45, 21);
            this.comboEndHour.TabIndex = 2;
            this.comboEndHour.SelectedIndexChanged += new System.EventHandler(this.comboEndHour_SelectedIndexChanged);
            // 
            // comboEndMinute
            // 
            this.comboEndMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEndMinute.FormattingEnabled = true;
            this.comboEndMinute.Location = new System.Drawing.Point(170, 6);
            this.comboEndMinute.Name = "comboEndMinute";
            this.comboEndMinute.Size = new System.Drawing.Size(45, 21);
            this.comboEndMinute.TabIndex = 3;
            // 
            // comboStartMinute
            // 
            this.comboStartMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStartMinute.FormattingEnabled = true;
            this.comboStartMinute.Location = new System.Drawing.Point(58, 6);
            this.comboStartMinute.Name = "comboStartMinute";
            this.comboStartMinute.Size = new System.Drawing.Size(45, 21);
            this.comboStartMinute.TabIndex = 1;
            // 
            // comboStartHour
            // 
            this.comboStartHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStartHour.FormattingEnabled = true;
            this.comboStartHour.Location = new System.Drawing.Point(8, 6);
            this.comboStartHour.Name = "comboStartHour";
            this.comboStartHour.Size = new System.Drawing.Size(45, 21);
            this.comboStartHour.TabIndex = 0;
            // 
            // panelAlarmProtocol
            // 
            this.panelAlarmProtocol.BackColor = MainApp.SettingColor;
            this.panelAlarmProtocol.Controls.Add(this.comboAlarmMessage);
            this.panelAlarmProtocol.Location = new System.Drawing.Point(481, 0);
            this.panelAlarmProtocol.Name = "panelAlarmProtocol";
            this.panelAlarmProtocol.Size = new System.Drawing.Size(98, 32);
            this.panelAlarmProtocol.TabIndex = 4;
            // 
            // comboAlarmMessage
            // 
            this.comboAlarmMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlarmMessage.FormattingEnabled = true;
            this.comboAlarmMessage.Location = new System.Drawing.Point(6, 6);
            this.comboAlarmMessage.Name = "comboAlarmMessage";
            this.comboAlarmMessage.Size = new System.Drawing.Size(86, 21);
            this.comboAlarmMessage.TabIndex = 0;
            // 
            // panelFtpSendAlarm
            // 
            this.panelFtpSendAlarm.BackColor = MainApp.SettingColor;
            this.panelFtpSendAlarm.Controls.Add(this.comboFtpSendAlarm);
            this.panelFtpSendAlarm.Location = new System.Drawing.Point(580, 0);
            this.panelFtpSendAlarm.Name = "panelFtpSendAlarm";
            this.panelFtpSendAlarm.Size = new System.Drawing.Size(98, 32);
            this.panelFtpSendAlarm.TabIndex = 5;
            // 
            // comboFtpSendAlarm
            // 
            this.comboFtpSendAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFtpSendAlarm.FormattingEnabled = true;
            this.comboFtpSendAlarm.Location = new System.Drawing.Point(6, 6);
            this.comboFtpSendAlarm.Name = "comboFtpSendAlarm";
            this.comboFtpSendAlarm.Size = new System.Drawing.Size(86, 21);
            this.comboFtpSendAlarm.TabIndex = 0;
            // 
            // panelEvent
            // 
            this.panelEvent.BackColor = MainApp.SettingColor;
            this.panelEvent.Controls.Add(this.comboEvent);
            this.panelEvent.Location = new System.Drawing.Point(382, 0);
            this.panelEvent.Name = "panelEvent";
            this.panelEvent.Size = new System.Drawing.Size(98, 32);
            this.panelEvent.TabIndex = 3;
            // 
            // comboEvent
            // 
            this.comboEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEvent.FormattingEnabled = true;
            this.comboEvent.Location = new System.Drawing.Point(6, 6);
            this.comboEvent.Name = "comboEvent";
            this.comboEvent.Size = new System.Drawing.Size(86, 21);
            this.comboEvent.TabIndex = 0;
            // 
            // labelNewTimeTableSetup
            // 
            this.labelNewTimeTableSetup.BackColor = MainApp.TitleColor;
            this.labelNewTimeTableSetup.ForeColor = System.Drawing.Color.White;
            this.labelNewTimeTableSetup.Location = new System.Drawing.Point(10, 88);
            this.labelNewTimeTableSetup.Name = "labelNewTimeTableSetup";
            this.labelNewTimeTableSetup.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNewTimeTableSetup.Size = new System.Drawing.Size(877, 32);
            this.labelNewTimeTableSetup.TabIndex = 2;
            this.labelNewTimeTableSetup.Text = "個別設定";
            this.labelNewTimeTableSetup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SchTimeTblForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(893, 424);
            this.Controls.Add(this.labelNewTimeTableSetup);
            this.Controls.Add(this.panelSchTimeTbl);
            this.Controls.Add(this.panelTitleSchTimeTbl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelPgSetting);
            this.Controls.Add(this.panelCopyOtherDay);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SchTimeTblForm";
            this.Load += new System.EventHandler(this.SchTimeTblForm_Load);
            this.panelCopyOtherDay.ResumeLayout(false);
            this.panelPgSetting.ResumeLayout(false);
            this.panelTitleSchTimeTbl.ResumeLayout(false);
            this.panelSchTimeTbl.ResumeLayout(false);
            this.panelAlarmMail.ResumeLayout(false);
            this.panelPanaAlarmProtocol.ResumeLayout(false);
            this.panelPg.ResumeLayout(false);
            this.panelTime.ResumeLayout(false);
            this.panelAlarmProtocol.ResumeLayout(false);
            this.panelFtpSendAlarm.ResumeLayout(false);
            this.panelEvent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelCopyOtherDay;
        private AcForms.ComboBoxExt comboCopyOtherDay;
        private System.Windows.Forms.Label labelCopyOtherDay;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Panel panelPgSetting;
        private System.Windows.Forms.Button btnPgDisplay;
        private System.Windows.Forms.Label labelPgSetting;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private AcForms.ComboBoxExt comboPgSet;
        private System.Windows.Forms.Panel panelTitleSchTimeTbl;
        private System.Windows.Forms.Label labelTitlePeriod;
        private System.Windows.Forms.Label labelTitlePg;
        private System.Windows.Forms.Label labelTitleEvent;
        private System.Windows.Forms.Label labelTitlePanaAlarmProtocol;
        private System.Windows.Forms.Label labelTitleAlarmMessage;
        private System.Windows.Forms.Label labelTitleFtpSendAlarm;
        private System.Windows.Forms.Label labelTitleAlarmMail;
        private System.Windows.Forms.Panel panelSchTimeTbl;
        private System.Windows.Forms.Panel panelPanaAlarmProtocol;
        private System.Windows.Forms.Panel panelPg;
        private System.Windows.Forms.Panel panelTime;
        private System.Windows.Forms.Panel panelAlarmProtocol;
        private System.Windows.Forms.Panel panelFtpSendAlarm;
        private System.Windows.Forms.Panel panelEvent;
        private AcForms.ComboBoxExt comboStartHour;
        private System.Windows.Forms.Panel panelAlarmMail;
        private AcForms.ComboBoxExt comboPg;
        private AcForms.ComboBoxExt comboEndHour;
        private AcForms.ComboBoxExt comboEndMinute;
        private AcForms.ComboBoxExt comboStartMinute;
        private AcForms.ComboBoxExt comboEvent;
        private AcForms.ComboBoxExt comboPanaAlarmProtocol;
        private AcForms.ComboBoxExt comboAlarmMessage;
        private AcForms.ComboBoxExt comboFtpSendAlarm;
        private AcForms.ComboBoxExt comboAlarmMail;
        private System.Windows.Forms.Label labelTitleEndTime;
        private System.Windows.Forms.Label labelTitleStartTime;
        private AcForms.LabelExt labelPeriodNo;
        private System.Windows.Forms.Label labelNewTimeTableSetup;
    }
}
