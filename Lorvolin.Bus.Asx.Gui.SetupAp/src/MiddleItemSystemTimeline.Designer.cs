namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	partial class MiddleItemSystemTimeline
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

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemSystemTimeline));
            this.tblTimeline = new System.Windows.Forms.TableLayoutPanel();
            this.lblRemoteAddress = new System.Windows.Forms.Label();
            this.lblTimelineDisiplay = new System.Windows.Forms.Label();
            this.pnlTimelineDisplay = new System.Windows.Forms.Panel();
            this.rdoTimelineDisplayOff = new System.Windows.Forms.RadioButton();
            this.rdoTimelineDisplayOn = new System.Windows.Forms.RadioButton();
            this.lblCollectTimeline = new System.Windows.Forms.Label();
            this.pnlCollectTimeline = new System.Windows.Forms.Panel();
            this.rdoCollectTimelineOff = new System.Windows.Forms.RadioButton();
            this.rdoCollectTimelineOn = new System.Windows.Forms.RadioButton();
            this.pnlTimelineServerAddr = new System.Windows.Forms.Panel();
            this.txtTimelineServerAddr = new System.Windows.Forms.TextBox();
            this.lblRetentionPeriod = new System.Windows.Forms.Label();
            this.pnlRetentionPeriod = new System.Windows.Forms.Panel();
            this.cboRetentionPeriod = new System.Windows.Forms.ComboBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblTimeline.SuspendLayout();
            this.pnlTimelineDisplay.SuspendLayout();
            this.pnlCollectTimeline.SuspendLayout();
            this.pnlTimelineServerAddr.SuspendLayout();
            this.pnlRetentionPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblTimeline
            // 
            resources.ApplyResources(this.tblTimeline, "tblTimeline");
            this.tblTimeline.Controls.Add(this.lblRemoteAddress, 0, 3);
            this.tblTimeline.Controls.Add(this.lblTimelineDisiplay, 0, 0);
            this.tblTimeline.Controls.Add(this.pnlTimelineDisplay, 1, 0);
            this.tblTimeline.Controls.Add(this.lblCollectTimeline, 0, 1);
            this.tblTimeline.Controls.Add(this.pnlCollectTimeline, 1, 1);
            this.tblTimeline.Controls.Add(this.pnlTimelineServerAddr, 1, 3);
            this.tblTimeline.Controls.Add(this.lblRetentionPeriod, 0, 2);
            this.tblTimeline.Controls.Add(this.pnlRetentionPeriod, 1, 2);
            this.tblTimeline.Name = "tblTimeline";
            // 
            // lblRemoteAddress
            // 
            resources.ApplyResources(this.lblRemoteAddress, "lblRemoteAddress");
            this.lblRemoteAddress.AutoEllipsis = true;
            this.lblRemoteAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblRemoteAddress.ForeColor = System.Drawing.Color.White;
            this.lblRemoteAddress.Name = "lblRemoteAddress";
            // 
            // lblTimelineDisiplay
            // 
            resources.ApplyResources(this.lblTimelineDisiplay, "lblTimelineDisiplay");
            this.lblTimelineDisiplay.AutoEllipsis = true;
            this.lblTimelineDisiplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblTimelineDisiplay.ForeColor = System.Drawing.Color.White;
            this.lblTimelineDisiplay.Name = "lblTimelineDisiplay";
            // 
            // pnlTimelineDisplay
            // 
            resources.ApplyResources(this.pnlTimelineDisplay, "pnlTimelineDisplay");
            this.pnlTimelineDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlTimelineDisplay.Controls.Add(this.rdoTimelineDisplayOff);
            this.pnlTimelineDisplay.Controls.Add(this.rdoTimelineDisplayOn);
            this.pnlTimelineDisplay.Name = "pnlTimelineDisplay";
            // 
            // rdoTimelineDisplayOff
            // 
            resources.ApplyResources(this.rdoTimelineDisplayOff, "rdoTimelineDisplayOff");
            this.rdoTimelineDisplayOff.Name = "rdoTimelineDisplayOff";
            this.rdoTimelineDisplayOff.TabStop = true;
            this.rdoTimelineDisplayOff.UseVisualStyleBackColor = true;
            this.rdoTimelineDisplayOff.CheckedChanged += new System.EventHandler(this.rdoTimelineDisplayOff_CheckedChanged);
            // 
            // rdoTimelineDisplayOn
            // 
            resources.ApplyResources(this.rdoTimelineDisplayOn, "rdoTimelineDisplayOn");
            this.rdoTimelineDisplayOn.Name = "rdoTimelineDisplayOn";
            this.rdoTimelineDisplayOn.TabStop = true;
            this.rdoTimelineDisplayOn.UseVisualStyleBackColor = true;
            this.rdoTimelineDisplayOn.CheckedChanged += new System.EventHandler(this.rdoTimelineDisplayOn_CheckedChanged);
            // 
            // lblCollectTimeline
            // 
            resources.ApplyResources(this.lblCollectTimeline, "lblCollectTimeline");
            this.lblCollectTimeline.AutoEllipsis = true;
            this.lblCollectTimeline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCollectTimeline.ForeColor = System.Drawing.Color.White;
            this.lblCollectTimeline.Name = "lblCollectTimeline";
            // 
            // pnlCollectTimeline
            // 
            resources.ApplyResources(this.pnlCollectTimeline, "pnlCollectTimeline");
            this.pnlCollectTimeline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCollectTimeline.Controls.Add(this.rdoCollectTimelineOff);
            this.pnlCollectTimeline.Controls.Add(this.rdoCollectTimelineOn);
            this.pnlCollectTimeline.Name = "pnlCollectTimeline";
            // 
            // rdoCollectTimelineOff
            // 
            resources.ApplyResources(this.rdoCollectTimelineOff, "rdoCollectTimelineOff");
            this.rdoCollectTimelineOff.Name = "rdoCollectTimelineOff";
            this.rdoCollectTimelineOff.TabStop = true;
            this.rdoCollectTimelineOff.UseVisualStyleBackColor = true;
            this.rdoCollectTimelineOff.CheckedChanged += new System.EventHandler(this.rdoCollectTimelineOff_CheckedChanged);
            // 
            // rdoCollectTimelineOn
            // 
            resources.ApplyResources(this.rdoCollectTimelineOn, "rdoCollectTimelineOn");
            this.rdoCollectTimelineOn.Name = "rdoCollectTimelineOn";
            this.rdoCollectTimelineOn.TabStop = true;
            this.rdoCollectTimelineOn.UseVisualStyleBackColor = true;
            this.rdoCollectTimelineOn.CheckedChanged += new System.EventHandler(this.rdoCollectTimelineOn_CheckedChanged);
            // 
            // pnlTimelineServerAddr
            // 
            resources.ApplyResources(this.pnlTimelineServerAddr, "pnlTimelineServerAddr");
            this.pnlTimelineServerAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlTimelineServerAddr.Controls.Add(this.txtTimelineServerAddr);
            this.pnlTimelineServerAddr.Name = "pnlTimelineServerAddr";
            // 
            // txtTimelineServerAddr
            // 
            resources.ApplyResources(this.txtTimelineServerAddr, "txtTimelineServerAddr");
            this.txtTimelineServerAddr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimelineServerAddr.Name = "txtTimelineServerAddr";
            // 
            // lblRetentionPeriod
            // 
            resources.ApplyResources(this.lblRetentionPeriod, "lblRetentionPeriod");
            this.lblRetentionPeriod.AutoEllipsis = true;
            this.lblRetentionPeriod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblRetentionPeriod.ForeColor = System.Drawing.Color.White;
            this.lblRetentionPeriod.Name = "lblRetentionPeriod";
            // 
            // pnlRetentionPeriod
            // 
            resources.ApplyResources(this.pnlRetentionPeriod, "pnlRetentionPeriod");
            this.pnlRetentionPeriod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlRetentionPeriod.Controls.Add(this.cboRetentionPeriod);
            this.pnlRetentionPeriod.Name = "pnlRetentionPeriod";
            // 
            // cboRetentionPeriod
            // 
            resources.ApplyResources(this.cboRetentionPeriod, "cboRetentionPeriod");
            this.cboRetentionPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRetentionPeriod.FormattingEnabled = true;
            this.cboRetentionPeriod.Items.AddRange(new object[] {
            resources.GetString("cboRetentionPeriod.Items"),
            resources.GetString("cboRetentionPeriod.Items1"),
            resources.GetString("cboRetentionPeriod.Items2"),
            resources.GetString("cboRetentionPeriod.Items3"),
            resources.GetString("cboRetentionPeriod.Items4")});
            this.cboRetentionPeriod.Name = "cboRetentionPeriod";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.FlatAppearance.BorderSize = 2;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // MiddleItemSystemTimeline
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.tblTimeline);
            this.Controls.Add(this.btnSet);
            this.Name = "MiddleItemSystemTimeline";
            this.Load += new System.EventHandler(this.MiddleItemSystemBase_Load);
            this.tblTimeline.ResumeLayout(false);
            this.pnlTimelineDisplay.ResumeLayout(false);
            this.pnlCollectTimeline.ResumeLayout(false);
            this.pnlTimelineServerAddr.ResumeLayout(false);
            this.pnlTimelineServerAddr.PerformLayout();
            this.pnlRetentionPeriod.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

		private System.Windows.Forms.TableLayoutPanel tblTimeline;
		private System.Windows.Forms.Panel pnlCollectTimeline;
		private System.Windows.Forms.Label lblCollectTimeline;
		private System.Windows.Forms.Panel pnlTimelineDisplay;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Label lblTimelineDisiplay;
		private System.Windows.Forms.RadioButton rdoTimelineDisplayOn;
		private System.Windows.Forms.RadioButton rdoTimelineDisplayOff;
		private System.Windows.Forms.RadioButton rdoCollectTimelineOn;
		private System.Windows.Forms.RadioButton rdoCollectTimelineOff;
		private System.Windows.Forms.Label lblRetentionPeriod;
		private System.Windows.Forms.Panel pnlRetentionPeriod;
		private System.Windows.Forms.Panel pnlTimelineServerAddr;
		private System.Windows.Forms.ComboBox cboRetentionPeriod;
		private System.Windows.Forms.TextBox txtTimelineServerAddr;
		private System.Windows.Forms.Label lblRemoteAddress;
	}
}
