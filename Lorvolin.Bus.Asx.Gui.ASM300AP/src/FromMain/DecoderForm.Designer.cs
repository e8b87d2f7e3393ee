namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    partial class DecoderForm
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecoderForm));
            this.tvwDecoderEquipmentUnit = new System.Windows.Forms.TreeView();
            this.pnlHddOperation = new System.Windows.Forms.Panel();
            this.pnlAudioOnOff = new System.Windows.Forms.Panel();
            this.lblAudioOff = new System.Windows.Forms.Label();
            this.picAudioOff = new System.Windows.Forms.PictureBox();
            this.lblAudioOn = new System.Windows.Forms.Label();
            this.picAudioOn = new System.Windows.Forms.PictureBox();
            this.lblAudioOnOff = new System.Windows.Forms.Label();
            this.pnlGoToDateControl = new System.Windows.Forms.Panel();
            this.lblGoToLast = new System.Windows.Forms.Label();
            this.picGoToLast = new System.Windows.Forms.PictureBox();
            this.lblGoToDate = new System.Windows.Forms.Label();
            this.picGoToDate = new System.Windows.Forms.PictureBox();
            this.dtpPlayBackDate = new System.Windows.Forms.DateTimePicker();
            this.cboPlayBackMinute = new System.Windows.Forms.ComboBox();
            this.cboPlayBackHour = new System.Windows.Forms.ComboBox();
            this.lblEasinessPlayBackTimeColon = new System.Windows.Forms.Label();
            this.pnlPlayControl = new System.Windows.Forms.Panel();
            this.picReversePlay = new System.Windows.Forms.PictureBox();
            this.picHighSpeedPlay = new System.Windows.Forms.PictureBox();
            this.lblPlay = new System.Windows.Forms.Label();
            this.picSkip = new System.Windows.Forms.PictureBox();
            this.lblSkip = new System.Windows.Forms.Label();
            this.picReverseSkip = new System.Windows.Forms.PictureBox();
            this.lblReversePlay = new System.Windows.Forms.Label();
            this.picReverseSceneSending = new System.Windows.Forms.PictureBox();
            this.lblHighSpeedPlay = new System.Windows.Forms.Label();
            this.picTemporaryStop = new System.Windows.Forms.PictureBox();
            this.lblSceneSending = new System.Windows.Forms.Label();
            this.picStop = new System.Windows.Forms.PictureBox();
            this.lblReverseSceneSending = new System.Windows.Forms.Label();
            this.picSceneSending = new System.Windows.Forms.PictureBox();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblReverseSkip = new System.Windows.Forms.Label();
            this.picReverseHighSpeedPlay = new System.Windows.Forms.PictureBox();
            this.lblTemporaryStop = new System.Windows.Forms.Label();
            this.picPlay = new System.Windows.Forms.PictureBox();
            this.lblReversehighSpeedPlay = new System.Windows.Forms.Label();
            this.pnlDecoderArea = new System.Windows.Forms.Panel();
            this.pnlDecoderTree = new System.Windows.Forms.Panel();
            this.pnlHddOperation.SuspendLayout();
            this.pnlAudioOnOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAudioOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAudioOn)).BeginInit();
            this.pnlGoToDateControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGoToLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGoToDate)).BeginInit();
            this.pnlPlayControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReversePlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHighSpeedPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSceneSending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemporaryStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSceneSending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHighSpeedPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).BeginInit();
            this.pnlDecoderTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvwDecoderEquipmentUnit
            // 
            this.tvwDecoderEquipmentUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.tvwDecoderEquipmentUnit.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tvwDecoderEquipmentUnit, "tvwDecoderEquipmentUnit");
            this.tvwDecoderEquipmentUnit.Name = "tvwDecoderEquipmentUnit";
            this.tvwDecoderEquipmentUnit.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwDecoderEquipmentUnit_NodeMouseClick);
            this.tvwDecoderEquipmentUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tvwDecoderEquipmentUnit_KeyPress);
            this.tvwDecoderEquipmentUnit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwDecoderEquipmentUnit_MouseDown);
            // 
            // pnlHddOperation
            // 
            this.pnlHddOperation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.pnlHddOperation, "pnlHddOperation");
            this.pnlHddOperation.Controls.Add(this.pnlAudioOnOff);
            this.pnlHddOperation.Controls.Add(this.pnlGoToDateControl);
            this.pnlHddOperation.Controls.Add(this.pnlPlayControl);
            this.pnlHddOperation.ForeColor = System.Drawing.Color.Black;
            this.pnlHddOperation.Name = "pnlHddOperation";
            // 
            // pnlAudioOnOff
            // 
            this.pnlAudioOnOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.pnlAudioOnOff.Controls.Add(this.lblAudioOff);
            this.pnlAudioOnOff.Controls.Add(this.picAudioOff);
            this.pnlAudioOnOff.Controls.Add(this.lblAudioOn);
            this.pnlAudioOnOff.Controls.Add(this.picAudioOn);
            this.pnlAudioOnOff.Controls.Add(this.lblAudioOnOff);
            resources.ApplyResources(this.pnlAudioOnOff, "pnlAudioOnOff");
            this.pnlAudioOnOff.Name = "pnlAudioOnOff";
            // 
            // lblAudioOff
            // 
            this.lblAudioOff.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAudioOff, "lblAudioOff");
            this.lblAudioOff.ForeColor = System.Drawing.Color.White;
            this.lblAudioOff.Name = "lblAudioOff";
            this.lblAudioOff.Click += new System.EventHandler(this.lblAudioOff_Click);
            // 
            // picAudioOff
            // 
            this.picAudioOff.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_b_set2;
            resources.ApplyResources(this.picAudioOff, "picAudioOff");
            this.picAudioOff.Name = "picAudioOff";
            this.picAudioOff.TabStop = false;
            this.picAudioOff.Click += new System.EventHandler(this.lblAudioOff_Click);
            // 
            // lblAudioOn
            // 
            this.lblAudioOn.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAudioOn, "lblAudioOn");
            this.lblAudioOn.ForeColor = System.Drawing.Color.White;
            this.lblAudioOn.Name = "lblAudioOn";
            this.lblAudioOn.Click += new System.EventHandler(this.lblAudioOn_Click);
            // 
            // picAudioOn
            // 
            this.picAudioOn.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_b_set2;
            resources.ApplyResources(this.picAudioOn, "picAudioOn");
            this.picAudioOn.Name = "picAudioOn";
            this.picAudioOn.TabStop = false;
            this.picAudioOn.Click += new System.EventHandler(this.lblAudioOn_Click);
            // 
            // lblAudioOnOff
            // 
            resources.ApplyResources(this.lblAudioOnOff, "lblAudioOnOff");
            this.lblAudioOnOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblAudioOnOff.ForeColor = System.Drawing.Color.White;
            this.lblAudioOnOff.Name = "lblAudioOnOff";
            // 
            // pnlGoToDateControl
            // 
            this.pnlGoToDateControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.pnlGoToDateControl.Controls.Add(this.lblGoToLast);
            this.pnlGoToDateControl.Controls.Add(this.picGoToLast);
            this.pnlGoToDateControl.Controls.Add(this.lblGoToDate);
            this.pnlGoToDateControl.Controls.Add(this.picGoToDate);
            this.pnlGoToDateControl.Controls.Add(this.dtpPlayBackDate);
            this.pnlGoToDateControl.Controls.Add(this.cboPlayBackMinute);
            this.pnlGoToDateControl.Controls.Add(this.cboPlayBackHour);
            this.pnlGoToDateControl.Controls.Add(this.lblEasinessPlayBackTimeColon);
            resources.ApplyResources(this.pnlGoToDateControl, "pnlGoToDateControl");
            this.pnlGoToDateControl.Name = "pnlGoToDateControl";
            // 
            // lblGoToLast
            // 
            this.lblGoToLast.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblGoToLast, "lblGoToLast");
            this.lblGoToLast.ForeColor = System.Drawing.Color.White;
            this.lblGoToLast.Name = "lblGoToLast";
            this.lblGoToLast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToLast_MouseClick);
            // 
            // picGoToLast
            // 
            this.picGoToLast.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_b_set2;
            resources.ApplyResources(this.picGoToLast, "picGoToLast");
            this.picGoToLast.Name = "picGoToLast";
            this.picGoToLast.TabStop = false;
            this.picGoToLast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToLast_MouseClick);
            // 
            // lblGoToDate
            // 
            this.lblGoToDate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblGoToDate, "lblGoToDate");
            this.lblGoToDate.ForeColor = System.Drawing.Color.White;
            this.lblGoToDate.Name = "lblGoToDate";
            this.lblGoToDate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToDate_MouseClick);
            // 
            // picGoToDate
            // 
            this.picGoToDate.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_b_set2;
            resources.ApplyResources(this.picGoToDate, "picGoToDate");
            this.picGoToDate.Name = "picGoToDate";
            this.picGoToDate.TabStop = false;
            this.picGoToDate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToDate_MouseClick);
            // 
            // dtpPlayBackDate
            // 
            this.dtpPlayBackDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpPlayBackDate, "dtpPlayBackDate");
            this.dtpPlayBackDate.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dtpPlayBackDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpPlayBackDate.Name = "dtpPlayBackDate";
            // 
            // cboPlayBackMinute
            // 
            this.cboPlayBackMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboPlayBackMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPlayBackMinute, "cboPlayBackMinute");
            this.cboPlayBackMinute.FormattingEnabled = true;
            this.cboPlayBackMinute.Name = "cboPlayBackMinute";
            this.cboPlayBackMinute.TabStop = false;
            // 
            // cboPlayBackHour
            // 
            this.cboPlayBackHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboPlayBackHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPlayBackHour, "cboPlayBackHour");
            this.cboPlayBackHour.FormattingEnabled = true;
            this.cboPlayBackHour.Name = "cboPlayBackHour";
            this.cboPlayBackHour.TabStop = false;
            // 
            // lblEasinessPlayBackTimeColon
            // 
            resources.ApplyResources(this.lblEasinessPlayBackTimeColon, "lblEasinessPlayBackTimeColon");
            this.lblEasinessPlayBackTimeColon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblEasinessPlayBackTimeColon.ForeColor = System.Drawing.Color.White;
            this.lblEasinessPlayBackTimeColon.Name = "lblEasinessPlayBackTimeColon";
            // 
            // pnlPlayControl
            // 
            this.pnlPlayControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.pnlPlayControl.Controls.Add(this.picReversePlay);
            this.pnlPlayControl.Controls.Add(this.picHighSpeedPlay);
            this.pnlPlayControl.Controls.Add(this.lblPlay);
            this.pnlPlayControl.Controls.Add(this.picSkip);
            this.pnlPlayControl.Controls.Add(this.lblSkip);
            this.pnlPlayControl.Controls.Add(this.picReverseSkip);
            this.pnlPlayControl.Controls.Add(this.lblReversePlay);
            this.pnlPlayControl.Controls.Add(this.picReverseSceneSending);
            this.pnlPlayControl.Controls.Add(this.lblHighSpeedPlay);
            this.pnlPlayControl.Controls.Add(this.picTemporaryStop);
            this.pnlPlayControl.Controls.Add(this.lblSceneSending);
            this.pnlPlayControl.Controls.Add(this.picStop);
            this.pnlPlayControl.Controls.Add(this.lblReverseSceneSending);
            this.pnlPlayControl.Controls.Add(this.picSceneSending);
            this.pnlPlayControl.Controls.Add(this.lblStop);
            this.pnlPlayControl.Controls.Add(this.lblReverseSkip);
            this.pnlPlayControl.Controls.Add(this.picReverseHighSpeedPlay);
            this.pnlPlayControl.Controls.Add(this.lblTemporaryStop);
            this.pnlPlayControl.Controls.Add(this.picPlay);
            this.pnlPlayControl.Controls.Add(this.lblReversehighSpeedPlay);
            resources.ApplyResources(this.pnlPlayControl, "pnlPlayControl");
            this.pnlPlayControl.Name = "pnlPlayControl";
            // 
            // picReversePlay
            // 
            resources.ApplyResources(this.picReversePlay, "picReversePlay");
            this.picReversePlay.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_7_but_play;
            this.picReversePlay.Name = "picReversePlay";
            this.picReversePlay.TabStop = false;
            this.picReversePlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReversePlay_MouseClick);
            // 
            // picHighSpeedPlay
            // 
            resources.ApplyResources(this.picHighSpeedPlay, "picHighSpeedPlay");
            this.picHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_7_but_ff2;
            this.picHighSpeedPlay.Name = "picHighSpeedPlay";
            this.picHighSpeedPlay.TabStop = false;
            this.picHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picHighSpeedPlay_MouseClick);
            // 
            // lblPlay
            // 
            resources.ApplyResources(this.lblPlay, "lblPlay");
            this.lblPlay.ForeColor = System.Drawing.Color.White;
            this.lblPlay.Name = "lblPlay";
            // 
            // picSkip
            // 
            resources.ApplyResources(this.picSkip, "picSkip");
            this.picSkip.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_7_but_skip;
            this.picSkip.Name = "picSkip";
            this.picSkip.TabStop = false;
            this.picSkip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSkip_MouseClick);
            // 
            // lblSkip
            // 
            resources.ApplyResources(this.lblSkip, "lblSkip");
            this.lblSkip.ForeColor = System.Drawing.Color.White;
            this.lblSkip.Name = "lblSkip";
            // 
            // picReverseSkip
            // 
            resources.ApplyResources(this.picReverseSkip, "picReverseSkip");
            this.picReverseSkip.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_7_but_skip2;
            this.picReverseSkip.Name = "picReverseSkip";
            this.picReverseSkip.TabStop = false;
            this.picReverseSkip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseSkip_MouseClick);
            // 
            // lblReversePlay
            // 
            resources.ApplyResources(this.lblReversePlay, "lblReversePlay");
            this.lblReversePlay.ForeColor = System.Drawing.Color.White;
            this.lblReversePlay.Name = "lblReversePlay";
            // 
            // picReverseSceneSending
            // 
            resources.ApplyResources(this.picReverseSceneSending, "picReverseSceneSending");
            this.picReverseSceneSending.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_7_but_sp2;
            this.picReverseSceneSending.Name = "picReverseSceneSending";
            this.picReverseSceneSending.TabStop = false;
            this.picReverseSceneSending.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseSceneSending_MouseClick);
            // 
            // lblHighSpeedPlay
            // 
            resources.ApplyResources(this.lblHighSpeedPlay, "lblHighSpeedPlay");
            this.lblHighSpeedPlay.ForeColor = System.Drawing.Color.White;
            this.lblHighSpeedPlay.Name = "lblHighSpeedPlay";
            // 
            // picTemporaryStop
            // 
            resources.ApplyResources(this.picTemporaryStop, "picTemporaryStop");
            this.picTemporaryStop.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_7_but_pause;
            this.picTemporaryStop.Name = "picTemporaryStop";
            this.picTemporaryStop.TabStop = false;
            this.picTemporaryStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picTemporaryStop_MouseClick);
            // 
            // lblSceneSending
            // 
            resources.ApplyResources(this.lblSceneSending, "lblSceneSending");
            this.lblSceneSending.ForeColor = System.Drawing.Color.White;
            this.lblSceneSending.Name = "lblSceneSending";
            // 
            // picStop
            // 
            resources.ApplyResources(this.picStop, "picStop");
            this.picStop.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_7_but_stop;
            this.picStop.Name = "picStop";
            this.picStop.TabStop = false;
            this.picStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStop_MouseClick);
            // 
            // lblReverseSceneSending
            // 
            resources.ApplyResources(this.lblReverseSceneSending, "lblReverseSceneSending");
            this.lblReverseSceneSending.ForeColor = System.Drawing.Color.White;
            this.lblReverseSceneSending.Name = "lblReverseSceneSending";
            // 
            // picSceneSending
            // 
            resources.ApplyResources(this.picSceneSending, "picSceneSending");
            this.picSceneSending.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_7_but_sp;
            this.picSceneSending.Name = "picSceneSending";
            this.picSceneSending.TabStop = false;
            this.picSceneSending.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSceneSending_MouseClick);
            // 
            // lblStop
            // 
            resources.ApplyResources(this.lblStop, "lblStop");
            this.lblStop.ForeColor = System.Drawing.Color.White;
            this.lblStop.Name = "lblStop";
            // 
            // lblReverseSkip
            // 
            resources.ApplyResources(this.lblReverseSkip, "lblReverseSkip");
            this.lblReverseSkip.ForeColor = System.Drawing.Color.White;
            this.lblReverseSkip.Name = "lblReverseSkip";
            // 
            // picReverseHighSpeedPlay
            // 
            resources.ApplyResources(this.picReverseHighSpeedPlay, "picReverseHighSpeedPlay");
            this.picReverseHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_7_but_ff;
            this.picReverseHighSpeedPlay.Name = "picReverseHighSpeedPlay";
            this.picReverseHighSpeedPlay.TabStop = false;
            this.picReverseHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseHighSpeedPlay_MouseClick);
            // 
            // lblTemporaryStop
            // 
            resources.ApplyResources(this.lblTemporaryStop, "lblTemporaryStop");
            this.lblTemporaryStop.ForeColor = System.Drawing.Color.White;
            this.lblTemporaryStop.Name = "lblTemporaryStop";
            // 
            // picPlay
            // 
            resources.ApplyResources(this.picPlay, "picPlay");
            this.picPlay.Image = global::Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.bk_7_but_play2;
            this.picPlay.Name = "picPlay";
            this.picPlay.TabStop = false;
            this.picPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlay_MouseClick);
            // 
            // lblReversehighSpeedPlay
            // 
            resources.ApplyResources(this.lblReversehighSpeedPlay, "lblReversehighSpeedPlay");
            this.lblReversehighSpeedPlay.ForeColor = System.Drawing.Color.White;
            this.lblReversehighSpeedPlay.Name = "lblReversehighSpeedPlay";
            // 
            // pnlDecoderArea
            // 
            resources.ApplyResources(this.pnlDecoderArea, "pnlDecoderArea");
            this.pnlDecoderArea.Name = "pnlDecoderArea";
            // 
            // pnlDecoderTree
            // 
            this.pnlDecoderTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlDecoderTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDecoderTree.Controls.Add(this.tvwDecoderEquipmentUnit);
            resources.ApplyResources(this.pnlDecoderTree, "pnlDecoderTree");
            this.pnlDecoderTree.Name = "pnlDecoderTree";
            // 
            // DecoderForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pnlDecoderArea);
            this.Controls.Add(this.pnlHddOperation);
            this.Controls.Add(this.pnlDecoderTree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "DecoderForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DecoderForm_FormClosed);
            this.Load += new System.EventHandler(this.DecoderForm_Load);
            this.Shown += new System.EventHandler(this.DecoderForm_Shown);
            this.pnlHddOperation.ResumeLayout(false);
            this.pnlAudioOnOff.ResumeLayout(false);
            this.pnlAudioOnOff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAudioOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAudioOn)).EndInit();
            this.pnlGoToDateControl.ResumeLayout(false);
            this.pnlGoToDateControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGoToLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGoToDate)).EndInit();
            this.pnlPlayControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picReversePlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHighSpeedPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSceneSending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemporaryStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSceneSending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHighSpeedPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).EndInit();
            this.pnlDecoderTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvwDecoderEquipmentUnit;
        private System.Windows.Forms.Panel pnlHddOperation;
        private System.Windows.Forms.PictureBox picHighSpeedPlay;
        private System.Windows.Forms.PictureBox picSkip;
        private System.Windows.Forms.PictureBox picReverseSkip;
        private System.Windows.Forms.PictureBox picReverseSceneSending;
        private System.Windows.Forms.PictureBox picTemporaryStop;
        private System.Windows.Forms.PictureBox picStop;
        private System.Windows.Forms.PictureBox picSceneSending;
        private System.Windows.Forms.PictureBox picReversePlay;
        private System.Windows.Forms.PictureBox picPlay;
        private System.Windows.Forms.Label lblTemporaryStop;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.Label lblSceneSending;
        private System.Windows.Forms.Label lblReversePlay;
        private System.Windows.Forms.Label lblPlay;
        private System.Windows.Forms.Label lblSkip;
        private System.Windows.Forms.Label lblHighSpeedPlay;
        private System.Windows.Forms.Label lblReverseSceneSending;
        private System.Windows.Forms.Label lblReverseSkip;
        private System.Windows.Forms.Label lblReversehighSpeedPlay;
        private System.Windows.Forms.PictureBox picReverseHighSpeedPlay;
        private System.Windows.Forms.Label lblGoToDate;
        private System.Windows.Forms.PictureBox picGoToDate;
        private System.Windows.Forms.Label lblGoToLast;
        private System.Windows.Forms.PictureBox picGoToLast;
        private System.Windows.Forms.DateTimePicker dtpPlayBackDate;
        private System.Windows.Forms.Panel pnlDecoderArea;
        private System.Windows.Forms.Label lblEasinessPlayBackTimeColon;
        private System.Windows.Forms.ComboBox cboPlayBackMinute;
        private System.Windows.Forms.ComboBox cboPlayBackHour;
        private System.Windows.Forms.Panel pnlDecoderTree;
        private System.Windows.Forms.Panel pnlGoToDateControl;
        private System.Windows.Forms.Panel pnlPlayControl;
        private System.Windows.Forms.Panel pnlAudioOnOff;
        private System.Windows.Forms.Label lblAudioOff;
        private System.Windows.Forms.PictureBox picAudioOff;
        private System.Windows.Forms.Label lblAudioOn;
        private System.Windows.Forms.PictureBox picAudioOn;
        private System.Windows.Forms.Label lblAudioOnOff;
    }
}
