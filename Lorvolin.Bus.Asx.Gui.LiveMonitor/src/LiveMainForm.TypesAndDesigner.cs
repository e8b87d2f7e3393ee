/*
 * Holds the form's nested types and the designer-generated InitializeComponent: a struct for
 * reading WM_COPYDATA messages from other processes, the display-state enum, and a delegate for IP
 * updates. InitializeComponent builds the context menu, info panel, dummy screen and six timers
 * (sequence every 5000 ms, alarm every 1000 ms), then wires their events to handlers elsewhere in
 * the partial class.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Gui.LiveMonitor.Properties;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    /// <summary>
    /// ライブ込みSEC画面のクラスです。
    /// </summary>
    public partial class LiveMainForm : Form
    {
        /// <summary>
        /// 他プロセスからのWM_COPYDATA受信時に使用する構造体です。
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>データ類別（移管先で使用）</summary>
            public int dwData;
            /// <summary>
            /// Byte length of the block lpData points to; keep the field order, because the layout
            /// must match the Win32 struct for marshaling.
            /// </summary>
            public int cbData;
            /// <summary>送信データ</summary>
            public System.IntPtr lpData;
        }

        /// <summary>アラーム画面表示状態</summary>
        public enum MonitaStateType : int
        {
            /// <summary>通常状態</summary>
            NothingState = 0,
            /// <summary>通常状態 (the alarm switching names it so)</summary>
            NormalState = NothingState,

            /// <summary>グループ</summary>
            GroupState = 1,

            /// <summary>シーケンス画像</summary>
            SequenceState = 2,

            /// <summary>アラーム画像</summary>
            AlarmState = 3,
        }

        /// <summary>
        /// IP取得処理用デリゲート
        /// </summary>
        /// <param name="idx">IPを更新するiNavIPコントロールのインデックス</param>
        private delegate void DelegateCreateIP(int idx);

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveMainForm));
            this.mnuLiveMainPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuGroupChangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSequenceChangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSequenceStartStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfomationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfomationGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfomationCameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFaceFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEvMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdFrame2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdTraceLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlarmModeCancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllScreenClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlInfomation = new System.Windows.Forms.Panel();
            this.picSecState = new System.Windows.Forms.PictureBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.tmrSequence = new System.Windows.Forms.Timer(this.components);
            this.tmrAlarm = new System.Windows.Forms.Timer(this.components);
            this.tmrReset = new System.Windows.Forms.Timer(this.components);
            this.tmrAlarmLiveRefreshWait = new System.Windows.Forms.Timer(this.components);
            this.picDummyScreen = new System.Windows.Forms.PictureBox();
            this.msgAllClearTimer = new System.Windows.Forms.Timer(this.components);
            this.msgGroupChangeTimer = new System.Windows.Forms.Timer(this.components);
            this.uiPermissionController1 = new Lorvolin.Bus.Asx.FW.Account.UIPermissionController(this.components);
            this.mnuLiveMainPopUp.SuspendLayout();
            this.pnlInfomation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSecState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuLiveMainPopUp
            // 
            resources.ApplyResources(this.mnuLiveMainPopUp, "mnuLiveMainPopUp");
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
            this.mnuLiveMainPopUp.Opening += new System.ComponentModel.CancelEventHandler(this.mnuLiveMainPopUp_Opening);
            // 
            // mnuGroupChangToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuGroupChangToolStripMenuItem, "mnuGroupChangToolStripMenuItem");
            this.uiPermissionController1.SetCommandCategoryName(this.mnuGroupChangToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuGroupChangToolStripMenuItem, false);
            this.mnuGroupChangToolStripMenuItem.Name = "mnuGroupChangToolStripMenuItem";
            // 
            // mnuSequenceChangToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuSequenceChangToolStripMenuItem, "mnuSequenceChangToolStripMenuItem");
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSequenceChangToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuSequenceChangToolStripMenuItem, false);
            this.mnuSequenceChangToolStripMenuItem.Name = "mnuSequenceChangToolStripMenuItem";
            // 
            // mnuSequenceStartStopToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuSequenceStartStopToolStripMenuItem, "mnuSequenceStartStopToolStripMenuItem");
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSequenceStartStopToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuSequenceStartStopToolStripMenuItem, false);
            this.mnuSequenceStartStopToolStripMenuItem.Name = "mnuSequenceStartStopToolStripMenuItem";
            this.mnuSequenceStartStopToolStripMenuItem.Click += new System.EventHandler(this.mnuSequenceStartStopToolStripMenuItem_Click);
            // 
            // mnuInfomationToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuInfomationToolStripMenuItem, "mnuInfomationToolStripMenuItem");
            this.uiPermissionController1.SetCommandCategoryName(this.mnuInfomationToolStripMenuItem, "");
            this.mnuInfomationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInfomationGroupToolStripMenuItem,
            this.mnuInfomationCameraToolStripMenuItem});
            this.uiPermissionController1.SetIsManageTarget(this.mnuInfomationToolStripMenuItem, false);
            this.mnuInfomationToolStripMenuItem.Name = "mnuInfomationToolStripMenuItem";
            // 
            // mnuInfomationGroupToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuInfomationGroupToolStripMenuItem, "mnuInfomationGroupToolStripMenuItem");
            this.mnuInfomationGroupToolStripMenuItem.Checked = true;
            this.mnuInfomationGroupToolStripMenuItem.CheckOnClick = true;
            this.mnuInfomationGroupToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuInfomationGroupToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuInfomationGroupToolStripMenuItem, false);
            this.mnuInfomationGroupToolStripMenuItem.Name = "mnuInfomationGroupToolStripMenuItem";
            this.mnuInfomationGroupToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuInfomationGroupToolStripMenuItem_CheckStateChanged);
            this.mnuInfomationGroupToolStripMenuItem.Click += new System.EventHandler(this.mnuInfomationGroupToolStripMenuItem_Click);
            // 
            // mnuInfomationCameraToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuInfomationCameraToolStripMenuItem, "mnuInfomationCameraToolStripMenuItem");
            this.mnuInfomationCameraToolStripMenuItem.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuInfomationCameraToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuInfomationCameraToolStripMenuItem, false);
            this.mnuInfomationCameraToolStripMenuItem.Name = "mnuInfomationCameraToolStripMenuItem";
            this.mnuInfomationCameraToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuInfomationCameraToolStripMenuItem_CheckStateChanged);
            this.mnuInfomationCameraToolStripMenuItem.Click += new System.EventHandler(this.mnuInfomationCameraToolStripMenuItem_Click);
            // 
            // mnuFaceFrame
            // 
            resources.ApplyResources(this.mnuFaceFrame, "mnuFaceFrame");
            this.uiPermissionController1.SetCommandCategoryName(this.mnuFaceFrame, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuFaceFrame, false);
            this.mnuFaceFrame.Name = "mnuFaceFrame";
            this.mnuFaceFrame.CheckedChanged += new System.EventHandler(this.mnuFaceFrame_CheckedChanged);
            // 
            // mnuEvMode
            // 
            resources.ApplyResources(this.mnuEvMode, "mnuEvMode");
            this.mnuEvMode.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuEvMode, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuEvMode, false);
            this.mnuEvMode.Name = "mnuEvMode";
            this.mnuEvMode.CheckedChanged += new System.EventHandler(this.mnuEvMode_CheckedChanged);
            // 
            // mnuAvmdInfo
            // 
            resources.ApplyResources(this.mnuAvmdInfo, "mnuAvmdInfo");
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdInfo, "");
            this.mnuAvmdInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAvmdFrame,
            this.mnuAvmdFrame2,
            this.mnuAvmdTraceLine});
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdInfo, false);
            this.mnuAvmdInfo.Name = "mnuAvmdInfo";
            // 
            // mnuAvmdFrame
            // 
            resources.ApplyResources(this.mnuAvmdFrame, "mnuAvmdFrame");
            this.mnuAvmdFrame.Checked = true;
            this.mnuAvmdFrame.CheckOnClick = true;
            this.mnuAvmdFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdFrame, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdFrame, false);
            this.mnuAvmdFrame.Name = "mnuAvmdFrame";
            this.mnuAvmdFrame.CheckedChanged += new System.EventHandler(this.mnuAvmdFrame_CheckedChanged);
            // 
            // mnuAvmdFrame2
            // 
            resources.ApplyResources(this.mnuAvmdFrame2, "mnuAvmdFrame2");
            this.mnuAvmdFrame2.Checked = true;
            this.mnuAvmdFrame2.CheckOnClick = true;
            this.mnuAvmdFrame2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdFrame2, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdFrame2, false);
            this.mnuAvmdFrame2.Name = "mnuAvmdFrame2";
            this.mnuAvmdFrame2.CheckedChanged += new System.EventHandler(this.mnuAvmdFrame2_CheckedChanged);
            // 
            // mnuAvmdTraceLine
            // 
            resources.ApplyResources(this.mnuAvmdTraceLine, "mnuAvmdTraceLine");
            this.mnuAvmdTraceLine.Checked = true;
            this.mnuAvmdTraceLine.CheckOnClick = true;
            this.mnuAvmdTraceLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdTraceLine, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdTraceLine, false);
            this.mnuAvmdTraceLine.Name = "mnuAvmdTraceLine";
            this.mnuAvmdTraceLine.CheckedChanged += new System.EventHandler(this.mnuAvmdTraceLine_CheckedChanged);
            // 
            // mnuAlarmModeCancelToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuAlarmModeCancelToolStripMenuItem, "mnuAlarmModeCancelToolStripMenuItem");
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAlarmModeCancelToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAlarmModeCancelToolStripMenuItem, false);
            this.mnuAlarmModeCancelToolStripMenuItem.Name = "mnuAlarmModeCancelToolStripMenuItem";
            this.mnuAlarmModeCancelToolStripMenuItem.Click += new System.EventHandler(this.mnuAlarmModeCancelToolStripMenuItem_Click);
            // 
            // mnuAllScreenToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuAllScreenToolStripMenuItem, "mnuAllScreenToolStripMenuItem");
            this.mnuAllScreenToolStripMenuItem.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAllScreenToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAllScreenToolStripMenuItem, false);
            this.mnuAllScreenToolStripMenuItem.Name = "mnuAllScreenToolStripMenuItem";
            this.mnuAllScreenToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_CheckStateChanged);
            this.mnuAllScreenToolStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_Click);
            // 
            // mnuAllScreenClearToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuAllScreenClearToolStripMenuItem, "mnuAllScreenClearToolStripMenuItem");
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAllScreenClearToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAllScreenClearToolStripMenuItem, false);
            this.mnuAllScreenClearToolStripMenuItem.Name = "mnuAllScreenClearToolStripMenuItem";
            this.mnuAllScreenClearToolStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenClearToolStripMenuItem_Click);
            // 
            // mnuEndToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuEndToolStripMenuItem, "mnuEndToolStripMenuItem");
            this.uiPermissionController1.SetCommandCategoryName(this.mnuEndToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuEndToolStripMenuItem, false);
            this.mnuEndToolStripMenuItem.Name = "mnuEndToolStripMenuItem";
            this.mnuEndToolStripMenuItem.Click += new System.EventHandler(this.mnuEndToolStripMenuItem_Click);
            // 
            // pnlInfomation
            // 
            resources.ApplyResources(this.pnlInfomation, "pnlInfomation");
            this.pnlInfomation.BackColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlInfomation, "");
            this.pnlInfomation.Controls.Add(this.picSecState);
            this.pnlInfomation.Controls.Add(this.lblGroupName);
            this.uiPermissionController1.SetIsManageTarget(this.pnlInfomation, false);
            this.pnlInfomation.Name = "pnlInfomation";
            // 
            // picSecState
            // 
            resources.ApplyResources(this.picSecState, "picSecState");
            this.uiPermissionController1.SetCommandCategoryName(this.picSecState, "");
            this.picSecState.Image = global::Lorvolin.Bus.Asx.Gui.LiveMonitor.Properties.Resources.SEC_OFF;
            this.uiPermissionController1.SetIsManageTarget(this.picSecState, false);
            this.picSecState.Name = "picSecState";
            this.picSecState.TabStop = false;
            // 
            // lblGroupName
            // 
            resources.ApplyResources(this.lblGroupName, "lblGroupName");
            this.lblGroupName.BackColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetCommandCategoryName(this.lblGroupName, "");
            this.lblGroupName.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblGroupName, false);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.UseMnemonic = false;
            // 
            // tmrSequence
            // 
            this.tmrSequence.Interval = 5000;
            this.tmrSequence.Tick += new System.EventHandler(this.tmrSequence_Tick);
            // 
            // tmrAlarm
            // 
            this.tmrAlarm.Interval = 1000;
            this.tmrAlarm.Tick += new System.EventHandler(this.tmrAlarm_Tick);
            // 
            // tmrReset
            // 
            this.tmrReset.Tick += new System.EventHandler(this.tmrReset_Tick);
            // 
            // tmrAlarmLiveRefreshWait
            // 
            this.tmrAlarmLiveRefreshWait.Tick += new System.EventHandler(this.tmrAlarmLiveRefreshWait_Tick);
            // 
            // picDummyScreen
            // 
            resources.ApplyResources(this.picDummyScreen, "picDummyScreen");
            this.picDummyScreen.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.picDummyScreen, "");
            this.uiPermissionController1.SetIsManageTarget(this.picDummyScreen, false);
            this.picDummyScreen.Name = "picDummyScreen";
            this.picDummyScreen.TabStop = false;
            // 
            // msgAllClearTimer
            // 
            this.msgAllClearTimer.Tick += new System.EventHandler(this.msgAllClearTimer_Tick);
            // 
            // msgGroupChangeTimer
            // 
            this.msgGroupChangeTimer.Tick += new System.EventHandler(this.msgGroupChangeTimer_Tick);
            // 
            // LiveMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetCommandCategoryName(this, "");
            this.ContextMenuStrip = this.mnuLiveMainPopUp;
            this.Controls.Add(this.picDummyScreen);
            this.Controls.Add(this.pnlInfomation);
            this.uiPermissionController1.SetIsManageTarget(this, false);
            this.KeyPreview = true;
            this.Name = "LiveMainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LiveMainForm_FormClosed);
            this.Load += new System.EventHandler(this.LiveMainForm_Load);
            this.Shown += new System.EventHandler(this.LiveMainForm_Shown);
            this.ResizeEnd += new System.EventHandler(this.LiveMainForm_ResizeEnd);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LiveMainForm_KeyPress);
            this.Move += new System.EventHandler(this.LiveMainForm_Move);
            this.Resize += new System.EventHandler(this.LiveMainForm_Resize);
            this.mnuLiveMainPopUp.ResumeLayout(false);
            this.pnlInfomation.ResumeLayout(false);
            this.pnlInfomation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSecState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
