namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
	partial class EmeRecordingForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.paneRecRate = new System.Windows.Forms.Panel();
			this.comboRecRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelRecRate = new System.Windows.Forms.Label();
			this.panelAudio = new System.Windows.Forms.Panel();
			this.radioAudioOff = new System.Windows.Forms.RadioButton();
			this.radioAudioOn = new System.Windows.Forms.RadioButton();
			this.labelAudio = new System.Windows.Forms.Label();
			this.panelSdRec = new System.Windows.Forms.Panel();
			this.comboSdRec = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelSdRec = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.paneRecRate.SuspendLayout();
			this.panelAudio.SuspendLayout();
			this.panelSdRec.SuspendLayout();
			this.SuspendLayout();
			// 
			// paneRecRate
			// 
			this.paneRecRate.BackColor = MainApp.SettingColor;
			this.paneRecRate.Controls.Add( this.comboRecRate );
			this.paneRecRate.Controls.Add( this.labelRecRate );
			this.paneRecRate.Location = new System.Drawing.Point( 18, 20 );
			this.paneRecRate.Name = "paneRecRate";
			this.paneRecRate.Size = new System.Drawing.Size( 553, 32 );
			this.paneRecRate.TabIndex = 38;
			// 
			// comboRecRate
			// 
			this.comboRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRecRate.FormattingEnabled = true;
			this.comboRecRate.Location = new System.Drawing.Point( 266, 6 );
			this.comboRecRate.Name = "comboRecRate";
			this.comboRecRate.Size = new System.Drawing.Size( 211, 21 );
			this.comboRecRate.TabIndex = 15;
			this.comboRecRate.SelectedIndexChanged += new System.EventHandler( this.comboRecRate_SelectedIndexChanged );
			// 
			// labelRecRate
			// 
			this.labelRecRate.BackColor = MainApp.TitleColor;
			this.labelRecRate.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelRecRate.ForeColor = System.Drawing.Color.White;
			this.labelRecRate.Location = new System.Drawing.Point( 0, 0 );
			this.labelRecRate.Name = "labelRecRate";
			this.labelRecRate.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
			this.labelRecRate.Size = new System.Drawing.Size( 251, 32 );
			this.labelRecRate.TabIndex = 7;
			this.labelRecRate.Text = "録画レート";
			this.labelRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelAudio
			// 
			this.panelAudio.BackColor = MainApp.SettingColor;
			this.panelAudio.Controls.Add( this.radioAudioOff );
			this.panelAudio.Controls.Add( this.radioAudioOn );
			this.panelAudio.Controls.Add( this.labelAudio );
			this.panelAudio.Location = new System.Drawing.Point( 18, 54 );
			this.panelAudio.Name = "panelAudio";
			this.panelAudio.Size = new System.Drawing.Size( 553, 32 );
			this.panelAudio.TabIndex = 39;
			// 
			// radioAudioOff
			// 
			this.radioAudioOff.AutoSize = true;
			this.radioAudioOff.Location = new System.Drawing.Point( 374, 8 );
			this.radioAudioOff.Name = "radioAudioOff";
			this.radioAudioOff.Size = new System.Drawing.Size( 42, 17 );
			this.radioAudioOff.TabIndex = 9;
			this.radioAudioOff.Text = "Off";
			this.radioAudioOff.UseVisualStyleBackColor = true;
			this.radioAudioOff.CheckedChanged += new System.EventHandler( this.radioAudioOff_CheckedChanged );
			// 
			// radioAudioOn
			// 
			this.radioAudioOn.AutoSize = true;
			this.radioAudioOn.Checked = true;
			this.radioAudioOn.Location = new System.Drawing.Point( 266, 8 );
			this.radioAudioOn.Name = "radioAudioOn";
			this.radioAudioOn.Size = new System.Drawing.Size( 41, 17 );
			this.radioAudioOn.TabIndex = 8;
			this.radioAudioOn.TabStop = true;
			this.radioAudioOn.Text = "On";
			this.radioAudioOn.UseVisualStyleBackColor = true;
			this.radioAudioOn.CheckedChanged += new System.EventHandler( this.radioAudioOn_CheckedChanged );
			// 
			// labelAudio
			// 
			this.labelAudio.BackColor = MainApp.TitleColor;
			this.labelAudio.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelAudio.ForeColor = System.Drawing.Color.White;
			this.labelAudio.Location = new System.Drawing.Point( 0, 0 );
			this.labelAudio.Name = "labelAudio";
			this.labelAudio.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
			this.labelAudio.Size = new System.Drawing.Size( 251, 32 );
			this.labelAudio.TabIndex = 7;
			this.labelAudio.Text = "音声";
			this.labelAudio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelSdRec
			// 
			this.panelSdRec.BackColor = MainApp.SettingColor;
			this.panelSdRec.Controls.Add( this.comboSdRec );
			this.panelSdRec.Controls.Add( this.labelSdRec );
			this.panelSdRec.Location = new System.Drawing.Point( 18, 88 );
			this.panelSdRec.Name = "panelSdRec";
			this.panelSdRec.Size = new System.Drawing.Size( 553, 32 );
			this.panelSdRec.TabIndex = 40;
			// 
			// comboSdRec
			// 
			this.comboSdRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSdRec.FormattingEnabled = true;
			this.comboSdRec.Location = new System.Drawing.Point( 266, 6 );
			this.comboSdRec.Name = "comboSdRec";
			this.comboSdRec.Size = new System.Drawing.Size( 211, 21 );
			this.comboSdRec.TabIndex = 15;
			this.comboSdRec.SelectedIndexChanged += new System.EventHandler( this.comboSdRec_SelectedIndexChanged );
			// 
			// labelSdRec
			// 
			this.labelSdRec.BackColor = MainApp.TitleColor;
			this.labelSdRec.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelSdRec.ForeColor = System.Drawing.Color.White;
			this.labelSdRec.Location = new System.Drawing.Point( 0, 0 );
			this.labelSdRec.Name = "labelSdRec";
			this.labelSdRec.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
			this.labelSdRec.Size = new System.Drawing.Size( 251, 32 );
			this.labelSdRec.TabIndex = 7;
			this.labelSdRec.Text = "SDメモリーバックアップ";
			this.labelSdRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.Location = new System.Drawing.Point( 389, 126 );
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size( 87, 25 );
			this.btnSave.TabIndex = 41;
			this.btnSave.Text = "設定保存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Location = new System.Drawing.Point( 484, 126 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 87, 25 );
			this.btnCancel.TabIndex = 42;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
			// 
			// EmeRecordingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = MainApp.BaseColor;
			this.ClientSize = new System.Drawing.Size( 591, 159 );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnSave );
			this.Controls.Add( this.panelSdRec );
			this.Controls.Add( this.panelAudio );
			this.Controls.Add( this.paneRecRate );
			this.Font = new System.Drawing.Font( "ＭＳ Ｐゴシック", 9.75F );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "EmeRecordingForm";
			this.Load += new System.EventHandler( this.EmeRecordingForm_Load );
			this.paneRecRate.ResumeLayout( false );
			this.panelAudio.ResumeLayout( false );
			this.panelAudio.PerformLayout();
			this.panelSdRec.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Panel paneRecRate;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRecRate;
		private System.Windows.Forms.Label labelRecRate;
		private System.Windows.Forms.Panel panelAudio;
		private System.Windows.Forms.Label labelAudio;
		private System.Windows.Forms.Panel panelSdRec;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboSdRec;
		private System.Windows.Forms.Label labelSdRec;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton radioAudioOff;
		private System.Windows.Forms.RadioButton radioAudioOn;
	}
}
