/*
 * Builds a nine-panel camera grid: a 3×3 table of drop-enabled panels, each docked to fill a cell
 * one third of the width and height. The constructors pass the count 9 and the name prefix to
 * CreateCameraPanelList. Drops of tree nodes on any panel are routed to SetCamera.
 */
using System.Windows.Forms;


namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// CameraGroupユニット（９分割画面）
    /// </summary>
    public partial class MiddleItemCameraGroupUnit9 : MiddleItemCameraGroupTable
    {
        /// <summary>カメラパネルのコントロール名の接頭辞。</summary>
        private const string PANEL_USER_CONTROL = "uctCamera";
        /// <summary>カメラパネルの最大数</summary>
        private const int PANEL_COUNT_MAX = 9;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit9()
        {
            InitializeComponent();
            CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL,true);
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit9(bool contextMenuEvent)
        {
            // Runs before CreateCameraPanelList so that uctCamera01 to uctCamera09 already exist
            // when the prefix and count are passed on.
            InitializeComponent();
            CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, contextMenuEvent);
        }

        #endregion

        #region イベント
        
        #region D&D

        void uctCameraUnit_DragDrop(object sender, DragEventArgs e)
        {
            // sender is the panel the node was dropped on, so SetCamera receives the target cell
            // along with the dragged data.
            SetCamera(sender, e);
        }

        /// <summary>
        /// Checks the exact TreeNode format without conversion (false), so only tree nodes get
        /// Copy.
        /// </summary>
        void uctCameraUnit_DragEnter(object sender, DragEventArgs e)
        {
            // ドラッグされてきたものがツリービューのノードか調べる
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                // ドラッグされているときのマウスカーソルを変更する
                e.Effect = DragDropEffects.Copy;
            }
        }
        
        #endregion

        #region アンロード時の破棄処理

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion
    }
}
