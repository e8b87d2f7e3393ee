using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// チェック付きツリー（カメラ階層）のチェックを親子に合わせる。検索画面の階層ツリーが使う。
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// 配下のノードを全部、指定のチェックにする
        /// </summary>
        public static void SetChildNodeCheck(TreeNode node, bool isChecked)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;
                SetChildNodeCheck(child, isChecked);
            }
        }

        /// <summary>
        /// 上のノードを合わせる：チェックを付けたときは上を全部チェック、外したときは子のどれかにチェックがあればチェック
        /// </summary>
        public static void SetParentNodeCheck(TreeNode node, bool isChecked)
        {
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                bool anyChecked = isChecked;
                foreach (TreeNode child in parent.Nodes)
                {
                    anyChecked |= child.Checked;
                }
                parent.Checked = anyChecked;
            }
        }
    }
}
