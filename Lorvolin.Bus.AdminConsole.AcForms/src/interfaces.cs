/*
 * IAppState exposes one cancel operation; ITree is the subset of tree operations that TreeViewExt
 * implements, including unkeyed node adding and text alignment.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{	
	/// <summary>
	/// IAppState の概要の説明です。
	/// </summary>
	public interface IAppState
	{
		void DoCancel ();
	}

	/// <summary>
	/// ツリーインタフェース
	/// </summary>
	internal interface ITree
	{
		/// <summary>
		/// Adds an unkeyed node that ContainsKey and GetNode cannot find.
		/// </summary>
		TreeNodeExt AddNode ( string name );
		void RemoveNode ( TreeNode removeTarget );
		void SetNodeImage ( TreeNode node, Bitmap bmp, int width, int height );
		TreeViewExt.TextAlignment TextAlign { get; set; }
	}

}
