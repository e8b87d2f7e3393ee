/*
 * Provides what the position list view binds to: an icon lookup that turns an equipment or camera
 * id and OK/NG state into a packaged image, row and tree-node models whose setters raise
 * PropertyChanged, and two one-way binding converters. EquipmentTreeNode holds both an OK and an
 * NG icon, and its OkVisible and NgVisible settings decide which one shows. Each node links the
 * children it is built with back to itself, so the tree can be walked upward through Parent.
 * LineConverter reports whether a tree item sits first or last among its siblings. HeightConverter
 * adds three lengths and counts only half of the third.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : UserControl, IDisposable
    {
        /// <summary>
        /// Resolves the icon image for a node. IconManager maps the id to an icon index by
        /// equipment or camera kind, and the index moves to its NG counterpart when isOk is false.
        /// The index then picks a key from the shared equipment image list. That key, with BMP
        /// replaced by PNG, is appended to RESOURCE_ICON_PASS to form the image URI. Returns null
        /// after an ERROR log when the list is unavailable or the index is not below its image
        /// count.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage GetIcon(int id, bool isEquipment, bool isOk)
        {
            APLog.Print("MainAp", APLog.LogLevel.TRACE, "PosListControl.GetIcon()"); 
            int iconId = 0;
            if (isEquipment)
            {
                iconId = IconManager.SerchEquipmentIconType(id);
            }
            else
            {
                iconId = IconManager.SerchCameraIconType(id);
            }
            // The NG conversion runs after the kind lookup because it works on the resolved icon
            // index, not on the raw id.
            if (!isOk)
            {
                iconId = IconManager.ChangeIconNG(iconId);
            }
            var imgList = IconManager.Instance.EquipmentImageList;
            if (imgList != null)
            {
                // Guards the key lookup: an index at or past Images.Count, for example 12 with 12
                // images, takes the error branch and yields null.
                if (imgList.Images.Count > iconId)
                {
                    string imageName = imgList.Images.Keys[iconId];
                    // The list key is rewritten before the path is built, so the loaded resource
                    // name differs from the key stored in the list.
                    imageName = imageName.Replace(BMP, PNG);
                    // A new BitmapImage is created on every call, so each caller gets its own
                    // instance. RelativeOrAbsolute accepts the combined path in either form.
                    return new System.Windows.Media.Imaging.BitmapImage(new System.Uri(RESOURCE_ICON_PASS + imageName, System.UriKind.RelativeOrAbsolute));
                }
                else
                {
                    APLog.Print("MainAp", APLog.LogLevel.ERROR, "PosListControl.GetIcon() Image Index out of range");
                    return null;
                }
            }
            APLog.Print("MainAp", APLog.LogLevel.ERROR, "PosListControl.GetIcon() Does not get Image List");
            return null;
        }

        /// <summary>
        /// 画像表示領域表示状態変更デリゲート
        /// </summary>
        /// <param name="isPrev">前回状態に戻すフラグ</param>
        public delegate void DelegateChangeImageAreaSize(bool isPrev);
        /// <summary>
        /// 再生状態変更中デリゲート
        /// </summary>
        public delegate void DelegatePlayStarted();
        /// <summary>
        /// ダウンロード中状態変更デリゲート
        /// </summary>
        /// <param name="enable">状態フラグ</param>
        public delegate void DelegateChangeDownloadState(bool enable);
        /// <summary>
        /// ダウンロード中状態確認デリゲート
        /// </summary>
        /// <returns>状態</returns>
        public delegate bool DelegateCheckDownloadState();

        /// <summary>
        /// 戻るボタン押下デリゲート
        /// </summary>
        public delegate void Return_Click_Delegate();

        /// <summary>
        /// ダイアログメッセージ種別
        /// </summary>
        private enum DialogMessageType : int
        {
            /// <summary>
            /// Explicit values fix the integer each dialog message kind converts to.
            /// </summary>
            Search = 0,
            Delete = 1,
            Add = 2,
            Update = 3,
            GetSearchConditionList = 4,
        }

        #region SearchConditionListBoxItem 明細定義

        /// <summary>
        /// 明細行テーブル
        /// </summary>
        public class SearchConditionListBoxItem : DependencyObject, INotifyPropertyChanged
        {

            /// <summary>
            /// Tag carries caller data and, unlike Title and the border brushes, raises no
            /// PropertyChanged.
            /// </summary>
            public object Tag { get; set; }

            private string _title;
            public string Title
            {
                get { return _title; }
                set { _title = value; OnPropertyChanged("Title"); }
            }

            /// <summary>
            /// Each item starts with its own transparent brushes, so no border shows until a caller
            /// assigns a visible brush, and changing one item's brush leaves the others untouched.
            /// </summary>
            private Brush _topBorderBrush = new SolidColorBrush(Colors.Transparent);
            public Brush TopBorderBrush
            {
                get { return _topBorderBrush; }
                set { _topBorderBrush = value; OnPropertyChanged("TopBorderBrush"); }
            }

            private Brush _bottomBorderBrush = new SolidColorBrush(Colors.Transparent);
            public Brush BottomBorderBrush
            {
                get { return _bottomBorderBrush; }
                set { _bottomBorderBrush = value; OnPropertyChanged("BottomBorderBrush"); }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="title">タイトル</param>
            /// <param name="tag">タグ</param>
            public SearchConditionListBoxItem(string title, object tag = null)
            {
                // The backing field is set directly, so construction raises no PropertyChanged;
                // nothing can be subscribed at that point anyway.
                _title = title;
                Tag = tag;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string name)
            {
                // Copying the handler to a local before the null check keeps a concurrent last
                // unsubscribe from making the delegate null between the test and the call.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }

        } // End of class SearchConditionListBoxItem

        #endregion

        /// <summary>
        /// EquipmentTreeNode クラス
        /// </summary>
        public class EquipmentTreeNode : DependencyObject, INotifyPropertyChanged
        {
            bool _isExpanded;
            bool _isSelected;
            string _name;
            int _eqID;
            int _camID;
            BitmapImage _okIcon;
            BitmapImage _ngIcon;
            /// <summary>
            /// _parent is written only by a parent node's constructor, so it stays null for root
            /// nodes and for any node never passed in as a child.
            /// </summary>
            EquipmentTreeNode _parent;
            ICollectionView _children;
            object _tag;
            Visibility _ok;
            /// <summary>
            /// _ok and _visible default to Visibility.Visible, the enum's zero value, while _ng
            /// starts Collapsed. A new node therefore shows its OK icon and hides the NG icon until
            /// these are changed.
            /// </summary>
            Visibility _ng = Visibility.Collapsed;
            Visibility _visible;

            /// <summary>
            /// 親の EquipmentTreeNode オブジェクトへの参照
            /// </summary>
            public EquipmentTreeNode Parent
            {
                get { return _parent; }
            }

            /// <summary>
            /// 機器ID
            /// </summary>
            public int EquipmentID
            {
                get { return _eqID; }
            }

            public int CameraID
            {
                get { return _camID; }
            }

            /// <summary>
            /// TreeNode に含むオブジェクトを設定・取得します。
            /// </summary>
            public object Tag
            {
                get { return _tag; }
                // This setter raises no PropertyChanged, so bindings on Tag do not refresh after
                // it changes.
                set { _tag = value; }
            }

            /// <summary>
            /// TreeNode に表示する文字列を設定・取得します。
            /// </summary>
            public String Name
            {
                get { return _name; }
                set { _name = value; OnPropertyChanged("Name"); }
            }

            /// <summary>
            /// IsExpanded を設定・取得します。
            /// </summary>
            public bool IsExpanded
            {
                get { return _isExpanded; }
                set { _isExpanded = value; OnPropertyChanged("IsExpanded"); }
            }

            /// <summary>
            /// IsSelected を設定・取得します。
            /// </summary>
            public bool IsSelected
            {
                get { return _isSelected; }
                set { _isSelected = value; OnPropertyChanged("IsSelected"); }
            }

            /// <summary>
            /// OkIcon を設定・取得します。
            /// </summary>
            public BitmapImage OkIcon
            {
                get { return _okIcon; }
                set { _okIcon = value; OnPropertyChanged("OkIcon"); }
            }

            /// <summary>
            /// OkVisible を設定・取得します。
            /// </summary>
            public Visibility OkVisible
            {
                get { return _ok;}
                set { _ok = value; OnPropertyChanged("OkVisible"); }
            }

            /// <summary>
            /// NgIcon を設定・取得します。
            /// </summary>
            public BitmapImage NgIcon
            {
                get { return _ngIcon; }
                set { _ngIcon = value; OnPropertyChanged("NgIcon"); }
            }

            /// <summary>
            /// NgVisible を設定・取得します。
            /// </summary>
            public Visibility NgVisible
            {
                get { return _ng; }
                set { _ng = value; OnPropertyChanged("NgVisible"); }
            }

            /// <summary>
            /// 表示・非表示を設定・取得します。
            /// </summary>
            public Visibility Visible
            {
                get { return _visible;}
                set { _visible = value; OnPropertyChanged("Visible"); }
            }

            /// <summary>
            /// 子要素を設定・取得します。
            /// </summary>
            public ICollectionView ChildrenNodes
            {
                get { return _children; }
                set { _children = value; OnPropertyChanged("ChildrenNodes"); }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="okIcon">機器の正常時アイコン</param>
            /// <param name="ngIcon">機器の異常時アイコン</param>
            /// <param name="name">Nodeの表示名</param>
            /// <param name="equipmentID">機器ID</param>
            /// <param name="cameraID">カメラID</param>
            /// <param name="childrenNodes">子要素</param>
            /// <param name="tag">Nodeのタグ情報</param>
            public EquipmentTreeNode(BitmapImage okIcon, BitmapImage ngIcon, string name, int equipmentID, int cameraID, Collection<EquipmentTreeNode> childrenNodes = null, object tag = null)
            {
                _name = name;
                _eqID = equipmentID;
                _camID = cameraID;
                _okIcon = okIcon;
                _ngIcon = ngIcon;

                // With a null childrenNodes, ChildrenNodes stays null, so a leaf has no view at
                // all rather than an empty one.
                if (childrenNodes != null)
                {
                    foreach (EquipmentTreeNode childNode in childrenNodes)
                    {
                        // Parent links are set once, for the nodes in the collection at this
                        // moment; nodes added to the collection afterwards are not linked by this
                        // loop.
                        childNode._parent = this;
                    }
                    // The view wraps the passed collection rather than copying it.
                    _children = new ListCollectionView(childrenNodes);
                }

                _tag = tag;
            }

            /// <summary>
            /// プロパティ変更時のイベント
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// プロパティ変更時の処理を行う
            /// </summary>
            /// <param name="name">プロパティ名</param>
            protected void OnPropertyChanged(string name)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }
        } // End of class EquipmentTreeNode

    }

    /// <summary>
    /// One-way converter for a TreeViewItem's connector lines. The parameter "first" or "last"
    /// selects which sibling position to test, and any other parameter yields false. It expects
    /// value to be a TreeViewItem hosted in an ItemsControl.
    /// </summary>
    internal class LineConverter : IValueConverter
    {
        // ツリーノードのアイテム
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            TreeViewItem item = value as TreeViewItem;
            ItemsControl parent = ItemsControl.ItemsControlFromItemContainer(item);
            if ("first".Equals(parameter))
            {
                // "first" is true only for index 0 when the container's parent is not a
                // TreeViewItem, meaning the first root item of the TreeView. The first child under
                // a node returns false.
                return (parent.ItemContainerGenerator.IndexFromContainer(item) == 0 && !(parent.GetType() == typeof(TreeViewItem)));
            }
            else if ("last".Equals(parameter))
            {
                // "last" applies at every level: with three sibling items, the container at index
                // 2 returns true.
                return parent.ItemContainerGenerator.IndexFromContainer(item) == parent.Items.Count - 1;
            }
            return false;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack throws, so this converter works only in one-way bindings.
            throw new System.NotImplementedException();
        }
    }

    internal class HeightConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Precedence divides only the third value: inputs 10, 20 and 8 give 10 + 20 + 4 = 34.
            // At least three values are needed, and each must be a boxed double, because the
            // unboxing casts throw for other types such as int.
            return (double)values[0] + (double)values[1] + (double)values[2] / 2;
        }

        /// <summary>
        /// Like LineConverter, this converter throws on ConvertBack and supports only one-way
        /// multi-bindings.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
