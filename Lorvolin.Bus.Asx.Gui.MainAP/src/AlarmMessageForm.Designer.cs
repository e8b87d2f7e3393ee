namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class AlarmMessageForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmMessageForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblAlarmPlay = new System.Windows.Forms.Label();
            this.lblAlarmLive = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picAlarmPlay = new System.Windows.Forms.PictureBox();
            this.picAlarmLive = new System.Windows.Forms.PictureBox();
            this.pnlPopupTitle = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlPopupDetails = new System.Windows.Forms.Panel();
            this.lblRegFaceThumb = new System.Windows.Forms.Label();
            this.picRegFaceThumb = new System.Windows.Forms.PictureBox();
            this.lblDctFaceThumb = new System.Windows.Forms.Label();
            this.picDctFaceThumb = new System.Windows.Forms.PictureBox();
            this.lblPopupMessageCount = new System.Windows.Forms.Label();
            this.lblGenerationDate = new System.Windows.Forms.Label();
            this.lblPopupMessage = new System.Windows.Forms.Label();
            this.lblAlarmCameraName = new System.Windows.Forms.Label();
            this.lblAlarmEquipmentName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmLive)).BeginInit();
            this.pnlPopupTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlPopupDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRegFaceThumb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDctFaceThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
            this.panel1.Controls.Add(this.lblClose);
            this.panel1.Controls.Add(this.lblAlarmPlay);
            this.panel1.Controls.Add(this.lblAlarmLive);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.picAlarmPlay);
            this.panel1.Controls.Add(this.picAlarmLive);
            this.panel1.Controls.Add(this.pnlPopupTitle);
            this.panel1.Controls.Add(this.pnlPopupDetails);
            this.panel1.Name = "panel1";
            // 
            // lblClose
            // 
            resources.ApplyResources(this.lblClose, "lblClose");
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Name = "lblClose";
            this.lblClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picClose_MouseClick);
            // 
            // lblAlarmPlay
            // 
            resources.ApplyResources(this.lblAlarmPlay, "lblAlarmPlay");
            this.lblAlarmPlay.BackColor = System.Drawing.Color.Transparent;
            this.lblAlarmPlay.ForeColor = System.Drawing.Color.White;
            this.lblAlarmPlay.Name = "lblAlarmPlay";
            this.lblAlarmPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmPlay_MouseClick);
            // 
            // lblAlarmLive
            // 
            resources.ApplyResources(this.lblAlarmLive, "lblAlarmLive");
            this.lblAlarmLive.BackColor = System.Drawing.Color.Transparent;
            this.lblAlarmLive.ForeColor = System.Drawing.Color.White;
            this.lblAlarmLive.Name = "lblAlarmLive";
            this.lblAlarmLive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmLive_MouseClick);
            // 
            // picClose
            // 
            resources.ApplyResources(this.picClose, "picClose");
            this.picClose.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_buttan_alarm;
            this.picClose.Name = "picClose";
            this.picClose.TabStop = false;
            this.picClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picClose_MouseClick);
            // 
            // picAlarmPlay
            // 
            resources.ApplyResources(this.picAlarmPlay, "picAlarmPlay");
            this.picAlarmPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_buttan_alarm;
            this.picAlarmPlay.Name = "picAlarmPlay";
            this.picAlarmPlay.TabStop = false;
            this.picAlarmPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmPlay_MouseClick);
            // 
            // picAlarmLive
            // 
            resources.ApplyResources(this.picAlarmLive, "picAlarmLive");
            this.picAlarmLive.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_buttan_alarm;
            this.picAlarmLive.Name = "picAlarmLive";
            this.picAlarmLive.TabStop = false;
            this.picAlarmLive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmLive_MouseClick);
            // 
            // pnlPopupTitle
            // 
            resources.ApplyResources(this.pnlPopupTitle, "pnlPopupTitle");
            this.pnlPopupTitle.BackColor = System.Drawing.Color.FromArgb(240, 100, 100);
            this.pnlPopupTitle.Controls.Add(this.picIcon);
            this.pnlPopupTitle.Controls.Add(this.lblPopupTitle);
            this.pnlPopupTitle.Name = "pnlPopupTitle";
            // 
            // picIcon
            // 
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.ALARM_ICO_red;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblPopupTitle
            // 
            resources.ApplyResources(this.lblPopupTitle, "lblPopupTitle");
            this.lblPopupTitle.BackColor = System.Drawing.Color.FromArgb(240, 100, 100);
            this.lblPopupTitle.ForeColor = System.Drawing.Color.Black;
            this.lblPopupTitle.Name = "lblPopupTitle";
            // 
            // pnlPopupDetails
            // 
            resources.ApplyResources(this.pnlPopupDetails, "pnlPopupDetails");
            this.pnlPopupDetails.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlPopupDetails.Controls.Add(this.lblRegFaceThumb);
            this.pnlPopupDetails.Controls.Add(this.picRegFaceThumb);
            this.pnlPopupDetails.Controls.Add(this.lblDctFaceThumb);
            this.pnlPopupDetails.Controls.Add(this.picDctFaceThumb);
            this.pnlPopupDetails.Controls.Add(this.lblPopupMessageCount);
            this.pnlPopupDetails.Controls.Add(this.lblGenerationDate);
            this.pnlPopupDetails.Controls.Add(this.lblPopupMessage);
            this.pnlPopupDetails.Controls.Add(this.lblAlarmCameraName);
            this.pnlPopupDetails.Controls.Add(this.lblAlarmEquipmentName);
            this.pnlPopupDetails.Name = "pnlPopupDetails";
            // 
            // lblRegFaceThumb
            // 
            resources.ApplyResources(this.lblRegFaceThumb, "lblRegFaceThumb");
            this.lblRegFaceThumb.Name = "lblRegFaceThumb";
            // 
            // picRegFaceThumb
            // 
            resources.ApplyResources(this.picRegFaceThumb, "picRegFaceThumb");
            this.picRegFaceThumb.Name = "picRegFaceThumb";
            this.picRegFaceThumb.TabStop = false;
            // 
            // lblDctFaceThumb
            // 
            resources.ApplyResources(this.lblDctFaceThumb, "lblDctFaceThumb");
            this.lblDctFaceThumb.Name = "lblDctFaceThumb";
            // 
            // picDctFaceThumb
            // 
            resources.ApplyResources(this.picDctFaceThumb, "picDctFaceThumb");
            this.picDctFaceThumb.Name = "picDctFaceThumb";
            this.picDctFaceThumb.TabStop = false;
            // 
            // lblPopupMessageCount
            // 
            resources.ApplyResources(this.lblPopupMessageCount, "lblPopupMessageCount");
            this.lblPopupMessageCount.Name = "lblPopupMessageCount";
            // 
            // lblGenerationDate
            // 
            resources.ApplyResources(this.lblGenerationDate, "lblGenerationDate");
            this.lblGenerationDate.Name = "lblGenerationDate";
            // 
            // lblPopupMessage
            // 
            resources.ApplyResources(this.lblPopupMessage, "lblPopupMessage");
            this.lblPopupMessage.Name = "lblPopupMessage";
            // 
            // lblAlarmCameraName
            // 
            resources.ApplyResources(this.lblAlarmCameraName, "lblAlarmCameraName");
            this.lblAlarmCameraName.Name = "lblAlarmCameraName";
            this.lblAlarmCameraName.UseMnemonic = false;
            // 
            // lblAlarmEquipmentName
            // 
            resources.ApplyResources(this.lblAlarmEquipmentName, "lblAlarmEquipmentName");
            this.lblAlarmEquipmentName.Name = "lblAlarmEquipmentName";
            this.lblAlarmEquipmentName.UseMnemonic = false;
            // 
            // AlarmMessageForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(240, 100, 100);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AlarmMessageForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AlarmMessageForm_FormClosed);
            this.Load += new System.EventHandler(this.AlarmMessageForm_Load);
            this.Shown += new System.EventHandler(this.AlarmMessageForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmLive)).EndInit();
            this.pnlPopupTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlPopupDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRegFaceThumb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDctFaceThumb)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblAlarmPlay;
        private System.Windows.Forms.Label lblAlarmLive;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picAlarmPlay;
        private System.Windows.Forms.PictureBox picAlarmLive;
        private System.Windows.Forms.Panel pnlPopupTitle;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblPopupTitle;
        private System.Windows.Forms.Panel pnlPopupDetails;
        private System.Windows.Forms.Label lblPopupMessageCount;
        private System.Windows.Forms.Label lblGenerationDate;
        private System.Windows.Forms.Label lblPopupMessage;
        private System.Windows.Forms.Label lblAlarmCameraName;
        private System.Windows.Forms.Label lblAlarmEquipmentName;
        private System.Windows.Forms.PictureBox picDctFaceThumb;
        private System.Windows.Forms.PictureBox picRegFaceThumb;
        private System.Windows.Forms.Label lblRegFaceThumb;
        private System.Windows.Forms.Label lblDctFaceThumb;
    }
}
