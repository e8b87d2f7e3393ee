namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class MainForm_4K
    {
        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm_4K));
            this.uiPermissionController1.SetIsManageTarget(this.lblVoiceClear, false);
            this.lblVoiceClear.Name = "lblVoiceClear";
            this.pnlExtractionAudio2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlExtractionAudio2, "");
            this.pnlExtractionAudio2.Controls.Add(this.lblExtractionAudio2OFF);
            this.pnlExtractionAudio2.Controls.Add(this.lblExtractionAudio2ON);
            this.pnlExtractionAudio2.Controls.Add(this.picExtractionAudio2OFF);
            this.pnlExtractionAudio2.Controls.Add(this.picExtractionAudio2ON);
            this.pnlExtractionAudio2.Controls.Add(this.lblExtractionAudio2);
            this.uiPermissionController1.SetIsManageTarget(this.pnlExtractionAudio2, false);
            resources.ApplyResources(this.pnlExtractionAudio2, "pnlExtractionAudio2");
            this.pnlExtractionAudio2.Name = "pnlExtractionAudio2";
            // 
            // lblExtractionAudio2OFF
            // 
            this.lblExtractionAudio2OFF.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblExtractionAudio2OFF, "");
            resources.ApplyResources(this.lblExtractionAudio2OFF, "lblExtractionAudio2OFF");
            this.lblExtractionAudio2OFF.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblExtractionAudio2OFF, false);
            this.lblExtractionAudio2OFF.Name = "lblExtractionAudio2OFF";
            this.lblExtractionAudio2OFF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblExtractionAudio2OFF_MouseDown);
            // 
            // lblExtractionAudio2ON
            // 
            this.lblExtractionAudio2ON.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblExtractionAudio2ON, "");
            resources.ApplyResources(this.lblExtractionAudio2ON, "lblExtractionAudio2ON");
            this.lblExtractionAudio2ON.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblExtractionAudio2ON, false);
            this.lblExtractionAudio2ON.Name = "lblExtractionAudio2ON";
            this.lblExtractionAudio2ON.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblExtractionAudio2ON_MouseDown);
            // 
            // picExtractionAudio2OFF
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picExtractionAudio2OFF, "");
            resources.ApplyResources(this.picExtractionAudio2OFF, "picExtractionAudio2OFF");
            this.picExtractionAudio2OFF.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picExtractionAudio2OFF, false);
            this.picExtractionAudio2OFF.Name = "picExtractionAudio2OFF";
            this.picExtractionAudio2OFF.TabStop = false;
            // 
            // picExtractionAudio2ON
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picExtractionAudio2ON, "");
            resources.ApplyResources(this.picExtractionAudio2ON, "picExtractionAudio2ON");
            this.picExtractionAudio2ON.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picExtractionAudio2ON, false);
            this.picExtractionAudio2ON.Name = "picExtractionAudio2ON";
            this.picExtractionAudio2ON.TabStop = false;
            // 
            // lblExtractionAudio2
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblExtractionAudio2, "");
            resources.ApplyResources(this.lblExtractionAudio2, "lblExtractionAudio2");
            this.lblExtractionAudio2.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblExtractionAudio2, false);
            this.lblExtractionAudio2.Name = "lblExtractionAudio2";
            // 
            // pnlHddOperation
            // 
            this.pnlHddOperation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.pnlHddOperation, "pnlHddOperation");
            this.uiPermissionController1.SetCommandCategoryName(this.pnlHddOperation, MainForm_4K.CATEGORY_TYPE_PLAY);
            this.pnlHddOperation.Controls.Add(this.EHTLControl);
            this.pnlHddOperation.Controls.Add(this.pnlMicSetupHDD);
            this.pnlHddOperation.Controls.Add(this.pnlManualAlarm);
            this.pnlHddOperation.Controls.Add(this.pnlSpeedAdjust);
            this.pnlHddOperation.Controls.Add(this.pnlRecording);
            this.pnlHddOperation.Controls.Add(this.pnlCameraOperationDetails);
            this.pnlHddOperation.Controls.Add(this.pnlInputText);
            this.pnlHddOperation.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.pnlHddOperation, true);
            this.pnlHddOperation.Name = "pnlHddOperation";
            // 
            // EHTLControl
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.EHTLControl, "");
            resources.ApplyResources(this.EHTLControl, "EHTLControl");
            this.uiPermissionController1.SetIsManageTarget(this.EHTLControl, false);
            this.EHTLControl.Name = "EHTLControl";
            this.EHTLControl.Child = this.TLControl;
            // 
            // pnlMicSetupHDD
            // 
            this.pnlMicSetupHDD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlMicSetupHDD, "");
            this.pnlMicSetupHDD.Controls.Add(this.picMicSetupHDD);
            this.pnlMicSetupHDD.Controls.Add(this.lblMicSetupHDD);
            this.uiPermissionController1.SetIsManageTarget(this.pnlMicSetupHDD, false);
            resources.ApplyResources(this.pnlMicSetupHDD, "pnlMicSetupHDD");
            this.pnlMicSetupHDD.Name = "pnlMicSetupHDD";
            // 
            // picMicSetupHDD
            // 
            this.picMicSetupHDD.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.cam_set_4K;
            this.uiPermissionController1.SetCommandCategoryName(this.picMicSetupHDD, "");
            resources.ApplyResources(this.picMicSetupHDD, "picMicSetupHDD");
            this.uiPermissionController1.SetIsManageTarget(this.picMicSetupHDD, false);
            this.picMicSetupHDD.Name = "picMicSetupHDD";
            this.picMicSetupHDD.TabStop = false;
            this.picMicSetupHDD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMicSetupHDD_MouseDown);
            // 
            // lblMicSetupHDD
            // 
            this.lblMicSetupHDD.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblMicSetupHDD, "");
            resources.ApplyResources(this.lblMicSetupHDD, "lblMicSetupHDD");
            this.lblMicSetupHDD.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblMicSetupHDD, false);
            this.lblMicSetupHDD.Name = "lblMicSetupHDD";
            // 
            // pnlManualAlarm
            // 
            this.pnlManualAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlManualAlarm, "");
            this.pnlManualAlarm.Controls.Add(this.lblManualAlarm);
            this.pnlManualAlarm.Controls.Add(this.picManualAlarm);
            this.uiPermissionController1.SetIsManageTarget(this.pnlManualAlarm, false);
            resources.ApplyResources(this.pnlManualAlarm, "pnlManualAlarm");
            this.pnlManualAlarm.Name = "pnlManualAlarm";
            // 
            // lblManualAlarm
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblManualAlarm, "");
            resources.ApplyResources(this.lblManualAlarm, "lblManualAlarm");
            this.lblManualAlarm.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblManualAlarm, false);
            this.lblManualAlarm.Name = "lblManualAlarm";
            // 
            // picManualAlarm
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picManualAlarm, "");
            resources.ApplyResources(this.picManualAlarm, "picManualAlarm");
            this.picManualAlarm.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picManualAlarm, false);
            this.picManualAlarm.Name = "picManualAlarm";
            this.picManualAlarm.TabStop = false;
            this.picManualAlarm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picManualAlarm_MouseClick);
            // 
            // pnlSpeedAdjust
            // 
            this.pnlSpeedAdjust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSpeedAdjust, "");
            this.pnlSpeedAdjust.Controls.Add(this.picSpeedup);
            this.pnlSpeedAdjust.Controls.Add(this.picSpeedDown);
            this.pnlSpeedAdjust.Controls.Add(this.lblSpeedAdjust);
            this.uiPermissionController1.SetIsManageTarget(this.pnlSpeedAdjust, false);
            resources.ApplyResources(this.pnlSpeedAdjust, "pnlSpeedAdjust");
            this.pnlSpeedAdjust.Name = "pnlSpeedAdjust";
            // 
            // picSpeedup
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSpeedup, "");
            resources.ApplyResources(this.picSpeedup, "picSpeedup");
            this.picSpeedup.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_SpeedUp_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSpeedup, false);
            this.picSpeedup.Name = "picSpeedup";
            this.picSpeedup.TabStop = false;
            this.picSpeedup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSpeedup_MouseClick);
            // 
            // picSpeedDown
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSpeedDown, "");
            resources.ApplyResources(this.picSpeedDown, "picSpeedDown");
            this.picSpeedDown.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_SpeedDown_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSpeedDown, false);
            this.picSpeedDown.Name = "picSpeedDown";
            this.picSpeedDown.TabStop = false;
            this.picSpeedDown.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSpeedDown_MouseClick);
            // 
            // lblSpeedAdjust
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSpeedAdjust, "");
            resources.ApplyResources(this.lblSpeedAdjust, "lblSpeedAdjust");
            this.lblSpeedAdjust.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSpeedAdjust, false);
            this.lblSpeedAdjust.Name = "lblSpeedAdjust";
            // 
            // pnlRecording
            // 
            this.pnlRecording.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlRecording, "");
            this.pnlRecording.Controls.Add(this.pnl);
            this.pnlRecording.Controls.Add(this.lblRecording);
            this.pnlRecording.Controls.Add(this.picRecording);
            this.uiPermissionController1.SetIsManageTarget(this.pnlRecording, false);
            resources.ApplyResources(this.pnlRecording, "pnlRecording");
            this.pnlRecording.Name = "pnlRecording";
            // 
            // pnl
            // 
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnl, "");
            this.pnl.Controls.Add(this.picRecordingStop);
            this.pnl.Controls.Add(this.picRecordingStart);
            this.uiPermissionController1.SetIsManageTarget(this.pnl, false);
            this.pnl.Name = "pnl";
            // 
            // picRecordingStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picRecordingStop, MainForm_4K.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picRecordingStop, "picRecordingStop");
            this.picRecordingStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_rec_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picRecordingStop, true);
            this.picRecordingStop.Name = "picRecordingStop";
            this.picRecordingStop.TabStop = false;
            this.picRecordingStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picRecordingStop_MouseClick);
            // 
            // picRecordingStart
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picRecordingStart, MainForm_4K.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picRecordingStart, "picRecordingStart");
            this.picRecordingStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_rec2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picRecordingStart, true);
            this.picRecordingStart.Name = "picRecordingStart";
            this.picRecordingStart.TabStop = false;
            this.picRecordingStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picRecordingStart_MouseClick);
            // 
            // lblRecording
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblRecording, MainForm_4K.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.lblRecording, "lblRecording");
            this.lblRecording.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblRecording, true);
            this.lblRecording.Name = "lblRecording";
            // 
            // picRecording
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picRecording, MainForm_4K.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picRecording, "picRecording");
            this.picRecording.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_scroll_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picRecording, true);
            this.picRecording.Name = "picRecording";
            this.picRecording.TabStop = false;
            this.picRecording.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRecording_MouseDown);
            this.picRecording.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picRecording_MouseUp);
            // 
            // pnlCameraOperationDetails
            // 
            this.pnlCameraOperationDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlCameraOperationDetails, "");
            this.pnlCameraOperationDetails.Controls.Add(this.cboJumpInterval);
            this.pnlCameraOperationDetails.Controls.Add(this.picHighSpeedPlay);
            this.pnlCameraOperationDetails.Controls.Add(this.picJump);
            this.pnlCameraOperationDetails.Controls.Add(this.picSkip);
            this.pnlCameraOperationDetails.Controls.Add(this.picReverseSkip);
            this.pnlCameraOperationDetails.Controls.Add(this.picReverseJump);
            this.pnlCameraOperationDetails.Controls.Add(this.picReverseSceneSending);
            this.pnlCameraOperationDetails.Controls.Add(this.picTemporaryStop);
            this.pnlCameraOperationDetails.Controls.Add(this.picStop);
            this.pnlCameraOperationDetails.Controls.Add(this.picSceneSending);
            this.pnlCameraOperationDetails.Controls.Add(this.picReversePlay);
            this.pnlCameraOperationDetails.Controls.Add(this.picPlay);
            this.pnlCameraOperationDetails.Controls.Add(this.lblJumpInterval);
            this.pnlCameraOperationDetails.Controls.Add(this.lblTemporaryStop);
            this.pnlCameraOperationDetails.Controls.Add(this.lblStop);
            this.pnlCameraOperationDetails.Controls.Add(this.lblSceneSending);
            this.pnlCameraOperationDetails.Controls.Add(this.lblJump);
            this.pnlCameraOperationDetails.Controls.Add(this.lblReversePlay);
            this.pnlCameraOperationDetails.Controls.Add(this.lblPlay);
            this.pnlCameraOperationDetails.Controls.Add(this.lblSkip);
            this.pnlCameraOperationDetails.Controls.Add(this.lblHighSpeedPlay);
            this.pnlCameraOperationDetails.Controls.Add(this.lblReverseJump);
            this.pnlCameraOperationDetails.Controls.Add(this.lblReverseSceneSending);
            this.pnlCameraOperationDetails.Controls.Add(this.lblReverseSkip);
            this.pnlCameraOperationDetails.Controls.Add(this.lblReversehighSpeedPlay);
            this.pnlCameraOperationDetails.Controls.Add(this.picReverseHighSpeedPlay);
            this.uiPermissionController1.SetIsManageTarget(this.pnlCameraOperationDetails, false);
            resources.ApplyResources(this.pnlCameraOperationDetails, "pnlCameraOperationDetails");
            this.pnlCameraOperationDetails.Name = "pnlCameraOperationDetails";
            // 
            // cboJumpInterval
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cboJumpInterval, "");
            this.cboJumpInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboJumpInterval, "cboJumpInterval");
            this.cboJumpInterval.ForeColor = System.Drawing.Color.Black;
            this.cboJumpInterval.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboJumpInterval, false);
            this.cboJumpInterval.Items.AddRange(new object[] {
            resources.GetString("cboJumpInterval.Items"),
            resources.GetString("cboJumpInterval.Items1"),
            resources.GetString("cboJumpInterval.Items2"),
            resources.GetString("cboJumpInterval.Items3"),
            resources.GetString("cboJumpInterval.Items4"),
            resources.GetString("cboJumpInterval.Items5")});
            this.cboJumpInterval.Name = "cboJumpInterval";
            this.cboJumpInterval.TabStop = false;
            // 
            // picHighSpeedPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picHighSpeedPlay, "");
            resources.ApplyResources(this.picHighSpeedPlay, "picHighSpeedPlay");
            this.picHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picHighSpeedPlay, false);
            this.picHighSpeedPlay.Name = "picHighSpeedPlay";
            this.picHighSpeedPlay.TabStop = false;
            this.picHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picHighSpeedPlay_MouseClick);
            // 
            // picJump
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picJump, "");
            resources.ApplyResources(this.picJump, "picJump");
            this.picJump.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picJump, false);
            this.picJump.Name = "picJump";
            this.picJump.TabStop = false;
            this.picJump.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picJump_MouseClick);
            // 
            // picSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSkip, "");
            resources.ApplyResources(this.picSkip, "picSkip");
            this.picSkip.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSkip, false);
            this.picSkip.Name = "picSkip";
            this.picSkip.TabStop = false;
            this.picSkip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSkip_MouseClick);
            // 
            // picReverseSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseSkip, "");
            resources.ApplyResources(this.picReverseSkip, "picReverseSkip");
            this.picReverseSkip.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseSkip, false);
            this.picReverseSkip.Name = "picReverseSkip";
            this.picReverseSkip.TabStop = false;
            this.picReverseSkip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseSkip_MouseClick);
            // 
            // picReverseJump
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseJump, "");
            resources.ApplyResources(this.picReverseJump, "picReverseJump");
            this.picReverseJump.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseJump, false);
            this.picReverseJump.Name = "picReverseJump";
            this.picReverseJump.TabStop = false;
            this.picReverseJump.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseJump_MouseClick);
            // 
            // picReverseSceneSending
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseSceneSending, "");
            resources.ApplyResources(this.picReverseSceneSending, "picReverseSceneSending");
            this.picReverseSceneSending.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_sp2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseSceneSending, false);
            this.picReverseSceneSending.Name = "picReverseSceneSending";
            this.picReverseSceneSending.TabStop = false;
            this.picReverseSceneSending.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseSceneSending_MouseClick);
            // 
            // picTemporaryStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picTemporaryStop, "");
            resources.ApplyResources(this.picTemporaryStop, "picTemporaryStop");
            this.picTemporaryStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_pause_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picTemporaryStop, false);
            this.picTemporaryStop.Name = "picTemporaryStop";
            this.picTemporaryStop.TabStop = false;
            this.picTemporaryStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picTemporaryStop_MouseClick);
            // 
            // picStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picStop, "");
            resources.ApplyResources(this.picStop, "picStop");
            this.picStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_stop_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picStop, false);
            this.picStop.Name = "picStop";
            this.picStop.TabStop = false;
            this.picStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStop_MouseClick);
            // 
            // picSceneSending
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSceneSending, "");
            resources.ApplyResources(this.picSceneSending, "picSceneSending");
            this.picSceneSending.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_sp_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSceneSending, false);
            this.picSceneSending.Name = "picSceneSending";
            this.picSceneSending.TabStop = false;
            this.picSceneSending.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSceneSending_MouseClick);
            // 
            // picReversePlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReversePlay, "");
            resources.ApplyResources(this.picReversePlay, "picReversePlay");
            this.picReversePlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReversePlay, false);
            this.picReversePlay.Name = "picReversePlay";
            this.picReversePlay.TabStop = false;
            this.picReversePlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReversePlay_MouseClick);
            // 
            // picPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picPlay, "");
            resources.ApplyResources(this.picPlay, "picPlay");
            this.picPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picPlay, false);
            this.picPlay.Name = "picPlay";
            this.picPlay.TabStop = false;
            this.picPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlay_MouseClick);
            // 
            // lblJumpInterval
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblJumpInterval, "");
            resources.ApplyResources(this.lblJumpInterval, "lblJumpInterval");
            this.lblJumpInterval.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblJumpInterval, false);
            this.lblJumpInterval.Name = "lblJumpInterval";
            // 
            // lblTemporaryStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblTemporaryStop, "");
            resources.ApplyResources(this.lblTemporaryStop, "lblTemporaryStop");
            this.lblTemporaryStop.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblTemporaryStop, false);
            this.lblTemporaryStop.Name = "lblTemporaryStop";
            // 
            // lblStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblStop, "");
            resources.ApplyResources(this.lblStop, "lblStop");
            this.lblStop.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblStop, false);
            this.lblStop.Name = "lblStop";
            // 
            // lblSceneSending
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSceneSending, "");
            resources.ApplyResources(this.lblSceneSending, "lblSceneSending");
            this.lblSceneSending.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSceneSending, false);
            this.lblSceneSending.Name = "lblSceneSending";
            // 
            // lblJump
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblJump, "");
            resources.ApplyResources(this.lblJump, "lblJump");
            this.lblJump.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblJump, false);
            this.lblJump.Name = "lblJump";
            // 
            // lblReversePlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblReversePlay, "");
            resources.ApplyResources(this.lblReversePlay, "lblReversePlay");
            this.lblReversePlay.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReversePlay, false);
            this.lblReversePlay.Name = "lblReversePlay";
            // 
            // lblPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblPlay, "");
            resources.ApplyResources(this.lblPlay, "lblPlay");
            this.lblPlay.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblPlay, false);
            this.lblPlay.Name = "lblPlay";
            // 
            // lblSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSkip, "");
            resources.ApplyResources(this.lblSkip, "lblSkip");
            this.lblSkip.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSkip, false);
            this.lblSkip.Name = "lblSkip";
            // 
            // lblHighSpeedPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblHighSpeedPlay, "");
            resources.ApplyResources(this.lblHighSpeedPlay, "lblHighSpeedPlay");
            this.lblHighSpeedPlay.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblHighSpeedPlay, false);
            this.lblHighSpeedPlay.Name = "lblHighSpeedPlay";
            // 
            // lblReverseJump
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblReverseJump, "");
            resources.ApplyResources(this.lblReverseJump, "lblReverseJump");
            this.lblReverseJump.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReverseJump, false);
            this.lblReverseJump.Name = "lblReverseJump";
            // 
            // lblReverseSceneSending
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblReverseSceneSending, "");
            resources.ApplyResources(this.lblReverseSceneSending, "lblReverseSceneSending");
            this.lblReverseSceneSending.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReverseSceneSending, false);
            this.lblReverseSceneSending.Name = "lblReverseSceneSending";
            // 
            // lblReverseSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblReverseSkip, "");
            resources.ApplyResources(this.lblReverseSkip, "lblReverseSkip");
            this.lblReverseSkip.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReverseSkip, false);
            this.lblReverseSkip.Name = "lblReverseSkip";
            // 
            // lblReversehighSpeedPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblReversehighSpeedPlay, "");
            resources.ApplyResources(this.lblReversehighSpeedPlay, "lblReversehighSpeedPlay");
            this.lblReversehighSpeedPlay.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReversehighSpeedPlay, false);
            this.lblReversehighSpeedPlay.Name = "lblReversehighSpeedPlay";
            // 
            // picReverseHighSpeedPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseHighSpeedPlay, "");
            resources.ApplyResources(this.picReverseHighSpeedPlay, "picReverseHighSpeedPlay");
            this.picReverseHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseHighSpeedPlay, false);
            this.picReverseHighSpeedPlay.Name = "picReverseHighSpeedPlay";
            this.picReverseHighSpeedPlay.TabStop = false;
            this.picReverseHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseHighSpeedPlay_MouseClick);
            // 
            // pnlInputText
            // 
            this.pnlInputText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlInputText, "");
            this.pnlInputText.Controls.Add(this.lblInputText);
            this.pnlInputText.Controls.Add(this.picInputText);
            this.uiPermissionController1.SetIsManageTarget(this.pnlInputText, false);
            resources.ApplyResources(this.pnlInputText, "pnlInputText");
            this.pnlInputText.Name = "pnlInputText";
            // 
            // lblInputText
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblInputText, "");
            resources.ApplyResources(this.lblInputText, "lblInputText");
            this.lblInputText.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblInputText, false);
            this.lblInputText.Name = "lblInputText";
            // 
            // picInputText
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picInputText, "");
            resources.ApplyResources(this.picInputText, "picInputText");
            this.picInputText.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picInputText, false);
            this.picInputText.Name = "picInputText";
            this.picInputText.TabStop = false;
            this.picInputText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picInputText_MouseClick);
            // 
            // pnlSDOperation
            // 
            this.pnlSDOperation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.pnlSDOperation, "pnlSDOperation");
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSDOperation, MainForm_4K.CATEGORY_TYPE_SD);
            this.pnlSDOperation.Controls.Add(this.pnlSDRecording);
            this.pnlSDOperation.Controls.Add(this.pnlSDCameraOperationDetails);
            this.pnlSDOperation.Controls.Add(this.pnlLogDisp);
            this.uiPermissionController1.SetIsManageTarget(this.pnlSDOperation, true);
            this.pnlSDOperation.Name = "pnlSDOperation";
            // 
            // pnlSDRecording
            // 
            this.pnlSDRecording.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSDRecording, "");
            this.pnlSDRecording.Controls.Add(this.pnlSD);
            this.pnlSDRecording.Controls.Add(this.lblSDRecording);
            this.pnlSDRecording.Controls.Add(this.picSD);
            this.uiPermissionController1.SetIsManageTarget(this.pnlSDRecording, false);
            resources.ApplyResources(this.pnlSDRecording, "pnlSDRecording");
            this.pnlSDRecording.Name = "pnlSDRecording";
            // 
            // pnlSD
            // 
            resources.ApplyResources(this.pnlSD, "pnlSD");
            this.pnlSD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSD, "");
            this.pnlSD.Controls.Add(this.picSDRecordingStop);
            this.pnlSD.Controls.Add(this.picSDRecordingStart);
            this.uiPermissionController1.SetIsManageTarget(this.pnlSD, false);
            this.pnlSD.Name = "pnlSD";
            // 
            // picSDRecordingStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDRecordingStop, MainForm_4K.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picSDRecordingStop, "picSDRecordingStop");
            this.picSDRecordingStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_rec_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSDRecordingStop, true);
            this.picSDRecordingStop.Name = "picSDRecordingStop";
            this.picSDRecordingStop.TabStop = false;
            this.picSDRecordingStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSDRecordingStop_MouseClick);
            // 
            // picSDRecordingStart
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDRecordingStart, MainForm_4K.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picSDRecordingStart, "picSDRecordingStart");
            this.picSDRecordingStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_rec2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSDRecordingStart, true);
            this.picSDRecordingStart.Name = "picSDRecordingStart";
            this.picSDRecordingStart.TabStop = false;
            this.picSDRecordingStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSDRecordingStart_MouseClick);
            // 
            // lblSDRecording
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSDRecording, MainForm_4K.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.lblSDRecording, "lblSDRecording");
            this.lblSDRecording.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSDRecording, true);
            this.lblSDRecording.Name = "lblSDRecording";
            // 
            // picSD
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSD, MainForm_4K.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picSD, "picSD");
            this.picSD.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_scroll_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSD, true);
            this.picSD.Name = "picSD";
            this.picSD.TabStop = false;
            this.picSD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSDRecording_MouseDown);
            this.picSD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSDRecording_MouseUp);
            // 
            // pnlSDCameraOperationDetails
            // 
            this.pnlSDCameraOperationDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSDCameraOperationDetails, "");
            this.pnlSDCameraOperationDetails.Controls.Add(this.cboSDJumpInterval);
            this.pnlSDCameraOperationDetails.Controls.Add(this.picSDHighSpeedPlay);
            this.pnlSDCameraOperationDetails.Controls.Add(this.picSDJump);
            this.pnlSDCameraOperationDetails.Controls.Add(this.picSDSkip);
            this.pnlSDCameraOperationDetails.Controls.Add(this.picSDReverseSkip);
            this.pnlSDCameraOperationDetails.Controls.Add(this.picSDReverseJump);
            this.pnlSDCameraOperationDetails.Controls.Add(this.picSDTemporaryStop);
            this.pnlSDCameraOperationDetails.Controls.Add(this.picSDStop);
            this.pnlSDCameraOperationDetails.Controls.Add(this.picSDPlay);
            this.pnlSDCameraOperationDetails.Controls.Add(this.lblSDJumpInterval);
            this.pnlSDCameraOperationDetails.Controls.Add(this.lblSDTemporaryStop);
            this.pnlSDCameraOperationDetails.Controls.Add(this.lblSDStop);
            this.pnlSDCameraOperationDetails.Controls.Add(this.lblSDJump);
            this.pnlSDCameraOperationDetails.Controls.Add(this.lblSDPlay);
            this.pnlSDCameraOperationDetails.Controls.Add(this.lblSDSkip);
            this.pnlSDCameraOperationDetails.Controls.Add(this.lblSDHighSpeedPlay);
            this.pnlSDCameraOperationDetails.Controls.Add(this.lblSDReverseJump);
            this.pnlSDCameraOperationDetails.Controls.Add(this.lblPrevSkip);
            this.uiPermissionController1.SetIsManageTarget(this.pnlSDCameraOperationDetails, false);
            resources.ApplyResources(this.pnlSDCameraOperationDetails, "pnlSDCameraOperationDetails");
            this.pnlSDCameraOperationDetails.Name = "pnlSDCameraOperationDetails";
            // 
            // cboSDJumpInterval
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cboSDJumpInterval, "");
            this.cboSDJumpInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboSDJumpInterval, "cboSDJumpInterval");
            this.cboSDJumpInterval.ForeColor = System.Drawing.Color.Black;
            this.cboSDJumpInterval.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboSDJumpInterval, false);
            this.cboSDJumpInterval.Items.AddRange(new object[] {
            resources.GetString("cboSDJumpInterval.Items"),
            resources.GetString("cboSDJumpInterval.Items1"),
            resources.GetString("cboSDJumpInterval.Items2"),
            resources.GetString("cboSDJumpInterval.Items3"),
            resources.GetString("cboSDJumpInterval.Items4"),
            resources.GetString("cboSDJumpInterval.Items5")});
            this.cboSDJumpInterval.Name = "cboSDJumpInterval";
            this.cboSDJumpInterval.TabStop = false;
            // 
            // picSDHighSpeedPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDHighSpeedPlay, "");
            resources.ApplyResources(this.picSDHighSpeedPlay, "picSDHighSpeedPlay");
            this.picSDHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSDHighSpeedPlay, false);
            this.picSDHighSpeedPlay.Name = "picSDHighSpeedPlay";
            this.picSDHighSpeedPlay.TabStop = false;
            this.picSDHighSpeedPlay.Tag = "3";
            this.picSDHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlayControlForEdge_MouseClick);
            // 
            // picSDJump
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDJump, "");
            resources.ApplyResources(this.picSDJump, "picSDJump");
            this.picSDJump.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSDJump, false);
            this.picSDJump.Name = "picSDJump";
            this.picSDJump.TabStop = false;
            this.picSDJump.Tag = "6";
            this.picSDJump.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlayControlForEdge_MouseClick);
            // 
            // picSDSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDSkip, "");
            resources.ApplyResources(this.picSDSkip, "picSDSkip");
            this.picSDSkip.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSDSkip, false);
            this.picSDSkip.Name = "picSDSkip";
            this.picSDSkip.TabStop = false;
            this.picSDSkip.Tag = "4";
            this.picSDSkip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlayControlForEdge_MouseClick);
            // 
            // picSDReverseSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDReverseSkip, "");
            resources.ApplyResources(this.picSDReverseSkip, "picSDReverseSkip");
            this.picSDReverseSkip.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSDReverseSkip, false);
            this.picSDReverseSkip.Name = "picSDReverseSkip";
            this.picSDReverseSkip.TabStop = false;
            this.picSDReverseSkip.Tag = "5";
            this.picSDReverseSkip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlayControlForEdge_MouseClick);
            // 
            // picSDReverseJump
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDReverseJump, "");
            resources.ApplyResources(this.picSDReverseJump, "picSDReverseJump");
            this.picSDReverseJump.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSDReverseJump, false);
            this.picSDReverseJump.Name = "picSDReverseJump";
            this.picSDReverseJump.TabStop = false;
            this.picSDReverseJump.Tag = "7";
            this.picSDReverseJump.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlayControlForEdge_MouseClick);
            // 
            // picSDTemporaryStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDTemporaryStop, "");
            resources.ApplyResources(this.picSDTemporaryStop, "picSDTemporaryStop");
            this.picSDTemporaryStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_pause_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSDTemporaryStop, false);
            this.picSDTemporaryStop.Name = "picSDTemporaryStop";
            this.picSDTemporaryStop.TabStop = false;
            this.picSDTemporaryStop.Tag = "2";
            this.picSDTemporaryStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlayControlForEdge_MouseClick);
            // 
            // picSDStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDStop, "");
            resources.ApplyResources(this.picSDStop, "picSDStop");
            this.picSDStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_stop_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSDStop, false);
            this.picSDStop.Name = "picSDStop";
            this.picSDStop.TabStop = false;
            this.picSDStop.Tag = "0";
            this.picSDStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlayControlForEdge_MouseClick);
            // 
            // picSDPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDPlay, "");
            resources.ApplyResources(this.picSDPlay, "picSDPlay");
            this.picSDPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSDPlay, false);
            this.picSDPlay.Name = "picSDPlay";
            this.picSDPlay.TabStop = false;
            this.picSDPlay.Tag = "1";
            this.picSDPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlayControlForEdge_MouseClick);
            // 
            // lblSDJumpInterval
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSDJumpInterval, "");
            resources.ApplyResources(this.lblSDJumpInterval, "lblSDJumpInterval");
            this.lblSDJumpInterval.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSDJumpInterval, false);
            this.lblSDJumpInterval.Name = "lblSDJumpInterval";
            // 
            // lblSDTemporaryStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSDTemporaryStop, "");
            resources.ApplyResources(this.lblSDTemporaryStop, "lblSDTemporaryStop");
            this.lblSDTemporaryStop.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSDTemporaryStop, false);
            this.lblSDTemporaryStop.Name = "lblSDTemporaryStop";
            // 
            // lblSDStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSDStop, "");
            resources.ApplyResources(this.lblSDStop, "lblSDStop");
            this.lblSDStop.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSDStop, false);
            this.lblSDStop.Name = "lblSDStop";
            // 
            // lblSDJump
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSDJump, "");
            resources.ApplyResources(this.lblSDJump, "lblSDJump");
            this.lblSDJump.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSDJump, false);
            this.lblSDJump.Name = "lblSDJump";
            // 
            // lblSDPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSDPlay, "");
            resources.ApplyResources(this.lblSDPlay, "lblSDPlay");
            this.lblSDPlay.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSDPlay, false);
            this.lblSDPlay.Name = "lblSDPlay";
            // 
            // lblSDSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSDSkip, "");
            resources.ApplyResources(this.lblSDSkip, "lblSDSkip");
            this.lblSDSkip.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSDSkip, false);
            this.lblSDSkip.Name = "lblSDSkip";
            // 
            // lblSDHighSpeedPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSDHighSpeedPlay, "");
            resources.ApplyResources(this.lblSDHighSpeedPlay, "lblSDHighSpeedPlay");
            this.lblSDHighSpeedPlay.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSDHighSpeedPlay, false);
            this.lblSDHighSpeedPlay.Name = "lblSDHighSpeedPlay";
            // 
            // lblSDReverseJump
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSDReverseJump, "");
            resources.ApplyResources(this.lblSDReverseJump, "lblSDReverseJump");
            this.lblSDReverseJump.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSDReverseJump, false);
            this.lblSDReverseJump.Name = "lblSDReverseJump";
            // 
            // lblPrevSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblPrevSkip, "");
            resources.ApplyResources(this.lblPrevSkip, "lblPrevSkip");
            this.lblPrevSkip.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblPrevSkip, false);
            this.lblPrevSkip.Name = "lblPrevSkip";
            // 
            // pnlLogDisp
            // 
            this.pnlLogDisp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlLogDisp, "");
            this.pnlLogDisp.Controls.Add(this.lblList);
            this.pnlLogDisp.Controls.Add(this.lblLogDisp);
            this.pnlLogDisp.Controls.Add(this.picList);
            this.uiPermissionController1.SetIsManageTarget(this.pnlLogDisp, false);
            resources.ApplyResources(this.pnlLogDisp, "pnlLogDisp");
            this.pnlLogDisp.Name = "pnlLogDisp";
            // 
            // lblList
            // 
            this.lblList.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblList, "");
            resources.ApplyResources(this.lblList, "lblList");
            this.lblList.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblList, false);
            this.lblList.Name = "lblList";
            this.lblList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picList_MouseClick);
            // 
            // lblLogDisp
            // 
            this.lblLogDisp.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblLogDisp, "");
            resources.ApplyResources(this.lblLogDisp, "lblLogDisp");
            this.lblLogDisp.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblLogDisp, false);
            this.lblLogDisp.Name = "lblLogDisp";
            // 
            // picList
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picList, "");
            resources.ApplyResources(this.picList, "picList");
            this.picList.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picList, false);
            this.picList.Name = "picList";
            this.picList.TabStop = false;
            // 
            // pnlCamOperation2
            // 
            this.pnlCamOperation2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.pnlCamOperation2, "pnlCamOperation2");
            this.uiPermissionController1.SetCommandCategoryName(this.pnlCamOperation2, MainForm_4K.CATEGORY_TYPE_CONTROL);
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
            this.pnlWiper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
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
            this.picWiperStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picWiperStop, false);
            this.picWiperStop.Name = "picWiperStop";
            this.picWiperStop.TabStop = false;
            // 
            // picWiperStart
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picWiperStart, "");
            resources.ApplyResources(this.picWiperStart, "picWiperStart");
            this.picWiperStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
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
            this.pnlPrivacyMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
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
            this.picPrivacyModeOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picPrivacyModeOff, false);
            this.picPrivacyModeOff.Name = "picPrivacyModeOff";
            this.picPrivacyModeOff.TabStop = false;
            // 
            // picPrivacyModeOn
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picPrivacyModeOn, "");
            resources.ApplyResources(this.picPrivacyModeOn, "picPrivacyModeOn");
            this.picPrivacyModeOn.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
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
            this.pnlCameraReturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.uiPermissionController1.SetCommandCategoryName(this.pnlCameraReturn, "");
            this.pnlCameraReturn.Controls.Add(this.picCameraReturn);
            this.pnlCameraReturn.Controls.Add(this.lblCameraReturn);
            this.uiPermissionController1.SetIsManageTarget(this.pnlCameraReturn, false);
            resources.ApplyResources(this.pnlCameraReturn, "pnlCameraReturn");
            this.pnlCameraReturn.Name = "pnlCameraReturn";
            // 
            // picCameraReturn
            // 
            this.picCameraReturn.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.cam_back_4K;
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
            this.pnlCompensation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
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
        }
    }
}
