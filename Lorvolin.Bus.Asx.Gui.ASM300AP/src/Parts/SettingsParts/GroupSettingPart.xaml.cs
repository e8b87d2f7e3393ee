/*
 * Edits the stored tree of camera groups and folders and each group's camera layout, reading and
 * writing through ASDBRemoteObjectManager.Instance.ASDB. In GroupTreeView a node with null
 * GroupInfo is a folder and any other node is a group. Selecting a group fills DeviceTreeView,
 * rebuilds LayoutGrid from the group's layout code and tags each cell's Image with a
 * DeviceTreeViewItem; dropping devices onto cells changes those tags. Snapshots are fetched off
 * the UI thread and applied through the Dispatcher. Apply, Delete and Cancel end by rebuilding
 * GroupTreeView and calling InitDisplay, and Apply and Delete first save the hierarchy by walking
 * the tree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// GroupSettingPart.xaml の相互作用ロジック
    /// </summary>
    public partial class GroupSettingPart : UserControl
    {
        #region 定義

        /// <summary>
        /// GroupTreeView, DeviceTreeViewを操作した時、PreviewImageSetの動作を制限する
        /// </summary>
        private enum ControlId
        {
            /// <summary>
            /// The value recorded in LastDrawPreviewControl when a preview starts. PreviewImageSet
            /// is started with one of these values and writes its snapshot only if
            /// LastDrawPreviewControl still equals it. A click on a layout cell (PreviewGrid)
            /// therefore makes a snapshot that is still loading for an earlier device-tree click
            /// (DeviceTree) be dropped.
            /// </summary>
            GroupTree,
            DeviceTree,
            PreviewGrid
        }
        /// <summary>
        /// グループ階層の最大数
        ///Maximum depth of the group hierarchy
        /// </summary>
        private const int MAX_HIERARCHY = 10;
        /// <summary>
        /// フォルダ数の最大数
        ///Maximum number of folders
        /// </summary>
        private const int MAX_FOLDER_NUM = 1000;
        /// <summary>
        /// グループ数の最大数
        ///The maximum number of groups
        /// </summary>
        private const int MAX_GROUP_NUM = 400;
        /// <summary>
        /// フォルダ名称の文字数(ベーシック)
        ///Number of characters in folder name (basic)
        /// </summary>
        private const int MAX_FOLDER_NAME_LENGTH = 16;
        /// <summary>
        /// デフォルトとなるフォルダの文言
        ///Default folder text
        /// </summary>
        private readonly string DEFAULT_FOLDER_NAME = SettingMessageResource.SETTING_COMMON_0001;
        /// <summary>
        /// デフォルトとなるグループの文言
        ///Default group wording
        /// </summary>
        private readonly string DEFAULT_GROUP_NAME = SettingMessageResource.GROUP_SETTING_0001;
        /// <summary>
        /// グループ設定情報
        ///Group setting information
        /// </summary>
        private GroupSettingModel _groupInfo = new GroupSettingModel();
        /// <summary>
        /// デバイスバインディング
        ///Device binding
        /// </summary>
        private List<TreeViewItemViewModel> _bindingSouceDeviceList;
        /// <summary>
        /// フォルダバインディング
        ///Folder binding
        /// </summary>
        private List<TreeViewItemViewModel> _bindingSouceFolderList;
        /// <summary>
        /// グループバインディング
        ///Group binding
        /// </summary>
        private List<TreeViewItemViewModel> _bindingSouceGroupList;

        /// <summary>
        /// True while DeviceTreeView shows the device list built by SetDeviceTree, and false after
        /// SetFolderTree or InitDisplay. textCamFolFilter_FilterButtonClick uses it to pick which
        /// binding list to search. GroupTreeView_PreviewMouseLeftButtonUp rebuilds the device list
        /// only when it is false.
        /// </summary>
        private bool _dispDeviceTree = false;
        /// <summary>
        /// Set in ApplyBtn_Click just before it is read. It is 0 when the selected group's
        /// RegistFlg is 0, which leads to AddGroupSetting, and 1 otherwise, which leads to
        /// UpdateGroupSetting.
        /// </summary>
        private int _EditType;

        /// <summary>
        /// FONT_SIZE_S is handed to SetGroupTreeViewItems for the whole group tree, and
        /// GroupTreeViewItem_Drop gives it to a group moved into a folder. FONT_SIZE_M is applied,
        /// with bold weight, to top-level nodes after every rebuild and to nodes dropped at the
        /// root.
        /// </summary>
        private readonly double FONT_SIZE_S = 12;   //デバイスグループ用はS
        private readonly double FONT_SIZE_M = 14.666;  //デバイス用はM

        /// <summary>
        /// The layout cell chosen last. A left click always sets it; a right click sets it only
        /// when the cell holds a device. LayoutDelBtn_Click empties the cell that matches it, and
        /// finds none once the layout has been rebuilt, because the old cells are gone.
        /// </summary>
        private Grid _selectedGrid;
        /// <summary>
        /// Layout code of the current layout, 4 until a layout handler runs. Each DisplaySplit
        /// handler stores its own code here, and SetLayout maps a stored code back to a handler.
        /// SetCameraGroupInfo and GetSelectedGroups copy it into the model that is saved.
        /// </summary>
        private int _screenCount = 4;
        /// <summary>
        /// Re-entry guard for loading a group in GroupTreeView_PreviewMouseLeftButtonUp. It is
        /// cleared at the start of the group branch and set again at its end, so a call arriving in
        /// between returns early instead of building the layout a second time.
        /// </summary>
        private bool _procFlg = true;

        private bool _newItemEditFlg = false;
        /// <summary>
        /// Thread that loads snapshots for the cells of the group just opened. Opening another
        /// group stops the previous thread before a new one starts, so this field holds at most one
        /// such thread.
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// _baseBrush is the normal border and text-box background, _redBrush marks an invalid text
        /// box, and _yellowBrush outlines a right-clicked cell. Resets compare a background with
        /// _redBrush through Equals, so only a background that is currently red is set back.
        /// </summary>
        private Brush _baseBrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
        private Brush _redBrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;
        private Brush _yellowBrush = ResourceAssistant.GetResources("ASMThumbnailCheckedBorderBrush") as Brush;

        /// <summary>
        /// 最後に描画したプレビュー画像を保持
        ///Hold the last drawn preview image
        /// </summary>
        private ControlId LastDrawPreviewControl;
        /// <summary>
        /// 最後に描画したカメラ情報を保持
        ///Holds the last drawn camera information
        /// </summary>
        private int LastDrawPreviewCamera;
        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        ///Constructor
        /// </summary>
        public GroupSettingPart()
        {
            // InitializeComponent must run first, because InitializeSetting and InitDisplay use
            // the named controls from the XAML, which exist only after it.
            InitializeComponent();
            InitializeSetting();
            // 2019/02/07 権限チェック追加
            //2019/02/07 Authority check added
            UserDataModel userInfo = null;
            // Reads the logged-on user's record from the database. InitDisplay has already
            // disabled ApplyBtn; later handlers turn it on through UpdateButtonCheck, which
            // applies the same AdminFlag equal to 1 rule as this check.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (1 != userInfo.AdminFlag)
            {
                ApplyBtn.IsEnabled = false;
            }
        }
        /// <summary>
        /// コントロール初期化
        ///Control initialization
        /// </summary>
        private void InitializeSetting()
        {
            // Name length handed to the tree helper: 16 (MAX_FOLDER_NAME_LENGTH) when the
            // FunctionASE option is absent, and 64 when it is present. DeleteBtn_Click,
            // ApplyBtn_Click and CancelBtn_Click repeat this choice before they rebuild the tree,
            // so a change here has to be made in all four places.
            int folderNameLenght = 0;
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FunctionASE) == false)
            {
                folderNameLenght = MAX_FOLDER_NAME_LENGTH; //No.366 ASE設定なしの場合はDB値の 64 ではなく 16をTreeに渡すように修正 16 is passed to Tree instead of 64 of DB value without ASE settings.
            }
            else
            {
                folderNameLenght = 64;
            }
            // Empties the tree so SetGroupTreeViewItems starts from nothing. The helper also
            // returns the view-model list that the group filter searches and that
            // SetPrevIsExpandedGroupList later compares against.
            GroupTreeView.Items.Clear();
            TreeViewItemAssistant.SetGroupTreeViewItems(GroupTreeView.Items, out _bindingSouceGroupList, folderNameLenght, FONT_SIZE_S, null);
            
            // The helper is given FONT_SIZE_S for every node, and only top-level nodes are then
            // raised to FONT_SIZE_M in bold. The same loop follows each later rebuild.
            foreach (TreeViewItem rootNode in GroupTreeView.Items)
            {
                rootNode.FontSize = FONT_SIZE_M;
                rootNode.FontWeight = FontWeights.Bold;
            }

            //コントロールのドラッグ&ドロップの必要な設定
            //Settings required for drag and drop of controls
            this.GroupTreeView.AllowDrop = true;
            // Enter and over use the tunnelling Preview events, so the tree decides the drop
            // effect before any item's own handlers; both go to one handler because the test is
            // the same. Drop is handled at tree level, so a drop anywhere in the tree reaches
            // GroupTreeViewItem_Drop.
            this.GroupTreeView.PreviewDragEnter += new DragEventHandler(this.GroupTreeViewItem_DragEnterAndOver);
            this.GroupTreeView.PreviewDragOver += new DragEventHandler(this.GroupTreeViewItem_DragEnterAndOver);
            this.GroupTreeView.Drop += new DragEventHandler(this.GroupTreeViewItem_Drop);

            // Leaves the control idle: editing is disabled, the layout is empty, and the group and
            // folder counts are shown against their limits.
            InitDisplay();
        }


        /// <summary>
        /// Reads the user record again on every call rather than caching it, so a change in rights
        /// shows at the next layout choice, drop or text change. Returns true only when AdminFlag
        /// equals 1. DeleteBtn_Click and ApplyBtn_Click instead refuse only when AdminFlag equals
        /// 0.
        /// </summary>
        private bool UpdateButtonCheck()
        {
            UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (1 != userInfo.AdminFlag)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region レイアウト作成
        /// <summary>
        /// グリッド作成
        ///Grid creation
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void CreateLayout(int row, int column)
        {
            //CtrGridの作り直し
            //ReCreate CtrGrid
            LayoutGrid.RowDefinitions.Clear();
            LayoutGrid.ColumnDefinitions.Clear();

            // Star-sized rows and columns share the grid evenly; CreateLayout(2, 3) gives two rows
            // of three equal tracks. Only the definitions change here. The cells are made by
            // CreateImage, which must run after this so it can read the new row and column counts.
            for (int i = 0; i < row; i++)
            {
                RowDefinition rowDef = new RowDefinition();
                rowDef.Height = new GridLength(1, GridUnitType.Star);
                LayoutGrid.RowDefinitions.Add(rowDef);
            }
            for (int i = 0; i < column; i++)
            {
                ColumnDefinition colDef = new ColumnDefinition();
                colDef.Width = new GridLength(1, GridUnitType.Star);
                LayoutGrid.ColumnDefinitions.Add(colDef);
            }

            // Closes the toolbar overflow so that choosing a layout from it dismisses the menu.
            // The preview is then cleared, since the camera it showed belonged to cells that are
            // about to be replaced.
            LayoutToolBar.IsOverflowOpen = false;
            ClearPreview();
        }
        /// <summary>
        /// イメージ作成
        ///Image Creation
        /// </summary>
        /// <param name="layout"></param>
        private void CreateImage(int layout)
        {
            // Gridのリセット
            //Grid reset
            LayoutGrid.Children.Clear();

            // The order of the Add calls matters. A cell's index in LayoutGrid.Children plus 1 is
            // the AreaNo that SetCameraGroupInfo saves and that loading a group matches, so
            // reordering the calls moves saved cameras to other cells. The uniform cases read the
            // current definitions and add cells row by row, left to right; after CreateLayout(1,
            // 3), code 303 yields AreaNo 1 to 3 from left to right.
            switch (layout)
            {
                /*-----------last row == CameraListWindow.cs --------------*/
                case 1:		/* 1 */
                case 4:		/* 4 */
                case 6:		/* 6 */
                case 9:		/* 9 */
                case 16:	/* 16 */
                case 25:	/* 25 */
                case 36:	/* 36 */
                case 49:	/* 49 */
                case 64:	/* 64 */
                case 201:
                case 202:
                case 303:
                case 401:
                case 402:
                case 403:
                case 404:
                case 405:
                    {
                        int row = LayoutGrid.RowDefinitions.Count;
                        int column = LayoutGrid.ColumnDefinitions.Count;
                        for (int i = 0; i < row; i++)
                        {
                            for (int j = 0; j < column; j++)
                            {
                                LayoutGrid.Children.Add(GetImageControl(j, i, 1, 1));
                            }
                        }

                        break;
                    }
                // These codes add no cells, and neither does the default branch, so the layout
                // stays empty. No layout handler in this class passes any of them.
                case 2:		/* 2 */
                case 3:		/* 2 */
                case 8:		/* 8 */
                case 11:	/* 12 */
                case 12:	/* 12 */
                case 14:	/* 15 */
                case 15:	/* 15 */
                    break;
                // GetImageControl takes column, row, column span and row span. In the 2x2 grid,
                // AreaNo 1 is the left column across both rows, AreaNo 2 is the top right and
                // AreaNo 3 is the bottom right.
                case 301:
                    {
                        LayoutGrid.Children.Add(GetImageControl(0, 0, 1, 2));
                        LayoutGrid.Children.Add(GetImageControl(1, 0, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(1, 1, 1, 1));
                        break;
                    }
                // Mirror of 301: two single cells down the left column are AreaNo 1 and 2, and
                // AreaNo 3 covers the right column across both rows.
                case 302:
                    {
                        LayoutGrid.Children.Add(GetImageControl(0, 0, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(0, 1, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(1, 0, 1, 2));
                        break;
                    }
                /*-----------last column --------------*/
                case 5:		/* 5 */
                    {
                        // In a 3x3 grid the first two columns each become one cell three rows tall
                        // (AreaNo 1 and 2). The third column is split into three single cells
                        // (AreaNo 3 to 5), five cells in all.
                        LayoutGrid.Children.Add(GetImageControl(0, 0, 1, 3));
                        LayoutGrid.Children.Add(GetImageControl(1, 0, 1, 3));
                        LayoutGrid.Children.Add(GetImageControl(2, 0, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(2, 1, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(2, 2, 1, 1));
                        break;
                    }
                case 7:		/* 7 */
                    {
                        // In a 4x4 grid, three 2x2 blocks fill the top left, top right and bottom
                        // left (AreaNo 1 to 3). The bottom right quarter holds four single cells
                        // (AreaNo 4 to 7).
                        LayoutGrid.Children.Add(GetImageControl(0, 0, 2, 2));
                        LayoutGrid.Children.Add(GetImageControl(2, 0, 2, 2));
                        LayoutGrid.Children.Add(GetImageControl(0, 2, 2, 2));
                        LayoutGrid.Children.Add(GetImageControl(2, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(3, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(2, 3, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(3, 3, 1, 1));
                        break;
                    }
                case 10:	/* 10 */
                    {
                        // In a 4x4 grid the top half holds two 2x2 blocks (AreaNo 1 and 2). The
                        // bottom two rows hold eight single cells, added row by row as AreaNo 3 to
                        // 10.
                        LayoutGrid.Children.Add(GetImageControl(0, 0, 2, 2));
                        LayoutGrid.Children.Add(GetImageControl(2, 0, 2, 2));
                        LayoutGrid.Children.Add(GetImageControl(0, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(1, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(2, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(3, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(0, 3, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(1, 3, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(2, 3, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(3, 3, 1, 1));
                        break;
                    }
                case 13:	/* 13 */
                    {
                        // In a 4x4 grid one 2x2 block at the top left is AreaNo 1. The top right
                        // quarter adds four single cells (AreaNo 2 to 5), and the two bottom rows
                        // add eight more (AreaNo 6 to 13).
                        LayoutGrid.Children.Add(GetImageControl(0, 0, 2, 2));
                        LayoutGrid.Children.Add(GetImageControl(2, 0, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(3, 0, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(2, 1, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(3, 1, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(0, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(1, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(2, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(3, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(0, 3, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(1, 3, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(2, 3, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(3, 3, 1, 1));
                        break;
                    }

                /*-----------last column == Motion Camera--------------*/

                case 603:
                    {
                        // Built for CreateLayout(3, 4), three rows by four columns. The first
                        // three columns are each one cell three rows tall (AreaNo 1 to 3), and the
                        // fourth column holds three single cells (AreaNo 4 to 6).
                        LayoutGrid.Children.Add(GetImageControl(0, 0, 1, 3));
                        LayoutGrid.Children.Add(GetImageControl(1, 0, 1, 3));
                        LayoutGrid.Children.Add(GetImageControl(2, 0, 1, 3));
                        LayoutGrid.Children.Add(GetImageControl(3, 0, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(3, 1, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(3, 2, 1, 1));
                        break;
                    }
                case 701:
                    {
                        // In a 3x3 grid the left column holds three single cells (AreaNo 1 to 3).
                        // The middle column is one tall cell (AreaNo 4), and the right column
                        // holds three more single cells (AreaNo 5 to 7).
                        LayoutGrid.Children.Add(GetImageControl(0, 0, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(0, 1, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(0, 2, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(1, 0, 1, 3));
                        LayoutGrid.Children.Add(GetImageControl(2, 0, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(2, 1, 1, 1));
                        LayoutGrid.Children.Add(GetImageControl(2, 2, 1, 1));
                        break;
                    }
                // An unknown code leaves LayoutGrid with no cells, so nothing can be dropped and
                // saving stores no camera entries until another layout is chosen.
                default:
                    break;
            }
        }
        /// <summary>
        /// カメラ用のグリッドとBorderとImageでセットで作成する
        /// </summary>
        /// <param name="column"></param>
        /// <param name="row"></param>
        /// <param name="columnSpan"></param>
        /// <param name="rowSpan"></param>
        /// <returns></returns>
        private Grid GetImageControl(int column, int row, int columnSpan, int rowSpan)
        {
            //カメラ用のグリッドを作成する
            //Create a grid for the camera
            Grid ctrGrid = new Grid();
            // Grid attached properties place the cell inside LayoutGrid. A span above 1 lets one
            // cell cover several tracks, which is how CreateImage builds the uneven layouts.
            Grid.SetColumn(ctrGrid, column);
            Grid.SetColumnSpan(ctrGrid, columnSpan);
            Grid.SetRow(ctrGrid, row);
            Grid.SetRowSpan(ctrGrid, rowSpan);
            //ドラッグ&ドロップ用の設定
            //Settings for drag & drop
            ctrGrid.AllowDrop = true;
            // Every cell is its own drop target. OnDragEnterAndOver refuses group tree items and
            // OnDrop assigns devices. The mouse handlers read the cell back from their sender.
            ctrGrid.DragEnter += new DragEventHandler(this.OnDragEnterAndOver);
            ctrGrid.DragOver += new DragEventHandler(this.OnDragEnterAndOver);
            ctrGrid.Drop += new DragEventHandler(this.OnDrop);
            //グリッドのMouse入力を受け取れるように設定
            //Set the grid to accept mouse input
            ctrGrid.MouseLeftButtonDown += new MouseButtonEventHandler(LayoutGrid_MouseLeftButtonDown);
            ctrGrid.MouseRightButtonDown += new MouseButtonEventHandler(LayoutGrid_MouseRightButtonDown);

            //未紐付けのときに表示するTextBlock
            //TextBlock to be displayed when not linked
            Viewbox viewbox = new Viewbox();
            // The Viewbox carries the text that appears when a linked camera gives no snapshot. It
            // starts hidden, and the image loaders show or hide it. The Viewbox scales the text
            // with the cell, up to 640 by 480.
            Thickness thickness = new Thickness();
            TextBlock noCameraText = new TextBlock();
            noCameraText.VerticalAlignment = VerticalAlignment.Center;
            noCameraText.HorizontalAlignment = HorizontalAlignment.Center;
            noCameraText.Text = SettingMessageResource.GROUP_SETTING_PART_0019;
            thickness.Left = 5.0;
            thickness.Right = 5.0;
            noCameraText.Margin = thickness;
            viewbox.VerticalAlignment = VerticalAlignment.Center;
            viewbox.HorizontalAlignment = HorizontalAlignment.Center;
            viewbox.Child = noCameraText;
            viewbox.Visibility = Visibility.Hidden;
            viewbox.MaxWidth = 640;
            viewbox.MaxHeight = 480;

            //Image対応用Borderの作成
            //Create a Border for Image
            Border imgBorder = new Border();
            // The border is the cell's outline: the mouse handlers reset every border to
            // _baseBrush and paint the chosen one with _yellowBrush. A Transparent background,
            // unlike no background, takes mouse hits, so an empty cell still receives clicks.
            imgBorder.BorderThickness = new Thickness(1.0);
            imgBorder.BorderBrush = this._baseBrush;
            imgBorder.Background = Brushes.Transparent;


            //Image対応用Imageの作成
            //Create an Image for Image
            Image img = new Image();
            // The snapshot is scaled to fit the cell, and HighQuality trades speed for a smoother
            // result when the image is shrunk.
            RenderOptions.SetBitmapScalingMode(img, BitmapScalingMode.HighQuality);
            imgBorder.Child = img;

            // The Viewbox is added before the border, so the border and image draw over the text.
            // The Image's Tag links the cell to a DeviceTreeViewItem: null means the cell is
            // empty, and SetCameraGroupInfo, OnDrop and the loaders all test it. GetGridItem finds
            // these parts by type, not by position.
            ctrGrid.Children.Add(viewbox);
            ctrGrid.Children.Add(imgBorder);

            //作成したコントロール返す
            //Return created control
            return ctrGrid;
        }
        #endregion

        #region TreeView取得・設定処理
        /// <summary>
        /// デバイスとして操作する際の初期化処理
        ///Initialization processing when operating as a device
        /// </summary>
        private void SetDeviceTree()
        {
            // Rebuilds DeviceTreeView as the device list, into _bindingSouceDeviceList with
            // isHierarchy false. SetFolderTree builds the same control with isHierarchy true into
            // the folder list. Both attach the same press and release handlers to the items.
            SetTreeView(this.DeviceTreeView, out _bindingSouceDeviceList, false,
                                  new MouseButtonEventHandler(DeviceTreeViewItem_MouseLeftButtonDown),
                                  new MouseButtonEventHandler(DeviceTreeViewItem_MouseLeftButtonUp));
            _dispDeviceTree = true;
            textCamFolFilter.IsEnabled = true;
            // The rebuilt tree is unfiltered, so the old filter text is cleared to match it.
            textCamFolFilter.Text = null;
        }
        /// <summary>
        /// フォルダとして操作する際の初期化処理
        ///Initialization to operate as a folder
        /// </summary>
        private void SetFolderTree()
        {
            SetTreeView(this.DeviceTreeView, out _bindingSouceFolderList, true,
                                  new MouseButtonEventHandler(DeviceTreeViewItem_MouseLeftButtonDown),
                                  new MouseButtonEventHandler(DeviceTreeViewItem_MouseLeftButtonUp));
            _dispDeviceTree = false;
            textCamFolFilter.IsEnabled = true;
            textCamFolFilter.Text = null;
        }
        /// <summary>
        /// TreeViewSetter
        ///TreeViewSetter
        /// </summary>
        /// <param name="treeView">						TreeView
        /// bindingListを設定したい自身のTreeView</param>
        /// <param name="bindingList">						バインドさせたいリスト(out)
        /// Lists you want to bind(out)</param>
        /// <param name="isHierarchy">						
        /// Whether hierarchical</param>
        /// <param name="mouseDown">						MouseDownイベント
        /// MouseDown event</param>
        /// <param name="mouseUp">							MouseUpイベント
        /// MouseUp event</param>
        private void SetTreeView(TreeView treeView, out List<TreeViewItemViewModel> bindingList, bool isHierarchy,
                                              MouseButtonEventHandler mouseDown, MouseButtonEventHandler mouseUp)
        {
            // Empties the target tree, then asks the helper for the CAMERA, DEC and NVR equipment
            // types with the small font on every node. The out list is what the filter later
            // searches.
            treeView.Items.Clear();
            List<DBEquipmentType> equipmentTypes = new List<DBEquipmentType>();
            equipmentTypes.Add(DBEquipmentType.CAMERA);
            equipmentTypes.Add(DBEquipmentType.DEC);
            equipmentTypes.Add(DBEquipmentType.NVR);
            double smallFontSize = ResourceAssistant.GetSmallFontSize();
            double middlerFontSize = ResourceAssistant.GetMiddleFontSize();
            TreeViewItemAssistant.SetDeviceTreeViewItems(treeView.Items, out bindingList, equipmentTypes, isHierarchy, smallFontSize, mouseDown, mouseUp);

            //ルートノードのフォントサイズを上げて、BOLDにする
            //Increase the font size of the root node and set it to BOLD.
            foreach (TreeViewItem rootNode in treeView.Items)
            {
                // Top-level nodes are raised to the middle font size in bold after the helper has
                // built them.
                rootNode.FontSize = middlerFontSize;
                rootNode.FontWeight = FontWeights.Bold;
            }
        }
        /// <summary>
        /// グループ一覧の再表示
        /// </summary>
        /// <param name="prevGroupList"></param>
		/// <param name="groupList"></param>
        private void SetPrevIsExpandedGroupList(List<TreeViewItemViewModel> prevGroupList, List<TreeViewItemViewModel> groupList)
        {
            // Copies each old node's IsExpanded onto the new node with the same ID at the same
            // level, and recurses when both nodes have children, so folders that were open before
            // a rebuild open again. Because of the break, only the first match counts. New nodes
            // without a match keep what the helper gave them. For example, an expanded old folder
            // with ID 3 makes the rebuilt folder with ID 3 expanded.
            foreach (TreeViewItemViewModel prevItem in prevGroupList)
            {
                foreach (TreeViewItemViewModel item in groupList)
                {
                    if (prevItem.ID == item.ID)
                    {
                        if (prevItem.Children.Count != 0 && item.Children.Count != 0)
                        {
                            SetPrevIsExpandedGroupList(prevItem.Children, item.Children);
                        }
                        item.IsExpanded = prevItem.IsExpanded;
                        break;
                    }
                }
            }
            return;
        }
        #endregion

        #region グループアイテムとして管理していた情報を抜き出して保存する関数
        /// <summary>
        /// 入力フォームに入力されている値を検証する
        ///Validate the values entered in the input form
        /// </summary>
        /// <returns></returns>
        private bool CheckCameraGroupInfo()
        {
            // The name must pass CheckStringName with a length of 1 to MAX_FOLDER_NAME_LENGTH. On
            // failure the box turns red; on success it is reset only if it was red. Both fields
            // are always checked, so an invalid name and an invalid detail are both marked in one
            // pass.
            bool result = true;
            if (!(new CheckStringName(this.textItemName.Text, 1, MAX_FOLDER_NAME_LENGTH).CheckInputData()))
            {
                result = false;
                this.textItemName.Background = this._redBrush;
            }
            else if (this.textItemName.Background.Equals(this._redBrush))
            {
                this.textItemName.Background = this._baseBrush;
            }
            // The detail is optional. Empty text passes and clears any red mark; other text must
            // pass CheckStringName with a length of 1 to 64.
            if (string.IsNullOrEmpty(this.textItemDetail.Text))
            {
                if (this.textItemDetail.Background.Equals(this._redBrush))
                {
                    this.textItemDetail.Background = this._baseBrush;
                }
            }
            else if (!(new CheckStringName(this.textItemDetail.Text, 1, 64).CheckInputData()))
            {
                result = false;
                this.textItemDetail.Background = this._redBrush;
            }
            else if (this.textItemDetail.Background.Equals(this._redBrush))
            {
                this.textItemDetail.Background = this._baseBrush;
            }

            return result;
        }
        /// <summary>
        /// 入力フォームに入力されている値をGroupSettingInfoに詰める
        ///Fill GroupSettingInfo with the value entered in the input form
        /// </summary>
        /// <returns></returns>
        private GroupSettingModel SetCameraGroupInfo()
        {
            // Builds the model that AddGroupSetting or UpdateGroupSetting receives. The sequence
            // number comes from _groupInfo, which is set when a group is loaded, and the layout
            // code comes from _screenCount.
            GroupSettingModel settingInfo = new GroupSettingModel();
            settingInfo.CameraGroupSeq = _groupInfo.CameraGroupSeq;
            settingInfo.GroupName = this.textItemName.Text;
            settingInfo.ScreenCount = _screenCount;
            settingInfo.GroupDetail = this.textItemDetail.Text;
            // Walks the cells in Children order and records only cells whose Image.Tag holds a
            // device. AreaNo is the cell's index plus 1. In a four-cell layout with cameras in the
            // first and third cells, the collection holds AreaNo 1 and 3 and has no entries for
            // the empty cells.
            foreach (Grid ctrGrid in LayoutGrid.Children)
            {
                Image image = null;
                Viewbox vbox = null;
                Border bdr = null;
                GetGridItem(ctrGrid, ref bdr, ref image, ref vbox);

                if (image.Tag != null)
                {
                    DeviceTreeViewItem device = (DeviceTreeViewItem)image.Tag;
                    GroupSettingInfoModel sing = new GroupSettingInfoModel();
                    sing.CameraId = device.CameraID;
                    sing.AreaNo = LayoutGrid.Children.IndexOf(ctrGrid) + 1;
                    sing.EquipmentId = device.EquipmentID;
                    settingInfo.SettingInfoCollection.Add(sing);
                }

            }
            return settingInfo;
        }
        #endregion
        /// <summary>
        /// グループ階層情報を取得する
        ///Get group hierarchy information
        /// </summary>
        /// <param name="hierarList"></param>
        /// <param name="hieGroupList"></param>
        private void GetHierarchyInfo(out List<HierarchySettingModel> hierarList, out List<HierarchyGroupModel> hieGroupList)
        {
            // Flattens the tree into folder rows and group rows for SetGroupHierarchyInfo. The id
            // counter is passed by reference through the whole walk, so folder IDs run 1, 2, 3 in
            // depth-first order. Top-level nodes get parent 0.
            int id = 0;
            hierarList = new List<HierarchySettingModel>();
            hieGroupList = new List<HierarchyGroupModel>();
            Collection<CameraGroupModel> groups = null;
            // The stored group list is read once so that CreateHierarchyInfo can map each group's
            // title to its GroupSeq. ApplyBtn_Click stores a new group before it calls here, so
            // the new group's row is found by name.
            ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref groups);
            int order = 0;
            foreach (GroupTreeViewItem item in GroupTreeView.Items)
            {
                // A node whose RegistFlg is 0 has not been applied, and it is skipped together
                // with its whole subtree. order counts only the nodes that are written, so it has
                // no gaps.
                if (item.RegistFlg != 0)
                {
                    CreateHierarchyInfo(item, 0, order, ref id, ref hierarList, ref hieGroupList, groups);
                    order++;
                }
            }
        }

        #region 新規グループ階層情報を作成する関数
        /// <summary>
        /// グループ階層情報を作成する
        ///Create group hierarchy information
        /// </summary>
        /// <param name="sourceNode"></param>
        /// <param name="parentID"></param>
        /// <param name="order"></param>
        /// <param name="id"></param>
        /// <param name="hierarList"></param>
        /// <param name="hieGroupList"></param>
        /// <param name="groups"></param>
        private void CreateHierarchyInfo(GroupTreeViewItem sourceNode, int parentID, int order, ref int id
                                        , ref List<HierarchySettingModel> hierarList, ref List<HierarchyGroupModel> hieGroupList, Collection<CameraGroupModel> groups)
        {
            // currentID starts as the parent's ID. A group node therefore passes its own parent on
            // to its children, while a folder replaces the value with its new ID.
            int currentID = parentID;
            if (sourceNode.GroupInfo == null)
            {
                //フォルダなら
                //If folder
                HierarchySettingModel info = new HierarchySettingModel();
                info.ParentID = parentID;
                // Pre-increment gives the first folder ID 1, which keeps 0 free as the root
                // parent.
                info.HierarchyID = ++id;
                info.ListOfOrder = order;
                info.NodeName = sourceNode.Title;
                info.NodeDetail = sourceNode.TitleDetail;
                hierarList.Add(info);
                currentID = info.HierarchyID;
            }
            else
            {
                // A group row records the folder it sits in as HierarchyID and its position among
                // its siblings as ListOfOrder.
                HierarchyGroupModel info = new HierarchyGroupModel();
                info.ListOfOrder = order;
                info.HierarchyID = parentID;
                info.GroupName = sourceNode.Title;
                info.GroupDetail = sourceNode.TitleDetail;
                // GroupID comes from the first stored group whose name equals the title. If none
                // matches, GroupID keeps the value the new model started with. ApplyBtn_Click
                // refuses a name that GetGroupNameList finds already in use.
                foreach (CameraGroupModel tmpinfo in groups)
                {
                    if (tmpinfo.GroupName == info.GroupName)
                    {
                        info.GroupID = tmpinfo.GroupSeq;
                        break;
                    }
                }

                hieGroupList.Add(info);
            }

            // Children are numbered from 0 again at each level, counting folders and groups
            // together. For example, a top-level folder A (ID 1) holding group G and then folder B
            // gives G HierarchyID 1 with order 0, and B ID 2 with ParentID 1 and order 1.
            int childOrder = 0;
            foreach (GroupTreeViewItem item in sourceNode.Items)
            {
                if (item.RegistFlg != 0)
                {
                    CreateHierarchyInfo(item, currentID, childOrder, ref id, ref hierarList, ref hieGroupList, groups);
                    childOrder++;
                }
            }
        }
        #endregion


        #region 表示制御
        /// <summary>
        /// レイアウトの状態を変更する
        ///Change the layout state
        /// </summary>
        /// <param name="status"></param>
        private void LayoutIconnStatus(bool status)
        {
            // Enables or disables all of these layout buttons together. It is called with true
            // while a group is being edited and with false otherwise.
            this.DisplaySplit_1.IsEnabled = status;
            this.DisplaySplit_2A.IsEnabled = status;
            this.DisplaySplit_2B.IsEnabled = status;
            this.DisplaySplit_3A.IsEnabled = status;
            this.DisplaySplit_3B.IsEnabled = status;
            this.DisplaySplit_3C.IsEnabled = status;
            this.DisplaySplit_PANEL_1.IsEnabled = status;
            this.DisplaySplit_PANEL_2A.IsEnabled = status;
            this.DisplaySplit_PANEL_2B.IsEnabled = status;
            this.DisplaySplit_PANEL_3A.IsEnabled = status;
            this.DisplaySplit_PANEL_3B.IsEnabled = status;
            this.DisplaySplit_PANEL_3C.IsEnabled = status;
            this.DisplaySplit_PANEL_4.IsEnabled = status;
            this.DisplaySplit_PANEL_4E.IsEnabled = status;
            this.DisplaySplit_PANEL_5.IsEnabled = status;
            this.DisplaySplit_PANEL_6.IsEnabled = status;
            this.DisplaySplit_PANEL_6A.IsEnabled = status;
            this.DisplaySplit_PANEL_7.IsEnabled = status;
            this.DisplaySplit_PANEL_7A.IsEnabled = status;
            this.DisplaySplit_PANEL_9.IsEnabled = status;
            this.DisplaySplit_PANEL_10.IsEnabled = status;
            this.DisplaySplit_PANEL_13.IsEnabled = status;
            this.DisplaySplit_PANEL_16.IsEnabled = status;

            // ベーシックのオプションが無い場合非表示
            if ((ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FunctionASE) == false)
                || ConstantManager.LineupValue.ASM290 == ConstantManager.Lineup)
            {
                // The 25, 36, 49 and 64 cell buttons stay disabled whatever status is passed when
                // the FunctionASE option is absent or the lineup tested here matches. InitDisplay
                // also collapses them in the same case.
                this.DisplaySplit_PANEL_25.IsEnabled = false;
                this.DisplaySplit_PANEL_36.IsEnabled = false;
                this.DisplaySplit_PANEL_49.IsEnabled = false;
                this.DisplaySplit_PANEL_64.IsEnabled = false;
            }
            else
            {
                this.DisplaySplit_PANEL_25.IsEnabled = status;
                this.DisplaySplit_PANEL_36.IsEnabled = status;
                this.DisplaySplit_PANEL_49.IsEnabled = status;

                //No.400 4vs4モードの追加
                this.DisplaySplit_PANEL_64.IsEnabled = status;
                //No.400 4vs4モードの追加
            }
        }

        private void SetLayout(int screenCount)
        {
            LayoutIconnStatus(true);
            // Maps a stored layout code to its button handler, called with a null sender and null
            // arguments because none of the handlers reads them. The handler rebuilds the grid,
            // stores the code and sets ApplyBtn. An unknown code such as 2 falls back to the 4
            // layout, so _screenCount becomes 4. A stored 303 runs PANEL_3C and gives one row of
            // three cells.
            switch (screenCount)
            {
                /*------------ last row == CameraListWindow.cs ------------*/
                case 1:
                    DisplaySplit_PANEL_1_Click(null, null);
                    break;
                case 201:
                    DisplaySplit_PANEL_2A_Click(null, null);
                    break;
                case 202:
                    DisplaySplit_PANEL_2B_Click(null, null);
                    break;
                case 301:
                    DisplaySplit_PANEL_3A_Click(null, null);
                    break;
                case 302:
                    DisplaySplit_PANEL_3B_Click(null, null);
                    break;
                case 303:
                    DisplaySplit_PANEL_3C_Click(null, null);
                    break;
                case 4:
                    DisplaySplit_PANEL_4_Click(null, null);
                    break;
                case 401:
                    DisplaySplit_PANEL_4A_Click(null, null);
                    break;
                case 402:
                    DisplaySplit_PANEL_4B_Click(null, null);
                    break;
                case 403:
                    DisplaySplit_PANEL_4C_Click(null, null);
                    break;
                case 404:
                    DisplaySplit_PANEL_4D_Click(null, null);
                    break;
                case 405:
                    DisplaySplit_PANEL_4E_Click(null, null);
                    break;
                case 5:
                    DisplaySplit_PANEL_5_Click(null, null);
                    break;
                case 6:
                    DisplaySplit_PANEL_6_Click(null, null);
                    break;
                case 603:
                    DisplaySplit_PANEL_6A_Click(null, null);
                    break;
                case 7:
                    DisplaySplit_PANEL_7_Click(null, null);
                    break;
                case 701:
                    DisplaySplit_PANEL_7A_Click(null, null);
                    break;
                case 9:
                    DisplaySplit_PANEL_9_Click(null, null);
                    break;
                case 10:
                    DisplaySplit_PANEL_10_Click(null, null);
                    break;
                case 13:
                    DisplaySplit_PANEL_13_Click(null, null);
                    break;
                case 16:
                    DisplaySplit_PANEL_16_Click(null, null);
                    break;
                case 25:
                    DisplaySplit_PANEL_25_Click(null, null);
                    break;
                case 36:
                    DisplaySplit_PANEL_36_Click(null, null);
                    break;
                case 49:
                    DisplaySplit_PANEL_49_Click(null, null);
                    break;
                case 64:
                    DisplaySplit_PANEL_64_Click(null, null);
                    break;
                default:
                    DisplaySplit_PANEL_4_Click(null, null);
                    break;
            }
        }
        /// <summary>
        /// コントロールの表示切り替え
        ///Control display switching
        /// </summary>
        private void InitDisplay()
        {
            // Puts every control back in the idle state. The group tree and its filter become
            // usable, while the editing fields, radio buttons, device tree and layout are disabled
            // and emptied, and Apply and Cancel are turned off. This ends every Apply, Delete and
            // Cancel and begins NewFolderBtn_Click.
            GroupTreeView.IsEnabled = true;
            textGroupListFilter.IsEnabled = true;
            textGroupListFilter.Text = null;
            NewGroupBtn.IsEnabled = true;
            NewFolderBtn.IsEnabled = true;
            ContextAddButton.IsEnabled = true;
            DeleteBtn.IsEnabled = false;
            textItemName.IsEnabled = false;
            textItemName.Text = null;
            textItemName.Background = this._baseBrush;
            textItemDetail.IsEnabled = false;
            textItemDetail.Text = null;
            textItemDetail.Background=this._baseBrush;
            CamRbtn.IsEnabled = false;
            CamRbtn.IsChecked = false;
            FolderRbtn.IsEnabled = false;
            FolderRbtn.IsChecked = false;
            textCamFolFilter.IsEnabled = false;
            textCamFolFilter.Text = null;
            // The device tree is emptied and _dispDeviceTree is cleared, so the next group load
            // rebuilds the device list.
            DeviceTreeView.Items.Clear();
            _dispDeviceTree = false;
            LayoutToolBar.IsEnabled = false;
            LayoutIconnStatus(false);

            //オプション機能の抑止
            //Deterrence of optional functions
            if ((ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FunctionASE) == false)
                || (ConstantManager.Lineup == ConstantManager.LineupValue.ASM290))
            {
                // Collapsed removes these buttons from the toolbar, whereas LayoutIconnStatus only
                // disables them. Both places use the same option and lineup test.
                DisplaySplit_PANEL_25.Visibility = Visibility.Collapsed;
                DisplaySplit_PANEL_36.Visibility = Visibility.Collapsed;
                DisplaySplit_PANEL_49.Visibility = Visibility.Collapsed;

                //No.400 4vs4モードの追加
                DisplaySplit_PANEL_64.Visibility = Visibility.Collapsed;
                //No.400 4vs4モードの追加
            }

            // Removes the cells as well as the row and column definitions, so no stale cell can be
            // clicked or saved.
            LayoutGrid.Children.Clear();
            LayoutGrid.RowDefinitions.Clear();
            LayoutGrid.ColumnDefinitions.Clear();
            ApplyBtn.IsEnabled = false;
            CancelBtn.IsEnabled = false;
            ClearPreview();
            // The limits are kept by disabling buttons: at 400 groups there is no new group, and
            // at 1000 folders neither the folder button nor the context add item is available. The
            // counts include nodes that have not yet been applied.
            if (GetGroupNodeCount(GroupTreeView.Items) >= MAX_GROUP_NUM)
            {
                NewGroupBtn.IsEnabled = false;
            }

            if(GetHierarchyNodeCount(GroupTreeView.Items) >= MAX_FOLDER_NUM)
            {
                NewFolderBtn.IsEnabled = false;               
                ContextAddButton.IsEnabled = false;               
            }
            // Shows the current counts against their limits, for example 12/400 groups and 35/1000
            // folders.
            textGroupNum.Text = GetGroupNodeCount(GroupTreeView.Items).ToString() + "/" + MAX_GROUP_NUM.ToString();
            textFolderNum.Text = GetHierarchyNodeCount(GroupTreeView.Items).ToString() + "/" + MAX_FOLDER_NUM.ToString();


        }
        #endregion

        #region グループツリーノードの削除
        /// <summary>
        /// 選択しているグループの情報を取得する
        ///Get information of the selected group
        /// </summary>
        /// <returns></returns>
        private Collection<GroupSettingModel> GetSelectedGroups()
        {
            // Wraps the selected group in a one-item collection for DeleteGroupInfo. The caller
            // has already checked that the selection is a group node, because GroupInfo is
            // dereferenced here.
            GroupTreeViewItem selectedNode = GroupTreeView.SelectedItem as GroupTreeViewItem;
            Collection<GroupSettingModel> groupInfoList = new Collection<GroupSettingModel>();
            GroupSettingModel info = new GroupSettingModel();
            info.CameraGroupSeq = selectedNode.GroupInfo.GroupSeq;
            info.GroupName = selectedNode.Title;
            info.ScreenCount = _screenCount;
            groupInfoList.Add(info);

            return groupInfoList;
        }
        /// <summary>
        /// 選択しているツリーノード以下すべてのグループを取得
        ///Get all groups under the selected tree node
        /// </summary>
        /// <param name="sourceNode"></param>
        /// <param name="groupInfoList"></param>
        private void GetALlDeleteGroupInfo(GroupTreeViewItem sourceNode, ref Collection<GroupSettingModel> groupInfoList)
        {
            // Depth-first walk that adds every group node under sourceNode, entering folders and
            // groups alike; a folder adds nothing itself. When a folder is deleted, this list
            // feeds DeleteGroupInfo.
            if (sourceNode.GroupInfo != null)
            {
                GroupSettingModel info = new GroupSettingModel();
                info.CameraGroupSeq = sourceNode.GroupInfo.GroupSeq;
                info.GroupName = sourceNode.Title;
                groupInfoList.Add(info);
            }
            foreach (GroupTreeViewItem childNode in sourceNode.Items)
            {
                GetALlDeleteGroupInfo(childNode, ref groupInfoList);
            }
        }
        /// <summary>
        /// グループ情報を削除する
        ///Delete group information
        /// </summary>
        /// <param name="selectedGroups"></param>
        /// <param name="selectedNode"></param>
        /// <returns></returns>
        private bool DeleteGroupInfo(Collection<GroupSettingModel> selectedGroups, GroupTreeViewItem selectedNode)
        {
            // Collects the non-zero sequence numbers to delete. A single item with sequence 0 only
            // needs the confirmation dialog and no database call. In a longer list, items with
            // sequence 0 are simply left out.
            Collection<int> deleteAllGroup = new Collection<int>();
            foreach (GroupSettingModel info in selectedGroups)
            {
                if (info.CameraGroupSeq != 0)
                {
                    deleteAllGroup.Add(info.CameraGroupSeq);
                }
                if (info.CameraGroupSeq == 0 && selectedGroups.Count == 1)
                {
                    if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0003, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                    {
                        return false;
                    }
                    return true;
                }

            }
            // Warns when the groups are used in user or sequence settings. Only if they are not,
            // and the FunctionAIF option is present, are system setting and alarm linkage usage
            // checked. Only if those also pass and FunctionASE is present is the further system
            // setting check made. Cancel at any warning returns false, and nothing is deleted.
            if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmUserUsage(deleteAllGroup) != 0 || ASDBRemoteObjectManager.Instance.ASDB.ConfirmSequenceUsage(deleteAllGroup) != 0)
            {
                //ユーザー・シーケンス設定で使用されている場合は警告表示のみ
                //Warning display only when used in user / sequence setting
                if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0002, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }
            else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FunctionAIF))
            {
                if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmSystemSettingUsage(deleteAllGroup) != 0 || ASDBRemoteObjectManager.Instance.ASDB.ConfirmAlarmLinkageUsage(deleteAllGroup) != 0)
                {
                    if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0002, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                    {
                        return false;
                    }
                }
                else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FunctionASE))
                {
                    if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmSystemSettingASE202Usage(deleteAllGroup) != 0)
                    {
                        if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0002, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question)
                                                                    == MessageBoxResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
            }
            // After any warning the user still gets the normal delete confirmation, so answering
            // OK to a warning leads to a second dialog.
            if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0003, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
            {
                return false;
            }
            // Group settings are deleted by sequence number, and then the audio information for
            // the same groups is deleted. A true result tells DeleteBtn_Click to remove the node
            // and save the hierarchy.
            ASDBRemoteObjectManager.Instance.ASDB.DeleteGroupSetting(deleteAllGroup);

            //グループが削除される場合は音声情報も削除する
            //Also, delete voice information when group is deleted.
            ASDBRemoteObjectManager.Instance.ASDB.DeleteExtractionAudioInfo(selectedGroups);
            return true;
        }
        #endregion

        #region TreeViewItem処理
        /// <summary>
        /// Get last folder node index.
        /// </summary>
        /// <param name="items">
        /// Items collection.
        /// </param>
        /// <returns>
        /// Last folder node index.
        /// </returns>
        private int GetLastFolderNodeIndex(ItemCollection items)
        {
            // Folders are placed ahead of groups at each level. This returns the index of the last
            // folder, or -1 if there is none, and callers insert at the result plus 1. For the
            // items folder, folder, group it returns 1, so a new folder goes in at index 2; with
            // no folders, it goes in at 0.
            int lastIndex = -1;
            foreach (GroupTreeViewItem item in items)
            {
                if (item.GroupInfo == null)
                {
                    lastIndex = items.IndexOf(item);
                }
            }

            return lastIndex;
        }

        /// <summary>
        /// Pointの位置にあるTreeViewItemを返す
        ///Returns the TreeViewItem at the given point
        /// </summary>
        /// <param name="targetTree"></param>
        /// <param name="pos"></param>
        private GroupTreeViewItem GetTreeViewItemFromPoint(TreeView targetTree, Point pos)
        {
            GroupTreeViewItem treeViewItem = null;

            // Hit testing returns the deepest visual under the point, usually a part of the item
            // template rather than the item itself. When that happens, the templated-parent chain
            // is climbed until a GroupTreeViewItem is found.
            HitTestResult result = VisualTreeHelper.HitTest(targetTree, pos);
            if (result.VisualHit.GetType() == typeof(GroupTreeViewItem))
            {
                treeViewItem = result.VisualHit as GroupTreeViewItem;
            }
            else
            {
                treeViewItem = GetTemplateParentTreeViewItem(result.VisualHit as FrameworkElement);
            }

            return treeViewItem;
        }
        /// <summary>
        /// PointからヒットしたTreeViewItemのフォルダ要素を返す
        ///Returns the folder element of the TreeViewItem hit from Point.
        /// </summary>
        /// <param name="fe"></param>
        private GroupTreeViewItem GetTemplateParentTreeViewItem(FrameworkElement fe)
        {
            // Climbs one TemplatedParent at a time and compares the exact type. Returns null when
            // the chain ends without reaching a GroupTreeViewItem.
            if (fe != null && fe.TemplatedParent != null)
            {
                if (fe.TemplatedParent.GetType() == typeof(GroupTreeViewItem))
                {
                    return fe.TemplatedParent as GroupTreeViewItem;
                }
                else
                {
                    return GetTemplateParentTreeViewItem(fe.TemplatedParent as FrameworkElement);
                }
            }
            return null;

        }
        /// <summary>
        /// 全フォルダ数を返す
        /// </summary>
        /// <param name="items"></param>
        /// <returns>フォルダノードの個数</returns>
        private int GetHierarchyNodeCount(ItemCollection items)
        {
            // Counts folder nodes at every depth, descending only into folders. For top-level
            // items folder F1 (holding folder F2 and group G1) and group G2, it returns 2.
            int count = 0;
            foreach (GroupTreeViewItem childNode in items)
            {
                if(childNode.GroupInfo == null)
                {
                    count += GetHierarchyNodeCount(childNode.Items);
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 全グループ数を返す　
        /// </summary>
        /// <param name="items"></param>
        /// <returns>グループノードの個数</returns>
        private int GetGroupNodeCount(ItemCollection items)
        {
            // Counts group nodes at every depth, descending into folders and groups alike. For the
            // same tree, F1 holding F2 and G1 plus a top-level G2, it returns 2.
            int count = 0;
            foreach (GroupTreeViewItem childNode in items)
            {
                if(childNode.GroupInfo != null)
                {
                    count += GetGroupNodeCount(childNode.Items);
                    count++;
                }
                else
                {
                    count += GetGroupNodeCount(childNode.Items);
                }
            }
            return count;
        }

        /// <summary>
        /// 現在使われているグループ名と同じかチェックする
        ///Check if it is the same as the currently used group name
        /// </summary>
        /// <param name="items"></param>
        /// <param name="selectedNode"></param>
        /// <returns></returns>
        private int GetGroupNameList(ItemCollection items, GroupTreeViewItem selectedNode)
        {
            // Counts groups other than selectedNode whose title equals the name box. Recursion and
            // counting both sit under the group test, so the walk enters group nodes and their
            // items but not the contents of folders. ApplyBtn_Click calls it with the top-level
            // items and refuses the name when the result is above 0.
            int count = 0;
            foreach (GroupTreeViewItem childNode in items)
            {
                if (selectedNode != childNode && childNode.GroupInfo != null)
                {
                    count += GetGroupNameList(childNode.Items, selectedNode);

                    if (childNode.Title == this.textItemName.Text)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// 現在使われているフォルダ名と同じかチェックする
        ///Check if it is the same as the currently used folder name
        /// </summary>
        /// <param name="items"></param>
        /// <param name="selectedNode"></param>
        /// <returns></returns>
        private int GetFolderNameList(ItemCollection items, GroupTreeViewItem selectedNode)
        {
            // Looks only at the direct items it is given, which are the siblings of the folder
            // being applied, and counts other folders with exactly the same title. Groups with
            // that name are not counted.
            int count = 0;
            foreach (GroupTreeViewItem childNode in items)
            {
                if (selectedNode != childNode 
                    && childNode.GroupInfo == null
                    && childNode.Title == this.textItemName.Text)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// ノードのレベルを返す
        ///Returns the level of the node
        /// </summary>
        /// <param name="node">レベルを計算するノード
        /// Node to calculate the level</param>
        /// <returns>レベル
        /// Level</returns>
        private int GetNodeLevel(GroupTreeViewItem node)
        {
            // A top-level node's parent is the TreeView itself, so the chain stops there with
            // level 1. Each GroupTreeViewItem above the node adds 1, so a folder inside two
            // folders is level 3.
            int level = 1;

            if (node.Parent != null && node.Parent.GetType() == typeof(GroupTreeViewItem))
            {
                level += GetNodeLevel(node.Parent as GroupTreeViewItem);
            }
            return level;
        }
        /// <summary>
        /// ドロップ先で重複しないフォルダ名を返す
        ///Returns a folder name that is unique in the drop destination
        /// </summary>
        /// <param name="droppedFolder"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        private string GetNewFolderName(GroupTreeViewItem droppedFolder, ItemCollection destination)
        {
            // Returns the dropped folder's title unchanged unless another folder among the
            // destination items already has that title.
            APLog.Print("ASM300Ap", APLog.LogLevel.Debug, "GetNewFolderName() CurrentName = " + droppedFolder.Title);

            string distName = droppedFolder.Title;

            List<string> namesInDestination = new List<string>();
            foreach (GroupTreeViewItem item in destination)
            {
                // ドロップ先Nodeと同じ名前のFolder名はチェック外
                //Folder name with the same name as the drop destination Node is not checked
                if (droppedFolder != item && item.GroupInfo == null)
                {
                    // The dropped folder is excluded, so dropping it back into its own level does
                    // not clash with itself. Groups are excluded because only folder names have to
                    // differ.
                    namesInDestination.Add(item.Title);
                }
            }

            // 同じ名前があった場合、名前を変更する
            //If there is the same name, rename it
            if (namesInDestination.Contains(distName))
            {
                string suffix = " ({0})";
                distName = droppedFolder.Title;

                // Adding the suffix " (n)" can push a name past MAX_FOLDER_NAME_LENGTH. For a
                // longer name, everything from the last space onward is cut, which gives back the
                // base name to compare against and append to.
                if (droppedFolder.Title.Length > MAX_FOLDER_NAME_LENGTH)
                {
                    distName = droppedFolder.Title.Remove(droppedFolder.Title.LastIndexOf(' '));
                }

                // Existing names get the same cut, so a 16-character name that already carries "
                // (2)" is compared by its 16-character base.
                List<string> namesInCheck = new List<string>();
                foreach (string name in namesInDestination)
                {
                    string inCheck = name;
                    if (inCheck.Length > MAX_FOLDER_NAME_LENGTH)
                    {
                        inCheck = inCheck.Remove(inCheck.LastIndexOf(' '));
                    }
                    namesInCheck.Add(inCheck);
                }
                // The loop starts at 2 and returns the first candidate that is not among the
                // destination's full names. Dropping "Cam" where "Cam" and "Cam (2)" exist tries
                // "Cam (2)", which is taken, and then returns "Cam (3)". If the base is not in the
                // cut list, the base itself is the candidate.
                int i = 2;
                while (true)
                {
                    string resutlName = distName;
                    if (namesInCheck.Contains(distName))
                    {
                        resutlName = distName + string.Format(suffix, i);
                    }
                    i++;
                    if (!namesInDestination.Contains(resutlName))
                    {
                        distName = resutlName;
                        break;
                    }
                }
            }

            APLog.Print("ASM300Ap", APLog.LogLevel.Debug, "GetNewFolderName() NewName = " + distName);
            return distName;
        }
        /// <summary>
        /// ドロップアイテムのコピープロパティを指定
        ///Specify copy property of drop item
        /// </summary>
        /// <param name="droppedItem"></param>
        /// <param name="fontSize"></param>
        /// <param name="fontWeight"></param>
        /// <returns></returns>
        private GroupTreeViewItem GetDropItemCopy(GroupTreeViewItem droppedItem, double fontSize, FontWeight fontWeight)
        {
            //ドロップアイテムのコピーを作ってそれと置き換える
            //Make a copy of the dropped item and replace it
            GroupTreeViewItem item = new GroupTreeViewItem()
            {
                Title = droppedItem.Title,
                Icon = droppedItem.Icon,
                IconSelected = droppedItem.IconSelected,
                IconExpanded = droppedItem.IconExpanded,
                IconSelectionExpanded = droppedItem.IconSelectionExpanded,

                GroupInfo = droppedItem.GroupInfo,
                RegistFlg = droppedItem.RegistFlg,

                FontSize = fontSize,
                FontWeight = fontWeight
            };
            // The copy carries the title, icons, GroupInfo and RegistFlg with the given font, but
            // not TitleDetail or child items.
            return item;
        }
        /// <summary>
        /// ドロップアイテムのドロップ可能判定
        ///Determining whether a dropped item can be dropped
        /// </summary>
        /// <param name="destination"></param>
        /// <param name="droppedItem"></param>
        /// <returns></returns>
        private bool CheckDropAllowsNode(GroupTreeViewItem destination, GroupTreeViewItem droppedItem)
        {
            // A null destination means a drop on empty tree space, which is always allowed.
            if (destination != null)
            {
                //ドロップしようとしているツリー
                //The tree you are trying to drop
                if (destination == droppedItem)
                {
                    return false;
                }

                // Climbing the destination's parents refuses a drop onto the dragged node itself
                // or onto anything inside it, either of which would make the node its own
                // ancestor.
                if (destination.Parent != null && destination.Parent.GetType() == typeof(GroupTreeViewItem))
                {
                    if(!CheckDropAllowsNode((GroupTreeViewItem)destination.Parent, droppedItem))
                    {
                        return false;
                    }
                }

                // Further rules apply only when a folder is dragged: it may not go onto a group,
                // and the destination level plus the dragged subtree's depth must not exceed
                // MAX_HIERARCHY. A group may be dropped on any node except itself or its
                // descendants.
                if(droppedItem.GroupInfo == null)
                {
                    //ドロップしようとしているツリーがGroupInfoを持っているならNG
                    //NG if the tree you are trying to drop has GroupInfo
                    if (destination.GroupInfo != null)
                    {
                        return false;
                    }

                    //全体の階層の深さが最大階層数を超えていたらNG
                    //NG if the total depth of the hierarchy exceeds the maximum
                    int destinationLevel = GetNodeLevel(destination);
                    // For example, a destination at level 8 and a subtree depth of 2 give 10,
                    // which is allowed; a depth of 3 gives 11, which is refused.
                    int childLevel = GetChildNodeLevel(droppedItem);
                    if (destinationLevel + childLevel > MAX_HIERARCHY)
                    {

                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 子ノードを含む階層の深さを返す
        ///Returns the depth of the node including its children
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private int GetChildNodeLevel(GroupTreeViewItem node)
        {
            // Returns 1 plus the largest result among the children that have children of their
            // own; a child with no items adds 0. For folder F holding folder F2, which holds group
            // G, F2 gives 1 and F gives 2.
            int level = 1;
            int maxLevel = 0;

            foreach (GroupTreeViewItem item in node.Items)
            {
                int checkLevel = 0;
                if (item.Items.Count > 0)
                {
                    checkLevel = GetChildNodeLevel(item);
                }
                if (checkLevel > maxLevel)
                {
                    maxLevel = checkLevel;
                }
            }
            level += maxLevel;
            return level;
        }
        #endregion

        #region デバイスとして操作する時の設定関数
        /// <summary>
        /// デバイスに紐付けカメラ情報
        ///Device to link camera information
        /// </summary>
        /// <param name="deviceItem"></param>
        private void SetCameraInfo(DeviceTreeViewItem deviceItem)
        {
            // A device with no children goes into the first cell whose Image.Tag is null. A device
            // with children is expanded recursively, and its leaves take empty cells in tree
            // order. If every cell is taken, the device is not placed.
            int count = deviceItem.Items.Count;

            //カメラの場合はタグを
            if (count.Equals(0))
            {
                // A leaf whose equipment and camera IDs are both 0 is skipped.
                if (deviceItem.EquipmentID == 0 && deviceItem.CameraID == 0)
                {
                    return;
                }

                Dictionary<int, Grid> camList = new Dictionary<int, Grid>();
                //子要素のないカメラの場合は、グリッドに格納する
                //In the case of a camera without child elements, store it in the grid
                foreach (Grid ctrGrid in LayoutGrid.Children)
                {
                    Image image = null;
                    Viewbox vbox = null;
                    Border bdr = null;
                    GetGridItem(ctrGrid, ref bdr, ref image, ref vbox);
                    // Only the first empty cell is used. A device with CameraID 0 still fills the
                    // cell but gets no snapshot request; otherwise ImageSet loads a snapshot for
                    // this single cell.
                    if (image.Tag == null)
                    {
                        image.Tag = deviceItem;
                        if (deviceItem.CameraID == 0)
                        {
                            break;
                        }
                        camList.Add(deviceItem.CameraID, ctrGrid);
                        break;
                    }
                }

                foreach (int camID in camList.Keys)
                {
                    ImageSet(camID, camList);
                }
            }
            else
            {
                foreach (DeviceTreeViewItem innerDevice in deviceItem.Items)
                {
                    SetCameraInfo(innerDevice);
                }
            }
        }
        #endregion

        #region イベント処理
        #region Textboxのイベント

        /// <summary>
        /// 
        ///Set the original string when the group name is set.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textGroupName_TextChanged(object sender, RoutedEventArgs e)
        {
            // While the selected node has not been applied (RegistFlg 0), Apply stays disabled as
            // long as the name still equals the default text for the node's kind. Stored nodes,
            // and new nodes that have been renamed, follow the user's rights.
            GroupTreeViewItem item = this.GroupTreeView.SelectedItem as GroupTreeViewItem;
            if (item != null)
            {
                if (item.RegistFlg == 0)
                {
                    if (item.GroupInfo == null && this.textItemName.Text == DEFAULT_FOLDER_NAME)
                    {
                        ApplyBtn.IsEnabled = false;
                    }
                    else if (item.GroupInfo != null && this.textItemName.Text == DEFAULT_GROUP_NAME)
                    {
                        ApplyBtn.IsEnabled = false;
                    }
                    else
                    {
                        ApplyBtn.IsEnabled = this.UpdateButtonCheck();
                    }
                }
                else
                {
                    ApplyBtn.IsEnabled = this.UpdateButtonCheck();
                }
            }
        }

        #endregion
        #region Controlの処理

        #region GroupTreeViewItemイベント処理

        #region フィルター
        /// <summary>
        /// フィルター
        ///filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void textGroupListFilter_FilterButtonClick(object sender, FilterButtonClickEventArgs e)
        {
            // The search runs on a thread-pool task, and the handler returns to its caller at the
            // await. It works on the bound view-models from the last tree build.
            if (e.InputString != null && this._bindingSouceGroupList != null)
            {
                await Task.Run(() =>
                {
                    TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._bindingSouceGroupList);
                });
            }
        }
        /// <summary>
        /// フィルター
        ///filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void textCamFolFilter_FilterButtonClick(object sender, FilterButtonClickEventArgs e)
        {
            if (e.InputString != null)
            {
                // _dispDeviceTree decides which list is searched: the device list while devices
                // are shown, and the folder list otherwise.
                await Task.Run(() =>
                {
                    if (this._dispDeviceTree && this._bindingSouceDeviceList != null)
                    {
                        TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._bindingSouceDeviceList);
                    }
                    else if (this._bindingSouceFolderList != null)
                    {
                        TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._bindingSouceFolderList);
                    }
                });
            }
        }
        #endregion

        #region 新規グループボタン
        /// <summary>
        /// 新規グループ追加
        ///New group added
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewGroupBtn_Click(object sender, RoutedEventArgs e)
        {
            // New-group mode locks the group tree and unsubscribes its filter until ApplyBtn_Click
            // or CancelBtn_Click subscribes it again. Removing with a new delegate instance works
            // because delegates with the same target and method compare equal.
            this.GroupTreeView.IsEnabled = false;
            textGroupListFilter.Filter -= new FilterButtonClickEventHandler(textGroupListFilter_FilterButtonClick);
            textGroupListFilter.IsEnabled = false;
            this.textGroupListFilter.Text = null;
            this.textItemName.IsEnabled = true;
            this.textItemDetail.IsEnabled = true;
            this.CamRbtn.IsEnabled = true;
            this.CamRbtn.IsChecked = true;
            this.FolderRbtn.IsEnabled = true;
            this.textCamFolFilter.IsEnabled = false;
            this.textCamFolFilter.Text = null;
            this.DeviceTreeView.Items.Clear();
            // Shows the device list, enables the layout buttons and starts from an empty four-cell
            // layout.
            SetDeviceTree();
            this.LayoutToolBar.IsEnabled = true;
            this.LayoutIconnStatus(true);
            this.LayoutGrid.Children.Clear();
            this.LayoutGrid.RowDefinitions.Clear();
            this.LayoutGrid.ColumnDefinitions.Clear();
            // Besides building the cells, this handler sets _screenCount to 4, which the group
            // icon below is chosen from. It may also enable Apply, which the end of this method
            // disables again.
            DisplaySplit_PANEL_4_Click(null, null);
            NewGroupBtn.IsEnabled = false;
            NewFolderBtn.IsEnabled = false;
            ContextAddButton.IsEnabled = false;
            DeleteBtn.IsEnabled = false;
            CancelBtn.IsEnabled = true;
            ClearPreview();

            GroupTreeViewItem selectedNode = GroupTreeView.SelectedItem as GroupTreeViewItem;
            ItemCollection addItemsCollection = null;
            int index = 0;

            GroupTreeViewItem newItem = new GroupTreeViewItem();
            newItem.Title = DEFAULT_GROUP_NAME;
            newItem.Icon = ResourceAssistant.GetGroupIcon(_screenCount);
            // RegistFlg 0 marks the node as not yet stored. GetHierarchyInfo skips it, and
            // textGroupName_TextChanged keeps Apply off while it still has the default name.
            newItem.RegistFlg = 0;

            // A non-null GroupInfo is what marks a node as a group rather than a folder throughout
            // this class.
            CameraGroupModel ginfo = new CameraGroupModel();
            ginfo.GroupName = DEFAULT_GROUP_NAME;
            newItem.GroupInfo = ginfo;

            textItemName.Text = newItem.GroupInfo.GroupName;
            textItemDetail.Text = "";
            // With nothing selected, the group is appended at the top level. With a folder
            // selected, it is appended to that folder, and the folder is expanded. With a group
            // selected, it is appended after the last item of that group's parent.
            if (selectedNode == null)
            {
                // GroupTreeViewに新規グループを追加
                // Add new group to GroupTreeView
                GroupTreeView.Items.Add(newItem);

            }
            else
            {
                if (selectedNode.GroupInfo == null)
                {
                    // 現在選択しているフォルダー内に新規グループを追加
                    // Add a new group in the currently selected folder
                    addItemsCollection = selectedNode.Items;

                    selectedNode.IsExpanded = true;
                    index = addItemsCollection.Count;
                    addItemsCollection.Insert(index, newItem);
                }
                else
                {
                    // 親Group内に新規グループを追加
                    // Add new group in parent group
                    ItemsControl parentControl = (GroupTreeView.SelectedItem as ItemsControl).Parent as ItemsControl;
                    index = (parentControl == null ? GroupTreeView : parentControl).Items.Count;
                    parentControl.Items.Insert(index, newItem);
                }
            }

            // Selecting the new node matters because ApplyBtn_Click works on
            // GroupTreeView.SelectedItem.
            newItem.IsSelected = true;

            // The count already includes the new group; reaching 400 disables the button.
            int numberOfGroups = GetGroupNodeCount(GroupTreeView.Items);
            if (numberOfGroups >= MAX_GROUP_NUM)
            {
                NewGroupBtn.IsEnabled = false;
            }
            textGroupNum.Text = numberOfGroups.ToString() + "/" + MAX_GROUP_NUM.ToString();
            ApplyBtn.IsEnabled = false;
        }
        #endregion
        #region 新規フォルダボタン
        /// <summary>
        /// 新規フォルダ追加
        ///Add new folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewFolderBtn_Click(object sender, RoutedEventArgs e)
        {
            // InitDisplay first resets the layout and device panels. Folder-edit mode then locks
            // the tree and leaves only the name and detail boxes editable.
            this.InitDisplay();

            this.GroupTreeView.IsEnabled = false;
            textGroupListFilter.Filter -= new FilterButtonClickEventHandler(textGroupListFilter_FilterButtonClick);
            textGroupListFilter.IsEnabled = false;
            this.textGroupListFilter.Text = null;
            this.textItemName.IsEnabled = true;
            this.textItemDetail.IsEnabled = true;
            NewGroupBtn.IsEnabled = false;
            NewFolderBtn.IsEnabled = false;
            ContextAddButton.IsEnabled = false;
            DeleteBtn.IsEnabled = false;
            CancelBtn.IsEnabled = true;
            LayoutToolBar.IsEnabled = false;
            LayoutIconnStatus(false);

            GroupTreeViewItem selectedNode = GroupTreeView.SelectedItem as GroupTreeViewItem;
            ItemCollection addItemsCollection = null;
            int index = 0;

            GroupTreeViewItem newItem = new GroupTreeViewItem();
            newItem.Title = DEFAULT_FOLDER_NAME;
            newItem.Icon = ResourceAssistant.GetFolderIcon(0);
            newItem.IconSelected = ResourceAssistant.GetFolderIcon(1);
            newItem.IconExpanded = ResourceAssistant.GetFolderIcon(2);
            newItem.IconSelectionExpanded = ResourceAssistant.GetFolderIcon(3);
            // RegistFlg 0 keeps the folder out of the saved hierarchy until Apply sets it to 1.
            // Icons 0 to 3 cover the normal, selected, expanded and selected-expanded states.
            newItem.RegistFlg = 0;

            textItemName.Text = newItem.Title;
            textItemDetail.Text = "";
            // A new folder goes straight after the last folder at the chosen level, so folders
            // stay ahead of groups. The level is the top level when nothing is selected, the
            // inside of a selected folder, or the level of a selected group.
            if (selectedNode == null)
            {
                //GroupTreeViewに新規フォルダを追加
                //Add new folder to GroupTreeView
                addItemsCollection = GroupTreeView.Items;

                //親がいない場合は、返却情報からフォルダが末尾にあるかどうかを確認する
                //If there is no parent, check if the folder is at the end from the return information.
                index = this.GetLastFolderNodeIndex(addItemsCollection) + 1;
                addItemsCollection.Insert(index, newItem);
            }
            else
            {
                if (selectedNode.GroupInfo == null)
                {
                    //現在選択しているフォルダーの末尾に新規フォルダを追加
                    //Add a new folder to the end of the currently selected folder
                    addItemsCollection = selectedNode.Items;

                    selectedNode.IsExpanded = true;
                    //親の末尾がフォルダならその直後のインデックスを、
                    //そうでないなら親の末尾のインデックスを計算する
                    //If the end of the parent is a folder, the index immediately after that index
                    //If not, calculate the tail index of the parent
                    index = this.GetLastFolderNodeIndex(addItemsCollection) + 1;
                    addItemsCollection.Insert(index, newItem);
                }
                else
                {
                    //親Group（フォルダーの親）の末尾に新規フォルダを追加
                    ItemsControl parentControl = (GroupTreeView.SelectedItem as ItemsControl).Parent as ItemsControl;
                    ItemCollection ic = (parentControl == null ? GroupTreeView : parentControl).Items;

                    //親の末尾がフォルダならその直後のインデックスを、
                    //そうでないなら親の末尾のインデックスを計算する
                    //If the end of the parent is a folder, the index immediately after that index
                    //If not, calculate the tail index of the parent
                    index = this.GetLastFolderNodeIndex(ic)+1;
                    parentControl.Items.Insert(index, newItem);
                }
            }

            // The new folder becomes the selection, so ApplyBtn_Click names it.
            newItem.IsSelected = true;

            // The count includes the new folder; at 1000 the folder button and the context add
            // item are disabled.
            var numberOfFolders = this.GetHierarchyNodeCount(GroupTreeView.Items);
            if(numberOfFolders >= MAX_FOLDER_NUM)
            {
                NewFolderBtn.IsEnabled = false;
                ContextAddButton.IsEnabled = false;
            }
            textFolderNum.Text = numberOfFolders.ToString() + "/" + MAX_FOLDER_NUM.ToString();
            ApplyBtn.IsEnabled = false;
        }
        #endregion

        #region 削除ボタン
        /// <summary>
        /// 削除ボタンクリック時の処理
        ///Processing when clicking the delete button
        /// </summary>
        /// <param name="sender">DeleteBtn</param>
        /// <param name="e">マウスクリックイベント</param>
        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            #region 管理者モードチェック

            // Rights are read again from the database. An AdminFlag of 0 shows a message and stops
            // before anything is deleted.
            UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (userInfo.AdminFlag == 0)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK,
                    MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }
            #endregion

            GroupTreeViewItem selectedNode = GroupTreeView.SelectedItem as GroupTreeViewItem;
            if (selectedNode == null)
            {
                return;
            }
            // A group node goes through DeleteGroupInfo, which asks for confirmation and deletes
            // the group from the database. A false result leaves the tree untouched.
            if (selectedNode.GroupInfo != null)
            {
                Collection<GroupSettingModel> selectedGroups = GetSelectedGroups();

                if (selectedGroups.Count < 1)
                {
                    return;
                }

                if (!DeleteGroupInfo(selectedGroups, selectedNode))
                {
                    return;
                }

            }
            else
            {
                // For a folder, every group beneath it is gathered and deleted through
                // DeleteGroupInfo, while an empty folder only needs a confirmation. The folder
                // itself leaves storage when the hierarchy is saved without it below.
                Collection<GroupSettingModel> selectedGroups = new Collection<GroupSettingModel>();
                foreach (GroupTreeViewItem childNode in selectedNode.Items)
                {
                    GetALlDeleteGroupInfo(childNode, ref selectedGroups);
                }
                if (selectedGroups.Count > 0)
                {
                    if (!DeleteGroupInfo(selectedGroups, selectedNode))
                    {
                        return;
                    }
                }
                else
                {
                    if (MessageBox.Show(Properties.Resources.TAB_SET_0005_0003, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }

            }

            //GroupTreeViewItemの削除(実状態)
            ((selectedNode.Parent as ItemsControl).Items).Remove(selectedNode);

            //入替え使った直後のツリー状態をDBに保存する
            List<HierarchySettingModel> hierarList;
            // The hierarchy is saved from the tree after the removal. This save is also what
            // stores folders and any moves made by drag and drop.
            List<HierarchyGroupModel> hieGroupList;
            GetHierarchyInfo(out hierarList, out hieGroupList);
            ASDBRemoteObjectManager.Instance.ASDB.SetGroupHierarchyInfo(hierarList, hieGroupList);
           

            int folderNameLenght = 0;
            //ベーシックのみ場合はDB値の 64 ではなく 16をTreeに渡すように修正
            //In the case of Basic only, it is modified to pass 16 to Tree instead of 64 of DB value
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FunctionASE) == false)
            {
                folderNameLenght = MAX_FOLDER_NAME_LENGTH;
            }
            else
            {
                folderNameLenght = 64;
            }

            // The old view-model list is kept so that expansion state can be copied onto the
            // rebuilt tree.
            List<TreeViewItemViewModel> prevGroupList = this._bindingSouceGroupList;
            //入替え使った直後のツリー状態を再表示する
            //Redisplay the tree state immediately after using the replacement

            _bindingSouceGroupList = new List<TreeViewItemViewModel>();
            GroupTreeView.Items.Clear();
            // The tree is rebuilt by the helper with the same name length and font as at start-up,
            // and expansion is then restored from the old list.
            TreeViewItemAssistant.SetGroupTreeViewItems(GroupTreeView.Items, out _bindingSouceGroupList, folderNameLenght, FONT_SIZE_S, null);
            SetPrevIsExpandedGroupList(prevGroupList, _bindingSouceGroupList);
            foreach (TreeViewItem rootNode in GroupTreeView.Items)
            {
                rootNode.FontSize = FONT_SIZE_M;
                rootNode.FontWeight = FontWeights.Bold;
            }

            InitDisplay();
        }
        #endregion

        #region ツリー状態
        /// <summary>
        /// 相プースセレクト(カメラ)
        ///Phase plush select (camera)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CamRbtn_Click(object sender, RoutedEventArgs e)
        {
            // Each click rebuilds the device list from scratch and clears the filter;
            // FolderRbtn_Click does the same for the folder list.
            this.SetDeviceTree();
        }
        /// <summary>
        /// ツリーノード状態変更に伴うツリーの再構成(フォルダ)
        ///Reconstructing the tree due to changes in the tree node status (folder)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FolderRbtn_Click(object sender, RoutedEventArgs e)
        {
            this.SetFolderTree();
        }
        #region レイアウトボタン
        /// <summary>
        /// 1画面表示
        //1 screen display
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DisplaySplit_1_Click(object sender, RoutedEventArgs e)
        {
            // Every layout handler follows the same steps: it sets rows and columns, builds the
            // cells for a code, stores the code, and enables Apply according to the user's rights.
            // Building cells empties LayoutGrid.Children, so changing the layout drops all camera
            // assignments. DisplaySplit_1_Click and DisplaySplit_PANEL_1_Click are identical.
            CreateLayout(1, 1);
            CreateImage(1);
            _screenCount = 1;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }
        /// <summary>
        /// 横2画面表示
        //Horizontal 2 screen display
        /// </summary>
        private void DisplaySplit_2A_Click(object sender, RoutedEventArgs e)
        {
            // CreateLayout takes rows and then columns, so this gives two rows of one column: one
            // cell above another.
            CreateLayout(2, 1);
            CreateImage(201);
            _screenCount = 201;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }
        /// <summary>
        /// 縦2画面表示
        /// </summary>
        private void DisplaySplit_2B_Click(object sender, RoutedEventArgs e)
        {
            // One row of two columns, giving two cells side by side.
            CreateLayout(1, 2);
            CreateImage(202);
            _screenCount = 202;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }

        /// <summary>
        /// 3画面表示
        /// </summary>
        private void DisplaySplit_3A_Click(object sender, RoutedEventArgs e)
        {
            // Both 3A and 3B use a 2x2 grid; only the cell spans that CreateImage chooses differ.
            CreateLayout(2, 2);
            CreateImage(301);
            _screenCount = 301;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }
        private void DisplaySplit_3B_Click(object sender, RoutedEventArgs e)
        {
            CreateLayout(2, 2);
            CreateImage(302);
            _screenCount = 302;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }
        private void DisplaySplit_3C_Click(object sender, RoutedEventArgs e)
        {
            // One row of three columns, which CreateImage fills with three equal cells.
            CreateLayout(1, 3);
            CreateImage(303);
            _screenCount = 303;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }
        #region PANEL

        private void DisplaySplit_PANEL_1_Click(object sender, RoutedEventArgs e)
        {
            this.CreateLayout(1, 1);
            this.CreateImage(1);
            _screenCount = 1;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_2A_Click(object sender, RoutedEventArgs e)
        {
            CreateLayout(2, 1);
            CreateImage(201);
            _screenCount = 201;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_2B_Click(object sender, RoutedEventArgs e)
        {
            CreateLayout(1, 2);
            CreateImage(202);
            _screenCount = 202;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_3A_Click(object sender, RoutedEventArgs e)
        {
            CreateLayout(2, 2);
            CreateImage(301);
            _screenCount = 301;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_3B_Click(object sender, RoutedEventArgs e)
        {
            this.CreateLayout(2, 2);
            this.CreateImage(302);
            _screenCount = 302;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_3C_Click(object sender, RoutedEventArgs e)
        {
            CreateLayout(1, 3);
            CreateImage(303);
            _screenCount = 303;
            ApplyBtn.IsEnabled = this.UpdateButtonCheck();
        }


        private void DisplaySplit_PANEL_4_Click(object sender, RoutedEventArgs e)
        {
            // Four equal cells in a 2x2 grid. This is the layout for new groups and for unknown
            // stored codes.
            CreateLayout(2, 2);
            CreateImage(4);
            _screenCount = 4;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        // No.159 4vs1設定の追加
        private void DisplaySplit_PANEL_4A_Click(object sender, RoutedEventArgs e)
        {
            // Builds exactly the same four cells as code 4; only the code stored in _screenCount,
            // and therefore saved with the group, differs. The 402, 403 and 404 handlers below do
            // the same.
            CreateLayout(2, 2);
            CreateImage(4);
            _screenCount = 401;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }
        // No.159 4vs1設定の追加

        // No.162 1vs4を設ける
        private void DisplaySplit_PANEL_4B_Click(object sender, RoutedEventArgs e)
        {
            CreateLayout(2, 2);
            CreateImage(4);
            _screenCount = 402;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_4C_Click(object sender, RoutedEventArgs e)
        {
            CreateLayout(2, 2);
            CreateImage(4);
            _screenCount = 403;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_4D_Click(object sender, RoutedEventArgs e)
        {
            CreateLayout(2, 2);
            CreateImage(4);
            _screenCount = 404;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_4E_Click(object sender, RoutedEventArgs e)
        {
            // One row of four columns holding four equal cells.
            CreateLayout(1, 4);
            CreateImage(405);
            _screenCount = 405;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }
        // No.162 1vs4を設ける

        private void DisplaySplit_PANEL_5_Click(object sender, RoutedEventArgs e)
        {
            // A 3x3 grid holding five cells: two full-height columns and a third column of three.
            CreateLayout(3, 3);
            CreateImage(5);
            _screenCount = 5;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_6_Click(object sender, RoutedEventArgs e)
        {
            // Two rows of three columns, giving six equal cells.
            CreateLayout(2, 3);
            CreateImage(6);
            _screenCount = 6;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        // ANALYSIS_20 MOTOR_CAMERA_INFO 画面追加  >>>>>>>>>>>>>>>>>>
        //ANALYSIS_20 MOTOR_CAMERA_INFO Screen addition >>>>>>>>>>>>>
        private void DisplaySplit_PANEL_6A_Click(object sender, RoutedEventArgs e)
        {
            // Three rows of four columns holding six cells, as laid out in CreateImage.
            CreateLayout(3, 4);
            CreateImage(603);
            _screenCount = 603;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }
        // ANALYSIS_20 MOTOR_CAMERA_INFO 画面追加  <<<<<<<<<<<<<<<<<<

        private void DisplaySplit_PANEL_7_Click(object sender, RoutedEventArgs e)
        {
            // A 4x4 grid holding seven cells.
            CreateLayout(4, 4);
            CreateImage(7);
            _screenCount = 7;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        // ANALYSIS_31 MET_INFO 画面追加	>>>>>>>>>>>>>>>>>>
        //ANALYSIS_31 Add MET_INFO screen>>>>>>>>>>>>>>>>>>
        private void DisplaySplit_PANEL_7A_Click(object sender, RoutedEventArgs e)
        {
            // A 3x3 grid holding seven cells, with a tall middle column.
            CreateLayout(3, 3);
            CreateImage(701);
            _screenCount = 701;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }
        // ANALYSIS_31 MET_INFO 画面追加	<<<<<<<<<<<<<<<<<<

        private void DisplaySplit_PANEL_9_Click(object sender, RoutedEventArgs e)
        {
            // A 3x3 grid of nine equal cells.
            CreateLayout(3, 3);
            CreateImage(9);
            _screenCount = 9;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_10_Click(object sender, RoutedEventArgs e)
        {
            // A 4x4 grid holding ten cells.
            CreateLayout(4, 4);
            CreateImage(10);
            _screenCount = 10;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_13_Click(object sender, RoutedEventArgs e)
        {
            // A 4x4 grid holding thirteen cells.
            CreateLayout(4, 4);
            CreateImage(13);
            _screenCount = 13;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_16_Click(object sender, RoutedEventArgs e)
        {
            // A 4x4 grid of sixteen equal cells.
            CreateLayout(4, 4);
            CreateImage(16);
            _screenCount = 16;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_25_Click(object sender, RoutedEventArgs e)
        {
            // A 5x5 grid of 25 equal cells. This button and those for 36, 49 and 64 are disabled
            // or hidden under the option and lineup test.
            CreateLayout(5, 5);
            CreateImage(25);
            _screenCount = 25;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_36_Click(object sender, RoutedEventArgs e)
        {
            CreateLayout(6, 6);
            CreateImage(36);
            _screenCount = 36;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        private void DisplaySplit_PANEL_49_Click(object sender, RoutedEventArgs e)
        {
            CreateLayout(7, 7);
            CreateImage(49);
            _screenCount = 49;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }

        //No.400 4vs4モードの追加
        //Add 4vs4 mode No.400
        private void DisplaySplit_PANEL_64_Click(object sender, RoutedEventArgs e)
        {
            // An 8x8 grid of 64 equal cells.
            CreateLayout(8, 8);
            CreateImage(64);
            _screenCount = 64;
            ApplyBtn.IsEnabled = UpdateButtonCheck();
        }
        //No.400 4vs4モードの追加
        #endregion
        #endregion
        #endregion

        #region 登録ボタン処理

        #region Apply

        private void ApplyBtn_Click(object sender, RoutedEventArgs e)
        {
            #region 管理者モードチェック
            //Administrator mode check
            // 2019/02/07 権限チェック追加
            //2019/02/07 Authority check added
            UserDataModel userInfo = null;
            // Rights are read again at the moment of saving; an AdminFlag of 0 stops with a
            // message.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (userInfo.AdminFlag == 0)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK,
                    MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }
            #endregion
            // Check validity of Field frame
            //Check validity of Field frame
            if (!this.CheckCameraGroupInfo())
            {
                // CheckCameraGroupInfo has already marked the invalid boxes red. The message
                // explains the problem, and nothing is saved. The same validation covers folder
                // names.
                MessageBox.Show(Properties.Resources.TAB_SET_0002_0005_001, Properties.Resources.COMMON_0007, MessageBoxButton.OK,
                    MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }

            // Removing before adding leaves exactly one subscription, whether or not an edit mode
            // removed it earlier. This runs before the null-selection return below.
            textGroupListFilter.Filter -= new FilterButtonClickEventHandler(textGroupListFilter_FilterButtonClick);
            textGroupListFilter.Filter += new FilterButtonClickEventHandler(textGroupListFilter_FilterButtonClick);

            // Apply works on the current selection. With nothing selected it returns and leaves
            // the editing state as it is.
            GroupTreeViewItem selectedNode = GroupTreeView.SelectedItem as GroupTreeViewItem;
            if (selectedNode == null)
            {
                return;
            }
            // In the group branch, the name must not be used by another group, and the group
            // itself is stored before the hierarchy save below. That ordering lets the save find
            // the group by name in the stored group list.
            if (selectedNode.GroupInfo != null)
            {
                //同階層にあるグループ名と同じ名前かチェックする
                //Check if the name is the same as the group name in the same hierarchy
                if (GetGroupNameList(GroupTreeView.Items, selectedNode) > 0)
                {
                    textItemName.Background = this._redBrush;
                    MessageBox.Show(Properties.Resources.TAB_SET_0005_0001, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // A red name left by an earlier failed attempt is reset once the name passes.
                if (textItemName.Background.Equals(this._redBrush))
                {
                    textItemName.Background = this._baseBrush;
                }
                //状態を確認して　追加　or 更新処理
                //Check the status and add or update processing
                //表示ツリーのITEMを追加or修正
                //Add or fix ITEM of display tree
                //GroupSettingInfoに情報を詰める
                //Fill GroupSettingInfo with information
                GroupSettingModel info = SetCameraGroupInfo();
                // RegistFlg 0 means the node has never been stored, so it is added. Otherwise the
                // existing record, identified by the sequence number from _groupInfo, is updated.
                if (selectedNode.RegistFlg == 0)
                {
                    _EditType = 0;
                }
                else
                {
                    _EditType = 1;
                }

                // errorFlg becomes true only when the database call returns 0. Only then are the
                // node's title, detail and RegistFlg 1 set; a false value leads to the warning
                // below.
                bool errorFlg = false;
                if (_EditType == 0)
                {
                    if (0 == ASDBRemoteObjectManager.Instance.ASDB.AddGroupSetting(info))
                    {
                        errorFlg = true;
                        selectedNode.Title = textItemName.Text;
                        selectedNode.TitleDetail = textItemDetail.Text;
                        selectedNode.RegistFlg = 1;
                    }
                }
                else
                {
                    if (0 == ASDBRemoteObjectManager.Instance.ASDB.UpdateGroupSetting(info))
                    {
                        errorFlg = true;
                        selectedNode.Title = textItemName.Text;
                        selectedNode.TitleDetail = textItemDetail.Text;
                        selectedNode.RegistFlg = 1;
                    }
                }


                // On failure the method returns before the hierarchy save and the rebuild, so the
                // tree and the editing fields stay as they were.
                if (!errorFlg)
                {
                    MessageBox.Show(Properties.Resources.TAB_SET_0005_0001, Properties.Resources.COMMON_0010, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

            }
            else
            {
                // In the folder branch only siblings are compared, and no separate record is
                // written. The new title and RegistFlg 1 reach the database through the hierarchy
                // save below.
                ItemsControl parentContainer = selectedNode.Parent as ItemsControl;

                //同階層にあるフォルダ名と同じ名前かチェックする
                //Check if the name is the same as the folder name in the same hierarchy
                if (GetFolderNameList(parentContainer.Items, selectedNode) > 0)
                {
                    textItemName.Background = this._redBrush;
                    MessageBox.Show(Properties.Resources.TAB_SET_0005_0001, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                if (textItemName.Background.Equals(this._redBrush))
                {
                    textItemName.Background = this._baseBrush;
                }
                selectedNode.Title = textItemName.Text;
                selectedNode.TitleDetail = textItemDetail.Text;
                selectedNode.RegistFlg = 1;
            }


            //入替え使った直後のツリー状態をDBに保存する
            //Save the tree state immediately after using replacement to DB
            List<HierarchySettingModel> hierarList;
            // Both branches save the whole tree: folders with their IDs and parents, and groups
            // with their folder and order. This includes any drag-and-drop moves made before
            // Apply.
            List<HierarchyGroupModel> hieGroupList;
            GetHierarchyInfo(out hierarList, out hieGroupList);
            ASDBRemoteObjectManager.Instance.ASDB.SetGroupHierarchyInfo(hierarList, hieGroupList);
            

            int folderNameLenght = 0;
            //ベーシックのみ場合はDB値の 64 ではなく 16をTreeに渡すように修正
            //In the case of Basic only, modify to pass 16 to Tree instead of 64 of DB value
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FunctionASE) == false)
            {
                folderNameLenght = MAX_FOLDER_NAME_LENGTH;
            }
            else
            {
                folderNameLenght = 64;
            }

            // Expansion state from the old list is copied onto the rebuilt tree, so folders that
            // the user had open stay open.
            List<TreeViewItemViewModel> prevGroupList = this._bindingSouceGroupList;
            //入替え使った直後のツリー状態を再表示する
            //Redisplay the tree state immediately after using the replacement
            _bindingSouceGroupList = new List<TreeViewItemViewModel>();
            GroupTreeView.Items.Clear();
            TreeViewItemAssistant.SetGroupTreeViewItems(GroupTreeView.Items, out _bindingSouceGroupList, folderNameLenght, FONT_SIZE_S, null);
            SetPrevIsExpandedGroupList(prevGroupList, _bindingSouceGroupList);
            foreach (TreeViewItem rootNode in GroupTreeView.Items)
            {
                rootNode.FontSize = this.FONT_SIZE_M;
                rootNode.FontWeight = FontWeights.Bold;
            }

            // After the reset to idle, a Group change notification and then a RebootChild
            // notification are raised, with the wait cursor shown while the second one runs.
            InitDisplay();
            // グループの変更通知。
            //Group change notification.
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Group);

            // No.026 変更後のグループ情報をGUIコンポーネントで保持しているためPanel配下を再起動
            // No.026 Restart Panel line because group information after change is held by GUI component
            // 待機カーソルにする
            //Make wait cursor
            this.Cursor = Cursors.Wait;

            // 配下をReboot
            //Reboot the following
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.RebootChild);

            // カーソルを矢印に戻す
            //Return cursor to arrow
            this.Cursor = Cursors.Arrow;
        }

        #endregion

        #region Cancel

        /// <summary>
        /// キャンセル処理
        ///Cancellation process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {

            // Cancel writes nothing. The tree is rebuilt, which drops new nodes, renames and moves
            // that were not applied, and expansion state is not restored.
            int folderNameLenght = 0;
            //ベーシックのみ場合はDB値の 64 ではなく 16をTreeに渡すように修正
            //In the case of Basic only, modify to pass 16 to Tree instead of 64 of DB value
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FunctionASE) == false)
            {
                folderNameLenght = MAX_FOLDER_NAME_LENGTH;
            }
            else
            {
                folderNameLenght = 64;
            }

            // The filter handler is subscribed again exactly once, which undoes the removal made
            // by the New buttons.
            textGroupListFilter.Filter -= new FilterButtonClickEventHandler(textGroupListFilter_FilterButtonClick);
            textGroupListFilter.Filter += new FilterButtonClickEventHandler(textGroupListFilter_FilterButtonClick);

            GroupTreeView.Items.Clear();
            TreeViewItemAssistant.SetGroupTreeViewItems(GroupTreeView.Items, out _bindingSouceGroupList, folderNameLenght, FONT_SIZE_S, null);
            foreach (TreeViewItem rootNode in GroupTreeView.Items)
            {
                rootNode.FontSize = FONT_SIZE_M;
                rootNode.FontWeight = FontWeights.Bold;
            }

            InitDisplay();
        }
        #endregion

        #endregion

        #region グループツリー上での操作
        #region レイアウトのグループクリア

        private void LayoutDelBtn_Click(object sender, RoutedEventArgs e)
        {
            // Empties only the cell that matches _selectedGrid. Its Tag, image and Viewbox text
            // are cleared, along with the preview if the cell held a device, and its border
            // returns to normal in either case.
            foreach (Grid ctrGrid in LayoutGrid.Children)
            {
                if (ctrGrid == this._selectedGrid)
                {
                    Image image = null;
                    Viewbox vbox = null;
                    Border bdr = null;
                    GetGridItem(ctrGrid, ref bdr, ref image, ref vbox);

                    if (image.Tag != null)
                    {
                        image.Tag = null;
                        image.Source = null;
                        vbox.Visibility = Visibility.Hidden;
                        ClearPreview();
                    }
                    bdr.BorderBrush = this._baseBrush;
                    break;
                }
            }
        }
        #endregion
        /// <summary>
        /// 右クリックした位置のアイテムを選択状態にする
        ///Select the item at the right-clicked position
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupTreeView_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Selects the item under the pointer, so the context menu acts on that item rather
            // than on the previous selection.
            GroupTreeViewItem overItem = GetTreeViewItemFromPoint(GroupTreeView, e.GetPosition(GroupTreeView));
            if (overItem != null)
            {
                overItem.IsSelected = true;
                return;
            }

            DeviceTreeViewItem selectedNode = GroupTreeView.SelectedItem as DeviceTreeViewItem;
            if (selectedNode != null)
            {
                selectedNode.IsSelected = false;
            }
        }

        /// <summary>
        /// 左クリックするとアイテムを選択状態にしてカメラリストボタンを使えるようにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupTreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The pressed item is selected and given a MouseMove handler, which starts a drag. The
            // handler is removed on button release or after the drag. For a folder, the folder
            // buttons follow IsAddFolder.
            GroupTreeViewItem overItem = GetTreeViewItemFromPoint(GroupTreeView, e.GetPosition(GroupTreeView));
            if (overItem != null)
            {
                overItem.IsSelected = true;
                overItem.MouseMove += new MouseEventHandler(GroupTreeViewItem_MouseMove);
                if (overItem.GroupInfo == null)
                {
                    if(this.IsAddFolder(overItem) == false)
                    {
                        NewFolderBtn.IsEnabled = false;
                        ContextAddButton.IsEnabled = false;
                    }
                    else
                    {
                        NewFolderBtn.IsEnabled = true;
                        ContextAddButton.IsEnabled = true;
                    }
                }
            }
            else
            {
                // A press on empty space clears the selection and recomputes the button states for
                // the node that was selected. It then returns without clearing the preview.
                GroupTreeViewItem selectedNode = GroupTreeView.SelectedItem as GroupTreeViewItem;
                if (selectedNode != null)
                {
                    selectedNode.IsSelected = false;

                    if(this.GetGroupNodeCount(GroupTreeView.Items) >= MAX_GROUP_NUM)
                    {
                        NewGroupBtn.IsEnabled = false;
                    }

                     if(this.IsAddFolder(selectedNode) == false)
                     {
                         NewFolderBtn.IsEnabled = false;
                         ContextAddButton.IsEnabled = false;
                     }
                     else
                     {
                         NewFolderBtn.IsEnabled = true;
                         ContextAddButton.IsEnabled = true;
                     }
                }
                return;
            }

            // Clicking an item clears the preview; the panels are filled when the button is
            // released.
            ClearPreview();
        }

        /// <summary>
        /// 左クリックを話したら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupTreeView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The release does the loading. It removes the drag handler, sets the folder buttons,
            // and enables the name, detail, delete and cancel controls for the selected node.
            GroupTreeViewItem selectedNode = GroupTreeView.SelectedItem as GroupTreeViewItem;
            if (selectedNode == null)
            {
                return;
            }
            selectedNode.MouseMove -= new MouseEventHandler(GroupTreeViewItem_MouseMove);

            if (this.IsAddFolder(selectedNode) == false)
            {
                NewFolderBtn.IsEnabled = false;
                ContextAddButton.IsEnabled = false;
            }
            else
            {
                NewFolderBtn.IsEnabled = true;
                ContextAddButton.IsEnabled = true;
            }

            textItemName.IsEnabled = true;
            textItemDetail.IsEnabled = true;
            DeleteBtn.IsEnabled = true;
            CancelBtn.IsEnabled = true;

            // A group node loads its layout and cameras; a folder clears the device and layout
            // panels instead.
            CameraGroupModel ginfo = selectedNode.GroupInfo;
            if (ginfo != null)
            {
                // While an earlier load is still in progress, this call returns here without
                // loading.
                if (!_procFlg)
                {
                    return;
                }
                _procFlg = false;
                CamRbtn.IsEnabled = true;
                CamRbtn.IsChecked = true;
                FolderRbtn.IsEnabled = true;

                // グループ情報を取得する
                //Get group information

                if (!_dispDeviceTree)
                {
                    // The device list is rebuilt only when the folder list or nothing is shown,
                    // which keeps an existing device list and its filter text.
                    SetDeviceTree();
                }


                textItemName.Text = selectedNode.Title;
                textItemDetail.Text = selectedNode.TitleDetail;
                // The stored layout code drives SetLayout, which builds fresh empty cells before
                // the stored cameras are placed.
                this._screenCount = ginfo.ScreenCount;
                LayoutToolBar.IsEnabled = true;
                LayoutIconnStatus(true);
                SetLayout(_screenCount);

                UIElementCollection ginfoCollection = LayoutGrid.Children;
                Collection<CameraGroupDataModel> settingInfoList = ginfo.CameraGroupData;
                //camID,ctrGridの対応リスト作成
                if (ginfo.CameraGroupData != null)
                {
                    // Each stored entry goes to the cell whose index is AreaNo minus 1, so AreaNo
                    // 3 goes to the third cell. Entries beyond the number of cells find no cell
                    // and are ignored.
                    Dictionary<int, Grid> camList = new Dictionary<int, Grid>();
                    foreach (Grid ctrGrid in ginfoCollection)
                    {
                        int index = LayoutGrid.Children.IndexOf(ctrGrid);
                        foreach (CameraGroupDataModel info in settingInfoList)
                        {
                            if (info.AreaNo - 1 == index)
                            {
                                Image image = null;
                                Viewbox vbox = null;
                                Border bdr = null;
                                GetGridItem(ctrGrid, ref bdr, ref image, ref vbox);
                                // The cell gets a new DeviceTreeViewItem built from the stored
                                // data rather than a node of DeviceTreeView. It carries the
                                // EquipmentID and CameraID that SetCameraGroupInfo and OnDrop
                                // read.
                                DeviceTreeViewItem dev = new DeviceTreeViewItem()
                                {
                                    Icon = ResourceAssistant.GetCameraIcon(info.PanTiltType),
                                    IconSelected = ResourceAssistant.GetCameraSelectedIcon(info.PanTiltType),
                                    IconExpanded = ResourceAssistant.GetCameraIcon(info.PanTiltType),
                                    IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(info.PanTiltType),
                                    Title = info.CameraName,
                                    EquipmentID = info.EquipmentId,
                                    CameraID = info.CameraId
                                };
                                image.Tag = dev;
                                // Only cameras with a non-zero ID are queued for a snapshot, and
                                // camList is keyed by camera ID.
                                if (info.CameraId != 0)
                                {
                                    camList.Add(info.CameraId, ctrGrid);
                                }

                            }

                        }
                    }

                    // A thread still loading snapshots for an earlier group is stopped and
                    // released before a new one starts.
                    if (_thread != null)
                    {
                        _thread.Abort();
                        _thread = null;

                    }

                    // The thread fetches snapshots one camera at a time through GroupListImageSet,
                    // which hands each result to the UI thread through the Dispatcher.
                    var action = new ThreadStart(() =>
                    {
                        foreach (int camID in camList.Keys)
                        {
                            GroupListImageSet(camID, camList);

                        }
                    });
                    _thread = new Thread(action);
                    _thread.Start();

                }
                // Remembers the group's sequence number so that ApplyBtn_Click updates this
                // record.
                _groupInfo.CameraGroupSeq = ginfo.GroupSeq;

                // Loading is finished, and the guard lets the next release load again.
                _procFlg = true;

            }
            else
            {
                textItemName.Text = selectedNode.Title;
                textItemDetail.Text = selectedNode.TitleDetail;
                CamRbtn.IsEnabled = false;
                CamRbtn.IsChecked = false;
                FolderRbtn.IsEnabled = false;
                FolderRbtn.IsChecked = false;
                textCamFolFilter.IsEnabled = false;
                textCamFolFilter.Text = null;
                DeviceTreeView.Items.Clear();
                LayoutToolBar.IsEnabled = false;
                LayoutIconnStatus(false);
                this.LayoutGrid.Children.Clear();
                this.LayoutGrid.RowDefinitions.Clear();
                this.LayoutGrid.ColumnDefinitions.Clear();

            }
            return;
        }
        #endregion
        #region ドラッグ&ドロップ処理
        /// <summary>
        /// ドラッグアンドドロップ
        ///drag and drop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupTreeViewItem_MouseMove(Object sender, MouseEventArgs e)
        {
            // DragDrop.DoDragDrop does not return until the drag ends, and the item itself is the
            // data. Afterwards the handler is removed and the release handler is called directly
            // with null arguments, which it never reads, so the panels show the node that is now
            // selected.
            GroupTreeViewItem item = sender as GroupTreeViewItem;
            if (item != null && item.IsSelected)
            {
                DragDrop.DoDragDrop(item, item, DragDropEffects.Move);
                item.MouseMove -= new MouseEventHandler(GroupTreeViewItem_MouseMove);
                this.GroupTreeView_PreviewMouseLeftButtonUp(null, null);

            }
            return;
        }
        /// <summary>
        /// ドラッグ中のアイテムをドロップできるか設定する関数
        ///Function to set whether the dragged item can be dropped
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupTreeViewItem_DragEnterAndOver(Object sender, DragEventArgs e)
        {
            // The default effect is None. Over an item, the drop is allowed if CheckDropAllowsNode
            // accepts it; over empty space, the drop is always allowed.
            DragDropEffects dragDropEffects = DragDropEffects.None;
            if (e.Data.GetDataPresent(typeof(GroupTreeViewItem)))
            {
                GroupTreeViewItem droppedItem = e.Data.GetData(typeof(GroupTreeViewItem)) as GroupTreeViewItem;
                if (droppedItem != null)
                {
                    GroupTreeViewItem destination = GetTreeViewItemFromPoint(GroupTreeView, e.GetPosition(GroupTreeView));
                    if (destination != null)
                    {
                        // GroupTreeViewItem_Drop moves the item only when the destination is
                        // selected, so this selection is what the drop acts on.
                        destination.IsSelected = true;

                        if (CheckDropAllowsNode(destination, droppedItem))
                        {
                            dragDropEffects = e.AllowedEffects;
                        }
                    }
                    else
                    {
                        // Clearing the selection matters because GroupTreeViewItem_Drop places an
                        // item at the top level only when nothing is selected.
                        TreeView targetTree = sender as TreeView;
                        if (targetTree != null)
                        {
                            GroupTreeViewItem selectedItem = targetTree.SelectedItem as GroupTreeViewItem;
                            if (selectedItem != null)
                            {
                                selectedItem.IsSelected = false;
                            }

                            dragDropEffects = e.AllowedEffects;
                        }
                    }
                }
            }
            // Handled stops the event here, so item-level handlers do not override the effect
            // chosen here.
            e.Effects = dragDropEffects;
            e.Handled = true;
        }

        /// <summary>
        ///ドロップされた時のノードの配置を管理する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupTreeViewItem_Drop(Object sender, DragEventArgs e)
        {
            // Nothing here is written to the database. Moves are kept only when Apply or Delete
            // later saves the hierarchy, and they are lost on Cancel.
            GroupTreeViewItem droppedItem = e.Data.GetData(typeof(GroupTreeViewItem)) as GroupTreeViewItem;
            if (droppedItem != null)
            {
                GroupTreeViewItem destination = GetTreeViewItemFromPoint(GroupTreeView, e.GetPosition(GroupTreeView));

                if (destination != null)
                {
                    //ドロップ先がある場合
                    //Drop destination exists
                    ItemCollection destItems = null;

                    // A folder target takes the item inside it. A group target puts the item
                    // beside the group, among its parent's items.
                    if (destination.GroupInfo == null && droppedItem.GroupInfo == null)
                    {
                        // ドロップ先がフォルダで、ドロップされたのがフォルダ場合は、フォルダ内に格納。
                        //If the drop destination is a folder and the dropped one is a folder, store it in the folder.
                        destItems = destination.Items;
                    }
                    else if (destination.GroupInfo == null)
                    {
                        // ドロップ先がフォルダで、ドロップされたのがグループの場合もフォルダ内に格納
                        //Even if the drop destination is a folder and the dropped one is a group, store it in the folder
                        destItems = destination.Items;
                    }
                    else
                    {
                        // ドロップ先がグループの場合は、同階層に格納
                        //If the drop destination is a group, store it in the same hierarchy
                        destItems = (destination.Parent as ItemsControl).Items;
                    }

                    // A dragged folder is renamed for its new level through GetNewFolderName
                    // before it is moved.
                    if (droppedItem.GroupInfo == null)
                    {
                        droppedItem.Title = GetNewFolderName(droppedItem, destItems);
                    }
                    //変更時に新しいアイテムを登録し、元のアイテムを削除する動的スタイルが優秀だが、親からのイベントを取りきれないので廃止
                    //Excellent dynamic style to register new items when changing and delete original items,
                    //but abolished because events from parents cannot be captured.

                    if (destination.IsSelected)
                    {
                        // A folder dropped onto a folder is appended at the end of that folder's
                        // items and takes the target's font.
                        if (destination.GroupInfo == null && droppedItem.GroupInfo == null)
                        {
                            //そのまま交換
                            //Exchange as it is
                            (droppedItem.Parent as ItemsControl)?.Items.Remove(droppedItem);
                            droppedItem.FontSize = destination.FontSize;
                            droppedItem.FontWeight = destination.FontWeight;
                            destItems.Add(droppedItem);
                            droppedItem.IsSelected = true;
                        }
                        else if (destination.GroupInfo == null)
                        {
                            //フォルダの末尾に格納、垂れ下がってるので開く
                            //Stored at the end of the folder, expand it because it hangs down
                            (droppedItem.Parent as ItemsControl)?.Items.Remove(droppedItem);
                            // A group dropped onto a folder is appended at the end with the small
                            // normal font, and the folder is expanded so the result can be seen.
                            droppedItem.FontSize = FONT_SIZE_S;
                            droppedItem.FontWeight = FontWeights.Normal;
                            destItems.Add(droppedItem);
                            destination.IsExpanded = true;
                            droppedItem.IsSelected = true;
                        }
                        else
                        {
                            //グループの直後に格納
                            //Stored immediately after the group
                            int index = (destination.Parent as ItemsControl).Items.IndexOf(destination);
                            (droppedItem.Parent as ItemsControl)?.Items.Remove(droppedItem);
                            // The target's index is read before the dragged item is removed. With
                            // siblings A, B, C and A dropped on B, the index is 1; removing A
                            // leaves B, C, so A goes in after B. An item from another level
                            // dropped on B goes in at 1, before B. The item's font is not changed.
                            destItems.Insert(index, droppedItem);
                            droppedItem.IsSelected = true;
                        }

                    }
                }
                else
                {
                    //ドロップ先が無い場合は、Treeの直下に挿入（もともと直下で操作していたものを移動させる）
                    //If there is no drop destination, insert it directly under the tree (move the one that was originally operated directly under)
                    TreeView targetTree = sender as TreeView;
                    // A drop on empty space acts only when DragEnterAndOver has cleared the
                    // selection, and the node becomes top-level with the medium bold font.
                    if (targetTree != null && targetTree.SelectedItem == null)
                    {
                        // A folder is renamed against the top-level items and placed after the
                        // last top-level folder; a group is appended at the end.
                        if (droppedItem.GroupInfo == null)
                        {
                            droppedItem.Title = GetNewFolderName(droppedItem, GroupTreeView.Items);

                            (droppedItem.Parent as ItemsControl)?.Items.Remove(droppedItem);

                            // フォルダは末尾のフォルダの次の位置で挿入する
                            //Folders are inserted at the position following the last folder
                            GroupTreeView.Items.Insert(GetLastFolderNodeIndex(GroupTreeView.Items) + 1, droppedItem);
                            droppedItem.FontSize = FONT_SIZE_M;
                            droppedItem.FontWeight = FontWeights.Bold;
                            droppedItem.IsSelected = true;
                        }
                        else
                        {
                            (droppedItem.Parent as ItemsControl)?.Items.Remove(droppedItem);

                            // Group はツリーの末尾に追加する
                            //Groups are added at the end of the tree
                            GroupTreeView.Items.Add(droppedItem);
                            droppedItem.FontSize = FONT_SIZE_M;
                            droppedItem.FontWeight = FontWeights.Bold;
                            droppedItem.IsSelected = true;
                        }
                    }
                }
            }
        }
        #endregion
        #region デバイスツリー上での操作

        /// <summary>
        /// デバイスツリー上でクリックした瞬間にプレビュー表示を開始する
        ///Start preview display as soon as you click on the device tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceTreeViewItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The drag starts as soon as the button goes down, and DoDragDrop returns only when
            // the drag ends. Selection and preview therefore happen after the drop or release.
            DeviceTreeViewItem selectedTree = sender as DeviceTreeViewItem;
            DragDrop.DoDragDrop(selectedTree, selectedTree, DragDropEffects.Move);
            selectedTree.IsSelected = true;

            // The preview is loaded only when both the camera ID and the equipment ID are
            // non-zero.
            textCameraName.Text = string.Empty;
            if (selectedTree.CameraID != 0 && selectedTree.EquipmentID != 0)
            {
                CameraModel cam = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(selectedTree.CameraID, ref cam);

                EquipmentModel eqm = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(selectedTree.EquipmentID, ref eqm);
                // The label depends on the equipment's EquipmentType. Types 0 and 2 give the
                // equipment name and camera name. Otherwise FourStreamMode 1 gives the channel
                // name and camera name, and any other value gives the camera name alone.
                // LayoutGrid_MouseLeftButtonDown builds the label the same way.
                if (eqm.EquipmentType == 0 || eqm.EquipmentType == 2)
                {
                    textCameraName.Text = SettingMessageResource.GROUP_SETTING_PART_0010 + " : " + eqm.EquipmentName + "－" + cam.CameraName;
                }
                else
                {
                    if (cam.FourStreamMode == 1)
                    {
                        textCameraName.Text = SettingMessageResource.GROUP_SETTING_PART_0010 + " : " + cam.FourStreamChName + "－" + cam.CameraName;
                    }
                    else
                    {
                        textCameraName.Text = SettingMessageResource.GROUP_SETTING_PART_0010 + " : " + cam.CameraName;
                    }
                }

                this.cameraImageGrid.Tag = selectedTree;//Admin panelsで見るとカメラでイベントが動かないときがある In Admin panels, events may not work with the camera


                // The control and camera are recorded before the snapshot request. If another
                // camera or a layout cell is clicked before the snapshot arrives, the old result
                // no longer matches and is discarded.
                ControlId expControlId = ControlId.DeviceTree;
                LastDrawPreviewControl = expControlId;
                LastDrawPreviewCamera = selectedTree.CameraID;

                PreviewImageSet(selectedTree.CameraID, expControlId, cameraImageGrid);
            }
            else
            {
                // A node without both IDs clears the preview image and hides NoCameraText.
                cameraImageGrid.Tag = null;
                cameraImageGrid.Source = null;
                NoCameraText.Visibility = Visibility.Collapsed;
            }
        }
        private void DeviceTreeViewItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }
        #endregion
        #region レイアウト上での操作
        /// <summary>
        /// カメラ画像のついたグリッドをMouse左クリックで押したらプレビュー画面にカメラ画像と名称を出す
        ///When the grid with the camera image is pressed with the left mouse button, the camera image and name are displayed on the preview screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
            // A left click records the cell for LayoutDelBtn_Click and resets every border; unlike
            // a right click, it does not highlight the cell.
            Grid selectedGrid = sender as Grid;
            _selectedGrid = selectedGrid;
            foreach (Grid ctrGrid in LayoutGrid.Children)
            {
                Image image = null;
                Viewbox vbox = null;
                Border bdr = null;
                GetGridItem(ctrGrid, ref bdr, ref image, ref vbox);
                bdr.BorderBrush = this._baseBrush;
            }

            Image imagetmp = null;
            Viewbox vboxtmp = null;
            Border bdrtmp = null;
            GetGridItem(selectedGrid, ref bdrtmp, ref imagetmp, ref vboxtmp);

            // NoCameraText is hidden first and then copied from the cell's own Viewbox, so the
            // preview matches what the cell shows.
            NoCameraText.Visibility = Visibility.Collapsed;
            if (imagetmp.Tag != null)
            {
                DeviceTreeViewItem selectedTree = (DeviceTreeViewItem)imagetmp.Tag;
                GroupSettingInfoModel info = new GroupSettingInfoModel();
                // PreviewGrid makes any pending device-tree snapshot stale. The image already in
                // the cell is reused rather than fetched again.
                LastDrawPreviewControl = ControlId.PreviewGrid;
                cameraImageGrid.Tag = (DeviceTreeViewItem)imagetmp.Tag;//Admin panelsで見るとカメラでイベントが動かないときがある  In Admin panels, events may not work with the camera

                cameraImageGrid.Source = imagetmp.Source;
                NoCameraText.Visibility = vboxtmp.Visibility;

                if (null != selectedTree)
                {
                    info.CameraId = selectedTree.CameraID;
                    CameraModel cam = null;
                    // The equipment is looked up from the camera record's EquipmentId rather than
                    // from the cell's device. A camera ID of 0 leaves the label as it was.
                    if (0 != info.CameraId)
                    {
                        ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(info.CameraId, ref cam);

                        EquipmentModel eqm = null;
                        ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(cam.EquipmentId, ref eqm);
                        if (eqm.EquipmentType == 0 || eqm.EquipmentType == 2)
                        {
                            textCameraName.Text = SettingMessageResource.GROUP_SETTING_PART_0010 + " : " + eqm.EquipmentName + "－" + cam.CameraName;
                        }
                        else
                        {
                            if (cam.FourStreamMode == 1)
                            {
                                textCameraName.Text = SettingMessageResource.GROUP_SETTING_PART_0010 + " : " + cam.FourStreamChName + "－" + cam.CameraName;
                            }
                            else
                            {
                                textCameraName.Text = SettingMessageResource.GROUP_SETTING_PART_0010 + " : " + cam.CameraName;
                            }
                        }
                    }
                }
            }
            else
            {
                // Clicking an empty cell clears the preview.
                ClearPreview();
            }
        }

        /// <summary>
        /// データが紐づいていれば、右クリックメニューの抑止を解除する
        ///If the data is linked, release the deterrence of the right-click menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutGrid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A right click resets every border and then highlights the clicked cell yellow. The
            // context delete item and _selectedGrid change only for a cell that holds a device; an
            // empty cell disables the item and keeps the previous _selectedGrid.
            Grid selectedGrid = sender as Grid;
            Image image = null;
            Viewbox vbox = null;
            Border bdr = null;
            GetGridItem(selectedGrid, ref bdr, ref image, ref vbox);

            foreach (Grid ctrGrid in LayoutGrid.Children)
            {
                Image imagetmp = null;
                Viewbox vboxtmp = null;
                Border bdrtmp = null;
                GetGridItem(ctrGrid, ref bdrtmp, ref imagetmp, ref vboxtmp);
                bdrtmp.BorderBrush = this._baseBrush;
            }

            if (image.Tag == null)
            {
                ContextDeleteButton.IsEnabled = false;
                bdr.BorderBrush = this._yellowBrush;
                return;
            }
            this._selectedGrid = selectedGrid;
            ContextDeleteButton.IsEnabled = true;
            bdr.BorderBrush = this._yellowBrush;
        }

        /// <summary>
        /// グリッドが選択されていたらハイライトし、ドロップされたツリーを登録する
        ///If the grid is selected, it is highlighted and the dropped tree is registered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDragEnterAndOver(Object sender, DragEventArgs e)
        {
            // Group tree items get no drop effect on a cell. For other data, the event is marked
            // handled only when the proposed effect equals the allowed effects; otherwise it is
            // left to default handling.
            if (e.Data.GetDataPresent(typeof(GroupTreeViewItem)))
            {
                e.Effects = DragDropEffects.None;
            }
            else if (e.Effects != e.AllowedEffects)
            {
                return;
            }

            e.Handled = true;
            return;
        }
        #endregion

        #region カメラ紐づけ

        /// <summary>
        /// カメラツリーのドロップ処理
        ///Camera tree drop process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDrop(Object sender, DragEventArgs e)
        {
            // A drop without a DeviceTreeViewItem is ignored. Three cases follow: a leaf device, a
            // node whose IDs are both 0, and any other device with children.
            DeviceTreeViewItem droppedItem = e.Data.GetData(typeof(DeviceTreeViewItem)) as DeviceTreeViewItem;
            if (droppedItem == null)
            {
                return;
            }
            ItemCollection childItem = droppedItem.Items;
            int childItemCount = childItem.Count;
            if (childItemCount.Equals(0))
            {

                // A leaf whose equipment and camera IDs are both 0 is ignored.
                if(droppedItem.EquipmentID == 0 && droppedItem.CameraID == 0)
                {
                    return;
                }

                // 現在扱っているドラッグ対象のカメラは使われている場合
                //If the camera to be dragged currently being handled is being used
                foreach (Grid ctrGrid in LayoutGrid.Children)
                {
                    // If the same equipment and camera already fill a cell, that cell is emptied
                    // first, so a camera moves instead of appearing twice. Only the first match is
                    // cleared.
                    Image imagetmp = null;
                    Viewbox vboxtmp = null;
                    Border bdrtmp = null;
                    GetGridItem(ctrGrid, ref bdrtmp, ref imagetmp, ref vboxtmp);
                    if (imagetmp.Tag != null)
                    {
                        DeviceTreeViewItem device = (DeviceTreeViewItem)imagetmp.Tag;

                        // 分別、カメラ名称、製品名称
                        //Separation, camera name, product name
                        if (device.EquipmentID == droppedItem.EquipmentID && device.CameraID == droppedItem.CameraID)
                        {
                            // 同一のデバイスがあった場合は選択中止
                            // Selection canceled if there is the same device
                            imagetmp.Tag = null;
                            imagetmp.Source = null;
                            vboxtmp.Visibility = Visibility.Hidden;
                            break;
                        }
                    }
                }

                // 未設定のグリッドにビューワ表示
                // Display viewer on unset grid
                Grid selecteGrid = (sender as Grid);
                Image image = null;
                Viewbox vbox = null;
                Border bdr = null;
                GetGridItem(selecteGrid, ref bdr, ref image, ref vbox);
                // The target cell is assigned whether or not it already held a device, and its old
                // image is cleared until the new snapshot arrives. A camera in cell 1 dropped on
                // cell 3 leaves cell 1 empty and cell 3 showing the camera.
                image.Tag = droppedItem;
                image.Source = null;
                vbox.Visibility = Visibility.Hidden;

                // Only a non-zero camera ID gets a snapshot request.
                Dictionary<int, Grid> camList = new Dictionary<int, Grid>();
                if (droppedItem.CameraID != 0)
                {
                    camList.Add(droppedItem.CameraID, sender as Grid);
                }

                //カメラの読み込み
                foreach (int camID in camList.Keys)
                {
                    ImageSet(camID, camList);
                }
            }
            else if (droppedItem.EquipmentID == 0 && droppedItem.CameraID == 0)
            {
                //CrtGridに登録されているスナップを解除する
                UIElementCollection elementCollection = LayoutGrid.Children;

                //装着解除する
                //Put on is canceled
                foreach (Grid ctrGrid in elementCollection)
                {
                    // For a node with both IDs 0, every cell is emptied, and SetCameraInfo then
                    // places the node's leaf devices depth-first into the cells in order.
                    Image imagetmp = null;
                    Viewbox vboxtmp = null;
                    Border bdrtmp = null;
                    GetGridItem(ctrGrid, ref bdrtmp, ref imagetmp, ref vboxtmp);
                    if (imagetmp.Tag != null)
                    {
                        imagetmp.Tag = null;
                        imagetmp.Source = null;
                        vboxtmp.Visibility = Visibility.Hidden;
                    }
                }

                foreach (DeviceTreeViewItem item in childItem)
                {
                    SetCameraInfo(item);
                }
            }
            else
            {
                //CrtGridに登録されているスナップを解除する
                UIElementCollection elementCollection = LayoutGrid.Children;
                // For any other device with children, every cell is emptied and the device's
                // direct children fill the cells in order.
                Dictionary<int, Grid> camList = new Dictionary<int, Grid>();

                //装着解除する
                //Put on is canceled
                foreach (Grid ctrGrid in elementCollection)
                {
                    Image imagetmp = null;
                    Viewbox vboxtmp = null;
                    Border bdrtmp = null;
                    GetGridItem(ctrGrid, ref bdrtmp, ref imagetmp, ref vboxtmp);
                    if (imagetmp.Tag != null)
                    {
                        imagetmp.Tag = null;
                        imagetmp.Source = null;
                        vboxtmp.Visibility = Visibility.Hidden;
                    }
                }

                //子要素を空いているグリッドへ順に割り当てる
                //Assign the child elements to the empty grids in order
                int count = 1;
                // The counter stops once each cell has had one child, so six children in a
                // four-cell layout fill the cells with the first four. A child with camera ID 0
                // fills a cell without a snapshot request.
                int gridCount = elementCollection.Count;
                foreach (DeviceTreeViewItem item in childItem)
                {
                    if (count > gridCount)
                    {
                        break;
                    }
                    foreach (Grid ctrGrid in elementCollection)
                    {
                        Image imagetmp = null;
                        Viewbox vboxtmp = null;
                        Border bdrtmp = null;
                        GetGridItem(ctrGrid, ref bdrtmp, ref imagetmp, ref vboxtmp);
                        if (imagetmp.Tag == null)
                        {
                            imagetmp.Tag = item;
                            if (item.CameraID == 0)
                            {
                                break;
                            }
                            camList.Add(item.CameraID, ctrGrid);
                            break;
                        }
                    }
                    count++;
                }

                //カメラの読み込み
                foreach (int camID in camList.Keys)
                {
                    ImageSet(camID, camList);
                }
            }
            // Any drop that reaches this point enables Apply according to the user's rights.
            ApplyBtn.IsEnabled = UpdateButtonCheck();
            return;
        }
        #endregion

        #region プレビュー関係

        /// <summary>
        /// プレビュー画像セット
        ///Preview image set
        /// </summary>
        /// <param name="camID"></param>
        /// <param name="execControl"></param>
        /// <param name="cam"></param>
        private async void PreviewImageSet(int camID, ControlId execControl,Image cam)
        {
            // The old image is removed at once, so the previous camera is not shown while the new
            // one loads.
            cam.Source = null;

            // The database lookups and the snapshot run on a thread-pool task, and the results
            // return to the UI thread through Dispatcher.BeginInvoke.
            await Task.Run(() => {

                Console.WriteLine("awaitstart_camID:" + camID);
                CameraModel cameraData = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(camID, ref cameraData);
                EquipmentModel equipmentData = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(cameraData.EquipmentId, ref equipmentData);
                System.Drawing.Bitmap bmp = null;
                if (equipmentData != null && cameraData != null)
                {
                    bmp = ImageAssistant.GetSnapshot(equipmentData, cameraData);
                }

                if (bmp != null)
                {
                    this.Dispatcher.BeginInvoke(new Action(() => {
                        NoCameraText.Visibility = Visibility.Collapsed;
                        try
                            {
                                // The image is set only if the preview is still tagged and
                                // LastDrawPreviewControl and LastDrawPreviewCamera still match
                                // this request. The bitmap is disposed in finally whether or not
                                // it was used.
                                if (cam.Tag != null
                                && LastDrawPreviewControl == execControl
                                && LastDrawPreviewCamera == camID)
                                {
                                    cam.Source = ImageAssistant.ConvertBitmapToBitmapImage(bmp, ImageAssistant.ConvertImageFormat.JPG);
                                }
                            }
                        finally
                            {
                                if (bmp != null)
                                {
                                    bmp.Dispose();
                                    bmp = null;
                                }
                            }
                    }));
                }
                else
                {
                    // When there is no snapshot, NoCameraText is shown only if this request is
                    // still the latest one.
                    this.Dispatcher.BeginInvoke(new Action(() => {
                        if (LastDrawPreviewControl == execControl && LastDrawPreviewCamera == camID)
                        {
                            NoCameraText.Visibility = Visibility.Visible;
                        }
                        
                    }));
                }
                Console.WriteLine("awaitend_camID:" + camID);
            });

        }

        /// <summary>
        /// カメラ画像セット
        ///Camera image set
        /// </summary>
        /// <param name="camID"></param>
        /// <param name="camList"></param>
        private async void ImageSet(int camID, Dictionary<int, Grid> camList)
        {
            // The cell's parts are found on the UI thread before the task starts, because WPF
            // elements belong to that thread; the closure touches them only inside Dispatcher
            // callbacks.
            Image image = null;
            Viewbox vbox = null;
            Border bdr = null;
            GetGridItem(camList[camID], ref bdr, ref image, ref vbox);
            await Task.Run(() => {

                Console.WriteLine("awaitstart_camID:" + camID);
                CameraModel cameraData = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(camID, ref cameraData);
                EquipmentModel equipmentData = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(cameraData.EquipmentId, ref equipmentData);
                System.Drawing.Bitmap bmp = null;
                if (equipmentData != null && cameraData != null)
                {
                    bmp = ImageAssistant.GetSnapshot(equipmentData, cameraData);
                }

                if (bmp != null)
                {
                    this.Dispatcher.BeginInvoke(new Action(() => {
                        vbox.Visibility = Visibility.Hidden;
                        try
                        {
                            //タグが外されていた時は表示しない　チャットしてる時にドロップする場合 The indication is not displayed when the tag is removed When dropping while chatting
                            if (image.Tag != null)
                            {
                                // Tag is checked when the result arrives, so a cell emptied in the
                                // meantime does not get the image.
                                image.Source = ImageAssistant.ConvertBitmapToBitmapImage(bmp, ImageAssistant.ConvertImageFormat.JPG);
                            }
                        }
                        finally
                        {
                            if (bmp != null)
                            {
                                bmp.Dispose();
                                bmp = null;
                            }
                        }
                    }));
                }
                else
                {
                    // A failed snapshot shows the cell's Viewbox text.
                    this.Dispatcher.BeginInvoke(new Action(() => {
                        vbox.Visibility = Visibility.Visible;
                    }));
                }
                Console.WriteLine("awaitend_camID:" + camID);
            });

        }
        /// <summary>
        /// グループ一覧でのサムネイル撮影
        /// 
        /// </summary>
        /// <param name="camID"></param>
        /// <param name="camList"></param>
        private void  GroupListImageSet(int camID, Dictionary<int, Grid> camList)
        {
            // Runs on _thread rather than the UI thread and fetches synchronously. The cell's
            // parts are looked up inside each Dispatcher callback, which runs on the UI thread.
            Console.WriteLine("awaitstart_camID:" + camID);
            CameraModel cameraData = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(camID, ref cameraData);
            EquipmentModel equipmentData = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(cameraData.EquipmentId, ref equipmentData);
            System.Drawing.Bitmap bmp = null;
            if (equipmentData != null && cameraData != null)
            {
                bmp = ImageAssistant.GetSnapshot(equipmentData, cameraData);
            }

            if (bmp != null)
            {
                // The old image is removed and the text hidden first; the new image is set only if
                // the cell still holds a device.
                this.Dispatcher.BeginInvoke(new Action(() => {
                    Image image = null;
                    Viewbox vbox = null;
                    Border bdr =null;
                    GetGridItem(camList[camID], ref bdr, ref image, ref vbox);
                    image.Source = null;
                    vbox.Visibility = Visibility.Hidden;
                    try
                    {
                        //タグが外されていた時は表示しない　チャットしてる時にドロップする場合 The indication is not displayed when the tag is removed When dropping while chatting
                        if (image.Tag != null)
                        {
                            image.Source = ImageAssistant.ConvertBitmapToBitmapImage(bmp, ImageAssistant.ConvertImageFormat.JPG);
                        }
                    }
                    finally
                    {
                        if (bmp != null)
                        {
                            bmp.Dispose();
                            bmp = null;
                        }
                    }
                }));
            }
            else
            {
                // When there is no snapshot, the image is removed and the Viewbox text is shown.
                this.Dispatcher.BeginInvoke(new Action(() => {
                    Image image = null;
                    Viewbox vbox = null;
                    Border bdr = null;
                    GetGridItem(camList[camID], ref bdr, ref image, ref vbox);
                    image.Source = null;
                    vbox.Visibility = Visibility.Visible;
                }));
            }
            Console.WriteLine("awaitend_camID:" + camID);
        }

        /// <summary>
        /// グリッドの中のビューアーのImageとBorderを取ってくる
        /// </summary>
        /// <param name="basegrid"></param>
        /// <param name="bdr"></param>
        /// <param name="image"></param>
        /// <param name="vbox"></param>
        private void GetGridItem(Grid basegrid, ref Border bdr, ref Image image, ref Viewbox vbox)
        {
            // Matches exact types: a Border supplies both itself and its Image child, and a
            // Viewbox supplies itself. A part that is not found leaves its reference as the caller
            // set it, which is null in every caller. Cells from GetImageControl hold one of each.
            foreach (UIElement element in basegrid.Children)
            {
                if (element.GetType() == typeof(Border))
                {
                    bdr = element as Border;
                    image = (element as Border).Child as Image;
                }
                if (element.GetType() == typeof(Viewbox))
                {
                    vbox = element as Viewbox;
                }
            }
        }

        /// <summary>
        /// カメラ画像グリッドをクリアする
        ///Clear camera image grid
        /// </summary>
        private void ClearPreview()
        {
            // Empties the preview image, its tag and the label, and hides NoCameraText.
            cameraImageGrid.Source = null;
            cameraImageGrid.Tag = null;
            textCameraName.Text = null;
            NoCameraText.Visibility = Visibility.Collapsed;
        }
        #endregion

        #endregion

        /// <summary>
        /// フォルダを追加できるかどうかのチェック
        ///Check if you can add a folder
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        bool IsAddFolder(GroupTreeViewItem item)
        {
            // Refuses a new folder when the folder limit is reached or the node is already at
            // level MAX_HIERARCHY. A folder at level 9 can still take a folder at level 10, while
            // a folder at level 10 cannot.
            if (this.GetHierarchyNodeCount(GroupTreeView.Items) >= MAX_FOLDER_NUM)
            {
                return false; //NG
            }
            else if (this.GetNodeLevel(item) >= MAX_HIERARCHY)
            {
                return false; //NG
            }

            return true; //OK
        }
        #endregion
        #endregion
    }
}
