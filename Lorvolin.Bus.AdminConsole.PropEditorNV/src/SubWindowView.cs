/*
 * Hosts one page view in a fixed-size dialog and closes it with a result when the page raises a
 * completion event. SetView supplies the title and the page. Page event IDs 7 and 16 end the
 * dialog with OK, 8 and 17 end it with Cancel, and any other ID is ignored.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public class SubWindowView : Form
    {
        private System.ComponentModel.IContainer components = null;

        public SubWindowView()
        {
            InitializeComponent();
            // Set after InitializeComponent so this icon replaces the one the designer code loads
            // from resources.
            this.Icon = Resource.PE;       //L0.1
        }

        /// <summary>
        /// SubWindow表示設定を行う
        /// </summary>
        /// <param name="title">表示タイトル</param>
        /// <param name="dispPage">PageBaseView</param>
        public void SetView(string title, PageBaseView dispPage)
        {
            this.Text = title;

            //L0.2: if文追加
            if (dispPage != null)
            {
                // A null page leaves only the title set, with no content or event handler
                // attached.
                this.Controls.Add(dispPage);

                //イベント登録
                dispPage.PageBaseViewEvent += new PageBaseView.PageBaseViewEventHandler(PageBaseViewEvent);
            }
        }

        /// <summary>
        /// SubWindowView内から発火するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageBaseViewEvent(object sender, PropEditorNVEventArgs e)
        {
            switch (e.EventID)
            {
                case 7:
                case 16:         //L0.3
                    // DialogResult is set before Close so a caller of ShowDialog receives OK; the
                    // Cancel case below does the same with Cancel.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;

                case 8:
                case 17:         //L0.3
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;

                default:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubWindowView));
            this.SuspendLayout();
            // 
            // SubWindowView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(84, 62);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubWindowView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SubWindowView";
            this.ResumeLayout(false);
        }
    }
}
