/*
 * Shows three camera panels in a 2-by-2 table, with uctCamera01 filling the whole left column and
 * uctCamera02 above uctCamera03 on the right. Each constructor builds the designer controls, then
 * passes the panel count and name prefix to the base class, and all three panels share the two
 * drag handlers below.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ3面グループテーブル1
    /// カメラ3面表示グループボックス表示機能用の画面部品(サイズ指定)
    /// </summary>
    public partial class MiddleItemCameraGroupUnit3A : MiddleItemCameraGroupTable
    {
        /// <summary>
        /// Matches the designer names uctCamera01 to uctCamera03.
        /// </summary>
        private const string PANEL_USER_CONTROL = "uctCamera";
        private const int PANEL_COUNT_MAX = 3;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit3A()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates the named panels, and passes true as
            // the context-menu flag.
            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, true);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit3A(bool contextMenuEvent)
        {
            InitializeComponent();

            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, contextMenuEvent);
        }

        /// <summary>
        /// DragDropイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">DragEventArgsのインスタンス</param>
        private void uctCameraUnit_DragDrop(object sender, DragEventArgs e)
        {
            // The panel that received the drop arrives as sender and goes to the base class with
            // the drag data.
            this.SetCamera(sender, e);
        }

        /// <summary>
        /// DragEnterイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">DragEventArgsのインスタンス</param>
        private void uctCameraUnit_DragEnter(object sender, DragEventArgs e)
        {
            // Only TreeNode data is accepted, as a copy. Any other data keeps the default effect
            // and cannot be dropped.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
    }
}
