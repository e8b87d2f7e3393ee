/*
 * Event-tree node for one entry of the hierarchy tree. The name, icon, check state, children and
 * tag go straight to EventTreeNode; this class adds the node's HierarchyNodeType and hierarchy ID.
 * Both are fixed at construction through private setters, so a node cannot be retyped or given
 * another ID afterwards.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;
using System.Windows.Media.Imaging;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// 階層ツリーのNodeクラス EventTreeNodeクラスを継承してます
    /// </summary>
    public class HierarchyEventNode : EventTreeNode
    {
        //////////////////プロパティ//////////////////
        /// <summary>階層ノードのタイプの設定･取得</summary>
        /// <remarks>
        /// Gui.GuiLib.HierarchyNodeTypeで定義された種別を指定･取得
        /// </remarks>
        public HierarchyNodeType NodeType { get; private set; }
        /// <summary>ノードに対応する階層IDを取得</summary>
        public int ID { get; private set; }

        /// <summary>
        /// HierarchyNodeクラスインスタンス化
        /// </summary>
        /// <param name="name">ノードの名前</param>
        /// <param name="icon">ノードのアイコン</param>
        /// <param name="nodeType">ノードのタイプ</param>
        /// <param name="id">階層クラスのID</param>
        /// <param name="isChecked">チェックON/OFF</param>
        /// <param name="childrenNodes">ノードからぶら下がるノードのリストのCollection</param>
        /// <param name="tag">タグオブジェクト</param>
        public HierarchyEventNode(string name, BitmapImage icon, HierarchyNodeType nodeType, int id, bool isChecked,
                                       Collection<EventTreeNode> childrenNodes = null, object tag = null)
            : base(name, icon, isChecked, childrenNodes, tag)
        {
            // Assigned after the base constructor has run, so anything the base does during
            // construction still sees NodeType and ID at their default values.
            NodeType = nodeType;
            ID = id;
        }

    }
}
