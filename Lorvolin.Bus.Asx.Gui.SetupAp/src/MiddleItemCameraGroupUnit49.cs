/*
 * Builds a 7x7 grid of 49 camera group panels, each wired to the same DragEnter and DragDrop
 * handlers. The constructors hand the panel count and name prefix to CreateCameraPanelList. A drag
 * is marked as a copy only when it carries a TreeNode, and a drop is passed to SetCamera.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中間項目コントロール
    /// </summary>
    public partial class MiddleItemCameraGroupUnit49 : MiddleItemCameraGroupTable
    {
        // カメラグループパネルのユーザーコントロール名の先頭文字列
        private const string PANEL_USER_CONTROL = "uctCamera";
        // カメラグループパネルの数
        private const int PANEL_COUNT_MAX = 49;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit49()
        {
            // InitializeComponent must run first so that uctCamera01 to uctCamera49 exist before
            // CreateCameraPanelList is given the prefix and the count of 49.
            InitializeComponent();

            // カメラグループパネルのリストを生成
            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, true);

        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="contextMenuEvent">コンテキストメニュー</param>
        public MiddleItemCameraGroupUnit49(bool contextMenuEvent)
        {
            // Keeps the same order, but the caller chooses the contextMenuEvent flag instead of
            // true.
            InitializeComponent();

            // カメラグループパネルのリストを生成
            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, contextMenuEvent);
        }

        #region イベントハンドラ

        /// <summary>
        /// カメラ設定テーブルのDragDropイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void uctCameraUnit_DragDrop(object sender, DragEventArgs e)
        {
            // カメラ設定
            this.SetCamera(sender, e);
        }

        /// <summary>
        ///  カメラ設定テーブルのDragEnterイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void uctCameraUnit_DragEnter(object sender, DragEventArgs e)
        {
            // For any other data, Effect is left as it was and is not set to Copy.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                // ドラッグされたデータの形式を調べ、ドロップ可能な形式かどうか調べる
                e.Effect = DragDropEffects.Copy;
            }
        }

        #endregion

    }
}
