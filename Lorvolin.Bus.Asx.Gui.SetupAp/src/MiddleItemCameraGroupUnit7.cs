/*
 * Shows seven camera panels on a 4-by-4 table. uctCamera01, uctCamera02 and uctCamera03 each fill
 * a 2-by-2 block at the top-left, top-right and bottom-left, and uctCamera04 to uctCamera07 take
 * the four single cells of the bottom-right block. Each constructor builds the designer controls,
 * then passes the count and name prefix to the base class.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ3面グループテーブル7
    /// カメラ3面表示グループボックス表示機能用の画面部品(サイズ指定)
    /// </summary>
    public partial class MiddleItemCameraGroupUnit7 : MiddleItemCameraGroupTable
    {
        /// <summary>
        /// Matches the designer names uctCamera01 to uctCamera07.
        /// </summary>
        private const string PANEL_USER_CONTROL = "uctCamera";
        private const int PANEL_COUNT_MAX = 7;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit7()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates all seven named panels, and passes
            // true as the context-menu flag.
            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, true);
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit7(bool contextMenuEvent)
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
            // Every panel's DragDrop lands here, with the target panel as sender.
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
