using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.MessageLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.LogicMain;
using Lorvolin.Bus.Asx.Gui.Common;
using Lorvolin.Bus.Asx.Gui.Common.BaseForm;
using Lorvolin.Bus.Asx.Gui.MainAP;
using CommonConst = Lorvolin.Bus.Asx.FW.CommonConst;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
   /// <summary>
   /// メインフォーム表示(リアルモニター)
   /// </summary>
   public partial class LiveMainFormIP : Form
   {
      /// <summary>
      /// デザイナー
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveMainFormIP));
         this.mnuLiveMainPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.mnuGroupChangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuSequenceChangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuSequenceStartStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuInfomationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuInfomationGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuInfomationCameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuAvmdInfo = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuAvmdFrame = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuAvmdFrame2 = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuAvmdTraceLine = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuAlarmModeCancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuAllScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuAllScreenClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.uiaImageArea = new Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC();
         this.picDummyScreen = new System.Windows.Forms.PictureBox();
         this.msgTimerstillPicture = new System.Windows.Forms.Timer(this.components);
         this.cmnImageArea = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.cmnStillPicturePreservation = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnPrint = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnFaceImageSelect = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnParticularPersonQuickSearch = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnParticularPersonSetFilter1 = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnParticularPersonSetFilter2 = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnFaceSearchSetFilter1 = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnFaceSearchSetFilter2 = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnElectronicZoom = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnElectronicZoom1 = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnElectronicZoom2 = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnElectronicZoom4 = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnElectronicZoom8 = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnDownload = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnLockOn = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnFishEyeDecode = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnFishEyeDecodeFishEye = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnFishEyeDecode1PTZ = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnFishEyeDecode4PTZ = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnFishEyeDisplay = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnFaceImageSelect = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnClear = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnVolume = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.cmnVolumeUp = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnVolumeNormal = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnVolumeDown = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnEquipment = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.cmnEquipmentStartBrowser = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnEquipmentSeparator = new System.Windows.Forms.ToolStripSeparator();
         this.cmnEquipmentResetIcon = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnSearchResult = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.cmnSearchResultGroupPlay = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnSearchResultDownload = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.mnuCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.uiPermissionController1 = new Lorvolin.Bus.Asx.FW.Account.UIPermissionController(this.components);
         this.msgTimerPrint = new System.Windows.Forms.Timer(this.components);
         this.tmrImageUpdate = new System.Windows.Forms.Timer(this.components);
         this.msgTimerstillErrorMessage = new System.Windows.Forms.Timer(this.components);
         this.cmnPcMorRectEdit = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuFaceFrame = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuEvMode = new System.Windows.Forms.ToolStripMenuItem();
         this.cmnImageAreaSep1 = new System.Windows.Forms.ToolStripSeparator();
         this.cmnImageAreaSep2 = new System.Windows.Forms.ToolStripSeparator();
         this.cmnCroppingRectDisplayMode = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuLiveMainPopUp.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).BeginInit();
         this.cmnImageArea.SuspendLayout();
         this.cmnVolume.SuspendLayout();
         this.cmnEquipment.SuspendLayout();
         this.cmnSearchResult.SuspendLayout();
         this.mnuPopUp.SuspendLayout();
         this.SuspendLayout();
         // 
         // mnuLiveMainPopUp
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuLiveMainPopUp, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuLiveMainPopUp, false);
         this.mnuLiveMainPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupChangToolStripMenuItem,
            this.mnuSequenceChangToolStripMenuItem,
            this.mnuSequenceStartStopToolStripMenuItem,
            this.mnuInfomationToolStripMenuItem,
            this.mnuFaceFrame,
            this.mnuEvMode,
            this.mnuAvmdInfo,
            this.mnuAlarmModeCancelToolStripMenuItem,
            this.mnuAllScreenToolStripMenuItem,
            this.mnuAllScreenClearToolStripMenuItem,
            this.mnuEndToolStripMenuItem});
         this.mnuLiveMainPopUp.Name = "mnuLiveMain";
         resources.ApplyResources(this.mnuLiveMainPopUp, "mnuLiveMainPopUp");
         this.mnuLiveMainPopUp.Opening += new System.ComponentModel.CancelEventHandler(this.mnuLiveMainPopUp_Opening);
         // 
         // mnuGroupChangToolStripMenuItem
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuGroupChangToolStripMenuItem, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuGroupChangToolStripMenuItem, false);
         this.mnuGroupChangToolStripMenuItem.Name = "mnuGroupChangToolStripMenuItem";
         resources.ApplyResources(this.mnuGroupChangToolStripMenuItem, "mnuGroupChangToolStripMenuItem");
         // 
         // mnuSequenceChangToolStripMenuItem
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuSequenceChangToolStripMenuItem, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuSequenceChangToolStripMenuItem, false);
         this.mnuSequenceChangToolStripMenuItem.Name = "mnuSequenceChangToolStripMenuItem";
         resources.ApplyResources(this.mnuSequenceChangToolStripMenuItem, "mnuSequenceChangToolStripMenuItem");
         // 
         // mnuSequenceStartStopToolStripMenuItem
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuSequenceStartStopToolStripMenuItem, "");
         resources.ApplyResources(this.mnuSequenceStartStopToolStripMenuItem, "mnuSequenceStartStopToolStripMenuItem");
         this.uiPermissionController1.SetIsManageTarget(this.mnuSequenceStartStopToolStripMenuItem, false);
         this.mnuSequenceStartStopToolStripMenuItem.Name = "mnuSequenceStartStopToolStripMenuItem";
         this.mnuSequenceStartStopToolStripMenuItem.Click += new System.EventHandler(this.mnuSequenceStartStopToolStripMenuItem_Click);
         // 
         // mnuInfomationToolStripMenuItem
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuInfomationToolStripMenuItem, "");
         this.mnuInfomationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInfomationGroupToolStripMenuItem,
            this.mnuInfomationCameraToolStripMenuItem});
         this.uiPermissionController1.SetIsManageTarget(this.mnuInfomationToolStripMenuItem, false);
         this.mnuInfomationToolStripMenuItem.Name = "mnuInfomationToolStripMenuItem";
         resources.ApplyResources(this.mnuInfomationToolStripMenuItem, "mnuInfomationToolStripMenuItem");
         // 
         // mnuInfomationGroupToolStripMenuItem
         // 
         this.mnuInfomationGroupToolStripMenuItem.Checked = true;
         this.mnuInfomationGroupToolStripMenuItem.CheckOnClick = true;
         this.mnuInfomationGroupToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.mnuInfomationGroupToolStripMenuItem, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuInfomationGroupToolStripMenuItem, false);
         this.mnuInfomationGroupToolStripMenuItem.Name = "mnuInfomationGroupToolStripMenuItem";
         resources.ApplyResources(this.mnuInfomationGroupToolStripMenuItem, "mnuInfomationGroupToolStripMenuItem");
         this.mnuInfomationGroupToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuInfomationGroupToolStripMenuItem_CheckStateChanged);
         this.mnuInfomationGroupToolStripMenuItem.Click += new System.EventHandler(this.mnuInfomationGroupToolStripMenuItem_Click);
         // 
         // mnuInfomationCameraToolStripMenuItem
         // 
         this.mnuInfomationCameraToolStripMenuItem.CheckOnClick = true;
         this.uiPermissionController1.SetCommandCategoryName(this.mnuInfomationCameraToolStripMenuItem, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuInfomationCameraToolStripMenuItem, false);
         this.mnuInfomationCameraToolStripMenuItem.Name = "mnuInfomationCameraToolStripMenuItem";
         resources.ApplyResources(this.mnuInfomationCameraToolStripMenuItem, "mnuInfomationCameraToolStripMenuItem");
         this.mnuInfomationCameraToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuInfomationCameraToolStripMenuItem_CheckStateChanged);
         this.mnuInfomationCameraToolStripMenuItem.Click += new System.EventHandler(this.mnuInfomationCameraToolStripMenuItem_Click);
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
         // mnuAlarmModeCancelToolStripMenuItem
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuAlarmModeCancelToolStripMenuItem, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuAlarmModeCancelToolStripMenuItem, false);
         this.mnuAlarmModeCancelToolStripMenuItem.Name = "mnuAlarmModeCancelToolStripMenuItem";
         resources.ApplyResources(this.mnuAlarmModeCancelToolStripMenuItem, "mnuAlarmModeCancelToolStripMenuItem");
         this.mnuAlarmModeCancelToolStripMenuItem.Click += new System.EventHandler(this.mnuAlarmModeCancelToolStripMenuItem_Click);
         // 
         // mnuAllScreenToolStripMenuItem
         // 
         this.mnuAllScreenToolStripMenuItem.CheckOnClick = true;
         this.uiPermissionController1.SetCommandCategoryName(this.mnuAllScreenToolStripMenuItem, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuAllScreenToolStripMenuItem, false);
         this.mnuAllScreenToolStripMenuItem.Name = "mnuAllScreenToolStripMenuItem";
         resources.ApplyResources(this.mnuAllScreenToolStripMenuItem, "mnuAllScreenToolStripMenuItem");
         this.mnuAllScreenToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_CheckStateChanged);
         this.mnuAllScreenToolStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_Click);
         // 
         // mnuAllScreenClearToolStripMenuItem
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuAllScreenClearToolStripMenuItem, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuAllScreenClearToolStripMenuItem, false);
         this.mnuAllScreenClearToolStripMenuItem.Name = "mnuAllScreenClearToolStripMenuItem";
         resources.ApplyResources(this.mnuAllScreenClearToolStripMenuItem, "mnuAllScreenClearToolStripMenuItem");
         this.mnuAllScreenClearToolStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenClearToolStripMenuItem_Click);
         // 
         // mnuEndToolStripMenuItem
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuEndToolStripMenuItem, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuEndToolStripMenuItem, false);
         this.mnuEndToolStripMenuItem.Name = "mnuEndToolStripMenuItem";
         resources.ApplyResources(this.mnuEndToolStripMenuItem, "mnuEndToolStripMenuItem");
         this.mnuEndToolStripMenuItem.Click += new System.EventHandler(this.mnuEndToolStripMenuItem_Click);
         // 
         // uiaImageArea
         // 
         resources.ApplyResources(this.uiaImageArea, "uiaImageArea");
         this.uiaImageArea.AreaPosition = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.AreaPositionType.NO1;
         this.uiaImageArea.AudioAreaStop = 0;
         this.uiaImageArea.AvmdAreaMode = 0;
         this.uiaImageArea.AvmdFrameColorAfter = 0;
         this.uiaImageArea.AvmdFrameColorBefore = 0;
         this.uiaImageArea.AvmdFrameConfigIdCategory = 0;
         this.uiaImageArea.AvmdFrameSize = 0;
         this.uiaImageArea.AvmdFrameValid = 0;
         this.uiaImageArea.AvmdTraceLineColor = 0;
         this.uiaImageArea.AvmdTraceLineSize = 0;
         this.uiaImageArea.BackColor = System.Drawing.Color.Black;
         this.uiaImageArea.CameraTextPosition = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.CameraTextPositionType.RIGHT_UP;
         this.uiaImageArea.ClickScreenChanges = false;
         this.uiPermissionController1.SetCommandCategoryName(this.uiaImageArea, "");
         this.uiaImageArea.DateFormat = AsDateFormat.ASDF_YMD_24;
         this.uiaImageArea.ImageDisplayMethod = 0;
         this.uiPermissionController1.SetIsManageTarget(this.uiaImageArea, false);
         this.uiaImageArea.MarkerModeArea = 0;
         this.uiaImageArea.MarkerSize1 = 0;
         this.uiaImageArea.MarkerSize16 = 0;
         this.uiaImageArea.MarkerSize4 = 0;
         this.uiaImageArea.MarkerSize6 = 0;
         this.uiaImageArea.MarkerSize9 = 0;
         this.uiaImageArea.Monitor = AsLogicMain.AppType.AppType_Main;
         this.uiaImageArea.Mute = 0;
         this.uiaImageArea.Name = "uiaImageArea";
         this.uiaImageArea.ParentImageCount = 1;
         this.uiaImageArea.PlayState = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.PlayStateType.LIVE;
         this.uiaImageArea.Playtime = ((Lorvolin.Bus.Asx.FW.DateLib.AsDateTime)(resources.GetObject("uiaImageArea.Playtime")));
         this.uiaImageArea.ProcNo = 0;
         this.uiaImageArea.SelectAreaElectronicZoom = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.ElectronicZoomType.X1;
         this.uiaImageArea.SelectFrame = false;
         this.uiaImageArea.SelectFrame_NoRefresh = false;
         this.uiaImageArea.Sequence = false;
         this.uiaImageArea.ShareMemMutex = null;
         this.uiaImageArea.SmoothFastPlayModeReg = 0;
         this.uiaImageArea.TraceLineTime = 0;
         this.uiaImageArea.TraceLineValid = 0;
         this.uiaImageArea.Volume = 0;
         this.uiaImageArea.AreaModeChange += new Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.NumberOfAreaChange(this.uiaImageArea_AreaModeChange);
         this.uiaImageArea.AreaPanTiltClick += new ImageClickEventHandler(this.uiaImageArea_AreaPanTiltClick);
         this.uiaImageArea.SelectAreaChanging += new System.EventHandler(this.uiaImageArea_SelectAreaChanging);
         this.uiaImageArea.AreaDragAndZoom += new Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.AreaDragAndZoomDelegate(this.uiaImageArea_DragAndZoom);
         this.uiaImageArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiaImageArea_MouseDown);
         this.uiaImageArea.AreaClick += new System.EventHandler(this.uiaImageArea_AreaClick);
         // 
         // picDummyScreen
         // 
         this.picDummyScreen.BackColor = System.Drawing.Color.Transparent;
         this.uiPermissionController1.SetCommandCategoryName(this.picDummyScreen, "");
         this.uiPermissionController1.SetIsManageTarget(this.picDummyScreen, false);
         resources.ApplyResources(this.picDummyScreen, "picDummyScreen");
         this.picDummyScreen.Name = "picDummyScreen";
         this.picDummyScreen.TabStop = false;
         // 
         // msgTimerstillPicture
         // 
         this.msgTimerstillPicture.Tick += new System.EventHandler(this.msgTimerStillPicture_Tick);
         // 
         // cmnImageArea
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnImageArea, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnImageArea, false);
         this.cmnImageArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnStillPicturePreservation,
            this.cmnPrint,
            this.cmnImageAreaSep1,
            this.cmnFaceImageSelect,
            this.cmnParticularPersonQuickSearch,
            this.cmnParticularPersonSetFilter1,
            this.cmnParticularPersonSetFilter2,
            this.cmnFaceSearchSetFilter1,
            this.cmnFaceSearchSetFilter2,
            this.cmnImageAreaSep2,
            this.cmnElectronicZoom,
            this.cmnDownload,
            this.cmnLockOn,
            this.cmnFishEyeDecode,
            this.cmnFishEyeDisplay,
            this.cmnCroppingRectDisplayMode,
            this.cmnPcMorRectEdit,
            this.cmnClear});
         this.cmnImageArea.Name = "cmnImageArea";
         resources.ApplyResources(this.cmnImageArea, "cmnImageArea");
         this.cmnImageArea.Opening += new System.ComponentModel.CancelEventHandler(this.cmnImageArea_Opening);
         // 
         // cmnStillPicturePreservation
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnStillPicturePreservation, "print");
         this.uiPermissionController1.SetIsManageTarget(this.cmnStillPicturePreservation, true);
         this.cmnStillPicturePreservation.Name = "cmnStillPicturePreservation";
         resources.ApplyResources(this.cmnStillPicturePreservation, "cmnStillPicturePreservation");
         this.cmnStillPicturePreservation.Click += new System.EventHandler(this.cmnStillPicturePreservation_Click);
         // 
         // cmnPrint
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnPrint, "print");
         this.uiPermissionController1.SetIsManageTarget(this.cmnPrint, true);
         this.cmnPrint.Name = "cmnPrint";
         resources.ApplyResources(this.cmnPrint, "cmnPrint");
         this.cmnPrint.Click += new System.EventHandler(this.cmnPrint_Click);
         // 
         // cmnParticularPersonQuickSearch
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnParticularPersonQuickSearch, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnParticularPersonQuickSearch, false);
         this.cmnParticularPersonQuickSearch.Name = "cmnParticularPersonQuickSearch";
         resources.ApplyResources(this.cmnParticularPersonQuickSearch, "cmnParticularPersonQuickSearch");
         this.cmnParticularPersonQuickSearch.Click += new System.EventHandler(this.cmnParticularPersonQuickSearch_Click);
         // 
         // cmnParticularPersonSetFilter1
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnParticularPersonSetFilter1, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnParticularPersonSetFilter1, false);
         this.cmnParticularPersonSetFilter1.Name = "cmnParticularPersonSetFilter1";
         resources.ApplyResources(this.cmnParticularPersonSetFilter1, "cmnParticularPersonSetFilter1");
         this.cmnParticularPersonSetFilter1.Click += new System.EventHandler(this.cmnParticularPersonSetFilter1_Click);
         // 
         // cmnParticularPersonSetFilter2
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnParticularPersonSetFilter2, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnParticularPersonSetFilter2, false);
         this.cmnParticularPersonSetFilter2.Name = "cmnParticularPersonSetFilter2";
         resources.ApplyResources(this.cmnParticularPersonSetFilter2, "cmnParticularPersonSetFilter2");
         this.cmnParticularPersonSetFilter2.Click += new System.EventHandler(this.cmnParticularPersonSetFilter2_Click);
         // 
         // cmnFaceSearchSetFilter1
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnFaceSearchSetFilter1, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnFaceSearchSetFilter1, false);
         this.cmnFaceSearchSetFilter1.Name = "cmnFaceSearchSetFilter1";
         resources.ApplyResources(this.cmnFaceSearchSetFilter1, "cmnFaceSearchSetFilter1");
         this.cmnFaceSearchSetFilter1.Click += new System.EventHandler(this.cmnFaceSearchSetFilter1_Click);
         // 
         // cmnFaceSearchSetFilter2
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnFaceSearchSetFilter2, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnFaceSearchSetFilter2, false);
         this.cmnFaceSearchSetFilter2.Name = "cmnFaceSearchSetFilter2";
         resources.ApplyResources(this.cmnFaceSearchSetFilter2, "cmnFaceSearchSetFilter2");
         this.cmnFaceSearchSetFilter2.Click += new System.EventHandler(this.cmnFaceSearchSetFilter2_Click);
         // 
         // cmnElectronicZoom
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom, "");
         this.cmnElectronicZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnElectronicZoom1,
            this.cmnElectronicZoom2,
            this.cmnElectronicZoom4,
            this.cmnElectronicZoom8});
         this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom, false);
         this.cmnElectronicZoom.Name = "cmnElectronicZoom";
         resources.ApplyResources(this.cmnElectronicZoom, "cmnElectronicZoom");
         // 
         // cmnElectronicZoom1
         // 
         this.cmnElectronicZoom1.Checked = true;
         this.cmnElectronicZoom1.CheckOnClick = true;
         this.cmnElectronicZoom1.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom1, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom1, false);
         this.cmnElectronicZoom1.Name = "cmnElectronicZoom1";
         resources.ApplyResources(this.cmnElectronicZoom1, "cmnElectronicZoom1");
         this.cmnElectronicZoom1.Click += new System.EventHandler(this.cmnElectronicZoom1_Click);
         // 
         // cmnElectronicZoom2
         // 
         this.cmnElectronicZoom2.Checked = true;
         this.cmnElectronicZoom2.CheckOnClick = true;
         this.cmnElectronicZoom2.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom2, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom2, false);
         this.cmnElectronicZoom2.Name = "cmnElectronicZoom2";
         resources.ApplyResources(this.cmnElectronicZoom2, "cmnElectronicZoom2");
         this.cmnElectronicZoom2.Click += new System.EventHandler(this.cmnElectronicZoom2_Click);
         // 
         // cmnElectronicZoom4
         // 
         this.cmnElectronicZoom4.Checked = true;
         this.cmnElectronicZoom4.CheckOnClick = true;
         this.cmnElectronicZoom4.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom4, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom4, false);
         this.cmnElectronicZoom4.Name = "cmnElectronicZoom4";
         resources.ApplyResources(this.cmnElectronicZoom4, "cmnElectronicZoom4");
         this.cmnElectronicZoom4.Click += new System.EventHandler(this.cmnElectronicZoom4_Click);
         // 
         // cmnElectronicZoom8
         // 
         this.cmnElectronicZoom8.Checked = true;
         this.cmnElectronicZoom8.CheckOnClick = true;
         this.cmnElectronicZoom8.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom8, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom8, false);
         this.cmnElectronicZoom8.Name = "cmnElectronicZoom8";
         resources.ApplyResources(this.cmnElectronicZoom8, "cmnElectronicZoom8");
         this.cmnElectronicZoom8.Click += new System.EventHandler(this.cmnElectronicZoom8_Click);
         // 
         // cmnDownload
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnDownload, CATEGORY_TYPE_DOWNLOAD);
         this.uiPermissionController1.SetIsManageTarget(this.cmnDownload, true);
         this.cmnDownload.Name = "cmnDownload";
         resources.ApplyResources(this.cmnDownload, "cmnDownload");
         this.cmnDownload.Tag = "5";
         this.cmnDownload.Click += new System.EventHandler(this.cmnDownload_Click);
         // 
         // cmnLockOn
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnLockOn, CATEGORY_TYPE_CONTROL);
         this.uiPermissionController1.SetIsManageTarget(this.cmnLockOn, true);
         this.cmnLockOn.Name = "cmnLockOn";
         resources.ApplyResources(this.cmnLockOn, "cmnLockOn");
         this.cmnLockOn.Click += new System.EventHandler(this.cmnLockOn_Click);
         // 
         // cmnFishEyeDecode
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDecode, "");
         this.cmnFishEyeDecode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnFishEyeDecodeFishEye,
            this.cmnFishEyeDecode1PTZ,
            this.cmnFishEyeDecode4PTZ});
         this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDecode, false);
         this.cmnFishEyeDecode.Name = "cmnFishEyeDecode";
         resources.ApplyResources(this.cmnFishEyeDecode, "cmnFishEyeDecode");
         // 
         // cmnFishEyeDecodeFishEye
         // 
         this.cmnFishEyeDecodeFishEye.Checked = true;
         this.cmnFishEyeDecodeFishEye.CheckOnClick = true;
         this.cmnFishEyeDecodeFishEye.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDecodeFishEye, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDecodeFishEye, false);
         this.cmnFishEyeDecodeFishEye.Name = "cmnFishEyeDecodeFishEye";
         resources.ApplyResources(this.cmnFishEyeDecodeFishEye, "cmnFishEyeDecodeFishEye");
         this.cmnFishEyeDecodeFishEye.Click += new System.EventHandler(this.cmnFishEyeDecodeFishEye_Click);
         // 
         // cmnFishEyeDecode1PTZ
         // 
         this.cmnFishEyeDecode1PTZ.Checked = true;
         this.cmnFishEyeDecode1PTZ.CheckOnClick = true;
         this.cmnFishEyeDecode1PTZ.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDecode1PTZ, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDecode1PTZ, false);
         this.cmnFishEyeDecode1PTZ.Name = "cmnFishEyeDecode1PTZ";
         resources.ApplyResources(this.cmnFishEyeDecode1PTZ, "cmnFishEyeDecode1PTZ");
         this.cmnFishEyeDecode1PTZ.Click += new System.EventHandler(this.cmnFishEyeDecode1PTZ_Click);
         // 
         // cmnFishEyeDecode4PTZ
         // 
         this.cmnFishEyeDecode4PTZ.Checked = true;
         this.cmnFishEyeDecode4PTZ.CheckOnClick = true;
         this.cmnFishEyeDecode4PTZ.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDecode4PTZ, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDecode4PTZ, false);
         this.cmnFishEyeDecode4PTZ.Name = "cmnFishEyeDecode4PTZ";
         resources.ApplyResources(this.cmnFishEyeDecode4PTZ, "cmnFishEyeDecode4PTZ");
         this.cmnFishEyeDecode4PTZ.Click += new System.EventHandler(this.cmnFishEyeDecode4PTZ_Click);
         // 
         // cmnFishEyeDisplay
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDisplay, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDisplay, false);
         this.cmnFishEyeDisplay.Name = "cmnFishEyeDisplay";
         resources.ApplyResources(this.cmnFishEyeDisplay, "cmnFishEyeDisplay");
         this.cmnFishEyeDisplay.Click += new System.EventHandler(this.cmnFishEyeDisplay_Click);
         // 
         // cmnFaceImageSelect
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnFaceImageSelect, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnFaceImageSelect, false);
         this.cmnFaceImageSelect.Name = "cmnFaceImageSelect";
         resources.ApplyResources(this.cmnFaceImageSelect, "cmnFaceImageSelect");
         this.cmnFaceImageSelect.Click += new System.EventHandler(this.cmnFaceImageSelect_Click);
         // 
         // cmnClear
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnClear, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnClear, false);
         this.cmnClear.Name = "cmnClear";
         resources.ApplyResources(this.cmnClear, "cmnClear");
         this.cmnClear.Click += new System.EventHandler(this.cmnClear_Click);
         // 
         // cmnVolume
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnVolume, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnVolume, false);
         this.cmnVolume.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnVolumeUp,
            this.cmnVolumeNormal,
            this.cmnVolumeDown});
         this.cmnVolume.Name = "cmnVolume";
         resources.ApplyResources(this.cmnVolume, "cmnVolume");
         // 
         // cmnVolumeUp
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeUp, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeUp, false);
         this.cmnVolumeUp.Name = "cmnVolumeUp";
         resources.ApplyResources(this.cmnVolumeUp, "cmnVolumeUp");
         // 
         // cmnVolumeNormal
         // 
         this.cmnVolumeNormal.Checked = true;
         this.cmnVolumeNormal.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeNormal, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeNormal, false);
         this.cmnVolumeNormal.Name = "cmnVolumeNormal";
         resources.ApplyResources(this.cmnVolumeNormal, "cmnVolumeNormal");
         // 
         // cmnVolumeDown
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeDown, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeDown, false);
         this.cmnVolumeDown.Name = "cmnVolumeDown";
         resources.ApplyResources(this.cmnVolumeDown, "cmnVolumeDown");
         // 
         // cmnEquipment
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnEquipment, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnEquipment, false);
         this.cmnEquipment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnEquipmentStartBrowser,
            this.cmnEquipmentSeparator,
            this.cmnEquipmentResetIcon});
         this.cmnEquipment.Name = "cmnEquipment";
         resources.ApplyResources(this.cmnEquipment, "cmnEquipment");
         // 
         // cmnEquipmentStartBrowser
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnEquipmentStartBrowser, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnEquipmentStartBrowser, false);
         this.cmnEquipmentStartBrowser.Name = "cmnEquipmentStartBrowser";
         resources.ApplyResources(this.cmnEquipmentStartBrowser, "cmnEquipmentStartBrowser");
         // 
         // cmnEquipmentSeparator
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnEquipmentSeparator, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnEquipmentSeparator, false);
         this.cmnEquipmentSeparator.Name = "cmnEquipmentSeparator";
         resources.ApplyResources(this.cmnEquipmentSeparator, "cmnEquipmentSeparator");
         // 
         // cmnEquipmentResetIcon
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnEquipmentResetIcon, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnEquipmentResetIcon, false);
         this.cmnEquipmentResetIcon.Name = "cmnEquipmentResetIcon";
         resources.ApplyResources(this.cmnEquipmentResetIcon, "cmnEquipmentResetIcon");
         // 
         // cmnSearchResult
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResult, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResult, false);
         this.cmnSearchResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnSearchResultGroupPlay,
            this.cmnSearchResultDownload});
         this.cmnSearchResult.Name = "cmnSearchResult";
         resources.ApplyResources(this.cmnSearchResult, "cmnSearchResult");
         // 
         // cmnSearchResultGroupPlay
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResultGroupPlay, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResultGroupPlay, false);
         this.cmnSearchResultGroupPlay.Name = "cmnSearchResultGroupPlay";
         resources.ApplyResources(this.cmnSearchResultGroupPlay, "cmnSearchResultGroupPlay");
         // 
         // cmnSearchResultDownload
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResultDownload, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResultDownload, false);
         this.cmnSearchResultDownload.Name = "cmnSearchResultDownload";
         resources.ApplyResources(this.cmnSearchResultDownload, "cmnSearchResultDownload");
         // 
         // mnuPopUp
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuPopUp, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuPopUp, false);
         this.mnuPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCloseToolStripMenuItem,
            this.mnuExitToolStripMenuItem});
         this.mnuPopUp.Name = "mnuPopUp";
         resources.ApplyResources(this.mnuPopUp, "mnuPopUp");
         this.mnuPopUp.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.mnuPopUp_Closed);
         // 
         // mnuCloseToolStripMenuItem
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuCloseToolStripMenuItem, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuCloseToolStripMenuItem, false);
         this.mnuCloseToolStripMenuItem.Name = "mnuCloseToolStripMenuItem";
         resources.ApplyResources(this.mnuCloseToolStripMenuItem, "mnuCloseToolStripMenuItem");
         this.mnuCloseToolStripMenuItem.Click += new System.EventHandler(this.mnuCloseToolStripMenuItem_Click);
         // 
         // mnuExitToolStripMenuItem
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.mnuExitToolStripMenuItem, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuExitToolStripMenuItem, false);
         this.mnuExitToolStripMenuItem.Name = "mnuExitToolStripMenuItem";
         resources.ApplyResources(this.mnuExitToolStripMenuItem, "mnuExitToolStripMenuItem");
         this.mnuExitToolStripMenuItem.Click += new System.EventHandler(this.mnuExitToolStripMenuItem_Click);
         // 
         // msgTimerPrint
         // 
         this.msgTimerPrint.Tick += new System.EventHandler(this.msgTimerPrint_Tick);
         // 
         // tmrImageUpdate
         // 
         this.tmrImageUpdate.Interval = 3000;
         this.tmrImageUpdate.Tick += new System.EventHandler(this.tmrImageUpdate_Tick);
         // 
         // msgTimerstillErrorMessage
         // 
         this.msgTimerstillErrorMessage.Tick += new System.EventHandler(this.msgTimerstillErrorMessage_Tick);
         // 
         // cmnPcMorRectEdit
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnPcMorRectEdit, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnPcMorRectEdit, false);
         this.cmnPcMorRectEdit.Name = "cmnPcMorRectEdit";
         resources.ApplyResources(this.cmnPcMorRectEdit, "cmnPcMorRectEdit");
         this.cmnPcMorRectEdit.Click += new System.EventHandler(this.cmnPcMorRectEdit_Click);
         // 
         // mnuFaceFrame
         // 
         this.mnuFaceFrame.Checked = true;
         this.mnuFaceFrame.CheckOnClick = true;
         this.mnuFaceFrame.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.mnuFaceFrame, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuFaceFrame, false);
         this.mnuFaceFrame.Name = "mnuFaceFrame";
         resources.ApplyResources(this.mnuFaceFrame, "mnuFaceFrame");
         this.mnuFaceFrame.CheckedChanged += new System.EventHandler(this.mnuFaceFrame_CheckedChanged);
         // 
         // mnuEvMode
         // 
         this.mnuEvMode.Checked = true;
         this.mnuEvMode.CheckOnClick = true;
         this.mnuEvMode.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.mnuEvMode, "");
         this.uiPermissionController1.SetIsManageTarget(this.mnuEvMode, false);
         this.mnuEvMode.Name = "mnuEvMode";
         resources.ApplyResources(this.mnuEvMode, "mnuEvMode");
         this.mnuEvMode.CheckedChanged += new System.EventHandler(this.mnuEvMode_CheckedChanged);
         // 
         // cmnImageAreaSep1
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnImageAreaSep1, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnImageAreaSep1, false);
         this.cmnImageAreaSep1.Name = "cmnImageAreaSep1";
         resources.ApplyResources(this.cmnImageAreaSep1, "cmnImageAreaSep1");
         // 
         // cmnImageAreaSep2
         // 
         this.uiPermissionController1.SetCommandCategoryName(this.cmnImageAreaSep2, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnImageAreaSep2, false);
         this.cmnImageAreaSep2.Name = "cmnImageAreaSep2";
         resources.ApplyResources(this.cmnImageAreaSep2, "cmnImageAreaSep2");
         // 
         // cmnCroppingRectDisplayMode
         // 
         this.cmnCroppingRectDisplayMode.Checked = true;
         this.cmnCroppingRectDisplayMode.CheckOnClick = true;
         this.cmnCroppingRectDisplayMode.CheckState = System.Windows.Forms.CheckState.Checked;
         this.uiPermissionController1.SetCommandCategoryName(this.cmnCroppingRectDisplayMode, "");
         this.uiPermissionController1.SetIsManageTarget(this.cmnCroppingRectDisplayMode, false);
         this.cmnCroppingRectDisplayMode.Name = "cmnCroppingRectDisplayMode";
         resources.ApplyResources(this.cmnCroppingRectDisplayMode, "cmnCroppingRectDisplayMode");
         this.cmnCroppingRectDisplayMode.CheckedChanged += new System.EventHandler(this.cmnCroppingRectDisplayMode_CheckedChanged);
         // 
         // LiveMainFormIP
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.BackColor = System.Drawing.Color.Black;
         resources.ApplyResources(this, "$this");
         this.uiPermissionController1.SetCommandCategoryName(this, "");
         this.Controls.Add(this.picDummyScreen);
         this.Controls.Add(this.uiaImageArea);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.uiPermissionController1.SetIsManageTarget(this, false);
         this.KeyPreview = true;
         this.Name = "LiveMainFormIP";
         this.ShowIcon = false;
         this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
         this.Load += new System.EventHandler(this.LiveMainFormIP_Load);
         this.Shown += new System.EventHandler(this.LiveMainFormIP_Shown);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LiveMainFormIP_FormClosed);
         this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LiveMainFormIP_KeyPress);
         this.Resize += new System.EventHandler(this.LiveMainFormIP_Resize);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LiveMainFormIP_KeyDown);
         this.mnuLiveMainPopUp.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).EndInit();
         this.cmnImageArea.ResumeLayout(false);
         this.cmnVolume.ResumeLayout(false);
         this.cmnEquipment.ResumeLayout(false);
         this.cmnSearchResult.ResumeLayout(false);
         this.mnuPopUp.ResumeLayout(false);
         this.ResumeLayout(false);

      }
   }
}
