/*
 * Shows a dialog with one text box and OK/Cancel buttons, in one of two modes chosen by the
 * constructor. With a string argument it edits a camera comment: OK runs CheckInputText, asks for
 * confirmation, then copies the text into CameraText and closes with DialogResult.OK. The
 * parameterless constructor turns the form into a single-line name entry. It hides the heading,
 * shrinks the layout and rewires OK to btnPresetOK_Click, which accepts any text without checks.
 * Both constructors must call InitializeComponent first, since it creates the controls and
 * attaches the first OK handler that the later steps touch.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// カメラコメントの入力画面を表示するクラス。
	/// </summary>
	/// <remarks>
	/// <para>対応する納入仕様書の画面一覧の画面名：　なし</para>
	/// <para>改版情報：　</para>
	/// </remarks>
	public class CommentInputDialog : System.Windows.Forms.Form
	{
		#region 定数
		/// <summary>
		/// 入力テキストの最大行数
		/// </summary>
		private const int INPUTTEXT_MAXLINE = 10;

		/// <summary>
		/// 入力テキストの最大文字数
		/// </summary>
		private const int INPUTTEXT_MAXCHAR = 200;

		/// <summary>
		/// 入力内容確認（OK・NGパターン）
		/// </summary>
		private enum EntryConfirmation
		{
			/// <summary>入力内容OK</summary>
			Ok				= 0,
			/// <summary>入力NG文字</summary>
			NgChar			= 1,
			/// <summary>入力行OVER</summary>
			NgLineOver		= 2,
			/// <summary>入力文字OVER</summary>
			NgCharsOver		= 3
		};
		#endregion

		#region 宣言
		/// <summary>
		/// コンポーネント一覧
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// 入力テキスト
		/// </summary>
		private System.Windows.Forms.TextBox txtInputText;
		/// <summary>
		/// OKボタン
		/// </summary>
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// キャンセルボタン
		/// </summary>
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// 見出しラベル
		/// </summary>
		private System.Windows.Forms.Label lblHead;
		
		/// <summary>
		/// カメラコメントを設定するための変数
		/// </summary>
		private string _cameraText;
		/// <summary>
		/// リソース取得
		/// </summary>
		private System.Resources.ResourceManager LocRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(CommentInputDialog).Assembly);
		#endregion

		#region プロパティ(public)
		/// <summary>
		/// カメラコメント取得・設定
		/// </summary>
		public string CameraText
		{
			// Returns null until a dialog path assigns it. The constructor argument only fills the
			// text box; the field is set when OK succeeds or when a caller uses this setter.
			get { return _cameraText; }
			set { _cameraText = value; }
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="cameraText">カメラコメント</param>
		public CommentInputDialog(string cameraText)
		{
			// 初期化メソッド
			InitializeComponent();

			//テーマによって、エラーにならないようデザインを切り替える。
			ChageDesigner();
			
			//渡された文字列を表示する。
			this.txtInputText.Text = cameraText;

			//カーソルをテキストの最終に移動。
			this.txtInputText.Select(txtInputText.Text.Length, 0);

			//初期フォーカス
			this.txtInputText.Focus();

			// Enter and Esc go through the buttons' Click handlers, so Enter runs the same
			// validation and confirmation as clicking OK.
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommentInputDialog()
		{
			// 初期化メソッド
			InitializeComponent();

            //テーマによって、エラーにならないようデザインを切り替える。
            ChageDesigner();

			this.txtInputText.Text = "";
			this.Text = LocRM.GetString("PRESET_NAME_REGIST_TITLE");

			// Preset layout: with lblHead hidden, the form gets 50 px wider and the text box moves
			// up by the heading's height.
			this.Width = this.Width + 50;
			this.txtInputText.Top = this.txtInputText.Top - this.lblHead.Height;
            
			int h = this.txtInputText.Height;
			this.txtInputText.Height = 25;

            // h keeps the designer height, so buttons and form move up by the heading height plus
            // the space freed by shrinking the box to 25. For example, a 20 px heading and a 100
            // px box give 20 + (100 - 25) = 95 px.
            this.btnOK.Top = this.btnOK.Top - this.lblHead.Height - (h - this.txtInputText.Height);
            this.btnCancel.Top = this.btnCancel.Top - this.lblHead.Height - (h - this.txtInputText.Height);
			this.Height = this.Height - this.lblHead.Height - (h - this.txtInputText.Height);

			this.txtInputText.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtInputText.Multiline = false;
			// MaxLength 0 leaves no limit of the control's own, and the 200-character rule in
			// CheckInputText does not apply in this mode because its handler is swapped out below.
			this.txtInputText.MaxLength = 0;
			this.txtInputText.ImeMode = ImeMode.NoControl;

			this.lblHead.Visible = false;

			this.txtInputText.Focus();

			// InitializeComponent subscribed btnOK_Click, so it must be removed here; otherwise
			// both handlers would run on each click.
			this.btnOK.Click -= new EventHandler(this.btnOK_Click);
			this.btnOK.Click += new EventHandler(this.btnPresetOK_Click);

			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}
		#endregion

		#region イベント

		/// <summary>
		/// OKボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			EntryConfirmation ret = CheckInputText();

			switch(ret)
			{
				case EntryConfirmation.Ok:
					// Only the user's OK in the confirmation box commits the text; choosing Cancel
					// there leaves the dialog open with the text as typed.
					if (DialogResult.OK == System.Windows.Forms.MessageBox.Show(LocRM.GetString("CID_MSG_REG"), LocRM.GetString("CID_MSG_REG_TITLE"),
						MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
					{
						_cameraText = this.txtInputText.Text;
						DialogResult = DialogResult.OK;
						Close();
					}
					break;

				case EntryConfirmation.NgChar:
					// Each NG case shows a warning and keeps the dialog open so the text can be
					// corrected.
					System.Windows.Forms.MessageBox.Show(LocRM.GetString("CID_MSG_NGCHA"), LocRM.GetString("CID_MSG_NG_TITLE"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					break;

				case EntryConfirmation.NgCharsOver:
					System.Windows.Forms.MessageBox.Show(LocRM.GetString("CID_MSG_NGCHAS"), LocRM.GetString("CID_MSG_NG_TITLE"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					break;

				case EntryConfirmation.NgLineOver:
					System.Windows.Forms.MessageBox.Show(LocRM.GetString("CID_MSG_NGLINE"), LocRM.GetString("CID_MSG_NG_TITLE"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					break;

				default:
					break;

			}
		}

		/// <summary>
		/// Preset登録時OKボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPresetOK_Click(object sender, EventArgs e)
		{
			// No validation or confirmation here: whatever is typed, including an empty string,
			// becomes CameraText.
			_cameraText = this.txtInputText.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// キャンセルボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion

		#region 内部メソッド
		
		/// <summary>
		/// 入力チェック
		/// </summary>
		private EntryConfirmation CheckInputText()
		{
			string oldInputText;
			string newInputText = this.txtInputText.Text;

			// CRLF pairs are dropped so that only visible characters are validated and counted;
			// the length difference later gives the line-break count.
			oldInputText = newInputText.Replace("\r\n", "");


			///**** 文字 【半角英数】 と　【記号】 のチェック ****/
			foreach (char c in oldInputText)
			{
				// Allows only ASCII digits, letters, space and the listed punctuation. Anything
				// else, including a lone CR or LF, a tab or any non-ASCII character, returns
				// NgChar at once. This runs before the length check, so an over-long text with a
				// bad character reports NgChar.
				if (!(( c.CompareTo('0') >= 0) && ( c.CompareTo('9') <= 0))
				 && !(( c.CompareTo('a') >= 0) && ( c.CompareTo('z') <= 0))
				 && !(( c.CompareTo('A') >= 0) && ( c.CompareTo('Z') <= 0))
				 && !(  c.Equals('!'))
				 && !(  c.Equals('"'))
				 && !(  c.Equals('#'))
				 && !(  c.Equals('$'))
				 && !(  c.Equals('%'))
				 && !(  c.Equals('&'))
				 && !(  c.Equals('\''))
				 && !(  c.Equals('('))
				 && !(  c.Equals(')'))
				 && !(  c.Equals('*'))
				 && !(  c.Equals('+'))
				 && !(  c.Equals(','))
				 && !(  c.Equals('-'))
				 && !(  c.Equals('.'))
				 && !(  c.Equals('/'))
				 && !(  c.Equals(':'))
				 && !(  c.Equals(';'))
				 && !(  c.Equals('<'))
				 && !(  c.Equals('='))
				 && !(  c.Equals('>'))
				 && !(  c.Equals('?'))
				 && !(  c.Equals('@'))
				 && !(  c.Equals('['))
				 && !(  c.Equals('\\'))//「\」 半角バックスラッシュ
				 && !(  c.Equals(']'))
				 && !(  c.Equals('^'))
				 && !(  c.Equals('_'))
				 && !(  c.Equals('`'))
				 && !(  c.Equals('{'))
				 && !(  c.Equals('|'))
				 && !(  c.Equals('}'))
				 && !(  c.Equals('~'))
				 && !(  c.Equals(' '))//半角スペース
					)
				{
					return (EntryConfirmation.NgChar);
				}
			}
			///************************************************************


			//入力文字数（改行を含まず）チェック。
			if (oldInputText.Length > INPUTTEXT_MAXCHAR)
			{
				// The 200 limit counts characters without CRLFs, so 200 characters spread over
				// several lines still pass.
				return (EntryConfirmation.NgCharsOver);
			}
			//入力行数チェック。
			else
			{
				// 改行数取得
				int line = 0;
				foreach (char c in newInputText)
				{
					// 改行にかかわる文字数を取得し２で当たりをとる
					if ((newInputText.Length - oldInputText.Length) != 0 )
					{
						// Each removed CRLF took two characters, so half the difference is the
						// break count; for example "ab\r\ncd" gives (6 - 4) / 2 = 1. The value is
						// the same on every pass, and empty text skips the loop and returns Ok.
						line = (newInputText.Length - oldInputText.Length) / 2;
					}

					// 改行数のチェック。
					if (line >= INPUTTEXT_MAXLINE)
					{
						// Fails at 10 breaks, that is 11 lines, while 9 breaks (10 lines) pass; a
						// trailing CRLF also counts as a break.
						return (EntryConfirmation.NgLineOver);
					}
				}
			}
			return (EntryConfirmation.Ok);
		}

		#endregion

		#region 終了処理
		/// <summary>
		/// 使用しているリソースをすべて破棄します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer-held components only on explicit disposal, then lets the base form
			// dispose its controls.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#endregion

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentInputDialog));

			this.txtInputText = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblHead = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtInputText
			// 
			this.txtInputText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.txtInputText, "txtInputText");
			this.txtInputText.Name = "txtInputText";
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblHead
			// 
			resources.ApplyResources(this.lblHead, "lblHead");
			this.lblHead.ForeColor = System.Drawing.Color.White;
			this.lblHead.Name = "lblHead";
			// 
			// CommentInputDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lblHead);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtInputText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CommentInputDialog";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// ボタンheadのデザインを切り替える。
		/// </summary>
		/// <remarks>
		/// <para>対応する納入仕様書の画面一覧の画面名：　なし</para>
		/// <para>改版情報：　</para>
		/// </remarks>
		private void ChageDesigner()
		{
			// Must run after InitializeComponent because it overwrites colours set there. Blue,
			// Silver and Black replace the designer's dark background and white heading text with
			// fixed greys; any other design keeps the designer colours.
			switch(SettingData.Instance.Design)
			{
				case SettingData.DesignType.Blue:
				case SettingData.DesignType.Silver:
				case SettingData.DesignType.Black:
					this.BackColor = System.Drawing.Color.FromArgb(0x32, 0x32, 0x32);
					this.lblHead.ForeColor = System.Drawing.Color.FromArgb(0xee, 0xee, 0xee);
					break;
				default:
					break;
			}
		}

		#endregion




	}
}
