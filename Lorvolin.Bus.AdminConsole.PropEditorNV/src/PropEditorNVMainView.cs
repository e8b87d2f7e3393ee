/*
 * Hosts the editor window: a left panel with the model/version view on top and the category menu
 * below it, and a right panel that holds the settings view. Closing asks the controller through
 * one event and acts on the answer, so the receiver decides whether the form really closes.
 */
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// NV エディタの画面：左上に機種・バージョン、左に分類メニュー、右に設定欄（SetupMainView）。
    /// 閉じる時は保存するかをコントローラに問い（MAINRESETCLICK：はい・いいえ・キャンセル）、
    /// 保存する時は表示中のページの入力を取り込ませる（TABSELECTING）。キャンセルと入力エラーでは閉じない。
    /// </summary>
    public class PropEditorNVMainView : Form
    {
        public delegate void PropEditorNVMainViewEventHandler(object sender, PropEditorNVEventArgs e);

        /// <summary>閉じる時の問合せ</summary>
        public event PropEditorNVMainViewEventHandler PropEditorNVMainViewEvent;

        private Panel pnl_Menu;
        private Panel pnl_Setup;

        public PropEditorNVMainView()
        {
            InitializeComponent();
            this.Icon = Resource.PE;
            this.BackColor = Settings.Default.ConfigArea_BackgroundColor;
            pnl_Menu.BackColor = Settings.Default.ConfigArea_Menu_BackColor;
        }

        /// <summary>機種・バージョンの表示（左上）</summary>
        public void SetModelView(MenuDispVerView view)
        {
            view.Dock = DockStyle.Top;
            pnl_Menu.Controls.Add(view);
        }

        /// <summary>分類メニュー（左）</summary>
        public void SetMenuView(MenuSetupGroupView view)
        {
            view.Dock = DockStyle.Fill;
            pnl_Menu.Controls.Add(view);
            // Docked controls are laid out from the back of the z-order. Bringing the filling menu
            // to the front lets the top-docked model view take its strip first.
            view.BringToFront();
        }

        /// <summary>設定欄（右）</summary>
        public void SetSetupView(SetupMainView view)
        {
            view.Dock = DockStyle.Fill;
            pnl_Setup.Controls.Add(view);
        }

        private void PropEditorNVMainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            PropEditorNVEventArgs args = new PropEditorNVEventArgs((int)PropEditorNVEventArgs.EventType.MAINRESETCLICK);
            OnPropEditorNVMainViewEvent(args);
            // ResultInt starts at 0 (DialogResult.None). With no handler, or a handler that sets
            // no answer, the default branch keeps the form open.
            switch ((DialogResult)args.ResultInt)
            {
                case DialogResult.Yes:
                    // 表示中のページの入力をプロパティに取り込む（入力エラーなら閉じない）
                    PropEditorNVEventArgs check = new PropEditorNVEventArgs((int)PropEditorNVEventArgs.EventType.TABSELECTING);
                    OnPropEditorNVMainViewEvent(check);
                    // The receiver clears ResultBool when the shown page's input is rejected.
                    e.Cancel = !check.ResultBool;
                    break;
                case DialogResult.No:
                    break;
                default:
                    e.Cancel = true;
                    break;
            }
        }

        private void OnPropEditorNVMainViewEvent(PropEditorNVEventArgs e)
        {
            if (PropEditorNVMainViewEvent != null)
            {
                PropEditorNVMainViewEvent(this, e);
            }
        }

        /// <summary>
        /// pnl_Setup is added before pnl_Menu, so the left-docked menu takes its 256 pixels first
        /// and the setup panel fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_Menu = new Panel();
            this.pnl_Setup = new Panel();
            this.SuspendLayout();
            // 
            // pnl_Menu
            // 
            this.pnl_Menu.Dock = DockStyle.Left;
            this.pnl_Menu.Name = "pnl_Menu";
            this.pnl_Menu.Size = new Size(256, 838);
            // 
            // pnl_Setup
            // 
            this.pnl_Setup.Dock = DockStyle.Fill;
            this.pnl_Setup.Name = "pnl_Setup";
            this.pnl_Setup.Padding = new Padding(4);
            // 
            // PropEditorNVMainView
            // 
            this.ClientSize = new Size(1010, 838);
            this.Controls.Add(this.pnl_Setup);
            this.Controls.Add(this.pnl_Menu);
            this.Font = new Font("Arial", 9F);
            this.Name = "PropEditorNVMainView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PropEditorNVMainView";
            this.FormClosing += new FormClosingEventHandler(this.PropEditorNVMainView_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
