namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class FullScreenForm_4K
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullScreenForm_4K));
            this.tmrSequence = new System.Windows.Forms.Timer(this.components);
            this.tmrExpiration = new System.Windows.Forms.Timer(this.components);
            this.tmrReset = new System.Windows.Forms.Timer(this.components);
            this.tmrGetStatus = new System.Windows.Forms.Timer(this.components);
            this.mnuPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picDummyScreen = new System.Windows.Forms.PictureBox();
            this.hclHttpCommand = new Lorvolin.Bus.Asx.FW.HttpCommandLib.HttpCommandListener(this.components);
            this.mnuPopUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrSequence
            // 
            this.tmrSequence.Tick += new System.EventHandler(this.tmrSequence_Tick);
            // 
            // tmrExpiration
            // 
            this.tmrExpiration.Tick += new System.EventHandler(this.tmrExpiration_Tick);
            // 
            // tmrReset
            // 
            this.tmrReset.Tick += new System.EventHandler(this.tmrReset_Tick);
            // 
            // tmrGetStatus
            // 
            this.tmrGetStatus.Interval = 1000;
            this.tmrGetStatus.Tick += new System.EventHandler(this.tmrGetStatus_Tick);
            // 
            // mnuPopUp
            // 
            this.mnuPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCloseToolStripMenuItem,
            this.mnuExitToolStripMenuItem});
            this.mnuPopUp.Name = "mnuPopUp";
            resources.ApplyResources(this.mnuPopUp, "mnuPopUp");
            // 
            // mnuCloseToolStripMenuItem
            // 
            this.mnuCloseToolStripMenuItem.Name = "mnuCloseToolStripMenuItem";
            resources.ApplyResources(this.mnuCloseToolStripMenuItem, "mnuCloseToolStripMenuItem");
            this.mnuCloseToolStripMenuItem.Click += new System.EventHandler(this.mnuCloseToolStripMenuItem_Click);
            // 
            // mnuExitToolStripMenuItem
            // 
            this.mnuExitToolStripMenuItem.Name = "mnuExitToolStripMenuItem";
            resources.ApplyResources(this.mnuExitToolStripMenuItem, "mnuExitToolStripMenuItem");
            this.mnuExitToolStripMenuItem.Click += new System.EventHandler(this.mnuExitToolStripMenuItem_Click);
            // 
            // picDummyScreen
            // 
            this.picDummyScreen.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.picDummyScreen, "picDummyScreen");
            this.picDummyScreen.Name = "picDummyScreen";
            this.picDummyScreen.TabStop = false;
            // 
            // FullScreenForm_4K
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ContextMenuStrip = this.mnuPopUp;
            this.Controls.Add(this.picDummyScreen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FullScreenForm_4K";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.FullScreenForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FullScreenForm_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FullScreenForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FullScreenForm_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FullScreenForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FullScreenForm_FormClosed);
            this.Resize += new System.EventHandler(this.FullScreenForm_Resize);
            this.mnuPopUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
