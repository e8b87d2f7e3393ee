namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class MainForm_4K
    {
         private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm_4K));
            this.picSceneSendingForPOS.Name = "picSceneSendingForPOS";
            this.picSceneSendingForPOS.TabStop = false;
            // 
            // picReversePlayForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReversePlayForPOS, "");
            resources.ApplyResources(this.picReversePlayForPOS, "picReversePlayForPOS");
            this.picReversePlayForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReversePlayForPOS, false);
            this.picReversePlayForPOS.Name = "picReversePlayForPOS";
            this.picReversePlayForPOS.TabStop = false;
            // 
            // picPlayForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picPlayForPOS, "");
            resources.ApplyResources(this.picPlayForPOS, "picPlayForPOS");
            this.picPlayForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picPlayForPOS, false);
            this.picPlayForPOS.Name = "picPlayForPOS";
            this.picPlayForPOS.TabStop = false;
            // 
            // lblJumpIntervalForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblJumpIntervalForPOS, "");
            resources.ApplyResources(this.lblJumpIntervalForPOS, "lblJumpIntervalForPOS");
            this.lblJumpIntervalForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblJumpIntervalForPOS, false);
            this.lblJumpIntervalForPOS.Name = "lblJumpIntervalForPOS";
            // 
            // lblTemporaryStopForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblTemporaryStopForPOS, "");
            resources.ApplyResources(this.lblTemporaryStopForPOS, "lblTemporaryStopForPOS");
            this.lblTemporaryStopForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblTemporaryStopForPOS, false);
            this.lblTemporaryStopForPOS.Name = "lblTemporaryStopForPOS";
            // 
            // lblSceneSendingForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSceneSendingForPOS, "");
            resources.ApplyResources(this.lblSceneSendingForPOS, "lblSceneSendingForPOS");
            this.lblSceneSendingForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSceneSendingForPOS, false);
            this.lblSceneSendingForPOS.Name = "lblSceneSendingForPOS";
            // 
            // lblJumpForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblJumpForPOS, "");
            resources.ApplyResources(this.lblJumpForPOS, "lblJumpForPOS");
            this.lblJumpForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblJumpForPOS, false);
            this.lblJumpForPOS.Name = "lblJumpForPOS";
            // 
            // lblReversePlayForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblReversePlayForPOS, "");
            resources.ApplyResources(this.lblReversePlayForPOS, "lblReversePlayForPOS");
            this.lblReversePlayForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReversePlayForPOS, false);
            this.lblReversePlayForPOS.Name = "lblReversePlayForPOS";
            // 
            // lblPlayForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblPlayForPOS, "");
            resources.ApplyResources(this.lblPlayForPOS, "lblPlayForPOS");
            this.lblPlayForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblPlayForPOS, false);
            this.lblPlayForPOS.Name = "lblPlayForPOS";
            // 
            // lblSkipForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSkipForPOS, "");
            resources.ApplyResources(this.lblSkipForPOS, "lblSkipForPOS");
            this.lblSkipForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSkipForPOS, false);
            this.lblSkipForPOS.Name = "lblSkipForPOS";
            // 
            // lblHighSpeedPlayForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblHighSpeedPlayForPOS, "");
            resources.ApplyResources(this.lblHighSpeedPlayForPOS, "lblHighSpeedPlayForPOS");
            this.lblHighSpeedPlayForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblHighSpeedPlayForPOS, false);
            this.lblHighSpeedPlayForPOS.Name = "lblHighSpeedPlayForPOS";
            // 
            // lblReverseJumpForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblReverseJumpForPOS, "");
            resources.ApplyResources(this.lblReverseJumpForPOS, "lblReverseJumpForPOS");
            this.lblReverseJumpForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReverseJumpForPOS, false);
            this.lblReverseJumpForPOS.Name = "lblReverseJumpForPOS";
            // 
            // lblReverseSceneSendingForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblReverseSceneSendingForPOS, "");
            resources.ApplyResources(this.lblReverseSceneSendingForPOS, "lblReverseSceneSendingForPOS");
            this.lblReverseSceneSendingForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReverseSceneSendingForPOS, false);
            this.lblReverseSceneSendingForPOS.Name = "lblReverseSceneSendingForPOS";
            // 
            // lblReverseSkipForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblReverseSkipForPOS, "");
            resources.ApplyResources(this.lblReverseSkipForPOS, "lblReverseSkipForPOS");
            this.lblReverseSkipForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReverseSkipForPOS, false);
            this.lblReverseSkipForPOS.Name = "lblReverseSkipForPOS";
            // 
            // lblReverseHighSpeedPlayForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblReverseHighSpeedPlayForPOS, "");
            resources.ApplyResources(this.lblReverseHighSpeedPlayForPOS, "lblReverseHighSpeedPlayForPOS");
            this.lblReverseHighSpeedPlayForPOS.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReverseHighSpeedPlayForPOS, false);
            this.lblReverseHighSpeedPlayForPOS.Name = "lblReverseHighSpeedPlayForPOS";
            // 
            // picReverseHighSpeedPlayForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseHighSpeedPlayForPOS, "");
            resources.ApplyResources(this.picReverseHighSpeedPlayForPOS, "picReverseHighSpeedPlayForPOS");
            this.picReverseHighSpeedPlayForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseHighSpeedPlayForPOS, false);
            this.picReverseHighSpeedPlayForPOS.Name = "picReverseHighSpeedPlayForPOS";
            this.picReverseHighSpeedPlayForPOS.TabStop = false;
            // 
            // tbrMain
            // 
            resources.ApplyResources(this.tbrMain, "tbrMain");
            this.tbrMain.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_toolbar_back_4K;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrMain, "");
            this.tbrMain.GripMargin = new System.Windows.Forms.Padding(4);
            this.tbrMain.ImageScalingSize = new System.Drawing.Size(56, 56);
            this.uiPermissionController1.SetIsManageTarget(this.tbrMain, false);
            this.tbrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbrStillPicturePreservation,
            this.tbrPrint,
            this.tbrLogOff,
            this.toolStripSeparator4,
            this.tbrOneDisplayMode,
            this.tbrSelectFrameDisplayMode,
            this.toolStripSeparator2,
            this.tbrStrokesSwitch1,
            this.tbrStrokesSwitch4A,
            this.tbrStrokesSwitch4B,
            this.tbrStrokesSwitch4C,
            this.tbrStrokesSwitch4D,
            this.tbrStrokesSwitch6,
            this.tbrStrokesSwitch9,
            this.tbrStrokesSwitch16,
            this.tbrStrokesSwitch25,
            this.tbrStrokesSwitch36,
            this.tbrStrokesSwitch49,
            this.tbrStrokesSwitch64,
            this.separatorStrokes,
            this.tbrStrokesSwitch3A,
            this.tbrStrokesSwitch3B,
            this.tbrStrokesSwitch7,
            this.tbrStrokesSwitch10,
            this.tbrStrokesSwitch13,
            this.toolStripSeparatorCropping,
            this.tbrFiveCroppingArea,
            this.tbrOneCroppingArea,
            this.toolStripSeparator1,
            this.tbrFullScreen,
            this.toolStripSeparator3,
            this.tbrSearch,
            this.separatorPosSearch,
            this.tbrPosSearch,
            this.tssVisibilityEnhancement,
            this.tbrVisibilityEnhancement,
            this.toolStripSeparator10,
            this.tbrFaceMatchingButton,
            this.toolStripSeparator5,
            this.tbrFileConversion,
            this.toolStripSeparator6,
            this.tbrFishEye,
            this.toolStripSeparator11,
            this.tbrHeatmap,
            this.toolStripSeparator9,
            this.tbrDecoderControl,
            this.toolStripSeparator7,
            this.tbrReportEntry,
            this.separatorMainForm,
            this.tbrMainform,
            this.toolStripSeparator8,
            this.tbrPlugin});
            this.tbrMain.Name = "tbrMain";
            // 
            // tbrStillPicturePreservation
            // 
            resources.ApplyResources(this.tbrStillPicturePreservation, "tbrStillPicturePreservation");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStillPicturePreservation, CATEGORY_TYPE_PRINT);
            this.tbrStillPicturePreservation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStillPicturePreservation.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_DVI_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStillPicturePreservation, true);
            this.tbrStillPicturePreservation.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStillPicturePreservation.Name = "tbrStillPicturePreservation";
            this.tbrStillPicturePreservation.Click += new System.EventHandler(this.mnuStillPicturePreservation_Click);
            this.tbrStillPicturePreservation.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStillPicturePreservation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrPrint
            // 
            resources.ApplyResources(this.tbrPrint, "tbrPrint");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrPrint, CATEGORY_TYPE_PRINT);
            this.tbrPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrPrint.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_print_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrPrint, true);
            this.tbrPrint.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrPrint.Name = "tbrPrint";
            this.tbrPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            this.tbrPrint.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrLogOff
            // 
            resources.ApplyResources(this.tbrLogOff, "tbrLogOff");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrLogOff, "");
            this.tbrLogOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrLogOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_logout_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrLogOff, false);
            this.tbrLogOff.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrLogOff.Name = "tbrLogOff";
            this.tbrLogOff.Click += new System.EventHandler(this.mnuLogOff_Click);
            this.tbrLogOff.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrLogOff.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator4, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator4, false);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // tbrOneDisplayMode
            // 
            resources.ApplyResources(this.tbrOneDisplayMode, "tbrOneDisplayMode");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrOneDisplayMode, "");
            this.tbrOneDisplayMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrOneDisplayMode.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_OneDisplay_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrOneDisplayMode, false);
            this.tbrOneDisplayMode.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrOneDisplayMode.Name = "tbrOneDisplayMode";
            this.tbrOneDisplayMode.Click += new System.EventHandler(this.mnuOneDisplayMode_Click);
            this.tbrOneDisplayMode.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrOneDisplayMode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrSelectFrameDisplayMode
            // 
            resources.ApplyResources(this.tbrSelectFrameDisplayMode, "tbrSelectFrameDisplayMode");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrSelectFrameDisplayMode, "");
            this.tbrSelectFrameDisplayMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrSelectFrameDisplayMode.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_SelectDisplay_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrSelectFrameDisplayMode, false);
            this.tbrSelectFrameDisplayMode.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrSelectFrameDisplayMode.Name = "tbrSelectFrameDisplayMode";
            this.tbrSelectFrameDisplayMode.Click += new System.EventHandler(this.mnuSelectFrameDisplayMode_Click);
            this.tbrSelectFrameDisplayMode.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrSelectFrameDisplayMode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator2, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator2, false);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tbrStrokesSwitch1
            // 
            resources.ApplyResources(this.tbrStrokesSwitch1, "tbrStrokesSwitch1");
            this.tbrStrokesSwitch1.Checked = true;
            this.tbrStrokesSwitch1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch1, "");
            this.tbrStrokesSwitch1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch1.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_1_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch1, false);
            this.tbrStrokesSwitch1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch1.Name = "tbrStrokesSwitch1";
            this.tbrStrokesSwitch1.Tag = "0";
            this.tbrStrokesSwitch1.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch1.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch4A
            // 
            resources.ApplyResources(this.tbrStrokesSwitch4A, "tbrStrokesSwitch4A");
            this.tbrStrokesSwitch4A.Checked = true;
            this.tbrStrokesSwitch4A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4A, "");
            this.tbrStrokesSwitch4A.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch4A.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16a_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4A, false);
            this.tbrStrokesSwitch4A.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch4A.Name = "tbrStrokesSwitch4A";
            this.tbrStrokesSwitch4A.Tag = "1";
            this.tbrStrokesSwitch4A.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch4A.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch4A.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch4B
            // 
            resources.ApplyResources(this.tbrStrokesSwitch4B, "tbrStrokesSwitch4B");
            this.tbrStrokesSwitch4B.Checked = true;
            this.tbrStrokesSwitch4B.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4B, "");
            this.tbrStrokesSwitch4B.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch4B.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16b_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4B, false);
            this.tbrStrokesSwitch4B.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch4B.Name = "tbrStrokesSwitch4B";
            this.tbrStrokesSwitch4B.Tag = "2";
            this.tbrStrokesSwitch4B.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch4B.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch4B.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch4C
            // 
            resources.ApplyResources(this.tbrStrokesSwitch4C, "tbrStrokesSwitch4C");
            this.tbrStrokesSwitch4C.Checked = true;
            this.tbrStrokesSwitch4C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4C, "");
            this.tbrStrokesSwitch4C.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch4C.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16c_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4C, false);
            this.tbrStrokesSwitch4C.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch4C.Name = "tbrStrokesSwitch4C";
            this.tbrStrokesSwitch4C.Tag = "3";
            this.tbrStrokesSwitch4C.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch4C.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch4C.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch4D
            // 
            resources.ApplyResources(this.tbrStrokesSwitch4D, "tbrStrokesSwitch4D");
            this.tbrStrokesSwitch4D.Checked = true;
            this.tbrStrokesSwitch4D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4D, "");
            this.tbrStrokesSwitch4D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch4D.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16d_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4D, false);
            this.tbrStrokesSwitch4D.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch4D.Name = "tbrStrokesSwitch4D";
            this.tbrStrokesSwitch4D.Tag = "4";
            this.tbrStrokesSwitch4D.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch4D.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch4D.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch6
            // 
            resources.ApplyResources(this.tbrStrokesSwitch6, "tbrStrokesSwitch6");
            this.tbrStrokesSwitch6.Checked = true;
            this.tbrStrokesSwitch6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch6, "");
            this.tbrStrokesSwitch6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch6.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16_6_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch6, false);
            this.tbrStrokesSwitch6.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch6.Name = "tbrStrokesSwitch6";
            this.tbrStrokesSwitch6.Tag = "11";
            this.tbrStrokesSwitch6.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch6.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch9
            // 
            resources.ApplyResources(this.tbrStrokesSwitch9, "tbrStrokesSwitch9");
            this.tbrStrokesSwitch9.Checked = true;
            this.tbrStrokesSwitch9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch9, "");
            this.tbrStrokesSwitch9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch9.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_9_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch9, false);
            this.tbrStrokesSwitch9.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch9.Name = "tbrStrokesSwitch9";
            this.tbrStrokesSwitch9.Tag = "5";
            this.tbrStrokesSwitch9.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch9.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch16
            // 
            resources.ApplyResources(this.tbrStrokesSwitch16, "tbrStrokesSwitch16");
            this.tbrStrokesSwitch16.Checked = true;
            this.tbrStrokesSwitch16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch16, "");
            this.tbrStrokesSwitch16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch16.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch16, false);
            this.tbrStrokesSwitch16.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch16.Name = "tbrStrokesSwitch16";
            this.tbrStrokesSwitch16.Tag = "6";
            this.tbrStrokesSwitch16.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch16.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch16.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch25
            // 
            resources.ApplyResources(this.tbrStrokesSwitch25, "tbrStrokesSwitch25");
            this.tbrStrokesSwitch25.Checked = true;
            this.tbrStrokesSwitch25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch25, "");
            this.tbrStrokesSwitch25.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch25.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_25_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch25, false);
            this.tbrStrokesSwitch25.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch25.Name = "tbrStrokesSwitch25";
            this.tbrStrokesSwitch25.Tag = "7";
            this.tbrStrokesSwitch25.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch25.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch25.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch36
            // 
            resources.ApplyResources(this.tbrStrokesSwitch36, "tbrStrokesSwitch36");
            this.tbrStrokesSwitch36.Checked = true;
            this.tbrStrokesSwitch36.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch36, "");
            this.tbrStrokesSwitch36.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch36.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_36_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch36, false);
            this.tbrStrokesSwitch36.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch36.Name = "tbrStrokesSwitch36";
            this.tbrStrokesSwitch36.Tag = "8";
            this.tbrStrokesSwitch36.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch36.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch36.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch49
            // 
            resources.ApplyResources(this.tbrStrokesSwitch49, "tbrStrokesSwitch49");
            this.tbrStrokesSwitch49.Checked = true;
            this.tbrStrokesSwitch49.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch49, "");
            this.tbrStrokesSwitch49.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch49.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_49_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch49, false);
            this.tbrStrokesSwitch49.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch49.Name = "tbrStrokesSwitch49";
            this.tbrStrokesSwitch49.Tag = "9";
            this.tbrStrokesSwitch49.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch49.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch49.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch64
            // 
            resources.ApplyResources(this.tbrStrokesSwitch64, "tbrStrokesSwitch64");
            this.tbrStrokesSwitch64.Checked = true;
            this.tbrStrokesSwitch64.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch64, "");
            this.tbrStrokesSwitch64.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch64.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_64_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch64, false);
            this.tbrStrokesSwitch64.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch64.Name = "tbrStrokesSwitch64";
            this.tbrStrokesSwitch64.Tag = "10";
            this.tbrStrokesSwitch64.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch64.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch64.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // separatorStrokes
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.separatorStrokes, "");
            this.uiPermissionController1.SetIsManageTarget(this.separatorStrokes, false);
            this.separatorStrokes.Name = "separatorStrokes";
            resources.ApplyResources(this.separatorStrokes, "separatorStrokes");
            // 
            // tbrStrokesSwitch3A
            // 
            this.tbrStrokesSwitch3A.Checked = true;
            this.tbrStrokesSwitch3A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch3A, "");
            this.tbrStrokesSwitch3A.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbrStrokesSwitch3A, "tbrStrokesSwitch3A");
            this.tbrStrokesSwitch3A.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_3A_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch3A, false);
            this.tbrStrokesSwitch3A.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch3A.Name = "tbrStrokesSwitch3A";
            this.tbrStrokesSwitch3A.Tag = "12";
            this.tbrStrokesSwitch3A.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch3A.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch3A.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch3B
            // 
            this.tbrStrokesSwitch3B.Checked = true;
            this.tbrStrokesSwitch3B.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch3B, "");
            this.tbrStrokesSwitch3B.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbrStrokesSwitch3B, "tbrStrokesSwitch3B");
            this.tbrStrokesSwitch3B.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_3B_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch3B, false);
            this.tbrStrokesSwitch3B.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch3B.Name = "tbrStrokesSwitch3B";
            this.tbrStrokesSwitch3B.Tag = "13";
            this.tbrStrokesSwitch3B.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch3B.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch3B.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch7
            // 
            this.tbrStrokesSwitch7.Checked = true;
            this.tbrStrokesSwitch7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch7, "");
            this.tbrStrokesSwitch7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbrStrokesSwitch7, "tbrStrokesSwitch7");
            this.tbrStrokesSwitch7.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_7_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch7, false);
            this.tbrStrokesSwitch7.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch7.Name = "tbrStrokesSwitch7";
            this.tbrStrokesSwitch7.Tag = "14";
            this.tbrStrokesSwitch7.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch7.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch10
            // 
            this.tbrStrokesSwitch10.Checked = true;
            this.tbrStrokesSwitch10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch10, "");
            this.tbrStrokesSwitch10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbrStrokesSwitch10, "tbrStrokesSwitch10");
            this.tbrStrokesSwitch10.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_10_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch10, false);
            this.tbrStrokesSwitch10.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch10.Name = "tbrStrokesSwitch10";
            this.tbrStrokesSwitch10.Tag = "15";
            this.tbrStrokesSwitch10.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch10.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrStrokesSwitch13
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch13, "");
            this.tbrStrokesSwitch13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbrStrokesSwitch13, "tbrStrokesSwitch13");
            this.tbrStrokesSwitch13.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_13_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch13, false);
            this.tbrStrokesSwitch13.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrStrokesSwitch13.Name = "tbrStrokesSwitch13";
            this.tbrStrokesSwitch13.Tag = "16";
            this.tbrStrokesSwitch13.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            this.tbrStrokesSwitch13.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrStrokesSwitch13.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparatorCropping
            // 
            resources.ApplyResources(this.toolStripSeparatorCropping, "toolStripSeparatorCropping");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparatorCropping, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparatorCropping, false);
            this.toolStripSeparatorCropping.Name = "toolStripSeparatorCropping";
            // 
            // tbrFiveCroppingArea
            // 
            resources.ApplyResources(this.tbrFiveCroppingArea, "tbrFiveCroppingArea");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrFiveCroppingArea, "");
            this.tbrFiveCroppingArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrFiveCroppingArea.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_Cropping5_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrFiveCroppingArea, false);
            this.tbrFiveCroppingArea.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrFiveCroppingArea.Name = "tbrFiveCroppingArea";
            this.tbrFiveCroppingArea.Tag = "1";
            this.tbrFiveCroppingArea.Click += new System.EventHandler(this.tbrCroppingArea_Click);
            this.tbrFiveCroppingArea.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrFiveCroppingArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tbrOneCroppingArea
            // 
            resources.ApplyResources(this.tbrOneCroppingArea, "tbrOneCroppingArea");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrOneCroppingArea, "");
            this.tbrOneCroppingArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrOneCroppingArea.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_Cropping1_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrOneCroppingArea, false);
            this.tbrOneCroppingArea.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrOneCroppingArea.Name = "tbrOneCroppingArea";
            this.tbrOneCroppingArea.Tag = "2";
            this.tbrOneCroppingArea.Click += new System.EventHandler(this.tbrCroppingArea_Click);
            this.tbrOneCroppingArea.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrOneCroppingArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator1, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator1, false);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tbrFullScreen
            // 
            resources.ApplyResources(this.tbrFullScreen, "tbrFullScreen");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrFullScreen, "");
            this.tbrFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrFullScreen.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_enlarged_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrFullScreen, false);
            this.tbrFullScreen.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrFullScreen.Name = "tbrFullScreen";
            this.tbrFullScreen.Click += new System.EventHandler(this.mnuFullScreen_Click);
            this.tbrFullScreen.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrFullScreen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator3, CATEGORY_TYPE_PLAY);
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator3, true);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tbrSearch
            // 
            resources.ApplyResources(this.tbrSearch, "tbrSearch");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrSearch, CATEGORY_TYPE_PLAY);
            this.tbrSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrSearch.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_search_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrSearch, true);
            this.tbrSearch.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrSearch.Name = "tbrSearch";
            this.tbrSearch.Click += new System.EventHandler(this.mnuSearchForm_Click);
            this.tbrSearch.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrSearch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // separatorPosSearch
            // 
            resources.ApplyResources(this.separatorPosSearch, "separatorPosSearch");
            this.uiPermissionController1.SetCommandCategoryName(this.separatorPosSearch, "");
            this.uiPermissionController1.SetIsManageTarget(this.separatorPosSearch, false);
            this.separatorPosSearch.Name = "separatorPosSearch";
            // 
            // tbrPosSearch
            // 
            resources.ApplyResources(this.tbrPosSearch, "tbrPosSearch");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrPosSearch, "");
            this.tbrPosSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrPosSearch.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.ToolPosSearchIcon_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrPosSearch, false);
            this.tbrPosSearch.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrPosSearch.Name = "tbrPosSearch";
            this.tbrPosSearch.Click += new System.EventHandler(this.tbrPosSearch_Click);
            this.tbrPosSearch.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrPosSearch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // tssVisibilityEnhancement
            // 
            resources.ApplyResources(this.tssVisibilityEnhancement, "tssVisibilityEnhancement");
            this.uiPermissionController1.SetCommandCategoryName(this.tssVisibilityEnhancement, "");
            this.uiPermissionController1.SetIsManageTarget(this.tssVisibilityEnhancement, false);
            this.tssVisibilityEnhancement.Name = "tssVisibilityEnhancement";
            // 
            // tbrVisibilityEnhancement
            // 
            resources.ApplyResources(this.tbrVisibilityEnhancement, "tbrVisibilityEnhancement");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrVisibilityEnhancement, "");
            this.tbrVisibilityEnhancement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrVisibilityEnhancement.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_VisibilityEnhancement_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrVisibilityEnhancement, false);
            this.tbrVisibilityEnhancement.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrVisibilityEnhancement.Name = "tbrVisibilityEnhancement";
            this.tbrVisibilityEnhancement.Click += new System.EventHandler(this.tbrVisibilityEnhancement_Click);
            this.tbrVisibilityEnhancement.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrVisibilityEnhancement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator10
            // 
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator10, CATEGORY_TYPE_FACEOPERATION);
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator10, true);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // tbrFaceMatchingButton
            // 
            resources.ApplyResources(this.tbrFaceMatchingButton, "tbrFaceMatchingButton");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrFaceMatchingButton, CATEGORY_TYPE_FACEOPERATION);
            this.tbrFaceMatchingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrFaceMatchingButton.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_fsmonitor_png_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrFaceMatchingButton, true);
            this.tbrFaceMatchingButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrFaceMatchingButton.Name = "tbrFaceMatchingButton";
            this.tbrFaceMatchingButton.Click += new System.EventHandler(this.mnuFaceMatching_Click);
            this.tbrFaceMatchingButton.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrFaceMatchingButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator5, "fileconversion");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator5, true);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // tbrFileConversion
            // 
            resources.ApplyResources(this.tbrFileConversion, "tbrFileConversion");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrFileConversion, "fileconversion");
            this.tbrFileConversion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrFileConversion.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_plugin2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrFileConversion, true);
            this.tbrFileConversion.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrFileConversion.Name = "tbrFileConversion";
            this.tbrFileConversion.Click += new System.EventHandler(this.mnuFileConversion_Click);
            this.tbrFileConversion.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrFileConversion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator6, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator6, false);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // tbrFishEye
            // 
            resources.ApplyResources(this.tbrFishEye, "tbrFishEye");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrFishEye, "");
            this.tbrFishEye.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrFishEye.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_fisheye_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrFishEye, false);
            this.tbrFishEye.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrFishEye.Name = "tbrFishEye";
            this.tbrFishEye.Click += new System.EventHandler(this.tbrFishEye_Click);
            this.tbrFishEye.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrFishEye.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator11
            // 
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator11, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator11, false);
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // tbrHeatmap
            // 
            resources.ApplyResources(this.tbrHeatmap, "tbrHeatmap");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrHeatmap, "");
            this.tbrHeatmap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrHeatmap.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_heatmap_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrHeatmap, false);
            this.tbrHeatmap.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrHeatmap.Name = "tbrHeatmap";
            this.tbrHeatmap.Click += new System.EventHandler(this.mnuHeatmap_Click);
            this.tbrHeatmap.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrHeatmap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator9
            // 
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator9, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator9, false);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // tbrDecoderControl
            // 
            resources.ApplyResources(this.tbrDecoderControl, "tbrDecoderControl");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrDecoderControl, "");
            this.tbrDecoderControl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrDecoderControl.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_dec_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrDecoderControl, false);
            this.tbrDecoderControl.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrDecoderControl.Name = "tbrDecoderControl";
            this.tbrDecoderControl.Click += new System.EventHandler(this.mnuDecoderControl_Click);
            this.tbrDecoderControl.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrDecoderControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator7, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator7, false);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // tbrReportEntry
            // 
            resources.ApplyResources(this.tbrReportEntry, "tbrReportEntry");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrReportEntry, "");
            this.tbrReportEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrReportEntry.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_reporting_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrReportEntry, false);
            this.tbrReportEntry.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrReportEntry.Name = "tbrReportEntry";
            this.tbrReportEntry.Click += new System.EventHandler(this.mnuReportEntry_Click);
            this.tbrReportEntry.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrReportEntry.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // separatorMainForm
            // 
            resources.ApplyResources(this.separatorMainForm, "separatorMainForm");
            this.uiPermissionController1.SetCommandCategoryName(this.separatorMainForm, "");
            this.uiPermissionController1.SetIsManageTarget(this.separatorMainForm, false);
            this.separatorMainForm.Name = "separatorMainForm";
            // 
            // tbrMainform
            // 
            resources.ApplyResources(this.tbrMainform, "tbrMainform");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrMainform, "");
            this.tbrMainform.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrMainform.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.ToolHomeIcon_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrMainform, false);
            this.tbrMainform.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrMainform.Name = "tbrMainform";
            this.tbrMainform.Click += new System.EventHandler(this.tbrMainform_Click);
            this.tbrMainform.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrMainform.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator8, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator8, false);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // tbrPlugin
            // 
            resources.ApplyResources(this.tbrPlugin, "tbrPlugin");
            this.uiPermissionController1.SetCommandCategoryName(this.tbrPlugin, "");
            this.tbrPlugin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrPlugin.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_plugin_4K;
            this.uiPermissionController1.SetIsManageTarget(this.tbrPlugin, false);
            this.tbrPlugin.Margin = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.tbrPlugin.Name = "tbrPlugin";
            this.tbrPlugin.Click += new System.EventHandler(this.mnuPlugin_Click);
            this.tbrPlugin.MouseLeave += new System.EventHandler(this.tbrMain_MouseLeave);
            this.tbrPlugin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbrMain_MouseMove);
            // 
            // uiaImageAreaDummy
            // 
            resources.ApplyResources(this.uiaImageAreaDummy, "uiaImageAreaDummy");
            this.uiPermissionController1.SetCommandCategoryName(this.uiaImageAreaDummy, "");
            this.uiPermissionController1.SetIsManageTarget(this.uiaImageAreaDummy, false);
            this.uiaImageAreaDummy.Name = "uiaImageAreaDummy";
            this.uiaImageAreaDummy.TabStop = false;
            // 
            // tlpOparation
            // 
            resources.ApplyResources(this.tlpOparation, "tlpOparation");
            this.uiPermissionController1.SetCommandCategoryName(this.tlpOparation, "");
            this.tlpOparation.Controls.Add(this.pnlOperation, 0, 1);
            this.tlpOparation.Controls.Add(this.picpnlClossBar, 0, 0);
            this.uiPermissionController1.SetIsManageTarget(this.tlpOparation, false);
            this.tlpOparation.Name = "tlpOparation";
            // 
            // pnlOperation
            // 
            this.pnlOperation.BackColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlOperation, "");
            this.pnlOperation.Controls.Add(this.pnlCamOperation);
            this.pnlOperation.Controls.Add(this.pnlMicSetup);
            this.pnlOperation.Controls.Add(this.pnlHddOperation);
            this.pnlOperation.Controls.Add(this.pnlSDOperation);
            this.pnlOperation.Controls.Add(this.pnlCamOperation2);
            this.pnlOperation.Controls.Add(this.pnlOperationTab);
            resources.ApplyResources(this.pnlOperation, "pnlOperation");
            this.uiPermissionController1.SetIsManageTarget(this.pnlOperation, false);
            this.pnlOperation.Name = "pnlOperation";
            // 
            // pnlCamOperation
            // 
            this.pnlCamOperation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.pnlCamOperation, "pnlCamOperation");
            this.uiPermissionController1.SetCommandCategoryName(this.pnlCamOperation, CATEGORY_TYPE_CONTROL);
            this.pnlCamOperation.Controls.Add(this.pnlCameraSetup);
            this.pnlCamOperation.Controls.Add(this.pnlAux);
            this.pnlCamOperation.Controls.Add(this.pnlLuminosity);
            this.pnlCamOperation.Controls.Add(this.pnlPreset);
            this.pnlCamOperation.Controls.Add(this.pnlFocus);
            this.pnlCamOperation.Controls.Add(this.pnlAuto);
            this.pnlCamOperation.Controls.Add(this.pnlHddControl);
            this.pnlCamOperation.Controls.Add(this.pnlZoom);
            this.pnlCamOperation.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.pnlCamOperation, true);
            this.pnlCamOperation.Name = "pnlCamOperation";
            // 
            // pnlCameraSetup
            // 
            this.pnlCameraSetup.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlCameraSetup, "");
            this.pnlCameraSetup.Controls.Add(this.picMicSetup);
            this.pnlCameraSetup.Controls.Add(this.lblMicSetup);
            this.pnlCameraSetup.Controls.Add(this.picCameraSetup);
            this.pnlCameraSetup.Controls.Add(this.lblCameraSetup);
            this.pnlCameraSetup.Controls.Add(this.lblCameraSetup2);
            this.uiPermissionController1.SetIsManageTarget(this.pnlCameraSetup, false);
            resources.ApplyResources(this.pnlCameraSetup, "pnlCameraSetup");
            this.pnlCameraSetup.Name = "pnlCameraSetup";
            // 
            // picMicSetup
            // 
            this.picMicSetup.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.cam_set_4K;
            resources.ApplyResources(this.picMicSetup, "picMicSetup");
            this.uiPermissionController1.SetCommandCategoryName(this.picMicSetup, "");
            this.uiPermissionController1.SetIsManageTarget(this.picMicSetup, false);
            this.picMicSetup.Name = "picMicSetup";
            this.picMicSetup.TabStop = false;
            this.picMicSetup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMicSetup_MouseDown);
            // 
            // lblMicSetup
            // 
            this.lblMicSetup.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblMicSetup, "");
            resources.ApplyResources(this.lblMicSetup, "lblMicSetup");
            this.lblMicSetup.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblMicSetup, false);
            this.lblMicSetup.Name = "lblMicSetup";
            // 
            // picCameraSetup
            // 
            this.picCameraSetup.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.cam_set_4K;
            resources.ApplyResources(this.picCameraSetup, "picCameraSetup");
            this.uiPermissionController1.SetCommandCategoryName(this.picCameraSetup, "");
            this.uiPermissionController1.SetIsManageTarget(this.picCameraSetup, false);
            this.picCameraSetup.Name = "picCameraSetup";
            this.picCameraSetup.TabStop = false;
            this.picCameraSetup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCameraSetup_MouseDown);
            // 
            // lblCameraSetup
            // 
            this.lblCameraSetup.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblCameraSetup, "");
            resources.ApplyResources(this.lblCameraSetup, "lblCameraSetup");
            this.lblCameraSetup.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblCameraSetup, false);
            this.lblCameraSetup.Name = "lblCameraSetup";
            // 
            // lblCameraSetup2
            // 
            this.lblCameraSetup2.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblCameraSetup2, "");
            resources.ApplyResources(this.lblCameraSetup2, "lblCameraSetup2");
            this.lblCameraSetup2.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblCameraSetup2, false);
            this.lblCameraSetup2.Name = "lblCameraSetup2";
            // 
            // pnlAux
            // 
            this.pnlAux.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlAux, "");
            this.pnlAux.Controls.Add(this.cboAux);
            this.pnlAux.Controls.Add(this.lblOpenAux);
            this.pnlAux.Controls.Add(this.lblCloseAux);
            this.pnlAux.Controls.Add(this.lblAux);
            this.pnlAux.Controls.Add(this.picCloseAux);
            this.pnlAux.Controls.Add(this.picOpenAux);
            this.uiPermissionController1.SetIsManageTarget(this.pnlAux, false);
            resources.ApplyResources(this.pnlAux, "pnlAux");
            this.pnlAux.Name = "pnlAux";
            // 
            // cboAux
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cboAux, "");
            this.cboAux.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAux, "cboAux");
            this.cboAux.ForeColor = System.Drawing.Color.Black;
            this.cboAux.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboAux, false);
            this.cboAux.Items.AddRange(new object[] {
            resources.GetString("cboAux.Items"),
            resources.GetString("cboAux.Items1"),
            resources.GetString("cboAux.Items2")});
            this.cboAux.Name = "cboAux";
            this.cboAux.TabStop = false;
            // 
            // lblOpenAux
            // 
            this.lblOpenAux.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblOpenAux, "");
            resources.ApplyResources(this.lblOpenAux, "lblOpenAux");
            this.lblOpenAux.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblOpenAux, false);
            this.lblOpenAux.Name = "lblOpenAux";
            this.lblOpenAux.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picOpenAux_MouseClick);
            // 
            // lblCloseAux
            // 
            this.lblCloseAux.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblCloseAux, "");
            resources.ApplyResources(this.lblCloseAux, "lblCloseAux");
            this.lblCloseAux.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblCloseAux, false);
            this.lblCloseAux.Name = "lblCloseAux";
            this.lblCloseAux.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picCloseAux_MouseClick);
            // 
            // lblAux
            // 
            this.lblAux.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblAux, "");
            resources.ApplyResources(this.lblAux, "lblAux");
            this.lblAux.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblAux, false);
            this.lblAux.Name = "lblAux";
            // 
            // picCloseAux
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picCloseAux, "");
            resources.ApplyResources(this.picCloseAux, "picCloseAux");
            this.picCloseAux.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picCloseAux, false);
            this.picCloseAux.Name = "picCloseAux";
            this.picCloseAux.TabStop = false;
            this.picCloseAux.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picCloseAux_MouseClick);
            // 
            // picOpenAux
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picOpenAux, "");
            resources.ApplyResources(this.picOpenAux, "picOpenAux");
            this.picOpenAux.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picOpenAux, false);
            this.picOpenAux.Name = "picOpenAux";
            this.picOpenAux.TabStop = false;
        }
    }
}
