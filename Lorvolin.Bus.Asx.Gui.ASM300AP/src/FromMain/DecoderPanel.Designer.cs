namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    partial class DecoderPanel
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecoderPanel));
            this.lblDecoderName = new System.Windows.Forms.Label();
            this.cmnDecoderArea = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnClear = new System.Windows.Forms.ToolStripMenuItem();
            this.picSixArea = new System.Windows.Forms.PictureBox();
            this.picThreeArea = new System.Windows.Forms.PictureBox();
            this.picOneArea = new System.Windows.Forms.PictureBox();
            this.ucDecoderArea = new Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.DecoderAreaUC();
            this.cmnDecoderArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSixArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThreeArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOneArea)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDecoderName
            // 
            this.lblDecoderName.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblDecoderName, "lblDecoderName");
            this.lblDecoderName.ForeColor = System.Drawing.Color.White;
            this.lblDecoderName.Name = "lblDecoderName";
            this.lblDecoderName.UseMnemonic = false;
            // 
            // cmnDecoderArea
            // 
            this.cmnDecoderArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnClear});
            this.cmnDecoderArea.Name = "cmnDecoderArea";
            resources.ApplyResources(this.cmnDecoderArea, "cmnDecoderArea");
            this.cmnDecoderArea.Opening += new System.ComponentModel.CancelEventHandler(this.cmnDecoderArea_Opening);
            // 
            // cmnClear
            // 
            this.cmnClear.Name = "cmnClear";
            resources.ApplyResources(this.cmnClear, "cmnClear");
            this.cmnClear.Click += new System.EventHandler(this.cmnClear_Click);
            // 
            // picSixArea
            // 
            this.picSixArea.ErrorImage = null;
            this.picSixArea.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.decoder_area6_off;
            resources.ApplyResources(this.picSixArea, "picSixArea");
            this.picSixArea.InitialImage = null;
            this.picSixArea.Name = "picSixArea";
            this.picSixArea.TabStop = false;
            this.picSixArea.Tag = "6";
            this.picSixArea.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picArea_MouseClick);
            // 
            // picThreeArea
            // 
            this.picThreeArea.ErrorImage = null;
            this.picThreeArea.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.decoder_area3_off;
            resources.ApplyResources(this.picThreeArea, "picThreeArea");
            this.picThreeArea.InitialImage = null;
            this.picThreeArea.Name = "picThreeArea";
            this.picThreeArea.TabStop = false;
            this.picThreeArea.Tag = "3";
            this.picThreeArea.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picArea_MouseClick);
            // 
            // picOneArea
            // 
            this.picOneArea.ErrorImage = null;
            this.picOneArea.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.decoder_area1_on;
            resources.ApplyResources(this.picOneArea, "picOneArea");
            this.picOneArea.InitialImage = null;
            this.picOneArea.Name = "picOneArea";
            this.picOneArea.TabStop = false;
            this.picOneArea.Tag = "1";
            this.picOneArea.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picArea_MouseClick);
            // 
            // ucDecoderArea
            // 
            this.ucDecoderArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(95)))));
            this.ucDecoderArea.CameraId = 0;
            this.ucDecoderArea.ContextMenuStrip = this.cmnDecoderArea;
            this.ucDecoderArea.EquipmentId = 0;
            resources.ApplyResources(this.ucDecoderArea, "ucDecoderArea");
            this.ucDecoderArea.MaximumSize = new System.Drawing.Size(312, 220);
            this.ucDecoderArea.MinimumSize = new System.Drawing.Size(312, 220);
            this.ucDecoderArea.Name = "ucDecoderArea";
            this.ucDecoderArea.SelectPosition = -1;
            this.ucDecoderArea.AreaClick += new System.EventHandler(this.decoderAreaUC1_AreaClick);
            // 
            // DecoderPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.lblDecoderName);
            this.Controls.Add(this.ucDecoderArea);
            this.Controls.Add(this.picSixArea);
            this.Controls.Add(this.picThreeArea);
            this.Controls.Add(this.picOneArea);
            this.Name = "DecoderPanel";
            this.cmnDecoderArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSixArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThreeArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOneArea)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picOneArea;
        private System.Windows.Forms.PictureBox picThreeArea;
        private System.Windows.Forms.PictureBox picSixArea;
        private DecoderAreaUC ucDecoderArea;
        private System.Windows.Forms.Label lblDecoderName;
        private System.Windows.Forms.ContextMenuStrip cmnDecoderArea;
        private System.Windows.Forms.ToolStripMenuItem cmnClear;
    }
}
