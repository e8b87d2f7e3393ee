/*
 * Builds the camera-operation part of the main form by giving each panel its child controls,
 * resource-based layout, images and mouse handlers, and telling the permission controller which
 * controls it manages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting;  //V4  add
using System.Windows.Threading;  //V4  add

using Lorvolin.Bus.Asx.Gui.GuiLib;

//ASM200対応 ↓1.1.5.0
using System.Windows;
using System.Windows.Forms.Integration;
//ASM200対応 ↑1.1.5.0






using System.Text;  //1.2.4.45 add
using System.Management;//ASM227対応 add

//Start 1.2.5.0 add
//End 1.2.5.0 add

using System.Drawing.Imaging;

// ASM700対応 add start
// ASM700対応 add end

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only pnlCamOperation and the preset register and delete controls are managed, with a
        /// category name; every other control given a setting here is marked unmanaged.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof(MainForm) );
            this.picCompensationAdd.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picCompensationAdd, false);
            this.picCompensationAdd.Name = "picCompensationAdd";
            this.picCompensationAdd.TabStop = false;
            this.uiPermissionController1.SetCommandCategoryName( this.picCompensationDeff, "");
            resources.ApplyResources(this.picCompensationDeff, "picCompensationDeff");
            this.picCompensationDeff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picCompensationDeff, false);
            this.picCompensationDeff.Name = "picCompensationDeff";
            this.picCompensationDeff.TabStop = false;
            resources.ApplyResources( this.sliderCompensationValue, "sliderCompensationValue");
            this.uiPermissionController1.SetCommandCategoryName( this.sliderCompensationValue, "");
            this.uiPermissionController1.SetIsManageTarget( this.sliderCompensationValue, false);
            this.sliderCompensationValue.LargeChange = 16;
            this.sliderCompensationValue.Maximum = 127;
            this.sliderCompensationValue.Name = "sliderCompensationValue";
            this.sliderCompensationValue.TabStop = false;
            this.sliderCompensationValue.TickFrequency = 16;
            this.sliderCompensationValue.ValueChanged += new System.EventHandler( this.sliderCompensationValue_ValueChanged );
            this.sliderCompensationValue.KeyDown += new System.Windows.Forms.KeyEventHandler( this.sliderCompensationValue_KeyDown );
            this.sliderCompensationValue.MouseDown += new System.Windows.Forms.MouseEventHandler( this.sliderCompensationValue_MouseDown );
            this.sliderCompensationValue.MouseUp += new System.Windows.Forms.MouseEventHandler( this.sliderCompensationValue_MouseUp );
            this.lblCompensationOFF.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblCompensationOFF, "");
            resources.ApplyResources(this.lblCompensationOFF, "lblCompensationOFF");
            this.lblCompensationOFF.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblCompensationOFF, false);
            this.lblCompensationOFF.Name = "lblCompensationOFF";
            this.lblCompensationOFF.MouseClick += new System.Windows.Forms.MouseEventHandler( this.lblCompensationOFF_Click );
            this.lblCompensationOn.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblCompensationOn, "");
            resources.ApplyResources(this.lblCompensationOn, "lblCompensationOn");
            this.lblCompensationOn.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblCompensationOn, false);
            this.lblCompensationOn.Name = "lblCompensationOn";
            this.lblCompensationOn.MouseClick += new System.Windows.Forms.MouseEventHandler( this.lblCompensationOn_Click );
            this.uiPermissionController1.SetCommandCategoryName( this.picCompensationOFF, "");
            resources.ApplyResources(this.picCompensationOFF, "picCompensationOFF");
            this.picCompensationOFF.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picCompensationOFF, false);
            this.picCompensationOFF.Name = "picCompensationOFF";
            this.picCompensationOFF.TabStop = false;
            this.uiPermissionController1.SetCommandCategoryName( this.picCompensationOn, "");
            resources.ApplyResources(this.picCompensationOn, "picCompensationOn");
            this.picCompensationOn.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picCompensationOn, false);
            this.picCompensationOn.Name = "picCompensationOn";
            this.picCompensationOn.TabStop = false;
            this.uiPermissionController1.SetCommandCategoryName( this.lblCompensation, "");
            resources.ApplyResources(this.lblCompensation, "lblCompensation");
            this.lblCompensation.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblCompensation, false);
            this.lblCompensation.Name = "lblCompensation";
            this.pnlAutoBackFocus.BackColor = System.Drawing.Color.FromArgb( 91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName( this.pnlAutoBackFocus, "");
            this.pnlAutoBackFocus.Controls.Add( this.lblAutoBackFocusStart);
            this.pnlAutoBackFocus.Controls.Add( this.picAutoBackFocusStart);
            this.pnlAutoBackFocus.Controls.Add( this.lblAutoBackFocus2);
            this.pnlAutoBackFocus.Controls.Add(this.lblAutoBackFocus); 
            this.uiPermissionController1.SetIsManageTarget( this.pnlAutoBackFocus, false);
            resources.ApplyResources(this.pnlAutoBackFocus, "pnlAutoBackFocus");
            this.pnlAutoBackFocus.Name = "pnlAutoBackFocus";
            this.lblAutoBackFocusStart.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblAutoBackFocusStart, "");
            resources.ApplyResources(this.lblAutoBackFocusStart, "lblAutoBackFocusStart");
            this.lblAutoBackFocusStart.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblAutoBackFocusStart, false);
            this.lblAutoBackFocusStart.Name = "lblAutoBackFocusStart";
            this.lblAutoBackFocusStart.MouseClick += new System.Windows.Forms.MouseEventHandler(picAutoBackFocusStart_MouseClick);
            this.uiPermissionController1.SetCommandCategoryName( this.picAutoBackFocusStart, "");
            resources.ApplyResources(this.picAutoBackFocusStart, "picAutoBackFocusStart");
            this.picAutoBackFocusStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picAutoBackFocusStart, false);
            this.picAutoBackFocusStart.Name = "picAutoBackFocusStart";
            this.picAutoBackFocusStart.TabStop = false;
            this.picAutoBackFocusStart.MouseClick += new System.Windows.Forms.MouseEventHandler(picAutoBackFocusStart_MouseClick);
            this.uiPermissionController1.SetCommandCategoryName( this.lblAutoBackFocus2, "");
            resources.ApplyResources(this.lblAutoBackFocus2, "lblAutoBackFocus2");
            this.lblAutoBackFocus2.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblAutoBackFocus2, false);
            this.lblAutoBackFocus2.Name = "lblAutoBackFocus2";
            this.uiPermissionController1.SetCommandCategoryName( this.lblAutoBackFocus, "");
            resources.ApplyResources(this.lblAutoBackFocus, "lblAutoBackFocus");
            this.lblAutoBackFocus.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblAutoBackFocus, false);
            this.lblAutoBackFocus.Name = "lblAutoBackFocus"; 
            this.pnlSuperDynamic.BackColor = System.Drawing.Color.FromArgb( 91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName( this.pnlSuperDynamic, "");
            this.pnlSuperDynamic.Controls.Add( this.lblSuperDynamicOff);
            this.pnlSuperDynamic.Controls.Add( this.lblSuperDynamicOn);
            this.pnlSuperDynamic.Controls.Add( this.picSuperDynamicOff);
            this.pnlSuperDynamic.Controls.Add( this.picSuperDynamicOn); 
            this.pnlSuperDynamic.Controls.Add(this.lblSuperDynamic); 
            this.uiPermissionController1.SetIsManageTarget( this.pnlSuperDynamic, false);
            resources.ApplyResources(this.pnlSuperDynamic, "pnlSuperDynamic");
            this.pnlSuperDynamic.Name = "pnlSuperDynamic";
            this.lblSuperDynamicOff.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblSuperDynamicOff, "");
            resources.ApplyResources(this.lblSuperDynamicOff, "lblSuperDynamicOff");
            this.lblSuperDynamicOff.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblSuperDynamicOff, false);
            this.lblSuperDynamicOff.Name = "lblSuperDynamicOff";
            this.lblSuperDynamicOff.MouseClick += new System.Windows.Forms.MouseEventHandler( this.lblSuperDynamicOff_Click );
            this.lblSuperDynamicOn.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblSuperDynamicOn, "");
            resources.ApplyResources(this.lblSuperDynamicOn, "lblSuperDynamicOn");
            this.lblSuperDynamicOn.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblSuperDynamicOn, false);
            this.lblSuperDynamicOn.Name = "lblSuperDynamicOn";
            this.lblSuperDynamicOn.MouseClick += new System.Windows.Forms.MouseEventHandler( this.lblSuperDynamicOn_Click );
            this.uiPermissionController1.SetCommandCategoryName( this.picSuperDynamicOff, "");
            resources.ApplyResources(this.picSuperDynamicOff, "picSuperDynamicOff");
            this.picSuperDynamicOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picSuperDynamicOff, false);
            this.picSuperDynamicOff.Name = "picSuperDynamicOff";
            this.picSuperDynamicOff.TabStop = false;
            this.uiPermissionController1.SetCommandCategoryName( this.picSuperDynamicOn, "");
            resources.ApplyResources(this.picSuperDynamicOn, "picSuperDynamicOn");
            this.picSuperDynamicOn.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picSuperDynamicOn, false);
            this.picSuperDynamicOn.Name = "picSuperDynamicOn";
            this.picSuperDynamicOn.TabStop = false;
            this.uiPermissionController1.SetCommandCategoryName( this.lblSuperDynamic, "");
            resources.ApplyResources(this.lblSuperDynamic, "lblSuperDynamic");
            this.lblSuperDynamic.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblSuperDynamic, false);
            this.lblSuperDynamic.Name = "lblSuperDynamic"; 
            this.pnlCamOperation.BackColor = System.Drawing.Color.FromArgb( 51, 51, 51);
            resources.ApplyResources(this.pnlCamOperation, "pnlCamOperation");
            this.uiPermissionController1.SetCommandCategoryName( this.pnlCamOperation, CATEGORY_TYPE_CONTROL);
            this.pnlCamOperation.Controls.Add( this.pnlCameraSetup);
            this.pnlCamOperation.Controls.Add( this.pnlAux);
            this.pnlCamOperation.Controls.Add( this.pnlLuminosity);
            this.pnlCamOperation.Controls.Add( this.pnlPreset);
            this.pnlCamOperation.Controls.Add( this.pnlFocus);
            this.pnlCamOperation.Controls.Add( this.pnlAuto);
            this.pnlCamOperation.Controls.Add( this.pnlHddControl);
            this.pnlCamOperation.Controls.Add(this.pnlZoom);
            this.pnlCamOperation.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget( this.pnlCamOperation, true);
            this.pnlCamOperation.Name = "pnlCamOperation"; 
            this.pnlCameraSetup.BackColor = System.Drawing.Color.FromArgb( 91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName( this.pnlCameraSetup, "");
            this.pnlCameraSetup.Controls.Add( this.picMicSetup);
            this.pnlCameraSetup.Controls.Add( this.lblMicSetup);
            this.pnlCameraSetup.Controls.Add( this.picCameraSetup);
            this.pnlCameraSetup.Controls.Add( this.lblCameraSetup);
            this.pnlCameraSetup.Controls.Add(this.lblCameraSetup2); 
            this.uiPermissionController1.SetIsManageTarget( this.pnlCameraSetup, false);
            resources.ApplyResources(this.pnlCameraSetup, "pnlCameraSetup");
            this.pnlCameraSetup.Name = "pnlCameraSetup";
            this.picMicSetup.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.cam_set;
            this.uiPermissionController1.SetCommandCategoryName( this.picMicSetup, "");
            resources.ApplyResources(this.picMicSetup, "picMicSetup");
            this.uiPermissionController1.SetIsManageTarget( this.picMicSetup, false);
            this.picMicSetup.Name = "picMicSetup";
            this.picMicSetup.TabStop = false;
            this.picMicSetup.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picMicSetup_MouseDown );
            this.lblMicSetup.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblMicSetup, "");
            resources.ApplyResources(this.lblMicSetup, "lblMicSetup");
            this.lblMicSetup.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblMicSetup, false);
            this.lblMicSetup.Name = "lblMicSetup";
            this.picCameraSetup.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.cam_set;
            this.uiPermissionController1.SetCommandCategoryName( this.picCameraSetup, "");
            resources.ApplyResources(this.picCameraSetup, "picCameraSetup");
            this.uiPermissionController1.SetIsManageTarget( this.picCameraSetup, false);
            this.picCameraSetup.Name = "picCameraSetup";
            this.picCameraSetup.TabStop = false;
            this.picCameraSetup.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picCameraSetup_MouseDown );
            this.lblCameraSetup.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblCameraSetup, "");
            resources.ApplyResources(this.lblCameraSetup, "lblCameraSetup");
            this.lblCameraSetup.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblCameraSetup, false);
            this.lblCameraSetup.Name = "lblCameraSetup";
            this.lblCameraSetup2.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblCameraSetup2, "");
            resources.ApplyResources(this.lblCameraSetup2, "lblCameraSetup2");
            this.lblCameraSetup2.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblCameraSetup2, false);
            this.lblCameraSetup2.Name = "lblCameraSetup2"; 
            this.pnlAux.BackColor = System.Drawing.Color.FromArgb( 91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName( this.pnlAux, "");
            this.pnlAux.Controls.Add( this.cboAux);
            this.pnlAux.Controls.Add( this.lblOpenAux);
            this.pnlAux.Controls.Add( this.lblCloseAux);
            this.pnlAux.Controls.Add( this.lblAux);
            this.pnlAux.Controls.Add( this.picCloseAux);
            this.pnlAux.Controls.Add(this.picOpenAux); 
            this.uiPermissionController1.SetIsManageTarget( this.pnlAux, false);
            resources.ApplyResources(this.pnlAux, "pnlAux");
            this.pnlAux.Name = "pnlAux";
            this.uiPermissionController1.SetCommandCategoryName( this.cboAux, "");
            this.cboAux.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources( this.cboAux, "cboAux");
            this.cboAux.ForeColor = System.Drawing.Color.Black;
            this.cboAux.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget( this.cboAux, false);
            this.cboAux.Items.AddRange(new object[] {
            resources.GetString("cboAux.Items"),
            resources.GetString("cboAux.Items1"),
            resources.GetString("cboAux.Items2")});
            this.cboAux.Name = "cboAux";
            this.cboAux.TabStop = false;
            this.lblOpenAux.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblOpenAux, "");
            resources.ApplyResources(this.lblOpenAux, "lblOpenAux");
            this.lblOpenAux.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblOpenAux, false);
            this.lblOpenAux.Name = "lblOpenAux";
            this.lblOpenAux.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picOpenAux_MouseClick );
            this.lblCloseAux.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblCloseAux, "");
            resources.ApplyResources(this.lblCloseAux, "lblCloseAux");
            this.lblCloseAux.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblCloseAux, false);
            this.lblCloseAux.Name = "lblCloseAux";
            this.lblCloseAux.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picCloseAux_MouseClick );
            this.lblAux.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblAux, "");
            resources.ApplyResources(this.lblAux, "lblAux");
            this.lblAux.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblAux, false);
            this.lblAux.Name = "lblAux";
            this.uiPermissionController1.SetCommandCategoryName( this.picCloseAux, "");
            resources.ApplyResources(this.picCloseAux, "picCloseAux");
            this.picCloseAux.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picCloseAux, false);
            this.picCloseAux.Name = "picCloseAux";
            this.picCloseAux.TabStop = false;
            this.picCloseAux.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picCloseAux_MouseClick );
            this.uiPermissionController1.SetCommandCategoryName( this.picOpenAux, "");
            resources.ApplyResources(this.picOpenAux, "picOpenAux");
            this.picOpenAux.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picOpenAux, false);
            this.picOpenAux.Name = "picOpenAux";
            this.picOpenAux.TabStop = false;
            this.picOpenAux.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picOpenAux_MouseClick );
            this.pnlLuminosity.BackColor = System.Drawing.Color.FromArgb( 91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName( this.pnlLuminosity, "");
            this.pnlLuminosity.Controls.Add( this.lblUpLuminosity);
            this.pnlLuminosity.Controls.Add( this.lblDownLuminosity);
            this.pnlLuminosity.Controls.Add( this.lblNormalLuminosity);
            this.pnlLuminosity.Controls.Add( this.lblLuminosity);
            this.pnlLuminosity.Controls.Add( this.picUpLuminosity);
            this.pnlLuminosity.Controls.Add( this.picNormalLuminosity);
            this.pnlLuminosity.Controls.Add(this.picDownLuminosity); 
            this.uiPermissionController1.SetIsManageTarget( this.pnlLuminosity, false);
            resources.ApplyResources(this.pnlLuminosity, "pnlLuminosity");
            this.pnlLuminosity.Name = "pnlLuminosity";
            this.lblUpLuminosity.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblUpLuminosity, "");
            resources.ApplyResources(this.lblUpLuminosity, "lblUpLuminosity");
            this.lblUpLuminosity.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblUpLuminosity, false);
            this.lblUpLuminosity.Name = "lblUpLuminosity";
            this.lblUpLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picUpLuminosity_MouseDown );
            this.lblUpLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picLuminosity_MouseUp );
            this.lblDownLuminosity.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblDownLuminosity, "");
            resources.ApplyResources(this.lblDownLuminosity, "lblDownLuminosity");
            this.lblDownLuminosity.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblDownLuminosity, false);
            this.lblDownLuminosity.Name = "lblDownLuminosity";
            this.lblDownLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picDownLuminosity_MouseDown );
            this.lblDownLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picLuminosity_MouseUp );
            this.lblNormalLuminosity.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblNormalLuminosity, "");
            resources.ApplyResources(this.lblNormalLuminosity, "lblNormalLuminosity");
            this.lblNormalLuminosity.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblNormalLuminosity, false);
            this.lblNormalLuminosity.Name = "lblNormalLuminosity";
            this.lblNormalLuminosity.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picNormalLuminosity_MouseClick );
            this.uiPermissionController1.SetCommandCategoryName( this.lblLuminosity, "");
            resources.ApplyResources(this.lblLuminosity, "lblLuminosity");
            this.lblLuminosity.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblLuminosity, false);
            this.lblLuminosity.Name = "lblLuminosity";
            this.uiPermissionController1.SetCommandCategoryName( this.picUpLuminosity, "");
            resources.ApplyResources(this.picUpLuminosity, "picUpLuminosity");
            this.picUpLuminosity.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picUpLuminosity, false);
            this.picUpLuminosity.Name = "picUpLuminosity";
            this.picUpLuminosity.TabStop = false;
            this.picUpLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picUpLuminosity_MouseDown );
            this.picUpLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picLuminosity_MouseUp );
            this.uiPermissionController1.SetCommandCategoryName( this.picNormalLuminosity, "");
            resources.ApplyResources(this.picNormalLuminosity, "picNormalLuminosity");
            this.picNormalLuminosity.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picNormalLuminosity, false);
            this.picNormalLuminosity.Name = "picNormalLuminosity";
            this.picNormalLuminosity.TabStop = false;
            this.picNormalLuminosity.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picNormalLuminosity_MouseClick );
            this.uiPermissionController1.SetCommandCategoryName( this.picDownLuminosity, "");
            resources.ApplyResources(this.picDownLuminosity, "picDownLuminosity");
            this.picDownLuminosity.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picDownLuminosity, false);
            this.picDownLuminosity.Name = "picDownLuminosity";
            this.picDownLuminosity.TabStop = false;
            this.picDownLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picDownLuminosity_MouseDown );
            this.picDownLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picLuminosity_MouseUp ); 
            this.pnlPreset.BackColor = System.Drawing.Color.FromArgb( 91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName( this.pnlPreset, "");
            this.pnlPreset.Controls.Add( this.lblDeletePreset);
            this.pnlPreset.Controls.Add( this.picDeletePreset);
            this.pnlPreset.Controls.Add( this.lblRegistrationPreset);
            this.pnlPreset.Controls.Add( this.cboPreset);
            this.pnlPreset.Controls.Add( this.picRegistrationPreset);
            this.pnlPreset.Controls.Add( this.lblSetPreset);
            this.pnlPreset.Controls.Add( this.picSetPreset);
            this.pnlPreset.Controls.Add(this.lblPreset); 
            this.uiPermissionController1.SetIsManageTarget( this.pnlPreset, false);
            resources.ApplyResources(this.pnlPreset, "pnlPreset");
            this.pnlPreset.Name = "pnlPreset";
            this.lblDeletePreset.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblDeletePreset, CATEGORY_TYPE_PRESET);
            resources.ApplyResources(this.lblDeletePreset, "lblDeletePreset");
            this.lblDeletePreset.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblDeletePreset, true);
            this.lblDeletePreset.Name = "lblDeletePreset";
            this.lblDeletePreset.MouseClick += new System.Windows.Forms.MouseEventHandler( this.lblDeletePreset_MouseClick );
            this.picDeletePreset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.uiPermissionController1.SetCommandCategoryName( this.picDeletePreset, CATEGORY_TYPE_PRESET);
            resources.ApplyResources(this.picDeletePreset, "picDeletePreset");
            this.picDeletePreset.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picDeletePreset, true);
            this.picDeletePreset.Name = "picDeletePreset";
            this.picDeletePreset.TabStop = false;
            this.lblRegistrationPreset.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblRegistrationPreset, CATEGORY_TYPE_PRESET);
            resources.ApplyResources(this.lblRegistrationPreset, "lblRegistrationPreset");
            this.lblRegistrationPreset.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblRegistrationPreset, true);
            this.lblRegistrationPreset.Name = "lblRegistrationPreset";
            this.lblRegistrationPreset.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picRegistrationPreset_MouseClick );
            this.uiPermissionController1.SetCommandCategoryName( this.cboPreset, "");
            this.cboPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources( this.cboPreset, "cboPreset");
            this.cboPreset.ForeColor = System.Drawing.Color.Black;
            this.cboPreset.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget( this.cboPreset, false);
            this.cboPreset.Items.AddRange(new object[] {
            resources.GetString("cboPreset.Items"),
            resources.GetString("cboPreset.Items1"),
            resources.GetString("cboPreset.Items2"),
            resources.GetString("cboPreset.Items3"),
            resources.GetString("cboPreset.Items4"),
            resources.GetString("cboPreset.Items5"),
            resources.GetString("cboPreset.Items6"),
            resources.GetString("cboPreset.Items7"),
            resources.GetString("cboPreset.Items8"),
            resources.GetString("cboPreset.Items9"),
            resources.GetString("cboPreset.Items10"),
            resources.GetString("cboPreset.Items11"),
            resources.GetString("cboPreset.Items12"),
            resources.GetString("cboPreset.Items13"),
            resources.GetString("cboPreset.Items14"),
            resources.GetString("cboPreset.Items15"),
            resources.GetString("cboPreset.Items16"),
            resources.GetString("cboPreset.Items17"),
            resources.GetString("cboPreset.Items18"),
            resources.GetString("cboPreset.Items19"),
            resources.GetString("cboPreset.Items20"),
            resources.GetString("cboPreset.Items21"),
            resources.GetString("cboPreset.Items22"),
            resources.GetString("cboPreset.Items23"),
            resources.GetString("cboPreset.Items24"),
            resources.GetString("cboPreset.Items25"),
            resources.GetString("cboPreset.Items26"),
            resources.GetString("cboPreset.Items27"),
            resources.GetString("cboPreset.Items28"),
            resources.GetString("cboPreset.Items29"),
            resources.GetString("cboPreset.Items30"),
            resources.GetString("cboPreset.Items31"),
            resources.GetString("cboPreset.Items32"),
            resources.GetString("cboPreset.Items33"),
            resources.GetString("cboPreset.Items34"),
            resources.GetString("cboPreset.Items35"),
            resources.GetString("cboPreset.Items36"),
            resources.GetString("cboPreset.Items37"),
            resources.GetString("cboPreset.Items38"),
            resources.GetString("cboPreset.Items39"),
            resources.GetString("cboPreset.Items40"),
            resources.GetString("cboPreset.Items41"),
            resources.GetString("cboPreset.Items42"),
            resources.GetString("cboPreset.Items43"),
            resources.GetString("cboPreset.Items44"),
            resources.GetString("cboPreset.Items45"),
            resources.GetString("cboPreset.Items46"),
            resources.GetString("cboPreset.Items47"),
            resources.GetString("cboPreset.Items48"),
            resources.GetString("cboPreset.Items49"),
            resources.GetString("cboPreset.Items50"),
            resources.GetString("cboPreset.Items51"),
            resources.GetString("cboPreset.Items52"),
            resources.GetString("cboPreset.Items53"),
            resources.GetString("cboPreset.Items54"),
            resources.GetString("cboPreset.Items55"),
            resources.GetString("cboPreset.Items56"),
            resources.GetString("cboPreset.Items57"),
            resources.GetString("cboPreset.Items58"),
            resources.GetString("cboPreset.Items59"),
            resources.GetString("cboPreset.Items60"),
            resources.GetString("cboPreset.Items61"),
            resources.GetString("cboPreset.Items62"),
            resources.GetString("cboPreset.Items63"),
            resources.GetString("cboPreset.Items64"),
            resources.GetString("cboPreset.Items65"),
            resources.GetString("cboPreset.Items66"),
            resources.GetString("cboPreset.Items67"),
            resources.GetString("cboPreset.Items68"),
            resources.GetString("cboPreset.Items69"),
            resources.GetString("cboPreset.Items70"),
            resources.GetString("cboPreset.Items71"),
            resources.GetString("cboPreset.Items72"),
            resources.GetString("cboPreset.Items73"),
            resources.GetString("cboPreset.Items74"),
            resources.GetString("cboPreset.Items75"),
            resources.GetString("cboPreset.Items76"),
            resources.GetString("cboPreset.Items77"),
            resources.GetString("cboPreset.Items78"),
            resources.GetString("cboPreset.Items79"),
            resources.GetString("cboPreset.Items80"),
            resources.GetString("cboPreset.Items81"),
            resources.GetString("cboPreset.Items82"),
            resources.GetString("cboPreset.Items83"),
            resources.GetString("cboPreset.Items84"),
            resources.GetString("cboPreset.Items85"),
            resources.GetString("cboPreset.Items86"),
            resources.GetString("cboPreset.Items87"),
            resources.GetString("cboPreset.Items88"),
            resources.GetString("cboPreset.Items89"),
            resources.GetString("cboPreset.Items90"),
            resources.GetString("cboPreset.Items91"),
            resources.GetString("cboPreset.Items92"),
            resources.GetString("cboPreset.Items93"),
            resources.GetString("cboPreset.Items94"),
            resources.GetString("cboPreset.Items95"),
            resources.GetString("cboPreset.Items96"),
            resources.GetString("cboPreset.Items97"),
            resources.GetString("cboPreset.Items98"),
            resources.GetString("cboPreset.Items99"),
            resources.GetString("cboPreset.Items100"),
            resources.GetString("cboPreset.Items101"),
            resources.GetString("cboPreset.Items102"),
            resources.GetString("cboPreset.Items103"),
            resources.GetString("cboPreset.Items104"),
            resources.GetString("cboPreset.Items105"),
            resources.GetString("cboPreset.Items106"),
            resources.GetString("cboPreset.Items107"),
            resources.GetString("cboPreset.Items108"),
            resources.GetString("cboPreset.Items109"),
            resources.GetString("cboPreset.Items110"),
            resources.GetString("cboPreset.Items111"),
            resources.GetString("cboPreset.Items112"),
            resources.GetString("cboPreset.Items113"),
            resources.GetString("cboPreset.Items114"),
            resources.GetString("cboPreset.Items115"),
            resources.GetString("cboPreset.Items116"),
            resources.GetString("cboPreset.Items117"),
            resources.GetString("cboPreset.Items118"),
            resources.GetString("cboPreset.Items119"),
            resources.GetString("cboPreset.Items120"),
            resources.GetString("cboPreset.Items121"),
            resources.GetString("cboPreset.Items122"),
            resources.GetString("cboPreset.Items123"),
            resources.GetString("cboPreset.Items124"),
            resources.GetString("cboPreset.Items125"),
            resources.GetString("cboPreset.Items126"),
            resources.GetString("cboPreset.Items127"),
            resources.GetString("cboPreset.Items128"),
            resources.GetString("cboPreset.Items129"),
            resources.GetString("cboPreset.Items130"),
            resources.GetString("cboPreset.Items131"),
            resources.GetString("cboPreset.Items132"),
            resources.GetString("cboPreset.Items133"),
            resources.GetString("cboPreset.Items134"),
            resources.GetString("cboPreset.Items135"),
            resources.GetString("cboPreset.Items136"),
            resources.GetString("cboPreset.Items137"),
            resources.GetString("cboPreset.Items138"),
            resources.GetString("cboPreset.Items139"),
            resources.GetString("cboPreset.Items140"),
            resources.GetString("cboPreset.Items141"),
            resources.GetString("cboPreset.Items142"),
            resources.GetString("cboPreset.Items143"),
            resources.GetString("cboPreset.Items144"),
            resources.GetString("cboPreset.Items145"),
            resources.GetString("cboPreset.Items146"),
            resources.GetString("cboPreset.Items147"),
            resources.GetString("cboPreset.Items148"),
            resources.GetString("cboPreset.Items149"),
            resources.GetString("cboPreset.Items150"),
            resources.GetString("cboPreset.Items151"),
            resources.GetString("cboPreset.Items152"),
            resources.GetString("cboPreset.Items153"),
            resources.GetString("cboPreset.Items154"),
            resources.GetString("cboPreset.Items155"),
            resources.GetString("cboPreset.Items156"),
            resources.GetString("cboPreset.Items157"),
            resources.GetString("cboPreset.Items158"),
            resources.GetString("cboPreset.Items159"),
            resources.GetString("cboPreset.Items160"),
            resources.GetString("cboPreset.Items161"),
            resources.GetString("cboPreset.Items162"),
            resources.GetString("cboPreset.Items163"),
            resources.GetString("cboPreset.Items164"),
            resources.GetString("cboPreset.Items165"),
            resources.GetString("cboPreset.Items166"),
            resources.GetString("cboPreset.Items167"),
            resources.GetString("cboPreset.Items168"),
            resources.GetString("cboPreset.Items169"),
            resources.GetString("cboPreset.Items170"),
            resources.GetString("cboPreset.Items171"),
            resources.GetString("cboPreset.Items172"),
            resources.GetString("cboPreset.Items173"),
            resources.GetString("cboPreset.Items174"),
            resources.GetString("cboPreset.Items175"),
            resources.GetString("cboPreset.Items176"),
            resources.GetString("cboPreset.Items177"),
            resources.GetString("cboPreset.Items178"),
            resources.GetString("cboPreset.Items179"),
            resources.GetString("cboPreset.Items180"),
            resources.GetString("cboPreset.Items181"),
            resources.GetString("cboPreset.Items182"),
            resources.GetString("cboPreset.Items183"),
            resources.GetString("cboPreset.Items184"),
            resources.GetString("cboPreset.Items185"),
            resources.GetString("cboPreset.Items186"),
            resources.GetString("cboPreset.Items187"),
            resources.GetString("cboPreset.Items188"),
            resources.GetString("cboPreset.Items189"),
            resources.GetString("cboPreset.Items190"),
            resources.GetString("cboPreset.Items191"),
            resources.GetString("cboPreset.Items192"),
            resources.GetString("cboPreset.Items193"),
            resources.GetString("cboPreset.Items194"),
            resources.GetString("cboPreset.Items195"),
            resources.GetString("cboPreset.Items196"),
            resources.GetString("cboPreset.Items197"),
            resources.GetString("cboPreset.Items198"),
            resources.GetString("cboPreset.Items199"),
            resources.GetString("cboPreset.Items200"),
            resources.GetString("cboPreset.Items201"),
            resources.GetString("cboPreset.Items202"),
            resources.GetString("cboPreset.Items203"),
            resources.GetString("cboPreset.Items204"),
            resources.GetString("cboPreset.Items205"),
            resources.GetString("cboPreset.Items206"),
            resources.GetString("cboPreset.Items207"),
            resources.GetString("cboPreset.Items208"),
            resources.GetString("cboPreset.Items209"),
            resources.GetString("cboPreset.Items210"),
            resources.GetString("cboPreset.Items211"),
            resources.GetString("cboPreset.Items212"),
            resources.GetString("cboPreset.Items213"),
            resources.GetString("cboPreset.Items214"),
            resources.GetString("cboPreset.Items215"),
            resources.GetString("cboPreset.Items216"),
            resources.GetString("cboPreset.Items217"),
            resources.GetString("cboPreset.Items218"),
            resources.GetString("cboPreset.Items219"),
            resources.GetString("cboPreset.Items220"),
            resources.GetString("cboPreset.Items221"),
            resources.GetString("cboPreset.Items222"),
            resources.GetString("cboPreset.Items223"),
            resources.GetString("cboPreset.Items224"),
            resources.GetString("cboPreset.Items225"),
            resources.GetString("cboPreset.Items226"),
            resources.GetString("cboPreset.Items227"),
            resources.GetString("cboPreset.Items228"),
            resources.GetString("cboPreset.Items229"),
            resources.GetString("cboPreset.Items230"),
            resources.GetString("cboPreset.Items231"),
            resources.GetString("cboPreset.Items232"),
            resources.GetString("cboPreset.Items233"),
            resources.GetString("cboPreset.Items234"),
            resources.GetString("cboPreset.Items235"),
            resources.GetString("cboPreset.Items236"),
            resources.GetString("cboPreset.Items237"),
            resources.GetString("cboPreset.Items238"),
            resources.GetString("cboPreset.Items239"),
            resources.GetString("cboPreset.Items240"),
            resources.GetString("cboPreset.Items241"),
            resources.GetString("cboPreset.Items242"),
            resources.GetString("cboPreset.Items243"),
            resources.GetString("cboPreset.Items244"),
            resources.GetString("cboPreset.Items245"),
            resources.GetString("cboPreset.Items246"),
            resources.GetString("cboPreset.Items247"),
            resources.GetString("cboPreset.Items248"),
            resources.GetString("cboPreset.Items249"),
            resources.GetString("cboPreset.Items250"),
            resources.GetString("cboPreset.Items251"),
            resources.GetString("cboPreset.Items252"),
            resources.GetString("cboPreset.Items253"),
            resources.GetString("cboPreset.Items254"),
            resources.GetString("cboPreset.Items255"),
            resources.GetString("cboPreset.Items256")});
            this.cboPreset.Name = "cboPreset";
            this.cboPreset.TabStop = false;
            this.picRegistrationPreset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.uiPermissionController1.SetCommandCategoryName( this.picRegistrationPreset, CATEGORY_TYPE_PRESET);
            resources.ApplyResources(this.picRegistrationPreset, "picRegistrationPreset");
            this.picRegistrationPreset.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picRegistrationPreset, true);
            this.picRegistrationPreset.Name = "picRegistrationPreset";
            this.picRegistrationPreset.TabStop = false;
            this.picRegistrationPreset.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picRegistrationPreset_MouseClick );
            this.lblSetPreset.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblSetPreset, "");
            resources.ApplyResources(this.lblSetPreset, "lblSetPreset");
            this.lblSetPreset.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblSetPreset, false);
            this.lblSetPreset.Name = "lblSetPreset";
            this.lblSetPreset.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picSetPreset_MouseClick );
            this.uiPermissionController1.SetCommandCategoryName( this.picSetPreset, "");
            resources.ApplyResources(this.picSetPreset, "picSetPreset");
            this.picSetPreset.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picSetPreset, false);
            this.picSetPreset.Name = "picSetPreset";
            this.picSetPreset.TabStop = false;
            this.picSetPreset.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picSetPreset_MouseClick );
            this.lblPreset.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblPreset, "");
            resources.ApplyResources(this.lblPreset, "lblPreset");
            this.lblPreset.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblPreset, false);
            this.lblPreset.Name = "lblPreset"; 
            this.pnlFocus.BackColor = System.Drawing.Color.FromArgb( 91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName( this.pnlFocus, "");
            this.pnlFocus.Controls.Add( this.lblFarFocus);
            this.pnlFocus.Controls.Add( this.lblNearFocus);
            this.pnlFocus.Controls.Add( this.lblAutoFocus);
            this.pnlFocus.Controls.Add( this.lblFocus);
            this.pnlFocus.Controls.Add( this.picFarFocus);
            this.pnlFocus.Controls.Add( this.picNearFocus);
            this.pnlFocus.Controls.Add(this.picAutoFocus); 
            this.uiPermissionController1.SetIsManageTarget( this.pnlFocus, false);
            resources.ApplyResources(this.pnlFocus, "pnlFocus");
            this.pnlFocus.Name = "pnlFocus";
            this.lblFarFocus.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblFarFocus, "");
            resources.ApplyResources(this.lblFarFocus, "lblFarFocus");
            this.lblFarFocus.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblFarFocus, false);
            this.lblFarFocus.Name = "lblFarFocus";
            this.lblFarFocus.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picFarFocus_MouseDown );
            this.lblFarFocus.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picFocus_MouseUp );
            this.lblNearFocus.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblNearFocus, "");
            resources.ApplyResources(this.lblNearFocus, "lblNearFocus");
            this.lblNearFocus.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblNearFocus, false);
            this.lblNearFocus.Name = "lblNearFocus";
            this.lblNearFocus.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picNearFocus_MouseDown );
            this.lblNearFocus.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picFocus_MouseUp );
            this.lblAutoFocus.AutoEllipsis = true;
            this.lblAutoFocus.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblAutoFocus, "");
            resources.ApplyResources(this.lblAutoFocus, "lblAutoFocus");
            this.lblAutoFocus.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblAutoFocus, false);
            this.lblAutoFocus.Name = "lblAutoFocus";
            this.lblAutoFocus.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picAutoFocus_MouseClick );
            this.uiPermissionController1.SetCommandCategoryName( this.lblFocus, "");
            resources.ApplyResources(this.lblFocus, "lblFocus");
            this.lblFocus.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblFocus, false);
            this.lblFocus.Name = "lblFocus";
            this.uiPermissionController1.SetCommandCategoryName( this.picFarFocus, "");
            resources.ApplyResources(this.picFarFocus, "picFarFocus");
            this.picFarFocus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picFarFocus, false);
            this.picFarFocus.Name = "picFarFocus";
            this.picFarFocus.TabStop = false;
            this.picFarFocus.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picFarFocus_MouseDown );
            this.picFarFocus.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picFocus_MouseUp );
            this.uiPermissionController1.SetCommandCategoryName( this.picNearFocus, "");
            resources.ApplyResources(this.picNearFocus, "picNearFocus");
            this.picNearFocus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picNearFocus, false);
            this.picNearFocus.Name = "picNearFocus";
            this.picNearFocus.TabStop = false;
            this.picNearFocus.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picNearFocus_MouseDown );
            this.picNearFocus.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picFocus_MouseUp );
            this.uiPermissionController1.SetCommandCategoryName( this.picAutoFocus, "");
            resources.ApplyResources(this.picAutoFocus, "picAutoFocus");
            this.picAutoFocus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picAutoFocus, false);
            this.picAutoFocus.Name = "picAutoFocus";
            this.picAutoFocus.TabStop = false;
            this.picAutoFocus.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picAutoFocus_MouseClick );
            this.pnlAuto.BackColor = System.Drawing.Color.FromArgb( 91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName( this.pnlAuto, "");
            this.pnlAuto.Controls.Add( this.cboAuto);
            this.pnlAuto.Controls.Add( this.lblStartAuto);
            this.pnlAuto.Controls.Add( this.lblStopAuto);
            this.pnlAuto.Controls.Add( this.lblAuto);
            this.pnlAuto.Controls.Add( this.picStopAuto);
            this.pnlAuto.Controls.Add(this.picStartAuto); 
            this.uiPermissionController1.SetIsManageTarget( this.pnlAuto, false);
            resources.ApplyResources(this.pnlAuto, "pnlAuto");
            this.pnlAuto.Name = "pnlAuto";
            this.cboAuto.BackColor = System.Drawing.SystemColors.Window;
            this.uiPermissionController1.SetCommandCategoryName( this.cboAuto, "");
            this.cboAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAuto.DropDownWidth = 300;
            resources.ApplyResources( this.cboAuto, "cboAuto");
            this.cboAuto.ForeColor = System.Drawing.Color.Black;
            this.cboAuto.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget( this.cboAuto, false);
            this.cboAuto.Items.AddRange(new object[] {
            resources.GetString("cboAuto.Items"),
            resources.GetString("cboAuto.Items1"),
            resources.GetString("cboAuto.Items2"),
            resources.GetString("cboAuto.Items3"),
            resources.GetString("cboAuto.Items4"),
            resources.GetString("cboAuto.Items5"),
            resources.GetString("cboAuto.Items6"),
            resources.GetString("cboAuto.Items7")});
            this.cboAuto.Name = "cboAuto";
            this.cboAuto.TabStop = false;
            this.lblStartAuto.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblStartAuto, "");
            resources.ApplyResources(this.lblStartAuto, "lblStartAuto");
            this.lblStartAuto.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblStartAuto, false);
            this.lblStartAuto.Name = "lblStartAuto";
            this.lblStartAuto.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picStartAuto_MouseClick );
            this.lblStopAuto.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName( this.lblStopAuto, "");
            resources.ApplyResources(this.lblStopAuto, "lblStopAuto");
            this.lblStopAuto.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblStopAuto, false);
            this.lblStopAuto.Name = "lblStopAuto";
            this.lblStopAuto.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picEndAuto_MouseClick );
            this.uiPermissionController1.SetCommandCategoryName( this.lblAuto, "");
            resources.ApplyResources(this.lblAuto, "lblAuto");
            this.lblAuto.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblAuto, false);
            this.lblAuto.Name = "lblAuto";
            this.uiPermissionController1.SetCommandCategoryName( this.picStopAuto, "");
            resources.ApplyResources(this.picStopAuto, "picStopAuto");
            this.picStopAuto.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picStopAuto, false);
            this.picStopAuto.Name = "picStopAuto";
            this.picStopAuto.TabStop = false;
            this.picStopAuto.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picEndAuto_MouseClick );
            this.uiPermissionController1.SetCommandCategoryName( this.picStartAuto, "");
            resources.ApplyResources(this.picStartAuto, "picStartAuto");
            this.picStartAuto.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
            this.uiPermissionController1.SetIsManageTarget( this.picStartAuto, false);
            this.picStartAuto.Name = "picStartAuto";
            this.picStartAuto.TabStop = false;
            this.picStartAuto.MouseClick += new System.Windows.Forms.MouseEventHandler( this.picStartAuto_MouseClick ); 
            this.pnlHddControl.BackColor = System.Drawing.Color.FromArgb( 91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName( this.pnlHddControl, "");
            this.pnlHddControl.Controls.Add(this.picPanTilt); 
            this.uiPermissionController1.SetIsManageTarget( this.pnlHddControl, false);
            resources.ApplyResources(this.pnlHddControl, "pnlHddControl");
            this.pnlHddControl.Name = "pnlHddControl"; 
            this.picPanTilt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0xff)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.uiPermissionController1.SetCommandCategoryName( this.picPanTilt, "");
            resources.ApplyResources(this.picPanTilt, "picPanTilt");
            this.picPanTilt.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_cntl;
            this.uiPermissionController1.SetIsManageTarget( this.picPanTilt, false);
            this.picPanTilt.Name = "picPanTilt";
            this.picPanTilt.TabStop = false;
            this.picPanTilt.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picPanTilt_MouseDown );
            this.picPanTilt.MouseLeave += new System.EventHandler( this.picPanTilt_MouseLeave );
            this.picPanTilt.MouseMove += new System.Windows.Forms.MouseEventHandler( this.picPanTilt_MouseMove );
            this.picPanTilt.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picPanTilt_MouseUp );
            this.pnlZoom.BackColor = System.Drawing.Color.FromArgb( 91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName( this.pnlZoom, "");
            this.pnlZoom.Controls.Add( this.picResetZoom);
            this.pnlZoom.Controls.Add( this.lblZoom);
            this.pnlZoom.Controls.Add( this.picPlusZoom);
            this.pnlZoom.Controls.Add(this.picMinusZoom); 
            this.uiPermissionController1.SetIsManageTarget( this.pnlZoom, false);
            resources.ApplyResources(this.pnlZoom, "pnlZoom");
            this.pnlZoom.Name = "pnlZoom";
            this.uiPermissionController1.SetCommandCategoryName( this.picResetZoom, "");
            resources.ApplyResources(this.picResetZoom, "picResetZoom");
            this.picResetZoom.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_btn_zoom_reset;
            this.uiPermissionController1.SetIsManageTarget( this.picResetZoom, false);
            this.picResetZoom.Name = "picResetZoom";
            this.picResetZoom.TabStop = false;
            this.picResetZoom.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picResetZoom_MouseDown );
            this.uiPermissionController1.SetCommandCategoryName( this.lblZoom, "");
            resources.ApplyResources(this.lblZoom, "lblZoom");
            this.lblZoom.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget( this.lblZoom, false);
            this.lblZoom.Name = "lblZoom";
            this.uiPermissionController1.SetCommandCategoryName( this.picPlusZoom, "");
            resources.ApplyResources(this.picPlusZoom, "picPlusZoom");
            this.picPlusZoom.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_btn_zoom_up;
            this.uiPermissionController1.SetIsManageTarget( this.picPlusZoom, false);
            this.picPlusZoom.Name = "picPlusZoom";
            this.picPlusZoom.TabStop = false;
            this.picPlusZoom.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picPlusZoom_MouseDown );
            this.picPlusZoom.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picZoom_MouseUp );
            this.uiPermissionController1.SetCommandCategoryName( this.picMinusZoom, "");
            resources.ApplyResources(this.picMinusZoom, "picMinusZoom");
            this.picMinusZoom.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_btn_zoom_down;
            this.uiPermissionController1.SetIsManageTarget( this.picMinusZoom, false);
            this.picMinusZoom.Name = "picMinusZoom";
            this.picMinusZoom.TabStop = false;
            this.picMinusZoom.MouseDown += new System.Windows.Forms.MouseEventHandler( this.picMinusZoom_MouseDown );
            this.picMinusZoom.MouseUp += new System.Windows.Forms.MouseEventHandler( this.picZoom_MouseUp ); 
            // 
            // pnlMicSetup
            // 
            this.pnlMicSetup.BackColor = System.Drawing.Color.FromArgb( 51, 51, 51);
            resources.ApplyResources(this.pnlMicSetup, "pnlMicSetup"); 
        }	
	}
} 
