/*
 * Defines the data node that the event tree binds to, nested inside EventTreeControl, and an
 * event-argument type that carries one node. Each node keeps its children in _NodeList, shows them
 * through a ListCollectionView and raises PropertyChanged from its setters so the bound item
 * updates. In the default multi-check mode, an outside change to IsChecked goes down to all
 * descendants, and each ancestor becomes checked when any of its children is. In single-check mode
 * the node raises CheckChanged, which EventTreeControl uses to clear the tree. It then checks
 * itself, its ancestors and its first-child chain, steered by the _editFlgUp, _editFlgDown and
 * _editFlgTop flags, and raises AfterCheck.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using System.Windows.Data;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    public partial class EventTreeControl : UserControl
    {
        /// <summary>
        /// Carries a single node, fixed at construction.
        /// </summary>
        public class EventTreeViewEventArgs : EventArgs
        {
            private EventTreeNode _node;
            public EventTreeViewEventArgs(EventTreeNode node)
            {
                this._node = node;
            }

            public EventTreeNode Node
            {
                get
                {
                    return _node;
                }
            }
        }

        /// <summary>
        /// Check propagation walks the private _NodeList, while EventTreeControl and the tree walk
        /// ChildrenNodes; the two agree unless ChildrenNodes is replaced with a view over another
        /// source.
        /// </summary>
        public class EventTreeNode : DependencyObject, INotifyPropertyChanged
        {
            private string _name;
            private BitmapImage _icon;
            private Visibility _iconVisible;
            private bool _isChecked;
            private Visibility _visible;
            private EventTreeNode _parent;
            private ICollectionView _children;
            private List<EventTreeNode> _NodeList = new List<EventTreeNode>();
            private Thickness _margin = new Thickness(12, 0, 0, 0);
            private bool _isExpand;
            private int _ImageIndex;
            private bool _isSelected;
            private ContextMenu _context;
            private object _tag;

            /// <summary>
            /// Marks a value written by multi-check propagation, so the receiving node neither
            /// propagates it again nor raises Checked.
            /// </summary>
            private bool _editFlg;
            private bool _editFlgUp;
            /// <summary>
            /// Single-check routing: Down means an outside set that clears the tree first, Up means
            /// pass the value to the parent, Top means pass it to the first child; Down starts true
            /// so the first outside set takes the outer path.
            /// </summary>
            private bool _editFlgDown = true;
            private bool _editFlgTop;

            private RoutedEventHandler _Checked;
            private RoutedEventHandler _expandChanged;


            public EventTreeNode Parent
            {
                get
                {
                    return _parent;
                }
            }

            /// <summary>
            /// Replacing the view raises PropertyChanged so the tree rebinds the children, but it
            /// does not change _NodeList.
            /// </summary>
            public ICollectionView ChildrenNodes
            {
                get
                {
                    return _children;
                }
                set
                {
                    _children = value;
                    OnPropertyChanged("ChildrenNodes");
                }
            }

            public object Tag
            {
                get
                {
                    return _tag;
                }
                set
                {
                    _tag = value;
                }
            }

            public Int32 ImageIndex { get; set; }

            public Int32 SelectedImageIndex { get; set; }



            /// <summary>
            /// IsChecked is set while _NodeList is still empty, _parent is null and no handlers are
            /// attached, so the given state does not reach the children or any parent and no event
            /// fires.
            /// </summary>
            public EventTreeNode(string name, BitmapImage icon, bool isChecked, Collection<EventTreeNode> childrenNodes = null, object tag = null)
            {
                this._name = name;
                this._icon = icon;
                if (icon == null)
                {
                    this._iconVisible = Visibility.Collapsed;
                }
                else
                {
                    this._iconVisible = Visibility.Visible;
                }
                this.IsChecked = isChecked;

                _NodeList.Clear();
                if (childrenNodes != null)
                {
                    foreach (EventTreeNode node in childrenNodes)
                    {
                        // Each given child is re-parented to this node and copied into _NodeList,
                        // so later changes to the childrenNodes collection are not seen.
                        node._parent = this;
                        _NodeList.Add(node);
                    }
                }
                // A view over a plain List does not notice later additions, which is why addNode
                // builds a new one.
                this.ChildrenNodes = new ListCollectionView(_NodeList);
                this._tag = tag;
            }

            #region INotifyPropertyChanged
            public event PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(string name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
            #endregion

            /// <summary>
            /// Raised only for a multi-check change made from outside, never for a value written by
            /// propagation.
            /// </summary>
            public event RoutedEventHandler Checked
            {
                add { _Checked += value; }
                remove { _Checked -= value; }
            }

            public event EventHandler CheckChanged;

            public event RoutedEventHandler ExpandChanged
            {
                add { _expandChanged += value; }
                remove { _expandChanged -= value; }

            }

            /// <summary>
            /// Raised in single-check mode once the node, its ancestors and its first-child chain
            /// carry the new value; CheckChanged comes before the value is applied.
            /// </summary>
            public event EventHandler AfterCheck;

            #region Properties
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }

            /// <summary>
            /// TreeNode と同じ名前で表示文字列(Name)を扱う
            /// </summary>
            public string Text
            {
                get { return Name; }
                set { Name = value; }
            }

            public BitmapImage Icon
            {
                get
                {
                    return _icon;
                }
                set
                {
                    _icon = value;
                    // Only a non-null icon makes IconVisible Visible; setting null leaves
                    // IconVisible as it was.
                    if (_icon != null)
                    {
                        this.IconVisible = Visibility.Visible;
                    }
                    OnPropertyChanged("Icon");
                }
            }

            public Visibility IconVisible
            {
                get
                {
                    return _iconVisible;
                }
                set
                {
                    _iconVisible = value;
                    OnPropertyChanged("IconVisible");
                }
            }

            public Visibility Visible
            {
                get
                {
                    return _visible;
                }
                set
                {

                    _visible = value;
                    OnPropertyChanged("Visible");
                }
            }

            public Thickness Margin
            {
                get
                {
                    return _margin;
                }
                set
                {
                    _margin = value;
                    OnPropertyChanged("Margin");
                }
            }

            private bool _isOnlyCheck;

            public bool IsChecked
            {
                get
                {
                    return _isChecked;
                }
                set
                {
                    _isChecked = value;
                    OnPropertyChanged("IsChecked");

                    if (!_isOnlyCheck)
                    {
                        // A root has no parent to recompute, so only its descendants follow the
                        // new value.
                        if (_parent == null)
                        {
                            if (!_editFlg && _NodeList != null)
                            {
                                foreach (EventTreeNode node in _NodeList)
                                {
                                    SetChildCheckState(node, value);
                                }
                            }
                        }
                        else
                        {

                            if (!_editFlg)
                            {
                                // The parent is recomputed from the value already stored here, and
                                // so on up to the root: with children A checked and B unchecked,
                                // unchecking A unchecks P, and checking B then checks P again.
                                SetParentCheckState(_parent);
                            }

                            if (!_editFlg && _NodeList != null)
                            {
                                foreach (EventTreeNode node in _NodeList)
                                {
                                    SetChildCheckState(node, value);
                                }
                            }
                        }
                        if (_Checked != null && !_editFlg)
                        {
                            _Checked(this, new RoutedEventArgs());
                        }
                    }
                    else
                    {
                        // Outer single-check call: subscribers clear the tree, then a re-entrant
                        // set carries the value up and down. With root R holding A (children A1,
                        // A2) and B, checking A leaves R, A and A1 checked and A2 and B unchecked.
                        if (_editFlgDown)
                        {
                            if (CheckChanged != null)
                            {
                                CheckChanged(this, null);
                            }
                            // Down false sends the re-entrant set below to the else branch, and Up
                            // and Top make it forward to the parent and first child; the flags are
                            // restored afterwards so the next outside set takes the outer path
                            // again.
                            _editFlgDown = false;
                            _editFlgUp = true;
                            _editFlgTop = true;
                            IsChecked = value;
                            _editFlgDown = true;
                            _editFlgUp = false;
                            _editFlgTop = false;
                            if (AfterCheck != null)
                            {
                                AfterCheck(this, null);
                            }
                        }
                        else
                        {
                            // The parent is set with Up alone, so it keeps passing the value
                            // upward and never descends into its own first child.
                            if (_editFlgUp && Parent != null)
                            {
                                Parent._editFlgDown = false;
                                Parent._editFlgUp = true;
                                Parent.IsChecked = value;
                                Parent._editFlgDown = true;
                                Parent._editFlgUp = false;

                            }
                            // Only the first child is set, with Top alone, so the value runs down
                            // the chain of first children and never back up.
                            if (_editFlgTop && this._NodeList != null && this._NodeList.Count > 0)
                            {
                                _NodeList[0]._editFlgDown = false;
                                _NodeList[0]._editFlgTop = true;
                                _NodeList[0].IsChecked = value;
                                _NodeList[0]._editFlgDown = true;
                                _NodeList[0]._editFlgTop = false;
                            }

                        }
                    }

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

            private Visibility _checkVisible;

            public Visibility CheckVisible
            {
                get
                {
                    return _checkVisible;
                }
                set
                {
                    _checkVisible = value;

                    this.OnPropertyChanged("CheckVisible");

                    //-- タグ名に、チェックボックスが表示されているかによって、マージン調整を行う--//
                    if (_checkVisible == Visibility.Collapsed || _checkVisible == Visibility.Hidden)
                    {
                        this.Margin = new Thickness(0, 0, 0, 0);

                    }
                    else
                    {
                        this.Margin = new Thickness(12, 0, 0, 0);
                    }

                }
            }

            /// <summary>
            /// Re-parents and appends the child, then builds a fresh view so bindings see it, and
            /// returns the new child count, for example 3 after adding to a node with 2; the check
            /// states of the parent and ancestors are not recomputed.
            /// </summary>
            public int addNode(EventTreeNode node)
            {
                node._parent = this;
                _NodeList.Add(node);
                ChildrenNodes = new ListCollectionView(_NodeList);

                return _NodeList.Count;
            }

            public bool IsExpanded
            {
                get
                {
                    return _isExpand;
                }
                set
                {
                    _isExpand = value;
                    OnPropertyChanged("IsExpanded");
                    // ExpandChanged follows the property notice on every set, even when the value
                    // is unchanged.
                    if (_expandChanged != null)
                    {
                        _expandChanged(this, new RoutedEventArgs());
                    }

                }
            }

            public bool IsSelected
            {
                get
                {
                    return _isSelected;
                }
                set
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }

            public ContextMenu ContextMenu
            {
                get
                {
                    return _context;
                }
                set
                {
                    _context = value;
                    OnPropertyChanged("ContextMenu");
                }
            }
            #endregion
            #region New Code
            /// <summary>
            /// 设置父控件的状态，只要有子节点存在且被选中则将父节点状态设置为勾选
            /// </summary>
            private void SetParentCheckState(EventTreeNode node)
            {
                // The node becomes checked if any child in _NodeList is checked, and unchecked if
                // none is.
                bool hasChecked = false;
                foreach (EventTreeNode tempNode in node._NodeList)
                {
                    if (tempNode.IsChecked)
                    {
                        hasChecked = true;
                    }
                }

                // _editFlg keeps the node's setter from pushing the value back down to its
                // children or raising Checked, while this method continues the walk to the root.
                node._editFlg = true;
                node.IsChecked = hasChecked;
                node._editFlg = false;

                if (node._parent != null)
                {
                    SetParentCheckState(node._parent);
                }
            }

            /// <summary>
            /// 设置子节点的状态
            /// </summary>
            private void SetChildCheckState(EventTreeNode node, bool isChecked)
            {
                // Each descendant is set with _editFlg on, so it neither recomputes its parent nor
                // raises Checked, and this method does the recursion itself.
                node._editFlg = true;
                node.IsChecked = isChecked;
                node._editFlg = false;

                if (node._NodeList != null)
                {
                    foreach (EventTreeNode tempNode in node._NodeList)
                    {
                        SetChildCheckState(tempNode, isChecked);
                    }
                }
            }

            /// <summary>
            /// Sets this node and every descendant. A single-check node stores the value without
            /// raising CheckChanged or AfterCheck and without touching parent or children, which is
            /// how etn_CheckChanged clears the tree. A multi-check node still propagates through
            /// its setter.
            /// </summary>
            public void SetChildCheckState(bool isChecked)
            {
                _editFlgDown = false;
                IsChecked = isChecked;
                _editFlgDown = true;

                if (_NodeList != null)
                {
                    foreach (EventTreeNode tempNode in _NodeList)
                    {
                        tempNode.SetChildCheckState(isChecked);
                    }
                }
            }
            #endregion
        }

    }
}
