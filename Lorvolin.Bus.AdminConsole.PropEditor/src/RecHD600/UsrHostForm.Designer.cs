namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// ホストフォーム画面クラス
	/// </summary>
	partial class UsrHostForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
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
			this.panelStartMonitor = new System.Windows.Forms.Panel();
			this.comboStartMonitor = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelStartMonitor = new System.Windows.Forms.Label();
			this.panelPriority = new System.Windows.Forms.Panel();
			this.comboPriority = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelPriority = new System.Windows.Forms.Label();
			this.panelLevel = new System.Windows.Forms.Panel();
			this.comboLevel = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelLevel = new System.Windows.Forms.Label();
			this.panelHostAdr = new System.Windows.Forms.Panel();
			this.txtHostAdr4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.txtHostAdr1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.txtHostAdr2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.txtHostAdr3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelHostAdr = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.panelCamPartitionTbl = new System.Windows.Forms.Panel();
			this.panelPageLink = new System.Windows.Forms.Panel();
			this.linkLabelPage4 = new System.Windows.Forms.LinkLabel();
			this.linkLabelPage3 = new System.Windows.Forms.LinkLabel();
			this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
			this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
			this.panelCamPartition = new System.Windows.Forms.Panel();
			this.comboCamPartition = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelCamNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.labelCamPartition = new System.Windows.Forms.Label();
			this.panelStartMonitor.SuspendLayout();
			this.panelPriority.SuspendLayout();
			this.panelLevel.SuspendLayout();
			this.panelHostAdr.SuspendLayout();
			this.panelCamPartitionTbl.SuspendLayout();
			this.panelPageLink.SuspendLayout();
			this.panelCamPartition.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelStartMonitor
			// 
			this.panelStartMonitor.BackColor = MainApp.SettingColor;
			this.panelStartMonitor.Controls.Add(this.comboStartMonitor);
			this.panelStartMonitor.Controls.Add(this.labelStartMonitor);
			this.panelStartMonitor.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelStartMonitor.Location = new System.Drawing.Point(18, 122);
			this.panelStartMonitor.Name = "panelStartMonitor";
			this.panelStartMonitor.Size = new System.Drawing.Size(675, 32);
			this.panelStartMonitor.TabIndex = 4;
			// 
			// comboStartMonitor
			// 
			this.comboStartMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboStartMonitor.FormattingEnabled = true;
			this.comboStartMonitor.Location = new System.Drawing.Point(295, 6);
			this.comboStartMonitor.Name = "comboStartMonitor";
			this.comboStartMonitor.Size = new System.Drawing.Size(284, 21);
			this.comboStartMonitor.TabIndex = 11;
			// 
			// labelStartMonitor
			// 
			this.labelStartMonitor.BackColor = MainApp.TitleColor;
			this.labelStartMonitor.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelStartMonitor.ForeColor = System.Drawing.Color.White;
			this.labelStartMonitor.Location = new System.Drawing.Point(0, 0);
			this.labelStartMonitor.Name = "labelStartMonitor";
			this.labelStartMonitor.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelStartMonitor.Size = new System.Drawing.Size(280, 32);
			this.labelStartMonitor.TabIndex = 9;
			this.labelStartMonitor.Text = "スタートモニター";
			this.labelStartMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelPriority
			// 
			this.panelPriority.BackColor = MainApp.SettingColor;
			this.panelPriority.Controls.Add(this.comboPriority);
			this.panelPriority.Controls.Add(this.labelPriority);
			this.panelPriority.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelPriority.Location = new System.Drawing.Point(18, 88);
			this.panelPriority.Name = "panelPriority";
			this.panelPriority.Size = new System.Drawing.Size(675, 32);
			this.panelPriority.TabIndex = 3;
			// 
			// comboPriority
			// 
			this.comboPriority.DropDownHeight = 255;
			this.comboPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPriority.FormattingEnabled = true;
			this.comboPriority.IntegralHeight = false;
			this.comboPriority.Location = new System.Drawing.Point(295, 6);
			this.comboPriority.Name = "comboPriority";
			this.comboPriority.Size = new System.Drawing.Size(284, 21);
			this.comboPriority.TabIndex = 11;
			// 
			// labelPriority
			// 
			this.labelPriority.BackColor = MainApp.TitleColor;
			this.labelPriority.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelPriority.ForeColor = System.Drawing.Color.White;
			this.labelPriority.Location = new System.Drawing.Point(0, 0);
			this.labelPriority.Name = "labelPriority";
			this.labelPriority.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelPriority.Size = new System.Drawing.Size(280, 32);
			this.labelPriority.TabIndex = 9;
			this.labelPriority.Text = "優先度";
			this.labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelLevel
			// 
			this.panelLevel.BackColor = MainApp.SettingColor;
			this.panelLevel.Controls.Add(this.comboLevel);
			this.panelLevel.Controls.Add(this.labelLevel);
			this.panelLevel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelLevel.Location = new System.Drawing.Point(18, 54);
			this.panelLevel.Name = "panelLevel";
			this.panelLevel.Size = new System.Drawing.Size(675, 32);
			this.panelLevel.TabIndex = 2;
			// 
			// comboLevel
			// 
			this.comboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLevel.FormattingEnabled = true;
			this.comboLevel.Location = new System.Drawing.Point(295, 6);
			this.comboLevel.Name = "comboLevel";
			this.comboLevel.Size = new System.Drawing.Size(284, 21);
			this.comboLevel.TabIndex = 11;
			// 
			// labelLevel
			// 
			this.labelLevel.BackColor = MainApp.TitleColor;
			this.labelLevel.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelLevel.ForeColor = System.Drawing.Color.White;
			this.labelLevel.Location = new System.Drawing.Point(0, 0);
			this.labelLevel.Name = "labelLevel";
			this.labelLevel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelLevel.Size = new System.Drawing.Size(280, 32);
			this.labelLevel.TabIndex = 9;
			this.labelLevel.Text = "レベル";
			this.labelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelHostAdr
			// 
			this.panelHostAdr.BackColor = MainApp.SettingColor;
			this.panelHostAdr.Controls.Add(this.txtHostAdr4);
			this.panelHostAdr.Controls.Add(this.txtHostAdr1);
			this.panelHostAdr.Controls.Add(this.txtHostAdr2);
			this.panelHostAdr.Controls.Add(this.txtHostAdr3);
			this.panelHostAdr.Controls.Add(this.label3);
			this.panelHostAdr.Controls.Add(this.label2);
			this.panelHostAdr.Controls.Add(this.label1);
			this.panelHostAdr.Controls.Add(this.labelHostAdr);
			this.panelHostAdr.Location = new System.Drawing.Point(18, 20);
			this.panelHostAdr.Name = "panelHostAdr";
			this.panelHostAdr.Size = new System.Drawing.Size(675, 32);
			this.panelHostAdr.TabIndex = 1;
			// 
			// txtHostAdr4
			// 
			this.txtHostAdr4.EnableCopyPaste = true;
			this.txtHostAdr4.LimitedMode = true;
			this.txtHostAdr4.Location = new System.Drawing.Point(409, 6);
			this.txtHostAdr4.MaxLength = 3;
			this.txtHostAdr4.Name = "txtHostAdr4";
			this.txtHostAdr4.Size = new System.Drawing.Size(33, 20);
			this.txtHostAdr4.TabIndex = 40;
			this.txtHostAdr4.ValidCharcters = "";
			// 
			// txtHostAdr1
			// 
			this.txtHostAdr1.EnableCopyPaste = true;
			this.txtHostAdr1.LimitedMode = true;
			this.txtHostAdr1.Location = new System.Drawing.Point(295, 6);
			this.txtHostAdr1.MaxLength = 3;
			this.txtHostAdr1.Name = "txtHostAdr1";
			this.txtHostAdr1.Size = new System.Drawing.Size(33, 20);
			this.txtHostAdr1.TabIndex = 37;
			this.txtHostAdr1.ValidCharcters = "";
			// 
			// txtHostAdr2
			// 
			this.txtHostAdr2.EnableCopyPaste = true;
			this.txtHostAdr2.LimitedMode = true;
			this.txtHostAdr2.Location = new System.Drawing.Point(333, 6);
			this.txtHostAdr2.MaxLength = 3;
			this.txtHostAdr2.Name = "txtHostAdr2";
			this.txtHostAdr2.Size = new System.Drawing.Size(33, 20);
			this.txtHostAdr2.TabIndex = 38;
			this.txtHostAdr2.ValidCharcters = "";
			// 
			// txtHostAdr3
			// 
			this.txtHostAdr3.EnableCopyPaste = true;
			this.txtHostAdr3.LimitedMode = true;
			this.txtHostAdr3.Location = new System.Drawing.Point(371, 6);
			this.txtHostAdr3.MaxLength = 3;
			this.txtHostAdr3.Name = "txtHostAdr3";
			this.txtHostAdr3.Size = new System.Drawing.Size(33, 20);
			this.txtHostAdr3.TabIndex = 39;
			this.txtHostAdr3.ValidCharcters = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(402, 13);
			this.label3.Margin = new System.Windows.Forms.Padding(3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(10, 13);
			this.label3.TabIndex = 43;
			this.label3.Text = ".";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(364, 13);
			this.label2.Margin = new System.Windows.Forms.Padding(3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(10, 13);
			this.label2.TabIndex = 42;
			this.label2.Text = ".";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(326, 13);
			this.label1.Margin = new System.Windows.Forms.Padding(3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(10, 13);
			this.label1.TabIndex = 41;
			this.label1.Text = ".";
			// 
			// labelHostAdr
			// 
			this.labelHostAdr.BackColor = MainApp.TitleColor;
			this.labelHostAdr.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelHostAdr.ForeColor = System.Drawing.Color.White;
			this.labelHostAdr.Location = new System.Drawing.Point(0, 0);
			this.labelHostAdr.Name = "labelHostAdr";
			this.labelHostAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelHostAdr.Size = new System.Drawing.Size(280, 32);
			this.labelHostAdr.TabIndex = 12;
			this.labelHostAdr.Text = "ホストIPアドレス";
			this.labelHostAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Location = new System.Drawing.Point(606, 396);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(87, 25);
			this.btnCancel.TabIndex = 35;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.Location = new System.Drawing.Point(511, 396);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(87, 25);
			this.btnSave.TabIndex = 34;
			this.btnSave.Text = "設定保存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// panelCamPartitionTbl
			// 
			this.panelCamPartitionTbl.BackColor = MainApp.SettingColor;
			this.panelCamPartitionTbl.Controls.Add(this.panelPageLink);
			this.panelCamPartitionTbl.Controls.Add(this.panelCamPartition);
			this.panelCamPartitionTbl.Controls.Add(this.labelCamPartition);
			this.panelCamPartitionTbl.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelCamPartitionTbl.Location = new System.Drawing.Point(18, 156);
			this.panelCamPartitionTbl.Name = "panelCamPartitionTbl";
			this.panelCamPartitionTbl.Size = new System.Drawing.Size(675, 227);
			this.panelCamPartitionTbl.TabIndex = 5;
			// 
			// panelPageLink
			// 
			this.panelPageLink.Controls.Add(this.linkLabelPage4);
			this.panelPageLink.Controls.Add(this.linkLabelPage3);
			this.panelPageLink.Controls.Add(this.linkLabelPage2);
			this.panelPageLink.Controls.Add(this.linkLabelPage1);
			this.panelPageLink.Location = new System.Drawing.Point(225, 200);
			this.panelPageLink.Name = "panelPageLink";
			this.panelPageLink.Size = new System.Drawing.Size(224, 23);
			this.panelPageLink.TabIndex = 37;
			// 
			// linkLabelPage4
			// 
			this.linkLabelPage4.AutoSize = true;
			this.linkLabelPage4.DisabledLinkColor = System.Drawing.Color.Black;
			this.linkLabelPage4.Location = new System.Drawing.Point(167, 4);
			this.linkLabelPage4.Name = "linkLabelPage4";
			this.linkLabelPage4.Size = new System.Drawing.Size(50, 13);
			this.linkLabelPage4.TabIndex = 5;
			this.linkLabelPage4.TabStop = true;
			this.linkLabelPage4.Text = "49 - 64";
			// 
			// linkLabelPage3
			// 
			this.linkLabelPage3.AutoSize = true;
			this.linkLabelPage3.DisabledLinkColor = System.Drawing.Color.Black;
			this.linkLabelPage3.Location = new System.Drawing.Point(111, 4);
			this.linkLabelPage3.Name = "linkLabelPage3";
			this.linkLabelPage3.Size = new System.Drawing.Size(50, 13);
			this.linkLabelPage3.TabIndex = 4;
			this.linkLabelPage3.TabStop = true;
			this.linkLabelPage3.Text = "33 - 48";
			// 
			// linkLabelPage2
			// 
			this.linkLabelPage2.AutoSize = true;
			this.linkLabelPage2.DisabledLinkColor = System.Drawing.Color.Black;
			this.linkLabelPage2.Location = new System.Drawing.Point(56, 4);
			this.linkLabelPage2.Name = "linkLabelPage2";
			this.linkLabelPage2.Size = new System.Drawing.Size(50, 13);
			this.linkLabelPage2.TabIndex = 3;
			this.linkLabelPage2.TabStop = true;
			this.linkLabelPage2.Text = "17 - 32";
			// 
			// linkLabelPage1
			// 
			this.linkLabelPage1.AutoSize = true;
			this.linkLabelPage1.DisabledLinkColor = System.Drawing.Color.Black;
			this.linkLabelPage1.Location = new System.Drawing.Point(8, 4);
			this.linkLabelPage1.Name = "linkLabelPage1";
			this.linkLabelPage1.Size = new System.Drawing.Size(43, 13);
			this.linkLabelPage1.TabIndex = 2;
			this.linkLabelPage1.TabStop = true;
			this.linkLabelPage1.Text = "1 - 16";
			// 
			// panelCamPartition
			// 
			this.panelCamPartition.BackColor = MainApp.SettingColor;
			this.panelCamPartition.Controls.Add(this.comboCamPartition);
			this.panelCamPartition.Controls.Add(this.labelCamNo);
			this.panelCamPartition.Location = new System.Drawing.Point(7, 42);
			this.panelCamPartition.Name = "panelCamPartition";
			this.panelCamPartition.Size = new System.Drawing.Size(160, 32);
			this.panelCamPartition.TabIndex = 36;
			// 
			// comboCamPartition
			// 
			this.comboCamPartition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCamPartition.FormattingEnabled = true;
			this.comboCamPartition.Location = new System.Drawing.Point(54, 6);
			this.comboCamPartition.Name = "comboCamPartition";
			this.comboCamPartition.Size = new System.Drawing.Size(101, 21);
			this.comboCamPartition.TabIndex = 1;
			// 
			// labelCamNo
			// 
			this.labelCamNo.FixedDraw = false;
			this.labelCamNo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelCamNo.Location = new System.Drawing.Point(0, 0);
			this.labelCamNo.Name = "labelCamNo";
			this.labelCamNo.Size = new System.Drawing.Size(53, 32);
			this.labelCamNo.TabIndex = 1;
			this.labelCamNo.Text = "CAM1";
			this.labelCamNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCamPartition
			// 
			this.labelCamPartition.BackColor = MainApp.TitleColor;
			this.labelCamPartition.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelCamPartition.ForeColor = System.Drawing.Color.White;
			this.labelCamPartition.Location = new System.Drawing.Point(0, 0);
			this.labelCamPartition.Name = "labelCamPartition";
			this.labelCamPartition.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelCamPartition.Size = new System.Drawing.Size(675, 32);
			this.labelCamPartition.TabIndex = 9;
			this.labelCamPartition.Text = "カメラパーティション";
			this.labelCamPartition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UsrHostForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = MainApp.BaseColor;
			this.ClientSize = new System.Drawing.Size(708, 431);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.panelHostAdr);
			this.Controls.Add(this.panelCamPartitionTbl);
			this.Controls.Add(this.panelStartMonitor);
			this.Controls.Add(this.panelPriority);
			this.Controls.Add(this.panelLevel);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "UsrHostForm";
			this.Load += new System.EventHandler(this.UsrHostForm_Load);
			this.panelStartMonitor.ResumeLayout(false);
			this.panelPriority.ResumeLayout(false);
			this.panelLevel.ResumeLayout(false);
			this.panelHostAdr.ResumeLayout(false);
			this.panelHostAdr.PerformLayout();
			this.panelCamPartitionTbl.ResumeLayout(false);
			this.panelPageLink.ResumeLayout(false);
			this.panelPageLink.PerformLayout();
			this.panelCamPartition.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panelStartMonitor;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboStartMonitor;
		private System.Windows.Forms.Label labelStartMonitor;
		private System.Windows.Forms.Panel panelPriority;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboPriority;
		private System.Windows.Forms.Label labelPriority;
		private System.Windows.Forms.Panel panelLevel;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboLevel;
		private System.Windows.Forms.Label labelLevel;
		private System.Windows.Forms.Panel panelHostAdr;
		private System.Windows.Forms.Label labelHostAdr;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Panel panelCamPartitionTbl;
		private System.Windows.Forms.Label labelCamPartition;
		private System.Windows.Forms.Panel panelCamPartition;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboCamPartition;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelCamNo;
		private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtHostAdr4;
		private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtHostAdr1;
		private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtHostAdr3;
		private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtHostAdr2;
		private System.Windows.Forms.Panel panelPageLink;
		private System.Windows.Forms.LinkLabel linkLabelPage4;
		private System.Windows.Forms.LinkLabel linkLabelPage3;
		private System.Windows.Forms.LinkLabel linkLabelPage2;
		private System.Windows.Forms.LinkLabel linkLabelPage1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
	}
}
