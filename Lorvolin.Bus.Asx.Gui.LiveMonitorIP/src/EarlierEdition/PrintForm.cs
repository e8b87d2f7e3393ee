/*
 * Shows a print preview of a captured screen image under a three-row header of date, recorder name
 * and camera name, and sends the same layout to a printer chosen in the print dialog. Two print
 * documents take part: the preview control's own document and printDocument, which the print
 * dialog drives. Both PrintPage handlers call MakePrintImage and differ only in the origin offset
 * they pass, and the preview handler brings up the print button once a page has been drawn.
 * Clicking it opens the dialog, prints, writes an operation log entry and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Threading;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Equipments.Common.Formation;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Size = System.Drawing.Size;


using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.StringResourceLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
	/// <summary>
	/// プリントフォーム
	/// </summary>
	public class PrintForm : System.Windows.Forms.Form
	{

		#region " 定数宣言 "

		/// <summary>フォントサイズ</summary>
		private const int	CharacterSize		=	9;

		/// <summary>ペンサイズ</summary>
		private const int	PenSize				=	1;

		/// <summary>タイトル表示X座標</summary>
		private const int	TitlePositionX		=	20;

		/// <summary>記録開始／終了時刻の表示座標</summary>
		private const int	DetaPosition		=250;

		#endregion

		#region " フィールド宣言 "

		/// <summary>画像イメージ</summary>
		private System.Drawing.Image _img;

		/// <summary>レコーダ名</summary>
		private string _recorderName;

		/// <summary>カメラ名</summary>
		private string _cameraName;

		/// <summary>日付表示用文字列</summary>
		private string _dispDateTime;
		/// <summary>機器ID</summary>
		private int _equipmentId;

		/// <summary>カメラID</summary>
		private int _cameraId;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button printBtn;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Its Document is a separate PrintDocument created inside InitializeComponent; the
		/// constructor reads that document's default landscape setting to size the form.
		/// </summary>
		private System.Windows.Forms.PrintPreviewControl printPreviewControl;

		/// <summary>リソースマネージャ</summary>
		private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.LiveMonitor.StringResources.LiveMonitorString",typeof(PrintForm).Assembly );

		#endregion

		#region " システム(ASM) "
		// 横幅 A4横 = 297 * 25.4 mm / 254 mm [inch]
		private int LongSide = 730;

		// 縦幅 A4縦 = 210 * 25.4 mm / 254 mm [inch]
		private int ShortSide = 520;
		/// <summary>
		/// InitializeComponent sets its Document to printDocument, so printing from the dialog runs
		/// printDocument_PrintPage with the printer settings the user picked.
		/// </summary>
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Drawing.Printing.PrintDocument printDocument;

		#endregion

		#region " コンストラクタ "
		/// <summary>
		/// プリント選択ダイアログのコンストラクタ
		/// </summary>
		/// <param name="image"></param>
		/// <param name="recorderName"></param>
		/// <param name="cameraName"></param>
		/// <param name="dispDateTime"></param>
		/// <param name="equipmentId"></param>
		/// <param name="cameraId"></param>
		public PrintForm(System.Drawing.Image image, string recorderName, string cameraName, string dispDateTime, int equipmentId, int cameraId, int doubleMode)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			APLog.Print("TRACE", APLog.LogLevel.TRACE,"PrintForm.PrintForm()");
			InitializeComponent();
			// The scaling below reads the sizes InitializeComponent applied, so it has to follow
			// that call; with doubleMode 1 a landscape form becomes 1460 by 1040 instead of 730 by
			// 520, and the print button's size, position and font and panel1's size double too.
			ChageDesigner();

			if (doubleMode==1)
			{
				LongSide = LongSide * 2;
				ShortSide = ShortSide * 2;
				this.printBtn.Size = new System.Drawing.Size(this.printBtn.Size.Width * 2, this.printBtn.Size.Height * 2);
				this.printBtn.Location = new System.Drawing.Point(this.printBtn.Location.X * 2, this.printBtn.Location.Y * 2);
				this.printBtn.Font = new System.Drawing.Font(this.printBtn.Font.FontFamily, (this.printBtn.Font.Size * 2), this.printBtn.Font.Style);
				this.panel1.Size = new System.Drawing.Size(this.panel1.Size.Width * 2, this.panel1.Size.Height * 2);
			}
			// イメージを設定
			if (image == null) {throw new System.ArgumentNullException("image");}
			_img = image;

			_recorderName = recorderName;
			_cameraName = cameraName;
			_dispDateTime = dispDateTime;		// 表示用時刻
			_equipmentId = equipmentId;
			_cameraId = cameraId;

			// ResourceManager.GetString without a culture argument uses this thread's UI culture,
			// so the header titles and warning texts fetched later follow this setting.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

			printPreviewControl.AutoZoom = true;

			// 横表示
			if(printPreviewControl.Document.DefaultPageSettings.Landscape)
			{
				// Landscape gives a wide form of LongSide by ShortSide; portrait swaps the two.
				this.Size = new Size(this.LongSide,this.ShortSide);
			}
			// 縦表示
			else
			{
				this.Size = new Size(this.ShortSide, this.LongSide);
			}

			//プリンターコントローラで印刷する
			printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
		}
		#endregion

		#region " プリント処理 "
		private void previewDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			APLog.Print("TRACE", APLog.LogLevel.TRACE, "PrintForm.previewDocument_PrintPage()");

			Single titlePrintMarginX;
			Single titlePrintMarginY;

			// The preview shifts the drawing by the printable area's X and Y plus 1, whereas the
			// printer path passes a fixed 1.
			titlePrintMarginX = e.PageSettings.PrintableArea.X + 1;
			titlePrintMarginY = e.PageSettings.PrintableArea.Y + 1;
			MakePrintImage(e,titlePrintMarginX,titlePrintMarginY);

			// 印刷ボタン表示
			printBtn.Visible = true;
			// Runs each time the preview page is rendered, leaving the print button shown, focused
			// and bound to the Enter key.
			this.ActiveControl = printBtn;
			this.AcceptButton = printBtn;
		}

		private void printBtn_Click(object sender, System.EventArgs e)
		{
			APLog.Print("TRACE", APLog.LogLevel.TRACE, "PrintForm.printBtn_Click()");

			// Cancelling the dialog does nothing and keeps the preview open.
			if (printDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// An invalid printer only shows a warning; the form stays open so the user can
					// try again.
					if( printDocument.PrinterSettings.IsValid )
					{
						// 印刷開始
						this.printDialog.Document.Print();

						// The log entry and Close run only after Print returns without throwing;
						// an exception skips both and shows the same warning as an invalid
						// printer.
						OperationLogWriter.Write("OPE_LOG_IMG_PRINT", this._equipmentId, this._cameraId, "OPE_LOG_FORMNAME_MAIN");
						Close();
					}
					else
					{
                        MessageBox.Show(_mainRM.GetString("PRINT_MSG_IMAGE_ERR"), _mainRM.GetString("PRINT_MSG_TITLE"),MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,0);
					}
				}
				catch(Exception ex)
				{
					APLog.Print("TRACE", APLog.LogLevel.TRACE, "PrintForm.printBtn_Click()" + ex.Message);
                    MessageBox.Show(_mainRM.GetString("PRINT_MSG_IMAGE_ERR"), _mainRM.GetString("PRINT_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
				}
			} 
		}

		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			APLog.Print("TRACE", APLog.LogLevel.TRACE, "PrintForm.printDocument_PrintPage()");

			Single titlePrintMarginX;
			Single titlePrintMarginY;

			titlePrintMarginX = 1;
			titlePrintMarginY = 1;

			MakePrintImage(e,titlePrintMarginX,titlePrintMarginY);

		}

		private void MakePrintImage(System.Drawing.Printing.PrintPageEventArgs e,float minWidth,float minHight)
		{
			APLog.Print("TRACE", APLog.LogLevel.TRACE, "PrintForm.MakePrintImage()");

			Single PageWidth;			// 印刷可能な横方向の幅	（単位はpixel）
			Single PageHight;			// 印刷可能な縦方向の幅	（単位はpixel）
			Font _font = (Font)this.Font.Clone();
			Pen pen = new Pen(Color.Black, PenSize);

			StringFormat sf = new StringFormat();

			// PrintableArea is in hundredths of an inch; one unit is trimmed from each side,
			// matching the 1-unit origin offset passed in.
			PageWidth = e.PageSettings.PrintableArea.Width - 2;
			PageHight = e.PageSettings.PrintableArea.Height - 2;

			//＜横印刷＞
			if(e.PageSettings.Landscape)
			{
				// Landscape uses PageWidth as the vertical extent and PageHight as the horizontal
				// one. Example: a PrintableArea of 800 by 1100 and a 640 by 480 image give
				// tmpWidth 688 (image height), HC_Width 917.33 (width at the same 4:3 ratio), a
				// frame 937.33 wide and a left offset of (1098 - 937.33) / 2 = 80.33, which
				// centres the frame across the page.
				Single tmpWidth  = (PageWidth - 110.0f);					// 印刷するイメージ領域 + 枠（余白として10.0f）
				// tmpWidth is a float, so the ratio is computed in floating point and not
				// truncated by the integer image size.
				Single HC_Width  = (tmpWidth * _img.Size.Width / _img.Size.Height);		// 印刷するイメージ領域
				Single marginPos = (HC_Width + 20.0f);						// 印刷する縦幅の最小値（枠の大きさ）

				//　印刷位置（左）を求める
				Single WidthPos  = (PageHight - marginPos)/2;

				// 文字の表示
				e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_DATE_TITLE"),_font,Brushes.Black,WidthPos + minWidth + 20,minHight + 10.0F,sf);	// 日時
				e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_RECORDER_TITLE"),_font,Brushes.Black,WidthPos + minWidth + 20,minHight + 40.0F,sf);	// レコーダ
				e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_CAM_TITLE"),_font,Brushes.Black,WidthPos + minWidth + 20,minHight + 70.0F,sf);			// カメラ
				e.Graphics.DrawString(_dispDateTime,_font,Brushes.Black,WidthPos + minWidth + 250,minHight + 10.0F,sf);								// 表示日時
				e.Graphics.DrawString(_recorderName,_font,Brushes.Black,WidthPos + minWidth + 250,minHight + 40.0F,sf);							// レコーダ名
				e.Graphics.DrawString(_cameraName,_font,Brushes.Black,WidthPos + minWidth + 250,minHight + 70.0F,sf);								// カメラ名

				// 罫線の表示	上
				e.Graphics.DrawRectangle(pen, WidthPos + minWidth, minHight, marginPos, PageWidth);	// 印刷全域
				// 罫線の表示	内
				e.Graphics.DrawRectangle(pen, WidthPos + minWidth, minHight, marginPos, 30.0f);		// 文字の囲い（横）
				e.Graphics.DrawRectangle(pen, WidthPos + minWidth, minHight, marginPos, 60.0f);
				// Rules at 30, 60 and 90 separate the three header rows written at 10, 40 and 70;
				// the image starts at 100, so with the example above its bottom lands at 788, ten
				// units inside the 798-high frame.
				e.Graphics.DrawRectangle(pen, WidthPos + minWidth, minHight, marginPos, 90.0f);		// 印刷範囲

				// イメージデータを印刷
				e.Graphics.DrawImage(_img, WidthPos + 10 + minWidth, 100 + minHight, HC_Width,tmpWidth);	// 画面イメージ
			}
			//＜縦印刷＞
			else
			{
				// Portrait spans the image across the width less 20 and keeps its aspect ratio.
				// Example: a PrintableArea of 800 by 1100 with a 640 by 480 image gives PageWidth
				// 798, tmpWidth 778, HC_Height 583.5 and an outer frame 798 by 693.5.
				Single tmpWidth  = (PageWidth - 20.0f);						// 印刷する縦幅の最小値（枠の大きさ）
				Single HC_Height = (tmpWidth * _img.Size.Height / _img.Size.Width);		// 画面イメージのサイズ

				// 文字の表示
				e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_DATE_TITLE"),_font,Brushes.Black,minWidth + 20,minHight + 10.0F,sf);	// 日時
				e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_RECORDER_TITLE"),_font,Brushes.Black,minWidth + 20,minHight + 40.0F,sf);			// レコーダ
				e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_CAM_TITLE"),_font,Brushes.Black,minWidth + 20,minHight + 70.0F,sf);				// カメラ
				e.Graphics.DrawString(_dispDateTime,_font,Brushes.Black,minWidth + 250,minHight + 10.0F,sf);								// 表示日時
				e.Graphics.DrawString(_recorderName,_font,Brushes.Black,minWidth + 250,minHight +40.0F,sf);							// レコーダ名
				e.Graphics.DrawString(_cameraName,_font,Brushes.Black,minWidth + 250,minHight + 70.0F,sf);							// カメラ名

				// 罫線の表示	上
				e.Graphics.DrawRectangle(pen, minWidth, minHight, PageWidth, HC_Height + 110.0f);	// 印刷全域
				// 罫線の表示	内
				e.Graphics.DrawRectangle(pen, minWidth, minHight, PageWidth, 30.0f);				// 文字の囲い（横）
				e.Graphics.DrawRectangle(pen, minWidth, minHight, PageWidth, 60.0f);
				// The image is then drawn 10 across and 100 down from the origin, inside a frame
				// 110 taller than the image.
				e.Graphics.DrawRectangle(pen, minWidth, minHight, PageWidth, 90.0f);			// 印刷範囲

				// イメージデータを印刷
				e.Graphics.DrawImage(_img, 10 + minWidth, 100 + minHight, tmpWidth, HC_Height);	// 画面イメージ
			}

			// Releases the pen's GDI handle before the handler returns.
			pen.Dispose();
			pen = null;

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			// Child components are released only on explicit disposal, not on the finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.panel1 = new System.Windows.Forms.Panel();
			this.printBtn = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
			System.Drawing.Printing.PrintDocument previewDocument = new System.Drawing.Printing.PrintDocument();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// previewDocument
			// 
			previewDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.previewDocument_PrintPage);
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.panel1.Controls.Add(this.printBtn);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// printBtn
			// 
			this.printBtn.BackColor = System.Drawing.SystemColors.Control;
			this.printBtn.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.printBtn, "printBtn");
			this.printBtn.Name = "printBtn";
			this.printBtn.UseVisualStyleBackColor = false;
			this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.printPreviewControl);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// printPreviewControl
			// 
			resources.ApplyResources(this.printPreviewControl, "printPreviewControl");
			this.printPreviewControl.AutoZoom = false;
			this.printPreviewControl.Document = previewDocument;
			this.printPreviewControl.Name = "printPreviewControl";
			this.printPreviewControl.Zoom = 0.27801539777587677D;
			// 
			// PrintForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.Name = "PrintForm";
			this.ShowInTaskbar = false;
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region " 画面表示色の調整 "

		/// <summary>
		/// 選択色に応じてデザインを変更します
		/// </summary>
		private void ChageDesigner()
		{

			// Each of the three design values breaks without changing anything, and any other
			// value matches no case, so the form keeps its designer colors.
			switch((SettingData.Instance.Design))
			{
				case SettingData.DesignType.Blue:	// 00: ぶるー
					break;

				case SettingData.DesignType.Silver:	// 01: しるばー
					break;

				case SettingData.DesignType.Black:	// 02: ぶらっく
					break;
			}
		}

		#endregion //画面表示色の調整	

	}
}
