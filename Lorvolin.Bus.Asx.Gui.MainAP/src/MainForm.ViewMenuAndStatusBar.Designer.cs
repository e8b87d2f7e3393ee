namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class MainForm
    {
        private void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            //
            // mnuCroppingFrame
            //
            this.mnuCroppingFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuCroppingFrame, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuCroppingFrame, false);
            this.mnuCroppingFrame.Name = "mnuCroppingFrame";
            resources.ApplyResources(this.mnuCroppingFrame, "mnuCroppingFrame");
            this.mnuCroppingFrame.CheckedChanged += new System.EventHandler(this.mnuCroppingFrame_CheckedChanged);
            // 
            // mnuAvmdInfo
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdInfo, "");
            this.mnuAvmdInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAvmdFrame,
            this.mnuAvmdFrame2,
            this.mnuAvmdTraceLine});
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdInfo, false);
            this.mnuAvmdInfo.Name = "mnuAvmdInfo";
            resources.ApplyResources(this.mnuAvmdInfo, "mnuAvmdInfo");
            // 
            // mnuAvmdFrame
            // 
            this.mnuAvmdFrame.Checked = true;
            this.mnuAvmdFrame.CheckOnClick = true;
            this.mnuAvmdFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdFrame, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdFrame, false);
            this.mnuAvmdFrame.Name = "mnuAvmdFrame";
            resources.ApplyResources(this.mnuAvmdFrame, "mnuAvmdFrame");
            this.mnuAvmdFrame.CheckedChanged += new System.EventHandler(this.mnuAvmdFrame_CheckedChanged);
            // 
            // mnuAvmdFrame2
            // 
            this.mnuAvmdFrame2.Checked = true;
            this.mnuAvmdFrame2.CheckOnClick = true;
            this.mnuAvmdFrame2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdFrame2, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdFrame2, false);
            this.mnuAvmdFrame2.Name = "mnuAvmdFrame2";
            resources.ApplyResources(this.mnuAvmdFrame2, "mnuAvmdFrame2");
            this.mnuAvmdFrame2.CheckedChanged += new System.EventHandler(this.mnuAvmdFrame2_CheckedChanged);
            // 
            // mnuAvmdTraceLine
            // 
            this.mnuAvmdTraceLine.Checked = true;
            this.mnuAvmdTraceLine.CheckOnClick = true;
            this.mnuAvmdTraceLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdTraceLine, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdTraceLine, false);
            this.mnuAvmdTraceLine.Name = "mnuAvmdTraceLine";
            resources.ApplyResources(this.mnuAvmdTraceLine, "mnuAvmdTraceLine");
            this.mnuAvmdTraceLine.CheckedChanged += new System.EventHandler(this.mnuAvmdTraceLine_CheckedChanged);
            // 
            // mnuCameraSelectDisplayMode
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuCameraSelectDisplayMode, "");
            this.mnuCameraSelectDisplayMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOneDisplayMode,
            this.mnuSelectFrameDisplayMode});
            this.uiPermissionController1.SetIsManageTarget(this.mnuCameraSelectDisplayMode, false);
            this.mnuCameraSelectDisplayMode.Name = "mnuCameraSelectDisplayMode";
            resources.ApplyResources(this.mnuCameraSelectDisplayMode, "mnuCameraSelectDisplayMode");
            // 
            // mnuOneDisplayMode
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuOneDisplayMode, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuOneDisplayMode, false);
            this.mnuOneDisplayMode.Name = "mnuOneDisplayMode";
            resources.ApplyResources(this.mnuOneDisplayMode, "mnuOneDisplayMode");
            this.mnuOneDisplayMode.Click += new System.EventHandler(this.mnuOneDisplayMode_Click);
            // 
            // mnuSelectFrameDisplayMode
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSelectFrameDisplayMode, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuSelectFrameDisplayMode, false);
            this.mnuSelectFrameDisplayMode.Name = "mnuSelectFrameDisplayMode";
            resources.ApplyResources(this.mnuSelectFrameDisplayMode, "mnuSelectFrameDisplayMode");
            this.mnuSelectFrameDisplayMode.Click += new System.EventHandler(this.mnuSelectFrameDisplayMode_Click);
            // 
            // mnuStrokesSwitch
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch, "");
            this.mnuStrokesSwitch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStrokesSwitch1,
            this.mnuStrokesSwitch3A,
            this.mnuStrokesSwitch3B,
            this.mnuStrokesSwitch4A,
            this.mnuStrokesSwitch4B,
            this.mnuStrokesSwitch4C,
            this.mnuStrokesSwitch4D,
            this.mnuStrokesSwitch6,
            this.mnuStrokesSwitch7,
            this.mnuStrokesSwitch9,
            this.mnuStrokesSwitch10,
            this.mnuStrokesSwitch13,
            this.mnuStrokesSwitch16,
            this.mnuStrokesSwitch25,
            this.mnuStrokesSwitch36,
            this.mnuStrokesSwitch49,
            this.mnuStrokesSwitch64});
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch, false);
            this.mnuStrokesSwitch.Name = "mnuStrokesSwitch";
            resources.ApplyResources(this.mnuStrokesSwitch, "mnuStrokesSwitch");
            // 
            // mnuStrokesSwitch1
            // 
            this.mnuStrokesSwitch1.Checked = true;
            this.mnuStrokesSwitch1.CheckOnClick = true;
            this.mnuStrokesSwitch1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch1, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch1, false);
            this.mnuStrokesSwitch1.Name = "mnuStrokesSwitch1";
            resources.ApplyResources(this.mnuStrokesSwitch1, "mnuStrokesSwitch1");
            this.mnuStrokesSwitch1.Tag = "0";
            this.mnuStrokesSwitch1.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch3A
            // 
            this.mnuStrokesSwitch3A.Checked = true;
            this.mnuStrokesSwitch3A.CheckOnClick = true;
            this.mnuStrokesSwitch3A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch3A, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch3A, false);
            this.mnuStrokesSwitch3A.Name = "mnuStrokesSwitch3A";
            resources.ApplyResources(this.mnuStrokesSwitch3A, "mnuStrokesSwitch3A");
            this.mnuStrokesSwitch3A.Tag = "12";
            this.mnuStrokesSwitch3A.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch3B
            // 
            this.mnuStrokesSwitch3B.Checked = true;
            this.mnuStrokesSwitch3B.CheckOnClick = true;
            this.mnuStrokesSwitch3B.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch3B, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch3B, false);
            this.mnuStrokesSwitch3B.Name = "mnuStrokesSwitch3B";
            resources.ApplyResources(this.mnuStrokesSwitch3B, "mnuStrokesSwitch3B");
            this.mnuStrokesSwitch3B.Tag = "13";
            this.mnuStrokesSwitch3B.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch4A
            // 
            this.mnuStrokesSwitch4A.Checked = true;
            this.mnuStrokesSwitch4A.CheckOnClick = true;
            this.mnuStrokesSwitch4A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch4A, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch4A, false);
            this.mnuStrokesSwitch4A.Name = "mnuStrokesSwitch4A";
            resources.ApplyResources(this.mnuStrokesSwitch4A, "mnuStrokesSwitch4A");
            this.mnuStrokesSwitch4A.Tag = "1";
            this.mnuStrokesSwitch4A.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch4B
            // 
            this.mnuStrokesSwitch4B.Checked = true;
            this.mnuStrokesSwitch4B.CheckOnClick = true;
            this.mnuStrokesSwitch4B.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch4B, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch4B, false);
            this.mnuStrokesSwitch4B.Name = "mnuStrokesSwitch4B";
            resources.ApplyResources(this.mnuStrokesSwitch4B, "mnuStrokesSwitch4B");
            this.mnuStrokesSwitch4B.Tag = "2";
            this.mnuStrokesSwitch4B.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch4C
            // 
            this.mnuStrokesSwitch4C.Checked = true;
            this.mnuStrokesSwitch4C.CheckOnClick = true;
            this.mnuStrokesSwitch4C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch4C, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch4C, false);
            this.mnuStrokesSwitch4C.Name = "mnuStrokesSwitch4C";
            resources.ApplyResources(this.mnuStrokesSwitch4C, "mnuStrokesSwitch4C");
            this.mnuStrokesSwitch4C.Tag = "3";
            this.mnuStrokesSwitch4C.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch4D
            // 
            this.mnuStrokesSwitch4D.Checked = true;
            this.mnuStrokesSwitch4D.CheckOnClick = true;
            this.mnuStrokesSwitch4D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch4D, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch4D, false);
            this.mnuStrokesSwitch4D.Name = "mnuStrokesSwitch4D";
            resources.ApplyResources(this.mnuStrokesSwitch4D, "mnuStrokesSwitch4D");
            this.mnuStrokesSwitch4D.Tag = "4";
            this.mnuStrokesSwitch4D.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch6
            // 
            this.mnuStrokesSwitch6.Checked = true;
            this.mnuStrokesSwitch6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch6, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch6, false);
            this.mnuStrokesSwitch6.Name = "mnuStrokesSwitch6";
            resources.ApplyResources(this.mnuStrokesSwitch6, "mnuStrokesSwitch6");
            this.mnuStrokesSwitch6.Tag = "11";
            this.mnuStrokesSwitch6.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch7
            // 
            this.mnuStrokesSwitch7.Checked = true;
            this.mnuStrokesSwitch7.CheckOnClick = true;
            this.mnuStrokesSwitch7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch7, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch7, false);
            this.mnuStrokesSwitch7.Name = "mnuStrokesSwitch7";
            resources.ApplyResources(this.mnuStrokesSwitch7, "mnuStrokesSwitch7");
            this.mnuStrokesSwitch7.Tag = "14";
            this.mnuStrokesSwitch7.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch9
            // 
            this.mnuStrokesSwitch9.Checked = true;
            this.mnuStrokesSwitch9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch9, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch9, false);
            this.mnuStrokesSwitch9.Name = "mnuStrokesSwitch9";
            resources.ApplyResources(this.mnuStrokesSwitch9, "mnuStrokesSwitch9");
            this.mnuStrokesSwitch9.Tag = "5";
            this.mnuStrokesSwitch9.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch10
            // 
            this.mnuStrokesSwitch10.Checked = true;
            this.mnuStrokesSwitch10.CheckOnClick = true;
            this.mnuStrokesSwitch10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch10, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch10, false);
            this.mnuStrokesSwitch10.Name = "mnuStrokesSwitch10";
            resources.ApplyResources(this.mnuStrokesSwitch10, "mnuStrokesSwitch10");
            this.mnuStrokesSwitch10.Tag = "15";
            this.mnuStrokesSwitch10.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch13
            // 
            this.mnuStrokesSwitch13.Checked = true;
            this.mnuStrokesSwitch13.CheckOnClick = true;
            this.mnuStrokesSwitch13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch13, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch13, false);
            this.mnuStrokesSwitch13.Name = "mnuStrokesSwitch13";
            resources.ApplyResources(this.mnuStrokesSwitch13, "mnuStrokesSwitch13");
            this.mnuStrokesSwitch13.Tag = "16";
            this.mnuStrokesSwitch13.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch16
            // 
            this.mnuStrokesSwitch16.Checked = true;
            this.mnuStrokesSwitch16.CheckOnClick = true;
            this.mnuStrokesSwitch16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch16, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch16, false);
            this.mnuStrokesSwitch16.Name = "mnuStrokesSwitch16";
            resources.ApplyResources(this.mnuStrokesSwitch16, "mnuStrokesSwitch16");
            this.mnuStrokesSwitch16.Tag = "6";
            this.mnuStrokesSwitch16.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch25
            // 
            this.mnuStrokesSwitch25.Checked = true;
            this.mnuStrokesSwitch25.CheckOnClick = true;
            this.mnuStrokesSwitch25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch25, "");
            this.mnuStrokesSwitch25.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch25, false);
            this.mnuStrokesSwitch25.Name = "mnuStrokesSwitch25";
            resources.ApplyResources(this.mnuStrokesSwitch25, "mnuStrokesSwitch25");
            this.mnuStrokesSwitch25.Tag = "7";
            this.mnuStrokesSwitch25.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch36
            // 
            this.mnuStrokesSwitch36.Checked = true;
            this.mnuStrokesSwitch36.CheckOnClick = true;
            this.mnuStrokesSwitch36.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch36, "");
            this.mnuStrokesSwitch36.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch36, false);
            this.mnuStrokesSwitch36.Name = "mnuStrokesSwitch36";
            resources.ApplyResources(this.mnuStrokesSwitch36, "mnuStrokesSwitch36");
            this.mnuStrokesSwitch36.Tag = "8";
            this.mnuStrokesSwitch36.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch49
            // 
            this.mnuStrokesSwitch49.Checked = true;
            this.mnuStrokesSwitch49.CheckOnClick = true;
            this.mnuStrokesSwitch49.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch49, "");
            this.mnuStrokesSwitch49.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch49, false);
            this.mnuStrokesSwitch49.Name = "mnuStrokesSwitch49";
            resources.ApplyResources(this.mnuStrokesSwitch49, "mnuStrokesSwitch49");
            this.mnuStrokesSwitch49.Tag = "9";
            this.mnuStrokesSwitch49.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuStrokesSwitch64
            // 
            this.mnuStrokesSwitch64.Checked = true;
            this.mnuStrokesSwitch64.CheckOnClick = true;
            this.mnuStrokesSwitch64.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch64, "");
            this.mnuStrokesSwitch64.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch64, false);
            this.mnuStrokesSwitch64.Name = "mnuStrokesSwitch64";
            resources.ApplyResources(this.mnuStrokesSwitch64, "mnuStrokesSwitch64");
            this.mnuStrokesSwitch64.Tag = "10";
            this.mnuStrokesSwitch64.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // mnuFullScreen
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuFullScreen, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuFullScreen, false);
            this.mnuFullScreen.Name = "mnuFullScreen";
            resources.ApplyResources(this.mnuFullScreen, "mnuFullScreen");
            this.mnuFullScreen.Click += new System.EventHandler(this.mnuFullScreen_Click);
            // 
            // mnuMonitoringScreen
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuMonitoringScreen, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuMonitoringScreen, false);
            this.mnuMonitoringScreen.Name = "mnuMonitoringScreen";
            resources.ApplyResources(this.mnuMonitoringScreen, "mnuMonitoringScreen");
            this.mnuMonitoringScreen.Click += new System.EventHandler(this.mnuMonitoringScreen_Click);
            // 
            // mnuMapForm
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuMapForm, CATEGORY_TYPE_DEFAULT);
            this.uiPermissionController1.SetIsManageTarget(this.mnuMapForm, true);
            this.mnuMapForm.Name = "mnuMapForm";
            resources.ApplyResources(this.mnuMapForm, "mnuMapForm");
            this.mnuMapForm.Click += new System.EventHandler(this.mnuMapForm_Click);
            // 
            // mnuFaceMatching
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuFaceMatching, CATEGORY_TYPE_FACEOPERATION);
            this.uiPermissionController1.SetIsManageTarget(this.mnuFaceMatching, true);
            this.mnuFaceMatching.Name = "mnuFaceMatching";
            resources.ApplyResources(this.mnuFaceMatching, "mnuFaceMatching");
            this.mnuFaceMatching.Click += new System.EventHandler(this.mnuFaceMatching_Click);
            // 
            // mnuDecoderControl
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuDecoderControl, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuDecoderControl, false);
            this.mnuDecoderControl.Name = "mnuDecoderControl";
            resources.ApplyResources(this.mnuDecoderControl, "mnuDecoderControl");
            this.mnuDecoderControl.Click += new System.EventHandler(this.mnuDecoderControl_Click);
            // 
            // mnuReportEntry
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuReportEntry, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuReportEntry, false);
            this.mnuReportEntry.Name = "mnuReportEntry";
            resources.ApplyResources(this.mnuReportEntry, "mnuReportEntry");
            this.mnuReportEntry.Click += new System.EventHandler(this.mnuReportEntry_Click);
            // 
            // mnuAlarmReport
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAlarmReport, CATEGORY_TYPE_ALARMLOG);
            this.uiPermissionController1.SetIsManageTarget(this.mnuAlarmReport, true);
            this.mnuAlarmReport.Name = "mnuAlarmReport";
            resources.ApplyResources(this.mnuAlarmReport, "mnuAlarmReport");
            this.mnuAlarmReport.Click += new System.EventHandler(this.mnuAlarmReport_Click);
            // 
            // mnuPlugin
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPlugin, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPlugin, false);
            this.mnuPlugin.Name = "mnuPlugin";
            resources.ApplyResources(this.mnuPlugin, "mnuPlugin");
            this.mnuPlugin.Click += new System.EventHandler(this.mnuPlugin_Click);
            // 
            // mnuPCMOR
            // 
            this.mnuPCMOR.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPCMOR, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPCMOR, false);
            this.mnuPCMOR.Name = "mnuPCMOR";
            resources.ApplyResources(this.mnuPCMOR, "mnuPCMOR");
            this.mnuPCMOR.CheckedChanged += new System.EventHandler(this.mnuPCMOR_CheckedChanged);
            // 
            // mnuSearch
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSearch, CATEGORY_TYPE_PLAY);
            this.mnuSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSearchForm});
            this.mnuSearch.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.mnuSearch, true);
            this.mnuSearch.Name = "mnuSearch";
            resources.ApplyResources(this.mnuSearch, "mnuSearch");
            // 
            // mnuSearchForm
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSearchForm, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuSearchForm, false);
            this.mnuSearchForm.Name = "mnuSearchForm";
            resources.ApplyResources(this.mnuSearchForm, "mnuSearchForm");
            this.mnuSearchForm.Click += new System.EventHandler(this.mnuSearchForm_Click);
            // 
            // mnuHelp
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuHelp, "");
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVersionInfomation});
            this.mnuHelp.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.mnuHelp, false);
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            // 
            // mnuVersionInfomation
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuVersionInfomation, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuVersionInfomation, false);
            this.mnuVersionInfomation.Name = "mnuVersionInfomation";
            resources.ApplyResources(this.mnuVersionInfomation, "mnuVersionInfomation");
            this.mnuVersionInfomation.Click += new System.EventHandler(this.mnuVersionInfomation_Click);
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.pnlStatusBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlStatusBar, "");
            this.pnlStatusBar.Controls.Add(this.picGradation);
            this.pnlStatusBar.Controls.Add(this.picTitleASM200);
            this.pnlStatusBar.Controls.Add(this.picMicGray);
            this.pnlStatusBar.Controls.Add(this.picState);
            this.pnlStatusBar.Controls.Add(this.picMicMute);
            this.pnlStatusBar.Controls.Add(this.picSoundGray);
            this.pnlStatusBar.Controls.Add(this.picSoundMute);
            this.pnlStatusBar.Controls.Add(this.picSound);
            this.pnlStatusBar.Controls.Add(this.picMic);
            this.pnlStatusBar.Controls.Add(this.picAmPm);
            this.pnlStatusBar.Controls.Add(this.lblDateTimeStatus);
            this.pnlStatusBar.Controls.Add(this.lblRecorderAndCamName);
            this.pnlStatusBar.Controls.Add(this.picDateTimeStatus);
            this.pnlStatusBar.Controls.Add(this.picRecorderAndCamName);
            this.pnlStatusBar.Controls.Add(this.picSdBackup);
            this.pnlStatusBar.Controls.Add(this.picDelete);
            this.pnlStatusBar.Controls.Add(this.picCopy);
            this.pnlStatusBar.Controls.Add(this.picStep);
            this.pnlStatusBar.Controls.Add(this.picRec);
            this.pnlStatusBar.Controls.Add(this.picError);
            this.pnlStatusBar.Controls.Add(this.picAlarm);
            resources.ApplyResources(this.pnlStatusBar, "pnlStatusBar");
            this.pnlStatusBar.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.pnlStatusBar, false);
            this.pnlStatusBar.Name = "pnlStatusBar";
            this.pnlStatusBar.Resize += new System.EventHandler(this.pnlStatusBar_Resize);
            // 
            // picGradation
            // 
            resources.ApplyResources(this.picGradation, "picGradation");
            this.uiPermissionController1.SetCommandCategoryName(this.picGradation, "");
            this.picGradation.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_menuber_grd;
            this.uiPermissionController1.SetIsManageTarget(this.picGradation, false);
            this.picGradation.Name = "picGradation";
            this.picGradation.TabStop = false;
            // 
            // picTitleASM200
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picTitleASM200, "");
            resources.ApplyResources(this.picTitleASM200, "picTitleASM200");
            this.picTitleASM200.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_tittle_ASM200;
            this.uiPermissionController1.SetIsManageTarget(this.picTitleASM200, false);
            this.picTitleASM200.Name = "picTitleASM200";
            this.picTitleASM200.TabStop = false;
            // 
            // picMicGray
            // 
            resources.ApplyResources(this.picMicGray, "picMicGray");
            this.uiPermissionController1.SetCommandCategoryName(this.picMicGray, CATEGORY_TYPE_AUDIO);
            this.picMicGray.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_mic_mute_gout;
            this.uiPermissionController1.SetIsManageTarget(this.picMicGray, true);
            this.picMicGray.Name = "picMicGray";
            this.picMicGray.TabStop = false;
            this.picMicGray.Tag = "2";
            // 
            // picState
            // 
            resources.ApplyResources(this.picState, "picState");
            this.uiPermissionController1.SetCommandCategoryName(this.picState, "");
            this.picState.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_3_sta;
            this.uiPermissionController1.SetIsManageTarget(this.picState, false);
            this.picState.Name = "picState";
            this.picState.TabStop = false;
            // 
            // picMicMute
            // 
            resources.ApplyResources(this.picMicMute, MIC_OFF);
            this.uiPermissionController1.SetCommandCategoryName(this.picMicMute, CATEGORY_TYPE_AUDIO);
            this.picMicMute.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_mic_mute;
            this.uiPermissionController1.SetIsManageTarget(this.picMicMute, true);
            this.picMicMute.Name = MIC_OFF;
            this.picMicMute.TabStop = false;
            this.picMicMute.Tag = "1";
            this.picMicMute.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picMic_MouseClick);
            // 
            // picSoundGray
            // 
            resources.ApplyResources(this.picSoundGray, "picSoundGray");
            this.uiPermissionController1.SetCommandCategoryName(this.picSoundGray, "");
            this.picSoundGray.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_sound_mute_gout;
            this.uiPermissionController1.SetIsManageTarget(this.picSoundGray, false);
            this.picSoundGray.Name = "picSoundGray";
            this.picSoundGray.TabStop = false;
            this.picSoundGray.Tag = "2";
            this.picSoundGray.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSound_MouseClick);
            // 
            // picSoundMute
            // 
            resources.ApplyResources(this.picSoundMute, SOUND_OFF);
            this.uiPermissionController1.SetCommandCategoryName(this.picSoundMute, "");
            this.picSoundMute.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_sound_mute;
            this.uiPermissionController1.SetIsManageTarget(this.picSoundMute, false);
            this.picSoundMute.Name = SOUND_OFF;
            this.picSoundMute.TabStop = false;
            this.picSoundMute.Tag = "1";
            this.picSoundMute.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSound_MouseClick);
            // 
            // picSound
            // 
            resources.ApplyResources(this.picSound, SOUND_ON);
            this.uiPermissionController1.SetCommandCategoryName(this.picSound, "");
            this.picSound.ContextMenuStrip = this.cmnVolume;
            this.picSound.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_sound;
            this.uiPermissionController1.SetIsManageTarget(this.picSound, false);
            this.picSound.Name = SOUND_ON;
            this.picSound.TabStop = false;
            this.picSound.Tag = "0";
            this.picSound.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSound_MouseClick);
            // 
            // cmnVolume
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolume, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolume, false);
            this.cmnVolume.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnVolumeUp,
            this.cmnVolumeNormal,
            this.cmnVolumeDown});
            this.cmnVolume.Name = "cmnAudio";
            resources.ApplyResources(this.cmnVolume, "cmnVolume");
            // 
            // cmnVolumeUp
            // 
            this.cmnVolumeUp.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeUp, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeUp, false);
            this.cmnVolumeUp.Name = "cmnVolumeUp";
            resources.ApplyResources(this.cmnVolumeUp, "cmnVolumeUp");
            this.cmnVolumeUp.Tag = "10";
            this.cmnVolumeUp.Click += new System.EventHandler(this.cmnVolume_Click);
            // 
            // cmnVolumeNormal
            // 
            this.cmnVolumeNormal.Checked = true;
            this.cmnVolumeNormal.CheckOnClick = true;
            this.cmnVolumeNormal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeNormal, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeNormal, false);
            this.cmnVolumeNormal.Name = "cmnVolumeNormal";
            resources.ApplyResources(this.cmnVolumeNormal, "cmnVolumeNormal");
            this.cmnVolumeNormal.Tag = "9";
            this.cmnVolumeNormal.Click += new System.EventHandler(this.cmnVolume_Click);
            // 
            // cmnVolumeDown
            // 
            this.cmnVolumeDown.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeDown, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeDown, false);
            this.cmnVolumeDown.Name = "cmnVolumeDown";
            resources.ApplyResources(this.cmnVolumeDown, "cmnVolumeDown");
            this.cmnVolumeDown.Tag = "8";
            this.cmnVolumeDown.Click += new System.EventHandler(this.cmnVolume_Click);
            // 
            // picMic
            // 
            resources.ApplyResources(this.picMic, MIC_ON);
            this.uiPermissionController1.SetCommandCategoryName(this.picMic, CATEGORY_TYPE_AUDIO);
            this.picMic.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_mic;
            this.uiPermissionController1.SetIsManageTarget(this.picMic, true);
            this.picMic.Name = MIC_ON;
            this.picMic.TabStop = false;
            this.picMic.Tag = "0";
            this.picMic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picMic_MouseClick);
            // 
            // picAmPm
            // 
            resources.ApplyResources(this.picAmPm, "picAmPm");
            this.picAmPm.BackColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetCommandCategoryName(this.picAmPm, "");
            this.picAmPm.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_3_date_am;
            this.uiPermissionController1.SetIsManageTarget(this.picAmPm, false);
            this.picAmPm.Name = "picAmPm";
            this.picAmPm.TabStop = false;
            // 
            // lblDateTimeStatus
            // 
            resources.ApplyResources(this.lblDateTimeStatus, "lblDateTimeStatus");
            this.lblDateTimeStatus.AutoEllipsis = true;
            this.lblDateTimeStatus.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblDateTimeStatus, "");
            this.lblDateTimeStatus.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDateTimeStatus, false);
            this.lblDateTimeStatus.Name = "lblDateTimeStatus";
            // 
            // lblRecorderAndCamName
            // 
            resources.ApplyResources(this.lblRecorderAndCamName, "lblRecorderAndCamName");
            this.lblRecorderAndCamName.AutoEllipsis = true;
            this.lblRecorderAndCamName.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblRecorderAndCamName, "");
            this.lblRecorderAndCamName.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblRecorderAndCamName, false);
            this.lblRecorderAndCamName.Name = "lblRecorderAndCamName";
            this.lblRecorderAndCamName.UseMnemonic = false;
            // 
            // picDateTimeStatus
            // 
            resources.ApplyResources(this.picDateTimeStatus, "picDateTimeStatus");
            this.uiPermissionController1.SetCommandCategoryName(this.picDateTimeStatus, "");
            this.picDateTimeStatus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_3_area_date;
            this.uiPermissionController1.SetIsManageTarget(this.picDateTimeStatus, false);
            this.picDateTimeStatus.Name = "picDateTimeStatus";
            this.picDateTimeStatus.TabStop = false;
            // 
            // picRecorderAndCamName
            // 
            resources.ApplyResources(this.picRecorderAndCamName, "picRecorderAndCamName");
            this.uiPermissionController1.SetCommandCategoryName(this.picRecorderAndCamName, "");
            this.picRecorderAndCamName.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_3_area_date;
            this.uiPermissionController1.SetIsManageTarget(this.picRecorderAndCamName, false);
            this.picRecorderAndCamName.Name = "picRecorderAndCamName";
            this.picRecorderAndCamName.TabStop = false;
            // 
            // picSdBackup
            // 
            resources.ApplyResources(this.picSdBackup, "picSdBackup");
            this.uiPermissionController1.SetCommandCategoryName(this.picSdBackup, "");
            this.picSdBackup.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_SD_blue;
            this.uiPermissionController1.SetIsManageTarget(this.picSdBackup, false);
            this.picSdBackup.Name = "picSdBackup";
            this.picSdBackup.TabStop = false;
            this.picSdBackup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSdBackup_MouseClick);
            // 
            // picDelete
            // 
            resources.ApplyResources(this.picDelete, "picDelete");
            this.uiPermissionController1.SetCommandCategoryName(this.picDelete, "");
            this.picDelete.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_3_sta_dele_off;
            this.uiPermissionController1.SetIsManageTarget(this.picDelete, false);
            this.picDelete.Name = "picDelete";
            this.picDelete.TabStop = false;
            // 
            // picCopy
            // 
            resources.ApplyResources(this.picCopy, "picCopy");
            this.uiPermissionController1.SetCommandCategoryName(this.picCopy, "");
            this.picCopy.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_3_sta_copy_off;
            this.uiPermissionController1.SetIsManageTarget(this.picCopy, false);
            this.picCopy.Name = "picCopy";
            this.picCopy.TabStop = false;
            // 
            // picStep
            // 
            resources.ApplyResources(this.picStep, "picStep");
            this.uiPermissionController1.SetCommandCategoryName(this.picStep, "");
            this.picStep.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_3_sta_step0;
            this.uiPermissionController1.SetIsManageTarget(this.picStep, false);
            this.picStep.Name = "picStep";
            this.picStep.TabStop = false;
            // 
            // picRec
            // 
            resources.ApplyResources(this.picRec, "picRec");
            this.uiPermissionController1.SetCommandCategoryName(this.picRec, "");
            this.picRec.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_3_sta_rec_off;
            this.uiPermissionController1.SetIsManageTarget(this.picRec, false);
            this.picRec.Name = "picRec";
            this.picRec.TabStop = false;
            // 
            // picError
            // 
            resources.ApplyResources(this.picError, "picError");
            this.uiPermissionController1.SetCommandCategoryName(this.picError, CATEGORY_TYPE_ALARMRESET);
            this.picError.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_ERR_g;
            this.uiPermissionController1.SetIsManageTarget(this.picError, true);
            this.picError.Name = "picError";
            this.picError.TabStop = false;
            this.picError.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picError_MouseClick);
            // 
            // picAlarm
            // 
            resources.ApplyResources(this.picAlarm, "picAlarm");
            this.uiPermissionController1.SetCommandCategoryName(this.picAlarm, CATEGORY_TYPE_ALARMRESET);
            this.picAlarm.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_ALM_g;
            this.uiPermissionController1.SetIsManageTarget(this.picAlarm, true);
            this.picAlarm.Name = "picAlarm";
            this.picAlarm.TabStop = false;
            this.picAlarm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarm_MouseClick);
            // 
            // tlpControl
            // 
            this.tlpControl.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            resources.ApplyResources(this.tlpControl, "tlpControl");
            this.uiPermissionController1.SetCommandCategoryName(this.tlpControl, "");
            this.tlpControl.Controls.Add(this.picpnlVerticalBar, 1, 0);
            this.tlpControl.Controls.Add(this.pnlNwAlarmNotice, 0, 8);
            this.tlpControl.Controls.Add(this.pnlTroubleNotice, 0, 7);
            this.tlpControl.Controls.Add(this.pnlAlarmNotice, 0, 6);
            this.tlpControl.Controls.Add(this.pnlDownload, 0, 5);
            this.tlpControl.Controls.Add(this.pnlSearch, 0, 4);
            this.tlpControl.Controls.Add(this.pnlEasinessPlayBack, 0, 3);
            this.tlpControl.Controls.Add(this.pnlSequence, 0, 2);
            this.tlpControl.Controls.Add(this.pnlGroup, 0, 1);
            this.tlpControl.Controls.Add(this.pnlEquipmentsTree, 0, 0);
            this.uiPermissionController1.SetIsManageTarget(this.tlpControl, false);
            this.tlpControl.Name = "tlpControl";
            this.tlpControl.Resize += new System.EventHandler(this.tlpControl_Resize);
            // 
            // picpnlVerticalBar
            // 
            this.picpnlVerticalBar.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.picpnlVerticalBar.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bar_V;
            resources.ApplyResources(this.picpnlVerticalBar, "picpnlVerticalBar");
            this.uiPermissionController1.SetCommandCategoryName(this.picpnlVerticalBar, "");
            this.picpnlVerticalBar.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_tlpControlPanel_close;
            this.uiPermissionController1.SetIsManageTarget(this.picpnlVerticalBar, false);
            this.picpnlVerticalBar.Name = "picpnlVerticalBar";
            this.tlpControl.SetRowSpan(this.picpnlVerticalBar, 10);
            this.picpnlVerticalBar.TabStop = false;
            this.picpnlVerticalBar.Tag = "11";
            this.picpnlVerticalBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpnlVerticalBar_MouseClick);
            this.picpnlVerticalBar.MouseLeave += new System.EventHandler(this.picpnlVerticalBar_MouseLeave);
            this.picpnlVerticalBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picpnlVerticalBar_MouseMove);
            // 
            // pnlNwAlarmNotice
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlNwAlarmNotice, CATEGORY_TYPE_NETWORKERRORLOG);
            this.pnlNwAlarmNotice.Controls.Add(this.pnlNwTroubleNoticeDetails);
            this.pnlNwAlarmNotice.Controls.Add(this.pnlNwAlarmNoticeTitle);
            resources.ApplyResources(this.pnlNwAlarmNotice, "pnlNwAlarmNotice");
            this.uiPermissionController1.SetIsManageTarget(this.pnlNwAlarmNotice, true);
            this.pnlNwAlarmNotice.Name = "pnlNwAlarmNotice";
            // 
            // pnlNwTroubleNoticeDetails
            // 
            this.pnlNwTroubleNoticeDetails.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlNwTroubleNoticeDetails, "");
            this.pnlNwTroubleNoticeDetails.Controls.Add(this.lblNwAlarmNoticeBuzzerStop);
            this.pnlNwTroubleNoticeDetails.Controls.Add(this.picNwAlarmNoticeBuzzerStop);
            this.pnlNwTroubleNoticeDetails.Controls.Add(this.lvwNwAlarmNotice);
            resources.ApplyResources(this.pnlNwTroubleNoticeDetails, "pnlNwTroubleNoticeDetails");
            this.uiPermissionController1.SetIsManageTarget(this.pnlNwTroubleNoticeDetails, false);
            this.pnlNwTroubleNoticeDetails.Name = "pnlNwTroubleNoticeDetails";
            // 
            // lblNwAlarmNoticeBuzzerStop
            // 
            resources.ApplyResources(this.lblNwAlarmNoticeBuzzerStop, "lblNwAlarmNoticeBuzzerStop");
            this.lblNwAlarmNoticeBuzzerStop.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblNwAlarmNoticeBuzzerStop, "");
            this.lblNwAlarmNoticeBuzzerStop.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblNwAlarmNoticeBuzzerStop, false);
            this.lblNwAlarmNoticeBuzzerStop.Name = "lblNwAlarmNoticeBuzzerStop";
            this.lblNwAlarmNoticeBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picNwAlarmNoticeBuzzerStop_MouseClick);
            // 
            // picNwAlarmNoticeBuzzerStop
            // 
            resources.ApplyResources(this.picNwAlarmNoticeBuzzerStop, "picNwAlarmNoticeBuzzerStop");
            this.uiPermissionController1.SetCommandCategoryName(this.picNwAlarmNoticeBuzzerStop, "");
            this.picNwAlarmNoticeBuzzerStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.uiPermissionController1.SetIsManageTarget(this.picNwAlarmNoticeBuzzerStop, false);
            this.picNwAlarmNoticeBuzzerStop.Name = "picNwAlarmNoticeBuzzerStop";
            this.picNwAlarmNoticeBuzzerStop.TabStop = false;
            this.picNwAlarmNoticeBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picNwAlarmNoticeBuzzerStop_MouseClick);
            // 
            // lvwNwAlarmNotice
            // 
            resources.ApplyResources(this.lvwNwAlarmNotice, "lvwNwAlarmNotice");
            this.lvwNwAlarmNotice.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.lvwNwAlarmNotice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwNwAlarmNotice, "");
            this.lvwNwAlarmNotice.ForeColor = System.Drawing.Color.Black;
            this.lvwNwAlarmNotice.FullRowSelect = true;
            this.lvwNwAlarmNotice.HideSelection = false;
            this.uiPermissionController1.SetIsManageTarget(this.lvwNwAlarmNotice, false);
            this.lvwNwAlarmNotice.MultiSelect = false;
            this.lvwNwAlarmNotice.Name = "lvwNwAlarmNotice";
            this.lvwNwAlarmNotice.TabStop = false;
            this.lvwNwAlarmNotice.UseCompatibleStateImageBehavior = false;
            this.lvwNwAlarmNotice.View = System.Windows.Forms.View.Details;
            this.lvwNwAlarmNotice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwNwAlarmNotice_ColumnClick);
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // columnHeader15
            // 
            resources.ApplyResources(this.columnHeader15, "columnHeader15");
            // 
            // columnHeader16
            // 
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            // 
            // pnlNwAlarmNoticeTitle
            // 
            this.pnlNwAlarmNoticeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlNwAlarmNoticeTitle, "");
            this.pnlNwAlarmNoticeTitle.Controls.Add(this.lblNWTroubleNotice);
            this.pnlNwAlarmNoticeTitle.Controls.Add(this.picNWTroubleNotice);
            resources.ApplyResources(this.pnlNwAlarmNoticeTitle, "pnlNwAlarmNoticeTitle");
            this.uiPermissionController1.SetIsManageTarget(this.pnlNwAlarmNoticeTitle, false);
            this.pnlNwAlarmNoticeTitle.Name = "pnlNwAlarmNoticeTitle";
            // 
            // lblNWTroubleNotice
            // 
            this.lblNWTroubleNotice.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.lblNWTroubleNotice, "");
            resources.ApplyResources(this.lblNWTroubleNotice, "lblNWTroubleNotice");
            this.lblNWTroubleNotice.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblNWTroubleNotice, false);
            this.lblNWTroubleNotice.Name = "lblNWTroubleNotice";
            this.lblNWTroubleNotice.Tag = "8";
            this.lblNWTroubleNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picNWTroubleNotice
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picNWTroubleNotice, "");
            resources.ApplyResources(this.picNWTroubleNotice, "picNWTroubleNotice");
            this.picNWTroubleNotice.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_openpanel_close;
            this.uiPermissionController1.SetIsManageTarget(this.picNWTroubleNotice, false);
            this.picNWTroubleNotice.Name = "picNWTroubleNotice";
            this.picNWTroubleNotice.TabStop = false;
            this.picNWTroubleNotice.Tag = "8";
            this.picNWTroubleNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlTroubleNotice
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlTroubleNotice, CATEGORY_TYPE_HARDWAREERRORLOG);
            this.pnlTroubleNotice.Controls.Add(this.pnlTroubleNoticeDetails);
            this.pnlTroubleNotice.Controls.Add(this.pnlTroubleNoticeTitle);
            resources.ApplyResources(this.pnlTroubleNotice, "pnlTroubleNotice");
            this.uiPermissionController1.SetIsManageTarget(this.pnlTroubleNotice, true);
            this.pnlTroubleNotice.Name = "pnlTroubleNotice";
            // 
            // pnlTroubleNoticeDetails
            // 
            this.pnlTroubleNoticeDetails.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlTroubleNoticeDetails, "");
            this.pnlTroubleNoticeDetails.Controls.Add(this.lblTroubleNoticeBuzzerStop);
            this.pnlTroubleNoticeDetails.Controls.Add(this.picTroubleNoticeBuzzerStop);
            this.pnlTroubleNoticeDetails.Controls.Add(this.lvwTroubleNotice);
            resources.ApplyResources(this.pnlTroubleNoticeDetails, "pnlTroubleNoticeDetails");
            this.uiPermissionController1.SetIsManageTarget(this.pnlTroubleNoticeDetails, false);
            this.pnlTroubleNoticeDetails.Name = "pnlTroubleNoticeDetails";
            // 
            // lblTroubleNoticeBuzzerStop
            // 
            resources.ApplyResources(this.lblTroubleNoticeBuzzerStop, "lblTroubleNoticeBuzzerStop");
            this.lblTroubleNoticeBuzzerStop.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblTroubleNoticeBuzzerStop, "");
            this.lblTroubleNoticeBuzzerStop.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblTroubleNoticeBuzzerStop, false);
            this.lblTroubleNoticeBuzzerStop.Name = "lblTroubleNoticeBuzzerStop";
            this.lblTroubleNoticeBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picTroubleNoticeBuzzerStop_MouseClick);
            // 
            // picTroubleNoticeBuzzerStop
            // 
            resources.ApplyResources(this.picTroubleNoticeBuzzerStop, "picTroubleNoticeBuzzerStop");
            this.uiPermissionController1.SetCommandCategoryName(this.picTroubleNoticeBuzzerStop, "");
            this.picTroubleNoticeBuzzerStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.uiPermissionController1.SetIsManageTarget(this.picTroubleNoticeBuzzerStop, false);
            this.picTroubleNoticeBuzzerStop.Name = "picTroubleNoticeBuzzerStop";
            this.picTroubleNoticeBuzzerStop.TabStop = false;
            this.picTroubleNoticeBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picTroubleNoticeBuzzerStop_MouseClick);
            // 
            // lvwTroubleNotice
            // 
            resources.ApplyResources(this.lvwTroubleNotice, "lvwTroubleNotice");
            this.lvwTroubleNotice.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.lvwTroubleNotice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwTroubleNotice, "");
            this.lvwTroubleNotice.ForeColor = System.Drawing.Color.Black;
            this.lvwTroubleNotice.FullRowSelect = true;
            this.lvwTroubleNotice.HideSelection = false;
            this.uiPermissionController1.SetIsManageTarget(this.lvwTroubleNotice, false);
            this.lvwTroubleNotice.MultiSelect = false;
            this.lvwTroubleNotice.Name = "lvwTroubleNotice";
            this.lvwTroubleNotice.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwTroubleNotice.TabStop = false;
            this.lvwTroubleNotice.UseCompatibleStateImageBehavior = false;
            this.lvwTroubleNotice.View = System.Windows.Forms.View.Details;
            this.lvwTroubleNotice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwTroubleNotice_ColumnClick);
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // pnlTroubleNoticeTitle
            // 
            this.pnlTroubleNoticeTitle.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlTroubleNoticeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlTroubleNoticeTitle, "");
            this.pnlTroubleNoticeTitle.Controls.Add(this.lblTroubleNotice);
            this.pnlTroubleNoticeTitle.Controls.Add(this.picTroubleNotice);
            resources.ApplyResources(this.pnlTroubleNoticeTitle, "pnlTroubleNoticeTitle");
            this.uiPermissionController1.SetIsManageTarget(this.pnlTroubleNoticeTitle, false);
            this.pnlTroubleNoticeTitle.Name = "pnlTroubleNoticeTitle";
            // 
            // lblTroubleNotice
            // 
            this.lblTroubleNotice.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.lblTroubleNotice, "");
            resources.ApplyResources(this.lblTroubleNotice, "lblTroubleNotice");
            this.lblTroubleNotice.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblTroubleNotice, false);
            this.lblTroubleNotice.Name = "lblTroubleNotice";
            this.lblTroubleNotice.Tag = "7";
            this.lblTroubleNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picTroubleNotice
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picTroubleNotice, "");
            resources.ApplyResources(this.picTroubleNotice, "picTroubleNotice");
            this.picTroubleNotice.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_openpanel_close;
            this.uiPermissionController1.SetIsManageTarget(this.picTroubleNotice, false);
            this.picTroubleNotice.Name = "picTroubleNotice";
            this.picTroubleNotice.TabStop = false;
            this.picTroubleNotice.Tag = "7";
            this.picTroubleNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlAlarmNotice
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlAlarmNotice, CATEGORY_TYPE_ALARMLOG);
            this.pnlAlarmNotice.Controls.Add(this.pnlAlarmNoticeDetails);
            this.pnlAlarmNotice.Controls.Add(this.pnlAlarmNoticeTitle);
            resources.ApplyResources(this.pnlAlarmNotice, "pnlAlarmNotice");
            this.uiPermissionController1.SetIsManageTarget(this.pnlAlarmNotice, true);
            this.pnlAlarmNotice.Name = "pnlAlarmNotice";
            // 
            // pnlAlarmNoticeDetails
            // 
            this.pnlAlarmNoticeDetails.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlAlarmNoticeDetails, "");
            this.pnlAlarmNoticeDetails.Controls.Add(this.lblAlarmLogBuzzerStop);
            this.pnlAlarmNoticeDetails.Controls.Add(this.picAlarmLogBuzzerStop);
            this.pnlAlarmNoticeDetails.Controls.Add(this.lvwAlarmLog);
            resources.ApplyResources(this.pnlAlarmNoticeDetails, "pnlAlarmNoticeDetails");
            this.uiPermissionController1.SetIsManageTarget(this.pnlAlarmNoticeDetails, false);
            this.pnlAlarmNoticeDetails.Name = "pnlAlarmNoticeDetails";
            // 
            // lblAlarmLogBuzzerStop
            // 
            resources.ApplyResources(this.lblAlarmLogBuzzerStop, "lblAlarmLogBuzzerStop");
            this.lblAlarmLogBuzzerStop.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblAlarmLogBuzzerStop, "");
            this.lblAlarmLogBuzzerStop.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblAlarmLogBuzzerStop, false);
            this.lblAlarmLogBuzzerStop.Name = "lblAlarmLogBuzzerStop";
            this.lblAlarmLogBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmLogBuzzerStop_MouseClick);
            // 
            // picAlarmLogBuzzerStop
            // 
            resources.ApplyResources(this.picAlarmLogBuzzerStop, "picAlarmLogBuzzerStop");
            this.uiPermissionController1.SetCommandCategoryName(this.picAlarmLogBuzzerStop, "");
            this.picAlarmLogBuzzerStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.uiPermissionController1.SetIsManageTarget(this.picAlarmLogBuzzerStop, false);
            this.picAlarmLogBuzzerStop.Name = "picAlarmLogBuzzerStop";
            this.picAlarmLogBuzzerStop.TabStop = false;
            this.picAlarmLogBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmLogBuzzerStop_MouseClick);
            // 
            // lvwAlarmLog
            // 
            resources.ApplyResources(this.lvwAlarmLog, "lvwAlarmLog");
            this.lvwAlarmLog.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.lvwAlarmLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwAlarmLog, "");
            this.lvwAlarmLog.ForeColor = System.Drawing.Color.Black;
            this.lvwAlarmLog.FullRowSelect = true;
            this.lvwAlarmLog.HideSelection = false;
            this.uiPermissionController1.SetIsManageTarget(this.lvwAlarmLog, false);
            this.lvwAlarmLog.MultiSelect = false;
            this.lvwAlarmLog.Name = "lvwAlarmLog";
            this.lvwAlarmLog.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwAlarmLog.TabStop = false;
            this.lvwAlarmLog.UseCompatibleStateImageBehavior = false;
            this.lvwAlarmLog.View = System.Windows.Forms.View.Details;
            this.lvwAlarmLog.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwAlarmLog_ColumnClick);
            this.lvwAlarmLog.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwAlarmLog_KeyPress);
            this.lvwAlarmLog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwAlarmLog_MouseClick);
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
            // pnlAlarmNoticeTitle
            // 
            this.pnlAlarmNoticeTitle.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlAlarmNoticeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlAlarmNoticeTitle, "");
            this.pnlAlarmNoticeTitle.Controls.Add(this.lblAlarmNotice);
            this.pnlAlarmNoticeTitle.Controls.Add(this.picAlarmNotice);
            resources.ApplyResources(this.pnlAlarmNoticeTitle, "pnlAlarmNoticeTitle");
            this.uiPermissionController1.SetIsManageTarget(this.pnlAlarmNoticeTitle, false);
            this.pnlAlarmNoticeTitle.Name = "pnlAlarmNoticeTitle";
            // 
            // lblAlarmNotice
            // 
            this.lblAlarmNotice.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.lblAlarmNotice, "");
            resources.ApplyResources(this.lblAlarmNotice, "lblAlarmNotice");
            this.lblAlarmNotice.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblAlarmNotice, false);
            this.lblAlarmNotice.Name = "lblAlarmNotice";
            this.lblAlarmNotice.Tag = "6";
            this.lblAlarmNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picAlarmNotice
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picAlarmNotice, "");
            resources.ApplyResources(this.picAlarmNotice, "picAlarmNotice");
            this.picAlarmNotice.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_openpanel_close;
            this.uiPermissionController1.SetIsManageTarget(this.picAlarmNotice, false);
            this.picAlarmNotice.Name = "picAlarmNotice";
            this.picAlarmNotice.TabStop = false;
            this.picAlarmNotice.Tag = "6";
            this.picAlarmNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlDownload
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlDownload, CATEGORY_TYPE_DOWNLOAD);
            this.pnlDownload.Controls.Add(this.pnlDownloadDetails);
            this.pnlDownload.Controls.Add(this.pnlDownloadTitle);
            resources.ApplyResources(this.pnlDownload, "pnlDownload");
            this.uiPermissionController1.SetIsManageTarget(this.pnlDownload, true);
            this.pnlDownload.Name = "pnlDownload";
            // 
            // pnlDownloadDetails
            // 
            this.pnlDownloadDetails.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlDownloadDetails, "");
            this.pnlDownloadDetails.Controls.Add(this.chkDvdBurn);
            this.pnlDownloadDetails.Controls.Add(this.chkAudio);
            this.pnlDownloadDetails.Controls.Add(this.lblDownloadStart);
            this.pnlDownloadDetails.Controls.Add(this.picDownloadStart);
            this.pnlDownloadDetails.Controls.Add(this.lblDownloadColon2);
            this.pnlDownloadDetails.Controls.Add(this.lblDownloadColon3);
            this.pnlDownloadDetails.Controls.Add(this.lblDownloadColon4);
            this.pnlDownloadDetails.Controls.Add(this.lblDownloadColon1);
            this.pnlDownloadDetails.Controls.Add(this.chkViewer);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadToSec);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadFromSec);
            this.pnlDownloadDetails.Controls.Add(this.chkReservedSD);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadToMinute);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadToHour);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadFromMinute);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadFromHour);
            this.pnlDownloadDetails.Controls.Add(this.dtpDownloadToDate);
            this.pnlDownloadDetails.Controls.Add(this.dtpDownloadFromDate);
            this.pnlDownloadDetails.Controls.Add(this.lblToDateTime);
        }
    }
}
