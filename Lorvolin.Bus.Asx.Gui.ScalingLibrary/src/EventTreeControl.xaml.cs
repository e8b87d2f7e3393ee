/*
 * Hosts a check-box tree whose EventTreeNode objects are bound as the ItemsSource of the
 * EventSelectList tree view. Callers load nodes with SetEventTreeNodes or AddEventTreeNode and
 * read them back with GetCheckedEventTreeNodes and GetAllEventTreeNodes. Item-level mouse and key
 * handlers re-raise their events as this control's own events. When isOnlyCheck is set before
 * nodes are loaded, each node is hooked to etn_CheckChanged and etn_AfterCheck, so checking any
 * node first clears the whole tree and then reports the node through AfterCheck.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    public partial class EventTreeControl : UserControl
    {
        /// <summary>
        /// Top-level nodes; this same list object is the tree's ItemsSource, so AddEventTreeNode
        /// and ClearEventTreeNodes change what is shown, and after SetEventTreeNodes it is the
        /// caller's own list.
        /// </summary>
        private List<EventTreeNode> _node = new List<EventTreeNode>();
        private bool _isTextStateInit = true;

        private System.Windows.Forms.ImageList _imageList;
        /// <summary>
        /// Read only when nodes are loaded or added, so changing it later leaves nodes already
        /// loaded in their old check mode.
        /// </summary>
        private bool _isOnlyCheck;

        /// <summary>
        /// A null value is ignored, and setting this does not rebind the tree; SetEventTreeNodes
        /// both stores and binds a list.
        /// </summary>
        public List<EventTreeNode> Nodes
        {
            get
            {
                return _node;
            }
            set
            {
                if (value != null)
                {
                    _node = value;
                }
            }
        }

        public System.Windows.Forms.ImageList ImageList
        {
            get
            {
                return _imageList;
            }
            set
            {
                _imageList = value;
            }
        }

        /// <summary>
        /// With an ItemsSource bound, the tree's selected item is the EventTreeNode data object,
        /// not its TreeViewItem container.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return EventSelectList.SelectedItem;
            }
        }

        public bool Enabled
        {
            get
            {
                return IsEnabled;
            }
            set
            {
                IsEnabled = value;
            }
        }

        public bool TabStop
        {
            get
            {
                return IsTabStop;
            }
            set
            {
                IsTabStop = value;
            }
        }
        public bool isOnlyCheck
        {
            get
            {
                return _isOnlyCheck;
            }
            set
            {
                _isOnlyCheck = value;
            }
        }

        public EventTreeControl()
        {
            InitializeComponent();

            EventSelectList.BeginInit();
            this.EventSelectList.ItemsSource = this._node;
            EventSelectList.EndInit();
        }

        /// <summary>
        /// 鼠标按下时checkbox的事件（多选，单选）
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">选择事件信息</param>
        private void Node_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
        {
            // Toggles the node behind the clicked row, and the IsChecked setter then spreads the
            // change according to the node's check mode; the sender must be a StackPanel whose
            // DataContext is an EventTreeNode.
            if( !( ( ( ( StackPanel )sender ).DataContext ) as EventTreeNode ).IsChecked )
            {
                ( ( ( StackPanel )sender ).DataContext as EventTreeNode ).IsChecked = true;
            }
            else
            {
                ( ( ( StackPanel )sender ).DataContext as EventTreeNode ).IsChecked = false;
            }
        }

       /// <summary>
        /// 获取已选中的节点集
        /// </summary>
        /// <returns>已选中的节点集</returns>
        public List<EventTreeNode> GetCheckedEventTreeNodes()
        {
            // Walks each top-level node depth-first, parent before children, keeping nodes that
            // are checked and visible; an unchecked or hidden parent still has its children
            // examined, so an unchecked root R with a checked visible child C gives just [C].
            List<EventTreeNode> checkedNodes = new List<EventTreeNode>();

            if (EventSelectList.ItemsSource != null)
            {
                List<EventTreeNode> tmpNode = EventSelectList.ItemsSource as List<EventTreeNode>;
                foreach (EventTreeNode node in tmpNode)
                {
                    GetSelectedEventTreeNode(node, ref checkedNodes);
                }
            }

            return checkedNodes;
        }

        public List<EventTreeNode> GetAllEventTreeNodes()
        {
            // Returns the bound top-level list itself rather than a copy, with no descendants, or
            // a new empty list when the source is not a List<EventTreeNode>.
            List<EventTreeNode> AllNodes = null;

            AllNodes = EventSelectList.ItemsSource as List<EventTreeNode>;
            if( AllNodes == null )
            {
                AllNodes = new List<EventTreeNode>();
            }

            return AllNodes;
        }

        /// <summary>
        /// 获取鼠标所在位置的节点
        /// </summary>
        public object GetMousePositionNode()
        {
            // The position is taken relative to the tree so the hit test runs in its coordinates;
            // an element inside a row inherits that row's node as its DataContext.
            Point p = Mouse.GetPosition(EventSelectList);
            HitTestResult result = VisualTreeHelper.HitTest(EventSelectList, p);
            if (result != null && result.VisualHit != null)
            {
                try
                {
                    // A hit visual that is not a FrameworkElement makes the cast throw, and that
                    // case ends in null.
                    return ((FrameworkElement)result.VisualHit).DataContext;
                }
                catch
                {
                }
            }
            return null;
        }

        public void SetEventTreeNodes(List<EventTreeNode> eTreeNodes)
        {
            // Single-check handlers are attached to every node and descendant before binding.
            if (_isOnlyCheck)
            {
                foreach (EventTreeNode node in eTreeNodes)
                {
                    SetOnlyCheck(node, true);
                }
            }
            this.Nodes = eTreeNodes;   
            EventSelectList.BeginInit();

            this.EventSelectList.ItemsSource = eTreeNodes;
            EventSelectList.EndInit();
        }

        public void SetOnlyCheck(EventTreeNode node, bool mode)
        {
            node.CheckChanged += new EventHandler(etn_CheckChanged);
            node.AfterCheck += new EventHandler(etn_AfterCheck);

            node.isOnlyCheck = mode;
            if (!node.ChildrenNodes.IsEmpty)
            {
                foreach (EventTreeNode _node in node.ChildrenNodes)
                {
                    SetOnlyCheck(_node, mode);
                }
            }

        }

        public void ClearEventTreeNodes()
        {
            EventSelectList.BeginInit();
            // The list is cleared in place; the TreeView gets no collection-change notice, so its
            // items are refreshed explicitly after EndInit.
            _node.Clear();
            EventSelectList.EndInit();
            EventSelectList.Items.Refresh();


        }

        public void AddEventTreeNode(EventTreeNode value)
        {
            if (value == null)
            {
                return;
            }

            // A new node gets single-check handlers only if isOnlyCheck is already set.
            if (_isOnlyCheck)
            {
                SetOnlyCheck(value, true);
            }

            _node.Add(value);

            EventSelectList.BeginInit();
            // List<T> raises no change notice, and assigning the same list again is not treated as
            // a change, so the source is set to null first to make the tree regenerate its items.
            this.EventSelectList.ItemsSource = null;
            this.EventSelectList.ItemsSource = _node;
            EventSelectList.EndInit();
        }

        private void GetSelectedEventTreeNode(EventTreeNode node, ref List<EventTreeNode> checkedNodes)
        {
            if (node != null)
            {
                // Visibility's zero value is Visible, so a node counts unless its Visible was set
                // to Hidden or Collapsed.
                if (node.IsChecked && node.Visible == System.Windows.Visibility.Visible)
                {
                    checkedNodes.Add(node);
                }
                
                if (node.ChildrenNodes != null)
                {
                    foreach (EventTreeNode childNode in node.ChildrenNodes)
                    {
                        GetSelectedEventTreeNode(childNode, ref checkedNodes);
                    }
                }
            }
        }

        /// <summary>
        /// Flattens a node and all its descendants into AllNodes, parent first.
        /// </summary>
        private void GetAllEventTreeNode(EventTreeNode node, ref List<EventTreeNode> AllNodes)
        {
            if (node != null)
            {                              
                AllNodes.Add(node);
                if (node.ChildrenNodes != null)
                {
                    foreach (EventTreeNode childNode in node.ChildrenNodes)
                    {
                        GetAllEventTreeNode(childNode, ref AllNodes);
                    }
                }
            }
        }

        #region Events

        /// <summary>
        /// These hide the inherited UIElement events of the same names, so subscribers get only
        /// what the item handlers forward.
        /// </summary>
        public event MouseButtonEventHandler MouseLeftButtonDown;
        private void TreeViewItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseLeftButtonDown != null)
            {                
                MouseLeftButtonDown(sender, e);
            }
        }

        public event EventHandler AfterCheck;

        public event MouseButtonEventHandler MouseLeftButtonUp;
        private void TreeViewItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MouseLeftButtonUp != null)
            {
                MouseLeftButtonUp(sender, e);
            }
            // Marking the routed event handled keeps elements further along the bubble route from
            // receiving it as unhandled.
            e.Handled = true;
        }

        public event KeyEventHandler KeyPress;
        private void TreeViewItem_KeyDown(object sender, KeyEventArgs e)
        {
            TreeViewItem node = (TreeViewItem)sender;
            // The item only forwards the key when it is selected, so ancestor items that receive
            // the bubbled KeyDown do not raise it again.
            if (node != null && node.IsSelected)
            {
                if ( KeyPress != null )
                {
                    KeyPress( sender, e );
                }
            }
        }
        #endregion
       #region MulticastDelegate
        /// <summary>
        /// Runs before a single-check node applies its new value and clears every node in the tree
        /// through the public SetChildCheckState, which in single-check mode stores false without
        /// raising CheckChanged or AfterCheck again.
        /// </summary>
        private void etn_CheckChanged(object sender, EventArgs e)
        {
            foreach (EventTreeNode node in EventSelectList.ItemsSource)
            {
                node.SetChildCheckState(false);
            }

        }

        private void etn_AfterCheck(object sender, EventArgs e)
        {
            // Raised with the node as sender, after the node, its ancestors and its first-child
            // chain carry the new value.
            if (AfterCheck != null)
            {
                AfterCheck(sender, e);
            }
        
        }
        #endregion
    }
}
