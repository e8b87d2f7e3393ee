namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class SearchForm_4K
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Windows Form デザイナーのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm_4K));
            this.tabSearch = new System.Windows.Forms.TabControl();
            this.tabEventSearch = new System.Windows.Forms.TabPage();
            this.pnlEventSearch = new System.Windows.Forms.Panel();
            this.grpiVMD = new System.Windows.Forms.GroupBox();
            this.EHRetentionDetect = new System.Windows.Forms.Integration.ElementHost();
            this.chkRetentionDetect = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHMotionDetect = new System.Windows.Forms.Integration.ElementHost();
            this.chkMotionDetect = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHInterferenceDetect = new System.Windows.Forms.Integration.ElementHost();
            this.chkInterferenceDetect = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHDirectionDetect = new System.Windows.Forms.Integration.ElementHost();
            this.chkDirectionDetect = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHLeftDetect = new System.Windows.Forms.Integration.ElementHost();
            this.chkLeftDetect = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHiVMDTerminalAlarm = new System.Windows.Forms.Integration.ElementHost();
            this.chkiVMDTerminalAlarm = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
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
            this.EHEventSearchToDate = new System.Windows.Forms.Integration.ElementHost();
            this.dtpEventSearchToDate = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl();
            this.EHEventSearchFromDate = new System.Windows.Forms.Integration.ElementHost();
            this.dtpEventSearchFromDate = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl();
            this.lblEventSearchToTime = new System.Windows.Forms.Label();
            this.lblEventSearchFromTime = new System.Windows.Forms.Label();
            this.grpEvent = new System.Windows.Forms.GroupBox();
            this.EHEVL = new System.Windows.Forms.Integration.ElementHost();
            this.chkEVL = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHLoss = new System.Windows.Forms.Integration.ElementHost();
            this.chkLoss = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHVmd = new System.Windows.Forms.Integration.ElementHost();
            this.chkVmd = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHSchedule = new System.Windows.Forms.Integration.ElementHost();
            this.chkSchedule = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHManual = new System.Windows.Forms.Integration.ElementHost();
            this.chkManual = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHEmergency = new System.Windows.Forms.Integration.ElementHost();
            this.chkEmergency = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHCommandAlarm = new System.Windows.Forms.Integration.ElementHost();
            this.chkCommandAlarm = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHTerminalAlarm = new System.Windows.Forms.Integration.ElementHost();
            this.chkTerminalAlarm = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHSdMemory = new System.Windows.Forms.Integration.ElementHost();
            this.chkSdMemory = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.EHSiteAlarm = new System.Windows.Forms.Integration.ElementHost();
            this.chkSiteAlarm = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl();
            this.grpEventSearchTarget = new System.Windows.Forms.GroupBox();
            this.tvwEventSearchEquipmentUnitHost = new System.Windows.Forms.Integration.ElementHost();
            this.tvwEventSearchEquipmentUnit = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl();
            this.lvwEventSearchGroupUnitHost = new System.Windows.Forms.Integration.ElementHost();
            this.lvwEventSearchGroupUnit = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckListViewControl();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lvwEventSearchMapUnitHost = new System.Windows.Forms.Integration.ElementHost();
            this.lvwEventSearchMapUnit = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckListViewControl();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.rboEventSearchMapUnit = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.sRadioButton();
            this.rboEventSearchGroupUnit = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.sRadioButton();
            this.rboEventSearchRecorderUnit = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.sRadioButton();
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
            this.EHVmdSearchToDate = new System.Windows.Forms.Integration.ElementHost();
            this.dtpVmdSearchToDate = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl();
            this.EHVmdSearchFromDate = new System.Windows.Forms.Integration.ElementHost();
            this.dtpVmdSearchFromDate = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl();
            this.lblVmdSearchToTime = new System.Windows.Forms.Label();
            this.lblVmdSearchFromTime = new System.Windows.Forms.Label();
            this.grbVmdSearchEquipment = new System.Windows.Forms.GroupBox();
            this.tvwVmdSearchEquipmentHost = new System.Windows.Forms.Integration.ElementHost();
            this.tvwVmdSearchEquipment = new Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl();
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
            this.tabSearch.Controls.Add(this.tabEventSearch);
            this.tabSearch.Controls.Add(this.tabVmdSearch);
            resources.ApplyResources(this.tabSearch, "tabSearch");
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.SelectedIndex = 0;
            this.tabSearch.SelectedIndexChanged += new System.EventHandler(this.tabSearch_SelectedIndexChanged);
            // 
            // tabEventSearch
            // 
            this.tabEventSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.tabEventSearch.Controls.Add(this.pnlEventSearch);
            this.tabEventSearch.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tabEventSearch, "tabEventSearch");
            this.tabEventSearch.Name = "tabEventSearch";
            this.tabEventSearch.UseVisualStyleBackColor = true;
            // 
            // pnlEventSearch
            // 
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
            this.pnlEventSearch.Controls.Add(this.EHEventSearchToDate);
            this.pnlEventSearch.Controls.Add(this.EHEventSearchFromDate);
            this.pnlEventSearch.Controls.Add(this.lblEventSearchToTime);
            this.pnlEventSearch.Controls.Add(this.lblEventSearchFromTime);
            this.pnlEventSearch.Controls.Add(this.grpEvent);
            this.pnlEventSearch.Controls.Add(this.grpEventSearchTarget);
            resources.ApplyResources(this.pnlEventSearch, "pnlEventSearch");
            this.pnlEventSearch.Name = "pnlEventSearch";
            // 
            // grpiVMD
            // 
            this.grpiVMD.Controls.Add(this.EHRetentionDetect);
            this.grpiVMD.Controls.Add(this.EHMotionDetect);
            this.grpiVMD.Controls.Add(this.EHInterferenceDetect);
            this.grpiVMD.Controls.Add(this.EHDirectionDetect);
            this.grpiVMD.Controls.Add(this.EHLeftDetect);
            this.grpiVMD.Controls.Add(this.EHiVMDTerminalAlarm);
            resources.ApplyResources(this.grpiVMD, "grpiVMD");
            this.grpiVMD.ForeColor = System.Drawing.Color.White;
            this.grpiVMD.Name = "grpiVMD";
            this.grpiVMD.TabStop = false;
            // 
            // EHRetentionDetect
            // 
            resources.ApplyResources(this.EHRetentionDetect, "EHRetentionDetect");
            this.EHRetentionDetect.Name = "EHRetentionDetect";
            this.EHRetentionDetect.Child = this.chkRetentionDetect;
            // 
            // EHMotionDetect
            // 
            resources.ApplyResources(this.EHMotionDetect, "EHMotionDetect");
            this.EHMotionDetect.Name = "EHMotionDetect";
            this.EHMotionDetect.Child = this.chkMotionDetect;
            // 
            // EHInterferenceDetect
            // 
            resources.ApplyResources(this.EHInterferenceDetect, "EHInterferenceDetect");
            this.EHInterferenceDetect.Name = "EHInterferenceDetect";
            this.EHInterferenceDetect.Child = this.chkInterferenceDetect;
            // 
            // EHDirectionDetect
            // 
            resources.ApplyResources(this.EHDirectionDetect, "EHDirectionDetect");
            this.EHDirectionDetect.Name = "EHDirectionDetect";
            this.EHDirectionDetect.Child = this.chkDirectionDetect;
            // 
            // EHLeftDetect
            // 
            resources.ApplyResources(this.EHLeftDetect, "EHLeftDetect");
            this.EHLeftDetect.Name = "EHLeftDetect";
            this.EHLeftDetect.Child = this.chkLeftDetect;
            // 
            // EHiVMDTerminalAlarm
            // 
            resources.ApplyResources(this.EHiVMDTerminalAlarm, "EHiVMDTerminalAlarm");
            this.EHiVMDTerminalAlarm.Name = "EHiVMDTerminalAlarm";
            this.EHiVMDTerminalAlarm.Child = this.chkiVMDTerminalAlarm;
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
            this.cboText.BackColor = System.Drawing.SystemColors.Window;
            this.cboText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboText, "cboText");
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
            this.btnEventSearchCancel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnEventSearchCancel, "btnEventSearchCancel");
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
            this.grbEventSearchSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.grbEventSearchSeparator, "grbEventSearchSeparator");
            this.grbEventSearchSeparator.Name = "grbEventSearchSeparator";
            this.grbEventSearchSeparator.TabStop = false;
            // 
            // btnEventSearchStart
            // 
            this.btnEventSearchStart.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnEventSearchStart, "btnEventSearchStart");
            this.btnEventSearchStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEventSearchStart.Name = "btnEventSearchStart";
            this.btnEventSearchStart.UseVisualStyleBackColor = false;
            this.btnEventSearchStart.Click += new System.EventHandler(this.btnEventSearchStart_Click);
            // 
            // cboEventSearchToMinute
            // 
            this.cboEventSearchToMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboEventSearchToMinute, "cboEventSearchToMinute");
            this.cboEventSearchToMinute.FormattingEnabled = true;
            this.cboEventSearchToMinute.Name = "cboEventSearchToMinute";
            this.cboEventSearchToMinute.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboEventSearchToHour
            // 
            this.cboEventSearchToHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboEventSearchToHour, "cboEventSearchToHour");
            this.cboEventSearchToHour.FormattingEnabled = true;
            this.cboEventSearchToHour.Name = "cboEventSearchToHour";
            this.cboEventSearchToHour.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboEventSearchFromMinute
            // 
            this.cboEventSearchFromMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboEventSearchFromMinute, "cboEventSearchFromMinute");
            this.cboEventSearchFromMinute.FormattingEnabled = true;
            this.cboEventSearchFromMinute.Name = "cboEventSearchFromMinute";
            this.cboEventSearchFromMinute.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboEventSearchFromHour
            // 
            this.cboEventSearchFromHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboEventSearchFromHour, "cboEventSearchFromHour");
            this.cboEventSearchFromHour.FormattingEnabled = true;
            this.cboEventSearchFromHour.Name = "cboEventSearchFromHour";
            this.cboEventSearchFromHour.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // EHEventSearchToDate
            // 
            this.EHEventSearchToDate.BackColor = System.Drawing.Color.White;
            this.EHEventSearchToDate.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.EHEventSearchToDate, "EHEventSearchToDate");
            this.EHEventSearchToDate.Name = "EHEventSearchToDate";
            this.EHEventSearchToDate.Child = this.dtpEventSearchToDate;
            // 
            // EHEventSearchFromDate
            // 
            this.EHEventSearchFromDate.BackColor = System.Drawing.Color.White;
            this.EHEventSearchFromDate.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.EHEventSearchFromDate, "EHEventSearchFromDate");
            this.EHEventSearchFromDate.Name = "EHEventSearchFromDate";
            this.EHEventSearchFromDate.Child = this.dtpEventSearchFromDate;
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
            this.grpEvent.Controls.Add(this.EHEVL);
            this.grpEvent.Controls.Add(this.EHLoss);
            this.grpEvent.Controls.Add(this.EHVmd);
            this.grpEvent.Controls.Add(this.EHSchedule);
            this.grpEvent.Controls.Add(this.EHManual);
            this.grpEvent.Controls.Add(this.EHEmergency);
            this.grpEvent.Controls.Add(this.EHCommandAlarm);
            this.grpEvent.Controls.Add(this.EHTerminalAlarm);
            this.grpEvent.Controls.Add(this.EHSdMemory);
            this.grpEvent.Controls.Add(this.EHSiteAlarm);
            resources.ApplyResources(this.grpEvent, "grpEvent");
            this.grpEvent.ForeColor = System.Drawing.Color.White;
            this.grpEvent.Name = "grpEvent";
            this.grpEvent.TabStop = false;
            // 
            // EHEVL
            // 
            resources.ApplyResources(this.EHEVL, "EHEVL");
            this.EHEVL.Name = "EHEVL";
            this.EHEVL.Child = this.chkEVL;
            // 
            // EHLoss
            // 
            resources.ApplyResources(this.EHLoss, "EHLoss");
            this.EHLoss.Name = "EHLoss";
            this.EHLoss.Child = this.chkLoss;
            // 
            // EHVmd
            // 
            resources.ApplyResources(this.EHVmd, "EHVmd");
            this.EHVmd.Name = "EHVmd";
            this.EHVmd.Child = this.chkVmd;
            // 
            // EHSchedule
            // 
            resources.ApplyResources(this.EHSchedule, "EHSchedule");
            this.EHSchedule.Name = "EHSchedule";
            this.EHSchedule.Child = this.chkSchedule;
            // 
            // EHManual
            // 
            resources.ApplyResources(this.EHManual, "EHManual");
            this.EHManual.Name = "EHManual";
            this.EHManual.Child = this.chkManual;
            // 
            // EHEmergency
            // 
            resources.ApplyResources(this.EHEmergency, "EHEmergency");
            this.EHEmergency.Name = "EHEmergency";
            this.EHEmergency.Child = this.chkEmergency;
            // 
            // EHCommandAlarm
            // 
            resources.ApplyResources(this.EHCommandAlarm, "EHCommandAlarm");
            this.EHCommandAlarm.Name = "EHCommandAlarm";
            this.EHCommandAlarm.Child = this.chkCommandAlarm;
            // 
            // EHTerminalAlarm
            // 
            resources.ApplyResources(this.EHTerminalAlarm, "EHTerminalAlarm");
            this.EHTerminalAlarm.Name = "EHTerminalAlarm";
            this.EHTerminalAlarm.Child = this.chkTerminalAlarm;
            // 
            // EHSdMemory
            // 
            resources.ApplyResources(this.EHSdMemory, "EHSdMemory");
            this.EHSdMemory.Name = "EHSdMemory";
            this.EHSdMemory.Child = this.chkSdMemory;
            // 
            // EHSiteAlarm
            // 
            resources.ApplyResources(this.EHSiteAlarm, "EHSiteAlarm");
            this.EHSiteAlarm.Name = "EHSiteAlarm";
            this.EHSiteAlarm.Child = this.chkSiteAlarm;
            // 
            // grpEventSearchTarget
            // 
            this.grpEventSearchTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.grpEventSearchTarget.Controls.Add(this.tvwEventSearchEquipmentUnitHost);
            this.grpEventSearchTarget.Controls.Add(this.lvwEventSearchGroupUnitHost);
            this.grpEventSearchTarget.Controls.Add(this.lvwEventSearchMapUnitHost);
            this.grpEventSearchTarget.Controls.Add(this.rboEventSearchMapUnit);
            this.grpEventSearchTarget.Controls.Add(this.rboEventSearchGroupUnit);
            this.grpEventSearchTarget.Controls.Add(this.rboEventSearchRecorderUnit);
            resources.ApplyResources(this.grpEventSearchTarget, "grpEventSearchTarget");
            this.grpEventSearchTarget.ForeColor = System.Drawing.Color.White;
            this.grpEventSearchTarget.Name = "grpEventSearchTarget";
            this.grpEventSearchTarget.TabStop = false;
            // 
            // tvwEventSearchEquipmentUnitHost
            // 
            this.tvwEventSearchEquipmentUnitHost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            resources.ApplyResources(this.tvwEventSearchEquipmentUnitHost, "tvwEventSearchEquipmentUnitHost");
            this.tvwEventSearchEquipmentUnitHost.Name = "tvwEventSearchEquipmentUnitHost";
            this.tvwEventSearchEquipmentUnitHost.Child = this.tvwEventSearchEquipmentUnit;
            // 
            // lvwEventSearchGroupUnitHost
            // 
            this.lvwEventSearchGroupUnitHost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            resources.ApplyResources(this.lvwEventSearchGroupUnitHost, "lvwEventSearchGroupUnitHost");
            this.lvwEventSearchGroupUnitHost.Name = "lvwEventSearchGroupUnitHost";
            this.lvwEventSearchGroupUnitHost.Child = this.lvwEventSearchGroupUnit;
            // 
            // lvwEventSearchMapUnitHost
            // 
            this.lvwEventSearchMapUnitHost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            resources.ApplyResources(this.lvwEventSearchMapUnitHost, "lvwEventSearchMapUnitHost");
            this.lvwEventSearchMapUnitHost.Name = "lvwEventSearchMapUnitHost";
            this.lvwEventSearchMapUnitHost.Child = this.lvwEventSearchMapUnit;
            // 
            // rboEventSearchMapUnit
            // 
            resources.ApplyResources(this.rboEventSearchMapUnit, "rboEventSearchMapUnit");
            this.rboEventSearchMapUnit.Checked = false;
            this.rboEventSearchMapUnit.GroupName = "";
            this.rboEventSearchMapUnit.Name = "rboEventSearchMapUnit";
            this.rboEventSearchMapUnit.Tag = "2";
            this.rboEventSearchMapUnit.ScaleX = 2D;
            this.rboEventSearchMapUnit.ScaleY = 2D;
            this.rboEventSearchMapUnit.UseVisualStyleBackColor = true;
            this.rboEventSearchMapUnit.CheckedChanged += new System.EventHandler(this.chkSearchObject_CheckedChanged);
            // 
            // rboEventSearchGroupUnit
            // 
            this.rboEventSearchGroupUnit.Checked = false;
            resources.ApplyResources(this.rboEventSearchGroupUnit, "rboEventSearchGroupUnit");
            this.rboEventSearchGroupUnit.GroupName = "";
            this.rboEventSearchGroupUnit.Name = "rboEventSearchGroupUnit";
            this.rboEventSearchGroupUnit.Tag = "1";
            this.rboEventSearchGroupUnit.ScaleX = 2D;
            this.rboEventSearchGroupUnit.ScaleY = 2D;
            this.rboEventSearchGroupUnit.UseVisualStyleBackColor = true;
            this.rboEventSearchGroupUnit.CheckedChanged += new System.EventHandler(this.chkSearchObject_CheckedChanged);
            // 
            // rboEventSearchRecorderUnit
            // 
            this.rboEventSearchRecorderUnit.Checked = false;
            resources.ApplyResources(this.rboEventSearchRecorderUnit, "rboEventSearchRecorderUnit");
            this.rboEventSearchRecorderUnit.GroupName = "";
            this.rboEventSearchRecorderUnit.Name = "rboEventSearchRecorderUnit";
            this.rboEventSearchRecorderUnit.TabStop = true;
            this.rboEventSearchRecorderUnit.Tag = "0";
            this.rboEventSearchRecorderUnit.ScaleX = 2D;
            this.rboEventSearchRecorderUnit.ScaleY = 2D;
            this.rboEventSearchRecorderUnit.UseVisualStyleBackColor = true;
            this.rboEventSearchRecorderUnit.CheckedChanged += new System.EventHandler(this.chkSearchObject_CheckedChanged);
            // 
            // tabVmdSearch
            // 
            this.tabVmdSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.tabVmdSearch.Controls.Add(this.pnlVmdSearch);
            resources.ApplyResources(this.tabVmdSearch, "tabVmdSearch");
            this.tabVmdSearch.Name = "tabVmdSearch";
            this.tabVmdSearch.UseVisualStyleBackColor = true;
            // 
            // pnlVmdSearch
            // 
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
            this.pnlVmdSearch.Controls.Add(this.EHVmdSearchToDate);
            this.pnlVmdSearch.Controls.Add(this.EHVmdSearchFromDate);
            this.pnlVmdSearch.Controls.Add(this.lblVmdSearchToTime);
            this.pnlVmdSearch.Controls.Add(this.lblVmdSearchFromTime);
            this.pnlVmdSearch.Controls.Add(this.grbVmdSearchEquipment);
            resources.ApplyResources(this.pnlVmdSearch, "pnlVmdSearch");
            this.pnlVmdSearch.ForeColor = System.Drawing.Color.White;
            this.pnlVmdSearch.Name = "pnlVmdSearch";
            // 
            // cboMaskInterval
            // 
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
            resources.ApplyResources(this.cboMaskInterval, "cboMaskInterval");
            this.cboMaskInterval.Name = "cboMaskInterval";
            // 
            // lblMaskInterval
            // 
            resources.ApplyResources(this.lblMaskInterval, "lblMaskInterval");
            this.lblMaskInterval.Name = "lblMaskInterval";
            // 
            // pnlImage
            // 
            this.pnlImage.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pnlImage, "pnlImage");
            this.pnlImage.Name = "pnlImage";
            // 
            // btnAllArea
            // 
            this.btnAllArea.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAllArea, "btnAllArea");
            this.btnAllArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAllArea.Name = "btnAllArea";
            this.btnAllArea.UseVisualStyleBackColor = false;
            this.btnAllArea.Click += new System.EventHandler(this.btnAllArea_Click);
            // 
            // grbArea
            // 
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
            resources.ApplyResources(this.grbArea, "grbArea");
            this.grbArea.Name = "grbArea";
            this.grbArea.TabStop = false;
            // 
            // cboSensitive4
            // 
            this.cboSensitive4.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboSensitive4, "cboSensitive4");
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
            this.cboSensitive3.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboSensitive3, "cboSensitive3");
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
            this.cboSensitive2.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboSensitive2, "cboSensitive2");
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
            this.cboSensitive1.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboSensitive1, "cboSensitive1");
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
            this.lblRed.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblRed, "lblRed");
            this.lblRed.Name = "lblRed";
            // 
            // lblBlue
            // 
            this.lblBlue.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.lblBlue, "lblBlue");
            this.lblBlue.Name = "lblBlue";
            // 
            // lblGreen
            // 
            this.lblGreen.BackColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.lblGreen, "lblGreen");
            this.lblGreen.Name = "lblGreen";
            // 
            // lblWhite
            // 
            this.lblWhite.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblWhite, "lblWhite");
            this.lblWhite.Name = "lblWhite";
            // 
            // btnDeleteRed
            // 
            this.btnDeleteRed.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnDeleteRed, "btnDeleteRed");
            this.btnDeleteRed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteRed.Name = "btnDeleteRed";
            this.btnDeleteRed.Tag = "3";
            this.btnDeleteRed.UseVisualStyleBackColor = false;
            this.btnDeleteRed.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteGreen
            // 
            this.btnDeleteGreen.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnDeleteGreen, "btnDeleteGreen");
            this.btnDeleteGreen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteGreen.Name = "btnDeleteGreen";
            this.btnDeleteGreen.Tag = "2";
            this.btnDeleteGreen.UseVisualStyleBackColor = false;
            this.btnDeleteGreen.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteBlue
            // 
            this.btnDeleteBlue.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnDeleteBlue, "btnDeleteBlue");
            this.btnDeleteBlue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteBlue.Name = "btnDeleteBlue";
            this.btnDeleteBlue.Tag = "1";
            this.btnDeleteBlue.UseVisualStyleBackColor = false;
            this.btnDeleteBlue.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteWhite
            // 
            this.btnDeleteWhite.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnDeleteWhite, "btnDeleteWhite");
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
            this.btnImageDisplay.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnImageDisplay, "btnImageDisplay");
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
            this.grbVmdSearchSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.grbVmdSearchSeparator, "grbVmdSearchSeparator");
            this.grbVmdSearchSeparator.Name = "grbVmdSearchSeparator";
            this.grbVmdSearchSeparator.TabStop = false;
            // 
            // btnVmdSearchCancel
            // 
            this.btnVmdSearchCancel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnVmdSearchCancel, "btnVmdSearchCancel");
            this.btnVmdSearchCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVmdSearchCancel.Name = "btnVmdSearchCancel";
            this.btnVmdSearchCancel.UseVisualStyleBackColor = false;
            this.btnVmdSearchCancel.Click += new System.EventHandler(this.btnVmdSearchCancel_Click);
            // 
            // btnVmdSearchOk
            // 
            this.btnVmdSearchOk.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnVmdSearchOk, "btnVmdSearchOk");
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
            this.cboVmdSearchToMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboVmdSearchToMinute, "cboVmdSearchToMinute");
            this.cboVmdSearchToMinute.FormattingEnabled = true;
            this.cboVmdSearchToMinute.Name = "cboVmdSearchToMinute";
            this.cboVmdSearchToMinute.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboVmdSearchToHour
            // 
            this.cboVmdSearchToHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboVmdSearchToHour, "cboVmdSearchToHour");
            this.cboVmdSearchToHour.FormattingEnabled = true;
            this.cboVmdSearchToHour.Name = "cboVmdSearchToHour";
            this.cboVmdSearchToHour.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboVmdSearchFromMinute
            // 
            this.cboVmdSearchFromMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboVmdSearchFromMinute, "cboVmdSearchFromMinute");
            this.cboVmdSearchFromMinute.FormattingEnabled = true;
            this.cboVmdSearchFromMinute.Name = "cboVmdSearchFromMinute";
            this.cboVmdSearchFromMinute.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboVmdSearchFromHour
            // 
            this.cboVmdSearchFromHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboVmdSearchFromHour, "cboVmdSearchFromHour");
            this.cboVmdSearchFromHour.FormattingEnabled = true;
            this.cboVmdSearchFromHour.Name = "cboVmdSearchFromHour";
            this.cboVmdSearchFromHour.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // EHVmdSearchToDate
            // 
            this.EHVmdSearchToDate.BackColor = System.Drawing.Color.White;
            this.EHVmdSearchToDate.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.EHVmdSearchToDate, "EHVmdSearchToDate");
            this.EHVmdSearchToDate.Name = "EHVmdSearchToDate";
            this.EHVmdSearchToDate.Child = this.dtpVmdSearchToDate;
            // 
            // EHVmdSearchFromDate
            // 
            this.EHVmdSearchFromDate.BackColor = System.Drawing.Color.White;
            this.EHVmdSearchFromDate.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.EHVmdSearchFromDate, "EHVmdSearchFromDate");
            this.EHVmdSearchFromDate.Name = "EHVmdSearchFromDate";
            this.EHVmdSearchFromDate.Child = this.dtpVmdSearchFromDate;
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
            this.grbVmdSearchEquipment.Controls.Add(this.tvwVmdSearchEquipmentHost);
            resources.ApplyResources(this.grbVmdSearchEquipment, "grbVmdSearchEquipment");
            this.grbVmdSearchEquipment.ForeColor = System.Drawing.Color.White;
            this.grbVmdSearchEquipment.Name = "grbVmdSearchEquipment";
            this.grbVmdSearchEquipment.TabStop = false;
            // 
            // tvwVmdSearchEquipmentHost
            // 
            this.tvwVmdSearchEquipmentHost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            resources.ApplyResources(this.tvwVmdSearchEquipmentHost, "tvwVmdSearchEquipmentHost");
            this.tvwVmdSearchEquipmentHost.Name = "tvwVmdSearchEquipmentHost";
            this.tvwVmdSearchEquipmentHost.Child = this.tvwVmdSearchEquipment;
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
            // SearchForm_4K
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm_4K";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SearchForm_Load);
            this.Shown += new System.EventHandler(this.SearchForm_Shown);
            this.tabSearch.ResumeLayout(false);
            this.tabEventSearch.ResumeLayout(false);
            this.pnlEventSearch.ResumeLayout(false);
            this.pnlEventSearch.PerformLayout();
            this.grpiVMD.ResumeLayout(false);
            this.grpEvent.ResumeLayout(false);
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

        private System.Windows.Forms.TabControl tabSearch;
        private System.Windows.Forms.TabPage tabEventSearch;
        private System.Windows.Forms.Panel pnlEventSearch;
        private System.Windows.Forms.GroupBox grpiVMD;
        private System.Windows.Forms.Integration.ElementHost EHRetentionDetect;
        private System.Windows.Forms.Integration.ElementHost EHMotionDetect;
        private System.Windows.Forms.Integration.ElementHost EHInterferenceDetect;
        private System.Windows.Forms.Integration.ElementHost EHDirectionDetect;
        private System.Windows.Forms.Integration.ElementHost EHLeftDetect;
        private System.Windows.Forms.Integration.ElementHost EHiVMDTerminalAlarm;
        private System.Windows.Forms.Label lblColon2;
        private System.Windows.Forms.Label lblColon1;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.ComboBox cboText;
        private System.Windows.Forms.Label lblEventSearchResultCount;
        private System.Windows.Forms.Button btnEventSearchCancel;
        private System.Windows.Forms.ListView lvwEventSearchResult;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.GroupBox grbEventSearchSeparator;
        private System.Windows.Forms.Button btnEventSearchStart;
        private System.Windows.Forms.ComboBox cboEventSearchToMinute;
        private System.Windows.Forms.ComboBox cboEventSearchToHour;
        private System.Windows.Forms.ComboBox cboEventSearchFromMinute;
        private System.Windows.Forms.ComboBox cboEventSearchFromHour;
        private System.Windows.Forms.Integration.ElementHost EHEventSearchToDate;
        private System.Windows.Forms.Integration.ElementHost EHEventSearchFromDate;
        private System.Windows.Forms.Label lblEventSearchToTime;
        private System.Windows.Forms.Label lblEventSearchFromTime;
        private System.Windows.Forms.GroupBox grpEvent;
        private System.Windows.Forms.Integration.ElementHost EHEVL;
        private System.Windows.Forms.Integration.ElementHost EHLoss;
        private System.Windows.Forms.Integration.ElementHost EHVmd;
        private System.Windows.Forms.Integration.ElementHost EHSchedule;
        private System.Windows.Forms.Integration.ElementHost EHManual;
        private System.Windows.Forms.Integration.ElementHost EHEmergency;
        private System.Windows.Forms.Integration.ElementHost EHCommandAlarm;
        private System.Windows.Forms.Integration.ElementHost EHTerminalAlarm;
        private System.Windows.Forms.Integration.ElementHost EHSdMemory;
        private System.Windows.Forms.Integration.ElementHost EHSiteAlarm;
        private System.Windows.Forms.GroupBox grpEventSearchTarget;
        private System.Windows.Forms.Integration.ElementHost tvwEventSearchEquipmentUnitHost;
        private ScalingLibrary.EventTreeControl tvwEventSearchEquipmentUnit;
        private System.Windows.Forms.Integration.ElementHost lvwEventSearchGroupUnitHost;
        private ScalingLibrary.CheckListViewControl lvwEventSearchGroupUnit;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Integration.ElementHost lvwEventSearchMapUnitHost;
        private ScalingLibrary.CheckListViewControl lvwEventSearchMapUnit;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private ScalingLibrary.sRadioButton rboEventSearchMapUnit;
        private ScalingLibrary.sRadioButton rboEventSearchGroupUnit;
        private ScalingLibrary.sRadioButton rboEventSearchRecorderUnit;
        private System.Windows.Forms.TabPage tabVmdSearch;
        private System.Windows.Forms.Panel pnlVmdSearch;
        private System.Windows.Forms.ComboBox cboMaskInterval;
        private System.Windows.Forms.Label lblMaskInterval;
        private System.Windows.Forms.Panel pnlImage;
        private System.Windows.Forms.Button btnAllArea;
        private System.Windows.Forms.GroupBox grbArea;
        private System.Windows.Forms.ComboBox cboSensitive4;
        private System.Windows.Forms.ComboBox cboSensitive3;
        private System.Windows.Forms.ComboBox cboSensitive2;
        private System.Windows.Forms.ComboBox cboSensitive1;
        private System.Windows.Forms.Label lblSensitive;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.Label lblWhite;
        private System.Windows.Forms.Button btnDeleteRed;
        private System.Windows.Forms.Button btnDeleteGreen;
        private System.Windows.Forms.Button btnDeleteBlue;
        private System.Windows.Forms.Button btnDeleteWhite;
        private System.Windows.Forms.Label lblImageInfomation;
        private System.Windows.Forms.Button btnImageDisplay;
        private System.Windows.Forms.Label lblVmdSearchResultCount;
        private System.Windows.Forms.ListView lvwVmdSearchResult;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.GroupBox grbVmdSearchSeparator;
        private System.Windows.Forms.Button btnVmdSearchCancel;
        private System.Windows.Forms.Button btnVmdSearchOk;
        private System.Windows.Forms.Label lblColon4;
        private System.Windows.Forms.Label lblColon3;
        private System.Windows.Forms.ComboBox cboVmdSearchToMinute;
        private System.Windows.Forms.ComboBox cboVmdSearchToHour;
        private System.Windows.Forms.ComboBox cboVmdSearchFromMinute;
        private System.Windows.Forms.ComboBox cboVmdSearchFromHour;
        private System.Windows.Forms.Integration.ElementHost EHVmdSearchToDate;
        private System.Windows.Forms.Integration.ElementHost EHVmdSearchFromDate;
        private System.Windows.Forms.Label lblVmdSearchToTime;
        private System.Windows.Forms.Label lblVmdSearchFromTime;
        private System.Windows.Forms.GroupBox grbVmdSearchEquipment;
        private System.Windows.Forms.Integration.ElementHost tvwVmdSearchEquipmentHost;
        private ScalingLibrary.EventTreeControl tvwVmdSearchEquipment;
        private GuiLib.WorkProgressDialog workProgressEventDialog;
        private GuiLib.SearchManager searchManager;
        private GuiLib.WorkProgressDialog workProgressVmdDialog;
    }
}
