/*
 * A dialog for choosing a recording rate and a picture quality for one camera. The constructor
 * stores the resolution and camera index and loads localized captions. The Load handler fills both
 * combo boxes and preselects entries for that camera. Save copies the internal values of the
 * chosen items into RecRate and RecQuality and returns OK, so the caller reads those properties
 * after the dialog closes. Cancel leaves them unchanged.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// 非常時（HD700）
	/// </summary>
	public class EmeRecordingForm : CommonForm
	{
		//” 列挙子
		protected enum WordIds
		{
			Dummy			= 0,	//!<ダミー
			/// <summary>
			/// Each value is cast to int and passed to MainApp.WordCtrl.GetWord in the constructor
			/// to fetch the caption text.
			/// </summary>
			RecRate			= 2235000,	//!<録画レート
			RecQuality		= 2235001,	//!<画質
			Save			= 3000003,	//!<設定保存
			Cancel			= 110200041		//!<キャンセル
		}

		//” メンバ変数宣言
		private int m_resolution;	//!< 録画解像度
		/// <summary>
		/// Zero-based index: the Load handler shows CameraNo + 1 in the caption, so index 0 appears
		/// as "No.1".
		/// </summary>
		private int m_cameraNo;		//!< カメラ設置数
		/// <summary>
		/// Written only by btnSave_Click, so after Cancel it keeps its default 0 or whatever the
		/// setter stored.
		/// </summary>
		private int m_recRate;		//!< 設定値:録画レート
		private int m_recQuality;	//!< 設定値:録画画質

		private System.ComponentModel.IContainer components = null;		//!<IContainer
		private System.Windows.Forms.Panel paneRecRate;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRecRate;
		private System.Windows.Forms.Label labelRecRate;
		private System.Windows.Forms.Panel panelAudio;
		private System.Windows.Forms.Label labelRecQuality;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRecQuality;


		/// <summary>
		/// Resolution のアクセサ。
		/// </summary>
		public int RecResolution
		{
			get{ return m_resolution;}
			set{ m_resolution = value;}
		}


		/// <summary>
		/// CameraNo のアクセサ。
		/// </summary>
		public int CameraNo
		{
			get{ return m_cameraNo;}
			set{ m_cameraNo = value;}
		}


		/// <summary>
		/// RecRate のアクセサ。
		/// </summary>
		public int RecRate
		{
			get{ return m_recRate;}
			set{ m_recRate = value;}
		}


		/// <summary>
		/// RecQuality のアクセサ。
		/// </summary>
		public int RecQuality
		{
			get{ return m_recQuality;}
			set{ m_recQuality = value;}
		}


		/// <summary>
		/// EmeRecordingForm のコンストラクタです。
		/// </summary>
		public EmeRecordingForm(int resolution, int cameraNo)
		{
			// Must run first, because it creates the labels and buttons whose Text is set below.
			InitializeComponent();

			//内部変数を初期化
			m_resolution		= resolution;
			m_cameraNo			= cameraNo;

			//文言
			labelRecRate.Text			= MainApp.WordCtrl.GetWord((int)WordIds.RecRate);		//!<録画レート
			labelRecQuality.Text		= MainApp.WordCtrl.GetWord((int)WordIds.RecQuality);	//!<画質
			btnSave.Text				= MainApp.WordCtrl.GetWord((int)WordIds.Save);			//!<設定保存
			btnCancel.Text				= MainApp.WordCtrl.GetWord((int)WordIds.Cancel);		//!<キャンセル
		}


		/// <summary>
		/// EmeRecordingForm のWM_CREATEハンドラです。
		/// フォームを表示する直前に呼ばれます。
		/// </summary>
		private void EmeRecordingForm_Load(object sender, EventArgs e)
		{
			//Caption
			this.Text = string.Format("No.{0}", this.CameraNo + 1);

			//録画レート
			AddComboBoxItems(RecProperty.PropertyItems.MainMenuRecQualityHD, this.RecResolution , comboRecRate );
			// The rate list is built with the recording resolution as an extra argument, unlike
			// the quality list below. The default selection is then chosen by camera index.
			SetComboBoxDefaultIndex(RecProperty.PropertyItems.MainMenuRecQualityHD , this.CameraNo , comboRecRate );

			//画質
			AddComboBoxItems(RecProperty.PropertyItems.RecQualityNX ,comboRecQuality );
			// Items must already be in the box before a default index can be selected.
			SetComboBoxDefaultIndex(RecProperty.PropertyItems.RecQualityNX, this.CameraNo, comboRecQuality);
		}


		/// <summary>
		/// 設定保存のクリックハンドラです。
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			//録画レート
			m_recRate					= comboRecRate.GetInternalVal();
			//画質
			m_recQuality				= comboRecQuality.GetInternalVal();

			// On a form shown modally, setting DialogResult closes it. The fields above are
			// already updated when the caller resumes.
			DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// キャンセルのクリックハンドラです。
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}


		/// <summary>
		/// 使用リソースのクリア
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so this branch runs only if something
			// else sets it.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region UI生成コード
		/// <summary>
		/// コンストラクタの処理。UIの生成・初期化等
		/// </summary>
		private void InitializeComponent()
		{
			this.paneRecRate = new System.Windows.Forms.Panel();
			this.comboRecRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelRecRate = new System.Windows.Forms.Label();

			this.panelAudio = new System.Windows.Forms.Panel();
			this.comboRecQuality = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelRecQuality = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.paneRecRate.SuspendLayout();
			this.panelAudio.SuspendLayout();
			this.SuspendLayout();
			// 
			// paneRecRate
			// 
			this.paneRecRate.BackColor = MainApp.SettingColor;
			this.paneRecRate.Controls.Add( this.comboRecRate );
			this.paneRecRate.Controls.Add( this.labelRecRate );
			this.paneRecRate.Location = new System.Drawing.Point(18, 20);
			this.paneRecRate.Name = "paneRecRate";
			this.paneRecRate.Size = new System.Drawing.Size(553, 32);
			this.paneRecRate.TabIndex = 0;
			// 
			// comboRecRate
			// 
			this.comboRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRecRate.FormattingEnabled = true;
			this.comboRecRate.Location = new System.Drawing.Point(266, 6);
			this.comboRecRate.Name = "comboRecRate";
			this.comboRecRate.Size = new System.Drawing.Size(211, 21);
			this.comboRecRate.TabIndex = 1;
			// 
			// labelRecRate
			// 
			this.labelRecRate.BackColor = MainApp.TitleColor;
			this.labelRecRate.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelRecRate.ForeColor = System.Drawing.Color.White;
			this.labelRecRate.Location = new System.Drawing.Point(0, 0);
			this.labelRecRate.Name = "labelRecRate";
			this.labelRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelRecRate.Size = new System.Drawing.Size(251, 32);
			this.labelRecRate.TabIndex = 0;
			this.labelRecRate.Text = "録画レート";
			this.labelRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			// 
			// panelAudio
			// 
			this.panelAudio.BackColor = MainApp.SettingColor;
			this.panelAudio.Controls.Add( this.comboRecQuality );
			this.panelAudio.Controls.Add( this.labelRecQuality );
			this.panelAudio.Location = new System.Drawing.Point(18, 54);
			this.panelAudio.Name = "panelAudio";
			this.panelAudio.Size = new System.Drawing.Size(553, 32);
			this.panelAudio.TabIndex = 1;
			// 
			// comboRecQuality
			// 
			this.comboRecQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRecQuality.FormattingEnabled = true;
			this.comboRecQuality.Location = new System.Drawing.Point(266, 6);
			this.comboRecQuality.Name = "comboRecQuality";
			this.comboRecQuality.Size = new System.Drawing.Size(211, 21);
			this.comboRecQuality.TabIndex = 1;
			// 
			// labelRecQuality
			// 
			this.labelRecQuality.BackColor = MainApp.TitleColor;
			this.labelRecQuality.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelRecQuality.ForeColor = System.Drawing.Color.White;
			this.labelRecQuality.Location = new System.Drawing.Point(0, 0);
			this.labelRecQuality.Name = "labelRecQuality";
			this.labelRecQuality.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelRecQuality.Size = new System.Drawing.Size(251, 32);
			this.labelRecQuality.TabIndex = 0;
			this.labelRecQuality.Text = "画質";
			this.labelRecQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.Location = new System.Drawing.Point(389, 96);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(87, 25);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "設定保存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Location = new System.Drawing.Point(484, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(87, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// EmeRecordingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = MainApp.BaseColor;
			this.ClientSize = new System.Drawing.Size(591, 131);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.panelAudio);
			this.Controls.Add(this.paneRecRate);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "EmeRecordingForm";
			this.Load += new System.EventHandler(this.EmeRecordingForm_Load);
			this.paneRecRate.ResumeLayout(false);
			this.panelAudio.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
