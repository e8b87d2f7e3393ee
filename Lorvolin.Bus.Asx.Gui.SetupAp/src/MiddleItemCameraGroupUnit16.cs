/*
 * Hosts a sixteen-cell camera view. InitializeComponent lays out panels uctCamera01 to uctCamera16
 * in a 4 by 4 table, and the constructor then passes the inherited CreateCameraPanelList a count
 * of 16 and the "uctCamera" prefix. Every panel shares the same two drag handlers. A drag is
 * marked as a copy only when it carries TreeNode-format data, and the panel that gets the drop
 * reaches SetCamera as sender.
 */
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Windows.Forms;


namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ情報表示（１６分割仕様）
    /// </summary>
    public partial class MiddleItemCameraGroupUnit16 : MiddleItemCameraGroupTable
    {
        // PanelのハンドルID
        private const string PANEL_USER_CONTROL = "uctCamera";
        /// <summary>
        /// Equals the 4 columns times 4 rows of designer panels, uctCamera01 to uctCamera16.
        /// </summary>
        private const int PANEL_COUNT_MAX = 16;
        #region 生成・破棄
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit16()
        {
            InitializeComponent();
            // Runs after InitializeComponent so all sixteen panels exist; this overload always
            // passes true for the context-menu flag.
            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, true);
        }

        public MiddleItemCameraGroupUnit16(bool contextMenuEvent)
        {
            InitializeComponent();
            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, contextMenuEvent);
        }

        /// <summary>
        /// ドロップ完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctCameraUnit_DragDrop(object sender, DragEventArgs e)
        {
            // sender is whichever of the sixteen panels got the drop, so one handler serves every
            // cell.
            this.SetCamera(sender, e);
        }

        /// <summary>
        /// ドラッグ＆ドロップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctCameraUnit_DragEnter(object sender, DragEventArgs e)
        {
            // The second argument false means only data stored in exactly this format counts; for
            // other data, Effect is left as it was.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless something assigns it, so the check skips it in that case;
            // base.Dispose always runs.
            if (disposing)
            {
                //リソースを解放する
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
