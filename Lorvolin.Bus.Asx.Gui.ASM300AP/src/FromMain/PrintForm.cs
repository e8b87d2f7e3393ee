/*
 * Shows a print preview of a camera snapshot and prints it on the printer chosen in the print
 * dialog, in one of two layouts picked by the constructor. The image constructor gives a single
 * page: a header table of date, recorder and camera above the image scaled to the page. The POS
 * constructor builds text blocks around an optional image and flows them over as many pages as
 * needed, numbering each page. The preview document and printDocument both draw through the same
 * layout methods: the preview starts at the printable-area offset and the print at (1, 1). The POS
 * layout keeps its place between pages by cutting printed text off the working strings, so those
 * strings are restored from the Copy fields before a real print starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Drawing.Printing;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    public partial class PrintForm : Form
    {
        /// <summary>buffer of print image</summary>
        private Image _img = null;
        /// <summary>レコーダ名</summary>
        private string _recorderName = null;
        /// <summary>カメラ名</summary>
        private string _cameraName = null;
        /// <summary>撮影日時</summary>
        private string _dispDateTime = null;
        /// <summary>機器ID</summary>
        private int _equipmentId = 0;
        /// <summary>カメラID</summary>
        private int _cameraId = 0;

        /// <summary>文字サイズ</summary>
        private const int CharacterSize = 9;
        /// <summary>ペンの太さ</summary>
        private const int PenSize = 1;
        /// <summary>タイトルの出力位置</summary>
        private const int TitlePositionX = 20;
        /// <summary>データの出力位置</summary>
        private const int DetaPosition = 250;
        /// <summary>フォームの長辺</summary>
        private const int LongSide = 730;
        /// <summary>フォームの短辺</summary>
        private const int ShortSide = 520;
        /// <summary>横向き用紙での画像の高さの割合</summary>
        private const double ImageHeightRate = 2.0 / 3.0;

        /// <summary>トランザクションタイトル</summary>
        private string _transactionTitle = null;
        /// <summary>トランザクションデータ</summary>
        private string _transactionData = null;
        /// <summary>トランザクション終了時刻</summary>
        private string _endTime = null;
        /// <summary>メモ</summary>
        private string _memo = null;
        /// <summary>画像の前に出力する文字列</summary>
        private string _beforePrintImageTxt = null;
        /// <summary>撮影情報の文字列</summary>
        private string _snapshotTimeTxt = null;
        /// <summary>画像の後に出力する文字列</summary>
        private string _afterPrintImageTxt = null;
        /// <summary>各文字列の原本</summary>
        private string _transactionTitleCopy = null;
        /// <summary>
        /// These fields keep the full text of each POS block as the constructor built it. Drawing a
        /// page removes the printed part of the working fields, so printDocument_PrintPage copies
        /// these back before the first printed page and the print starts again from the complete
        /// text.
        /// </summary>
        private string _transactionDataCopy = null;
        private string _endTimeCopy = null;
        private string _memoCopy = null;
        private string _beforePrintImageTxtCopy = null;
        private string _snapshotTimeTxtCopy = null;
        private string _afterPrintImageTxtCopy = null;
        /// <summary>文字列の出力位置</summary>
        private int _printPos = 0;
        /// <summary>ページ番号</summary>
        private int _printPage = 0;
        /// <summary>POS用印刷か</summary>
        private bool _isPOS = false;
        /// <summary>画像出力済みか</summary>
        private bool _isPrintImage = false;
        /// <summary>印刷開始済みか</summary>
        private bool _isPrint = false;
        /// <summary>プレビュー回数</summary>
        private int _previewCount = 0;

        #region Constructor
        /// <summary>
        /// リアルタイムポップアップ用 コンストラクタ
        /// </summary>
        /// <param name="image">SNapshot image</param>
        /// <param name="recorderName">Recorder Name</param>
        /// <param name="cameraName">Camera Name</param>
        /// <param name="dispDateTime">Snapshot Time</param>
        /// <param name="equipmentId">Equipment ID</param>
        /// <param name="cameraId">Camera ID</param>
        public PrintForm(System.Drawing.Image image, string recorderName, string cameraName, string dispDateTime, int equipmentId, int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "PrintForm.PrintForm()");
            InitializeComponent();
            //DLA複写
            ChageDesigner();
            // A null image throws ArgumentNullException here, after the controls are built,
            // because the layout reads the image size.
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }

            _img = image;
            _recorderName = recorderName;
            _cameraName = cameraName;
            _dispDateTime = dispDateTime;
            _equipmentId = equipmentId;
            _cameraId = cameraId;
            // The current thread's UI culture is set from the registry culture name, which affects
            // resource strings looked up later on this thread.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(RegistryAssistant.Instance.Culture);

            // AutoZoom replaces the fixed zoom set in the designer, so the preview page is scaled
            // to fit the control.
            printPreviewControl.AutoZoom = true;

            // The dialog follows the preview document's default orientation: 520 by 730 for
            // portrait, 730 by 520 for landscape.
            if (printPreviewControl.Document.DefaultPageSettings.Landscape == false)
            {
                ////用紙が縦向きの場合
                Size = new Size(ShortSide, LongSide);
            }
            else
            {
                ////用紙が横向きの場合
                Size = new Size(LongSide, ShortSide);
            }
            // StandardPrintController prints without the page-progress status dialog that WinForms
            // shows by default.
            printDocument.PrintController = new StandardPrintController();
        }
        /// <summary>
        /// プレビュー表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void previewDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "PrintForm.previewDocument_PrintPage()");

            // The preview starts drawing one unit inside the printable area's top-left corner,
            // while printDocument_PrintPage uses (1, 1). Both handlers share the layout code with
            // these different origins.
            float X = e.PageSettings.PrintableArea.X + 1;
            float Y = e.PageSettings.PrintableArea.Y + 1;
            if (!_isPOS)
            {
                //印刷用画像作成
                MakePrintImage(e, X, Y);
            }
            else
            {
                MakePrintImageForPOS(e, X, Y);
                // _previewCount counts POS preview pages and is reset only when a real print
                // starts. Once it passes 8, HasMorePages is forced off, so the preview stops after
                // its ninth page even if text remains.
                _previewCount++;
                if (_previewCount > 8)
                {
                    e.HasMorePages = false;
                }
                else
                {
                    // Otherwise the preview shows one column per page rendered so far, using the
                    // _printPage count that MakePrintImageForPOS has just incremented.
                    printPreviewControl.Columns = _printPage;
                }
                // After every POS page, anti-aliasing is switched on and the preview is
                // invalidated so the control redraws its pages with the new column count.
                printPreviewControl.UseAntiAlias = true;
                printPreviewControl.InvalidatePreview();
            }

            // Showing and focusing the print button here, and making it the AcceptButton, lets
            // Enter start printing once the preview is drawn.
            printBtn.Visible = true;
            ActiveControl = printBtn;
            AcceptButton = printBtn;
        }
        #endregion

        /// <summary>
        /// 印刷ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printBtn_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "PrintForm.printBtn_Click()");
            // Printing happens only when the user confirms the print dialog; cancelling leaves the
            // preview form open.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // An invalid printer selection shows the same warning as a failed print and
                    // keeps the form open, so the user can choose again.
                    if (printDocument.PrinterSettings.IsValid)
                    {
                        // printDialog.Document is printDocument, as wired in the designer. Each
                        // page is therefore drawn by printDocument_PrintPage on the printer chosen
                        // in the dialog.
                        printDialog.Document.Print();
                        // The log entry records the equipment and camera IDs set by the image
                        // constructor; on a POS form both stay 0.
                        OperationLogWriter.Write("OPE_LOG_IMG_PRINT", _equipmentId, _cameraId, "OPE_LOG_FORMNAME_MAIN");
                        // The form closes only after Print and the log write return without an
                        // exception.
                        Close();
                    }
                    else
                    {
                        //エラーメッセージ修正
                        System.Windows.Forms.MessageBox.Show(
                                                    MainAPResource.PRINT_MSG_IMAGE_ERR,
                                                    MainAPResource.PRINT_MSG_TITLE,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning,
                                                    MessageBoxDefaultButton.Button1,
                                                    (MessageBoxOptions)0);
                        //エラー処理
                    }
                }
                catch (Exception exception)
                {
                    // An exception from printing, logging or closing is logged at error level and
                    // shown with the same warning, and the form stays open.
                    APLog.Print("TRACE", APLog.LogLevel.ERR, "PrintForm.printBtn_Click()" + exception.Message);
                    //エラーメッセージ修正
                    System.Windows.Forms.MessageBox.Show(
                                                MainAPResource.PRINT_MSG_IMAGE_ERR,
                                                MainAPResource.PRINT_MSG_TITLE,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1,
                                                (MessageBoxOptions)0);
                    //エラー処理
                }
            }
        }
        /// <summary>
        /// 印刷イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "PrintForm.printDocument_PrintPage()");

            // Printed output starts at (1, 1) in page coordinates rather than at the
            // printable-area offset used by the preview.
            float X = 1;
            float Y = 1;
            if (!_isPOS)
            {
                //印刷用画像作成
                MakePrintImage(e, X, Y);
            }
            else
            {
                APLog.Print("MainAp", APLog.LogLevel.TRACE, "PrintForm.printDocument_PrintPage()");
                //Take the original string;
                if (!_isPrint)
                {
                    // Before the first printed page, the page number, the preview counter, every
                    // text block and the image flag are reset. The preview has already consumed
                    // the working strings, so they are copied back from the originals.
                    _printPage = 0;
                    _previewCount = 0;
                    _transactionTitle = _transactionTitleCopy;
                    _transactionData = _transactionDataCopy;
                    _endTime = _endTimeCopy;
                    _memo = _memoCopy;
                    _beforePrintImageTxt = _beforePrintImageTxtCopy;
                    _snapshotTimeTxt = _snapshotTimeTxtCopy;
                    _afterPrintImageTxt = _afterPrintImageTxtCopy;

                    _isPrintImage = false;
                    // Setting _isPrint makes later pages of the same job continue from the
                    // remaining text instead of restarting it.
                    _isPrint = true;
                }
                MakePrintImageForPOS(e, X, Y);
            }
        }

        /// <summary>
        /// 共通印刷用イメージ作成
        /// </summary>
        /// <param name="e">PrintPageEventArgs</param>
        private void MakePrintImage(PrintPageEventArgs e, float minWidth, float minHight)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "PrintForm.MakePrintImage()");

            //印刷ページの幅と高さから 0.02インチに相当する幅と高さを引く
            //印刷ページの幅と高さ指定した数が入る
            float width = e.PageSettings.PrintableArea.Width - 2.0f;
            float height = e.PageSettings.PrintableArea.Height - 2.0f;

            // The form's font is cloned, so drawing uses its family and size without sharing the
            // form's own Font object.
            Font font = (Font)Font.Clone();
            Pen pen = new Pen(Color.Black, 1);

            StringFormat format = new StringFormat();

            //出力画像縦横比補正
            if (e.PageSettings.Landscape)
            {
                //用紙が横向きの場合
                float width4 = width - 110;
                // In landscape the printable area's Width is used as the vertical extent: the
                // image is drawn width4 tall and height4 wide, keeping its aspect. Example: Width
                // 800 gives width 798 and width4 688, and a 640x480 image gives height4 = 688 *
                // 640 / 480 ≈ 917.3.
                float height4 = width4 * _img.Size.Width / _img.Size.Height;
                // The frame is 20 wider than the image, which leaves 10 on each side of it.
                float height3 = height4 + 20;
                // Width2 is the horizontal offset that centers the frame within Height. With
                // Height 1050, height is 1048 and Width2 = (1048 - 937.3) / 2 ≈ 55.3.
                float Width2 = (height - height3) / 2;

                //タイトル出力
                e.Graphics.DrawString(MainAPResource.PRINT_ETC_DATE_TITLE, font, Brushes.Black, Width2 + minWidth + 20, minHight + 10f, format);
                e.Graphics.DrawString(MainAPResource.PRINT_ETC_RECORDER_TITLE, font, Brushes.Black, Width2 + minWidth + 20, minHight + 40f, format);
                e.Graphics.DrawString(MainAPResource.PRINT_ETC_CAM_TITLE, font, Brushes.Black, Width2 + minWidth + 20, minHight + 70f, format);

                //データ出力
                e.Graphics.DrawString(_dispDateTime, font, Brushes.Black, Width2 + minWidth + 250, minHight + 10f, format);
                e.Graphics.DrawString(_recorderName, font, Brushes.Black, Width2 + minWidth + 250, minHight + 40f, format);
                e.Graphics.DrawString(_cameraName, font, Brushes.Black, Width2 + minWidth + 250, minHight + 70f, format);

                //外枠出力
                e.Graphics.DrawRectangle(pen, Width2 + minWidth, minHight, height3, width);

                //タイトルエリア出力
                e.Graphics.DrawRectangle(pen, Width2 + minWidth, minHight, height3, 30);
                // The three rectangles share one top and are 30, 60 and 90 tall, so they draw the
                // row lines of the header whose text sits at 10, 40 and 70. The image starts below
                // them at 100.
                e.Graphics.DrawRectangle(pen, Width2 + minWidth, minHight, height3, 60);
                e.Graphics.DrawRectangle(pen, Width2 + minWidth, minHight, height3, 90);

                //画像出力
                e.Graphics.DrawImage(_img, Width2 + 10 + minWidth, 100f + minHight, height4, width4);
            }
            else
            {
                //用紙が縦向きの場合
                float width2 = width - 20;
                // In portrait the image fills the width less 10 on each side, and its height
                // follows the image's aspect. Width 798 gives width2 778, and a 640x480 image
                // gives height2 = 778 * 480 / 640 = 583.5.
                float height2 = width2 * _img.Size.Height / _img.Size.Width;

                //タイトル出力
                e.Graphics.DrawString(MainAPResource.PRINT_ETC_DATE_TITLE, font, Brushes.Black, 20 + minWidth, minHight + 10f, format);
                // Titles are drawn at x 20 and their values at x 250, on rows 30 apart.
                e.Graphics.DrawString(MainAPResource.PRINT_ETC_RECORDER_TITLE, font, Brushes.Black, 20 + minWidth, minHight + 40f, format);
                e.Graphics.DrawString(MainAPResource.PRINT_ETC_CAM_TITLE, font, Brushes.Black, 20 + minWidth, minHight + 70f, format);

                //データ出力
                e.Graphics.DrawString(_dispDateTime, font, Brushes.Black, 250 + minWidth, minHight + 10f, format);
                e.Graphics.DrawString(_recorderName, font, Brushes.Black, 250 + minWidth, minHight + 40f, format);
                e.Graphics.DrawString(_cameraName, font, Brushes.Black, 250 + minWidth, minHight + 70f, format);

                //外枠出力
                e.Graphics.DrawRectangle(pen, minWidth, minHight, width, height2 + 110);

                //タイトルエリア出力
                e.Graphics.DrawRectangle(pen, minWidth, minHight, width, 30);
                // Rectangles 30, 60 and 90 tall mark the header rows. With the image at 100 and
                // the outer frame height2 + 110 tall, 10 is left under the image.
                e.Graphics.DrawRectangle(pen, minWidth, minHight, width, 60);
                e.Graphics.DrawRectangle(pen, minWidth, minHight, width, 90);

                //画像出力
                e.Graphics.DrawImage(_img, 10 + minWidth, 100f + minHight, width2, height2);
            }
            pen.Dispose();
            pen = null;
        }

        #region Constructor
        /// <summary>
        /// POS用印刷フォームのコンストラクタ
        /// </summary>
        /// <param name="image"></param>
        /// <param name="storeName"></param>
        /// <param name="recorderName"></param>
        /// <param name="cameraName"></param>
        /// <param name="dispDateTime"></param>
        /// <param name="startTime"></param>
        /// <param name="memo"></param>
        /// <param name="transactionData"></param>
        /// <param name="endTime"></param>
        public PrintForm(VideoImage image, string storeName, string recorderName, string cameraName, string dispDateTime, string startTime, string memo, string transactionData, string endTime)
        {
            APLog.Print("MainAp", APLog.LogLevel.TRACE, "PrintForm.PrintForm() for POS");

            InitializeComponent();
            //DLA複写
            ChageDesigner();
            // _isPOS sends both PrintPage handlers to MakePrintImageForPOS instead of the
            // single-page layout.
            _isPOS = true;

            // Without a VideoImage, _img stays null and the snapshot-details and capture-size
            // blocks stay null, so the POS layout prints text only.
            _img = null;
            _beforePrintImageTxt =
                    "Digital Video Snapshot" + "\n" +
                    "Site:" + storeName + "\n" +
                    "Transaction Start Time:" + startTime + "\n";
            // Each block is copied to its Copy field as soon as it is built. A print can then
            // restart from the full text after the preview has trimmed the working strings.
            _beforePrintImageTxtCopy = _beforePrintImageTxt;
            if (image != null)
            {
                _snapshotTimeTxt =
                    "Recorder Name:" + recorderName + "\n" +
                    "Camera Name:" + cameraName + "\n" +
                    "Snapshot Time:" + dispDateTime + "\n";
                _snapshotTimeTxtCopy = _snapshotTimeTxt;
                _img = image.Image;
                // The capture size reports the image's pixel dimensions, for example "Capture
                // Size:640x480 pixels".
                _afterPrintImageTxt = "Capture Size:" + _img.Width.ToString() + "x" + _img.Height.ToString() + " pixels";
                _afterPrintImageTxtCopy = _afterPrintImageTxt;
            }
            // Memo and transaction blocks are optional; a null argument leaves the block null, and
            // the layout skips it.
            if (memo != null)
            {
                _memo = "Note:" + "\n" + memo;
                _memoCopy = _memo;
            }
            if (transactionData != null)
            {
                _transactionTitle = "Transaction Record:" + "\n";
                _transactionData = transactionData;
                _transactionTitleCopy = _transactionTitle;
                _transactionDataCopy = _transactionData;
            }
            // The end-time line is always built. When endTime is null, only the label is printed.
            _endTime = "Transaction End Time:" + endTime;
            _endTimeCopy = _endTime;

            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(RegistryAssistant.Instance.Culture);

            printPreviewControl.AutoZoom = true;

            if (printPreviewControl.Document.DefaultPageSettings.Landscape == false)
            {
                ////用紙が縦向きの場合
                Size = new Size(ShortSide, LongSide);
            }
            else
            {
                ////用紙が横向きの場合
                Size = new Size(LongSide, ShortSide);
            }
            printDocument.PrintController = new StandardPrintController();
        }
        #endregion
        /// <summary>
        /// 共通印刷用イメージ作成(POS)
        /// </summary>
        /// <param name="e">PrintPageEventArgs</param>
        private void MakePrintImageForPOS(PrintPageEventArgs e, float minWidth, float minHight)
        {
            // Called once per page, this method lays out the blocks in fixed order: header,
            // snapshot details, image, capture size, memo, transaction title and data, end time.
            // Each call resumes where the last page stopped, because a fully printed block is an
            // empty string and a partly printed one holds only its rest. A block that overflows
            // leaves HasMorePages set and the method returns, so the later blocks wait for the
            // next page.
            APLog.Print("MainAp", APLog.LogLevel.TRACE, "PrintForm.MakePrintImageForPOS()");

            // Body text uses the form's font family at 10 points.
            Font bodyfont = new Font(Font.FontFamily, 10, FontStyle.Regular);

            //出力画像縦横比補正
            try
            {
                // The try/finally makes every exit, including the early returns on a full page,
                // still draw the page number.
                if (e.PageSettings.Landscape == false)
                {
                    //用紙が縦向きの場合
                    float Posisioni = e.PageBounds.Left + 28;
                    // Each page starts its cursor 28 right of and 20 below the page's top-left
                    // edge, not at the margins.
                    float Posisionj = e.PageBounds.Top + 20;

                    OutputPrintAutoAjust(e, bodyfont, ref _beforePrintImageTxt, ref Posisioni, ref Posisionj);

                    if (_img != null)
                    {
                        float barai;
                        // In portrait the image spans the margin width and its height follows the
                        // aspect: a 640x480 image in a 650-wide margin is 487.5 tall.
                        barai = e.MarginBounds.Width;

                        float height2 = (float)barai * _img.Size.Height / _img.Size.Width;
                        OutputPrintAutoAjust(e, bodyfont, ref _snapshotTimeTxt, ref Posisioni, ref Posisionj);
                        // If the snapshot details did not fit, the image waits for the next page.
                        if (e.HasMorePages)
                        {
                            return;
                        }
                        else
                        {
                            // The image fits only while the cursor plus 40 plus its height stays
                            // within 30 of the bottom margin; otherwise a new page is requested.
                            // Example: with the bottom margin at 1000 and an image 487.5 tall, the
                            // cursor must be at most 442.5.
                            if (Posisionj + 40 + height2 > (e.MarginBounds.Bottom - 30))
                            {
                                e.HasMorePages = true;
                                return;
                            }
                            else
                            {
                                // _isPrintImage makes the image print on one page only; later
                                // pages go straight to the text after it.
                                if (_isPrintImage == false)
                                {
                                    // 20 is left above the image, and 20 below it before the next
                                    // block.
                                    Posisionj += 20;
                                    e.Graphics.DrawImage(_img, e.MarginBounds.Left, Posisionj, barai, height2);
                                    _isPrintImage = true;
                                    e.HasMorePages = false;
                                    _printPos = 0;
                                    Posisionj += 20 + height2;
                                }

                                //追加画像を入力する
                                if (!string.IsNullOrEmpty(_afterPrintImageTxt))
                                {
                                    OutputPrintAutoAjust(e, bodyfont, ref _afterPrintImageTxt, ref Posisioni, ref Posisionj);
                                    if (e.HasMorePages == false)
                                    {
                                        Posisionj += 10;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    //メモ入力情報を印刷する
                    if (!string.IsNullOrEmpty(_memo))
                    {
                        // Every block follows the same rule. If it overflows, the page ends with
                        // HasMorePages already set by OutputPrintAutoAjust; otherwise a 10 gap
                        // separates it from the next block.
                        OutputPrintAutoAjust(e, bodyfont, ref _memo, ref Posisioni, ref Posisionj);
                        if (e.HasMorePages == false)
                        {
                            Posisionj += 10;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // The transaction block prints only while data remains. Its title is drawn
                    // first, and if the title overflows, the data waits for the next page.
                    if (!string.IsNullOrEmpty(_transactionData))
                    {
                        OutputPrintAutoAjust(e, bodyfont, ref _transactionTitle, ref Posisioni, ref Posisionj);
                        if (e.HasMorePages)
                        {
                            return;
                        }
                        else
                        {
                            Font fonttransactionData;
                            // Transaction data gets a fixed-pitch font, MS Gothic for the Japanese
                            // culture and Courier New otherwise, so its columns line up; the title
                            // stays in the body font.
                            if (RegistryAssistant.Instance.Culture == "ja")
                            {
                                fonttransactionData = new Font("MS Gothic", 10, FontStyle.Regular);
                            }
                            else
                            {
                                fonttransactionData = new Font("Courier New", 10, FontStyle.Regular);
                            }

                            OutputPrintAutoAjust(e, fonttransactionData, ref _transactionData, ref Posisioni, ref Posisionj);

                            if (e.HasMorePages == false)
                            {
                                Posisionj += 10;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }

                    //トランザクション最終出力
                    OutputPrintAutoAjust(e, bodyfont, ref _endTime, ref Posisioni, ref Posisionj);
                }
                else
                {
                    //用紙が横向きの場合

                    float Posisioni = e.PageBounds.Left + 28;
                    float Posisionj = e.PageBounds.Top + 20;

                    OutputPrintAutoAjust(e, bodyfont, ref _beforePrintImageTxt, ref Posisioni, ref Posisionj);

                    if (_img != null)
                    {

                        // In landscape the image is two thirds of the margin height and its width
                        // follows the aspect. A margin height of 650 gives 433.3, and a 640x480
                        // image is then about 577.8 wide.
                        float height2 = e.MarginBounds.Height * (float)ImageHeightRate;
                        float barai = height2 * _img.Size.Width / _img.Size.Height;

                        OutputPrintAutoAjust(e, bodyfont, ref _snapshotTimeTxt, ref Posisioni, ref Posisionj);
                        if (e.HasMorePages)
                        {
                            return;
                        }
                        else
                        {
                            // The same fit rule as in portrait applies, using the landscape image
                            // height.
                            if (Posisionj + 40 + height2 > (e.MarginBounds.Bottom - 30))
                            {
                                e.HasMorePages = true;
                                return;
                            }
                            else
                            {
                                if (_isPrintImage == false)
                                {
                                    Posisionj += 20;
                                    e.Graphics.DrawImage(_img, e.MarginBounds.Left, Posisionj, barai, height2);
                                    _isPrintImage = true;
                                    e.HasMorePages = false;
                                    _printPos = 0;
                                    Posisionj += 20 + height2;
                                }

                                //追加画像を入力する
                                if (!string.IsNullOrEmpty(_afterPrintImageTxt))
                                {
                                    OutputPrintAutoAjust(e, bodyfont, ref _afterPrintImageTxt, ref Posisioni, ref Posisionj);
                                    if (e.HasMorePages == false)
                                    {
                                        Posisionj += 10;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }

                    }

                    //メモ入力情報を印刷する
                    if (!string.IsNullOrEmpty(_memo))
                    {
                        OutputPrintAutoAjust(e, bodyfont, ref _memo, ref Posisioni, ref Posisionj);
                        if (e.HasMorePages == false)
                        {
                            Posisionj += 10;
                        }
                        else
                        {
                            return;
                        }
                    }
                    if (!string.IsNullOrEmpty(_transactionData))
                    {
                        OutputPrintAutoAjust(e, bodyfont, ref _transactionTitle, ref Posisioni, ref Posisionj);
                        if (e.HasMorePages)
                        {
                            return;
                        }
                        else
                        {
                            Font fonttransactionData;
                            if (RegistryAssistant.Instance.Culture == "ja")
                            {
                                fonttransactionData = new Font("MS Gothic", 10, FontStyle.Regular);
                            }
                            else
                            {
                                fonttransactionData = new Font("Courier New", 10, FontStyle.Regular);
                            }

                            OutputPrintAutoAjust(e, fonttransactionData, ref _transactionData, ref Posisioni, ref Posisionj);

                            if (e.HasMorePages == false)
                            {
                                Posisionj += 10;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }

                    //トランザクション最終出力
                    OutputPrintAutoAjust(e, bodyfont, ref _endTime, ref Posisioni, ref Posisionj);
                }
            }
            finally
            {
                
                // _printPage counts pages across the whole run and is drawn as "-n-", for example
                // "-2-" on the second page.
                _printPage++;
                Font countfont = (Font)Font.Clone();
                string count = "-" + _printPage + "-";
                // The number is centered between the left and right margins, using integer halving
                // of their sum, and its bottom rests on the bottom margin.
                float x = (e.MarginBounds.Left + e.MarginBounds.Right) / 2 - e.Graphics.MeasureString(count, countfont).Width / 2;
                float y = e.MarginBounds.Bottom - e.Graphics.MeasureString(count, countfont).Height;
                e.Graphics.DrawString(count, countfont, Brushes.Black, x, y);
            }
        }
        /// <summary>
        /// POS用印刷フォームの入力文字列を自動的に整形するメソッド
        /// </summary>
        /// <param name="e"></param>
        /// <param name="Font"></param>
        /// <param name="printTxt"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void OutputPrintAutoAjust(PrintPageEventArgs e, System.Drawing.Font Font, ref string printTxt, ref float x, ref float y)
        {
            // Draws as much of printTxt as fits, downward from (x, y), one line at a time,
            // breaking at newlines and where a line would pass the right limit. It then moves y
            // past the drawn lines and sets HasMorePages by whether the whole text was drawn.
            // Finally it cuts the drawn part from printTxt, so the next call starts from the rest.
            APLog.Print("MainAp", APLog.LogLevel.TRACE, "PrintForm.OutputPrintAutoAjust()");

            // A line starts only while its top is above MarginBounds.Bottom - 30. With Bottom 1000
            // and font height 16, bottom is 986 and lines start while y < 970.
            float bottom = (e.MarginBounds.Bottom - 30) + Font.Height;

            // Null or empty text draws nothing and leaves HasMorePages as it was.
            if (string.IsNullOrEmpty(printTxt))
            {
                return;
            }

            int i = 0;
            // _printPos restarts at 0 on each call, so it and i both index into the current,
            // already trimmed text.
            _printPos = 0;

            if (_printPos == 0)
            {
                // CRLF and lone CR both become LF, so the line-break check needs to look only for
                // '\n'.
                printTxt = printTxt.Replace("\r\n", "\n");
                printTxt = printTxt.Replace("\r", "\n");

            }
            Font font = Font;
            //横に指定以上出るか出ないか確認しながら、縦の余裕を確認する
            while (bottom > y + font.Height && _printPos < printTxt.Length)
            {
                //縦の余裕が確保できているようならちょっと文字を出力
                String printText = "";

                while (true)
                {
                    // Trace of "AB\nC": 'A' and 'B' move both indexes to 2, and the newline moves
                    // them to 3 and ends the line "AB". 'C' moves them to 4, then reaching the end
                    // sets _printPos to 5 and ends the line "C". i stops at 4, so all 4 characters
                    // are removed afterwards.
                    if (_printPos >= printTxt.Length || printTxt[i] == '\n')
                    {
                        // A newline is consumed but never drawn.
                        _printPos++;
                        //改行文字が見つからず、末尾に到達
                        if (_printPos > printTxt.Length)
                        {
                            // At the end of the text, _printPos passes the length while i stays on
                            // it, so i equals the number of characters consumed.
                            break;
                        }

                        i++;
                        break;
                    }

                    printText += printTxt[i].ToString();

                    // Lines end 28 before the page's right edge, the inset the callers use on the
                    // left. The overflowing character is dropped from this line without advancing
                    // i, so it starts the next line.
                    if (e.Graphics.MeasureString(printText, font).Width > e.PageBounds.Right - 28 - x)
                    {
                        //横の余裕がないので少しづつ出力
                        printText = printText.Substring(0, printText.Length - 1);
                        break;
                    }
                    _printPos++;
                    i++;
                }

                //文字描画
                e.Graphics.DrawString(printText, font, Brushes.Black, x, y);
                // The cursor moves down by the font's line height in the page's graphics units,
                // truncated to an integer.
                y = y + (int)font.GetHeight(e.Graphics);
            }

            // HasMorePages is true only when text remains, which tells the caller to stop and the
            // print system to ask for another page.
            if (_printPos >= printTxt.Length)
            {
                e.HasMorePages = false;
            }
            else
            {
                e.HasMorePages = true;
            }
            // The consumed part is removed, so a fully drawn block becomes empty and later calls
            // skip it.
            printTxt = printTxt.Remove(0, i);
        }

        /// <summary>
        /// デザイナ設定の変更
        /// </summary>
        private void ChageDesigner()
        {
        }
    }
}
