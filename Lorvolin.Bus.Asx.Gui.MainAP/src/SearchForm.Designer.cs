namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class SearchForm : System.Windows.Forms.Form
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
            this.tabSearch = new System.Windows.Forms.TabControl();
            this.tabEventSearch = new System.Windows.Forms.TabPage();
            this.pnlEventSearch = new System.Windows.Forms.Panel();
            this.grpiVMD = new System.Windows.Forms.GroupBox();
            this.chkRetentionDetect = new System.Windows.Forms.CheckBox();
            this.chkMotionDetect = new System.Windows.Forms.CheckBox();
            this.chkInterferenceDetect = new System.Windows.Forms.CheckBox();
            this.chkDirectionDetect = new System.Windows.Forms.CheckBox();
            this.chkLeftDetect = new System.Windows.Forms.CheckBox();
            this.chkiVMDTerminalAlarm = new System.Windows.Forms.CheckBox();
            this.lblColon2 = new System.Windows.Forms.Label();
            this.lblColon1 = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.cboText = new System.Windows.Forms.ComboBox();
            this.lblEventSearchResultCount = new System.Windows.Forms.Label();
            this.btnEventSearchCancel = new System.Windows.Forms.Button();
            this.lvwEventSearchResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.grbEventSearchSeparator = new System.Windows.Forms.GroupBox();
            this.btnEventSearchStart = new System.Windows.Forms.Button();
            this.cboEventSearchToMinute = new System.Windows.Forms.ComboBox();
            this.cboEventSearchToHour = new System.Windows.Forms.ComboBox();
            this.cboEventSearchFromMinute = new System.Windows.Forms.ComboBox();
            this.cboEventSearchFromHour = new System.Windows.Forms.ComboBox();
            this.dtpEventSearchToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEventSearchFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblEventSearchToTime = new System.Windows.Forms.Label();
            this.lblEventSearchFromTime = new System.Windows.Forms.Label();
            this.grpEvent = new System.Windows.Forms.GroupBox();
            this.chkEVL = new System.Windows.Forms.CheckBox();
            this.chkLoss = new System.Windows.Forms.CheckBox();
            this.chkVmd = new System.Windows.Forms.CheckBox();
            this.chkSchedule = new System.Windows.Forms.CheckBox();
            this.chkManual = new System.Windows.Forms.CheckBox();
            this.chkEmergency = new System.Windows.Forms.CheckBox();
            this.chkCommandAlarm = new System.Windows.Forms.CheckBox();
            this.chkTerminalAlarm = new System.Windows.Forms.CheckBox();
            this.chkSdMemory = new System.Windows.Forms.CheckBox();
            this.chkSiteAlarm = new System.Windows.Forms.CheckBox();
            this.grpEventSearchTarget = new System.Windows.Forms.GroupBox();
            this.tvwEventSearchEquipmentUnit = new System.Windows.Forms.TreeView();
            this.lvwEventSearchGroupUnit = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lvwEventSearchMapUnit = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.rboEventSearchMapUnit = new System.Windows.Forms.RadioButton();
            this.rboEventSearchGroupUnit = new System.Windows.Forms.RadioButton();
            this.rboEventSearchRecorderUnit = new System.Windows.Forms.RadioButton();
            this.tabVmdSearch = new System.Windows.Forms.TabPage();
            this.pnlVmdSearch = new System.Windows.Forms.Panel();
            this.cboMaskInterval = new System.Windows.Forms.ComboBox();
            this.lblMaskInterval = new System.Windows.Forms.Label();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.btnAllArea = new System.Windows.Forms.Button();
            this.grbArea = new System.Windows.Forms.GroupBox();
            this.cboSensitive4 = new System.Windows.Forms.ComboBox();
            this.cboSensitive3 = new System.Windows.Forms.ComboBox();
            this.cboSensitive2 = new System.Windows.Forms.ComboBox();
            this.cboSensitive1 = new System.Windows.Forms.ComboBox();
            this.lblSensitive = new System.Windows.Forms.Label();
            this.lblRed = new System.Windows.Forms.Label();
            this.lblBlue = new System.Windows.Forms.Label();
            this.lblGreen = new System.Windows.Forms.Label();
            this.lblWhite = new System.Windows.Forms.Label();
            this.btnDeleteRed = new System.Windows.Forms.Button();
            this.btnDeleteGreen = new System.Windows.Forms.Button();
            this.btnDeleteBlue = new System.Windows.Forms.Button();
            this.btnDeleteWhite = new System.Windows.Forms.Button();
            this.lblImageInfomation = new System.Windows.Forms.Label();
            this.btnImageDisplay = new System.Windows.Forms.Button();
            this.lblVmdSearchResultCount = new System.Windows.Forms.Label();
            this.lvwVmdSearchResult = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.grbVmdSearchSeparator = new System.Windows.Forms.GroupBox();
            this.btnVmdSearchCancel = new System.Windows.Forms.Button();
            this.btnVmdSearchOk = new System.Windows.Forms.Button();
            this.lblColon4 = new System.Windows.Forms.Label();
            this.lblColon3 = new System.Windows.Forms.Label();
            this.cboVmdSearchToMinute = new System.Windows.Forms.ComboBox();
            this.cboVmdSearchToHour = new System.Windows.Forms.ComboBox();
            this.cboVmdSearchFromMinute = new System.Windows.Forms.ComboBox();
            this.cboVmdSearchFromHour = new System.Windows.Forms.ComboBox();
            this.dtpVmdSearchToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpVmdSearchFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblVmdSearchToTime = new System.Windows.Forms.Label();
            this.lblVmdSearchFromTime = new System.Windows.Forms.Label();
            this.grbVmdSearchEquipment = new System.Windows.Forms.GroupBox();
            this.tvwVmdSearchEquipment = new System.Windows.Forms.TreeView();
            this.workProgressEventDialog = new Lorvolin.Bus.Asx.Gui.GuiLib.WorkProgressDialog(this.components);
            this.searchManager = new Lorvolin.Bus.Asx.Gui.GuiLib.SearchManager(this.components);
            this.workProgressVmdDialog = new Lorvolin.Bus.Asx.Gui.GuiLib.WorkProgressDialog(this.components);
            this.tabSearch.SuspendLayout();
            this.tabEventSearch.SuspendLayout();
            this.pnlEventSearch.SuspendLayout();
            this.grpiVMD.SuspendLayout();
            this.grpEvent.SuspendLayout();
            this.grpEventSearchTarget.SuspendLayout();
            this.tabVmdSearch.SuspendLayout();
            this.pnlVmdSearch.SuspendLayout();
            this.grbArea.SuspendLayout();
            this.grbVmdSearchEquipment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSearch
            // 
            resources.ApplyResources(this.tabSearch, "tabSearch");
            this.tabSearch.Controls.Add(this.tabEventSearch);
            this.tabSearch.Controls.Add(this.tabVmdSearch);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.SelectedIndex = 0;
            this.tabSearch.SelectedIndexChanged += new System.EventHandler(this.tabSearch_SelectedIndexChanged);
            // 
            // tabEventSearch
            // 
            resources.ApplyResources(this.tabEventSearch, "tabEventSearch");
            this.tabEventSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.tabEventSearch.Controls.Add(this.pnlEventSearch);
            this.tabEventSearch.ForeColor = System.Drawing.Color.White;
            this.tabEventSearch.Name = "tabEventSearch";
            this.tabEventSearch.UseVisualStyleBackColor = true;
            // 
            // pnlEventSearch
            // 
            resources.ApplyResources(this.pnlEventSearch, "pnlEventSearch");
            this.pnlEventSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.pnlEventSearch.Controls.Add(this.grpiVMD);
            this.pnlEventSearch.Controls.Add(this.lblColon2);
            this.pnlEventSearch.Controls.Add(this.lblColon1);
            this.pnlEventSearch.Controls.Add(this.lblText);
            this.pnlEventSearch.Controls.Add(this.cboText);
            this.pnlEventSearch.Controls.Add(this.lblEventSearchResultCount);
            this.pnlEventSearch.Controls.Add(this.btnEventSearchCancel);
            this.pnlEventSearch.Controls.Add(this.lvwEventSearchResult);
            this.pnlEventSearch.Controls.Add(this.grbEventSearchSeparator);
            this.pnlEventSearch.Controls.Add(this.btnEventSearchStart);
            this.pnlEventSearch.Controls.Add(this.cboEventSearchToMinute);
            this.pnlEventSearch.Controls.Add(this.cboEventSearchToHour);
            this.pnlEventSearch.Controls.Add(this.cboEventSearchFromMinute);
            this.pnlEventSearch.Controls.Add(this.cboEventSearchFromHour);
            this.pnlEventSearch.Controls.Add(this.dtpEventSearchToDate);
            this.pnlEventSearch.Controls.Add(this.dtpEventSearchFromDate);
            this.pnlEventSearch.Controls.Add(this.lblEventSearchToTime);
            this.pnlEventSearch.Controls.Add(this.lblEventSearchFromTime);
            this.pnlEventSearch.Controls.Add(this.grpEvent);
            this.pnlEventSearch.Controls.Add(this.grpEventSearchTarget);
            this.pnlEventSearch.Name = "pnlEventSearch";
            // 
            // grpiVMD
            // 
            resources.ApplyResources(this.grpiVMD, "grpiVMD");
            this.grpiVMD.Controls.Add(this.chkRetentionDetect);
            this.grpiVMD.Controls.Add(this.chkMotionDetect);
            this.grpiVMD.Controls.Add(this.chkInterferenceDetect);
            this.grpiVMD.Controls.Add(this.chkDirectionDetect);
            this.grpiVMD.Controls.Add(this.chkLeftDetect);
            this.grpiVMD.Controls.Add(this.chkiVMDTerminalAlarm);
            this.grpiVMD.ForeColor = System.Drawing.Color.White;
            this.grpiVMD.Name = "grpiVMD";
            this.grpiVMD.TabStop = false;
            // 
            // chkRetentionDetect
            // 
            resources.ApplyResources(this.chkRetentionDetect, "chkRetentionDetect");
            this.chkRetentionDetect.Checked = true;
            this.chkRetentionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRetentionDetect.Name = "chkRetentionDetect";
            this.chkRetentionDetect.Tag = "5";
            this.chkRetentionDetect.UseVisualStyleBackColor = true;
            this.chkRetentionDetect.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // chkMotionDetect
            // 
            resources.ApplyResources(this.chkMotionDetect, "chkMotionDetect");
            this.chkMotionDetect.Checked = true;
            this.chkMotionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMotionDetect.Name = "chkMotionDetect";
            this.chkMotionDetect.Tag = "4";
            this.chkMotionDetect.UseVisualStyleBackColor = true;
            this.chkMotionDetect.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // chkInterferenceDetect
            // 
            resources.ApplyResources(this.chkInterferenceDetect, "chkInterferenceDetect");
            this.chkInterferenceDetect.Checked = true;
            this.chkInterferenceDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInterferenceDetect.Name = "chkInterferenceDetect";
            this.chkInterferenceDetect.Tag = "3";
            this.chkInterferenceDetect.UseVisualStyleBackColor = true;
            this.chkInterferenceDetect.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // chkDirectionDetect
            // 
            resources.ApplyResources(this.chkDirectionDetect, "chkDirectionDetect");
            this.chkDirectionDetect.Checked = true;
            this.chkDirectionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDirectionDetect.Name = "chkDirectionDetect";
            this.chkDirectionDetect.Tag = "2";
            this.chkDirectionDetect.UseVisualStyleBackColor = true;
            this.chkDirectionDetect.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // chkLeftDetect
            // 
            resources.ApplyResources(this.chkLeftDetect, "chkLeftDetect");
            this.chkLeftDetect.Checked = true;
            this.chkLeftDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLeftDetect.Name = "chkLeftDetect";
            this.chkLeftDetect.Tag = "1";
            this.chkLeftDetect.UseVisualStyleBackColor = true;
            this.chkLeftDetect.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // chkiVMDTerminalAlarm
            // 
            resources.ApplyResources(this.chkiVMDTerminalAlarm, "chkiVMDTerminalAlarm");
            this.chkiVMDTerminalAlarm.Checked = true;
            this.chkiVMDTerminalAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkiVMDTerminalAlarm.Name = "chkiVMDTerminalAlarm";
            this.chkiVMDTerminalAlarm.Tag = "0";
            this.chkiVMDTerminalAlarm.UseVisualStyleBackColor = true;
            this.chkiVMDTerminalAlarm.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // lblColon2
            // 
            resources.ApplyResources(this.lblColon2, "lblColon2");
            this.lblColon2.ForeColor = System.Drawing.Color.White;
            this.lblColon2.Name = "lblColon2";
            // 
            // lblColon1
            // 
            resources.ApplyResources(this.lblColon1, "lblColon1");
            this.lblColon1.ForeColor = System.Drawing.Color.White;
            this.lblColon1.Name = "lblColon1";
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.ForeColor = System.Drawing.Color.White;
            this.lblText.Name = "lblText";
            // 
            // cboText
            // 
            resources.ApplyResources(this.cboText, "cboText");
            this.cboText.BackColor = System.Drawing.SystemColors.Window;
            this.cboText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboText.FormattingEnabled = true;
            this.cboText.Items.AddRange(new object[] {
            resources.GetString("cboText.Items"),
            resources.GetString("cboText.Items1"),
            resources.GetString("cboText.Items2")});
            this.cboText.Name = "cboText";
            // 
            // lblEventSearchResultCount
            // 
            resources.ApplyResources(this.lblEventSearchResultCount, "lblEventSearchResultCount");
            this.lblEventSearchResultCount.ForeColor = System.Drawing.Color.White;
            this.lblEventSearchResultCount.Name = "lblEventSearchResultCount";
            // 
            // btnEventSearchCancel
            // 
            resources.ApplyResources(this.btnEventSearchCancel, "btnEventSearchCancel");
            this.btnEventSearchCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnEventSearchCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEventSearchCancel.Name = "btnEventSearchCancel";
            this.btnEventSearchCancel.UseVisualStyleBackColor = false;
            this.btnEventSearchCancel.Click += new System.EventHandler(this.btnEventSearchCancel_Click);
            // 
            // lvwEventSearchResult
            // 
            resources.ApplyResources(this.lvwEventSearchResult, "lvwEventSearchResult");
            this.lvwEventSearchResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lvwEventSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvwEventSearchResult.ForeColor = System.Drawing.Color.Black;
            this.lvwEventSearchResult.FullRowSelect = true;
            this.lvwEventSearchResult.MultiSelect = false;
            this.lvwEventSearchResult.Name = "lvwEventSearchResult";
            this.lvwEventSearchResult.UseCompatibleStateImageBehavior = false;
            this.lvwEventSearchResult.View = System.Windows.Forms.View.Details;
            this.lvwEventSearchResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwSearchResult_ColumnClick);
            this.lvwEventSearchResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwEventSearchResult_KeyPress);
            this.lvwEventSearchResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwEventSearchResult_MouseClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // grbEventSearchSeparator
            // 
            resources.ApplyResources(this.grbEventSearchSeparator, "grbEventSearchSeparator");
            this.grbEventSearchSeparator.BackColor = System.Drawing.Color.White;
            this.grbEventSearchSeparator.Name = "grbEventSearchSeparator";
            this.grbEventSearchSeparator.TabStop = false;
            // 
            // btnEventSearchStart
            // 
            resources.ApplyResources(this.btnEventSearchStart, "btnEventSearchStart");
            this.btnEventSearchStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnEventSearchStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEventSearchStart.Name = "btnEventSearchStart";
            this.btnEventSearchStart.UseVisualStyleBackColor = false;
            this.btnEventSearchStart.Click += new System.EventHandler(this.btnEventSearchStart_Click);
            // 
            // cboEventSearchToMinute
            // 
            resources.ApplyResources(this.cboEventSearchToMinute, "cboEventSearchToMinute");
            this.cboEventSearchToMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventSearchToMinute.FormattingEnabled = true;
            this.cboEventSearchToMinute.Name = "cboEventSearchToMinute";
            this.cboEventSearchToMinute.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboEventSearchToHour
            // 
            resources.ApplyResources(this.cboEventSearchToHour, "cboEventSearchToHour");
            this.cboEventSearchToHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventSearchToHour.FormattingEnabled = true;
            this.cboEventSearchToHour.Name = "cboEventSearchToHour";
            this.cboEventSearchToHour.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboEventSearchFromMinute
            // 
            resources.ApplyResources(this.cboEventSearchFromMinute, "cboEventSearchFromMinute");
            this.cboEventSearchFromMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventSearchFromMinute.FormattingEnabled = true;
            this.cboEventSearchFromMinute.Name = "cboEventSearchFromMinute";
            this.cboEventSearchFromMinute.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboEventSearchFromHour
            // 
            resources.ApplyResources(this.cboEventSearchFromHour, "cboEventSearchFromHour");
            this.cboEventSearchFromHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventSearchFromHour.FormattingEnabled = true;
            this.cboEventSearchFromHour.Name = "cboEventSearchFromHour";
            this.cboEventSearchFromHour.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // dtpEventSearchToDate
            // 
            resources.ApplyResources(this.dtpEventSearchToDate, "dtpEventSearchToDate");
            this.dtpEventSearchToDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpEventSearchToDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
            this.dtpEventSearchToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEventSearchToDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpEventSearchToDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpEventSearchToDate.Name = "dtpEventSearchToDate";
            this.dtpEventSearchToDate.Value = new System.DateTime(2006, 8, 18, 0, 0, 0, 0);
            this.dtpEventSearchToDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // dtpEventSearchFromDate
            // 
            resources.ApplyResources(this.dtpEventSearchFromDate, "dtpEventSearchFromDate");
            this.dtpEventSearchFromDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpEventSearchFromDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
            this.dtpEventSearchFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEventSearchFromDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpEventSearchFromDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpEventSearchFromDate.Name = "dtpEventSearchFromDate";
            this.dtpEventSearchFromDate.Value = new System.DateTime(2006, 8, 18, 0, 0, 0, 0);
            this.dtpEventSearchFromDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // lblEventSearchToTime
            // 
            resources.ApplyResources(this.lblEventSearchToTime, "lblEventSearchToTime");
            this.lblEventSearchToTime.ForeColor = System.Drawing.Color.White;
            this.lblEventSearchToTime.Name = "lblEventSearchToTime";
            // 
            // lblEventSearchFromTime
            // 
            resources.ApplyResources(this.lblEventSearchFromTime, "lblEventSearchFromTime");
            this.lblEventSearchFromTime.ForeColor = System.Drawing.Color.White;
            this.lblEventSearchFromTime.Name = "lblEventSearchFromTime";
            // 
            // grpEvent
            // 
            resources.ApplyResources(this.grpEvent, "grpEvent");
            this.grpEvent.Controls.Add(this.chkEVL);
            this.grpEvent.Controls.Add(this.chkLoss);
            this.grpEvent.Controls.Add(this.chkVmd);
            this.grpEvent.Controls.Add(this.chkSchedule);
            this.grpEvent.Controls.Add(this.chkManual);
            this.grpEvent.Controls.Add(this.chkEmergency);
            this.grpEvent.Controls.Add(this.chkCommandAlarm);
            this.grpEvent.Controls.Add(this.chkTerminalAlarm);
            this.grpEvent.Controls.Add(this.chkSdMemory);
            this.grpEvent.Controls.Add(this.chkSiteAlarm);
            this.grpEvent.ForeColor = System.Drawing.Color.White;
            this.grpEvent.Name = "grpEvent";
            this.grpEvent.TabStop = false;
            // 
            // chkEVL
            // 
            resources.ApplyResources(this.chkEVL, "chkEVL");
            this.chkEVL.Checked = true;
            this.chkEVL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEVL.Name = "chkEVL";
            this.chkEVL.Tag = "9";
            this.chkEVL.UseVisualStyleBackColor = true;
            this.chkEVL.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkLoss
            // 
            resources.ApplyResources(this.chkLoss, "chkLoss");
            this.chkLoss.Checked = true;
            this.chkLoss.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLoss.Name = "chkLoss";
            this.chkLoss.Tag = "7";
            this.chkLoss.UseVisualStyleBackColor = true;
            this.chkLoss.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkVmd
            // 
            resources.ApplyResources(this.chkVmd, "chkVmd");
            this.chkVmd.Checked = true;
            this.chkVmd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVmd.Name = "chkVmd";
            this.chkVmd.Tag = "6";
            this.chkVmd.UseVisualStyleBackColor = true;
            this.chkVmd.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkSchedule
            // 
            resources.ApplyResources(this.chkSchedule, "chkSchedule");
            this.chkSchedule.Checked = true;
            this.chkSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSchedule.Name = "chkSchedule";
            this.chkSchedule.Tag = "1";
            this.chkSchedule.UseVisualStyleBackColor = true;
            this.chkSchedule.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkManual
            // 
            resources.ApplyResources(this.chkManual, "chkManual");
            this.chkManual.Checked = true;
            this.chkManual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkManual.Name = "chkManual";
            this.chkManual.Tag = "0";
            this.chkManual.UseVisualStyleBackColor = true;
            this.chkManual.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkEmergency
            // 
            resources.ApplyResources(this.chkEmergency, "chkEmergency");
            this.chkEmergency.Checked = true;
            this.chkEmergency.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmergency.Name = "chkEmergency";
            this.chkEmergency.Tag = "2";
            this.chkEmergency.UseVisualStyleBackColor = true;
            this.chkEmergency.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkCommandAlarm
            // 
            resources.ApplyResources(this.chkCommandAlarm, "chkCommandAlarm");
            this.chkCommandAlarm.Checked = true;
            this.chkCommandAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCommandAlarm.Name = "chkCommandAlarm";
            this.chkCommandAlarm.Tag = "5";
            this.chkCommandAlarm.UseVisualStyleBackColor = true;
            this.chkCommandAlarm.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkTerminalAlarm
            // 
            resources.ApplyResources(this.chkTerminalAlarm, "chkTerminalAlarm");
            this.chkTerminalAlarm.Checked = true;
            this.chkTerminalAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTerminalAlarm.Name = "chkTerminalAlarm";
            this.chkTerminalAlarm.Tag = "4";
            this.chkTerminalAlarm.UseVisualStyleBackColor = true;
            this.chkTerminalAlarm.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkSdMemory
            // 
            resources.ApplyResources(this.chkSdMemory, "chkSdMemory");
            this.chkSdMemory.Name = "chkSdMemory";
            this.chkSdMemory.Tag = "8";
            this.chkSdMemory.UseVisualStyleBackColor = true;
            this.chkSdMemory.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkSiteAlarm
            // 
            resources.ApplyResources(this.chkSiteAlarm, "chkSiteAlarm");
            this.chkSiteAlarm.Checked = true;
            this.chkSiteAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSiteAlarm.Name = "chkSiteAlarm";
            this.chkSiteAlarm.Tag = "3";
            this.chkSiteAlarm.UseVisualStyleBackColor = true;
            this.chkSiteAlarm.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // grpEventSearchTarget
            // 
            resources.ApplyResources(this.grpEventSearchTarget, "grpEventSearchTarget");
            this.grpEventSearchTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.grpEventSearchTarget.Controls.Add(this.tvwEventSearchEquipmentUnit);
            this.grpEventSearchTarget.Controls.Add(this.lvwEventSearchGroupUnit);
            this.grpEventSearchTarget.Controls.Add(this.lvwEventSearchMapUnit);
            this.grpEventSearchTarget.Controls.Add(this.rboEventSearchMapUnit);
            this.grpEventSearchTarget.Controls.Add(this.rboEventSearchGroupUnit);
            this.grpEventSearchTarget.Controls.Add(this.rboEventSearchRecorderUnit);
            this.grpEventSearchTarget.ForeColor = System.Drawing.Color.White;
            this.grpEventSearchTarget.Name = "grpEventSearchTarget";
            this.grpEventSearchTarget.TabStop = false;
            // 
            // tvwEventSearchEquipmentUnit
            // 
            resources.ApplyResources(this.tvwEventSearchEquipmentUnit, "tvwEventSearchEquipmentUnit");
            this.tvwEventSearchEquipmentUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.tvwEventSearchEquipmentUnit.CheckBoxes = true;
            this.tvwEventSearchEquipmentUnit.ForeColor = System.Drawing.Color.White;
            this.tvwEventSearchEquipmentUnit.Name = "tvwEventSearchEquipmentUnit";
            this.tvwEventSearchEquipmentUnit.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwEventSearchEquipmentUnit_AfterCheck);
            this.tvwEventSearchEquipmentUnit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwEventSearchEquipmentUnit_MouseDown);
            // 
            // lvwEventSearchGroupUnit
            // 
            resources.ApplyResources(this.lvwEventSearchGroupUnit, "lvwEventSearchGroupUnit");
            this.lvwEventSearchGroupUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.lvwEventSearchGroupUnit.CheckBoxes = true;
            this.lvwEventSearchGroupUnit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this.lvwEventSearchGroupUnit.ForeColor = System.Drawing.Color.White;
            this.lvwEventSearchGroupUnit.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwEventSearchGroupUnit.Name = "lvwEventSearchGroupUnit";
            this.lvwEventSearchGroupUnit.UseCompatibleStateImageBehavior = false;
            this.lvwEventSearchGroupUnit.View = System.Windows.Forms.View.Details;
            this.lvwEventSearchGroupUnit.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwEventSearchGroupUnit_ItemChecked);
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // lvwEventSearchMapUnit
            // 
            resources.ApplyResources(this.lvwEventSearchMapUnit, "lvwEventSearchMapUnit");
            this.lvwEventSearchMapUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.lvwEventSearchMapUnit.CheckBoxes = true;
            this.lvwEventSearchMapUnit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this.lvwEventSearchMapUnit.ForeColor = System.Drawing.Color.White;
            this.lvwEventSearchMapUnit.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwEventSearchMapUnit.Name = "lvwEventSearchMapUnit";
            this.lvwEventSearchMapUnit.UseCompatibleStateImageBehavior = false;
            this.lvwEventSearchMapUnit.View = System.Windows.Forms.View.Details;
            this.lvwEventSearchMapUnit.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwEventSearchMapUnit_ItemChecked);
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // rboEventSearchMapUnit
            // 
            resources.ApplyResources(this.rboEventSearchMapUnit, "rboEventSearchMapUnit");
            this.rboEventSearchMapUnit.Name = "rboEventSearchMapUnit";
            this.rboEventSearchMapUnit.Tag = "2";
            this.rboEventSearchMapUnit.UseVisualStyleBackColor = true;
            this.rboEventSearchMapUnit.CheckedChanged += new System.EventHandler(this.chkSearchObject_CheckedChanged);
            // 
            // rboEventSearchGroupUnit
            // 
            resources.ApplyResources(this.rboEventSearchGroupUnit, "rboEventSearchGroupUnit");
            this.rboEventSearchGroupUnit.Name = "rboEventSearchGroupUnit";
            this.rboEventSearchGroupUnit.Tag = "1";
            this.rboEventSearchGroupUnit.UseVisualStyleBackColor = true;
            this.rboEventSearchGroupUnit.CheckedChanged += new System.EventHandler(this.chkSearchObject_CheckedChanged);
            // 
            // rboEventSearchRecorderUnit
            // 
            resources.ApplyResources(this.rboEventSearchRecorderUnit, "rboEventSearchRecorderUnit");
            this.rboEventSearchRecorderUnit.Checked = true;
            this.rboEventSearchRecorderUnit.Name = "rboEventSearchRecorderUnit";
            this.rboEventSearchRecorderUnit.TabStop = true;
            this.rboEventSearchRecorderUnit.Tag = "0";
            this.rboEventSearchRecorderUnit.UseVisualStyleBackColor = true;
            this.rboEventSearchRecorderUnit.CheckedChanged += new System.EventHandler(this.chkSearchObject_CheckedChanged);
            // 
            // tabVmdSearch
            // 
            resources.ApplyResources(this.tabVmdSearch, "tabVmdSearch");
            this.tabVmdSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.tabVmdSearch.Controls.Add(this.pnlVmdSearch);
            this.tabVmdSearch.Name = "tabVmdSearch";
            this.tabVmdSearch.UseVisualStyleBackColor = true;
            // 
            // pnlVmdSearch
            // 
            resources.ApplyResources(this.pnlVmdSearch, "pnlVmdSearch");
            this.pnlVmdSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.pnlVmdSearch.Controls.Add(this.cboMaskInterval);
            this.pnlVmdSearch.Controls.Add(this.lblMaskInterval);
            this.pnlVmdSearch.Controls.Add(this.pnlImage);
            this.pnlVmdSearch.Controls.Add(this.btnAllArea);
            this.pnlVmdSearch.Controls.Add(this.grbArea);
            this.pnlVmdSearch.Controls.Add(this.lblImageInfomation);
            this.pnlVmdSearch.Controls.Add(this.btnImageDisplay);
            this.pnlVmdSearch.Controls.Add(this.lblVmdSearchResultCount);
            this.pnlVmdSearch.Controls.Add(this.lvwVmdSearchResult);
            this.pnlVmdSearch.Controls.Add(this.grbVmdSearchSeparator);
            this.pnlVmdSearch.Controls.Add(this.btnVmdSearchCancel);
            this.pnlVmdSearch.Controls.Add(this.btnVmdSearchOk);
            this.pnlVmdSearch.Controls.Add(this.lblColon4);
            this.pnlVmdSearch.Controls.Add(this.lblColon3);
            this.pnlVmdSearch.Controls.Add(this.cboVmdSearchToMinute);
            this.pnlVmdSearch.Controls.Add(this.cboVmdSearchToHour);
            this.pnlVmdSearch.Controls.Add(this.cboVmdSearchFromMinute);
            this.pnlVmdSearch.Controls.Add(this.cboVmdSearchFromHour);
            this.pnlVmdSearch.Controls.Add(this.dtpVmdSearchToDate);
            this.pnlVmdSearch.Controls.Add(this.dtpVmdSearchFromDate);
            this.pnlVmdSearch.Controls.Add(this.lblVmdSearchToTime);
            this.pnlVmdSearch.Controls.Add(this.lblVmdSearchFromTime);
            this.pnlVmdSearch.Controls.Add(this.grbVmdSearchEquipment);
            this.pnlVmdSearch.ForeColor = System.Drawing.Color.White;
            this.pnlVmdSearch.Name = "pnlVmdSearch";
            // 
            // cboMaskInterval
            // 
            resources.ApplyResources(this.cboMaskInterval, "cboMaskInterval");
            this.cboMaskInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaskInterval.FormattingEnabled = true;
            this.cboMaskInterval.Items.AddRange(new object[] {
            resources.GetString("cboMaskInterval.Items"),
            resources.GetString("cboMaskInterval.Items1"),
            resources.GetString("cboMaskInterval.Items2"),
            resources.GetString("cboMaskInterval.Items3"),
            resources.GetString("cboMaskInterval.Items4"),
            resources.GetString("cboMaskInterval.Items5"),
            resources.GetString("cboMaskInterval.Items6"),
            resources.GetString("cboMaskInterval.Items7"),
            resources.GetString("cboMaskInterval.Items8")});
            this.cboMaskInterval.Name = "cboMaskInterval";
            // 
            // lblMaskInterval
            // 
            resources.ApplyResources(this.lblMaskInterval, "lblMaskInterval");
            this.lblMaskInterval.Name = "lblMaskInterval";
            // 
            // pnlImage
            // 
            resources.ApplyResources(this.pnlImage, "pnlImage");
            this.pnlImage.BackColor = System.Drawing.Color.Black;
            this.pnlImage.Name = "pnlImage";
            // 
            // btnAllArea
            // 
            resources.ApplyResources(this.btnAllArea, "btnAllArea");
            this.btnAllArea.BackColor = System.Drawing.SystemColors.Control;
            this.btnAllArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAllArea.Name = "btnAllArea";
            this.btnAllArea.UseVisualStyleBackColor = false;
            this.btnAllArea.Click += new System.EventHandler(this.btnAllArea_Click);
            // 
            // grbArea
            // 
            resources.ApplyResources(this.grbArea, "grbArea");
            this.grbArea.Controls.Add(this.cboSensitive4);
            this.grbArea.Controls.Add(this.cboSensitive3);
            this.grbArea.Controls.Add(this.cboSensitive2);
            this.grbArea.Controls.Add(this.cboSensitive1);
            this.grbArea.Controls.Add(this.lblSensitive);
            this.grbArea.Controls.Add(this.lblRed);
            this.grbArea.Controls.Add(this.lblBlue);
            this.grbArea.Controls.Add(this.lblGreen);
            this.grbArea.Controls.Add(this.lblWhite);
            this.grbArea.Controls.Add(this.btnDeleteRed);
            this.grbArea.Controls.Add(this.btnDeleteGreen);
            this.grbArea.Controls.Add(this.btnDeleteBlue);
            this.grbArea.Controls.Add(this.btnDeleteWhite);
            this.grbArea.ForeColor = System.Drawing.Color.White;
            this.grbArea.Name = "grbArea";
            this.grbArea.TabStop = false;
            // 
            // cboSensitive4
            // 
            resources.ApplyResources(this.cboSensitive4, "cboSensitive4");
            this.cboSensitive4.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSensitive4.FormattingEnabled = true;
            this.cboSensitive4.Items.AddRange(new object[] {
            resources.GetString("cboSensitive4.Items"),
            resources.GetString("cboSensitive4.Items1"),
            resources.GetString("cboSensitive4.Items2"),
            resources.GetString("cboSensitive4.Items3")});
            this.cboSensitive4.Name = "cboSensitive4";
            // 
            // cboSensitive3
            // 
            resources.ApplyResources(this.cboSensitive3, "cboSensitive3");
            this.cboSensitive3.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSensitive3.FormattingEnabled = true;
            this.cboSensitive3.Items.AddRange(new object[] {
            resources.GetString("cboSensitive3.Items"),
            resources.GetString("cboSensitive3.Items1"),
            resources.GetString("cboSensitive3.Items2"),
            resources.GetString("cboSensitive3.Items3")});
            this.cboSensitive3.Name = "cboSensitive3";
            // 
            // cboSensitive2
            // 
            resources.ApplyResources(this.cboSensitive2, "cboSensitive2");
            this.cboSensitive2.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSensitive2.FormattingEnabled = true;
            this.cboSensitive2.Items.AddRange(new object[] {
            resources.GetString("cboSensitive2.Items"),
            resources.GetString("cboSensitive2.Items1"),
            resources.GetString("cboSensitive2.Items2"),
            resources.GetString("cboSensitive2.Items3")});
            this.cboSensitive2.Name = "cboSensitive2";
            // 
            // cboSensitive1
            // 
            resources.ApplyResources(this.cboSensitive1, "cboSensitive1");
            this.cboSensitive1.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSensitive1.FormattingEnabled = true;
            this.cboSensitive1.Items.AddRange(new object[] {
            resources.GetString("cboSensitive1.Items"),
            resources.GetString("cboSensitive1.Items1"),
            resources.GetString("cboSensitive1.Items2"),
            resources.GetString("cboSensitive1.Items3")});
            this.cboSensitive1.Name = "cboSensitive1";
            // 
            // lblSensitive
            // 
            resources.ApplyResources(this.lblSensitive, "lblSensitive");
            this.lblSensitive.ForeColor = System.Drawing.Color.White;
            this.lblSensitive.Name = "lblSensitive";
            // 
            // lblRed
            // 
            resources.ApplyResources(this.lblRed, "lblRed");
            this.lblRed.BackColor = System.Drawing.Color.Red;
            this.lblRed.Name = "lblRed";
            // 
            // lblBlue
            // 
            resources.ApplyResources(this.lblBlue, "lblBlue");
            this.lblBlue.BackColor = System.Drawing.Color.Blue;
            this.lblBlue.Name = "lblBlue";
            // 
            // lblGreen
            // 
            resources.ApplyResources(this.lblGreen, "lblGreen");
            this.lblGreen.BackColor = System.Drawing.Color.Lime;
            this.lblGreen.Name = "lblGreen";
            // 
            // lblWhite
            // 
            resources.ApplyResources(this.lblWhite, "lblWhite");
            this.lblWhite.BackColor = System.Drawing.Color.White;
            this.lblWhite.Name = "lblWhite";
            // 
            // btnDeleteRed
            // 
            resources.ApplyResources(this.btnDeleteRed, "btnDeleteRed");
            this.btnDeleteRed.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteRed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteRed.Name = "btnDeleteRed";
            this.btnDeleteRed.Tag = "3";
            this.btnDeleteRed.UseVisualStyleBackColor = false;
            this.btnDeleteRed.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteGreen
            // 
            resources.ApplyResources(this.btnDeleteGreen, "btnDeleteGreen");
            this.btnDeleteGreen.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteGreen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteGreen.Name = "btnDeleteGreen";
            this.btnDeleteGreen.Tag = "2";
            this.btnDeleteGreen.UseVisualStyleBackColor = false;
            this.btnDeleteGreen.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteBlue
            // 
            resources.ApplyResources(this.btnDeleteBlue, "btnDeleteBlue");
            this.btnDeleteBlue.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteBlue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteBlue.Name = "btnDeleteBlue";
            this.btnDeleteBlue.Tag = "1";
            this.btnDeleteBlue.UseVisualStyleBackColor = false;
            this.btnDeleteBlue.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteWhite
            // 
            resources.ApplyResources(this.btnDeleteWhite, "btnDeleteWhite");
            this.btnDeleteWhite.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteWhite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteWhite.Name = "btnDeleteWhite";
            this.btnDeleteWhite.Tag = "0";
            this.btnDeleteWhite.UseVisualStyleBackColor = false;
            this.btnDeleteWhite.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblImageInfomation
            // 
            resources.ApplyResources(this.lblImageInfomation, "lblImageInfomation");
            this.lblImageInfomation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblImageInfomation.Name = "lblImageInfomation";
            // 
            // btnImageDisplay
            // 
            resources.ApplyResources(this.btnImageDisplay, "btnImageDisplay");
            this.btnImageDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.btnImageDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImageDisplay.Name = "btnImageDisplay";
            this.btnImageDisplay.UseVisualStyleBackColor = false;
            this.btnImageDisplay.Click += new System.EventHandler(this.btnImageDisplay_Click);
            // 
            // lblVmdSearchResultCount
            // 
            resources.ApplyResources(this.lblVmdSearchResultCount, "lblVmdSearchResultCount");
            this.lblVmdSearchResultCount.ForeColor = System.Drawing.Color.White;
            this.lblVmdSearchResultCount.Name = "lblVmdSearchResultCount";
            // 
            // lvwVmdSearchResult
            // 
            resources.ApplyResources(this.lvwVmdSearchResult, "lvwVmdSearchResult");
            this.lvwVmdSearchResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lvwVmdSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.lvwVmdSearchResult.ForeColor = System.Drawing.Color.Black;
            this.lvwVmdSearchResult.FullRowSelect = true;
            this.lvwVmdSearchResult.MultiSelect = false;
            this.lvwVmdSearchResult.Name = "lvwVmdSearchResult";
            this.lvwVmdSearchResult.UseCompatibleStateImageBehavior = false;
            this.lvwVmdSearchResult.View = System.Windows.Forms.View.Details;
            this.lvwVmdSearchResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwSearchResult_ColumnClick);
            this.lvwVmdSearchResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwVmdSearchResult_KeyPress);
            this.lvwVmdSearchResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwVmdSearchResult_MouseClick);
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // grbVmdSearchSeparator
            // 
            resources.ApplyResources(this.grbVmdSearchSeparator, "grbVmdSearchSeparator");
            this.grbVmdSearchSeparator.BackColor = System.Drawing.Color.White;
            this.grbVmdSearchSeparator.Name = "grbVmdSearchSeparator";
            this.grbVmdSearchSeparator.TabStop = false;
            // 
            // btnVmdSearchCancel
            // 
            resources.ApplyResources(this.btnVmdSearchCancel, "btnVmdSearchCancel");
            this.btnVmdSearchCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnVmdSearchCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVmdSearchCancel.Name = "btnVmdSearchCancel";
            this.btnVmdSearchCancel.UseVisualStyleBackColor = false;
            this.btnVmdSearchCancel.Click += new System.EventHandler(this.btnVmdSearchCancel_Click);
            // 
            // btnVmdSearchOk
            // 
            resources.ApplyResources(this.btnVmdSearchOk, "btnVmdSearchOk");
            this.btnVmdSearchOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnVmdSearchOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVmdSearchOk.Name = "btnVmdSearchOk";
            this.btnVmdSearchOk.UseVisualStyleBackColor = false;
            this.btnVmdSearchOk.Click += new System.EventHandler(this.btnVmdSearchOk_Click);
            // 
            // lblColon4
            // 
            resources.ApplyResources(this.lblColon4, "lblColon4");
            this.lblColon4.ForeColor = System.Drawing.Color.White;
            this.lblColon4.Name = "lblColon4";
            // 
            // lblColon3
            // 
            resources.ApplyResources(this.lblColon3, "lblColon3");
            this.lblColon3.ForeColor = System.Drawing.Color.White;
            this.lblColon3.Name = "lblColon3";
            // 
            // cboVmdSearchToMinute
            // 
            resources.ApplyResources(this.cboVmdSearchToMinute, "cboVmdSearchToMinute");
            this.cboVmdSearchToMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVmdSearchToMinute.FormattingEnabled = true;
            this.cboVmdSearchToMinute.Name = "cboVmdSearchToMinute";
            this.cboVmdSearchToMinute.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboVmdSearchToHour
            // 
            resources.ApplyResources(this.cboVmdSearchToHour, "cboVmdSearchToHour");
            this.cboVmdSearchToHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVmdSearchToHour.FormattingEnabled = true;
            this.cboVmdSearchToHour.Name = "cboVmdSearchToHour";
            this.cboVmdSearchToHour.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboVmdSearchFromMinute
            // 
            resources.ApplyResources(this.cboVmdSearchFromMinute, "cboVmdSearchFromMinute");
            this.cboVmdSearchFromMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVmdSearchFromMinute.FormattingEnabled = true;
            this.cboVmdSearchFromMinute.Name = "cboVmdSearchFromMinute";
            this.cboVmdSearchFromMinute.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboVmdSearchFromHour
            // 
            resources.ApplyResources(this.cboVmdSearchFromHour, "cboVmdSearchFromHour");
            this.cboVmdSearchFromHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVmdSearchFromHour.FormattingEnabled = true;
            this.cboVmdSearchFromHour.Name = "cboVmdSearchFromHour";
            this.cboVmdSearchFromHour.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // dtpVmdSearchToDate
            // 
            resources.ApplyResources(this.dtpVmdSearchToDate, "dtpVmdSearchToDate");
            this.dtpVmdSearchToDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpVmdSearchToDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
            this.dtpVmdSearchToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpVmdSearchToDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpVmdSearchToDate.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchToDate.Name = "dtpVmdSearchToDate";
            this.dtpVmdSearchToDate.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchToDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // dtpVmdSearchFromDate
            // 
            resources.ApplyResources(this.dtpVmdSearchFromDate, "dtpVmdSearchFromDate");
            this.dtpVmdSearchFromDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpVmdSearchFromDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
            this.dtpVmdSearchFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpVmdSearchFromDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpVmdSearchFromDate.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchFromDate.Name = "dtpVmdSearchFromDate";
            this.dtpVmdSearchFromDate.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchFromDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // lblVmdSearchToTime
            // 
            resources.ApplyResources(this.lblVmdSearchToTime, "lblVmdSearchToTime");
            this.lblVmdSearchToTime.ForeColor = System.Drawing.Color.White;
            this.lblVmdSearchToTime.Name = "lblVmdSearchToTime";
            // 
            // lblVmdSearchFromTime
            // 
            resources.ApplyResources(this.lblVmdSearchFromTime, "lblVmdSearchFromTime");
            this.lblVmdSearchFromTime.ForeColor = System.Drawing.Color.White;
            this.lblVmdSearchFromTime.Name = "lblVmdSearchFromTime";
            // 
            // grbVmdSearchEquipment
            // 
            resources.ApplyResources(this.grbVmdSearchEquipment, "grbVmdSearchEquipment");
            this.grbVmdSearchEquipment.Controls.Add(this.tvwVmdSearchEquipment);
            this.grbVmdSearchEquipment.ForeColor = System.Drawing.Color.White;
            this.grbVmdSearchEquipment.Name = "grbVmdSearchEquipment";
            this.grbVmdSearchEquipment.TabStop = false;
            // 
            // tvwVmdSearchEquipment
            // 
            resources.ApplyResources(this.tvwVmdSearchEquipment, "tvwVmdSearchEquipment");
            this.tvwVmdSearchEquipment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.tvwVmdSearchEquipment.CheckBoxes = true;
            this.tvwVmdSearchEquipment.ForeColor = System.Drawing.Color.White;
            this.tvwVmdSearchEquipment.Name = "tvwVmdSearchEquipment";
            this.tvwVmdSearchEquipment.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwVmdSearchEquipment_AfterCheck);
            this.tvwVmdSearchEquipment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwVmdSearchEquipment_MouseDown);
            // 
            // workProgressEventDialog
            // 
            this.workProgressEventDialog.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workProgressEventDialog_DoWork);
            this.workProgressEventDialog.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.workProgressEventDialog_ProgressChanged);
            this.workProgressEventDialog.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workProgressEventDialog_RunWorkerCompleted);
            // 
            // workProgressVmdDialog
            // 
            this.workProgressVmdDialog.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workProgressVmdDialog_DoWork);
            this.workProgressVmdDialog.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.workProgressVmdDialog_ProgressChanged);
            this.workProgressVmdDialog.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workProgressVmdDialog_RunWorkerCompleted);
            // 
            // SearchForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.tabSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SearchForm_Load);
            this.Shown += new System.EventHandler(this.SearchForm_Shown);
            this.tabSearch.ResumeLayout(false);
            this.tabEventSearch.ResumeLayout(false);
            this.pnlEventSearch.ResumeLayout(false);
            this.pnlEventSearch.PerformLayout();
            this.grpiVMD.ResumeLayout(false);
            this.grpiVMD.PerformLayout();
            this.grpEvent.ResumeLayout(false);
            this.grpEvent.PerformLayout();
            this.grpEventSearchTarget.ResumeLayout(false);
            this.grpEventSearchTarget.PerformLayout();
            this.tabVmdSearch.ResumeLayout(false);
            this.pnlVmdSearch.ResumeLayout(false);
            this.pnlVmdSearch.PerformLayout();
            this.grbArea.ResumeLayout(false);
            this.grbArea.PerformLayout();
            this.grbVmdSearchEquipment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
