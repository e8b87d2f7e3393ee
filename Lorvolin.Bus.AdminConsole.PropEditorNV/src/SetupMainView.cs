/*
 * Shows the chosen category's pages as tabs and relays two kinds of notification through one
 * SetupMainViewEvent: tab changes made by the user, and events raised by the pages themselves.
 * Adding and clearing tabs set _isUpdating around their work, so the tab changes they cause are
 * not reported. The controller therefore hears only user-driven switches.
 */
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 右側の設定欄：左メニューで選んだ分類のページをタブで並べる。タブを離れる前（TABSELECTING）と
    /// 選んだ後（TABSELECTED）、ページからの通知をコントローラへ送る。
    /// </summary>
    public class SetupMainView : UserControl
    {
        public delegate void SetupMainViewEventHandler(object sender, PropEditorNVEventArgs e);

        /// <summary>タブの切替とページからの通知</summary>
        public event SetupMainViewEventHandler SetupMainViewEvent;

        private TabControl tab_Setting;

        /// <summary>タブを作り直している間は切替を通知しない</summary>
        private bool _isUpdating;

        public SetupMainView()
        {
            InitializeComponent();
            this.BackColor = Settings.Default.ConfigArea_BackgroundColor;
        }

        /// <summary>表示中のタブのページ（ない時は null）</summary>
        public PageBaseView GetCurrentTabpage()
        {
            if (tab_Setting.SelectedTab == null || tab_Setting.SelectedTab.Controls.Count <= 0)
            {
                return null;
            }
            // Each tab holds exactly one page as its first control, as SetSettingTab adds it.
            return tab_Setting.SelectedTab.Controls[0] as PageBaseView;
        }

        /// <summary>ページを 1 つのタブとして加える</summary>
        public void SetSettingTab(string text, PageBaseView page)
        {
            // Adding the first tab to an empty control selects it and raises SelectedIndexChanged;
            // the flag keeps that from reaching the controller.
            _isUpdating = true;
            TabPage tabPage = new TabPage(text);
            tabPage.AutoScroll = true;
            tabPage.BackColor = Settings.Default.ConfigArea_BackColor;
            page.Location = new Point(0, 0);
            tabPage.Controls.Add(page);
            // Page events are forwarded with the page as sender.
            page.PageBaseViewEvent += Page_PageBaseViewEvent;
            tab_Setting.TabPages.Add(tabPage);
            _isUpdating = false;
        }

        /// <summary>すべてのタブを外す（左メニューの切替）</summary>
        public void ClearSettingTab()
        {
            _isUpdating = true;
            while (tab_Setting.TabPages.Count > 0)
            {
                TabPage tabPage = tab_Setting.TabPages[0];
                tab_Setting.TabPages.Remove(tabPage);
                // Disposing the tab page also disposes the page view inside it.
                tabPage.Dispose();
            }
            _isUpdating = false;
        }

        private void Page_PageBaseViewEvent(object sender, PropEditorNVEventArgs e)
        {
            OnSetupMainViewEvent(sender, e);
        }

        private void tab_Setting_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (_isUpdating)
            {
                return;
            }
            PropEditorNVEventArgs args = new PropEditorNVEventArgs((int)PropEditorNVEventArgs.EventType.TABSELECTING);
            OnSetupMainViewEvent(this, args);
            // A receiver that sets ResultBool to false keeps the current tab selected. Left
            // untouched, it stays true and the switch goes ahead.
            e.Cancel = !args.ResultBool;
        }

        private void tab_Setting_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_isUpdating)
            {
                return;
            }
            // Sent after the switch, so GetCurrentTabpage already returns the newly shown page.
            OnSetupMainViewEvent(this, new PropEditorNVEventArgs((int)PropEditorNVEventArgs.EventType.TABSELECTED));
        }

        private void OnSetupMainViewEvent(object sender, PropEditorNVEventArgs e)
        {
            if (SetupMainViewEvent != null)
            {
                SetupMainViewEvent(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.tab_Setting = new TabControl();
            this.SuspendLayout();
            // 
            // tab_Setting
            // 
            this.tab_Setting.Dock = DockStyle.Fill;
            this.tab_Setting.Name = "tab_Setting";
            this.tab_Setting.Deselecting += new TabControlCancelEventHandler(this.tab_Setting_Deselecting);
            this.tab_Setting.SelectedIndexChanged += new System.EventHandler(this.tab_Setting_SelectedIndexChanged);
            // 
            // SetupMainView
            // 
            this.Controls.Add(this.tab_Setting);
            this.Font = new Font("Arial", 9F);
            this.Name = "SetupMainView";
            this.Size = new Size(740, 761);
            this.ResumeLayout(false);
        }
    }
}
