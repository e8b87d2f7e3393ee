namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class MapForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapForm));
            this.pnlMap = new System.Windows.Forms.Panel();
            this.btn_iconAdjust = new System.Windows.Forms.Button();
            this.cboSelectMapList = new System.Windows.Forms.ComboBox();
            this.pnlMapImage = new System.Windows.Forms.Panel();
            this.picMap = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cmnCameraOperation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aUX1ToolStripMenuItemAUX1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX1OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX1CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX2OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX2CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX3OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX3CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.toolPosPlayback = new System.Windows.Forms.ToolStripMenuItem();
            this.iconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMap.SuspendLayout();
            this.pnlMapImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMap)).BeginInit();
            this.cmnCameraOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMap
            // 
            resources.ApplyResources(this.pnlMap, "pnlMap");
            this.pnlMap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlMap.Controls.Add(this.btn_iconAdjust);
            this.pnlMap.Controls.Add(this.cboSelectMapList);
            this.pnlMap.Name = "pnlMap";
            this.toolTip.SetToolTip(this.pnlMap, resources.GetString("pnlMap.ToolTip"));
            // 
            // btn_iconAdjust
            // 
            resources.ApplyResources(this.btn_iconAdjust, "btn_iconAdjust");
            this.btn_iconAdjust.Name = "btn_iconAdjust";
            this.toolTip.SetToolTip(this.btn_iconAdjust, resources.GetString("btn_iconAdjust.ToolTip"));
            this.btn_iconAdjust.UseVisualStyleBackColor = true;
            this.btn_iconAdjust.Click += new System.EventHandler(this.btn_iconAdjust_Click);
            // 
            // cboSelectMapList
            // 
            resources.ApplyResources(this.cboSelectMapList, "cboSelectMapList");
            this.cboSelectMapList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectMapList.FormattingEnabled = true;
            this.cboSelectMapList.Name = "cboSelectMapList";
            this.toolTip.SetToolTip(this.cboSelectMapList, resources.GetString("cboSelectMapList.ToolTip"));
            this.cboSelectMapList.SelectedIndexChanged += new System.EventHandler(this.cboSelectMapList_SelectedIndexChanged);
            // 
            // pnlMapImage
            // 
            resources.ApplyResources(this.pnlMapImage, "pnlMapImage");
            this.pnlMapImage.Controls.Add(this.picMap);
            this.pnlMapImage.Name = "pnlMapImage";
            this.toolTip.SetToolTip(this.pnlMapImage, resources.GetString("pnlMapImage.ToolTip"));
            // 
            // picMap
            // 
            resources.ApplyResources(this.picMap, "picMap");
            this.picMap.BackColor = System.Drawing.Color.White;
            this.picMap.Name = "picMap";
            this.picMap.TabStop = false;
            this.toolTip.SetToolTip(this.picMap, resources.GetString("picMap.ToolTip"));
            // 
            // cmnCameraOperation
            // 
            resources.ApplyResources(this.cmnCameraOperation, "cmnCameraOperation");
            this.cmnCameraOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aUX1ToolStripMenuItemAUX1,
            this.aUX2ToolStripMenuItem,
            this.aUX3ToolStripMenuItem,
            this.separatorToolStripMenuItem,
            this.toolPosPlayback,
            this.iconToolStripMenuItem});
            this.cmnCameraOperation.Name = "cmnCameraOperation";
            this.toolTip.SetToolTip(this.cmnCameraOperation, resources.GetString("cmnCameraOperation.ToolTip"));
            this.cmnCameraOperation.Opening += new System.ComponentModel.CancelEventHandler(this.cmnCameraOperation_Opening);
            // 
            // aUX1ToolStripMenuItemAUX1
            // 
            resources.ApplyResources(this.aUX1ToolStripMenuItemAUX1, "aUX1ToolStripMenuItemAUX1");
            this.aUX1ToolStripMenuItemAUX1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aUX1OpenToolStripMenuItem,
            this.aUX1CloseToolStripMenuItem});
            this.aUX1ToolStripMenuItemAUX1.Name = "aUX1ToolStripMenuItemAUX1";
            // 
            // aUX1OpenToolStripMenuItem
            // 
            resources.ApplyResources(this.aUX1OpenToolStripMenuItem, "aUX1OpenToolStripMenuItem");
            this.aUX1OpenToolStripMenuItem.Name = "aUX1OpenToolStripMenuItem";
            this.aUX1OpenToolStripMenuItem.Click += new System.EventHandler(this.aUX1OpenToolStripMenuItem_Click);
            // 
            // aUX1CloseToolStripMenuItem
            // 
            resources.ApplyResources(this.aUX1CloseToolStripMenuItem, "aUX1CloseToolStripMenuItem");
            this.aUX1CloseToolStripMenuItem.Name = "aUX1CloseToolStripMenuItem";
            this.aUX1CloseToolStripMenuItem.Click += new System.EventHandler(this.aUX1CloseToolStripMenuItem_Click);
            // 
            // aUX2ToolStripMenuItem
            // 
            resources.ApplyResources(this.aUX2ToolStripMenuItem, "aUX2ToolStripMenuItem");
            this.aUX2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aUX2OpenToolStripMenuItem,
            this.aUX2CloseToolStripMenuItem});
            this.aUX2ToolStripMenuItem.Name = "aUX2ToolStripMenuItem";
            // 
            // aUX2OpenToolStripMenuItem
            // 
            resources.ApplyResources(this.aUX2OpenToolStripMenuItem, "aUX2OpenToolStripMenuItem");
            this.aUX2OpenToolStripMenuItem.Name = "aUX2OpenToolStripMenuItem";
            this.aUX2OpenToolStripMenuItem.Click += new System.EventHandler(this.aUX2OpenToolStripMenuItem_Click);
            // 
            // aUX2CloseToolStripMenuItem
            // 
            resources.ApplyResources(this.aUX2CloseToolStripMenuItem, "aUX2CloseToolStripMenuItem");
            this.aUX2CloseToolStripMenuItem.Name = "aUX2CloseToolStripMenuItem";
            this.aUX2CloseToolStripMenuItem.Click += new System.EventHandler(this.aUX2CloseToolStripMenuItem_Click);
            // 
            // aUX3ToolStripMenuItem
            // 
            resources.ApplyResources(this.aUX3ToolStripMenuItem, "aUX3ToolStripMenuItem");
            this.aUX3ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aUX3OpenToolStripMenuItem,
            this.aUX3CloseToolStripMenuItem});
            this.aUX3ToolStripMenuItem.Name = "aUX3ToolStripMenuItem";
            // 
            // aUX3OpenToolStripMenuItem
            // 
            resources.ApplyResources(this.aUX3OpenToolStripMenuItem, "aUX3OpenToolStripMenuItem");
            this.aUX3OpenToolStripMenuItem.Name = "aUX3OpenToolStripMenuItem";
            this.aUX3OpenToolStripMenuItem.Click += new System.EventHandler(this.aUX3OpenToolStripMenuItem_Click);
            // 
            // aUX3CloseToolStripMenuItem
            // 
            resources.ApplyResources(this.aUX3CloseToolStripMenuItem, "aUX3CloseToolStripMenuItem");
            this.aUX3CloseToolStripMenuItem.Name = "aUX3CloseToolStripMenuItem";
            this.aUX3CloseToolStripMenuItem.Click += new System.EventHandler(this.aUX3CloseToolStripMenuItem_Click);
            // 
            // separatorToolStripMenuItem
            // 
            resources.ApplyResources(this.separatorToolStripMenuItem, "separatorToolStripMenuItem");
            this.separatorToolStripMenuItem.Name = "separatorToolStripMenuItem";
            // 
            // toolPosPlayback
            // 
            resources.ApplyResources(this.toolPosPlayback, "toolPosPlayback");
            this.toolPosPlayback.Name = "toolPosPlayback";
            this.toolPosPlayback.Click += new System.EventHandler(this.toolPosPlayback_Click);
            // 
            // iconToolStripMenuItem
            // 
            resources.ApplyResources(this.iconToolStripMenuItem, "iconToolStripMenuItem");
            this.iconToolStripMenuItem.Name = "iconToolStripMenuItem";
            this.iconToolStripMenuItem.Click += new System.EventHandler(this.iconToolStripMenuItem_Click);
            // 
            // MapForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.Controls.Add(this.pnlMapImage);
            this.Controls.Add(this.pnlMap);
            this.Name = "MapForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MapForm_FormClosed);
            this.Load += new System.EventHandler(this.MapForm_Load);
            this.Resize += new System.EventHandler(this.MapForm_Resize);
            this.pnlMap.ResumeLayout(false);
            this.pnlMapImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMap)).EndInit();
            this.cmnCameraOperation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMap;
        private System.Windows.Forms.ComboBox cboSelectMapList;
        private System.Windows.Forms.Panel pnlMapImage;
        private System.Windows.Forms.PictureBox picMap;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip cmnCameraOperation;
        private System.Windows.Forms.ToolStripMenuItem aUX1ToolStripMenuItemAUX1;
        private System.Windows.Forms.ToolStripMenuItem aUX1OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX1CloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX2OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX2CloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX3OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX3CloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iconToolStripMenuItem;
        private System.Windows.Forms.Button btn_iconAdjust;
        private System.Windows.Forms.ToolStripMenuItem toolPosPlayback;
    }
}
