namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class MainForm_4K
    {
        #region Windows フォーム デザイナ

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm_4K));
            this.pnlCompensation.Name = "pnlCompensation";
            this.lblCompensationValue.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblCompensationValue, "");
            resources.ApplyResources(this.lblCompensationValue, "lblCompensationValue");
            this.lblCompensationValue.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblCompensationValue, false);
            this.lblCompensationValue.Name = "lblCompensationValue";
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
            this.picCompensationAdd.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picCompensationAdd, false);
            this.picCompensationAdd.Name = "picCompensationAdd";
            this.picCompensationAdd.TabStop = false;
            // 
            // picCompensationDeff
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picCompensationDeff, "");
            resources.ApplyResources(this.picCompensationDeff, "picCompensationDeff");
            this.picCompensationDeff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picCompensationDeff, false);
            this.picCompensationDeff.Name = "picCompensationDeff";
            this.picCompensationDeff.TabStop = false;
            // 
            // sliderCompensationValue
            // 
            resources.ApplyResources(this.sliderCompensationValue, "sliderCompensationValue");
            this.uiPermissionController1.SetCommandCategoryName(this.sliderCompensationValue, "");
            this.uiPermissionController1.SetIsManageTarget(this.sliderCompensationValue, false);
            this.sliderCompensationValue.LargeChange = 16;
            this.sliderCompensationValue.Maximum = 127;
            this.sliderCompensationValue.Name = "sliderCompensationValue";
            this.sliderCompensationValue.TabStop = false;
            this.sliderCompensationValue.TickFrequency = 16;
            this.sliderCompensationValue.ValueChanged += new System.EventHandler(this.sliderCompensationValue_ValueChanged);
            this.sliderCompensationValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sliderCompensationValue_KeyDown);
            this.sliderCompensationValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sliderCompensationValue_MouseDown);
            this.sliderCompensationValue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderCompensationValue_MouseUp);
            // 
            // lblCompensationOFF
            // 
            this.lblCompensationOFF.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblCompensationOFF, "");
            resources.ApplyResources(this.lblCompensationOFF, "lblCompensationOFF");
            this.lblCompensationOFF.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblCompensationOFF, false);
            this.lblCompensationOFF.Name = "lblCompensationOFF";
            this.lblCompensationOFF.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblCompensationOFF_Click);
            // 
            // lblCompensationOn
            // 
            this.lblCompensationOn.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblCompensationOn, "");
            resources.ApplyResources(this.lblCompensationOn, "lblCompensationOn");
            this.lblCompensationOn.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblCompensationOn, false);
            this.lblCompensationOn.Name = "lblCompensationOn";
            this.lblCompensationOn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblCompensationOn_Click);
            // 
            // picCompensationOFF
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picCompensationOFF, "");
            resources.ApplyResources(this.picCompensationOFF, "picCompensationOFF");
            this.picCompensationOFF.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picCompensationOFF, false);
            this.picCompensationOFF.Name = "picCompensationOFF";
            this.picCompensationOFF.TabStop = false;
            // 
            // picCompensationOn
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picCompensationOn, "");
            resources.ApplyResources(this.picCompensationOn, "picCompensationOn");
            this.picCompensationOn.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picCompensationOn, false);
            this.picCompensationOn.Name = "picCompensationOn";
            this.picCompensationOn.TabStop = false;
            // 
            // lblCompensation
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblCompensation, "");
            resources.ApplyResources(this.lblCompensation, "lblCompensation");
            this.lblCompensation.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblCompensation, false);
            this.lblCompensation.Name = "lblCompensation";
            // 
            // pnlAutoBackFocus
            // 
            this.pnlAutoBackFocus.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlAutoBackFocus, "");
            this.pnlAutoBackFocus.Controls.Add(this.lblAutoBackFocusStart);
            this.pnlAutoBackFocus.Controls.Add(this.picAutoBackFocusStart);
            this.pnlAutoBackFocus.Controls.Add(this.lblAutoBackFocus2);
            this.pnlAutoBackFocus.Controls.Add(this.lblAutoBackFocus);
            this.uiPermissionController1.SetIsManageTarget(this.pnlAutoBackFocus, false);
            resources.ApplyResources(this.pnlAutoBackFocus, "pnlAutoBackFocus");
            this.pnlAutoBackFocus.Name = "pnlAutoBackFocus";
            // 
            // lblAutoBackFocusStart
            // 
            this.lblAutoBackFocusStart.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblAutoBackFocusStart, "");
            resources.ApplyResources(this.lblAutoBackFocusStart, "lblAutoBackFocusStart");
            this.lblAutoBackFocusStart.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblAutoBackFocusStart, false);
            this.lblAutoBackFocusStart.Name = "lblAutoBackFocusStart";
            this.lblAutoBackFocusStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAutoBackFocusStart_MouseClick);
            // picAutoBackFocusStart
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picAutoBackFocusStart, "");
            resources.ApplyResources(this.picAutoBackFocusStart, "picAutoBackFocusStart");
            this.picAutoBackFocusStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picAutoBackFocusStart, false);
            this.picAutoBackFocusStart.Name = "picAutoBackFocusStart";
            this.picAutoBackFocusStart.TabStop = false;
            this.picAutoBackFocusStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAutoBackFocusStart_MouseClick);
            // 
            // lblAutoBackFocus2
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblAutoBackFocus2, "");
            resources.ApplyResources(this.lblAutoBackFocus2, "lblAutoBackFocus2");
            this.lblAutoBackFocus2.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblAutoBackFocus2, false);
            this.lblAutoBackFocus2.Name = "lblAutoBackFocus2";
            // 
            // lblAutoBackFocus
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblAutoBackFocus, "");
            resources.ApplyResources(this.lblAutoBackFocus, "lblAutoBackFocus");
            this.lblAutoBackFocus.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblAutoBackFocus, false);
            this.lblAutoBackFocus.Name = "lblAutoBackFocus";
            // 
            // pnlSuperDynamic
            // 
            this.pnlSuperDynamic.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSuperDynamic, "");
            this.pnlSuperDynamic.Controls.Add(this.lblSuperDynamicOff);
            this.pnlSuperDynamic.Controls.Add(this.lblSuperDynamicOn);
            this.pnlSuperDynamic.Controls.Add(this.picSuperDynamicOff);
            this.pnlSuperDynamic.Controls.Add(this.picSuperDynamicOn);
            this.pnlSuperDynamic.Controls.Add(this.lblSuperDynamic);
            this.uiPermissionController1.SetIsManageTarget(this.pnlSuperDynamic, false);
            resources.ApplyResources(this.pnlSuperDynamic, "pnlSuperDynamic");
            this.pnlSuperDynamic.Name = "pnlSuperDynamic";
            // 
            // lblSuperDynamicOff
            // 
            this.lblSuperDynamicOff.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblSuperDynamicOff, "");
            resources.ApplyResources(this.lblSuperDynamicOff, "lblSuperDynamicOff");
            this.lblSuperDynamicOff.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSuperDynamicOff, false);
            this.lblSuperDynamicOff.Name = "lblSuperDynamicOff";
            this.lblSuperDynamicOff.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblSuperDynamicOff_Click);
            // 
            // lblSuperDynamicOn
            // 
            this.lblSuperDynamicOn.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblSuperDynamicOn, "");
            resources.ApplyResources(this.lblSuperDynamicOn, "lblSuperDynamicOn");
            this.lblSuperDynamicOn.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSuperDynamicOn, false);
            this.lblSuperDynamicOn.Name = "lblSuperDynamicOn";
            this.lblSuperDynamicOn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblSuperDynamicOn_Click);
            // 
            // picSuperDynamicOff
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSuperDynamicOff, "");
            resources.ApplyResources(this.picSuperDynamicOff, "picSuperDynamicOff");
            this.picSuperDynamicOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSuperDynamicOff, false);
            this.picSuperDynamicOff.Name = "picSuperDynamicOff";
            this.picSuperDynamicOff.TabStop = false;
            // 
            // picSuperDynamicOn
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSuperDynamicOn, "");
            resources.ApplyResources(this.picSuperDynamicOn, "picSuperDynamicOn");
            this.picSuperDynamicOn.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSuperDynamicOn, false);
            this.picSuperDynamicOn.Name = "picSuperDynamicOn";
            this.picSuperDynamicOn.TabStop = false;
            // 
            // lblSuperDynamic
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSuperDynamic, "");
            resources.ApplyResources(this.lblSuperDynamic, "lblSuperDynamic");
            this.lblSuperDynamic.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSuperDynamic, false);
            this.lblSuperDynamic.Name = "lblSuperDynamic";
            // 
            // pnlOperationTab
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlOperationTab, "");
            this.pnlOperationTab.Controls.Add(this.picHddTab);
            this.pnlOperationTab.Controls.Add(this.picCamTab);
            resources.ApplyResources(this.pnlOperationTab, "pnlOperationTab");
            this.uiPermissionController1.SetIsManageTarget(this.pnlOperationTab, false);
            this.pnlOperationTab.Name = "pnlOperationTab";
            // 
            // picHddTab
            // 
            this.picHddTab.BackColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetCommandCategoryName(this.picHddTab, "");
            resources.ApplyResources(this.picHddTab, "picHddTab");
            this.picHddTab.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_tab02_hdd_off_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picHddTab, false);
            this.picHddTab.Name = "picHddTab";
            this.picHddTab.TabStop = false;
            this.picHddTab.Tag = "1";
            this.picHddTab.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picHddTab_MouseClick);
            // 
            // picCamTab
            // 
            this.picCamTab.BackColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetCommandCategoryName(this.picCamTab, "");
            resources.ApplyResources(this.picCamTab, "picCamTab");
            this.picCamTab.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_tab01_cam_on_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picCamTab, false);
            this.picCamTab.Name = "picCamTab";
            this.picCamTab.TabStop = false;
            this.picCamTab.Tag = "0";
            this.picCamTab.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picCamTab_MouseClick);
            // 
            // picpnlClossBar
            // 
            this.picpnlClossBar.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.picpnlClossBar.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bar_H;
            this.uiPermissionController1.SetCommandCategoryName(this.picpnlClossBar, "");
            resources.ApplyResources(this.picpnlClossBar, "picpnlClossBar");
            this.picpnlClossBar.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_tlpOperationPanel_close;
            this.uiPermissionController1.SetIsManageTarget(this.picpnlClossBar, false);
            this.picpnlClossBar.Name = "picpnlClossBar";
            this.picpnlClossBar.TabStop = false;
            this.picpnlClossBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpnlClossBar_MouseClick);
            this.picpnlClossBar.MouseLeave += new System.EventHandler(this.picpnlClossBar_MouseLeave);
            this.picpnlClossBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picpnlClossBar_MouseMove);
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
            // MainForm_4K
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.uiPermissionController1.SetCommandCategoryName(this, "");
            this.Controls.Add(this.pnlPcMorRectEdit);
            this.Controls.Add(this.tlpOparation);
            this.Controls.Add(this.pnlHddOperationForPOS);
            this.Controls.Add(this.pnlPosSearch);
            this.Controls.Add(this.tlpControl);
            this.Controls.Add(this.pnlStatusBar);
            this.Controls.Add(this.tbrMain);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.uiaImageAreaDummy);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.uiPermissionController1.SetIsManageTarget(this, false);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "MainForm_4K";
            this.Tag = "MainForm";
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.cmnSearchResult.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.pnlStatusBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picGradation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleASM200)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMicGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMicMute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoundGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoundMute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSound)).EndInit();
            this.cmnVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAmPm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDateTimeStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecorderAndCamName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSdBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarm)).EndInit();
            this.tlpControl.ResumeLayout(false);
            this.pnlNwAlarmNotice.ResumeLayout(false);
            this.pnlNwTroubleNoticeDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNwAlarmNoticeBuzzerStop)).EndInit();
            this.pnlNwAlarmNoticeTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNWTroubleNotice)).EndInit();
            this.pnlTroubleNotice.ResumeLayout(false);
            this.pnlTroubleNoticeDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTroubleNoticeBuzzerStop)).EndInit();
            this.pnlTroubleNoticeTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTroubleNotice)).EndInit();
            this.pnlAlarmNotice.ResumeLayout(false);
            this.pnlAlarmNoticeDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmLogBuzzerStop)).EndInit();
            this.pnlAlarmNoticeTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmNotice)).EndInit();
            this.pnlDownload.ResumeLayout(false);
            this.pnlDownloadDetails.ResumeLayout(false);
            this.pnlDownloadDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDownloadStart)).EndInit();
            this.pnlDownloadTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDownLoad)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearchDetails.ResumeLayout(false);
            this.pnlSearchDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReSearch)).EndInit();
            this.pnlSearchTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.pnlEasinessPlayBack.ResumeLayout(false);
            this.pnlEasynessPlayBackDetails.ResumeLayout(false);
            this.pnlEasynessPlayBackDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGoToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGoToLast)).EndInit();
            this.pnlEasynessPlayBackTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEasinessPlayBack)).EndInit();
            this.pnlSequence.ResumeLayout(false);
            this.pnlSequenceDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSequenceStart)).EndInit();
            this.pnlSequenceTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSequence)).EndInit();
            this.pnlGroup.ResumeLayout(false);
            this.pnlGroupDetails.ResumeLayout(false);
            this.pnlGroupDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchGroup)).EndInit();
            this.pnlGroupTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picGroup)).EndInit();
            this.pnlEquipmentsTree.ResumeLayout(false);
            this.pnlEquipmentTreeDetails.ResumeLayout(false);
            this.pnlEquipmentTreeDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchRecorder)).EndInit();
            this.pnlEquipmentTreeTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEquipmentsTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picpnlVerticalBar)).EndInit();
            this.pnlHddOperationForPOS.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHighSpeedPlayForPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJumpForPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSkipForPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSkipForPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseJumpForPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSceneSendingForPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemporaryStopForPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSceneSendingForPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversePlayForPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlayForPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHighSpeedPlayForPOS)).EndInit();
            this.tbrMain.ResumeLayout(false);
            this.tbrMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiaImageAreaDummy)).EndInit();
            this.tlpOparation.ResumeLayout(false);
            this.pnlOperation.ResumeLayout(false);
            this.pnlCamOperation.ResumeLayout(false);
            this.pnlCameraSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMicSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCameraSetup)).EndInit();
            this.pnlAux.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseAux)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenAux)).EndInit();
            this.pnlLuminosity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picUpLuminosity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormalLuminosity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDownLuminosity)).EndInit();
            this.pnlPreset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRegistrationPreset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSetPreset)).EndInit();
            this.pnlFocus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFarFocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNearFocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoFocus)).EndInit();
            this.pnlAuto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStopAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStartAuto)).EndInit();
            this.pnlHddControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPanTilt)).EndInit();
            this.pnlZoom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picResetZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlusZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMinusZoom)).EndInit();
            this.pnlMicSetup.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMicIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddMicVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDecMicVolume)).EndInit();
            this.pnlNoiseReduction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoiseReductionOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNoiseReductionLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNoiseReductionHigh)).EndInit();
            this.pnlMicReturn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMicReturn)).EndInit();
            this.pnlExtractionAudio1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picExtractionAudio1OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExtractionAudio1ON)).EndInit();
            this.pnlVoiceClear.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVoiceClearOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVoiceClearLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVoiceClearHigh)).EndInit();
            this.pnlExtractionAudio2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picExtractionAudio2OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExtractionAudio2ON)).EndInit();
            this.pnlHddOperation.ResumeLayout(false);
            this.pnlMicSetupHDD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMicSetupHDD)).EndInit();
            this.pnlManualAlarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picManualAlarm)).EndInit();
            this.pnlSpeedAdjust.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedDown)).EndInit();
            this.pnlRecording.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRecordingStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordingStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecording)).EndInit();
            this.pnlCameraOperationDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHighSpeedPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseJump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSceneSending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemporaryStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSceneSending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversePlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHighSpeedPlay)).EndInit();
            this.pnlInputText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInputText)).EndInit();
            this.pnlSDOperation.ResumeLayout(false);
            this.pnlSDRecording.ResumeLayout(false);
            this.pnlSD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSDRecordingStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDRecordingStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSD)).EndInit();
            this.pnlSDCameraOperationDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSDHighSpeedPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDJump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDReverseSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDReverseJump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDTemporaryStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDPlay)).EndInit();
            this.pnlLogDisp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picList)).EndInit();
            this.pnlCamOperation2.ResumeLayout(false);
            this.pnlWiper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWiperStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWiperStart)).EndInit();
            this.pnlPrivacyMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPrivacyModeOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrivacyModeOn)).EndInit();
            this.pnlCameraReturn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCameraReturn)).EndInit();
            this.pnlCompensation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCompensationReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompensationAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompensationDeff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliderCompensationValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompensationOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompensationOn)).EndInit();
            this.pnlAutoBackFocus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAutoBackFocusStart)).EndInit();
            this.pnlSuperDynamic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSuperDynamicOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSuperDynamicOn)).EndInit();
            this.pnlOperationTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHddTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCamTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picpnlClossBar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
