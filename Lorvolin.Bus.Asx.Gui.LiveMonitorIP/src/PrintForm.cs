/*
 * Shows a print preview of an image under a three-row header (display time, recorder name, camera
 * name) and prints it on request. The constructor scales the layout by the screen ratio, stores
 * the image and header text, and sizes the form to the preview page's orientation. The preview
 * document and the print document both draw through MakePrintImage; only the starting offset
 * differs, because the preview adds the printable area's position. The print button starts an STA
 * worker thread that disables the form, shows the print dialog with this form as owner, prints,
 * logs the operation and closes the form. Cancelling, an invalid printer or an exception
 * re-enables the form instead.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 印刷設定フォーム
    /// </summary>
    public partial class PrintForm : Form
    {
        /// <summary>Form生成時にアプリ側から渡される印刷対象イメージ</summary>
        private Image _img;
        /// <summary>Form生成時にアプリ側から渡される録画機種名</summary>
        private string _recorderName;
        /// <summary>Form生成時にアプリ側から渡されるカメラ名称</summary>
        private string _cameraName;
        /// <summary>Form生成時にアプリ側から渡される画像表示日時</summary>
        private string _dispDateTime;
        /// <summary>アプリ側から渡された機種</summary>
        private int _equipmentId;
        /// <summary>アプリ側から渡されたカメラＩＤ</summary>
        private int _cameraId;
        /// <summary>リソースファイル</summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.LiveMonitorIP.StringResources.LiveMonitorString", typeof(PrintForm).Assembly);

        /// <summary>文字の縦サイズ</summary>
        private const int CharacterSize = 9;
        /// <summary>線の太さ</summary>
        private const int PenSize = 1;
        /// <summary>X軸の印刷余白</summary>
        private const int TitlePositionX = 20;
        /// <summary>"印刷日"、"録画機種"、"カメラ"の項目名と値の間の感覚</summary>
        private const int DetaPosition = 250;
        /// <summary>フォームの長辺サイズ</summary>
        private int LongSide = 730;
        /// <summary>フォームの短辺サイズ</summary>
        private int ShortSide = 520;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="image">印刷対象イメージ</param>
        /// <param name="recorderName">録画機種名</param>
        /// <param name="cameraName">カメラ名称</param>
        /// <param name="dispDateTime">画像表示日時</param>
        /// <param name="scale">画面の解像度比</param>
        public PrintForm(Image image,String recorderName,string cameraName, string dispDateTime, int equipmentId, int cameraId, double scale)
        {
            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.DEBUG, "PrintForm.PrintForm()");
            InitializeComponent();
            
            ChageDesigner();

            // These sizes are per instance and scaled once here. For example, a scale of 0.8 turns
            // 730 by 520 into 584 by 416, and the int cast drops any fraction.
            LongSide = (int)(LongSide * scale);
            ShortSide = (int)(ShortSide * scale);

            // 印刷ボタンのサイズ変更
            printBtn.Size = new Size((int)(printBtn.Size.Width * scale)
                                     , (int)(printBtn.Size.Height * scale));
            // The button's position, its size and panel1 all scale by the same factor, so the
            // button keeps its place in the panel. The font size is truncated to a whole number,
            // e.g. 9 × 1.5 = 13.5 becomes 13.
            printBtn.Location = new Point((int)(printBtn.Location.X * scale)
                                          , (int)(printBtn.Location.Y * scale));

            // 印刷ボタンのフォントサイズ変更
            printBtn.Font = new Font(printBtn.Font.FontFamily,
                                     (int)(printBtn.Font.Size * scale),
                                     printBtn.Font.Style);

            // 印刷ボタンを配置しているパネルを縮小
            panel1.Size = new Size((int)(panel1.Size.Width * scale)
                                   , (int)(panel1.Size.Height * scale));
			
            // 上位フォームから受け取ったイメージを設定
            if (image == null)
            {
                // The image is required because MakePrintImage reads its size for the aspect ratio
                // on every page. The check runs after the layout scaling, so a null image still
                // fails construction.
                throw new ArgumentNullException("image");
            }

            this._img = image;
            this._recorderName = recorderName;
            this._cameraName = cameraName;
            this._dispDateTime = dispDateTime;
            this._equipmentId = equipmentId;
            this._cameraId = cameraId;

            // Only the calling thread's UI culture changes; _mainRM lookups take their language
            // from the culture of whichever thread makes them.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

            // AutoZoom fits the whole page into the control in place of the designer's fixed zoom.
            // The form takes the long side as its width for a landscape default page and as its
            // height otherwise, e.g. at scale 1 a portrait page gives a 520 by 730 form.
            printPreviewControl.AutoZoom = true;
            if (printPreviewControl.Document.DefaultPageSettings.Landscape)
            {
                Size = new Size(this.LongSide, this.ShortSide);
            }
            else
            {
                this.Size = new Size(this.ShortSide, this.LongSide);
            }

            //印刷動作の設定
            printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
        }

        /// <summary>
        /// ドキュメントのページ描画時イベントハンドラ（印刷プレビュー用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">イベント引数</param>
        private void previewDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.DEBUG, "PrintForm.previewDocument_PrintPage()");
            // Preview graphics start at the sheet's corner, so the printable area's offset is
            // added to place the drawing where printer output lands. The extra 1 matches the 1
            // that printDocument_PrintPage uses.
            float minWidth = e.PageSettings.PrintableArea.X + 1;
            float minHight = e.PageSettings.PrintableArea.Y + 1;

            MakePrintImage(e, minWidth, minHight);

            // The button appears once the preview has rendered a page, and as the accept button it
            // lets Enter start printing.
            printBtn.Visible = true;
            // 印刷ボタンにフォーカスを与える
            ActiveControl = this.printBtn;
            this.AcceptButton = this.printBtn;

        }

        /// <summary>
        /// コントロールの有効/無効を設定する
        /// </summary>
        private void EnableControl(System.Windows.Forms.Control ctrl, bool bEnable)
        {
            // When called from the print worker thread, this reruns itself on the UI thread
            // through Invoke and waits for it to finish, because Enabled may only be changed on
            // the thread that owns the control.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateEnableControl(this.EnableControl), new object[] { ctrl, bEnable });
                return;
            }

            ctrl.Enabled = bEnable;
        }

        /// <summary>
        /// 印刷ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">引数</param>
        private void printBtn_Click(object sender, System.EventArgs e)
        {
            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.DEBUG, "PrintForm.printBtn_Click()");
            IntPtr ownerHandle = this.Handle;
            // 印刷スレッドを起動
            System.Threading.Thread printThread = new System.Threading.Thread(new System.Threading.ThreadStart(
                delegate()
                {
                    // 印刷設定ボタンを止める
                    EnableControl(this, false);
                    // Wraps the form's handle as the dialog owner so the dialog opens in front of
                    // this topmost form. The handle is read on the UI thread before the start.
                    if (printDialog.ShowDialog(new DialogOwner(ownerHandle)) == DialogResult.OK)
                    {
                        // Any exception from printing or logging lands in the catch below, which
                        // reports it and re-enables the form so the user can retry.
                        try
                        {
                            // IsValid is false when PrinterSettings names a printer that doesn't
                            // exist. Nothing is printed then, and the same message as for an
                            // exception is shown.
                            if (printDocument.PrinterSettings.IsValid)
                            {
                                // printDialog.Document is printDocument, wired in
                                // InitializeComponent, so this raises printDocument_PrintPage on
                                // this worker thread and returns when the printing is done.
                                printDialog.Document.Print();

                                // 操作ログ出力
                                OperationLogWriter.Write("OPE_LOG_IMG_PRINT", _equipmentId, _cameraId, "OPE_LOG_FORMNAME_MAIN");

                                // The form closes only after a successful print. On an error the
                                // controls are re-enabled after the message is shown.
                                this.Invoke(new MethodInvoker(this.Close));
                            }
                            else
                            {
                                LiveMainFormIP.ShowMessageBox(_mainRM.GetString("PRINT_MSG_IMAGE_ERR"),
                                                                                _mainRM.GetString("PRINT_MSG_TITLE"),
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Exclamation,
                                                                                MessageBoxDefaultButton.Button1);
                                EnableControl(this, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.DEBUG, "PrintForm.printBtn_Click()" + ex.Message);
                            LiveMainFormIP.ShowMessageBox(_mainRM.GetString("PRINT_MSG_IMAGE_ERR"),
                                                                            _mainRM.GetString("PRINT_MSG_TITLE"),
                                                                            MessageBoxButtons.OK,
                                                                            MessageBoxIcon.Exclamation,
                                                                            MessageBoxDefaultButton.Button1);
                            EnableControl(this, true);

                        }
                    }
                    // 印刷設定ボタンを有効化
                    else
                    {
                        // Cancelling the dialog leaves the form open and re-enables it, so the
                        // button can be pressed again.
                        EnableControl(this, true);
                    }
                })) { Name = "Start print." };

            // 印刷スレッドを開始
            printThread.SetApartmentState(ApartmentState.STA);
            // The thread is set to STA because the print dialog is a COM-based common dialog that
            // needs a single-threaded apartment; SetApartmentState must be called before Start.
            printThread.Start();

        }

        /// <summary>
        /// 印刷ドキュメントの印刷時イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">イベント引数</param>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.DEBUG, "PrintForm.printDocument_PrintPage()");
            // Printer graphics already start at the printable area's corner, so unlike the preview
            // only the 1-unit offset is applied here.
            float minWidth = 1;
            float minHight = 1;

            MakePrintImage(e, minWidth, minHight);
        }

        /// <summary>
        /// 印刷用画像作成
        /// </summary>
        /// <param name="e">印刷ページ縁</param>
        /// <param name="minWidth">起点(X軸)</param>
        /// <param name="minHight">起点(Y軸)</param>
        private void MakePrintImage(System.Drawing.Printing.PrintPageEventArgs e, float minWidth, float minHight)
        {
            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.DEBUG, "PrintForm.MakePrintImage()");
            // 印刷範囲のWidth取得（Marginは印刷範囲不一致）
            float maxWidth = e.PageSettings.PrintableArea.Width - 2;
            // 印刷範囲のHeight取得（Marginは印刷範囲不一致）
            float maxHeight = e.PageSettings.PrintableArea.Height - 2;

            // 印刷文字引用のためフォントを複製
            Font printFont = (Font)this.Font.Clone();
            // 線描画用Pen
            Pen pen = new Pen(Color.Black, 1);
            StringFormat format = new StringFormat();

            // In landscape, the code uses the printable area's width as the vertical extent and
            // its height as the horizontal one. For example, with maxWidth 800, maxHeight 1100 and
            // a 640 by 480 image, imageMaxHeight is 690, imageMaxWidth is 920, lineWidth is 940
            // and marginWidth is 80, which centres the frame across the 1100. The image then sits
            // at y 100, just under the 90-high header, and ends at 790 inside the 800-high outer
            // frame.
            if (e.PageSettings.Landscape)
            {
                float imageMaxHeight = maxWidth - 110; // 枠線用に10px空ける
                float imageMaxWidth = imageMaxHeight * _img.Size.Width / _img.Size.Height;
                float lineWidth = imageMaxWidth + 20;
                float marginWidth = (maxHeight - lineWidth) / 2;

                // タイトル位置の設定
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_DATE_TITLE"), printFont, Brushes.Black, marginWidth + minWidth + 20, minHight + 10, format);
                // Each label and its value share a row, drawn 10 below the row's top at +10, +40
                // and +70. Labels sit 20 in from the frame's left edge and values sit 250 in.
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_RECORDER_TITLE"), printFont, Brushes.Black, marginWidth + minWidth + 20, minHight + 40, format);
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_CAM_TITLE"), printFont, Brushes.Black, marginWidth + minWidth + 20, minHight + 70, format);

                // 情報を描画
                e.Graphics.DrawString(_dispDateTime, printFont, Brushes.Black, marginWidth + minWidth + 250, minHight + 10, format);
                e.Graphics.DrawString(_recorderName, printFont, Brushes.Black, marginWidth + minWidth + 250, minHight + 40, format);
                e.Graphics.DrawString(_cameraName, printFont, Brushes.Black, marginWidth + minWidth + 250, minHight + 70, format);

                //　枠線の描画
                e.Graphics.DrawRectangle(pen, marginWidth + minWidth, minHight, lineWidth, maxWidth);
                // The three rectangles share the frame's top edge with heights 30, 60 and 90, so
                // their bottom edges rule the header into three 30-high bands.
                e.Graphics.DrawRectangle(pen, marginWidth + minWidth, minHight, lineWidth, 30);
                e.Graphics.DrawRectangle(pen, marginWidth + minWidth, minHight, lineWidth, 60);
                e.Graphics.DrawRectangle(pen, marginWidth + minWidth, minHight, lineWidth, 90);

                //　画像の描画
                e.Graphics.DrawImage(this._img, marginWidth + minWidth + 10, 100 + minHight, imageMaxWidth, imageMaxHeight);
            }
            else
            {
                // Portrait fills the width less 10 on each side and derives the height from the
                // aspect ratio. For example, maxWidth 800 and a 640 by 480 image give 780 by 585,
                // and the outer frame is then 585 + 110 = 695 high.
                float imageMaxWidth = maxWidth - 20;  // 枠線用に10px空ける
                float imageMaxHeight = imageMaxWidth * _img.Size.Height / _img.Size.Width;

                // タイトル位置の設定
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_DATE_TITLE"), printFont, Brushes.Black, minWidth + 20, minHight + 10, format);
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_RECORDER_TITLE"), printFont, Brushes.Black, minWidth + 20, minHight + 40, format);
                e.Graphics.DrawString(_mainRM.GetString("PRINT_ETC_CAM_TITLE"), printFont, Brushes.Black, minWidth + 20, minHight + 70, format);

                // 情報を描画
                e.Graphics.DrawString(_dispDateTime, printFont, Brushes.Black, minWidth + 250, minHight + 10, format);
                e.Graphics.DrawString(_recorderName, printFont, Brushes.Black, minWidth + 250, minHight + 40, format);
                e.Graphics.DrawString(_cameraName, printFont, Brushes.Black, minWidth + 250, minHight + 70, format);

                //　枠線の描画
                e.Graphics.DrawRectangle(pen, minWidth, minHight, maxWidth, imageMaxHeight + 110);
                e.Graphics.DrawRectangle(pen, minWidth, minHight, maxWidth, 30);
                e.Graphics.DrawRectangle(pen, minWidth, minHight, maxWidth, 60);
                e.Graphics.DrawRectangle(pen, minWidth, minHight, maxWidth, 90);

                //　画像の描画
                e.Graphics.DrawImage(this._img, 10 + minWidth, 100 + minHight, imageMaxWidth, imageMaxHeight);
            }

            // Penを破棄
            pen.Dispose();
            pen = null;
        }

        /// <summary>
        /// デザイン切り替え更新を行ないます。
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

        /// <summary>
        /// コントロール有効/無効設定を別スレッドから処理するために使用
        /// </summary>
        private delegate void DelegateEnableControl(System.Windows.Forms.Control ctrl, bool bEnable);

        /// <summary>
        /// ダイアログのオーナーとしてウィンドウハンドルを保持する
        /// </summary>
        private sealed class DialogOwner : IWin32Window
        {
            private readonly IntPtr _handle;

            /// <summary>
            /// Holds a plain handle captured on the UI thread, so the worker thread can pass an
            /// owner to ShowDialog without touching the form's Handle property, which checks for
            /// cross-thread access.
            /// </summary>
            public DialogOwner(IntPtr handle)
            {
                _handle = handle;
            }

            public IntPtr Handle
            {
                get { return _handle; }
            }
        }
    }
}
