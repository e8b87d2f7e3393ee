/*
 * A TreeNode subclass that carries a HierarchyNodeType tag alongside its text; constructors given
 * no type default the tag to Normal.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    public class HierarchyNode : TreeNode
    {
        #region [Properties]
        /// <summary>
        /// The setter is private, so the tag is fixed once a constructor has run.
        /// </summary>
        public HierarchyNodeType NodeType { get; private set; }
        #endregion

        #region [Constractor]
        /// <summary>
        /// Consractor
        /// </summary>
        public HierarchyNode()
        {
            // Nodes built without a type argument are treated as Normal.
            this.NodeType = HierarchyNodeType.Normal;
        }
        
        /// <summary>
        /// Consractor
        /// </summary>
        public HierarchyNode(string text)
            : base(text)
        {
            this.NodeType = HierarchyNodeType.Normal;
        }
        
        /// <summary>
        /// Consractor
        /// </summary>
        public HierarchyNode(HierarchyNodeType nodeType)
        {
            // Only the tag is set here; the node text is left as the base TreeNode default.
            this.NodeType = nodeType;
        }
        
        /// <summary>
        /// Consractor
        /// </summary>
        public HierarchyNode(string text, HierarchyNodeType nodeType)
            : base(text)
        {
            this.NodeType = nodeType;
        } 
        #endregion
    }
}
