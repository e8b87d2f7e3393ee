using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
	/// <summary>
	/// ページ内容：録画サーバのFTP関連設定
	/// 対応機器：録画専用機
	/// 対象ソフトウェア：v1.2
	/// </summary>
	public class PageRecSrvFtpV12 : PageRecSrvFtp
	{
		/// <summary>
		/// 送信周期のプロパティID
		/// </summary>
		private const int SendIntervalPropId = 226;

		/// <summary>
		/// 各設定値のワードID
		/// </summary>
		protected enum WordIds : int
		{
			/// <summary>
			/// ダミー
			/// </summary>
			Dummy = 0,			

			/// <summary>
			/// サーバアドレス
			/// </summary>
			NtpSrvAdr = 2262001,
			
			/// <summary>
			/// ユーザ名
			/// </summary>
			UserName = 2262002,
			
			/// <summary>
			/// パスワード
			/// </summary>
			Password = 2262003,
			
			/// <summary>
			/// モード
			/// </summary>
			Mode = 2262004,
			
			/// <summary>
			/// 通常時の定期送信
			/// </summary>
			FtpPeriodic = 2262005,
			
			/// <summary>
			/// FTPサーバ上のディレクトリ(通常時のファイル送信先)
			/// </summary>
			SrvDirReg = 2262006,
			
			/// <summary>
			/// 送信ファイル名
			/// </summary>
			SendFileName = 2262007,
			
			/// <summary>
			/// 送信周期
			/// </summary>
			SendInterval = 2262008,
			
			/// <summary>
			/// 送信チャンネル設定
			/// </summary>
			SendCamCh = 2262009,
			
			/// <summary>
			/// 全カメラ設定
			/// </summary>
			AllCamCh = 2262010,
			
			/// <summary>
			/// カメラ毎設定
			/// </summary>
			CamCh = 2000129,
			
			/// <summary>
			/// アラーム時に送信
			/// </summary>
			SendAlm = 2262011,
			
			/// <summary>
			/// FTPサーバ上のディレクトリ(アラーム時のファイル送信先)
			/// </summary>
			SrvDirAlm = 2262012,
			
			/// <summary>
			/// アラーム検出の前にxx秒送信
			/// </summary>
			SendPre = 2262013,
			
			/// <summary>
			/// アラーム検出の後にxx秒送信
			/// </summary>
			SendPost = 2262014,
			
			/// <summary>
			/// 手動
			/// </summary>
			Manipulation = 2262015,
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PageRecSrvFtpV12()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// コントロール初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// radioMinute
			// 
			this.radioMinute.CheckedChanged += new System.EventHandler(this.radioMinute_CheckedChanged);
			// 
			// radioSecond
			// 
			this.radioSecond.CheckedChanged += new System.EventHandler(this.radioSecond_CheckedChanged);
			// 
			// PageRecSrvFtp_Load
			// 
			this.Load += new System.EventHandler(this.PageRecSrvFtp_Load);
			
			this.ResumeLayout(false);
		}
		
		#region イベントハンドラ
		
		#region ページ
		
		/// <summary>
		/// ページロード
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageRecSrvFtp_Load(object sender, EventArgs e)
		{
			// The stored interval is read as a float because values below one are kept as
			// fractions; the initial zero is what the box shows if GetValue leaves it unchanged.
			float value = 0;

			// 送信周期
			MainApp.PropRec.GetValue(SendIntervalPropId, ref value);
			// Values under 1 keep their fraction (0.5 stays "0.5"); values of 1 or more are
			// truncated toward zero, so 2.7 is shown as "2".
			if (value < 1)
			{
				txtSendInterval.Text = value.ToString();
			}
			else
			{
				txtSendInterval.Text = ((int)value).ToString();
			}
		}
		
		#endregion ページ
		
		#region ラジオボタン
		
		/// <summary>
		/// 秒選択
		/// 最小単位を変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioSecond_CheckedChanged(object sender, EventArgs e)
		{
			// Selecting seconds reapplies the property's text settings to the interval box, while
			// selecting minutes clears its extra valid characters so no decimal point can be
			// typed.
			CommonControl.SetTextProperty(SendIntervalPropId, this.txtSendInterval);
		}
		
		/// <summary>
		/// 分選択
		/// 最小単位を変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioMinute_CheckedChanged(object sender, EventArgs e)
		{
			//小数点なし
			this.txtSendInterval.ValidCharcters = String.Empty;
		}
		
		#endregion ラジオボタン
		
		#endregion イベントハンドラ
		
		#region public/protected メソッド
		
		/// <summary>
		/// プロパティの保存
		/// </summary>
		/// <returns>保存成功：true／保存失敗：false</returns>
		public override bool SaveProperties()
		{
			// The base page's settings are checked and saved first; if they fail, the interval is
			// not checked at all.
			if (!base.SaveProperties())
			{
				return false;
			}
			
			//送信周期：秒単位／分単位
			int minuteFlag;
			if (radioSecond.Checked)
			{
				//秒単位
				minuteFlag = 0;
			}
			else
			{
				//分単位
				minuteFlag = 1;
			}
			// float.Parse throws on an empty or non-numeric box, so the text must already hold a
			// number before saving; minuteFlag 0 means seconds and 1 means minutes.
			int ret = MainApp.PropRec.CheckValue(SendIntervalPropId, minuteFlag, float.Parse(this.txtSendInterval.Text));
			//エラー発生の場合、終了
			if (ret != 0)
			{
				// Any nonzero code from CheckValue is reported against the interval box and the
				// save is refused.
				CommonControl.Error(this, this.txtSendInterval, ret);
				return false;
			}
			
			return true;
		}
		
		#endregion public/protected メソッド
	}
}
