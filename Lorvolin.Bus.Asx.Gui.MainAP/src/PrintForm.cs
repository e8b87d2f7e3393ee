/*
 * Shows a print preview of a camera snapshot and prints it, in one of two layouts chosen by the
 * constructor used. The first constructor stores an image with date, recorder and camera captions,
 * and MakePrintImage draws them as one framed page. The second builds blocks of report text around
 * an optional video image; MakePrintImageForPOS flows these over as many pages as needed, and
 * OutputPrintAutoAjust uses up each block line by line. Preview and printing run on two separate
 * PrintDocument objects with their own PrintPage handlers. The preview pass therefore empties the
 * text fields, and the print pass copies them back from the *Copy fields before its first page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
	/// PrintForm Classes
	/// </summary>
    public class PrintForm : Form
    {
        private const int CharacterSize = 9;
        /// <summary>
        /// Pen width for the frames, and also the offset every drawing position starts from;
        /// MakePrintImage shrinks the printable size by twice this value so the frame fits inside.
        /// </summary>
        private const int PenSize = 1;
        /// <summary>
        /// Left offset of the caption titles inside the frame; the POS layout also uses it as the
        /// top offset of the first text line.
        /// </summary>
        private const int TitlePositionX = 20;
        /// <summary>
        /// Left offset of the caption values, so titles and values form two columns 230 units
        /// apart.
        /// </summary>
        private const int DetaPosition = 250;
        /// <summary>
        /// Window size: LongSide by ShortSide when the default page is landscape, the reverse
        /// otherwise.
        /// </summary>
        private const int LongSide = 730;
        private const int ShortSide = 520;
        /// <summary>
        /// Share of the margin height given to the image in the landscape POS layout; the cast
        /// makes the division floating point, since 2 / 3 in integers would be 0.
        /// </summary>
        private const double ImageHeightRate = (double)2 / 3;

        /// <summary>
        /// Image to print; the first constructor requires it, and in the POS layout it stays null
        /// when no VideoImage is passed, which skips the image section.
        /// </summary>
        private Image _img;
        private string _recorderName;
        private string _cameraName;
        private string _dispDateTime;

        private int _equipmentId;
        private int _cameraId;

        /// <summary>
        /// Report text blocks of the POS layout. OutputPrintAutoAjust takes them by ref and removes
        /// whatever it has drawn, so after a pass each holds only the text still to print, or an
        /// empty string.
        /// </summary>
        private string _transactionTitle;
        private string _transactionData;
        private string _endTime;
        private string _memo;
        private string _beforePrintImageTxt;
        private string _snapshotTimeTxt;
        private string _afterPrintImageTxt;

        /// <summary>
        /// Unconsumed copies of the text blocks, set by the POS constructor and copied back by
        /// printDocument_PrintPage because the preview pass empties the working fields.
        /// </summary>
        private string _transactionTitleCopy;
        private string _transactionDataCopy;
        private string _endTimeCopy;
        private string _memoCopy;
        private string _beforePrintImageTxtCopy;
        private string _snapshotTimeTxtCopy;
        private string _afterPrintImageTxtCopy;

        /// <summary>
        /// Read position inside the text block being drawn; OutputPrintAutoAjust resets it to 0 on
        /// each call.
        /// </summary>
        private int _printPos;
        /// <summary>
        /// Pages drawn so far by MakePrintImageForPOS, used for the page footer and for the preview
        /// column count.
        /// </summary>
        private int _printPage;
        /// <summary>
        /// True only when the POS constructor built the form; both PrintPage handlers pick the
        /// layout from it.
        /// </summary>
        private bool _isPOS;
        /// <summary>
        /// Set once the image has been drawn, so later pages of the same pass skip it; cleared
        /// again for the print pass.
        /// </summary>
        private bool _isPrintImage;
        /// <summary>
        /// Set on the first page of the real print, so the restore of the text blocks runs only
        /// once for this form.
        /// </summary>
        private bool _isPrint;

        /// <summary>
        /// Pages rendered by the preview handler; capping it ends the POS preview at its ninth
        /// page.
        /// </summary>
        private int _previewCount;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl;

        /// <summary>
        /// Looks up message and caption strings by key; GetString resolves them for the thread's UI
        /// culture at the time of each call.
        /// </summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", Assembly.GetExecutingAssembly());


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintForm(Image image, string recorderName, string cameraName, string dispDateTime, int equipmentId, int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "PrintForm.PrintForm()");
            InitializeComponent();
            // Called after InitializeComponent so the controls already exist when the design
            // setting is applied.
            ChageDesigner();

            // Null is rejected here because MakePrintImage reads the image size without a check of
            // its own.
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }
            this._img = image;
            this._recorderName = recorderName;
            this._cameraName = cameraName;
            this._dispDateTime = dispDateTime;
            this._equipmentId = equipmentId;
            this._cameraId = cameraId;

            // CurrentUICulture belongs to the whole thread, so every later GetString on this
            // thread uses this culture; resources applied inside InitializeComponent were resolved
            // before this line.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            printPreviewControl.AutoZoom = true;
            // Orientation comes from the preview document's default page settings; a landscape
            // page gets a 730 x 520 window, a portrait one 520 x 730.
            if (printPreviewControl.Document.DefaultPageSettings.Landscape)
            {
                this.Size = new System.Drawing.Size(LongSide, ShortSide);
            }
            else
            {
                this.Size = new System.Drawing.Size(ShortSide, LongSide);
            }
            // StandardPrintController prints without the page-progress dialog that WinForms shows
            // by default.
            printDocument.PrintController = new StandardPrintController();
        }

        /// <summary>
        /// 印刷前のプレビュー表示を行う。
        /// </summary>
        private void previewDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "PrintForm.previewDocument_PrintPage()");
            float minWidth, minHight;

            // Positions are offset by the printable area's top-left corner plus the pen width; the
            // print handler uses the pen width alone.
            RectangleF pgSize = e.PageSettings.PrintableArea;
            //・定数PenSize=1を鉛筆サイズとし、デフォルトで位置を調整する
            minWidth = e.PageSettings.PrintableArea.X + PenSize;
            minHight = e.PageSettings.PrintableArea.Y + PenSize;

            if (!_isPOS)
            {
                MakePrintImage(e, minWidth, minHight);
            }
            else
            {
                // The POS report may run to several pages; each call draws one page, and
                // MakePrintImageForPOS sets HasMorePages when text or the image is left over.
                MakePrintImageForPOS(e, minWidth, minHight);

                // The ninth rendered page forces HasMorePages to false whatever is left; before
                // that, Columns is set to the pages drawn so far so the preview lays them side by
                // side.
                this._previewCount++;
                if (_previewCount > 8)
                {
                    e.HasMorePages = false;
                }
                else
                {
                    printPreviewControl.Columns = _printPage;
                }

                // Turns on smoothing and asks the control to rebuild its preview pages.
                printPreviewControl.UseAntiAlias = true;
                printPreviewControl.InvalidatePreview();
            }

            // プレビュー表示が終わったら、印刷ボタンを有効にして、フォーカスを持っていく
            this.printBtn.Visible = true;
            // Focusing the button and making it AcceptButton lets Enter open the print dialog.
            this.ActiveControl = printBtn;
            this.AcceptButton = printBtn;
        }

        /// <summary>
        /// 印刷ボタンの押下
        /// </summary>
        private void printBtn_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "PrintForm.printBtn_Click()");
            // printDialog's Document is printDocument, so the printer chosen in the dialog applies
            // to the document printed below, not to the preview document.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // IsValid is false when the chosen printer name does not match an installed
                    // printer; the user then gets the same error box as on an exception, and the
                    // form stays open.
                    if (this.printDocument.PrinterSettings.IsValid)
                    {
                        // Print raises printDocument_PrintPage for each page; the operation is
                        // logged and the form closed only after it returns without throwing.
                        this.printDialog.Document.Print();
                        OperationLogWriter.Write("OPE_LOG_IMG_PRINT", this._equipmentId, this._cameraId, "OPE_LOG_FORMNAME_MAIN");
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(_mainRM.GetString("PRINT_MSG_IMAGE_ERR"), _mainRM.GetString("PRINT_MSG_TITLE"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                    }
                }
                catch (Exception exe)
                {
                    // Any failure while printing is logged with its message and shown in the error
                    // box; the form stays open so the user can try again.
                    APLog.Print("TRACE", APLog.LogLevel.Error, "PrintForm.printBtn_Click()" + exe.Message);
                    MessageBox.Show(_mainRM.GetString("PRINT_MSG_IMAGE_ERR"), _mainRM.GetString("PRINT_MSG_TITLE"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                }
            }
        }

        /// <summary>
        /// イベント情報が設定されているイメージを印刷する
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "PrintForm.printDocument_PrintPage()");
            //・定数PenSize=1を鉛筆サイズとし、デフォルトで位置を調整する
            float minWidth = PenSize;
            float minHight = PenSize;

            // For non-POS forms MakePrintImage never sets HasMorePages, so the job ends after this
            // single page.
            if (!_isPOS)
            {
                MakePrintImage(e, minWidth, minHight);
            }
            else
            {
                APLog.Print("MainAp", APLog.LogLevel.Debug, "PrintForm.printDocument_PrintPage()");
                // The preview has already used up the text blocks and advanced the counters. The
                // first print page therefore copies the saved blocks back and clears the page
                // number, preview count and image flag; _isPrint stops later pages from restoring
                // again and losing their progress.
                if (!_isPrint)
                {
                    this._printPage = 0;
                    this._previewCount = 0;
                    this._transactionTitle = this._transactionTitleCopy;
                    this._transactionData = this._transactionDataCopy;
                    this._endTime = this._endTimeCopy;
                    this._memo = this._memoCopy;
                    this._beforePrintImageTxt = this._beforePrintImageTxtCopy;
                    this._snapshotTimeTxt = this._snapshotTimeTxtCopy;
                    this._afterPrintImageTxt = this._afterPrintImageTxtCopy;
                    this._isPrintImage = false;
                    this._isPrint = true;
                }
                MakePrintImageForPOS(e, minWidth, minHight);
            }
        }

        /// <summary>
        /// 個情報が設定されているイメージを作成する
        /// </summary>
        private void MakePrintImage(PrintPageEventArgs e, float minWidth, float minHight)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "PrintForm.MakePrintImage()");
            RectangleF pgSize = e.PageSettings.PrintableArea;
            // Usable size is the printable area less one pen width on each side. In landscape the
            // code uses pgSizeWidth as the frame height and pgSizeHeight as the span the frame is
            // centred in.
            float pgSizeWidth = pgSize.Width - (PenSize * 2);
            float pgSizeHeight = e.PageSettings.PrintableArea.Height - (PenSize * 2);
            Font font = (Font)(this.Font.Clone());
            Pen myPen = new Pen(Color.Black, PenSize);
            StringFormat textFormat = new StringFormat();

            if (e.PageSettings.Landscape)
            {
                // The image takes the frame height less 110: 100 for the caption rows and gap
                // above, and 10 below. Width keeps the aspect ratio; the float is multiplied
                // first, so no integer division occurs. Example: pgSizeWidth 700 and a 640x480
                // image give height 590 and width about 786.7.
                float imageHeight = pgSizeWidth - 110;            // 縦幅
                float imageWidth = imageHeight * _img.Size.Width / _img.Size.Height; // 横幅

                // 印刷枠を算出する
                float padding = 20;     // ページ内側余白
                // The frame is 20 wider than the image, leaving 10 on each side, and is centred:
                // with pgSizeHeight 1000 and width 806.7, rectX is about 96.7.
                float rectWidth = imageWidth + padding;
                float rectX = (pgSizeHeight - rectWidth) / 2;
                // Titles go at +20 and values at +250 from the frame's left edge, at y +10, +40
                // and +70, one line inside each 30-unit row.
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_DATE_TITLE"), font, Brushes.Black, rectX + minWidth + TitlePositionX, minHight + 10, textFormat);
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_RECORDER_TITLE"), font, Brushes.Black, rectX + minWidth + TitlePositionX, minHight + 40, textFormat);
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_CAM_TITLE"), font, Brushes.Black, rectX + minWidth + TitlePositionX, minHight + 70, textFormat);
                e.Graphics.DrawString(this._dispDateTime, font, Brushes.Black, rectX + minWidth + DetaPosition, minHight + 10, textFormat);
                e.Graphics.DrawString(this._recorderName, font, Brushes.Black, rectX + minWidth + DetaPosition, minHight + 40, textFormat);
                e.Graphics.DrawString(this._cameraName, font, Brushes.Black, rectX + minWidth + DetaPosition, minHight + 70, textFormat);
                // The outer frame spans the full height; the three rectangles of height 30, 60 and
                // 90 share its top-left corner, so their bottom edges form the lines under each
                // caption row.
                e.Graphics.DrawRectangle(myPen, rectX + minWidth, minHight, rectWidth, pgSizeWidth);
                e.Graphics.DrawRectangle(myPen, rectX + minWidth, minHight, rectWidth, 30);
                e.Graphics.DrawRectangle(myPen, rectX + minWidth, minHight, rectWidth, 60);
                e.Graphics.DrawRectangle(myPen, rectX + minWidth, minHight, rectWidth, 90);
                // イメージを貼る
                e.Graphics.DrawImage(_img, rectX + 10 + minWidth, 100 + minHight, imageWidth, imageHeight);
            }
            else
            {
                // Portrait fits the image to the width less 20 and scales the height; pgSizeWidth
                // 800 and a 640x480 image give 780 by 585, and the frame below is 585 + 110 = 695
                // high.
                float imageWidth = pgSizeWidth - 20;          // 横幅
                float imageHeight = imageWidth * _img.Size.Height / _img.Size.Width; // 縦幅

                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_DATE_TITLE"), font, Brushes.Black, minWidth + TitlePositionX, minHight + 10, textFormat);
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_RECORDER_TITLE"), font, Brushes.Black, minWidth + TitlePositionX, minHight + 40, textFormat);
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_CAM_TITLE"), font, Brushes.Black, minWidth + TitlePositionX, minHight + 70, textFormat);
                e.Graphics.DrawString(this._dispDateTime, font, Brushes.Black, minWidth + DetaPosition, minHight + 10, textFormat);
                e.Graphics.DrawString(this._recorderName, font, Brushes.Black, minWidth + DetaPosition, minHight + 40, textFormat);
                e.Graphics.DrawString(this._cameraName, font, Brushes.Black, minWidth + DetaPosition, minHight + 70, textFormat);
                e.Graphics.DrawRectangle(myPen, minWidth, minHight, pgSizeWidth, imageHeight + 110);
                e.Graphics.DrawRectangle(myPen, minWidth, minHight, pgSizeWidth, 30);
                e.Graphics.DrawRectangle(myPen, minWidth, minHight, pgSizeWidth, 60);
                e.Graphics.DrawRectangle(myPen, minWidth, minHight, pgSizeWidth, 90);
                // The image sits 10 in from the frame and 100 down, under the caption rows.
                e.Graphics.DrawImage(_img, 10 + minWidth, 100 + minHight, imageWidth, imageHeight);
            }
            myPen.Dispose();
            myPen = null;
        }


        #region POS_印刷注釈レポート出力
        #region POSレジログ画面_印刷処理

        /// <summary>
        /// コンストラクタ
        /// 注釈レポートの印刷
        /// </summary>
        public PrintForm(VideoImage image, string storeName, string recorderName, string cameraName, string dispDateTime, string startTime, string memo, string transactionData, string endTime)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PrintForm.PrintForm() for POS");
            InitializeComponent();
            ChageDesigner();
            _isPOS = true;

            // Unlike the first constructor, a null image is allowed: _img stays null, and the
            // snapshot text, capture size and image are left out of the report.
            this._img = null;
            // Each block ends with a newline, which OutputPrintAutoAjust turns into a line break.
            this._beforePrintImageTxt = "Digital Video Snapshot\n" + "Site:" + storeName + "\n" + "Transaction Start Time:" + startTime + "\n";
            this._beforePrintImageTxtCopy = this._beforePrintImageTxt;

            if (image != null)
            {
                this._snapshotTimeTxt = "Recorder Name:" + recorderName + "\n" + "Camera Name:" + cameraName + "\n" + "Snapshot Time:" + dispDateTime + "\n";
                this._snapshotTimeTxtCopy = this._snapshotTimeTxt;

                this._img = image.Image;

                // Capture size comes from the image's own pixel size, giving for example "Capture
                // Size:640x480 pixels".
                this._afterPrintImageTxt = "Capture Size:" + this._img.Width + "x" + this._img.Height + " pixels";
                this._afterPrintImageTxtCopy = this._afterPrintImageTxt;
            }
            // A null memo or transaction record leaves its fields null, and MakePrintImageForPOS
            // skips those sections through IsNullOrEmpty.
            if (memo != null)
            {
                this._memo = "Note:\n" + memo;
                this._memoCopy = this._memo;
            }
            if (transactionData != null)
            {
                this._transactionTitle = "Transaction Record:\n";
                this._transactionData = transactionData;
                this._transactionTitleCopy = this._transactionTitle;
                this._transactionDataCopy = this._transactionData;
            }

            // The end-time line is always built; a null endTime concatenates as an empty string.
            this._endTime = "Transaction End Time:" + endTime;
            this._endTimeCopy = this._endTime;

            // Same culture, window sizing and print controller set-up as the image constructor.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            printPreviewControl.AutoZoom = true;
            if (printPreviewControl.Document.DefaultPageSettings.Landscape)
            {
                this.Size = new System.Drawing.Size(LongSide, ShortSide);
            }
            else
            {
                this.Size = new System.Drawing.Size(ShortSide, LongSide);
            }
            printDocument.PrintController = new StandardPrintController();
        }

        /// <summary>
        /// 情報が設定されているイメージを作成する
        /// </summary>
        private void MakePrintImageForPOS(PrintPageEventArgs e, float minWidth, float minHight)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PrintForm.MakePrintImageForPOS()");
            float pgSizeHeight;
            Font font;
            float curX;
            float curY;

            float pgSizeWidth_v;  // 横印刷時は使用しない
            try
            {
                ///////////////////////////////////////////////////////////
                // 全画面共通の処理
                ///////////////////////////////////////////////////////////
                RectangleF pgSize = e.PageSettings.PrintableArea;
                pgSizeHeight = e.PageSettings.PrintableArea.Height - (PenSize * 2);
                // Report text uses the form's font family at 10 points; the transaction record
                // gets its own font further down.
                font = new Font(this.Font.FontFamily, 10, FontStyle.Regular);
                
                if (e.PageSettings.Landscape)
                {
                    // Text starts 28 in from the paper's left edge and 20 down from its top;
                    // OutputPrintAutoAjust keeps the same 28 on the right, and curY moves down as
                    // each block draws.
                    curX = e.PageBounds.Left + 28;
                    curY = e.PageBounds.Top + TitlePositionX;
                    ///////////////////////////////////////////////////////////
                    // Event情報
                    ///////////////////////////////////////////////////////////
                    OutputPrintAutoAjust(e, font, ref this._beforePrintImageTxt, ref curX, ref curY);

                    ///////////////////////////////////////////////////////////
                    // レコーダ情報
                    ///////////////////////////////////////////////////////////
                    if (this._img != null)
                    {
                        // Landscape gives the image two thirds of the margin height and scales the
                        // width by aspect ratio: a margin height of 600 gives 400, and a 640x480
                        // image then gives about 533.3 wide.
                        float imageHeight = e.MarginBounds.Height * (float)ImageHeightRate;            // 縦幅
                        float imageWidth = imageHeight * this._img.Size.Width / this._img.Size.Height; // 横幅

                        // 印刷枠を算出する
                        float padding = 20;     // ページ内側余白
                        float rectWidth = imageWidth + padding;
                        float rectX = (pgSizeHeight - rectWidth) / 2;

                        OutputPrintAutoAjust(e, font, ref this._snapshotTimeTxt, ref curX, ref curY);
                        // If the snapshot text ran past the page, the rest of this page is dropped
                        // and the next call resumes with what is left of it.
                        if (e.HasMorePages)
                        {
                            return;
                        }
                        if (curY + 40 + imageHeight > e.MarginBounds.Bottom - 30)
                        {
                            e.HasMorePages = true;
                            return;
                        }

                        // 1度印刷したらそれ以上印刷しない
                        if (!_isPrintImage)
                        {
                            // イメージを貼る
                            curY = curY + 20;
                            // Drawn at the left margin rather than at curX.
                            e.Graphics.DrawImage(this._img, e.MarginBounds.Left, curY, imageWidth, imageHeight);

                            // The flag stops later pages from redrawing the image; HasMorePages is
                            // cleared because the image itself finished on this page.
                            _isPrintImage = true;
                            e.HasMorePages = false;
                            this._printPos = 0;
                            curY = curY + padding + imageHeight;
                        }
                        ///////////////////////////////////////////////////////////
                        // Snapshot情報
                        ///////////////////////////////////////////////////////////
                        if (!string.IsNullOrEmpty(this._afterPrintImageTxt))
                        {
                            OutputPrintAutoAjust(e, font, ref this._afterPrintImageTxt, ref curX, ref curY);
                            // Each section adds 10 of space when it finished, or ends the page
                            // when text is left; used-up blocks are empty on later calls, so the
                            // next page resumes where this one stopped.
                            if (!e.HasMorePages)
                            {
                                curY = curY + 10;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////
                    // Note情報
                    ///////////////////////////////////////////////////////////

                    if (!string.IsNullOrEmpty(this._memo))
                    {
                        OutputPrintAutoAjust(e, font, ref this._memo, ref curX, ref curY);
                        if (!e.HasMorePages)
                        {
                            curY = curY + 10;
                        }
                        else
                        {
                            return;
                        }
                    }

                    ///////////////////////////////////////////////////////////
                    // Transaction情報
                    ///////////////////////////////////////////////////////////
                    if (!string.IsNullOrEmpty(this._transactionData))
                    {
                        // The title is drawn first; if it was cut off, the record itself waits for
                        // the next page.
                        OutputPrintAutoAjust(e, font, ref this._transactionTitle, ref curX, ref curY);
                        if (e.HasMorePages)
                        {
                            return;
                        }

                        ///////////////////////////////////////////////////////////
                        // 言語によってフォントを変更する
                        ///////////////////////////////////////////////////////////
                        Font fontOther;
                        // The record uses a fixed-pitch font, MS Gothic for Japanese and Courier
                        // New otherwise, so every character has the same width and its columns
                        // stay aligned.
                        if (SettingData.Instance.Culture == "ja")
                        {
                            fontOther = new Font("MS Gothic", 10, FontStyle.Regular);
                        }
                        else
                        {
                            fontOther = new Font("Courier New", 10, FontStyle.Regular);
                        }
                        OutputPrintAutoAjust(e, fontOther, ref this._transactionData, ref curX, ref curY);
                        if (!e.HasMorePages)
                        {
                            curY = curY + 10;
                        }
                        else
                        {
                            return;
                        }
                    }

                    ///////////////////////////////////////////////////////////
                    // End情報
                    ///////////////////////////////////////////////////////////
                    OutputPrintAutoAjust(e, font, ref this._endTime, ref curX, ref curY);
                }
                else
                {
                    // Portrait uses the same start point and section order as landscape; only the
                    // image size differs.
                    curX = e.PageBounds.Left + 28;
                    curY = e.PageBounds.Top + TitlePositionX;

                    ///////////////////////////////////////////////////////////
                    // Event情報
                    ///////////////////////////////////////////////////////////
                    OutputPrintAutoAjust(e, font, ref this._beforePrintImageTxt, ref curX, ref curY);

                    ///////////////////////////////////////////////////////////
                    // レコーダ情報
                    ///////////////////////////////////////////////////////////
                    // 表示画像がなければnullが入っている
                    if (this._img != null)
                    {
                        float imageWidth_v;
                        float imageHeight_v;
                        // Portrait fits the image to the full margin width: a width of 650 and a
                        // 640x480 image give 487.5 high.
                        pgSizeWidth_v = e.MarginBounds.Width;
                        imageWidth_v = pgSizeWidth_v;
                        imageHeight_v = imageWidth_v * this._img.Size.Height / this._img.Size.Width;

                        OutputPrintAutoAjust(e, font, ref this._snapshotTimeTxt, ref curX, ref curY);

                        ///////////////////////////////////////////////////////////
                        // 画像が入りきらないとき
                        ///////////////////////////////////////////////////////////
                        if (e.HasMorePages)
                        {
                            return;
                        }
                        if (curY + 40 + imageHeight_v > e.MarginBounds.Bottom - 30)
                        {
                            e.HasMorePages = true;
                            return;
                        }
                        if (!_isPrintImage)
                        {
                            // イメージを貼る
                            curY = curY + 20;
                            e.Graphics.DrawImage(this._img, e.MarginBounds.Left, curY, imageWidth_v, imageHeight_v);

                            _isPrintImage = true;
                            e.HasMorePages = false;
                            this._printPos = 0;
                            // Advances past the image plus 20, which matches the 40 reserved in
                            // the fit check.
                            curY = curY + 20 + imageHeight_v;
                        }

                        ///////////////////////////////////////////////////////////
                        // Snapshot情報
                        ///////////////////////////////////////////////////////////
                        if (!string.IsNullOrEmpty(this._afterPrintImageTxt))
                        {
                            OutputPrintAutoAjust(e, font, ref this._afterPrintImageTxt, ref curX, ref curY);
                            if (!e.HasMorePages)
                            {
                                curY = curY + 10;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    ///////////////////////////////////////////////////////////
                    // Note情報
                    ///////////////////////////////////////////////////////////

                    if (!string.IsNullOrEmpty(this._memo))
                    {
                        OutputPrintAutoAjust(e, font, ref this._memo, ref curX, ref curY);
                        if (!e.HasMorePages)
                        {
                            curY = curY + 10;
                        }
                        else
                        {
                            return;
                        }
                    }

                    ///////////////////////////////////////////////////////////
                    // Transaction情報
                    ///////////////////////////////////////////////////////////
                    if (!string.IsNullOrEmpty(this._transactionData))
                    {
                        OutputPrintAutoAjust(e, font, ref this._transactionTitle, ref curX, ref curY);
                        if (e.HasMorePages)
                        {
                            return;
                        }

                        ///////////////////////////////////////////////////////////
                        // 言語によってフォントを変更する
                        ///////////////////////////////////////////////////////////
                        Font fontOther;
                        if (SettingData.Instance.Culture == "ja")
                        {
                            fontOther = new Font("MS Gothic", 10, FontStyle.Regular);
                        }
                        else
                        {
                            fontOther = new Font("Courier New", 10, FontStyle.Regular);
                        }
                        OutputPrintAutoAjust(e, fontOther, ref this._transactionData, ref curX, ref curY);
                        if (!e.HasMorePages)
                        {
                            curY = curY + 10;
                        }
                        else
                        {
                            return;
                        }
                    }

                    ///////////////////////////////////////////////////////////
                    // End情報
                    ///////////////////////////////////////////////////////////
                    OutputPrintAutoAjust(e, font, ref this._endTime, ref curX, ref curY);
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, so each page gets its footer
                // and _printPage counts every page drawn, in preview or in print.
                _printPage++;
                Font fontPage = (Font)(this.Font.Clone());
                string sPage = "-" + _printPage + "-";
                // Centres "-N-" between the margins; the first sum and halving are integer, since
                // MarginBounds is a Rectangle. Example: left 100 and right 750 give 425 minus half
                // the text width. The footer sits on the margin bottom, below the 30-unit band
                // where text stops.
                float curPageX = ((e.MarginBounds.Left + e.MarginBounds.Right) / 2) - (e.Graphics.MeasureString(sPage, fontPage).Width / 2);
                float curPageY = e.MarginBounds.Bottom - (e.Graphics.MeasureString(sPage, fontPage).Height);
                e.Graphics.DrawString(sPage, fontPage, Brushes.Black, curPageX, curPageY);
            }
        }
        /// <summary>
        /// OutputPrintAutoAjust関数 裁ち落とし対応したDrawString
        /// </summary>
        /// <param name="Font">印刷フォント</param>
        /// <param name="printTxt">印刷する文字</param>
        /// <param name="x">印刷x座標</param>
        /// <param name="y">印刷y座標</param>
        private void OutputPrintAutoAjust(PrintPageEventArgs e, Font Font, ref string printTxt, ref float x, ref float y)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PrintForm.OutputPrintAutoAjust()");
            float r; //印刷を打ち切る下端位置
            int j; //printTxtの要素を指示するカウンタ

            // Lines keep starting while y + font height < r, that is while y is above
            // MarginBounds.Bottom - 30. Example: bottom 1000 and font height 16 give r 986, so a
            // line starting at y 969 draws and one at 970 does not.
            r = e.MarginBounds.Bottom - 30 + Font.Height;
            // An empty block returns without touching HasMorePages, so a section used up on an
            // earlier page does not change this page's result.
            if (string.IsNullOrEmpty(printTxt))
            {
                return;
            }

            j = 0;
            // _printPos and j advance together from 0; they differ only at the end of the text,
            // where _printPos goes one past the length so the loops end.
            _printPos = 0;

            if (_printPos == 0)
            {
                // Line breaks are unified to \n before indexing, so positions refer to the
                // normalized text, which is then stored back through ref.
                printTxt = printTxt.Replace(System.Environment.NewLine, "\n");  //指示子を\nのみとして統一する
                printTxt = printTxt.Replace("\r", "\n");                        //指示子を\nのみとして統一する
            }

            Font font = Font;

            while ((r > y + font.Height) && (_printPos < printTxt.Length))
            {
                string s = "";
                while (true)
                {
                    // A \n or the end of the text ends the line; the \n is consumed but not drawn,
                    // so a blank line still moves y down.
                    if (_printPos >= printTxt.Length || printTxt[j] == '\n')
                    {
                        _printPos++;
                        if (_printPos > printTxt.Length)
                        {
                            break;
                        }
                        j++;
                        break;
                    }
                    s += printTxt[j];

                    // 1行がページからはみ出してしまう場合
                    if (e.Graphics.MeasureString(s, font).Width > e.PageBounds.Right - 28 - x)
                    {
                        // When the width would pass the point 28 units short of the page's right
                        // edge, the last character is dropped and not counted, so it starts the
                        // next line.
                        s = s.Substring(0, s.Length - 1);
                        break;
                    }
                    else
                    {
                        _printPos++;
                        j++;
                    }
                }
                
                e.Graphics.DrawString(s, font, Brushes.Black, x, y);
                // y advances by the font's height on this Graphics, truncated to a whole unit.
                y = y + (int)font.GetHeight(e.Graphics);
            }
            // HasMorePages is true when the stop line was reached with text left; the caller then
            // returns so the next page continues the block.
            if (_printPos >= printTxt.Length)
            {
                e.HasMorePages = false;
            }
            else
            {
                e.HasMorePages = true;
            }
            // The drawn characters are removed, so the caller's field holds only the rest, and a
            // fully drawn block becomes an empty string. Example: "ab\ncd" with room for one line
            // draws "ab" and leaves "cd".
            printTxt = printTxt.Remove(0, j);
        }

        #endregion
        #endregion         

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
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
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.panel1 = new System.Windows.Forms.Panel();
            this.printBtn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
            //追加
            PrintDocument previewDocument = new System.Drawing.Printing.PrintDocument();

            //追加
            previewDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.previewDocument_PrintPage);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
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
            this.printPreviewControl.Zoom = 0.2780153977758768;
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

        #region Toolバー変更

        /// <summary>
        /// Called from both constructors; it branches on SettingData.Instance.Design, and none of
        /// the shown branches change the form.
        /// </summary>
        private void ChageDesigner()
        {
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:

                    break;

                case SettingData.DesignType.Silver:


                    break;

                case SettingData.DesignType.Black:

                    break;
            }
        }

        #endregion
    }
}
