using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
using Lorvolin.Bus.Asx.Gui.GuiLib;

using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// 階層ツリーノードクラス
	/// </summary>
	public class HierarchyEventNode : EventTreeNode
	{
		/// <summary>
		/// ノードタイプ
		/// </summary>
		public HierarchyNodeType NodeType { get; private set; }

		/// <summary>
		/// ID
		/// </summary>
		public int ID { get; private set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name">名前</param>
		/// <param name="icon">アイコン</param>
		/// <param name="nodeType">ノードタイプ</param>
		/// <param name="id">ID</param>
		/// <param name="isChecked">チェックボックス状態</param>
		/// <param name="childrenNodes">子ノードリスト</param>
		/// <param name="tag">タグ</param>
		public HierarchyEventNode(string name, BitmapImage icon, HierarchyNodeType nodeType, int id, bool isChecked, Collection<EventTreeNode> childrenNodes = null, object tag = null)
			: base(name, icon, isChecked, childrenNodes, tag)
		{
			// NodeType and ID can only be set here, so a node keeps the type and ID it was created
			// with.
			NodeType = nodeType;
			ID = id;
		}
	}
}
