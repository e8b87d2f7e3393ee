/*
 * Base user control for property-editor pages: the constructor builds the control and then fixes
 * its background colour and size, and subclasses supply the page content. Subclasses must override
 * SaveProperties because the base version throws. They may override Selected, which does nothing
 * by default. ClonePanel gives them an empty panel placed and coloured like an existing one.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    public class CommonPageSetup : CmnUserCtrl
    {
        private System.ComponentModel.IContainer components = null;

        #region コンストラクタ

        public CommonPageSetup()
            : base()
        {
            // Runs before the colour and size lines, so those two values override anything
            // InitializeComponent assigns.
            this.InitializeComponent();
            //背景色　Ver.4.3仕様変更対応
            this.BackColor = Color.FromArgb(65, 97, 131);
            base.Size = new Size(714, 624);
        }
        #endregion

        #region 共通パブリックメソッド
        /// <summary>
        /// 機能名:ページ情報取得関数で、サブクラスでオーバライド関数で実装。(純粋仮想関数)
        /// </summary>
        /// <returns>取得成功ならtrue</returns>
        public virtual bool SaveProperties()
        {
            // Reached only when a subclass does not override this method; code 13 is passed to
            // PropEditorException as is.
            throw new PropEditorException(13);
        }
        #endregion

        #region プロテクトメソッド
        /// <summary>
        /// 機能名:設定値のパネルの動的複製。
        /// 引数:originalPanel - 複写元のパネル
        /// 戻り値:複写先のパネル
        /// </summary>
        /// <param name="originalPanel"></param>
        /// <returns></returns>
        protected Panel ClonePanel(Panel originalPanel)
        {
            // On null the user sees a warning box and the caller gets null, so callers must check
            // the result before adding it to a parent.
            if (originalPanel == null)
            {
                MessageBox.Show("Bad param. CmnForm.ClonePanel",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    (MessageBoxOptions)0);
                return null;
            }

            // Only location, size, tab index and back colour are copied; the original's child
            // controls, text and event handlers are not, so the caller must fill the new panel
            // itself.
            Panel panel = new Panel();

            panel.Location = originalPanel.Location;
            panel.Size = originalPanel.Size;
            panel.TabIndex = originalPanel.TabIndex;
            panel.BackColor = originalPanel.BackColor;

            return panel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 仮想メソッド
        /// <summary>
        /// 機能名:ページの切り替え時に呼ばれる処理。サブクラスは必要に応じてオーバーライドで実装。
        /// 引数:なし
        /// 戻り値:なし
        /// </summary>
        public virtual void Selected()
        {
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "CommonPageSetup";
            this.ResumeLayout(false);
        }
    }
}
