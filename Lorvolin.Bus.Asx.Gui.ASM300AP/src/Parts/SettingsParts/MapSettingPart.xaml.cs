/*
 * Provides a WPF settings panel for map layouts. Each map has a name, detail text, a background
 * image, and draggable camera and map icons whose positions are kept in units of 1/10000 of the
 * canvas size. InitializeSetting rebuilds the registered-map tree and the three placeable trees
 * from the database, and selecting a map fills the canvas and placement list from that node's
 * model collections. Drag and drop between the trees and the canvas updates those collections in
 * place. SetButton_Click then sends them to the database as a new or updated map and rebuilds
 * everything. Edit state lives in _newItemEditFlg and in whichever tree node is selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Brush = System.Windows.Media.Brush;
using Point = System.Windows.Point;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    public partial class MapSettingPart : System.Windows.Controls.UserControl
    {
        #region 定数

        /// <summary>
        /// Most camera icons one map may hold. TargetDeviceItem_MouseDown refuses a new camera drag
        /// at this count, and IconBtn_ImportIcon also uses 128 as a pixel bound for imported icon
        /// images.
        /// </summary>
        private const int MAX_MAP_CAMERA = 128;
        /// <summary>
        /// Most map icons one map may hold, checked by TargetMapItem_MouseDown before a map drag
        /// starts.
        /// </summary>
        private const int MAX_MAP = 20;
        /// <summary>
        /// Most registered maps: InitializeSetting disables the add button once the tree holds this
        /// many. MeasurePercentageCordinate also divides by this value (100) to undo its own ×100
        /// factor.
        /// </summary>
        private const int MAX_MAP_LIST = 100;
        /// <summary>
        /// A press on a canvas icon turns into a drag only once the pointer has moved more than
        /// this many whole pixels on either axis.
        /// </summary>
        private const int START_DRAG_POS = 2;

        #endregion

        #region メンバ変数

        /// <summary>
        /// Initial name of a new map. While an unregistered map still carries it,
        /// MapName_TextChanged keeps the set button disabled.
        /// </summary>
        private readonly string DEFAULT_MAP_NAME = SettingMessageResource.MAP_SETTING_PART_0018;
        /// <summary>
        /// IDs of maps to delete. The list is filled and emptied within a single DelButton_Click
        /// call, so it never carries IDs between clicks.
        /// </summary>
        private readonly Collection<int> _delMapList = new Collection<int>();
        /// <summary>
        /// View models of the registered-map tree. InitializeSetting refreshes the list through its
        /// out parameter, the left filter searches it, and AddButton_Click appends the new node's
        /// view model.
        /// </summary>
        private List<TreeViewItemViewModel> _regedMaps;
        /// <summary>
        /// View models of the flat device tree, the folder tree and the placeable map tree.
        /// DviceFilter searches whichever one belongs to the visible tree.
        /// </summary>
        private List<TreeViewItemViewModel> _cams;
        private List<TreeViewItemViewModel> _folders;
        private List<TreeViewItemViewModel> _maps;
        /// <summary>
        /// Set by AddButton_Click and cleared on save or cancel. While set, the delete button stays
        /// disabled whenever a map or device is selected.
        /// </summary>
        private bool _newItemEditFlg;
        /// <summary>
        /// Pointer position inside the icon at mouse down. IconBtn_PreviewMouseMove compares the
        /// current position with it to decide whether the drag threshold has been passed.
        /// </summary>
        private System.Windows.Point _dragOffset;
        #endregion

        #region 共通ブラシ

        /// <summary>
        /// Normal and error backgrounds for the name and detail boxes. Validation swaps between
        /// them and compares against _redBrush to know whether a box needs resetting.
        /// </summary>
        private readonly Brush _baseBrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
        private readonly Brush _redBrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Builds the panel: it shows the three caps, loads all trees through InitializeSetting,
        /// and then evaluates the set button from the logged-on user's rights.
        /// </summary>
        public MapSettingPart()
        {
            InitializeComponent();
            this.CameraMaxCountText.Text = MAX_MAP_CAMERA.ToString();
            this.MapMaxCountText.Text = MAX_MAP.ToString();
            this.MapListMaxCountText.Text = MAX_MAP_LIST.ToString();

            // Must follow InitializeComponent, since it fills and clears the named controls
            // created from XAML.
            this.InitializeSetting();

            // InitializeSetting leaves the set button off; this re-evaluates it from the user's
            // AdminFlag.
            this.SetButton.IsEnabled = this.UpdateButtonCheck();
        }

        #endregion

        #region イベントハンドラ

        #region タブ上のコントロール関連

        /// <summary>
        /// 登録済みの左ツリーのフィルタイベントがクリック時に発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void MapFilter_FilterButtonClick(object sender, FilterButtonClickEventArgs e)
        {
            // A null input string starts no search. The search over the registered-map view models
            // runs on a worker task, so the handler returns to the UI at the await.
            if (e.InputString != null)
            {
                if (this._regedMaps != null)
                {
                    await Task.Run(() => TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._regedMaps));
                }
            }
        }

        /// <summary>
        /// デバイスツリーラジオボタン切替時フィルタの文字列をクリアする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceRbtn_Checked(object sender, RoutedEventArgs e)
        {
            // Clears the placeable-tree filter text whenever the device, folder or map tree is
            // switched.
            this.DviceFilter.Text = null;
        }

        /// <summary>
        /// 配置可能なツリーフィルタイベントがクリック時に発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DviceFilter_FilterButtonClick(object sender, FilterButtonClickEventArgs e)
        {
            if (e.InputString != null)
            {
                // Only the list behind the currently visible placeable tree is searched, and a
                // list not yet built (null) is skipped.
                await Task.Run(() =>
                {
                    if (this.TargetEqTree.IsVisible && this._cams != null)
                    {
                        TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._cams);
                    }
                    else if (this.TargetFolderTree.IsVisible && this._folders != null)
                    {
                        TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._folders);
                    }
                    else if (this.TargetMapTree.IsVisible && this._maps != null)
                    {
                        TreeViewItemAssistant.SearchTreeViewItem(e.InputString, this._maps);
                    }
                });
            }
        }

        /// <summary>
        /// 登録済みの地図ツリーが選択されたイベント
        /// </summary>
        /// <param name="sender">イベント発行コントロール</param>
        /// <param name="e">イベント発行情報</param>
        private void RegedMapTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Unhooked while the fields are filled in code, so setting MapName.Text below does not
            // rerun the set-button check; it is hooked again at the end.
            this.MapName.TextChanged -= this.MapName_TextChanged;
            //背景地図、地図カメラアイコン、地図アイコンクリア
            this.MapCanvas.Children.Clear();
            this.MapPlacementList.Items.Clear(); 
            var mapPointItem = (this.RegedMapTree.SelectedItem as MapTreeViewItem);
            if (mapPointItem != null)
            {
                // A selected child node stands for its parent map, so every edit, count and save
                // goes to the top-level node directly under RegedMapTree.
                var parentNode = mapPointItem.Parent == this.RegedMapTree ? mapPointItem : mapPointItem.Parent as MapTreeViewItem;

                this.MapSettingArea.IsEnabled = true;
                this.PreviewArea.IsEnabled = true;
                this.DeviceTreeArea.IsEnabled = true;
                this.btnDelMap.IsEnabled = true;
                // A map that is being newly created cannot be deleted yet.
                if (this._newItemEditFlg)
                {
                    this.btnDelMap.IsEnabled = false;
                }

                this.RegistCountArea.Visibility = Visibility.Visible;

                // The name and detail boxes show the top-level node's Title and TitleDetail, which
                // SetButton_Click writes back on save.
                this.MapName.Text = parentNode.Title;
                this.MapDetail.Text = parentNode.TitleDetail;
                this.PreviewImage.Source = null;

                this.SetButton.IsEnabled = this.UpdateButtonCheck();
                this.CancelButton.IsEnabled = true;

                // MapID -1 marks a map not yet stored, which has no background image in the
                // database.
                if (parentNode.MapID != -1)
                {
                    this.SetMapImage(parentNode.MapID);
                }
                else
                {
                    this.MapImage.Source = null;
                }

                // Each stored camera placement becomes a canvas icon and a placement-list entry,
                // both carrying the same model object as their Tag.
                foreach (var camInfo in parentNode.MapCameraData)
                {
                    bool isOriginal;
                    var iconBtn = GetMapCameraIcon(parentNode.MapID, camInfo.CameraArrangeSeq, camInfo.CameraId, camInfo.CameraName, parentNode.EquipmentID, out isOriginal);
                    // A custom icon read from the database is copied into the model as PNG bytes,
                    // so SetButton_Click can send it back on save.
                    if (isOriginal)
                    {
                        camInfo.IconImage = ImageAssistant.ConvertBitmapImageToBytes(iconBtn.Icon, ImageAssistant.ConvertImageFormat.PNG);
                    }
                    // The stored model replaces the fresh one GetMapCameraIcon put in Tag, so
                    // later moves and direction changes write into parentNode.MapCameraData.
                    iconBtn.Tag = camInfo;
                    // Checks the context-menu entry for the stored direction; a value outside the
                    // eight cases leaves none checked.
                    switch ((IconDerection)camInfo.CameraIcon)
                    {
                        case IconDerection.ICON_CAMERA_UP:
                            iconBtn.UpIcon.IsChecked = true;
                            break;

                        case IconDerection.ICON_CAMERA_DOWN:
                            iconBtn.DownIcon.IsChecked = true;
                            break;

                        case IconDerection.ICON_CAMERA_LEFT:
                            iconBtn.LeftIcon.IsChecked = true;
                            break;

                        case IconDerection.ICON_CAMERA_RIGHT:
                            iconBtn.RightIcon.IsChecked = true;
                            break;

                        case IconDerection.ICON_CAMERA_UPPER_LEFT:
                            iconBtn.Up_LeftIcon.IsChecked = true;
                            break;

                        case IconDerection.ICON_CAMERA_UPPER_RIGHT:
                            iconBtn.Up_RightIcon.IsChecked = true;
                            break;

                        case IconDerection.ICON_CAMERA_LOWER_LEFT:
                            iconBtn.Down_LeftIcon.IsChecked = true;
                            break;

                        case IconDerection.ICON_CAMERA_LOWER_RIGHT:
                            iconBtn.Down_RightIcon.IsChecked = true;
                            break;
                    }

                    // Stored positions are in 1/10000 of the canvas size. For example, XPosition
                    // 5000 on a 960-wide canvas gives x = 480.
                    var x = (int)Math.Round(camInfo.XPosition * MapCanvas.Width / 10000);
                    var y = (int)Math.Round(camInfo.YPosition * MapCanvas.Height / 10000);

                    System.Windows.Controls.Canvas.SetTop(iconBtn, y);
                    System.Windows.Controls.Canvas.SetLeft(iconBtn, x);

                    MapCanvas.Children.Add(iconBtn);

                    // ActualWidth and ActualHeight are zero until the icon has been laid out, so
                    // centring waits for Loaded priority. x and y are per-iteration locals
                    // captured by the lambda.
                    this.Dispatcher.BeginInvoke((System.Action)(() =>
                    {
                        // Shifting by half the icon's size makes the stored point the icon's
                        // centre. For a 40x40 icon at (480, 270), the top-left moves to (460,
                        // 250).
                        y = (int)(y - (iconBtn.ActualHeight / 2));
                        x = (int)(x - (iconBtn.ActualWidth / 2));
                        System.Windows.Controls.Canvas.SetTop(iconBtn, y);
                        System.Windows.Controls.Canvas.SetLeft(iconBtn, x);
                        iconBtn.AjustTextPosition(MapCanvas.ActualWidth, MapCanvas.ActualHeight, y, x);
                        iconBtn.TextVisibility = Visibility.Visible;
                    }), DispatcherPriority.Loaded);

                    // Same model object as the icon's Tag, so removal code can find this entry by
                    // reference.
                    var item = new ListBoxItem
                    {
                        Content = iconBtn.Text,
                        Tag = iconBtn.Tag,
                    };
                    this.MapPlacementList.Items.Add(item);
                }

                // Map icons follow the same path as camera icons but carry a MapIconDataModel and
                // have no direction menu state.
                foreach (var mapInfo in parentNode.MapIconData)
                {
                    var iconBtn = GetMapIcon(parentNode.MapID, mapInfo.MapIconSeq, mapInfo.ParentMapName, parentNode.EquipmentID);
                    iconBtn.Tag = mapInfo;

                    // Same 1/10000 scaling as for cameras, applied to the map icon's stored
                    // position.
                    var x = (int)Math.Round(mapInfo.MapXPosition * MapCanvas.Width / 10000);
                    var y = (int)Math.Round(mapInfo.MapYPosition * MapCanvas.Height / 10000);

                    System.Windows.Controls.Canvas.SetTop(iconBtn, y);
                    System.Windows.Controls.Canvas.SetLeft(iconBtn, x);

                    MapCanvas.Children.Add(iconBtn);

                    // Deferred centring and label placement, for the same layout reason as the
                    // camera icons.
                    this.Dispatcher.BeginInvoke((System.Action)(() =>
                    {
                        y = (int)(y - (iconBtn.ActualHeight / 2));
                        x = (int)(x - (iconBtn.ActualWidth / 2));
                        System.Windows.Controls.Canvas.SetTop(iconBtn, y);
                        System.Windows.Controls.Canvas.SetLeft(iconBtn, x);
                        iconBtn.AjustTextPosition(MapCanvas.ActualWidth, MapCanvas.ActualHeight, y, x);
                        iconBtn.TextVisibility = Visibility.Visible;
                    }), DispatcherPriority.Loaded);

                    var item = new ListBoxItem
                    {
                        Content = iconBtn.Text,
                        Tag = iconBtn.Tag,
                    };
                    this.MapPlacementList.Items.Add(item);
                }
                // Brings the placeable side back to the device tree for the newly selected map.
                this.EqRbtn.IsChecked = true;
                this.CameraCountText.Text = parentNode.MapCameraData.Count.ToString();
                this.MapCountText.Text = parentNode.MapIconData.Count.ToString();
            }
            else
            {
                // With no selection, every edit area is disabled and the counters are hidden.
                this.MapSettingArea.IsEnabled = false;
                this.MapImage.Source = null;
                this.PreviewArea.IsEnabled = false;
                this.DeviceTreeArea.IsEnabled = false;
                this.btnDelMap.IsEnabled = false;
                this.RegistCountArea.Visibility = Visibility.Collapsed;
                this.MapName.Text = string.Empty;
            }

            this.MapName.TextChanged += this.MapName_TextChanged;
        }

        /// <summary>
        /// 新規登録ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Starts creating a map. The left tree, filter, add and delete buttons stay locked
            // until save or cancel, both of which run InitializeSetting.
            this._newItemEditFlg = true;
            //左ツリー関連
            this.RegedMapTree.IsEnabled = false;
            this.MapFilter.IsEnabled = false;
            this.MapFilter.Text = null;
            this.btnAddMap.IsEnabled = false;
            this.btnDelMap.IsEnabled = false;
            this.DeviceTreeArea.IsEnabled = true;
            //右上地図詳細
            this.MapSettingArea.IsEnabled = true;
            // The canvas stays disabled until MapImageButton_Click loads a background image.
            this.MapCanvas.IsEnabled = false;
            this.MapName.Text = DEFAULT_MAP_NAME;
            this.MapDetail.Text = "";
            this.MapName.Background = _baseBrush;
            this.MapDetail.Background = _baseBrush;
            this.MapImage.Source = null;
            this.MapCanvas.Children.Clear();
            this.MapPlacementList.Items.Clear();
            this.PreviewArea.IsEnabled = true;
            //個数表示
            this.RegistCountArea.Visibility = Visibility.Visible;
            //ボタン
            this.CancelButton.IsEnabled = true;
            //背景地図登録済ボタン
            this.EqRbtn.IsChecked = true;

            // Placeholder node for the new map. MapID -1 makes SetButton_Click call AddMapSetting,
            // and RegistFlg 0 makes MapName_TextChanged reject the default name.
            var newMapNode = new MapTreeViewItem
            {
                Icon = ResourceAssistant.GetMapIcon(),
                IconSelected = ResourceAssistant.GetMapSelectedIcon(),
                IconExpanded = ResourceAssistant.GetMapIcon(),
                IconSelectionExpanded = ResourceAssistant.GetMapSelectedIcon(),
                Title = this.DEFAULT_MAP_NAME,
                RegistFlg = 0,
                MapID = -1,
                MapCameraID = 0,
                MapCameraIconID = 0,
                EquipmentID = 0,
                CameraID = 0,
                Position = new Point(0, 0),
                FontSize = ResourceAssistant.GetMiddleFontSize(),
                FontWeight = FontWeights.Normal,
                MapIconData = new Collection<MapIconDataModel>(),
                MapCameraData = new Collection<MapMonitorInfoCameraModel>()
            };
            // Visibility and expansion are bound two-way to a view model that is added to
            // _regedMaps, the list the left filter searches.
            var uiViewModel = new TreeViewItemViewModel { Title = newMapNode.Title };
            newMapNode.SetBinding(UIElement.VisibilityProperty, new Binding("Visibility")
            {
                Source = uiViewModel,
                Mode = BindingMode.TwoWay
            });
            newMapNode.SetBinding(TreeViewItem.IsExpandedProperty, new Binding("IsExpanded")
            {
                Source = uiViewModel,
                Mode = BindingMode.TwoWay
            });
            // Without this entry, filtering would not reach the new node.
            this._regedMaps.Add(uiViewModel);
            this.RegedMapTree.Items.Add(newMapNode);
            // Selecting the node runs RegedMapTree_SelectedItemChanged, which fills the edit areas
            // and re-enables the set button from the user's rights.
            newMapNode.IsSelected = true;
            // Turned off again after that handler, so the new map cannot be saved until it is
            // renamed.
            this.SetButton.IsEnabled = false;            
        }

        /// <summary>
        /// 削除ボタン押下し登録済み地図を削除する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var mapPointItem = (this.RegedMapTree.SelectedItem as MapTreeViewItem);
            // Only a top-level map node is deleted. A selected child only gets the refresh at the
            // end.
            if (mapPointItem != null && mapPointItem.Parent == this.RegedMapTree)
            {
                // A map never stored (MapID -1) is removed from the tree with no confirmation and
                // no database call.
                if (mapPointItem.MapID != -1)
                {
                    this._delMapList.Add(mapPointItem.MapID);
                }

                // The confirmation is asked only when a stored map is about to be deleted.
                if (this._delMapList.Count > 0)
                {
                    // Cancel discards the pending ID and returns before anything is removed or
                    // refreshed.
                    if (MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_SET_0005_0003, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0005,
                                    MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                    {
                        this._delMapList.Clear();
                        return;
                    }
                    // The database deletion runs before the tree node is removed.
                    ASDBRemoteObjectManager.Instance.ASDB.DeleteMapSetting(this._delMapList);
                    //設定したリストをクリアする
                    this._delMapList.Clear();
                }
                // Removing the node frees one slot under the MAX_MAP_LIST cap, so adding is
                // allowed again.
                this.RegedMapTree.Items.Remove(mapPointItem);
                this.btnAddMap.IsEnabled = true;
                if (this.RegedMapTree.Items.Count <= 0)
                {
                    this.btnDelMap.IsEnabled = false;
                }
            }

            // Rebuilds every tree from the database and clears the edit areas, whether or not
            // anything was deleted.
            this.InitializeSetting();
        }

        /// <summary>
        /// 配置可能ツリーのデバイスマウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetDeviceItem_MouseDown(object sender, System.Windows.RoutedEventArgs e)
        {
            // Starts dragging a camera from a placeable tree onto the selected map; if a child is
            // selected, its top-level map is used.
            var parentItem = (this.RegedMapTree.SelectedItem as MapTreeViewItem);
            var deviceItem = sender as DeviceTreeViewItem;

            if (parentItem != null && deviceItem != null)
            {
                this.btnDelMap.IsEnabled = true;
                if (this._newItemEditFlg)
                {
                    this.btnDelMap.IsEnabled = false;
                }

                // A device with CameraID 0 starts no drag and only clears the preview.
                if (deviceItem.CameraID != 0)
                {
                    // GetSnapShot returns at its first await, so the drag below starts without
                    // waiting for the preview.
                    GetSnapShot(deviceItem.CameraID);

                    var pItemParent = parentItem.Parent == this.RegedMapTree ? parentItem : parentItem.Parent as MapTreeViewItem;
                    // At MAX_MAP_CAMERA (128) placed cameras, a message is shown instead of
                    // starting a drag.
                    if (pItemParent.MapCameraData.Count < MAX_MAP_CAMERA)
                    {
                        bool isOriginal;
                        // mapCamID -1 skips the database icon lookup, so a freshly dragged camera
                        // starts with the default icon for its pan-tilt type.
                        this.StartDrag(GetMapCameraIcon(pItemParent.MapID, -1, deviceItem.CameraID, deviceItem.Title, deviceItem.EquipmentID, out isOriginal));
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_REGIST_OVER,
                            SettingMessageResource.COM_MSG_CAPTION_REGIST_OVER,
                            MessageBoxButton.OK,
                            MessageBoxImage.Asterisk,
                            MessageBoxResult.OK,
                            MessageBoxOptions.None);
                    }
                }
                else
                {
                    // Non-camera items leave an empty preview.
                    this.PreviewImage.Source = null;
                }
            }
        }

        /// <summary>
        /// 配置可能ツリーの操作カメラのプレビューを取得する
        /// </summary>
        /// <param name="cameraID"></param>
        private async void GetSnapShot(int cameraID)
        {
            // The camera record is read on the UI thread; the equipment lookup and the snapshot
            // run on a worker task.
            this.PreviewImage.Source = null;
            CameraModel cameraData = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraID, ref cameraData);
            // Both outcomes are posted back through the dispatcher because WPF controls may only
            // be touched on their own thread.
            await Task.Run(() =>
            {
                EquipmentModel eqData = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(cameraData.EquipmentId, ref eqData);

                Bitmap image = null;
                if (eqData != null && cameraData != null)
                {
                    image = ImageAssistant.GetSnapshot(eqData, cameraData);
                }

                if (image != null)
                {
                    // The GDI+ bitmap is disposed as soon as it has been converted for the
                    // preview.
                    this.Dispatcher.BeginInvoke((System.Action)(() =>
                    {
                        this.NoCameraText.Visibility = Visibility.Hidden;
                        using (image)
                        {
                            this.PreviewImage.Source = ImageAssistant.ConvertBitmapToBitmapImage(image, ImageAssistant.ConvertImageFormat.JPG);
                        }
                    }));
                }
                else
                {
                    // With no equipment, camera or image, the no-camera text is shown and the
                    // preview stays empty.
                    this.Dispatcher.BeginInvoke((System.Action)(() =>
                    {
                        this.NoCameraText.Visibility = Visibility.Visible;
                    }));
                }
            });
        }

        /// <summary>
        /// 配置可能ツリーの登録可能地図マウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetMapItem_MouseDown(object sender, System.Windows.RoutedEventArgs e)
        {
            // Starts dragging another map onto the selected map as a map icon, after showing that
            // map's image in the preview.
            var parentItem = (this.RegedMapTree.SelectedItem as MapTreeViewItem);
            if (parentItem == null)
            {
                return;
            }

            // A child selection is replaced by its parent, so the cap and the ID comparison refer
            // to the map being edited.
            var parentItemParent = parentItem.Parent as MapTreeViewItem;
            if (parentItemParent != null)
            {
                parentItem = parentItemParent;
            }
            var mapItem = sender as MapTreeViewItem;

            if (mapItem != null)
            {
                // The preview appears even when no drag follows.
                this.MapImageSet(mapItem.MapID);

                // A map cannot be placed on itself; equal IDs only leave the preview.
                if (parentItem.MapID != mapItem.MapID)
                {
                    // At MAX_MAP (20) placed maps, a message is shown instead of a drag.
                    if (parentItem.MapIconData.Count < MAX_MAP)
                    {
                        var pItemParent = parentItem.Parent == this.RegedMapTree ? parentItem : parentItem.Parent as MapTreeViewItem;
                        this.StartDrag(GetMapIcon(pItemParent.MapID, mapItem.MapID, mapItem.Title, pItemParent.EquipmentID));
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_REGIST_OVER,
                            SettingMessageResource.COM_MSG_CAPTION_REGIST_OVER,
                            MessageBoxButton.OK,
                            MessageBoxImage.Asterisk,
                            MessageBoxResult.OK,
                            MessageBoxOptions.None);
                    }
                }
            }
            else
            {
                // A sender that is not a map node clears the preview.
                PreviewImage.Source = null;
            }
        }

        #endregion　タブ上のコントロール関連

        #region 地図キャンバス上のカメラアイコン関連

        /// <summary>
        /// 右上地図キャンパス上のアイコンドラッグ処理を行うかのチェック（マウスダウン）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //左クリック入力時の位置取得とマウスキャプチャ
            //ドラッグ処理を行うかどうかは、MouseMoveとUpで判定する
            var iconButton = sender as UIElement;
            // Records where inside the icon the press happened, and captures the mouse so move and
            // up events keep reaching this icon after the pointer leaves it.
            if (iconButton != null)
            {
                this._dragOffset = e.GetPosition(iconButton);
                iconButton.CaptureMouse();
            }

            var iconBtn = sender as IconButton;
            if (iconBtn == null)
            {
                return;
            }

            // Tag holds one of the two model types, so one of these as-casts is always null.
            var camInfoModel = iconBtn.Tag as MapMonitorInfoCameraModel;
            var mapInfoModel = iconBtn.Tag as MapIconDataModel;

            // 情報が未登録(OriginalIDが0)の場合↓
            if (camInfoModel != null && camInfoModel.CameraId != 0 && camInfoModel.EquipmentId != 0)
            {
                // Only a camera with non-zero camera and equipment IDs gets a live snapshot
                // preview.
                CameraImageSet(camInfoModel.CameraId);
            }
            if (mapInfoModel != null && mapInfoModel.MapIconSeq != -1)
            {
                // A map icon previews the image of the map it points to.
                MapImageSet(mapInfoModel.MapIconSeq);
            }

            // The move and up handlers live for one press only; Clear_IconBtnEvent removes them,
            // so repeated presses don't stack subscriptions.
            iconBtn.PreviewMouseMove += IconBtn_PreviewMouseMove;
            iconBtn.PreviewMouseUp += IconBtn_PreviewMouseUp;
        }

        /// <summary>
        /// 右上地図キャンパス上のアイコンドラッグ処理を行うかのチェック（マウスムーブ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var iconUI = sender as UIElement;
            var iconBtn = sender as IconButton;

            // Both casts are needed: UIElement for capture and position, IconButton for dragging.
            if ((iconUI == null) || (iconBtn == null))
            {
                return;
            }

            //左クリック判定
            //ボタンを押しながらマウスを移動しているかを検証
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                //左クリックされていないため、ドラッグ処理を行わずにイベントを解除する
                Clear_IconBtnEvent(iconUI, iconBtn);
                // The button was released without a drag, so capture and the temporary handlers
                // are dropped.
                return;
            }

            var position = e.GetPosition(iconUI);
            // Offsets from the press point, truncated to whole pixels. An offset of (3, 0) starts
            // a drag; (2, 2) does not.
            var offsetX = Math.Abs((int)(_dragOffset.X - position.X));
            var offsetY = Math.Abs((int)(_dragOffset.Y - position.Y));
            var isStart = (offsetX > START_DRAG_POS) || (offsetY > START_DRAG_POS);
            if (isStart)
            {
                // StartDrag blocks until the drop completes, so the handlers are removed only
                // after the drag is over.
                this.StartDrag(iconBtn);
                Clear_IconBtnEvent(iconUI, iconBtn);
            }
        }

        /// <summary>
        /// 右上地図キャンパス上のアイコンドラッグ処理を行うかのチェック（マウスアップ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_PreviewMouseUp(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // A release before the threshold ends the press without dragging.
            var iconUI = sender as UIElement;
            var iconBtn = sender as IconButton;

            //左クリックされていないため、ドラッグ処理を行わずにイベントを解除する
            this.Clear_IconBtnEvent(iconUI, iconBtn);
        }

        /// <summary>
        /// Undoes everything the mouse-down and the drag set up: the capture, the hit-test switch
        /// made by StartDrag, and the temporary move and up handlers.
        /// </summary>
        private void Clear_IconBtnEvent(UIElement el, IconButton iconBtn)
        {
            el.ReleaseMouseCapture();
            // StartDrag turns hit testing off for the duration of the drag; this turns it back on.
            iconBtn.IsHitTestVisible = true;
            //イベント削除
            iconBtn.PreviewMouseMove -= IconBtn_PreviewMouseMove;
            iconBtn.PreviewMouseUp -= IconBtn_PreviewMouseUp;
        }

        /// <summary>
        /// 右上地図キャンパスにドラッグエンター時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MapCanvas_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            // The data object is the IconButton that StartDrag handed to DoDragDrop.
            var iconBtn = (IconButton)e.Data.GetData(typeof(IconButton));
            if (iconBtn != null)
            {
                // Positions the icon and writes its coordinates into the model before it is
                // attached.
                this.MapCanvas_DragOver(sender, e);

                var eqNode = (this.RegedMapTree.SelectedItem as MapTreeViewItem);
                // An icon without a parent is arriving from a tree. One already on the canvas is
                // being moved and is not added again.
                if ((iconBtn.Parent == null) && (eqNode != null))
                {
                    //位置を変更だとDragOverで行っていたが、移動方向が右下固定になるのでコンテナ登録を移動
                    this.MapCanvas.Children.Add(iconBtn);

                    //ここで追加したformの装置に編集装置を紐づける
                    var eqParent = eqNode.Parent == this.RegedMapTree ? eqNode : eqNode.Parent as MapTreeViewItem;
                    // Exact type check; the model joins the matching collection of the top-level
                    // map, so the counts and the save include it.
                    if (iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
                    {
                        var mapCamInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                        eqParent.MapCameraData.Add(mapCamInfo);
                    }
                    else if (iconBtn.Tag.GetType() == typeof(MapIconDataModel))
                    {
                        var mapIconInfo = iconBtn.Tag as MapIconDataModel;
                        eqParent.MapIconData.Add(mapIconInfo);
                    }

                    // Counters and the placement list are updated together with the model
                    // collections.
                    this.CameraCountText.Text = eqParent.MapCameraData.Count.ToString();
                    this.MapCountText.Text = eqParent.MapIconData.Count.ToString();
                    var item = new ListBoxItem
                    {
                        Content = iconBtn.Text,
                        Tag = iconBtn.Tag,
                    };
                    this.MapPlacementList.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 右上地図キャンパスにドラッグオーバー時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MapCanvas_DragOver(object sender, System.Windows.DragEventArgs e)
        {
            // Runs on every drag movement over the canvas, and once from DragEnter.
            var iconBtn = (IconButton)e.Data.GetData(typeof(IconButton));
            if (iconBtn != null)
            {
                var eqNode = (this.RegedMapTree.SelectedItem as MapTreeViewItem);
                var eqParent = eqNode.Parent == this.RegedMapTree ? eqNode : eqNode.Parent as MapTreeViewItem;

                // Centres the icon on the pointer: its top-left is the pointer minus half the
                // icon's size.
                var position = e.GetPosition(this.MapCanvas);
                var top = position.Y - iconBtn.ActualHeight / 2;
                var left = position.X - iconBtn.ActualWidth / 2;
                Canvas.SetTop(iconBtn, top);
                Canvas.SetLeft(iconBtn, left);

                int x, y;
                // The pointer, which is the icon's centre, is converted into 1/10000 units of
                // MapCanvas.Width and Height and written into the model on every move, so the
                // model follows the icon.
                MeasurePercentageCordinate(out x, out y, position.Y, position.X, MapCanvas.Width, MapCanvas.Height);
                if (iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
                {
                    var mapCamInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                    mapCamInfo.XPosition = x;
                    mapCamInfo.YPosition = y;
                }
                else if (iconBtn.Tag.GetType() == typeof(MapIconDataModel))
                {
                    var mapIconInfo = iconBtn.Tag as MapIconDataModel;
                    mapIconInfo.MapXPosition = x;
                    mapIconInfo.MapYPosition = y;
                }

                iconBtn.AjustTextPosition(MapCanvas.ActualWidth, MapCanvas.ActualHeight, top, left);

                // Icon data accepts the allowed effects; any other data is refused, and the event
                // is marked handled either way.
                e.Effects = e.AllowedEffects;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
            e.Handled = true;
        }

        /// <summary>
        /// 右上地図キャンパスにドラッグリープ時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapCanvas_DragLeave(object sender, System.Windows.DragEventArgs e)
        {
            // Leaving the canvas removes the icon and its model. Dragging a placed icon off the
            // canvas therefore deletes it, and a new icon dragged back out is not kept.
            var iconBtn = (IconButton)e.Data.GetData(typeof(IconButton));
            if (iconBtn != null)
            {
                var eqNode = (this.RegedMapTree.SelectedItem as MapTreeViewItem);
                // An icon that was never attached has nothing to remove.
                if ((iconBtn.Parent != null) && (eqNode != null))
                {
                    this.MapCanvas.Children.Remove(iconBtn);
                    var eqParent = eqNode.Parent == this.RegedMapTree ? eqNode : eqNode.Parent as MapTreeViewItem;

                    if (iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
                    {
                        var mapCamInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                        eqParent.MapCameraData.Remove(mapCamInfo);
                    }
                    else if (iconBtn.Tag.GetType() == typeof(MapIconDataModel))
                    {
                        var mapIconInfo = iconBtn.Tag as MapIconDataModel;
                        eqParent.MapIconData.Remove(mapIconInfo);
                    }

                    this.CameraCountText.Text = eqParent.MapCameraData.Count.ToString();
                    this.MapCountText.Text = eqParent.MapIconData.Count.ToString();

                    // The placement entry is found by reference to the same model object that is
                    // the icon's Tag.
                    ListBoxItem removeItem = null;
                    foreach (ListBoxItem item in this.MapPlacementList.Items)
                    {
                        if (item.Tag == iconBtn.Tag)
                        {
                            removeItem = item;
                            break;
                        }
                    }

                    // If no entry matched, Remove is called with null.
                    this.MapPlacementList.Items.Remove(removeItem);
                }
            }
        }

        /// <summary>
        /// 右上地図キャンパスにドロップ時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MapCanvas_Drop(object sender, System.Windows.DragEventArgs e)
        {
            // Finishes a drag over the canvas. The icon was already attached in DragEnter and
            // positioned in DragOver.
            var iconButton = (IconButton)e.Data.GetData(typeof(IconButton));
            if (iconButton != null)
            {
                var position = e.GetPosition(this.MapCanvas);
                // Restores hit testing and shows the label that GetIcon left collapsed.
                iconButton.IsHitTestVisible = true;
                iconButton.TextVisibility = Visibility.Visible;

                //アイコンが内部に収まるように位置調整する
                this.AdjustDrawIconPosition(this.MapCanvas, iconButton, position);
                iconButton.AjustTextPosition(MapCanvas.ActualWidth, MapCanvas.ActualHeight, position.Y, position.X);

                // A completed placement re-evaluates the set button from the user's rights.
                this.SetButton.IsEnabled = this.UpdateButtonCheck();
            }
        }

        /// <summary>
        /// ドロップ時のアイコン位置調整処理
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="iconButton"></param>
        /// <param name="position"></param>
        private void AdjustDrawIconPosition(Canvas canvas, IconButton iconButton, Point position)
        {
            // The part of the button beyond IconSize is treated as a margin before the icon image
            // on each axis, and the clamp keeps the image itself inside the canvas.
            var painterIconSize = iconButton.IconSize;
            var painterMarginLeft = iconButton.ActualWidth - painterIconSize;
            var painterMarginTop = iconButton.ActualHeight - painterIconSize;

            var dropIconXStart = position.X - painterMarginLeft;
            var dropIconYStart = position.Y - painterMarginTop;

            // Extra inset, in pixels, from the canvas edge after clamping.
            var offsetPixel = 3;     //幅調整用

            var x = 0d;
            var y = 0d;
            var isXOver = false;
            var isYOver = false;

            // With ActualWidth 40 and IconSize 32 the margin is 8. A drop at X = 5 gives a start
            // of -3, so left becomes -8 + 3 = -5.
            if (dropIconXStart < 0)
            {
                x = (0 - painterMarginLeft) + offsetPixel;
                isXOver = true;
            }
            else if ((dropIconXStart + painterIconSize) > canvas.ActualWidth)
            {
                // On a 960-wide canvas with the same icon, a drop at X = 955 starts at 947 and
                // ends at 979, past 960, so left becomes 960 - 40 + 8 - 3 = 925.
                x = canvas.ActualWidth - iconButton.ActualWidth + painterMarginLeft - offsetPixel;
                isXOver = true;
            }

            if (dropIconYStart < 0)
            {
                // Same top-edge rule on the vertical axis, using the height margin.
                y = (0 - painterMarginTop) + offsetPixel;
                isYOver = true;
            }
            else if ((dropIconYStart + painterIconSize) > canvas.ActualHeight)
            {
                // Same far-edge rule against the canvas height.
                y = canvas.ActualHeight - iconButton.ActualHeight + painterMarginTop - offsetPixel;
                isYOver = true;
            }

            // Only an axis that overflowed is moved and rewritten; the other keeps the position
            // and value DragOver stored.
            if (isXOver)
            {
                System.Windows.Controls.Canvas.SetLeft(iconButton, x);

                int posX, posY;
                // Recomputed from the clamped icon centre. y is still 0 when only X overflowed,
                // but only posX is taken here.
                MeasurePercentageCordinate(out posX, out posY, y + (iconButton.ActualHeight / 2), x + (iconButton.ActualWidth / 2), canvas.Width, canvas.Height);
                if (iconButton.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
                {
                    var mapCamInfo = iconButton.Tag as MapMonitorInfoCameraModel;
                    mapCamInfo.XPosition = posX;
                }
                else if (iconButton.Tag.GetType() == typeof(MapIconDataModel))
                {
                    var mapIconInfo = iconButton.Tag as MapIconDataModel;
                    mapIconInfo.MapXPosition = posX;
                }
            }
            if (isYOver)
            {
                Canvas.SetTop(iconButton, y);

                int posX, posY;
                // Likewise only posY is used; x is 0 unless X also overflowed.
                MeasurePercentageCordinate(out posX, out posY, y + (iconButton.ActualHeight / 2), x + (iconButton.ActualWidth / 2), canvas.Width, canvas.Height);
                if (iconButton.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
                {
                    var mapCamInfo = iconButton.Tag as MapMonitorInfoCameraModel;
                    mapCamInfo.YPosition = posY;
                }
                else if (iconButton.Tag.GetType() == typeof(MapIconDataModel))
                {
                    var mapIconInfo = iconButton.Tag as MapIconDataModel;
                    mapIconInfo.MapYPosition = posY;
                }
            }
        }

        #endregion 地図キャンパス上のカメラアイコン関連

        #region 右上地図詳細関連

        /// <summary>
        /// 地図の入力項目が有効かどうかを判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Runs after each name edit while a map is selected; RegedMapTree_SelectedItemChanged
            // unhooks it during programmatic fills.
            var selectedNode = (this.RegedMapTree.SelectedItem as MapTreeViewItem);
            if (selectedNode != null)
            {
                if (selectedNode.RegistFlg == 0)
                {
                    // An unregistered map (RegistFlg 0) cannot be saved under the default name;
                    // otherwise the user's rights alone decide.
                    this.SetButton.IsEnabled = this.MapName.Text == this.DEFAULT_MAP_NAME ? false : this.UpdateButtonCheck();
                }
                else
                {
                    this.SetButton.IsEnabled = this.UpdateButtonCheck();
                }
            }
        }

        /// <summary>
        /// 地図更新ボタンクリック時に起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapImageButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {

                // Loads a background image for the selected map from a file and sizes the canvas
                // to it.
                if (this.RegedMapTree.SelectedItem is MapTreeViewItem)
                {
                    Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
                    dialog.FileName = "";
                    // The dialog opens in the folder remembered from the previous background
                    // image.
                    dialog.InitialDirectory = RegistryAssistant.Instance.SetData.MapOpenDialogDirectory;

                    dialog.Filter = SettingMessageResource.MAP_SETTING_0003;

                    try
                    {
                        if (dialog.ShowDialog() == true)
                        {
                            // Built straight from the chosen path; the checks below decide whether
                            // it may be used.
                            System.Windows.Media.Imaging.BitmapImage newImage = new System.Windows.Media.Imaging.BitmapImage(new Uri(dialog.FileName, UriKind.RelativeOrAbsolute));

                            try
                            {
                                var fileInfo = new FileInfo(dialog.FileName);
                                var fileType = fileInfo.Extension;
                                byte[] buffer = null;
                                // Only .PNG, .BMP and .JPG produce bytes, compared
                                // case-insensitively through ToUpper. Any other extension, such as
                                // .JPEG, gets the read-error message.
                                if (fileType.ToUpper() == ".PNG")
                                {
                                    buffer = ImageAssistant.ConvertBitmapImageToBytes(newImage, ImageAssistant.ConvertImageFormat.PNG);
                                }
                                if (fileType.ToUpper() == ".BMP")
                                {
                                    buffer = ImageAssistant.ConvertBitmapImageToBytes(newImage, ImageAssistant.ConvertImageFormat.BMP);
                                }
                                if (fileType.ToUpper() == ".JPG")
                                {
                                    buffer = ImageAssistant.ConvertBitmapImageToBytes(newImage, ImageAssistant.ConvertImageFormat.JPG);
                                }
                                if (buffer == null)
                                {
                                    System.Windows.MessageBox.Show(
                                        SettingMessageResource.COM_MSG_TEXT_NOT_READ,
                                        SettingMessageResource.COM_MSG_CAPTION_LOAD_FILE_ERR,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Exclamation,
                                        MessageBoxResult.OK,
                                        MessageBoxOptions.None);
                                    return;
                                }

                                // Decoding the re-encoded bytes inside this try means an image
                                // that cannot be converted ends in the read-error message instead
                                // of on the canvas.
                                using (MemoryStream ms = new MemoryStream(buffer))
                                {
                                    BitmapImage bmp = new BitmapImage();
                                    bmp.BeginInit();
                                    bmp.StreamSource = ms;
                                    // OnLoad reads the whole stream during EndInit, so disposing
                                    // the MemoryStream afterwards does not affect the decode.
                                    bmp.CacheOption = BitmapCacheOption.OnLoad;
                                    bmp.EndInit();
                                    bmp.Freeze();
                                }
                            }
                            catch (Exception)
                            {
                                System.Windows.MessageBox.Show(
                                    SettingMessageResource.COM_MSG_TEXT_NOT_READ,
                                    SettingMessageResource.COM_MSG_CAPTION_LOAD_FILE_ERR,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Exclamation,
                                    MessageBoxResult.OK,
                                    MessageBoxOptions.None);
                                return;
                            }

                            // The canvas is enabled only once a background is set, and it is sized
                            // from the image's width and height.
                            this.MapImage.Source = newImage;
                            this.MapCanvas.IsEnabled = true;
                            this.SetMapCanvasSize(newImage.Width, newImage.Height);
                        }
                        else
                        {
                            // A cancelled dialog changes nothing and does not remember a folder.
                            return;
                        }

                    }
                    // エラー入ってきたらエラーメッセージ表示
                    catch (Exception)
                    {
                        // Any exception from the dialog or the load shows the read error;
                        // execution continues to the folder step below.
                        System.Windows.MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_NOT_READ,
                            SettingMessageResource.COM_MSG_CAPTION_LOAD_FILE_ERR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Exclamation,
                            MessageBoxResult.OK,
                            MessageBoxOptions.None);
                    }

                    // A path that is empty or 260 characters or longer is not remembered.
                    if ((dialog.FileName.Length > 0) && (dialog.FileName.Length < 260))
                    {
                        // 選択したファイルパスを、名前をつけて保存ダイアログの
                        // 初期ファイル名に設定する。
                        RegistryAssistant.Instance.SetData.MapOpenDialogDirectory = Path.GetDirectoryName(dialog.FileName);
                    }
                }
        }

        #endregion 右上地図詳細関連

        #region 地図カメラのCopy開発的アイコンイベント

        /// <summary>
        /// 右上地図キャンバスの地図カメラアイコン上で右クリックメニューの上クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_Up(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only camera icons have a direction. The model stores the enum value and the button's
            // angle is recomputed from it through IconButton.GetAngle.
            var iconBtn = sender as IconButton;
            if (iconBtn != null && iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
            {
                var camInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                camInfo.CameraIcon = (int)IconDerection.ICON_CAMERA_UP;
                iconBtn.IconAngle = IconButton.GetAngle((IconDerection)camInfo.CameraIcon);
            }
        }

        /// <summary>
        /// 右上地図キャンバスの地図カメラアイコン上で右クリックメニューの右上クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_UpRight(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same as IconBtn_Up, with the upper-right direction.
            var iconBtn = sender as IconButton;
            if (iconBtn != null && iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
            {
                var camInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                camInfo.CameraIcon = (int)IconDerection.ICON_CAMERA_UPPER_RIGHT;
                iconBtn.IconAngle = IconButton.GetAngle((IconDerection)camInfo.CameraIcon);
            }
        }

        /// <summary>
        /// 右上地図キャンバスの地図カメラアイコン上で右クリックメニューの右クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_Right(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same as IconBtn_Up, with the right direction.
            var iconBtn = sender as IconButton;
            if (iconBtn != null && iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
            {
                var camInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                camInfo.CameraIcon = (int)IconDerection.ICON_CAMERA_RIGHT;
                iconBtn.IconAngle = IconButton.GetAngle((IconDerection)camInfo.CameraIcon);
            }
        }

        /// <summary>
        /// 右上地図キャンバスの地図カメラアイコン上で右クリックメニューの右下クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_DownRight(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same as IconBtn_Up, with the lower-right direction.
            var iconBtn = sender as IconButton;
            if (iconBtn != null && iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
            {
                var camInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                camInfo.CameraIcon = (int)IconDerection.ICON_CAMERA_LOWER_RIGHT;
                iconBtn.IconAngle = IconButton.GetAngle((IconDerection)camInfo.CameraIcon);
            }
        }

        /// <summary>
        /// 右上地図キャンバスの地図カメラアイコン上で右クリックメニューの下クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_Down(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same as IconBtn_Up, with the down direction.
            var iconBtn = sender as IconButton;
            if (iconBtn != null && iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
            {
                var camInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                camInfo.CameraIcon = (int)IconDerection.ICON_CAMERA_DOWN;
                iconBtn.IconAngle = IconButton.GetAngle((IconDerection)camInfo.CameraIcon);
            }
        }

        /// <summary>
        /// 右上地図キャンバスの地図カメラアイコン上で右クリックメニューの左下クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_DownLeft(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same as IconBtn_Up, with the lower-left direction.
            var iconBtn = sender as IconButton;
            if (iconBtn != null && iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
            {
                var camInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                camInfo.CameraIcon = (int)IconDerection.ICON_CAMERA_LOWER_LEFT;
                iconBtn.IconAngle = IconButton.GetAngle((IconDerection)camInfo.CameraIcon);
            }
        }

        /// <summary>
        /// 右上地図キャンバスの地図カメラアイコン上で右クリックメニューの左クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_Left(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same as IconBtn_Up, with the left direction.
            var iconBtn = sender as IconButton;
            if (iconBtn != null && iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
            {
                var camInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                camInfo.CameraIcon = (int)IconDerection.ICON_CAMERA_LEFT;
                iconBtn.IconAngle = IconButton.GetAngle((IconDerection)camInfo.CameraIcon);
            }
        }

        /// <summary>
        /// 右上地図キャンバスの地図カメラアイコン上で右クリックメニューの左上クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_UpLeft(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same as IconBtn_Up, with the upper-left direction.
            var iconBtn = sender as IconButton;
            if (iconBtn != null && iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
            {
                var camInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                camInfo.CameraIcon = (int)IconDerection.ICON_CAMERA_UPPER_LEFT;
                iconBtn.IconAngle = IconButton.GetAngle((IconDerection)camInfo.CameraIcon);
            }
        }

        /// <summary>
        /// 右上地図キャンバスの地図カメラアイコン上で右クリックメニューのアイコン作成クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_ImportIcon(object sender, System.Windows.RoutedEventArgs e)
        {
            // Replaces a camera icon's image with one chosen from a file.
            var iconBtn = sender as IconButton;
            if (iconBtn == null)
            {
                return;
            }

            // Map icons keep their generic image.
            if (iconBtn.Tag.GetType() != typeof(MapMonitorInfoCameraModel))
            {
                return;
            }

            // The dialog starts in the folder remembered from the previous icon import, separate
            // from the background-image folder.
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.FileName = "";
            dialog.InitialDirectory = RegistryAssistant.Instance.SetData.MapIconOpenDialogDirectory;

            dialog.Filter = SettingMessageResource.MAP_SETTING_0002;

            var mapCamInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
            try
            {
                // A cancelled dialog returns before the icon or its direction is touched.
                if (dialog.ShowDialog() != true) return;

                // データの簡易的なnullチェック
                if (dialog.FileName.Length > 3 && dialog.FileName.Length < 260)
                {
                    // 最後に使用したファイルパスを保持する。
                    RegistryAssistant.Instance.SetData.MapIconOpenDialogDirectory = Path.GetDirectoryName(dialog.FileName);
                }

                // The icon must be on the canvas and a map must be selected.
                var pMapNode = this.RegedMapTree.SelectedItem as MapTreeViewItem;
                if (iconBtn.Parent == null || pMapNode == null) return;

                // Loaded from the path before the size check below.
                var newIcon = new System.Windows.Media.Imaging.BitmapImage(new Uri(dialog.FileName, UriKind.RelativeOrAbsolute));

                // An image is rejected only when both sides are below 16 or both are above 128
                // pixels; for example, 8x8 and 200x200 are refused.
                if ((newIcon.PixelHeight < 16 && newIcon.PixelWidth < 16) ||
                    (newIcon.PixelHeight > MAX_MAP_CAMERA && newIcon.PixelWidth > MAX_MAP_CAMERA))
                {
                    System.Windows.MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_NOT_READ,
                        SettingMessageResource.COM_MSG_CAPTION_LOAD_FILE_ERR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation,
                        MessageBoxResult.OK,
                        MessageBoxOptions.None);
                    return;
                }

                // The true flag marks the icon as original, so SetButton_Click saves the PNG bytes
                // stored in the model.
                iconBtn.SetIcon(newIcon, true);
                mapCamInfo.IconImage = ImageAssistant.ConvertBitmapImageToBytes(newIcon, ImageAssistant.ConvertImageFormat.PNG);
            }
            catch (OutOfMemoryException)
            {
            }

            // Reached after a successful import or after an OutOfMemoryException, since the
            // returns above skip it. Icon change is disabled and the direction is reset to down.
            iconBtn.IconChange.IsEnabled = false;
            mapCamInfo.CameraIcon = (int)IconDerection.ICON_CAMERA_DOWN;
            iconBtn.IconAngle = IconButton.GetAngle((IconDerection)mapCamInfo.CameraIcon);
        }

        /// <summary>
        /// 右上地図キャンバスの地図カメラアイコン上で右クリックメニューのアイコン削除クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconBtn_DeleteIcon(object sender, System.Windows.RoutedEventArgs e)
        {
            // Removes an icon the way leaving the canvas during a drag does: from the canvas, the
            // model collection, the counters and the placement list.
            var iconBtn = sender as IconButton;
            if (iconBtn != null)
            {
                var eqNode = (this.RegedMapTree.SelectedItem as MapTreeViewItem);
                if ((iconBtn.Parent != null) && (eqNode != null))
                {
                    // Only an attached icon with a map selected is removed.
                    this.MapCanvas.Children.Remove(iconBtn);
                    var eqParent = eqNode.Parent == this.RegedMapTree ? eqNode : eqNode.Parent as MapTreeViewItem;

                    if (iconBtn.Tag.GetType() == typeof(MapMonitorInfoCameraModel))
                    {
                        var mapCamInfo = iconBtn.Tag as MapMonitorInfoCameraModel;
                        eqParent.MapCameraData.Remove(mapCamInfo);
                    }
                    else if (iconBtn.Tag.GetType() == typeof(MapIconDataModel))
                    {
                        var mapIconInfo = iconBtn.Tag as MapIconDataModel;
                        eqParent.MapIconData.Remove(mapIconInfo);
                    }

                    this.CameraCountText.Text = eqParent.MapCameraData.Count.ToString();
                    this.MapCountText.Text = eqParent.MapIconData.Count.ToString();

                    ListBoxItem removeItem = null;
                    foreach (ListBoxItem item in this.MapPlacementList.Items)
                    {
                        if (item.Tag == iconBtn.Tag)
                        {
                            removeItem = item;
                            break;
                        }
                    }

                    this.MapPlacementList.Items.Remove(removeItem);
                }
            }
        }

        /// <summary>
        /// 地図配置済リストのマウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapPlacementList_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // List entries carry the same model as their icon, so clicking one shows the same
            // preview as pressing the icon.
            var listBoxItem = e.Source as ListBoxItem;
            if (listBoxItem == null)
            {
                return;
            }
            // Only one of these casts succeeds for any given entry.
            var camInfoModel = listBoxItem.Tag as MapMonitorInfoCameraModel;
            var mapInfoModel = listBoxItem.Tag as MapIconDataModel;

            // 情報が未登録(OriginalIDが0)の場合↓
            if (camInfoModel != null && camInfoModel.CameraId != 0 && camInfoModel.EquipmentId != 0)
            {
                CameraImageSet(camInfoModel.CameraId);
            }
            if (mapInfoModel != null && mapInfoModel.MapIconSeq != -1)
            {
                MapImageSet(mapInfoModel.MapIconSeq);
            }
        }

        #endregion

        #region 更新ボタン、キャンセルボタン

        /// <summary>
        /// 更新ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // A user whose AdminFlag is 0 or 2 gets a message, and nothing is validated or saved.
            UserDataModel mapInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref mapInfo);
            if (mapInfo.AdminFlag == 0 || mapInfo.AdminFlag == 2)
            {
                MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0008, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0006,
                    MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }

            //入力チェック
            if (!CheckCameraGroupInfo())
            {
                // CheckCameraGroupInfo has already coloured the failing boxes red.
                MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_SET_0002_0005_001, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0007,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }

            // A map cannot be saved without a background image.
            if (MapImage.Source == null)
            {
                //マップが登録されていない場合はエラー
                MessageBox.Show(SettingMessageResource.MAP_SETTING_0001, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0007,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }
            var parentItem = this.RegedMapTree.SelectedItem as MapTreeViewItem;
            if (parentItem == null)
            {
                return;
            }

            //登録名が重複していないかのチェック
            if (GetMapNameList(this.RegedMapTree.Items, parentItem) > 0)
            {
                // A name used by another top-level map marks the box red and stops the save.
                MapName.Background = _redBrush;
                MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.TAB_SET_0005_0001, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0007,
                                MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }
            // Clears a red mark left by an earlier duplicate.
            if (MapName.Background.Equals(_redBrush))
            {
                MapName.Background = _baseBrush;
            }

            // Name and detail are written to the top-level node, which is the source of the saved
            // model.
            var pItemParent = parentItem.Parent == this.RegedMapTree ? parentItem : parentItem.Parent as MapTreeViewItem;
            pItemParent.Title = MapName.Text;
            pItemParent.TitleDetail = MapDetail.Text;

            //変更の反映
            var selectNode = pItemParent;
            // The background is always re-encoded as JPG, whatever format it was loaded from.
            var imageBuffer = ImageAssistant.ConvertBitmapImageToBytes((BitmapImage)this.MapImage.Source, ImageAssistant.ConvertImageFormat.JPG);

            var mapSettingModel = new MapSettingModel
            {
                MapSeq = selectNode.MapID,
                MapName = selectNode.Title,
                MapImage = imageBuffer,
                MapDetail = selectNode.TitleDetail,
            };
            //地図カメラ
            foreach (var camInfo in selectNode.MapCameraData)
            {
                // The original-icon flag comes from the canvas button whose Tag is this model;
                // with no match it stays false.
                bool orignalIcon = false;
                foreach (IconButton iconButton in MapCanvas.Children)
                {
                    if (camInfo == iconButton.Tag)
                    {
                        orignalIcon = iconButton.IsOriginal;
                    }
                }

                // Only custom icons send image bytes. Default icons are stored as null and rebuilt
                // from the pan-tilt type when the map is next loaded.
                var cameraSettingInfo = new CameraSettingInfoModel
                {
                    CameraArrangeSeq = camInfo.CameraArrangeSeq,
                    OriginCameraId = camInfo.CameraId,
                    CameraXCoordinates = camInfo.XPosition,
                    CameraYCoordinates = camInfo.YPosition,
                    CameraIconStatus = camInfo.CameraIcon,
                    CameraIconFilePath = "",
                    CameraIconImage = orignalIcon ? camInfo.IconImage : null    //デフォルトアイコン時は保存不要
                };
                mapSettingModel.CameraSettingInfoCollection.Add(cameraSettingInfo);
            }
            //地図
            foreach (var mapIconInfo in selectNode.MapIconData)
            {
                // Each map icon is saved with the sequence of the map it points to, its position
                // and its icon status.
                var mapSettingInfo = new MapSettingInfoModel
                {
                    OriginMapSeq = mapIconInfo.MapIconSeq,
                    MapXCoordinates = mapIconInfo.MapXPosition,
                    MapYCoordinates = mapIconInfo.MapYPosition,
                    MapIconStatus = mapIconInfo.MapIcon
                };
                mapSettingModel.MapSettingInfoCollection.Add(mapSettingInfo);
            }

            // MapSeq -1 marks a map created by AddButton_Click, which is added; any other value
            // updates the stored map.
            if (mapSettingModel.MapSeq == -1)
            {
                // 新規登録
                ASDBRemoteObjectManager.Instance.ASDB.AddMapSetting(mapSettingModel);
            }
            else
            {
                // 更新
                ASDBRemoteObjectManager.Instance.ASDB.UpdateMapSetting(new List<MapSettingModel> { mapSettingModel });
            }

            // Clears the creation state, rebuilds from the database, and then notifies listeners
            // that map settings changed.
            this._newItemEditFlg = false;
            this.InitializeSetting();
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Map);
        }

        /// <summary>
        /// 入力キャンセルボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancel discards unsaved edits, including a new map node, by reloading everything
            // from the database.
            this._newItemEditFlg = false;
            this.InitializeSetting();
        }

        #endregion

        #endregion イベントハンドラ

        #region メソッド

        /// <summary>
        /// タブ初期化
        /// </summary>
        private void InitializeSetting()
        {
            // Resets every control and rebuilds all four trees from the database, so the selection
            // and any unsaved edits are lost.
            this.RegedMapTree.IsEnabled = true;
            this.RegedMapTree.Items.Clear();
            this.MapFilter.IsEnabled = true;
            this.MapFilter.Text = null;
            this.btnDelMap.IsEnabled = false;

            //デバイスツリー
            this.DeviceTreeArea.IsEnabled = false;
            this.EqRbtn.IsChecked = false;
            this.FolderRbtn.IsChecked = false;
            this.MapRbtn.IsChecked = false;
            this.TargetEqTree.Items.Clear();
            this.TargetFolderTree.Items.Clear();
            this.TargetMapTree.Items.Clear();

            //地図詳細
            this.MapSettingArea.IsEnabled = false;
            this.MapName.Text = null;
            this.MapDetail.Text = null;
            this.MapImage.Source = null;
            this.MapName.Background = _baseBrush;
            this.MapDetail.Background = _baseBrush;

            //各ボタンの活性非活性
            this.SetButton.IsEnabled = false;
            this.CancelButton.IsEnabled = false;

            this.PreviewArea.IsEnabled = false;
            this.PreviewImage.Source = null;
            this.RegistCountArea.Visibility = Visibility.Collapsed;
            // Refills the registered-map tree and _regedMaps; no mouse-down handler is attached
            // here.
            TreeViewItemAssistant.SetMapTreeViewItems(
                                    this.RegedMapTree.Items,
                                    out this._regedMaps,
                                    ResourceAssistant.GetMiddleFontSize(),
                                    null,
                                    null,
                                    true,
                                    false);
            
            // At MAX_MAP_LIST (100) registered maps, no new map can be added.
            if (this.RegedMapTree.Items.Count >= MAX_MAP_LIST)
            {
                this.btnAddMap.IsEnabled = false;
            }
            else
            {
                this.btnAddMap.IsEnabled = true;
            }

            //配置可能ツリー
            var equipmentType = new List<DBEquipmentType>();
            // The device and folder trees list cameras, microphones and system equipment; only
            // items with a non-zero CameraID start a drag.
            equipmentType.Add(DBEquipmentType.Camera);
            equipmentType.Add(DBEquipmentType.Microphone);
            equipmentType.Add(DBEquipmentType.System);

            //カメラツリー作成
            TreeViewItemAssistant.SetDeviceTreeViewItems(
                                    this.TargetEqTree.Items,
                                    out this._cams,
                                    equipmentType,
                                    isHierarchy: false,
                                    fontSize: ResourceAssistant.GetSmallFontSize(),
                                    mouseLeftButtonDown: this.TargetDeviceItem_MouseDown,
                                    mouseLeftButtonUp: null);

            //フォルダツリー作成
            TreeViewItemAssistant.SetDeviceTreeViewItems(
                                    this.TargetFolderTree.Items,
                                    out this._folders,
                                    equipmentType,
                                    isHierarchy: true,
                                    fontSize: ResourceAssistant.GetSmallFontSize(),
                                    mouseLeftButtonDown: this.TargetDeviceItem_MouseDown,
                                    mouseLeftButtonUp: null);

            //地図ツリー作成
            TreeViewItemAssistant.SetMapTreeViewItems(
                                    this.TargetMapTree.Items,
                                    out this._maps,
                                    ResourceAssistant.GetSmallFontSize(),
                                    this.TargetMapItem_MouseDown,
                                    null,
                                    false,
                                    false);
            // Re-enables the canvas after AddButton_Click may have disabled it.
            this.MapCanvas.IsEnabled = true;
        }

        /// <summary>
        /// 権限によるボタンの表示切替
        /// </summary>
        /// <returns></returns>
        private bool UpdateButtonCheck()
        {
            //管理者権限取得
            UserDataModel userInfo = null;
            // The user record is read from the database on every call, and only AdminFlag 1
            // enables the set button.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            if (userInfo.AdminFlag != 1)
            {
                return false;
            }
            return true;
        }


        #region 地図カメラアイコン

        /// <summary>
        /// 地図カメラアイコン用画像取得処理
        /// </summary>
        /// <param name="mapCameraID"></param>
        /// <param name="pantiltType"></param>
        /// <param name="state"></param>
        /// <param name="isOriginal"></param>
        /// <returns></returns>
        private BitmapImage GetMapCameraImage(int mapCameraID, int pantiltType, int state, out bool isOriginal)
        {
            BitmapImage bitmap = null;
            byte[] iconImage = null;
            isOriginal = false;
            // With a stored placement sequence, the custom icon comes from the database and marks
            // the icon as original. If the database returns non-zero, or with -1, the default icon
            // file for the pan/tilt type and state is loaded.
            if (mapCameraID != -1)
            {
                if (0 == ASDBRemoteObjectManager.Instance.ASDB.GetIconImage(mapCameraID, ref iconImage))
                {
                    bitmap = ImageAssistant.ConvertBytesToBitmapImage(iconImage);
                    isOriginal = true;
                }
            }
            if (bitmap == null)
            {
                try
                {
                    bitmap = new BitmapImage(new Uri(ConstantManager.Instance.GetFileNameOfCameraIconOnMapNew(pantiltType, state)));
                }
                catch (Exception ex)
                {
                    // A missing or unreadable default file is logged and null is returned.
                    APLog.PrintEx("ASM300", APLog.LogLevel.Error, "Error:" + ex);
                }
            }

            return bitmap;
        }

        /// <summary>
        /// 地図カメラアイコン取得
        /// </summary>
        /// <param name="mapID"></param>
        /// <param name="mapCamIDint"></param>
        /// <param name="cameraID"></param>
        /// <param name="cameraName"></param>
        /// <param name="equipmentId"></param>
        /// <param name="IsOriginalIcon"></param>
        /// <returns></returns>
        private IconButton GetMapCameraIcon(int mapID, int mapCamIDint, int cameraID, string cameraName, int equipmentId, out bool IsOriginalIcon)
        {
            // Builds a camera icon with a fresh model whose direction is GetIcon's default for the
            // pan-tilt type; callers loading stored data replace the Tag afterwards.
            IconDerection derection;
            var iconBtn = GetIcon(mapID, mapCamIDint, cameraID, cameraName, equipmentId, out derection, out IsOriginalIcon);

            iconBtn.Tag = new MapMonitorInfoCameraModel
            {
                CameraId = cameraID,
                CameraName = cameraName,
                CameraIcon = (int)derection,
                EquipmentId = equipmentId
            };

            // Checks the context-menu entry for that default direction.
            switch (derection)
            {
                case IconDerection.ICON_CAMERA_UP:
                    iconBtn.UpIcon.IsChecked = true;
                    break;

                case IconDerection.ICON_CAMERA_DOWN:
                    iconBtn.DownIcon.IsChecked = true;
                    break;

                case IconDerection.ICON_CAMERA_LEFT:
                    iconBtn.LeftIcon.IsChecked = true;
                    break;

                case IconDerection.ICON_CAMERA_RIGHT:
                    iconBtn.RightIcon.IsChecked = true;
                    break;

                case IconDerection.ICON_CAMERA_UPPER_LEFT:
                    iconBtn.Up_LeftIcon.IsChecked = true;
                    break;

                case IconDerection.ICON_CAMERA_UPPER_RIGHT:
                    iconBtn.Up_RightIcon.IsChecked = true;
                    break;

                case IconDerection.ICON_CAMERA_LOWER_LEFT:
                    iconBtn.Down_LeftIcon.IsChecked = true;
                    break;

                case IconDerection.ICON_CAMERA_LOWER_RIGHT:
                    iconBtn.Down_RightIcon.IsChecked = true;
                    break;
            }
            return iconBtn;
        }


        #endregion 地図カメラアイコン

        #region 地図アイコン

        /// <summary>
        /// 地図アイコン取得
        /// </summary>
        /// <param name="mapID"></param>
        /// <param name="originalMapID"></param>
        /// <param name="mapName"></param>
        /// <param name="equipmentId"></param>
        /// <returns></returns>
        private IconButton GetMapIcon(int mapID, int originalMapID, string mapName, int equipmentId)
        {
            // cameraID -1 sends GetIcon down its map-icon branch. MapIconSeq records which map the
            // icon points to.
            IconDerection derection;
            bool isOriginal;
            var iconBtn = GetIcon(mapID, -1, -1, mapName, equipmentId, out derection, out isOriginal);

            iconBtn.Tag = new MapIconDataModel
            {
                MapIconSeq = originalMapID,
                ParentMapName = mapName
            };
            return iconBtn;
        }


        #endregion 地図アイコン

        /// <summary>
        /// Builds and wires an IconButton. cameraID -1 gives a map icon with the generic image at
        /// angle 0; any other value gives a camera icon whose images and default angle come from
        /// its pan-tilt type. No call in this file passes angle.
        /// </summary>
        private IconButton GetIcon(int mapID, int mapCamID, int cameraID, string cameraName, int equipmentId, out IconDerection derection, out bool IsOriginalIcon, int angle = -1)
        {
            const int pulse = 0;
            int type = pulse;

            derection = IconDerection.ICON_CAMERA_DOWN;
            BitmapImage normalBitmap = null;
            BitmapImage alarmBitmap = null;
            BitmapImage errorBitmap = null;
            IconButton iconBtn = null;
            IsOriginalIcon = false;

            var isOriginal = false;

            if (cameraID != -1)
            {
                CameraModel cameraData = null;
                // If the camera record is missing, all images stay null, the angle stays -1 and
                // the direction stays down.
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraID, ref cameraData);
                if (cameraData!= null)
                {
                    type = cameraData.PanTiltType;
                    // States 0, 1 and 2 fill the normal, alarm and error images; only the state-0
                    // lookup sets IsOriginalIcon.
                    normalBitmap = this.GetMapCameraImage(mapCamID, type, 0, out IsOriginalIcon);
                    alarmBitmap = this.GetMapCameraImage(mapCamID, type, 1, out isOriginal);
                    errorBitmap = this.GetMapCameraImage(mapCamID, type, 2, out isOriginal);

                    //角度がなければ角度を取る
                    if (angle == -1)
                    {
                        // The pan-tilt type decides the default facing: the listed types get 0
                        // degrees and down, 90 degrees and left, or 180 degrees and up.
                        switch (type)
                        {
                            case 1:
                            case 6:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 13:
                            case 17:
                            case 18:
                            case 20:
                            case 24:
                            case 200:
                            case 201:
                                angle = 0;
                                derection = IconDerection.ICON_CAMERA_DOWN;
                                break;
                            case 2:
                            case 4:
                            case 5:
                            case 19:
                            case 25:
                                angle = 90;
                                derection = IconDerection.ICON_CAMERA_LEFT;
                                break;
                            case 12:
                                angle = 180;
                                derection = IconDerection.ICON_CAMERA_UP;
                                break;
                            default:
                                // Any pan-tilt type not listed throws, so placing such a camera
                                // fails.
                                throw new Exception("パンチルト向きエラー");
                        }
                    }
                }
            }
            else
            {
                angle = 0;
                // Map icons have no state images, so the alarm and error images stay null.
                normalBitmap = new BitmapImage(new Uri(ConstantManager.Instance.GetFileNameOfMapIconOnMap(), UriKind.RelativeOrAbsolute));
            }
            //自分でXAMLを書くように
            iconBtn = new IconButton()
            {
                MapID = mapID,
                CameraID = cameraID,
                AlarmIcon = alarmBitmap,
                ErrorIcon = errorBitmap,
                IconAngle = angle,
                CameraName = cameraName,
                EquipmentId = equipmentId
            };

            // For a custom icon, the icon-change menu entry is disabled.
            iconBtn.SetIcon(normalBitmap, IsOriginalIcon);
            iconBtn.ChangeContextMenu(false);

            if (IsOriginalIcon)
            {
                iconBtn.IconChange.IsEnabled = false;
            }
            //コンテキストメニュー編集用
            iconBtn.PreviewMouseLeftButtonDown += this.IconBtn_PreviewMouseLeftButtonDown;
            // Every icon from GetIcon gets the same press and context-menu handlers, so loaded and
            // dragged icons behave alike on the canvas.
            iconBtn.Up += this.IconBtn_Up;
            iconBtn.UpRight += this.IconBtn_UpRight;
            iconBtn.Right += this.IconBtn_Right;
            iconBtn.DownRight += this.IconBtn_DownRight;
            iconBtn.Down += this.IconBtn_Down;
            iconBtn.DownLeft += this.IconBtn_DownLeft;
            iconBtn.Left += this.IconBtn_Left;
            iconBtn.UpLeft += this.IconBtn_UpLeft;
            iconBtn.ImportIcon += this.IconBtn_ImportIcon;
            iconBtn.DeleteIcon += this.IconBtn_DeleteIcon;

            iconBtn.Text = cameraName;
            // The label stays hidden until the icon has been positioned, on load or on drop.
            iconBtn.TextVisibility = Visibility.Collapsed;

            return iconBtn;
        }

        /// <summary>
        /// 設定する地図画像の画像データを読み込む
        /// </summary>
        /// <param name="mapID"></param>
        private void SetMapImage(int mapID)
        {
            // Loads the background for a selected map from the database and sizes the canvas to
            // it.
            byte[] buffer = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetMapImage(mapID, ref buffer);
            var bitmap = ImageAssistant.ConvertBytesToBitmapImage(buffer);
            this.MapImage.Source = bitmap;
            this.SetMapCanvasSize(bitmap.Width, bitmap.Height);
        }

        /// <summary>
        /// 座標の指定サイズを取得する
        /// </summary>
        /// <param name="bmpWidth">地図画像の幅</param>
        /// <param name="bmpHeight">地図画像の高さ</param>
        private void SetMapCanvasSize(double bmpWidth, double bmpHeight)
        {
            // Fits the canvas to a 960x720 box while keeping the image's aspect ratio; ratios and
            // scales are rounded to four decimals.
            var accuracy = 10000;
            var minWidthRatio = Math.Round(MapImageArea.MinWidth * accuracy / bmpWidth) / accuracy;
            var minHeightRatio = Math.Round(MapImageArea.MinHeight * accuracy / bmpHeight) / accuracy;

            if (minWidthRatio < minHeightRatio)
            {
                // Width ratio smaller means the image is relatively wider, so the width becomes
                // about 960. With MinWidth 480 and a 1920x1080 image: ratio 0.25, scale 2, canvas
                // 960 x 540.
                var scale = Math.Round((960d * accuracy) / MapImageArea.MinWidth) / accuracy;
                this.MapCanvas.Width = (double)(MapImageArea.MinWidth * scale);
                this.MapCanvas.Height = (double)(bmpHeight * minWidthRatio * scale);
            }
            else
            {
                // Otherwise the height becomes about 720 and the width follows the aspect ratio;
                // an 800x1200 image gives roughly 480 x 720.
                var scale = Math.Round((720d * accuracy) / MapImageArea.MinHeight) / accuracy;
                this.MapCanvas.Width = (double)(bmpWidth * minHeightRatio * scale);
                this.MapCanvas.Height = (double)(MapImageArea.MinHeight * scale);
            }
        }

        /// <summary>
        /// ドラッグ処理
        /// </summary>
        /// <param name="iconBtn"></param>
        private void StartDrag(IconButton iconBtn)
        {
            // Hit testing is turned off so the dragged icon does not intercept drag events over
            // the canvas. DoDragDrop returns only when the drag ends.
            iconBtn.IsHitTestVisible = false;
            System.Windows.DragDrop.DoDragDrop(this, iconBtn, DragDropEffects.Move);
        }

        /// <summary>
        /// 地図ドロップ位置座標算出
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="iconTop"></param>
        /// <param name="iconLeft"></param>
        /// <param name="canvasWidth"></param>
        /// <param name="canvasHeight"></param>
        private void MeasurePercentageCordinate(out int x, out int y, double iconTop, double iconLeft, double canvasWidth, double canvasHeight)
        {
            // Converts a canvas point into the stored 0 to 10000 units of the canvas size.
            const int maxCordinate = 10000;

            // For iconLeft 480 on a 960-wide canvas, 480 × 10000 × 100 / 960 = 500000, which the
            // division below brings to 5000.
            x = (int)Math.Round((iconLeft * maxCordinate * 100) / canvasWidth);
            y = (int)Math.Round((iconTop * maxCordinate * 100) / canvasHeight);

            var xSurplus = x % MAX_MAP_LIST;
            var ySurplus = y % MAX_MAP_LIST;

            x = x / MAX_MAP_LIST;
            y = y / MAX_MAP_LIST;

            if (0 <= xSurplus)
            {
                ++x;
            }
            if (0 <= ySurplus)
            {
                ++y;
            }
        }

        /// <summary>
        /// 画面条件：入力チェック（ドロップダウンのみ）
        /// </summary>
        /// <returns></returns>
        private bool CheckCameraGroupInfo()
        {
            // The name must pass CheckStringName with bounds 1 and 16. A failing box turns red,
            // and a passing box that was red is reset.
            var ret = true;
            //グループ名称
            var chkMapName = new CheckStringName(this.MapName.Text, 1, 16);
            if (!chkMapName.CheckInputData())
            {
                ret = false;
                this.MapName.Background = _redBrush;
            }
            else if (this.MapName.Background.Equals(_redBrush))
            {
                this.MapName.Background = _baseBrush;
            }

            //地図詳細
            if (string.IsNullOrEmpty(this.MapDetail.Text) == false)
            {
                // The detail is optional; when present it is checked with bounds 1 and 64, and an
                // empty detail only clears a red mark.
                var chkMapComDetail = new CheckStringName(this.MapDetail.Text, 1, 64);
                if (!chkMapComDetail.CheckInputData())
                {
                    ret = false;
                    this.MapDetail.Background = _redBrush;
                }
                else if (this.MapDetail.Background.Equals(_redBrush))
                {
                    this.MapDetail.Background = _baseBrush;
                }
            }
            else if (this.MapDetail.Background.Equals(_redBrush))
            {
                this.MapDetail.Background = _baseBrush;
            }
            return ret;
        }

        /// <summary>
        /// 地図登録済みリストから地図名が被っている個数を取得する。
        /// </summary>
        /// <param name="items">登録可能リストのコレクション</param>
        /// <param name="selectedNode">選択中の登録可能リスト</param>
        /// <returns></returns>
        private int GetMapNameList(ItemCollection items, MapTreeViewItem selectedNode)
        {
            // Counts top-level items, other than the selected node, whose Title exactly equals the
            // current name text.
            var count = 0;
            foreach (MapTreeViewItem item in items)
            {
                // The string comparison is ordinal and case-sensitive.
                if (selectedNode != item && item.Title == this.MapName.Text)
                {
                    ++count;
                }
            }
            return count;
        }

        #region 画像

        /// <summary>
        /// Shows a live snapshot like GetSnapShot, but both database lookups also run on the worker
        /// task.
        /// </summary>
        private async void CameraImageSet(int camID)
        {
            this.PreviewImage.Source = null;
            await Task.Run(() =>
            {
                //パーサーに入れ込むから、スナップショットの時とイベントがかぶるときにエラーになる。
                CameraModel camData = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(camID, ref camData);
                EquipmentModel eqData = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(camData.EquipmentId, ref eqData);

                Bitmap image = null;
                if (eqData != null && camData != null)
                {
                    image = ImageAssistant.GetSnapshot(eqData, camData);
                }

                if (image != null)
                {
                    this.Dispatcher.BeginInvoke((System.Action)(() =>
                    {
                        this.NoCameraText.Visibility = Visibility.Hidden;
                        using (image)
                        {
                            this.PreviewImage.Source = ImageAssistant.ConvertBitmapToBitmapImage(image, ImageAssistant.ConvertImageFormat.JPG);
                        }
                    }));
                }
                else
                {
                    this.Dispatcher.BeginInvoke((System.Action)(() =>
                    {
                        this.NoCameraText.Visibility = Visibility.Visible;
                    }));
                }
            });
        }

        /// <summary>
        /// Shows a stored map's image in the preview without touching the canvas or its size.
        /// </summary>
        private void MapImageSet(int mapID)
        {
            byte[] buffer = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetMapImage(mapID, ref buffer);
            var bitmap = ImageAssistant.ConvertBytesToBitmapImage(buffer);
            this.PreviewImage.Source = bitmap;
        }

        #endregion

        #endregion メソッド
    }
}
