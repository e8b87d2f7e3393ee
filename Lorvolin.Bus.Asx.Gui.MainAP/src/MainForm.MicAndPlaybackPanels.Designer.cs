using System;

namespace Lorvolin.Bus.Asx.Gui.MainAP {
    public partial class MainForm : System.Windows.Forms.Form {
        private void InitializeComponentPart6() {
            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            // 
            // pnlMicSetup
            //
            this.uiPermissionController1.SetCommandCategoryName(this.pnlMicSetup, MainForm.CATEGORY_TYPE_CONTROL);
            this.pnlMicSetup.Controls.Add(this.panel1);
            this.pnlMicSetup.Controls.Add(this.pnlNoiseReduction);
            this.pnlMicSetup.Controls.Add(this.pnlMicReturn);
            this.pnlMicSetup.Controls.Add(this.pnlExtractionAudio1);
            this.pnlMicSetup.Controls.Add(this.pnlVoiceClear);
            this.pnlMicSetup.Controls.Add(this.pnlExtractionAudio2);
            this.uiPermissionController1.SetIsManageTarget(this.pnlMicSetup, true);
            this.pnlMicSetup.Name = "pnlMicSetup";
            // 
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                            91, 
                                                                            91);            
            this.uiPermissionController1.SetCommandCategoryName(this.panel1, "");
            this.panel1.Controls.Add(this.picMicIcon);
            this.panel1.Controls.Add(this.lblAddMicVolume);
            this.panel1.Controls.Add(this.lblDecMicVolume);
            this.panel1.Controls.Add(this.picAddMicVolume);
            this.panel1.Controls.Add(this.picDecMicVolume);
            this.panel1.Controls.Add(this.lblMicVolumeTitle);
            this.uiPermissionController1.SetIsManageTarget(this.panel1, false);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // picMicIcon
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picMicIcon, "");
            this.picMicIcon.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.micVolume_06;
            resources.ApplyResources(this.picMicIcon, "picMicIcon");
            this.uiPermissionController1.SetIsManageTarget(this.picMicIcon, false);
            this.picMicIcon.Name = "picMicIcon";
            this.picMicIcon.TabStop = false;
            // 
            // lblAddMicVolume
            // 
            this.lblAddMicVolume.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblAddMicVolume, "");
            resources.ApplyResources(this.lblAddMicVolume, "lblAddMicVolume");
            this.lblAddMicVolume.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblAddMicVolume, false);
            this.lblAddMicVolume.Name = "lblAddMicVolume";
            this.lblAddMicVolume.Click += new System.EventHandler(this.lblAddMicVolume_Click);
            // 
            // lblDecMicVolume
            // 
            this.lblDecMicVolume.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblDecMicVolume, "");
            resources.ApplyResources(this.lblDecMicVolume, "lblDecMicVolume");
            this.lblDecMicVolume.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDecMicVolume, false);
            this.lblDecMicVolume.Name = "lblDecMicVolume";
            this.lblDecMicVolume.Click += new System.EventHandler(this.lblDecMicVolume_Click);
            // 
            // picAddMicVolume
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picAddMicVolume, "");
            resources.ApplyResources(this.picAddMicVolume, "picAddMicVolume");
            this.picAddMicVolume.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picAddMicVolume, false);
            this.picAddMicVolume.Name = "picAddMicVolume";
            this.picAddMicVolume.TabStop = false;
            // 
            // picDecMicVolume
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picDecMicVolume, "");
            resources.ApplyResources(this.picDecMicVolume, "picDecMicVolume");
            this.picDecMicVolume.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picDecMicVolume, false);
            this.picDecMicVolume.Name = "picDecMicVolume";
            this.picDecMicVolume.TabStop = false;
            // 
            // lblMicVolumeTitle
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblMicVolumeTitle, "");
            resources.ApplyResources(this.lblMicVolumeTitle, "lblMicVolumeTitle");
            this.lblMicVolumeTitle.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblMicVolumeTitle, false);
            this.lblMicVolumeTitle.Name = "lblMicVolumeTitle";
            // 
            // pnlNoiseReduction
            //
            this.pnlNoiseReduction.BackColor
                = System.Drawing.Color.FromArgb(91,
                                                91,
                                                91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlNoiseReduction, "");
            this.pnlNoiseReduction.Controls.Add(this.lblNoiseReductionOFF);
            this.pnlNoiseReduction.Controls.Add(this.picNoiseReductionOff);
            this.pnlNoiseReduction.Controls.Add(this.lblNoiseReductionLow);
            this.pnlNoiseReduction.Controls.Add(this.picNoiseReductionLow);
            this.pnlNoiseReduction.Controls.Add(this.lblNoiseReductionHigh);
            this.pnlNoiseReduction.Controls.Add(this.picNoiseReductionHigh);
            this.pnlNoiseReduction.Controls.Add(this.lblNoiseReduction);
            this.uiPermissionController1.SetIsManageTarget(this.pnlNoiseReduction, false);
            resources.ApplyResources(this.pnlNoiseReduction, "pnlNoiseReduction");
            this.pnlNoiseReduction.Name = "pnlNoiseReduction";
            // 
            // lblNoiseReductionOFF
            // 
            this.lblNoiseReductionOFF.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblNoiseReductionOFF, "");
            resources.ApplyResources(this.lblNoiseReductionOFF, "lblNoiseReductionOFF");
            this.lblNoiseReductionOFF.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblNoiseReductionOFF, false);
            this.lblNoiseReductionOFF.Name = "lblNoiseReductionOFF";
            this.lblNoiseReductionOFF.Click += new System.EventHandler(this.lblNoiseReductionOFF_Click);
            // 
            // picNoiseReductionOff
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picNoiseReductionOff, "");
            resources.ApplyResources(this.picNoiseReductionOff, "picNoiseReductionOff");
            this.picNoiseReductionOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picNoiseReductionOff, false);
            this.picNoiseReductionOff.Name = "picNoiseReductionOff";
            this.picNoiseReductionOff.TabStop = false;
            // 
            // lblNoiseReductionLow
            // 
            this.lblNoiseReductionLow.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblNoiseReductionLow, "");
            resources.ApplyResources(this.lblNoiseReductionLow, "lblNoiseReductionLow");
            this.lblNoiseReductionLow.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblNoiseReductionLow, false);
            this.lblNoiseReductionLow.Name = "lblNoiseReductionLow";
            this.lblNoiseReductionLow.Click += new System.EventHandler(this.lblNoiseReductionLow_Click);
            // 
            // picNoiseReductionLow
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picNoiseReductionLow, "");
            resources.ApplyResources(this.picNoiseReductionLow, "picNoiseReductionLow");
            this.picNoiseReductionLow.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picNoiseReductionLow, false);
            this.picNoiseReductionLow.Name = "picNoiseReductionLow";
            this.picNoiseReductionLow.TabStop = false;
            // 
            // lblNoiseReductionHigh
            // 
            this.lblNoiseReductionHigh.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblNoiseReductionHigh, "");
            resources.ApplyResources(this.lblNoiseReductionHigh, "lblNoiseReductionHigh");
            this.lblNoiseReductionHigh.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblNoiseReductionHigh, false);
            this.lblNoiseReductionHigh.Name = "lblNoiseReductionHigh";
            this.lblNoiseReductionHigh.Click += new System.EventHandler(this.lblNoiseReductionHigh_Click);
            // 
            // picNoiseReductionHigh
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picNoiseReductionHigh, "");
            resources.ApplyResources(this.picNoiseReductionHigh, "picNoiseReductionHigh");
            this.picNoiseReductionHigh.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picNoiseReductionHigh, false);
            this.picNoiseReductionHigh.Name = "picNoiseReductionHigh";
            this.picNoiseReductionHigh.TabStop = false;
            // 
            // lblNoiseReduction
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblNoiseReduction, "");
            resources.ApplyResources(this.lblNoiseReduction, "lblNoiseReduction");
            this.lblNoiseReduction.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblNoiseReduction, false);
            this.lblNoiseReduction.Name = "lblNoiseReduction";
            // 
            // pnlMicReturn
            //
            this.pnlMicReturn.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                                  91, 
                                                                                  91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlMicReturn, "");
            this.pnlMicReturn.Controls.Add(this.picMicReturn);
            this.pnlMicReturn.Controls.Add(this.lblMicReturn);
            this.uiPermissionController1.SetIsManageTarget(this.pnlMicReturn, false);
            resources.ApplyResources(this.pnlMicReturn, "pnlMicReturn");
            this.pnlMicReturn.Name = "pnlMicReturn";
            // 
            // picMicReturn
            // 
            this.picMicReturn.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.cam_back;
            this.uiPermissionController1.SetCommandCategoryName(this.picMicReturn, "");
            resources.ApplyResources(this.picMicReturn, "picMicReturn");
            this.uiPermissionController1.SetIsManageTarget(this.picMicReturn, false);
            this.picMicReturn.Name = "picMicReturn";
            this.picMicReturn.TabStop = false;
            this.picMicReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMicReturn_MouseClick);
            // 
            // lblMicReturn
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblMicReturn, "");
            resources.ApplyResources(this.lblMicReturn, "lblMicReturn");
            this.lblMicReturn.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblMicReturn, false);
            this.lblMicReturn.Name = "lblMicReturn";
            // 
            // pnlExtractionAudio1
            //
            this.pnlExtractionAudio1.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                               91, 
                                                                               91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlExtractionAudio1, "");
            this.pnlExtractionAudio1.Controls.Add(this.lblExtractionAudio1OFF);
            this.pnlExtractionAudio1.Controls.Add(this.lblExtractionAudio1ON);
            this.pnlExtractionAudio1.Controls.Add(this.picExtractionAudio1OFF);
            this.pnlExtractionAudio1.Controls.Add(this.picExtractionAudio1ON);            
            this.pnlExtractionAudio1.Controls.Add(this.lblExtractionAudio1);                        
            this.uiPermissionController1.SetIsManageTarget(this.pnlExtractionAudio1, false);
            resources.ApplyResources(this.pnlExtractionAudio1, "pnlExtractionAudio1");
            this.pnlExtractionAudio1.Name = "pnlExtractionAudio1";
            // 
            // lblExtractionAudio1OFF
            // 
            this.lblExtractionAudio1OFF.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblExtractionAudio1OFF, "");
            resources.ApplyResources(this.lblExtractionAudio1OFF, "lblExtractionAudio1OFF");
            this.lblExtractionAudio1OFF.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblExtractionAudio1OFF, false);
            this.lblExtractionAudio1OFF.Name = "lblExtractionAudio1OFF";
            this.lblExtractionAudio1OFF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblExtractionAudio1OFF_MouseDown);            
            // 
            // lblExtractionAudio1ON
            // 
            this.lblExtractionAudio1ON.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblExtractionAudio1ON, "");
            resources.ApplyResources(this.lblExtractionAudio1ON, "lblExtractionAudio1ON");
            this.lblExtractionAudio1ON.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblExtractionAudio1ON, false);
            this.lblExtractionAudio1ON.Name = "lblExtractionAudio1ON";
            this.lblExtractionAudio1ON.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblExtractionAudio1ON_MouseDown);
            // 
            // picExtractionAudio1OFF
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picExtractionAudio1OFF, "");
            resources.ApplyResources(this.picExtractionAudio1OFF, "picExtractionAudio1OFF");
            this.picExtractionAudio1OFF.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picExtractionAudio1OFF, false);
            this.picExtractionAudio1OFF.Name = "picExtractionAudio1OFF";
            this.picExtractionAudio1OFF.TabStop = false;
            // 
            // picExtractionAudio1ON
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picExtractionAudio1ON, "");
            resources.ApplyResources(this.picExtractionAudio1ON, "picExtractionAudio1ON");
            this.picExtractionAudio1ON.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picExtractionAudio1ON, false);
            this.picExtractionAudio1ON.Name = "picExtractionAudio1ON";
            this.picExtractionAudio1ON.TabStop = false;            
            // 
            // lblExtractionAudio1
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblExtractionAudio1, "");
            resources.ApplyResources(this.lblExtractionAudio1, "lblExtractionAudio1");
            this.lblExtractionAudio1.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblExtractionAudio1, false);
            this.lblExtractionAudio1.Name = "lblExtractionAudio1";
            // 
            // pnlVoiceClear
            //
            this.pnlVoiceClear.BackColor = System.Drawing.Color.FromArgb(91,
                                                91,
                                                91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlVoiceClear, "");
            this.pnlVoiceClear.Controls.Add(this.lblVoiceClearOFF);
            this.pnlVoiceClear.Controls.Add(this.picVoiceClearOff);
            this.pnlVoiceClear.Controls.Add(this.lblVoiceClearLow);
            this.pnlVoiceClear.Controls.Add(this.picVoiceClearLow);
            this.pnlVoiceClear.Controls.Add(this.lblVoiceClearHigh);
            this.pnlVoiceClear.Controls.Add(this.picVoiceClearHigh);
            this.pnlVoiceClear.Controls.Add(this.lblVoiceClear);
            this.uiPermissionController1.SetIsManageTarget(this.pnlVoiceClear, false);
            resources.ApplyResources(this.pnlVoiceClear, "pnlVoiceClear");
            this.pnlVoiceClear.Name = "pnlVoiceClear";
            // 
            // lblVoiceClearOFF
            // 
            this.lblVoiceClearOFF.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblVoiceClearOFF, "");
            resources.ApplyResources(this.lblVoiceClearOFF, "lblVoiceClearOFF");
            this.lblVoiceClearOFF.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblVoiceClearOFF, false);
            this.lblVoiceClearOFF.Name = "lblVoiceClearOFF";
            this.lblVoiceClearOFF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblVoiceClearOFF_MouseDown);
            // 
            // picVoiceClearOff
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picVoiceClearOff, "");
            resources.ApplyResources(this.picVoiceClearOff, "picVoiceClearOff");
            this.picVoiceClearOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picVoiceClearOff, false);
            this.picVoiceClearOff.Name = "picVoiceClearOff";
            this.picVoiceClearOff.TabStop = false;
            // 
            // lblVoiceClearLow
            // 
            this.lblVoiceClearLow.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblVoiceClearLow, "");
            resources.ApplyResources(this.lblVoiceClearLow, "lblVoiceClearLow");
            this.lblVoiceClearLow.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblVoiceClearLow, false);
            this.lblVoiceClearLow.Name = "lblVoiceClearLow";
            this.lblVoiceClearLow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblVoiceClearLow_MouseDown);
            // 
            // picVoiceClearLow
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picVoiceClearLow, "");
            resources.ApplyResources(this.picVoiceClearLow, "picVoiceClearLow");
            this.picVoiceClearLow.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picVoiceClearLow, false);
            this.picVoiceClearLow.Name = "picVoiceClearLow";
            this.picVoiceClearLow.TabStop = false;
            // 
            // lblVoiceClearHigh
            // 
            this.lblVoiceClearHigh.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblVoiceClearHigh, "");
            resources.ApplyResources(this.lblVoiceClearHigh, "lblVoiceClearHigh");
            this.lblVoiceClearHigh.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblVoiceClearHigh, false);
            this.lblVoiceClearHigh.Name = "lblVoiceClearHigh";
            this.lblVoiceClearHigh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblVoiceClearHigh_MouseDown);
            // 
            // picVoiceClearHigh
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picVoiceClearHigh, "");
            resources.ApplyResources(this.picVoiceClearHigh, "picVoiceClearHigh");
            this.picVoiceClearHigh.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picVoiceClearHigh, false);
            this.picVoiceClearHigh.Name = "picVoiceClearHigh";
            this.picVoiceClearHigh.TabStop = false;
            // 
            // lblVoiceClear
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblVoiceClear, "");
            resources.ApplyResources(this.lblVoiceClear, "lblVoiceClear");
            this.lblVoiceClear.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblVoiceClear, false);
            this.lblVoiceClear.Name = "lblVoiceClear";

            // 
            // pnlExtractionAudio2
            //
            this.pnlExtractionAudio2.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                               91, 
                                                                               91);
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
            this.picExtractionAudio2OFF.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget(this.picExtractionAudio2OFF, false);
            this.picExtractionAudio2OFF.Name = "picExtractionAudio2OFF";
            this.picExtractionAudio2OFF.TabStop = false;
            // 
            // picExtractionAudio2ON
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picExtractionAudio2ON, "");
            resources.ApplyResources(this.picExtractionAudio2ON, "picExtractionAudio2ON");
            this.picExtractionAudio2ON.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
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
            this.pnlHddOperation.BackColor = System.Drawing.Color.FromArgb(51,
                                                                            51,
                                                                            51);                       
            resources.ApplyResources(this.pnlHddOperation, "pnlHddOperation");
            this.uiPermissionController1.SetCommandCategoryName(this.pnlHddOperation, MainForm.CATEGORY_TYPE_PLAY);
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
            this.pnlMicSetupHDD.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                                        91, 
                                                                                        91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlMicSetupHDD, "");
            this.pnlMicSetupHDD.Controls.Add(this.picMicSetupHDD);
            this.pnlMicSetupHDD.Controls.Add(this.lblMicSetupHDD);
            this.uiPermissionController1.SetIsManageTarget(this.pnlMicSetupHDD, false);
            resources.ApplyResources(this.pnlMicSetupHDD, "pnlMicSetupHDD");
            this.pnlMicSetupHDD.Name = "pnlMicSetupHDD";
            // 
            // picMicSetupHDD
            // 
            this.picMicSetupHDD.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.cam_set;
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
            this.pnlManualAlarm.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                                       91, 
                                                                                       91);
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
            this.picManualAlarm.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set2;
            this.uiPermissionController1.SetIsManageTarget(this.picManualAlarm, false);
            this.picManualAlarm.Name = "picManualAlarm";
            this.picManualAlarm.TabStop = false;
            this.picManualAlarm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picManualAlarm_MouseClick);
            // 
            // pnlSpeedAdjust
            //
            this.pnlSpeedAdjust.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                            91, 
                                                                            91);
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
            this.picSpeedup.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_SpeedUp;
            this.uiPermissionController1.SetIsManageTarget(this.picSpeedup, false);
            this.picSpeedup.Name = "picSpeedup";
            this.picSpeedup.TabStop = false;
            this.picSpeedup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSpeedup_MouseClick);
            // 
            // picSpeedDown
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSpeedDown, "");
            resources.ApplyResources(this.picSpeedDown, "picSpeedDown");
            this.picSpeedDown.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_SpeedDown;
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
            this.pnlRecording.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                                     91, 
                                                                                     91);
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
            this.pnl.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                                     91, 
                                                                                     91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnl, "");
            this.pnl.Controls.Add(this.picRecordingStop);
            this.pnl.Controls.Add(this.picRecordingStart);
            this.uiPermissionController1.SetIsManageTarget(this.pnl, false);
            this.pnl.Name = "pnl";
            // 
            // picRecordingStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picRecordingStop, MainForm.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picRecordingStop, "picRecordingStop");
            this.picRecordingStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_rec;
            this.uiPermissionController1.SetIsManageTarget(this.picRecordingStop, true);
            this.picRecordingStop.Name = "picRecordingStop";
            this.picRecordingStop.TabStop = false;
            this.picRecordingStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picRecordingStop_MouseClick);
            // 
            // picRecordingStart
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picRecordingStart, MainForm.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picRecordingStart, "picRecordingStart");
            this.picRecordingStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_rec2;
            this.uiPermissionController1.SetIsManageTarget(this.picRecordingStart, true);
            this.picRecordingStart.Name = "picRecordingStart";
            this.picRecordingStart.TabStop = false;
            this.picRecordingStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picRecordingStart_MouseClick);
            // 
            // lblRecording
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblRecording, MainForm.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.lblRecording, "lblRecording");
            this.lblRecording.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblRecording, true);
            this.lblRecording.Name = "lblRecording";
            // 
            // picRecording
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picRecording, MainForm.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picRecording, "picRecording");
            this.picRecording.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_scroll;
            this.uiPermissionController1.SetIsManageTarget(this.picRecording, true);
            this.picRecording.Name = "picRecording";
            this.picRecording.TabStop = false;
            this.picRecording.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRecording_MouseDown);
            this.picRecording.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picRecording_MouseUp);
            // 
            // pnlCameraOperationDetails
            //
            this.pnlCameraOperationDetails.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                                     91, 
                                                                                     91);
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
            
            this.uiPermissionController1.SetCommandCategoryName(
                                                                this.cboJumpInterval, "");
            this.cboJumpInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboJumpInterval, "cboJumpInterval");
            this.cboJumpInterval.ForeColor = System.Drawing.Color.Black;
            this.cboJumpInterval.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(
                                                           this.cboJumpInterval, false);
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
            this.picHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff2;
            this.uiPermissionController1.SetIsManageTarget(this.picHighSpeedPlay, false);
            this.picHighSpeedPlay.Name = "picHighSpeedPlay";
            this.picHighSpeedPlay.TabStop = false;
            this.picHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picHighSpeedPlay_MouseClick);
            // 
            // picJump
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picJump, "");
            resources.ApplyResources(this.picJump, "picJump");
            this.picJump.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump2;
            this.uiPermissionController1.SetIsManageTarget(this.picJump, false);
            this.picJump.Name = "picJump";
            this.picJump.TabStop = false;
            this.picJump.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picJump_MouseClick);
            // 
            // picSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSkip, "");
            resources.ApplyResources(this.picSkip, "picSkip");
            this.picSkip.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip;
            this.uiPermissionController1.SetIsManageTarget(this.picSkip, false);
            this.picSkip.Name = "picSkip";
            this.picSkip.TabStop = false;
            this.picSkip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSkip_MouseClick);
            // 
            // picReverseSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseSkip, "");
            resources.ApplyResources(this.picReverseSkip, "picReverseSkip");
            this.picReverseSkip.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip2;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseSkip, false);
            this.picReverseSkip.Name = "picReverseSkip";
            this.picReverseSkip.TabStop = false;
            this.picReverseSkip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseSkip_MouseClick);
            // 
            // picReverseJump
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseJump, "");
            resources.ApplyResources(this.picReverseJump, "picReverseJump");
            this.picReverseJump.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseJump, false);
            this.picReverseJump.Name = "picReverseJump";
            this.picReverseJump.TabStop = false;
            this.picReverseJump.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseJump_MouseClick);
            // 
            // picReverseSceneSending
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseSceneSending, "");
            resources.ApplyResources(this.picReverseSceneSending, "picReverseSceneSending");
            this.picReverseSceneSending.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_sp2;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseSceneSending, false);
            this.picReverseSceneSending.Name = "picReverseSceneSending";
            this.picReverseSceneSending.TabStop = false;
            this.picReverseSceneSending.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseSceneSending_MouseClick);
            // 
            // picTemporaryStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picTemporaryStop, "");
            resources.ApplyResources(this.picTemporaryStop, "picTemporaryStop");
            this.picTemporaryStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_pause;
            this.uiPermissionController1.SetIsManageTarget(this.picTemporaryStop, false);
            this.picTemporaryStop.Name = "picTemporaryStop";
            this.picTemporaryStop.TabStop = false;
            this.picTemporaryStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picTemporaryStop_MouseClick);
            // 
            // picStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picStop, "");
            resources.ApplyResources(this.picStop, "picStop");
            this.picStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_stop;
            this.uiPermissionController1.SetIsManageTarget(this.picStop, false);
            this.picStop.Name = "picStop";
            this.picStop.TabStop = false;
            this.picStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStop_MouseClick);
            // 
            // picSceneSending
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSceneSending, "");
            resources.ApplyResources(this.picSceneSending, "picSceneSending");
            this.picSceneSending.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_sp;
            this.uiPermissionController1.SetIsManageTarget(this.picSceneSending, false);
            this.picSceneSending.Name = "picSceneSending";
            this.picSceneSending.TabStop = false;
            this.picSceneSending.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSceneSending_MouseClick);
            // 
            // picReversePlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReversePlay, "");
            resources.ApplyResources(this.picReversePlay, "picReversePlay");
            this.picReversePlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play;
            this.uiPermissionController1.SetIsManageTarget(this.picReversePlay, false);
            this.picReversePlay.Name = "picReversePlay";
            this.picReversePlay.TabStop = false;
            this.picReversePlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReversePlay_MouseClick);
            // 
            // picPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picPlay, "");
            resources.ApplyResources(this.picPlay, "picPlay");
            this.picPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play2;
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
            this.picReverseHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseHighSpeedPlay, false);
            this.picReverseHighSpeedPlay.Name = "picReverseHighSpeedPlay";
            this.picReverseHighSpeedPlay.TabStop = false;
            this.picReverseHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseHighSpeedPlay_MouseClick);

            // 
            // pnlInputText
            // 
            this.pnlInputText.BackColor =System.Drawing.Color.FromArgb(91, 
                                                                       91, 
                                                                       91);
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
            this.picInputText.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set2;
            this.uiPermissionController1.SetIsManageTarget(this.picInputText, false);
            this.picInputText.Name = "picInputText";
            this.picInputText.TabStop = false;
            this.picInputText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picInputText_MouseClick);
            // 
            // pnlSDOperation
            // 
            this.pnlSDOperation.BackColor = System.Drawing.Color.FromArgb(51,
                                                                          51,
                                                                          51);                       
            resources.ApplyResources(this.pnlSDOperation, "pnlSDOperation");
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSDOperation, MainForm.CATEGORY_TYPE_SD);
            this.pnlSDOperation.Controls.Add(this.pnlSDRecording);
            this.pnlSDOperation.Controls.Add(this.pnlSDCameraOperationDetails);
            this.pnlSDOperation.Controls.Add(this.pnlLogDisp);
            this.uiPermissionController1.SetIsManageTarget(this.pnlSDOperation, true);
            this.pnlSDOperation.Name = "pnlSDOperation";
            // 
            // pnlSDRecording
            //
            this.pnlSDRecording.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                          91, 
                                                                          91);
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
            this.pnlSD.BackColor = System.Drawing.Color.FromArgb(91, 
                                                                 91, 
                                                                 91);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSD, "");
            this.pnlSD.Controls.Add(this.picSDRecordingStop);
            this.pnlSD.Controls.Add(this.picSDRecordingStart);
            this.uiPermissionController1.SetIsManageTarget(this.pnlSD, false);
            this.pnlSD.Name = "pnlSD";
            // 
            // picSDRecordingStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDRecordingStop, MainForm.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picSDRecordingStop, "picSDRecordingStop");
            this.picSDRecordingStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_rec;
            this.uiPermissionController1.SetIsManageTarget(this.picSDRecordingStop, true);
            this.picSDRecordingStop.Name = "picSDRecordingStop";
            this.picSDRecordingStop.TabStop = false;
            this.picSDRecordingStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSDRecordingStop_MouseClick);
            // 
            // picSDRecordingStart
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDRecordingStart, MainForm.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picSDRecordingStart, "picSDRecordingStart");
            this.picSDRecordingStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_rec2;
            this.uiPermissionController1.SetIsManageTarget(this.picSDRecordingStart, true);
            this.picSDRecordingStart.Name = "picSDRecordingStart";
            this.picSDRecordingStart.TabStop = false;
            this.picSDRecordingStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSDRecordingStart_MouseClick);
            // 
            // lblSDRecording
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.lblSDRecording, MainForm.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.lblSDRecording, "lblSDRecording");
            this.lblSDRecording.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSDRecording, true);
            this.lblSDRecording.Name = "lblSDRecording";
            // 
            // picSD
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSD, MainForm.CATEGORY_TYPE_MANUALRECORDING);
            resources.ApplyResources(this.picSD, "picSD");
            this.picSD.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_scroll;
            this.uiPermissionController1.SetIsManageTarget(this.picSD, true);
            this.picSD.Name = "picSD";
            this.picSD.TabStop = false;
            this.picSD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSDRecording_MouseDown);
            this.picSD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSDRecording_MouseUp);
            // 
            // pnlSDCameraOperationDetails
            //
            this.pnlSDCameraOperationDetails.BackColor 
                = System.Drawing.Color.FromArgb(91,
                                                91, 
                                                91);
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
            this.picSDHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff2;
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
            this.picSDJump.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump2;
            this.uiPermissionController1.SetIsManageTarget(this.picSDJump, false);
            this.picSDJump.Name = "picSDJump";
            this.picSDJump.TabStop = false;
            this.picSDJump.Tag = "6";
            this.picSDJump.MouseClick +=
             new System.Windows.Forms.MouseEventHandler(this.picPlayControlForEdge_MouseClick);
            // 
            // picSDSkip
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDSkip, "");
            resources.ApplyResources(this.picSDSkip, "picSDSkip");
            this.picSDSkip.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip;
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
            this.picSDReverseSkip.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip2;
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
            this.picSDReverseJump.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump;
            this.uiPermissionController1.SetIsManageTarget(this.picSDReverseJump, false);
            this.picSDReverseJump.Name = "picSDReverseJump";
            this.picSDReverseJump.TabStop = false;
            this.picSDReverseJump.Tag = "7";
            this.picSDReverseJump.MouseClick +=
             new System.Windows.Forms.MouseEventHandler(this.picPlayControlForEdge_MouseClick);
            // 
            // picSDTemporaryStop
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSDTemporaryStop, "");
            resources.ApplyResources(this.picSDTemporaryStop, "picSDTemporaryStop");
        }
    }
}
