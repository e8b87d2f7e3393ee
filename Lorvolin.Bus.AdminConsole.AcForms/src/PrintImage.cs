/*
 * Prints a snapshot of a Windows Forms control. Printout captures the control into a bitmap, asks
 * for a printer through a dialog that defaults to landscape, works out a centring offset and calls
 * Print on one shared PrintDocument. That document's PrintPage handler draws the bitmap at the
 * offset, and its EndPrint handler disposes the bitmap. An InvalidPrinterException is reported
 * through the return value and LastErrText, and the finalizer releases whatever is left.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// Registry、Node、Projectツリー、IntervalPolling画面の印刷
    /// 2013.07.18
    /// </summary>
    public class PrintImage
    {
        private Bitmap m_printBmpImage;
        /// <summary>
        /// Holds the control's pixel size until AdjustPrintImageScale replaces it with the top-left
        /// offset that OnPrintPage draws at.
        /// </summary>
        private Size m_ImgSize;

        /// <summary>
        /// Set only when printing raises InvalidPrinterException; a null control or a cancelled
        /// dialog leaves it unchanged.
        /// </summary>
        private string m_strLastErr;
        public string LastErrText
        {
            get { return m_strLastErr; }
        }

        private PrintDocument m_printDocument = new PrintDocument();

        public PrintImage()
        {
            // The handlers are wired once here, so every Print call on this shared document raises
            // OnPrintPage for the page and then OnEndPrint.
            m_printDocument.PrintPage += new PrintPageEventHandler(OnPrintPage);
            m_printDocument.EndPrint += new PrintEventHandler(OnEndPrint);
        }

        ~PrintImage()
        {
            if (m_printBmpImage != null)
            {
                m_printBmpImage.Dispose();
            }
            m_printDocument.Dispose();
        }

        /// <summary>
        /// 指定したコントロールの画像を印刷する
        /// </summary>
        public bool Printout(Control printTargetItem)
        {
            if (printTargetItem == null)
            {
                MessageBox.Show("Bad param. PrintImage.Printout", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }
            PrintDialog pd = new PrintDialog();
            
            //Landscapeにしておく
            pd.PrinterSettings.DefaultPageSettings.Landscape = true;

            // Cancelling is not treated as an error: the method returns true without capturing or
            // printing anything.
            if (DialogResult.Cancel == pd.ShowDialog())
            {
                pd.Dispose();
                return true;
            }
            
            m_ImgSize = printTargetItem.Size;
            Graphics gra = printTargetItem.CreateGraphics();
            // The bitmap takes the control's size, so a 400x300 control gives a 400x300 bitmap;
            // the Graphics only supplies the resolution and is disposed once DrawToBitmap has
            // filled the bitmap.
            m_printBmpImage = new Bitmap(m_ImgSize.Width, m_ImgSize.Height, gra);

            printTargetItem.DrawToBitmap(m_printBmpImage, new Rectangle(0, 0, m_ImgSize.Width, m_ImgSize.Height));
            gra.Dispose();
            
            try
            {
                //Landscape mode:true時はPrintImageをPaperSize:In portrait mode に合わせる
                m_ImgSize = AdjustPrintImageScale(m_ImgSize, pd.PrinterSettings.DefaultPageSettings.
                    PaperSize.Width, pd.PrinterSettings.DefaultPageSettings.PaperSize.Height, pd.PrinterSettings.DefaultPageSettings.Landscape);

                // Copying the dialog's settings makes the chosen printer and the landscape flag
                // apply to the shared document before Print runs the page.
                m_printDocument.PrinterSettings = pd.PrinterSettings;
                m_printDocument.Print();
            }
            catch (InvalidPrinterException x)
            {
                pd.Dispose();
                m_strLastErr = x.Message;
                return false;
            }
            pd.Dispose();

            return true;
        }

        private void OnPrintPage(object sender, PrintPageEventArgs ev)
        {
            if (m_printBmpImage == null)
            {
                return;
            }
            // This overload takes a position, not a size, so the image is drawn unscaled with its
            // top-left corner at the centring offset, such as (350, 275) in the landscape example.
            ev.Graphics.DrawImage(m_printBmpImage, m_ImgSize.Width, m_ImgSize.Height);
        }
        private void OnEndPrint(object sender, PrintEventArgs ev)
        {
            // The field is cleared after disposal so that a later PrintPage and the finalizer both
            // skip the released bitmap.
            m_printBmpImage.Dispose();
            m_printBmpImage = null;
        }

        /// <summary>
        /// Returns the top-left offset that centres the image on the page, not a scaled size. In
        /// landscape the image width is set against the paper height and vs. For example, paper
        /// 850x1100 with a 400x300 image gives ((1100-400)/2, (850-300)/2) = (350, 275). An offset
        /// below zero, when the image exceeds the paper, is clamped to 0.
        /// </summary>
        private Size AdjustPrintImageScale(Size imgSize, int width, int height, bool flagPaperLandScape)
        {
            int org_imgWidth = imgSize.Width;
            int org_imgHeight = imgSize.Height;

            Size retSize = new Size();
            
            if (flagPaperLandScape)
            {
                retSize.Width = (height - org_imgWidth) / 2;
                retSize.Height = (width - org_imgHeight) / 2;

                // A 1200-wide image on a 1100 side gives (1100-1200)/2 = -50, so it is clamped to
                // draw from the edge and runs past the far side.
                if (retSize.Width < 0)
                {
                    retSize.Width = 0;
                }
                if (retSize.Height < 0)
                {
                    retSize.Height = 0;
                }
            }
            else
            {
                // In portrait the sides are compared directly, so paper 850x1100 with a 400x300
                // image gives (225, 400). Integer division drops a half pixel, so a 401-wide image
                // gives 449/2 = 224.
                retSize.Width = (width - org_imgWidth) / 2;
                retSize.Height = (height - org_imgHeight) / 2;

                if (retSize.Width < 0)
                {
                    retSize.Width = 0;
                }
                if (retSize.Height < 0)
                {
                    retSize.Height = 0;
                }
            }
            return retSize;
        }
    }
}
