/*
 * Hosts a one-cell camera view. InitializeComponent places a single MiddleItemCameraGroupPanel,
 * uctCamera01, in a one-row, one-column table, and the constructor then passes the inherited
 * CreateCameraPanelList a count of 1 and the "uctCamera" prefix. A drag entering that panel is
 * marked as a copy only when it carries TreeNode-format data, and a drop is handed unchanged to
 * the inherited SetCamera.
 */
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ情報表示（１分割仕様）
    /// </summary>
    public partial class MiddleItemCameraGroupUnit1 : MiddleItemCameraGroupTable
    {
        // PanelのハンドルID
        private const string PANEL_USER_CONTROL = "uctCamera";
        /// <summary>
        /// Must match the one panel the designer creates, named uctCamera01.
        /// </summary>
        private const int PANEL_COUNT_MAX = 1;
        #region 生成・破棄
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit1()
        {
            InitializeComponent();
            // Runs after InitializeComponent so uctCamera01 already exists; this overload always
            // passes true for the context-menu flag.
            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, true);
        }

        public MiddleItemCameraGroupUnit1(bool contextMenuEvent)
        {
            InitializeComponent();
            // The caller chooses the context-menu flag; the setup is otherwise the same as the
            // parameterless overload.
            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, contextMenuEvent);
        }

        /// <summary>
        /// ドロップ完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctCameraUnit_DragDrop(object sender, DragEventArgs e)
        {
            this.SetCamera(sender, e);
        }

        /// <summary>
        /// ドラッグ＆ドロップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctCameraUnit_DragEnter(object sender, DragEventArgs e)
        {
            // The second argument false means only data stored in that exact format counts; for
            // any other data, Effect is left as it was.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless something assigns it, so the check skips it in that case;
            // base.Dispose runs either way.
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
