namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemCameraGroupPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCameraGroupPanel));
            this.lblRecName = new System.Windows.Forms.Label();
            this.lblCamName = new System.Windows.Forms.Label();
            this.tblCameraGroup = new System.Windows.Forms.TableLayoutPanel();
            this.mnuCameraGroupPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tblCameraGroup.SuspendLayout();
            this.mnuCameraGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRecName
            // 
            this.lblRecName.AutoEllipsis = true;
            resources.ApplyResources(this.lblRecName, "lblRecName");
            this.lblRecName.ForeColor = System.Drawing.Color.Black;
            this.lblRecName.Name = "lblRecName";
            this.lblRecName.UseMnemonic = false;
            // 
            // lblCamName
            // 
            this.lblCamName.AutoEllipsis = true;
            resources.ApplyResources(this.lblCamName, "lblCamName");
            this.lblCamName.ForeColor = System.Drawing.Color.Black;
            this.lblCamName.Name = "lblCamName";
            this.lblCamName.UseMnemonic = false;
            // 
            // tblCameraGroup
            // 
            resources.ApplyResources(this.tblCameraGroup, "tblCameraGroup");
            this.tblCameraGroup.Controls.Add(this.lblRecName, 0, 0);
            this.tblCameraGroup.Controls.Add(this.lblCamName, 0, 1);
            this.tblCameraGroup.Name = "tblCameraGroup";
            // 
            // mnuCameraGroupPanel
            // 
            this.mnuCameraGroupPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClear});
            this.mnuCameraGroupPanel.Name = "mnuCameraGroupPanel";
            resources.ApplyResources(this.mnuCameraGroupPanel, "mnuCameraGroupPanel");
            this.mnuCameraGroupPanel.Opening += new System.ComponentModel.CancelEventHandler(this.mnuCameraGroupPanel_Opening);
            // 
            // mnuClear
            // 
            this.mnuClear.Name = "mnuClear";
            resources.ApplyResources(this.mnuClear, "mnuClear");
            this.mnuClear.Click += new System.EventHandler(this.mnuClear_Click);
            // 
            // MiddleItemCameraGroupPanel
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Black;
            this.ContextMenuStrip = this.mnuCameraGroupPanel;
            this.Controls.Add(this.tblCameraGroup);
            this.Name = "MiddleItemCameraGroupPanel";
            this.tblCameraGroup.ResumeLayout(false);
            this.tblCameraGroup.PerformLayout();
            this.mnuCameraGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblRecName;
        private System.Windows.Forms.Label lblCamName;
        private System.Windows.Forms.TableLayoutPanel tblCameraGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuClear;
        public System.Windows.Forms.ContextMenuStrip mnuCameraGroupPanel;
    }
}
