namespace Lorvolin.Bus.Asx.Gui.MainAP
{
partial class MainForm
{
	/// <summary>
	/// コンポーネント記述する際、required。
	/// Designerの中から該当項目を抽出して分別するため
	/// この部分を作っています。
	/// なお、InitializeComponent()は分割できないため、InitializeComponentPart**()
	/// の方で分割しています。
	/// </summary>
	#region コンポネント分割部分
	// Part4 Start

	#region IM010:ビューアポップアップ追加 Start
	private void InitializeComponentPart4()
	{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        // 
        // cboJumpIntervalForPOS
        // 
        //変更箇所
        this.cboJumpIntervalForPOS.Items.AddRange(new object[] {
            resources.GetString("cboJumpIntervalForPOS.Items"),
            resources.GetString("cboJumpIntervalForPOS.Items1"),
            resources.GetString("cboJumpIntervalForPOS.Items2"),
            resources.GetString("cboJumpIntervalForPOS.Items3"),
            resources.GetString("cboJumpIntervalForPOS.Items4"),
            resources.GetString("cboJumpIntervalForPOS.Items5")});
        this.cboJumpIntervalForPOS.Name = "cboJumpIntervalForPOS";
        this.cboJumpIntervalForPOS.TabStop = false;
        // 
        // picHighSpeedPlayForPOS
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.picHighSpeedPlayForPOS, "");
        resources.ApplyResources(this.picHighSpeedPlayForPOS, "picHighSpeedPlayForPOS");
        this.picHighSpeedPlayForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff2;
        this.uiPermissionController1.SetIsManageTarget(this.picHighSpeedPlayForPOS, false);
        this.picHighSpeedPlayForPOS.Name = "picHighSpeedPlayForPOS";
        this.picHighSpeedPlayForPOS.TabStop = false;
        // 
        // picJumpForPOS
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.picJumpForPOS, "");
        resources.ApplyResources(this.picJumpForPOS, "picJumpForPOS");
        this.picJumpForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump2;
        this.uiPermissionController1.SetIsManageTarget(this.picJumpForPOS, false);
        this.picJumpForPOS.Name = "picJumpForPOS";
        this.picJumpForPOS.TabStop = false;
        // 
        // picSkipForPOS
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.picSkipForPOS, "");
        resources.ApplyResources(this.picSkipForPOS, "picSkipForPOS");
        this.picSkipForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip;
        this.uiPermissionController1.SetIsManageTarget(this.picSkipForPOS, false);
        this.picSkipForPOS.Name = "picSkipForPOS";
        this.picSkipForPOS.TabStop = false;
        // 
        // picReverseSkipForPOS
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.picReverseSkipForPOS, "");
        resources.ApplyResources(this.picReverseSkipForPOS, "picReverseSkipForPOS");
        this.picReverseSkipForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip2;
        this.uiPermissionController1.SetIsManageTarget(this.picReverseSkipForPOS, false);
        this.picReverseSkipForPOS.Name = "picReverseSkipForPOS";
        this.picReverseSkipForPOS.TabStop = false;
        // 
        // picReverseJumpForPOS
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.picReverseJumpForPOS, "");
        resources.ApplyResources(this.picReverseJumpForPOS, "picReverseJumpForPOS");
        this.picReverseJumpForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump;
        this.uiPermissionController1.SetIsManageTarget(this.picReverseJumpForPOS, false);
        this.picReverseJumpForPOS.Name = "picReverseJumpForPOS";
        this.picReverseJumpForPOS.TabStop = false;
        // 
        // picReverseSceneSendingForPOS
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.picReverseSceneSendingForPOS, "");
        resources.ApplyResources(this.picReverseSceneSendingForPOS, "picReverseSceneSendingForPOS");
        this.picReverseSceneSendingForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_sp2;
        this.uiPermissionController1.SetIsManageTarget(this.picReverseSceneSendingForPOS, false);
        this.picReverseSceneSendingForPOS.Name = "picReverseSceneSendingForPOS";
        this.picReverseSceneSendingForPOS.TabStop = false;
        // 
        // picTemporaryStopForPOS
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.picTemporaryStopForPOS, "");
        resources.ApplyResources(this.picTemporaryStopForPOS, "picTemporaryStopForPOS");
        this.picTemporaryStopForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_pause;
        this.uiPermissionController1.SetIsManageTarget(this.picTemporaryStopForPOS, false);
        this.picTemporaryStopForPOS.Name = "picTemporaryStopForPOS";
        this.picTemporaryStopForPOS.TabStop = false;
        // 
        // picSceneSendingForPOS
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.picSceneSendingForPOS, "");
        resources.ApplyResources(this.picSceneSendingForPOS, "picSceneSendingForPOS");
        this.picSceneSendingForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_sp;
        this.uiPermissionController1.SetIsManageTarget(this.picSceneSendingForPOS, false);
        this.picSceneSendingForPOS.Name = "picSceneSendingForPOS";
        this.picSceneSendingForPOS.TabStop = false;
        // 
        // picReversePlayForPOS
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.picReversePlayForPOS, "");
        resources.ApplyResources(this.picReversePlayForPOS, "picReversePlayForPOS");
        this.picReversePlayForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play;
        this.uiPermissionController1.SetIsManageTarget(this.picReversePlayForPOS, false);
        this.picReversePlayForPOS.Name = "picReversePlayForPOS";
        this.picReversePlayForPOS.TabStop = false;
        // 
        // picPlayForPOS
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.picPlayForPOS, "");
        resources.ApplyResources(this.picPlayForPOS, "picPlayForPOS");
        this.picPlayForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play2;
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
        this.picReverseHighSpeedPlayForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff;
        this.uiPermissionController1.SetIsManageTarget(this.picReverseHighSpeedPlayForPOS, false);
        this.picReverseHighSpeedPlayForPOS.Name = "picReverseHighSpeedPlayForPOS";
        this.picReverseHighSpeedPlayForPOS.TabStop = false;
        // 
        // tbrMain
        // 
        this.tbrMain.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_toolbar_back;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrMain, "");
		this.tbrMain.ImageScalingSize = new System.Drawing.Size(28, 28);
		resources.ApplyResources(this.tbrMain, "tbrMain");
		this.uiPermissionController1.SetIsManageTarget(this.tbrMain, false);
        this.tbrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbrStillPicturePreservation,
            this.tbrPrint,
            this.tbrLogOff,
            this.toolStripSeparator4,
            this.tbrOneDisplayMode,
            this.tbrSelectFrameDisplayMode,
            this.toolStripSeparator2,
            // HDC041:画像最大化機能追加対応 Start
            // 分割比率変更ボタン追加対応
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
            // HDC041:画像最大化機能追加対応 End
            // HDC177:画像最大化機能追加対応 Start
            // 分割比率変更ボタン追加対応
            this.tbrStrokesSwitch3A,
            this.tbrStrokesSwitch3B,
            this.tbrStrokesSwitch7,
            this.tbrStrokesSwitch10,
            this.tbrStrokesSwitch13,
            // HDC177:画像最大化機能追加対応 End
			//20130925 Cropping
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
            // HDC056:拡張改造 Start
            this.toolStripSeparator5,
            this.tbrFileConversion,
            // HDC056:拡張改造 End
            this.toolStripSeparator6,
            this.tbrFishEye,
            this.toolStripSeparator11,
            this.tbrHeatmap,
			this.toolStripSeparator9,
			this.tbrDecoderControl,
            // HDC179
            this.toolStripSeparator7,
            this.tbrReportEntry,
            // add for HDC305
            this.separatorMainForm,
            this.tbrMainform,

            // ↓↓↓ prev 2017/04/18 for TL003
            this.toolStripSeparator8,
            // ↑↑↑ prev 2017/04/18 for TL003

            this.tbrPlugin});
		this.tbrMain.Name = "tbrMain";
        // 
        // tbrStillPicturePreservation
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStillPicturePreservation, CATEGORY_TYPE_PRINT);
		this.tbrStillPicturePreservation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tbrStillPicturePreservation, "tbrStillPicturePreservation");
		this.tbrStillPicturePreservation.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_DVI;
		this.uiPermissionController1.SetIsManageTarget(this.tbrStillPicturePreservation, true);
		this.tbrStillPicturePreservation.Name = "tbrStillPicturePreservation";
		this.tbrStillPicturePreservation.Click += new System.EventHandler(this.mnuStillPicturePreservation_Click);
        // 
        // tbrPrint
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrPrint, CATEGORY_TYPE_PRINT);
		this.tbrPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tbrPrint, "tbrPrint");
		this.tbrPrint.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_print;
		this.uiPermissionController1.SetIsManageTarget(this.tbrPrint, true);
		this.tbrPrint.Name = "tbrPrint";
		this.tbrPrint.Click += new System.EventHandler(this.mnuPrint_Click);
        // 
        // tbrLogOff
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrLogOff, "");
		this.tbrLogOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tbrLogOff, "tbrLogOff");
		this.tbrLogOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_logout;
		this.uiPermissionController1.SetIsManageTarget(this.tbrLogOff, false);
		this.tbrLogOff.Name = "tbrLogOff";
		this.tbrLogOff.Click += new System.EventHandler(this.mnuLogOff_Click);
        // 
        // toolStripSeparator4
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator4, "");
        this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator4, false);
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
        // 
        // tbrOneDisplayMode
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrOneDisplayMode, "");
		this.tbrOneDisplayMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tbrOneDisplayMode.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_OneDisplay;
		resources.ApplyResources(this.tbrOneDisplayMode, "tbrOneDisplayMode");
		this.uiPermissionController1.SetIsManageTarget(this.tbrOneDisplayMode, false);
		this.tbrOneDisplayMode.Name = "tbrOneDisplayMode";
		this.tbrOneDisplayMode.Click += new System.EventHandler(this.mnuOneDisplayMode_Click);
        // 
        // tbrSelectFrameDisplayMode
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrSelectFrameDisplayMode, "");
		this.tbrSelectFrameDisplayMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tbrSelectFrameDisplayMode.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_SelectDisplay;
		resources.ApplyResources(this.tbrSelectFrameDisplayMode, "tbrSelectFrameDisplayMode");
		this.uiPermissionController1.SetIsManageTarget(this.tbrSelectFrameDisplayMode, false);
		this.tbrSelectFrameDisplayMode.Name = "tbrSelectFrameDisplayMode";
		this.tbrSelectFrameDisplayMode.Click += new System.EventHandler(this.mnuSelectFrameDisplayMode_Click);
        // 
        // toolStripSeparator2
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator2, "");
        this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator2, false);
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
        // 
        // HDC041:画像最大化機能追加対応 Start
        // 分割比率変更ボタン追加対応
        // 
        // tbrStrokesSwitch1
        // 
        this.tbrStrokesSwitch1.Checked = true;
        this.tbrStrokesSwitch1.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch1, "");
        this.tbrStrokesSwitch1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.tbrStrokesSwitch1, "tbrStrokesSwitch1");
        this.tbrStrokesSwitch1.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_1;
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch1, false);
        this.tbrStrokesSwitch1.Name = "tbrStrokesSwitch1";
        this.tbrStrokesSwitch1.Tag = "0";
        this.tbrStrokesSwitch1.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch4A
        // 
        this.tbrStrokesSwitch4A.Checked = true;
        this.tbrStrokesSwitch4A.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4A, "");
        this.tbrStrokesSwitch4A.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.tbrStrokesSwitch4A, "tbrStrokesSwitch4A");
        this.tbrStrokesSwitch4A.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16a;
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4A, false);
        this.tbrStrokesSwitch4A.Name = "tbrStrokesSwitch4A";
        this.tbrStrokesSwitch4A.Tag = "1";
        this.tbrStrokesSwitch4A.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch4B
        // 
        this.tbrStrokesSwitch4B.Checked = true;
        this.tbrStrokesSwitch4B.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4B, "");
        this.tbrStrokesSwitch4B.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.tbrStrokesSwitch4B, "tbrStrokesSwitch4B");
        this.tbrStrokesSwitch4B.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16b;
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4B, false);
        this.tbrStrokesSwitch4B.Name = "tbrStrokesSwitch4B";
        this.tbrStrokesSwitch4B.Tag = "2";
        this.tbrStrokesSwitch4B.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch4C
        // 
        this.tbrStrokesSwitch4C.Checked = true;
        this.tbrStrokesSwitch4C.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4C, "");
        this.tbrStrokesSwitch4C.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.tbrStrokesSwitch4C, "tbrStrokesSwitch4C");
        this.tbrStrokesSwitch4C.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16c;
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4C, false);
        this.tbrStrokesSwitch4C.Name = "tbrStrokesSwitch4C";
        this.tbrStrokesSwitch4C.Tag = "3";
        this.tbrStrokesSwitch4C.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch4D
        // 
        this.tbrStrokesSwitch4D.Checked = true;
        this.tbrStrokesSwitch4D.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4D, "");
        this.tbrStrokesSwitch4D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.tbrStrokesSwitch4D, "tbrStrokesSwitch4D");
        this.tbrStrokesSwitch4D.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16d;
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4D, false);
        this.tbrStrokesSwitch4D.Name = "tbrStrokesSwitch4D";
        this.tbrStrokesSwitch4D.Tag = "4";
        this.tbrStrokesSwitch4D.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch6
        // 
        this.tbrStrokesSwitch6.Checked = true;
        this.tbrStrokesSwitch6.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch6, "");
        this.tbrStrokesSwitch6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.tbrStrokesSwitch6, "tbrStrokesSwitch6");
        this.tbrStrokesSwitch6.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16_6;
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch6, false);
        this.tbrStrokesSwitch6.Name = "tbrStrokesSwitch6";
        this.tbrStrokesSwitch6.Tag = "11";
        this.tbrStrokesSwitch6.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch9
        // 
        this.tbrStrokesSwitch9.Checked = true;
        this.tbrStrokesSwitch9.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch9, "");
        this.tbrStrokesSwitch9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.tbrStrokesSwitch9, "tbrStrokesSwitch9");
        this.tbrStrokesSwitch9.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_9;
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch9, false);
        this.tbrStrokesSwitch9.Name = "tbrStrokesSwitch9";
        this.tbrStrokesSwitch9.Tag = "5";
        this.tbrStrokesSwitch9.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch16
        // 
        this.tbrStrokesSwitch16.Checked = true;
        this.tbrStrokesSwitch16.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch16, "");
        this.tbrStrokesSwitch16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.tbrStrokesSwitch16, "tbrStrokesSwitch16");
        this.tbrStrokesSwitch16.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_16;
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch16, false);
        this.tbrStrokesSwitch16.Name = "tbrStrokesSwitch16";
        this.tbrStrokesSwitch16.Tag = "6";
        this.tbrStrokesSwitch16.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch25
        // 
        this.tbrStrokesSwitch25.Checked = true;
        this.tbrStrokesSwitch25.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch25, "");
        this.tbrStrokesSwitch25.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrStrokesSwitch25.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_25;
        resources.ApplyResources(this.tbrStrokesSwitch25, "tbrStrokesSwitch25");
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch25, false);
        this.tbrStrokesSwitch25.Name = "tbrStrokesSwitch25";
        this.tbrStrokesSwitch25.Tag = "7";
        this.tbrStrokesSwitch25.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch36
        // 
        this.tbrStrokesSwitch36.Checked = true;
        this.tbrStrokesSwitch36.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch36, "");
        this.tbrStrokesSwitch36.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrStrokesSwitch36.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_36;
        resources.ApplyResources(this.tbrStrokesSwitch36, "tbrStrokesSwitch36");
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch36, false);
        this.tbrStrokesSwitch36.Name = "tbrStrokesSwitch36";
        this.tbrStrokesSwitch36.Tag = "8";
        this.tbrStrokesSwitch36.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch49
        // 
        this.tbrStrokesSwitch49.Checked = true;
        this.tbrStrokesSwitch49.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch49, "");
        this.tbrStrokesSwitch49.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrStrokesSwitch49.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_49;
        resources.ApplyResources(this.tbrStrokesSwitch49, "tbrStrokesSwitch49");
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch49, false);
        this.tbrStrokesSwitch49.Name = "tbrStrokesSwitch49";
        this.tbrStrokesSwitch49.Tag = "9";
        this.tbrStrokesSwitch49.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch64
        // 
        this.tbrStrokesSwitch64.Checked = true;
        this.tbrStrokesSwitch64.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch64, "");
        this.tbrStrokesSwitch64.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrStrokesSwitch64.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_64;
        resources.ApplyResources(this.tbrStrokesSwitch64, "tbrStrokesSwitch64");
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch64, false);
        this.tbrStrokesSwitch64.Name = "tbrStrokesSwitch64";
        this.tbrStrokesSwitch64.Tag = "10";
        this.tbrStrokesSwitch64.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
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
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch3A, "");
        this.tbrStrokesSwitch3A.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrStrokesSwitch3A.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_3A;
        resources.ApplyResources(this.tbrStrokesSwitch3A, "tbrStrokesSwitch3A");
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch3A, false);
        this.tbrStrokesSwitch3A.Name = "tbrStrokesSwitch3A";
        this.tbrStrokesSwitch3A.Tag = "12";
        this.tbrStrokesSwitch3A.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch3B
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch3B, "");
        this.tbrStrokesSwitch3B.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrStrokesSwitch3B.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_3B;
        resources.ApplyResources(this.tbrStrokesSwitch3B, "tbrStrokesSwitch3B");
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch3B, false);
        this.tbrStrokesSwitch3B.Name = "tbrStrokesSwitch3B";
        this.tbrStrokesSwitch3B.Tag = "13";
        this.tbrStrokesSwitch3B.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch7
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch7, "");
        this.tbrStrokesSwitch7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrStrokesSwitch7.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_7;
        resources.ApplyResources(this.tbrStrokesSwitch7, "tbrStrokesSwitch7");
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch7, false);
        this.tbrStrokesSwitch7.Name = "tbrStrokesSwitch7";
        this.tbrStrokesSwitch7.Tag = "14";
        this.tbrStrokesSwitch7.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch10
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch10, "");
        this.tbrStrokesSwitch10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrStrokesSwitch10.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_10;
        resources.ApplyResources(this.tbrStrokesSwitch10, "tbrStrokesSwitch10");
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch10, false);
        this.tbrStrokesSwitch10.Name = "tbrStrokesSwitch10";
        this.tbrStrokesSwitch10.Tag = "15";
        this.tbrStrokesSwitch10.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // 
        // tbrStrokesSwitch13
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch13, "");
        this.tbrStrokesSwitch13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrStrokesSwitch13.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_13;
        resources.ApplyResources(this.tbrStrokesSwitch13, "tbrStrokesSwitch13");
        this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch13, false);
        this.tbrStrokesSwitch13.Name = "tbrStrokesSwitch13";
        this.tbrStrokesSwitch13.Tag = "16";
        this.tbrStrokesSwitch13.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
        // HDC177:画像最大化機能追加対応 End
        //20130925 Cropping
        // 
        // toolStripSeparatorCropping
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparatorCropping, "");
        this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparatorCropping, false);
        this.toolStripSeparatorCropping.Name = "toolStripSeparatorCropping";
		resources.ApplyResources(this.toolStripSeparatorCropping, "toolStripSeparatorCropping");
		// 
		// tbrFiveCroppingArea
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.tbrFiveCroppingArea, "");
		this.tbrFiveCroppingArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tbrFiveCroppingArea.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_Cropping5;
		resources.ApplyResources(this.tbrFiveCroppingArea, "tbrFiveCroppingArea");
		this.uiPermissionController1.SetIsManageTarget(this.tbrFiveCroppingArea, false);
		this.tbrFiveCroppingArea.Name = "tbrFiveCroppingArea";
		this.tbrFiveCroppingArea.Tag = "1";
		this.tbrFiveCroppingArea.Click += new System.EventHandler(this.tbrCroppingArea_Click);
		// 
		// tbrOneCroppingArea
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.tbrOneCroppingArea, "");
		this.tbrOneCroppingArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tbrOneCroppingArea.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_Cropping1;
		resources.ApplyResources(this.tbrOneCroppingArea, "tbrOneCroppingArea");
		this.uiPermissionController1.SetIsManageTarget(this.tbrOneCroppingArea, false);
		this.tbrOneCroppingArea.Name = "tbrOneCroppingArea";
		this.tbrOneCroppingArea.Tag = "2";
		this.tbrOneCroppingArea.Click += new System.EventHandler(this.tbrCroppingArea_Click);
        // 
        // toolStripSeparator1
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator1, "");
        this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator1, false);
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
        // 
        // tbrFullScreen
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrFullScreen, "");
		this.tbrFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tbrFullScreen, "tbrFullScreen");
		this.tbrFullScreen.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_enlarged;
		this.uiPermissionController1.SetIsManageTarget(this.tbrFullScreen, false);
		this.tbrFullScreen.Name = "tbrFullScreen";
		this.tbrFullScreen.Click += new System.EventHandler(this.mnuFullScreen_Click);
        // 
        // toolStripSeparator3
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator3, CATEGORY_TYPE_PLAY);
        this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator3, true);
        this.toolStripSeparator3.Name = "toolStripSeparator3";
		resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
        // 
        // tbrSearch
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrSearch, CATEGORY_TYPE_PLAY);
		this.tbrSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tbrSearch, "tbrSearch");
		this.tbrSearch.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_search;
		this.uiPermissionController1.SetIsManageTarget(this.tbrSearch, true);
		this.tbrSearch.Name = "tbrSearch";
		this.tbrSearch.Click += new System.EventHandler(this.mnuSearchForm_Click);
        // 
        // separatorPosSearch
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.separatorPosSearch, "");
        this.uiPermissionController1.SetIsManageTarget(this.separatorPosSearch, false);
        this.separatorPosSearch.Name = "separatorPosSearch";
        resources.ApplyResources(this.separatorPosSearch, "separatorPosSearch");
        // 
        // tbrPosSearch
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrPosSearch, "");
        this.tbrPosSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrPosSearch.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.ToolPosSearchIcon;
        resources.ApplyResources(this.tbrPosSearch, "tbrPosSearch");
        this.uiPermissionController1.SetIsManageTarget(this.tbrPosSearch, false);
        this.tbrPosSearch.Name = "tbrPosSearch";
        this.tbrPosSearch.Click += new System.EventHandler(this.tbrPosSearch_Click);
        // 
        // tssVisibilityEnhancement
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tssVisibilityEnhancement, "");
        this.uiPermissionController1.SetIsManageTarget(this.tssVisibilityEnhancement, false);
        this.tssVisibilityEnhancement.Name = "tssVisibilityEnhancement";
        resources.ApplyResources(this.tssVisibilityEnhancement, "tssVisibilityEnhancement");
        // 
        // tbrVisibilityEnhancement
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrVisibilityEnhancement, "");
        this.tbrVisibilityEnhancement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrVisibilityEnhancement.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_VisibilityEnhancement;
        resources.ApplyResources(this.tbrVisibilityEnhancement, "tbrVisibilityEnhancement");
        this.uiPermissionController1.SetIsManageTarget(this.tbrVisibilityEnhancement, false);
        this.tbrVisibilityEnhancement.Name = "tbrVisibilityEnhancement";
        this.tbrVisibilityEnhancement.Click += new System.EventHandler(this.tbrVisibilityEnhancement_Click);
        // 
        // toolStripSeparator10
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator10, CATEGORY_TYPE_FACEOPERATION);
        this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator10, true);
		this.toolStripSeparator10.Name = "toolStripSeparator10";
		resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
		// 
		// tbrFaceMatchingButton
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.tbrFaceMatchingButton, CATEGORY_TYPE_FACEOPERATION);
		this.tbrFaceMatchingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tbrFaceMatchingButton, "tbrFaceMatchingButton");
		this.tbrFaceMatchingButton.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_fsmonitor_png;
		this.uiPermissionController1.SetIsManageTarget(this.tbrFaceMatchingButton, true);
		this.tbrFaceMatchingButton.Name = "tbrFaceMatchingButton";
		this.tbrFaceMatchingButton.Click += new System.EventHandler(this.mnuFaceMatching_Click);
		// 
		// toolStripSeparator5
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator5, "fileconversion");
		this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator5, true);
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
        // 
        // tbrFileConversion
        //
        this.uiPermissionController1.SetCommandCategoryName(this.tbrFileConversion, "fileconversion");
        this.tbrFileConversion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrFileConversion.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_plugin2;
        resources.ApplyResources(this.tbrFileConversion, "tbrFileConversion");
        this.uiPermissionController1.SetIsManageTarget(this.tbrFileConversion, true);
        this.tbrFileConversion.Name = "tbrFileConversion";
        this.tbrFileConversion.Click += new System.EventHandler(this.mnuFileConversion_Click);
        // 
		// toolStripSeparator6
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator6, "");
		this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator6, false);
		this.toolStripSeparator6.Name = "toolStripSeparator6";
		resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
		// 
		// tbrFishEye
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.tbrFishEye, "");
		this.tbrFishEye.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tbrFishEye, "tbrFishEye");
		this.tbrFishEye.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_fisheye;
		this.uiPermissionController1.SetIsManageTarget(this.tbrFishEye, false);
		this.tbrFishEye.Name = "tbrFishEye";
		this.tbrFishEye.Click += new System.EventHandler(this.tbrFishEye_Click);
        // 
        // toolStripSeparator11
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator11, "");
        this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator11, false);
        this.toolStripSeparator11.Name = "toolStripSeparator11";
        resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
        // 
        // tbrHeatmap
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrHeatmap, "");
		this.tbrHeatmap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tbrHeatmap.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_heatmap;
		resources.ApplyResources(this.tbrHeatmap, "tbrHeatmap");
		this.uiPermissionController1.SetIsManageTarget(this.tbrHeatmap, false);
		this.tbrHeatmap.Name = "tbrHeatmap";
		this.tbrHeatmap.Click += new System.EventHandler(this.mnuHeatmap_Click);
        // 
        // toolStripSeparator9
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator9, "");
        this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator9, false);
		this.toolStripSeparator9.Name = "toolStripSeparator9";
		resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
		// 
		// tbrDecoderControl
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.tbrDecoderControl, "");
		this.tbrDecoderControl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tbrDecoderControl.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_dec;
		resources.ApplyResources(this.tbrDecoderControl, "tbrDecoderControl");
		this.uiPermissionController1.SetIsManageTarget(this.tbrDecoderControl, false);
		this.tbrDecoderControl.Name = "tbrDecoderControl";
		this.tbrDecoderControl.Click += new System.EventHandler(this.mnuDecoderControl_Click);
        // 
        // toolStripSeparator7
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator7, "");
        this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator7, false);
        this.toolStripSeparator7.Name = "toolStripSeparator7";
		resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
		// 
		// tbrReportEntry
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.tbrReportEntry, "");
		this.tbrReportEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tbrReportEntry, "tbrReportEntry");
		this.tbrReportEntry.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_reporting;
		this.uiPermissionController1.SetIsManageTarget(this.tbrReportEntry, false);
		this.tbrReportEntry.Name = "tbrReportEntry";
		this.tbrReportEntry.Click += new System.EventHandler(this.mnuReportEntry_Click);
        // 2018/01/03 add for HDC305 start  
        // 
        // separatorMainForm
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.separatorMainForm, "");
        this.uiPermissionController1.SetIsManageTarget(this.separatorMainForm, false);
        this.separatorMainForm.Name = "separatorMainForm";
        resources.ApplyResources(this.separatorMainForm, "separatorMainForm");

        // 
        // tbrMainform
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrMainform, "");
        this.tbrMainform.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tbrMainform.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.ToolHomeIcon;
        resources.ApplyResources(this.tbrMainform, "tbrMainform");
        this.uiPermissionController1.SetIsManageTarget(this.tbrMainform, false);
        this.tbrMainform.Name = "tbrMainform";
        this.tbrMainform.Click += new System.EventHandler(this.tbrMainform_Click);
        // 2018/01/03 add for HDC305 end  

        // ↓↓↓ prev 2017/04/18 for TL003
        // 
        // toolStripSeparator8
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator8, "");
        this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator8, false);
        this.toolStripSeparator8.Name = "toolStripSeparator8";
        resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
        // ↑↑↑ prev 2017/04/18 for TL003

        // 
        // tbrPlugin
        // 
        this.uiPermissionController1.SetCommandCategoryName(this.tbrPlugin, "");
        this.tbrPlugin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.tbrPlugin, "tbrPlugin");
		this.tbrPlugin.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_t_plugin;
		this.uiPermissionController1.SetIsManageTarget(this.tbrPlugin, false);
		this.tbrPlugin.Name = "tbrPlugin";
		this.tbrPlugin.Click += new System.EventHandler(this.mnuPlugin_Click);

    #region 画像表示領域　ダミーボタン イメージ領域外クリック時カーソル移動対応　追加
	#region NNG100:障害対応　画像サイズ変更で表示崩れ対応
	//変更箇所
		resources.ApplyResources(this.uiaImageAreaDummy, "uiaImageAreaDummy");
		this.uiPermissionController1.SetCommandCategoryName(this.uiaImageAreaDummy, "");
		this.uiPermissionController1.SetIsManageTarget(this.uiaImageAreaDummy, false);
		this.uiaImageAreaDummy.Name = "uiaImageAreaDummy";
           this.uiaImageAreaDummy.TabStop = false;
		#endregion
		#endregion

	#region オペレーション領域 Start
        // 
        // tlpOparation
        // 
        this.tlpOparation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
		resources.ApplyResources(this.tlpOparation, "tlpOparation");
		this.uiPermissionController1.SetCommandCategoryName(this.tlpOparation, "");
		// 2019/10/31 時刻強制補正 ADD START
		this.tlpOparation.Controls.Add(this.pnlOperation, 0, 1);
		// 2019/10/31 時刻強制補正 ADD END
		this.tlpOparation.Controls.Add(this.picpnlClossBar, 0, 0);
		this.uiPermissionController1.SetIsManageTarget(this.tlpOparation, false);
		this.tlpOparation.Name = "tlpOparation";
        // 
        // pnlOperation
        // 
        this.pnlOperation.BackColor = System.Drawing.Color.Black;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlOperation, "");
		this.pnlOperation.Controls.Add(this.pnlCamOperation2);
        this.pnlOperation.Controls.Add(this.pnlCamOperation);
		this.pnlOperation.Controls.Add(this.pnlMicSetup);
		this.pnlOperation.Controls.Add(this.pnlHddOperation);
		this.pnlOperation.Controls.Add(this.pnlSDOperation);
        this.pnlOperation.Controls.Add(this.pnlOperationTab);
		resources.ApplyResources(this.pnlOperation, "pnlOperation");
		this.uiPermissionController1.SetIsManageTarget(this.pnlOperation, false);
		this.pnlOperation.Name = "pnlOperation";
		#endregion

		#region カメラ操作２パネル
		//変更箇所
		// 
		// pnlCamOperation2
		// 
		this.pnlCamOperation2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
		resources.ApplyResources(this.pnlCamOperation2, "pnlCamOperation2");
		this.uiPermissionController1.SetCommandCategoryName(this.pnlCamOperation2, CATEGORY_TYPE_CONTROL);
		this.pnlCamOperation2.Controls.Add(this.pnlWiper);
		this.pnlCamOperation2.Controls.Add(this.pnlPrivacyMode);
		this.pnlCamOperation2.Controls.Add(this.pnlCameraReturn);
		this.pnlCamOperation2.Controls.Add(this.pnlCompensation);
		this.pnlCamOperation2.Controls.Add(this.pnlAutoBackFocus);
		this.pnlCamOperation2.Controls.Add(this.pnlSuperDynamic);
		this.uiPermissionController1.SetIsManageTarget(this.pnlCamOperation2, true);
		this.pnlCamOperation2.Name = "pnlCamOperation2";
		// 
		// pnlWiper
		// 
		this.pnlWiper.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
		this.uiPermissionController1.SetCommandCategoryName(this.pnlWiper, "");
		this.pnlWiper.Controls.Add(this.cboWiper);
		this.pnlWiper.Controls.Add(this.lblWiperStop);
		this.pnlWiper.Controls.Add(this.lblWiperStart);
		this.pnlWiper.Controls.Add(this.picWiperStop);
		this.pnlWiper.Controls.Add(this.picWiperStart);
		this.pnlWiper.Controls.Add(this.lblWiper);
		this.uiPermissionController1.SetIsManageTarget(this.pnlWiper, false);
		resources.ApplyResources(this.pnlWiper, "pnlWiper");
		this.pnlWiper.Name = "pnlWiper";
		// 
		// cboWiper
		// 
		this.cboWiper.BackColor = System.Drawing.SystemColors.Window;
		this.uiPermissionController1.SetCommandCategoryName(this.cboWiper, "");
		this.cboWiper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cboWiper, "cboWiper");
		this.cboWiper.ForeColor = System.Drawing.Color.Black;
		this.cboWiper.FormattingEnabled = true;
		this.uiPermissionController1.SetIsManageTarget(this.cboWiper, false);
		this.cboWiper.Items.AddRange(new object[] {
            resources.GetString("cboWiper.Items"),
            resources.GetString("cboWiper.Items1"),
            resources.GetString("cboWiper.Items2"),
            resources.GetString("cboWiper.Items3")});
		this.cboWiper.Name = "cboWiper";
		this.cboWiper.TabStop = false;
		// 
		// lblWiperStop
		// 
		this.lblWiperStop.BackColor = System.Drawing.Color.Transparent;
		this.uiPermissionController1.SetCommandCategoryName(this.lblWiperStop, "");
		resources.ApplyResources(this.lblWiperStop, "lblWiperStop");
		this.lblWiperStop.ForeColor = System.Drawing.Color.White;
		this.uiPermissionController1.SetIsManageTarget(this.lblWiperStop, false);
		this.lblWiperStop.Name = "lblWiperStop";
		this.lblWiperStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picWiperStop_MouseClick);
		// 
		// lblWiperStart
		// 
		this.lblWiperStart.BackColor = System.Drawing.Color.Transparent;
		this.uiPermissionController1.SetCommandCategoryName(this.lblWiperStart, "");
		resources.ApplyResources(this.lblWiperStart, "lblWiperStart");
		this.lblWiperStart.ForeColor = System.Drawing.Color.White;
		this.uiPermissionController1.SetIsManageTarget(this.lblWiperStart, false);
		this.lblWiperStart.Name = "lblWiperStart";
		this.lblWiperStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picWiperStart_MouseClick);
		// 
		// picWiperStop
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.picWiperStop, "");
		resources.ApplyResources(this.picWiperStop, "picWiperStop");
		this.picWiperStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
		this.uiPermissionController1.SetIsManageTarget(this.picWiperStop, false);
		this.picWiperStop.Name = "picWiperStop";
		this.picWiperStop.TabStop = false;
		// 
		// picWiperStart
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.picWiperStart, "");
		resources.ApplyResources(this.picWiperStart, "picWiperStart");
		this.picWiperStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
		this.uiPermissionController1.SetIsManageTarget(this.picWiperStart, false);
		this.picWiperStart.Name = "picWiperStart";
		this.picWiperStart.TabStop = false;
		// 
		// lblWiper
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.lblWiper, "");
		resources.ApplyResources(this.lblWiper, "lblWiper");
		this.lblWiper.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblWiper, false);
        this.lblWiper.Name = "lblWiper";
		// 
		// pnlPrivacyMode
		// 
		this.pnlPrivacyMode.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
		this.uiPermissionController1.SetCommandCategoryName(this.pnlPrivacyMode, "");
		this.pnlPrivacyMode.Controls.Add(this.lblPrivacyModeOff);
		this.pnlPrivacyMode.Controls.Add(this.lblPrivacyModeOn);
		this.pnlPrivacyMode.Controls.Add(this.picPrivacyModeOff);
		this.pnlPrivacyMode.Controls.Add(this.picPrivacyModeOn);
		this.pnlPrivacyMode.Controls.Add(this.lblPrivacyMode);
		this.uiPermissionController1.SetIsManageTarget(this.pnlPrivacyMode, false);
		resources.ApplyResources(this.pnlPrivacyMode, "pnlPrivacyMode");
		this.pnlPrivacyMode.Name = "pnlPrivacyMode";
		// 
		// lblPrivacyModeOff
		// 
		this.lblPrivacyModeOff.BackColor = System.Drawing.Color.Transparent;
		this.uiPermissionController1.SetCommandCategoryName(this.lblPrivacyModeOff, "");
		resources.ApplyResources(this.lblPrivacyModeOff, "lblPrivacyModeOff");
		this.lblPrivacyModeOff.ForeColor = System.Drawing.Color.White;
		this.uiPermissionController1.SetIsManageTarget(this.lblPrivacyModeOff, false);
		this.lblPrivacyModeOff.Name = "lblPrivacyModeOff";
		this.lblPrivacyModeOff.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblPrivacyModeOff_Click);
		// 
		// lblPrivacyModeOn
		// 
		this.lblPrivacyModeOn.BackColor = System.Drawing.Color.Transparent;
		this.uiPermissionController1.SetCommandCategoryName(this.lblPrivacyModeOn, "");
		resources.ApplyResources(this.lblPrivacyModeOn, "lblPrivacyModeOn");
		this.lblPrivacyModeOn.ForeColor = System.Drawing.Color.White;
		this.uiPermissionController1.SetIsManageTarget(this.lblPrivacyModeOn, false);
		this.lblPrivacyModeOn.Name = "lblPrivacyModeOn";
		this.lblPrivacyModeOn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblPrivacyModeOn_Click);
		// 
		// picPrivacyModeOff
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.picPrivacyModeOff, "");
		resources.ApplyResources(this.picPrivacyModeOff, "picPrivacyModeOff");
		this.picPrivacyModeOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
		this.uiPermissionController1.SetIsManageTarget(this.picPrivacyModeOff, false);
		this.picPrivacyModeOff.Name = "picPrivacyModeOff";
		this.picPrivacyModeOff.TabStop = false;
		// 
		// picPrivacyModeOn
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.picPrivacyModeOn, "");
		resources.ApplyResources(this.picPrivacyModeOn, "picPrivacyModeOn");
		this.picPrivacyModeOn.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
		this.uiPermissionController1.SetIsManageTarget(this.picPrivacyModeOn, false);
		this.picPrivacyModeOn.Name = "picPrivacyModeOn";
		this.picPrivacyModeOn.TabStop = false;
		// 
		// lblPrivacyMode
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.lblPrivacyMode, "");
		resources.ApplyResources(this.lblPrivacyMode, "lblPrivacyMode");
		this.lblPrivacyMode.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblPrivacyMode, false);
        this.lblPrivacyMode.Name = "lblPrivacyMode";
		// 
		// pnlCameraReturn
		// 
		this.pnlCameraReturn.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
		this.uiPermissionController1.SetCommandCategoryName(this.pnlCameraReturn, "");
		this.pnlCameraReturn.Controls.Add(this.picCameraReturn);
		this.pnlCameraReturn.Controls.Add(this.lblCameraReturn);
		this.uiPermissionController1.SetIsManageTarget(this.pnlCameraReturn, false);
		resources.ApplyResources(this.pnlCameraReturn, "pnlCameraReturn");
		this.pnlCameraReturn.Name = "pnlCameraReturn";
		// 
		// picCameraReturn
		// 
		this.picCameraReturn.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.cam_back;
		this.uiPermissionController1.SetCommandCategoryName(this.picCameraReturn, "");
		resources.ApplyResources(this.picCameraReturn, "picCameraReturn");
		this.uiPermissionController1.SetIsManageTarget(this.picCameraReturn, false);
		this.picCameraReturn.Name = "picCameraReturn";
		this.picCameraReturn.TabStop = false;
		this.picCameraReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCameraReturn_MouseDown);
		// 
		// lblCameraReturn
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.lblCameraReturn, "");
		resources.ApplyResources(this.lblCameraReturn, "lblCameraReturn");
		this.lblCameraReturn.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblCameraReturn, false);
        this.lblCameraReturn.Name = "lblCameraReturn";
		// 
		// pnlCompensation
		// 
		this.pnlCompensation.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
		this.uiPermissionController1.SetCommandCategoryName(this.pnlCompensation, "");
		this.pnlCompensation.Controls.Add(this.lblCompensationValue);
		this.pnlCompensation.Controls.Add(this.lblCompensationReset);
		this.pnlCompensation.Controls.Add(this.picCompensationReset);
		this.pnlCompensation.Controls.Add(this.lblCompensationAdd);
		this.pnlCompensation.Controls.Add(this.lblCompensationDeff);
		this.pnlCompensation.Controls.Add(this.picCompensationAdd);
		this.pnlCompensation.Controls.Add(this.picCompensationDeff);
		this.pnlCompensation.Controls.Add(this.sliderCompensationValue);
		this.pnlCompensation.Controls.Add(this.lblCompensationOFF);
		this.pnlCompensation.Controls.Add(this.lblCompensationOn);
		this.pnlCompensation.Controls.Add(this.picCompensationOFF);
		this.pnlCompensation.Controls.Add(this.picCompensationOn);
		this.pnlCompensation.Controls.Add(this.lblCompensation);
		this.uiPermissionController1.SetIsManageTarget(this.pnlCompensation, false);
		resources.ApplyResources(this.pnlCompensation, "pnlCompensation");
		this.pnlCompensation.Name = "pnlCompensation";
		// 
		// lblCompensationValue
		// 
		this.lblCompensationValue.BackColor = System.Drawing.Color.Transparent;
		this.uiPermissionController1.SetCommandCategoryName(this.lblCompensationValue, "");
		resources.ApplyResources(this.lblCompensationValue, "lblCompensationValue");
		this.lblCompensationValue.ForeColor = System.Drawing.Color.White;
		this.uiPermissionController1.SetIsManageTarget(this.lblCompensationValue, false);
		this.lblCompensationValue.Name = "lblCompensationValue";
		// 
		// lblCompensationReset
		// 
		this.lblCompensationReset.BackColor = System.Drawing.Color.Transparent;
		this.uiPermissionController1.SetCommandCategoryName(this.lblCompensationReset, "");
		resources.ApplyResources(this.lblCompensationReset, "lblCompensationReset");
		this.lblCompensationReset.ForeColor = System.Drawing.Color.White;
		this.uiPermissionController1.SetIsManageTarget(this.lblCompensationReset, false);
		this.lblCompensationReset.Name = "lblCompensationReset";
		this.lblCompensationReset.Click += new System.EventHandler(this.lblCompensationReset_Click);
		// 
		// picCompensationReset
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.picCompensationReset, "");
		resources.ApplyResources(this.picCompensationReset, "picCompensationReset");
		this.picCompensationReset.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
		this.uiPermissionController1.SetIsManageTarget(this.picCompensationReset, false);
		this.picCompensationReset.Name = "picCompensationReset";
		this.picCompensationReset.TabStop = false;
		// 
		// lblCompensationAdd
		// 
		this.lblCompensationAdd.BackColor = System.Drawing.Color.Transparent;
		this.uiPermissionController1.SetCommandCategoryName(this.lblCompensationAdd, "");
		resources.ApplyResources(this.lblCompensationAdd, "lblCompensationAdd");
		this.lblCompensationAdd.ForeColor = System.Drawing.Color.White;
		this.uiPermissionController1.SetIsManageTarget(this.lblCompensationAdd, false);
		this.lblCompensationAdd.Name = "lblCompensationAdd";
		this.lblCompensationAdd.Click += new System.EventHandler(this.lblCompensationAdd_Click);
		// 
		// lblCompensationDeff
		// 
		this.lblCompensationDeff.BackColor = System.Drawing.Color.Transparent;
		this.uiPermissionController1.SetCommandCategoryName(this.lblCompensationDeff, "");
		resources.ApplyResources(this.lblCompensationDeff, "lblCompensationDeff");
		this.lblCompensationDeff.ForeColor = System.Drawing.Color.White;
		this.uiPermissionController1.SetIsManageTarget(this.lblCompensationDeff, false);
		this.lblCompensationDeff.Name = "lblCompensationDeff";
		this.lblCompensationDeff.Click += new System.EventHandler(this.lblCompensationDeff_Click);
		// 
		// picCompensationAdd
		// 
		this.uiPermissionController1.SetCommandCategoryName(this.picCompensationAdd, "");
		resources.ApplyResources(this.picCompensationAdd, "picCompensationAdd");
		#endregion
	}
	#endregion
	#endregion
}
}
