/*
 * Shows a tree of maps and, for the selected map, draws its background image on a canvas with
 * camera icons and map-link icons placed from stored coordinates. Tree clicks, clicks on map-link
 * icons, settings changes and auto-switching alarms all go through
 * MapTreeViewItem_MouseLeftButtonDown. That handler rebuilds the canvas only when the map ID
 * differs from _preveiwSelectedMapID. Icons are added by actions queued on the dispatcher at Input
 * priority, so later work that must find them (error state, selection border, alarms) is queued at
 * the same priority after them. Hovering a camera icon loads a snapshot on a worker thread into
 * the shared _camImagePanel, which is put back on the canvas after every rebuild. The side control
 * panel opens and closes through a width animation on MenuPanel whose direction follows
 * _isMenuOpen, and MenuAnimation_Completed fixes the final width.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Animations;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using mWindow = System.Windows.Window;
using sPoint = System.Windows.Point;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{


    /// <summary>
    /// MapContent.xaml の相互作用ロジック
    /// </summary>
    public partial class MapContent : Border
    {

#region "定数"

        /// <summary> ポップアップ表示時間 </summary>
        private const int POPUP_DISPLAY_TIME = 2000; // MSEC
        /// <summary> マップ最小幅 </summary>
        public const Double MIN_MAP_WIDTH = 960;
        /// <summary> マップ最小高さ </summary>
        public const Double MIN_MAP_HEIGHT = 720;
#endregion

#region "メンバ変数"

        /// <summary> 当前选定地图ID </summary>
        private int _preveiwSelectedMapID = -1;
        /// <summary> 摄像机图标找到的图像显示画板 </summary>
        private CameraImagePanel _camImagePanel = new CameraImagePanel();
        /// <summary> メニュー開閉フラグ </summary>
        private bool _isMenuOpen = true;
        /// <summary> 닫기 이징 </summary>
        private EasingFunctionBase _easeClose = new CubicEase() { EasingMode = EasingMode.EaseInOut };
        /// <summary> 열기 이징 </summary>
        private EasingFunctionBase _easeOpen = new CubicEase() { EasingMode = EasingMode.EaseInOut };
        /// <summary> 시간 </summary>
        private Duration _duration = new Duration(new TimeSpan(0, 0, 0, 0, 300));
        /// <summary> バインド元リスト </summary>
        private List<TreeViewItemViewModel> _bindingSouceList;
        /// <summary> 개시 </summary>
        private GridLength _fromMenuWidth;
        /// <summary> 종료 </summary>
        private GridLength _toMenuWidth;
        /// <summary>
        /// Splitter width saved when ContextMenuPanelCheck closes the panel and restored when it
        /// reopens; no other method writes it.
        /// </summary>
        private GridLength _sepaWidth;
        /// <summary> 알림 설정 정보 </summary>
        private AlarmSettingModel _alarmInfo = new AlarmSettingModel();

#endregion

#region "イベント"

        /// <summary> 카메라 AUX 조작 이벤트 </summary>
        public event MasterWindow.MainApEquipmentAuxEventHandler CameraIconOperateAux;

        /// <summary>
        /// 카메라 아이콘 마우스 이벤트 핸들러
        /// </summary>
        public MapContent.MapCameraMouseUpEvent MapCameraMouseDown;

        /// <summary>
        /// 카메라 아이콘 마우스 뗌 이벤트 핸들러
        /// </summary>
        /// <param name="equipmentID">기ID</param>
        /// <param name="cameraID">카메라ID</param>
        public delegate void MapCameraMouseUpEvent( int equipmentID, int cameraID );
#endregion

        /// <summary> 지도 표시 여부 </summary>
        public static bool IsMapShown
        {
            // Backed by a static field, so the value is shared by every MapContent: the
            // constructor sets it true and ItemTabClosing sets it false.
            get { return IS_MAP_SHOWN; }
        }

        /// <summary> 지도 표시 여부 </summary>
        private static bool IS_MAP_SHOWN;

        public MapContent()
        {
            // InitializeMap needs the named XAML elements (MapTreeView, MapCanvas, MenuPanel), so
            // it must come after InitializeComponent.
            InitializeComponent();
            IS_MAP_SHOWN = true;
            MapImageArea.MinWidth = MIN_MAP_WIDTH;
            MapImageArea.MinHeight = MIN_MAP_HEIGHT;

            // Rebuilds the tree and clears the canvas; when no maps exist it shows NoMapGrid and
            // the selection below is skipped.
            InitializeMap();

            if(MapTreeView.Items.Count > 0)
            {
                // Only the first top-level item is selected; passing it with null mouse args
                // builds the canvas for that map exactly as a user click would.
                MapTreeViewItem item = MapTreeView.Items[0] as MapTreeViewItem;
                item.IsSelected = true;

                // 최초 한 번 지도 선택 상태로 만들어 준다.
                MapTreeViewItem_MouseLeftButtonDown(item, null);
            }
        }

#region "メッソド"

        /// <summary>
        /// 지도 window에서 제어 패널 표시 유무 설정
        /// </summary>
        /// <param name="isOpen"> true: 패널 열기,false:패널 닫기 </param>
        public void MapCtrlPanelCloseFlag(bool isOpen)
        {
            // Stores whether the panel may be shown at all; when it may, the stored open/closed
            // flag decides the start state, otherwise isPanelOpen stays false so the panel is
            // animated shut along with its hidden separator.
            APLog.Print("DisplayControl", APLog.LogLevel.DEBUG, "MapCtrlPanelCloseFlag()");
            bool isPanelOpen = false;

            // 지도 제어 패널 유무 전환 플래그
            RegistryAssistant.Instance.MapData.MapFormOperationPanelVisible = isOpen;
            if(isOpen)
            {
                MenuSepalator.Visibility = Visibility.Visible;
                // 레지스트리에서 지도 제어 패널 열기/닫기 정보를 찾아온다.
                isPanelOpen = RegistryAssistant.Instance.MapData.MapCtrlPanelCloseFlag;
            }
            else
            {
                // 操作パネルを非表示にする為、開閉ボタンも非表示にしておく。
                MenuSepalator.Visibility = Visibility.Collapsed;
            }
            // Delegates to SetControlPanelState, which calls the separator handler with a null
            // sender, so the stored open/closed flag is not overwritten here.
            SetControlPanelState( isPanelOpen );
        }

        /// <summary>
        /// 지도 제어 패널 표시/열기
        /// </summary>
        /// <param name="isOpen">true: 패널 열기,false:패널 닫기</param>
        public void SetControlPanelState( bool isOpen )
        {
            // The separator handler toggles _isMenuOpen, so it is preset to the opposite of the
            // wanted state; for example isOpen true sets it false, and the handler then takes its
            // open branch. A null sender keeps the registry unchanged.
            _isMenuOpen = !isOpen;
            MenuSepalator_MouseLeftButtonDown( null, null );
        }
#endregion

#region "イベントハンドラ"

        /// <summary>
        /// ドラック開始
        /// </summary>
        public void ItemTabDragStarted( bool isSelected )
        {
        }

        /// <summary>
        /// ドラック完了
        /// </summary>
        public void ItemTabDragCompleted( bool isSelected )
        {
        }

        /// <summary>
        /// 親ウィンドウ位置変更完了時
        /// </summary>
        public void ItemParentMoving()
        {
            // 親ウィンドウ位置変更処理は地図ビューでは実装不要につき
            // 空関数で実装、外部からの呼出エラー対策用
        }

        /// <summary>
        /// 親ウィンドウサイズ変更完了時
        /// </summary>
        public void ItemParentSizing()
        {
        }

        /// <summary>
        /// 親ウィンドウサイズ変更時
        /// </summary>
        public void ItemParentScaling(Double scale)
        {
        }

        /// <summary>
        /// 親ウィンドウクローズ時
        /// </summary>
        public void ItemParentClosing()
        {
        }

        /// <summary>
        /// タブアイテム終了時
        /// </summary>
        public void ItemTabClosing()
        {
            // The window state is backed up while the control is still attached to its window,
            // then the shared shown flag is cleared.
            WindowStateBackupAssistant.BackupWindowStateInfo( BackupTabType.MapMonitor, mWindow.GetWindow( this ) );
            IS_MAP_SHOWN = false; // 지도 보지 않기
        }

        /// <summary>
        /// 설정 정보 변경시 처리
        /// </summary>
        public void ItemSettingsChanged( SettingsType type )
        {
            // 선택 중일 지도 ID 기억
            MapTreeViewItem item = MapTreeView.SelectedItem as MapTreeViewItem;
            // Zero stands for "no selection"; any other remembered ID is looked up again after the
            // tree is rebuilt.
            int mapID = 0;
            if(item != null)
            {
                mapID = item.MapID;
            }

            // InitializeMap resets _preveiwSelectedMapID to -1, so reselecting the same map below
            // rebuilds the canvas with the new settings.
            InitializeMap();

            if(mapID != 0)
            {
                // 변경 전 선택 중인 지도가 관리 대상에서 제외되지 않았다면 선택 중 상태로 되돌린다.
                foreach(MapTreeViewItem i in MapTreeView.Items)
                {
                    // The loop does not stop at the first match, so every top-level item with this
                    // map ID is selected and handled in turn.
                    if(i.MapID == mapID)
                    {
                        i.IsSelected = true;
                        MapTreeViewItem_MouseLeftButtonDown( i, null );
                    }
                }
            }
        }

        /// <summary>
        /// タブ选变更选择发生
        /// </summary>
        public void ItemTabSelectedChange( object sender, RoutedEventArgs e )
        {
            // 使用用途が不明であるため、空関数で実装して外部からの呼出対策とする
        }

        /// <summary>
        /// 搜索按钮点击事件
        /// </summary>
        private async void MapSearchTextBox_SearchButtonClick( object sender, SearchButtonClickEventArgs e )
        {
            // The search over the flat binding list built by SetMapTree runs on a thread-pool
            // thread, keeping the UI thread free while it scans.
            await Task.Run(new System.Action(() => {
                TreeViewItemAssistant.SearchTreeViewItem(e.InputString, _bindingSouceList);
            }));
        }

        /// <summary>
        /// マップ選択イベント
        /// </summary>
        private void MapTreeViewItem_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
        {
            // Any sender other than a MapTreeViewItem does nothing; callers inside this class pass
            // a null MouseButtonEventArgs, which the handler never reads.
            MapTreeViewItem item = sender as MapTreeViewItem;
            if(item != null)
            {
                int mapID = item.MapID;
                int equipmentID = item.EquipmentID;
                int camID = item.CameraID;
                #region "지정 목록 카메라 ID"

                // A child item with no camera ID is redirected: the top-level item with the same
                // MapID is found and handled instead, then this call returns. A top-level item's
                // parent is the TreeView, so the recursive call does not come back into this
                // branch.
                if(camID == 0 && item.Parent.GetType() == typeof( MapTreeViewItem )) // 카메라가 아닐 경우에는 거슬러 올라가 지도 목록에 맞게 처리된다.
                {
                    foreach(TreeViewItem i in MapTreeView.Items)
                    {
                        MapTreeViewItem mapTreeViewItem = i as MapTreeViewItem;
                        if(mapID == mapTreeViewItem.MapID)
                        {
                            MapTreeViewItem_MouseLeftButtonDown( mapTreeViewItem, e );
                        }
                    }
                    return;
                }
                #endregion

                #region "바인딩된 아이콘 가려짐 지원 처리"

                // 카메라 아이콘 상에 겹침이 있을 경우 선택된 카메라 아이콘을 z축 최앞면으로 설정한다.
                foreach(UIElement ui in MapCanvas.Children)
                {
                    IconButton iconbutton = ui as IconButton;
                    if(iconbutton != null)
                    {
                        if(iconbutton.CameraID == item.CameraID)
                        {
                            Panel.SetZIndex( iconbutton, 1 );
                        }
                        else
                        {
                            Panel.SetZIndex( iconbutton, 0 );
                        }
                    }
                }
                #endregion

                #region "지도 단위로 아이콘 집합 경신"

                // Choosing another camera on the map already shown skips the rebuild and only
                // updates the Z-order and the border.
                if(mapID != _preveiwSelectedMapID)
                {
                    // SetMapImage sets MapCanvas.Width and Height, which SetCameraIcon reads to
                    // scale positions, so it must run before any icon is placed.
                    SetMapImage( mapID );

                    // Clearing also removes _camImagePanel; it is added back at the end of this
                    // block.
                    MapCanvas.Children.Clear();

                    // 카메라 아이콘 표시
                    MapTreeViewItem node = item;
                    // When the clicked item is a camera under a map, the parent map node is used
                    // so that all sibling cameras are drawn.
                    if(node.Parent != null && node.Parent.GetType() == typeof( MapTreeViewItem ))
                    {
                        node = node.Parent as MapTreeViewItem; // 카메라 이외의 경우에는 거슬러 올라가기
                    }
                    foreach(MapTreeViewItem i in node.Items)
                    {
                        // 카메라가 아닐 경우는 표시하지 않아도 됨. 목록으로 바인딩된 부분은 표시할 필요가 없기 때문에
                        if(i.CameraID != 0)
                        {
                            // The stored icon ID is cast to IconDerection and turned into a
                            // rotation angle by IconButton.
                            Double angle = IconButton.GetAngle( (IconDerection)i.MapCameraIconID );
                            SetCameraIcon( i.MapID, i.MapCameraID, i.CameraID, i.Title, i.EquipmentID, i.Position, angle );

                            // SetErrAlarm finds the icon by camera ID, so it can only mark it once
                            // the queued creation action has put the icon on the canvas.
                            if(i.IsError)
                            {
                                int errCameraID = i.CameraID;
                                // The icon is added by a queued Input-priority action, so the error state is queued after it.
                                Dispatcher.BeginInvoke( new System.Action( () =>
                                {
                                    SetErrAlarm( errCameraID, true );
                                } ), DispatcherPriority.Input );
                            }
                        }
                    }

                    // バインドに表示許可されたカメラだけカメラ場所を表示する
                    Collection<int> permitCamList = null;
                    UserDataModel userInfo = null;
                    // Admin users (AdminFlag 1) see every map-link icon. A non-admin user whose
                    // AllMapEnabledFlag is false gets MapPartInfo as the list of allowed icons. A
                    // null list, including when GetUserList does not return 0, means no filtering.
                    ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo( PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo );
                    if(userInfo.AdminFlag != 1)
                    {
                        Collection<UserSettingDataModel> userList = null;
                        if(ASDBRemoteObjectManager.Instance.ASDB.GetUserList( ref userList ) == 0)
                        {
                            UserSettingDataModel userData = userList.Where( data => data.UserSeq == userInfo.UserSeq ).First();
                            if(userData.AllMapEnabledFlag == false)
                            {
                                permitCamList = userData.MapPartInfo;
                            }
                        }
                    }

                    // 지도 아이콘 표시
                    foreach(MapIconDataModel data in node.MapIconData)
                    {
                        // With a list present, a map-link icon is shown only if its MapIconSeq is
                        // in it.
                        if(permitCamList == null ||
                            permitCamList.Contains( data.MapIconSeq ))
                        {
                            // Map-link icons get -1 for both the map camera ID and the camera ID,
                            // which makes CreateMapCameraIcon use the map icon image. MapIconSeq
                            // is stored as the icon's MapID, which CameraIcon_MouseDown compares
                            // with tree MapIDs.
                            SetCameraIcon( data.MapIconSeq, -1, -1, data.ParentMapName, 0, new sPoint( data.MapXPosition, data.MapYPosition ), 0 );
                        }
                    }

                    // Added after the direct calls here but before the queued icon actions run, so
                    // the panel is the first child; CameraIcon_MouseEnter moves it to the end each
                    // time it is shown.
                    MapCanvas.Children.Add( _camImagePanel );
                }

                #endregion

                #region "카메라 아이콘에 네모 표시를 표시"

                // Only an item with both an equipment ID and a camera ID gets a border; map items
                // skip this block.
                if(equipmentID != 0 && camID != 0)
                {
                    // Queued after the icon creation actions so newly built icons are on the canvas.
                    Dispatcher.BeginInvoke( new System.Action( () =>
                    {
                    // This outer action is queued at Input priority behind the icon creation
                    // actions, so it sees the rebuilt icons. Each icon queues a border clear and,
                    // if it matches, a flash, both at Render priority in that order, so the clear
                    // never undoes the new border.
                    foreach(UIElement ui in MapCanvas.Children)
                    {
                        IconButton mapicon = ui as IconButton;
                        if(mapicon != null)
                        {
                            // 이전 선택 표시를 지운다
                            Dispatcher.BeginInvoke( new System.Action( () =>
                            {
                                mapicon.ClearIconBorder();
                            } ), DispatcherPriority.Render );

                            if(mapicon.CameraID == camID)
                            {
                                // 선택된 카메라 아이콘에 테두리 표시
                                Dispatcher.BeginInvoke( new System.Action( () =>
                                {
                                    mapicon.FlashedIconBorder();
                                } ), DispatcherPriority.Render );
                            }
                        }
                    }
                    } ), DispatcherPriority.Input );
                }
                #endregion

                // Recording the map ID after handling lets the next click on the same map skip the
                // rebuild.
                _preveiwSelectedMapID = mapID;

                // 画面遷移(図操作)ログ記録
                CommonControlEvent.OperationLogWriterLap( "OPE_LOG_MAP_CLICK_MAP_ICON" );
            }
        }

        /// <summary>
        /// 카메라 마우스 클릭다운 이벤트
        /// </summary>
        private void CameraIcon_MouseDown( object sender, RoutedEventArgs e )
        {
            // Camera ID -1 marks a map-link icon; any other value is treated as a camera.
            IconButton icon = sender as IconButton;

            if(icon != null)
            {
                if(icon.CameraID != -1)
                {
                    // Clicking a camera icon ends its alarm display, and the event is raised with
                    // the equipment and camera IDs read back from the database, not from the icon.
                    icon.IsAlarm = false;
                    CameraModel cameraInfo = null;
                    ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo( icon.CameraID, ref cameraInfo );
                    if(cameraInfo != null)
                    {
                        if(MapCameraMouseDown != null)
                        {
                            MapCameraMouseDown( cameraInfo.EquipmentId, cameraInfo.CameraId );
                        }
                    }
                }
                else
                {
                    // カメラ以外(マップアイコン)の場合は、該当するマップを選択する
                    foreach(MapTreeViewItem i in MapTreeView.Items)
                    {
                        // A map-link icon switches the view by selecting the top-level tree item
                        // whose MapID matches the icon's stored MapID, which rebuilds the canvas
                        // for that map.
                        if(icon.MapID == i.MapID)
                        {
                            i.IsSelected = true;
                            MapTreeViewItem_MouseLeftButtonDown( i, null );
                        }
                    }
                }

                #region 아이콘 겹침 처리

                // Same Z-order rule as in the selection handler; after a map switch the new icons
                // are still queued, so this loop reaches only the children already on the canvas.
                foreach(UIElement ui in MapCanvas.Children)
                {
                    if(ui is IconButton)
                    {
                        IconButton iconbutton = (IconButton)ui;
                        if(iconbutton.CameraID == icon.CameraID)
                        {
                            Panel.SetZIndex( iconbutton, 1 );
                        }
                        else
                        {
                            Panel.SetZIndex( iconbutton, 0 );
                        }
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// 카메라 마우스 진입시 이벤트
        /// </summary>
        private async void CameraIcon_MouseEnter( object sender, RoutedEventArgs e )
        {
            IconButton icon = sender as IconButton;
            int cameraID = icon.CameraID; // 戻ってくるまでに移っている可能性があるので中間で取得しないのが肝要
            // The previous snapshot is dropped at once, so the panel never shows an image from an
            // earlier camera while the new one loads.
            _camImagePanel.CameraImage = null;
            if(cameraID != -1)
            {
                // The database lookups, the snapshot and the wait run on a thread-pool thread.
                // Only the final display step is sent back to the UI thread.
                await Task.Run( new System.Action( () =>
                {
                    // 開始時刻を取得
                    DateTime now = DateTime.Now;
                    CameraModel cam = null;
                    ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo( cameraID, ref cam );
                    // An unknown camera ends the task without showing a popup.
                    if(cam == null)
                    {
                        return;
                    }
                    EquipmentModel eqp = null;
                    // A null camera ends the task above, before cam.EquipmentId is read here.
                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo( cam.EquipmentId, ref eqp );
                    Bitmap bmp = ImageAssistant.GetSnapshot( eqp, cam );

                    // 当初指定していた時間までスリープする
                    TimeSpan span = DateTime.Now - now;
                    // Pads the total delay to POPUP_DISPLAY_TIME: a snapshot that took 700 ms is
                    // followed by a 1300 ms sleep, and one that took 2500 ms by none, so the popup
                    // appears about two seconds after the pointer enters.
                    if(POPUP_DISPLAY_TIME > span.TotalMilliseconds)
                    {
                        Thread.Sleep( (int)(POPUP_DISPLAY_TIME - span.TotalMilliseconds) );
                    }
                    // Without a snapshot, a 320x240 black bitmap is drawn with the failure message
                    // centred in white; for a 200-pixel-wide string the left edge is (320 - 200) /
                    // 2 = 60.
                    if(bmp == null)
                    {
                        int width = 320;
                        int height = 240;
                        bmp = new Bitmap( width, height );
                        Graphics g = Graphics.FromImage( bmp );
                        string drawString = Properties.MainAPResource.SF_MSG_GETIMAGE_FAILURE;
                        Font drawFont = new Font( System.Drawing.SystemFonts.DefaultFont.FontFamily, 12 );
                        g.FillRectangle( System.Drawing.Brushes.Black, 0, 0, width, height );
                        SizeF str_Size = g.MeasureString( drawString, drawFont );
                        g.DrawString( drawString, drawFont, System.Drawing.Brushes.White, (float)((width - (int)str_Size.Width) / 2), (float)((height - (int)str_Size.Height) / 2) );
                    }

                    // ImageBrushをリフレッシュ
                    Dispatcher.BeginInvoke( new System.Action( () =>
                    {
                        // The name is assigned before the conversion, so it still updates if the
                        // conversion throws into the empty catch.
                        _camImagePanel.CameraName = icon.CameraName; // カメラ名を先に表示しておく。
                        try
                        {
                            // Removing and re-adding the panel moves it to the end of the canvas
                            // children, so it draws above icons that share its Z-index.
                            _camImagePanel.CameraImage = ImageAssistant.ConvertBitmapToBitmapImage( bmp, ImageAssistant.ConvertImageFormat.JPG );
                            MapCanvas.Children.Remove( _camImagePanel );
                            MapCanvas.Children.Add( _camImagePanel );
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // The bitmap is disposed whether or not the conversion succeeded; the
                            // converted image does not use it afterwards.
                            if(bmp != null)
                            {
                                bmp.Dispose();
                                bmp = null;
                            }
                        }

                        // カメラの座標で表示
                        Double x = Canvas.GetLeft( icon ) + (Double)(icon.ActualWidth / 2);
                        Double y = Canvas.GetTop( icon ) + (Double)(icon.ActualHeight / 2);

                        Boolean isRight = true;
                        if(y > MapCanvas.ActualHeight / 2)
                        {
                            isRight = false;
                        }
                        Boolean isLeft = true;
                        if(x > MapCanvas.ActualWidth / 2)
                        {
                            isLeft = false;
                        }

                        Double ty = y;
                        if(isRight == false)
                        {
                            ty = y - _camImagePanel.ActualHeight;
                        }
                        Double tx = x;
                        if(isLeft == false)
                        {
                            tx = x - _camImagePanel.ActualWidth;
                        }

                        // マウスがアイコン上にいるかイベント発生時に再チェック
                        // マウスだけ素早く抜けていた場合の対策
                        if(icon.IsMouseOver == true)
                        {
                            // Position, show animation and Z-index are applied only while the
                            // pointer is still over the icon; otherwise the prepared image stays
                            // hidden.
                            Canvas.SetTop( _camImagePanel, ty );
                            Canvas.SetLeft( _camImagePanel, tx );
                            _camImagePanel.ShowAnimation();
                            Panel.SetZIndex( _camImagePanel, 1 );
                        }
                    }
                     ) );
                }
                 ) );
            }
        }

        /// <summary>
        /// 카메라 마우스 이탈시 이벤트
        /// </summary>
        private void CameraIcon_MouseLeave( object sender, RoutedEventArgs e )
        {
            // Only starts the hide animation; a pending hover task still finishes, but its
            // IsMouseOver check keeps the panel hidden.
            _camImagePanel.HideAnimation();
        }

        /// <summary>
        /// 변경시 이벤트 옵션 메뉴
        /// </summary>
        private void MenuItem_CheckChanged( object sender, RoutedEventArgs e )
        {
            MenuItem item = sender as MenuItem;
            // A checked menu item closes the panel and an unchecked one opens it.
            ContextMenuPanelCheck( item.IsChecked );
        }

        /// <summary>
        /// Map상 カメラ名付与の表示／非表示を切替える
        /// </summary>
        /// <param name="sw">1:表示/0:非表示</param>
        public void DispCameraIconName( int sw )
        {
            // Affects only icons already on the canvas; icons created later read
            // RegistryAssistant.Instance.MapCamNameFlag instead. Any value other than
            // NoDispCamName shows the names.
            foreach(Object child in MapCanvas.Children)
            {
                if(child is IconButton)
                {
                    IconButton button = (IconButton)child;
                    if(sw == (int)MapCamNameFlagTp.NoDispCamName)
                    {
                        button.TextVisibility = Visibility.Collapsed;
                    }
                    else
                    {
                        button.TextVisibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// 알람 리셋 (처리 없음)
        /// </summary>
        public void ResetAlarm( int cameraId )
        {
        }

        /// <summary>
        /// Map上の仕様カメラアイコンにのみ경고を출력する
        /// </summary>
        public void SetAlarm( int cameraId, bool map, bool autoMapChange )
        {
            // With autoMapChange, each top-level map whose camera data lists the camera is
            // selected; the break only leaves the inner loop, so when several maps list it, the
            // last one stays shown.
            APLog.Print( "TRACE", APLog.LogLevel.DEBUG, "MapForm.SetAlarm()" );
            if(autoMapChange)
            {
                foreach(TreeViewItem item in MapTreeView.Items)
                {
                    MapTreeViewItem mapItem = item as MapTreeViewItem;
                    foreach(MapMonitorInfoCameraModel data in mapItem.MapCameraData)
                    {
                        if(data.CameraId == cameraId)
                        {
                            mapItem.IsSelected = true;
                            MapTreeViewItem_MouseLeftButtonDown( mapItem, null );
                            break;
                        }
                    }
                }
            }

            // MapForm再描画
            MapCanvas.Dispatcher.BeginInvoke( new System.Action( () =>
            {
                foreach(UIElement element in MapCanvas.Children)
                {
                    if(element is IconButton)
                    {
                        IconButton button = (IconButton)element;
                        if(button.CameraID == cameraId)
                        {
                            button.IsAlarm = true;
                            button.ReturnIcon.IsEnabled = true; // リターンアイコンを有効化する
                            return;
                        }
                    }
                }
            }
                ), DispatcherPriority.Input );

        }

        /// <summary>
        /// 指定機器のすべての CameraIconのNG表示
        /// </summary>
        /// <param name="equipmentId">机器ID</param>
        /// <param name="err">NG判定フラグ</param>
        public void SetErrAlarmAll( int equipmentId, bool err )
        {
            // Marks every icon on the canvas with this equipment ID; map-link icons are created
            // with equipment ID 0.
            APLog.Print( "TRACE", APLog.LogLevel.DEBUG, "MapForm.SetErrAlarmAll()" );
            foreach(UIElement element in MapCanvas.Children)
            {
                if(element is IconButton)
                {
                    IconButton button = (IconButton)element;
                    if(button.EquipmentId == equipmentId)
                    {
                        button.IsError = err;
                    }
                }
            }
        }
        public void SetErrAlarm( int cameraId, bool err )
        {
            // Marks only the first icon with this camera ID and stops; it is queued from the
            // selection handler for cameras already flagged as failing in the tree.
            APLog.Print( "TRACE", APLog.LogLevel.DEBUG, "MapForm.SetAlarm()" );
            foreach(UIElement element in MapCanvas.Children)
            {
                if(element is IconButton)
                {
                    IconButton button = (IconButton)element;
                    if(button.CameraID == cameraId)
                    {
                        button.IsError = err;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 카메라 아이콘 상태 재설정
        /// </summary>
        public void ResetCameraIcon( int camID, CamreIconResetType resetType )
        {
            // The tree reset always clears only IsError, while the canvas reset follows resetType.
            ResetTreeCameraIcon( MapTreeView.Items, camID );
            ResetMapCameraIcon( MapCanvas.Children, camID, resetType );
        }

        /// <summary>
        /// 트리 아이템 상카메라 아이콘 상태 재설정
        /// </summary>
        /// <param name="items">아이템</param>
        /// <param name="camID">카메라ID</param>
        private void ResetTreeCameraIcon( ItemCollection items, int camID )
        {
            // Items with children are searched recursively and only leaves are compared. A return
            // inside a nested call ends only that call, so the outer levels keep scanning their
            // remaining items.
            foreach(TreeViewItem item in items)
            {
                if(item.Items.Count > 0)
                {
                    ResetTreeCameraIcon( item.Items, camID );
                }
                else
                {
                    if(item is MapTreeViewItem)
                    {
                        MapTreeViewItem mapItem = (MapTreeViewItem)item;
                        if(mapItem.CameraID == camID)
                        {
                            // 아이템 정보 초기화 실행
                            mapItem.IsError = false;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Map上の카메라 아이콘 재설정
        /// </summary>
        /// <param name="items">UI요소</param>
        /// <param name="camID">카메라ID</param>
        private void ResetMapCameraIcon( UIElementCollection items, int camID, CamreIconResetType resetType )
        {
            // Applies the reset only to the first icon with this camera ID, then returns.
            foreach(UIElement ui in items)
            {
                if(ui is IconButton)
                {
                    IconButton item = (IconButton)ui;

                    if(item.CameraID == camID)
                    {
                        switch(resetType)
                        {
                        case CamreIconResetType.AlarmReset:
                            item.IsAlarm = false;
                            break;

                        case CamreIconResetType.ErrorReset:
                            item.IsError = false;
                            break;

                        case CamreIconResetType.AllReset:
                            item.IsAlarm = false;
                            item.IsError = false;
                            break;
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 카메라 초기화 타입
        /// </summary>
        public enum CamreIconResetType
        {
            /// <summary>
            /// 알림램프 클리어
            /// </summary>
            AlarmReset,

            /// <summary>
            /// 고장 램프 클리어
            /// </summary>
            ErrorReset,

            /// <summary>
            /// 전부 클리어
            /// </summary>
            AllReset
        }

        /// <summary>
        /// 메뉴 제어 구분선 마우스 다운
        /// </summary>
        private void MenuSepalator_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
        {
            // Toggles on _isMenuOpen. Closing animates from the current Width to 0; opening
            // animates from ActualWidth to MaxWidth. A real click writes the new state to the
            // registry (true means open), while the null sender from SetControlPanelState leaves
            // it unchanged.
            GridLengthAnimation animation = new GridLengthAnimation();

            if(_isMenuOpen) // 닫기
            {
                // 번뜩임 때문에 이 순서는 변경되지않는다.
                _isMenuOpen = false;
                _fromMenuWidth = MenuPanel.Width;
                _toMenuWidth = new GridLength( 0 );
                animation.EasingFunction = _easeClose;
                if(sender != null)// 외부에서 set 되었을 경우에는 값대입을 하지 않는다.
                {
                    RegistryAssistant.Instance.MapData.MapCtrlPanelCloseFlag = false;
                }
            }
            else // 열기
            {
                // 번뜩임 때문에 이 순서는 변경되지않는다.
                _isMenuOpen = true;
                _fromMenuWidth = new GridLength( MenuPanel.ActualWidth );
                _toMenuWidth = new GridLength( MenuPanel.MaxWidth );
                animation.EasingFunction = _easeOpen;
                if(sender != null)// 외부에서 set 되었을 경우에는 값대입을 하지 않는다.
                {
                    RegistryAssistant.Instance.MapData.MapCtrlPanelCloseFlag = true;
                }

            }
            // The separator ignores clicks until MenuAnimation_Completed, so a second click cannot
            // start a new animation mid-run.
            MenuSepalator.IsHitTestVisible = false;
            // A fresh animation object is built on each call, so the Completed handler is attached
            // once per animation.
            animation.Completed += new EventHandler( MenuAnimation_Completed );
            animation.Duration = _duration;
            animation.FillBehavior = FillBehavior.HoldEnd;
            animation.From = _fromMenuWidth;
            animation.To = _toMenuWidth;
            MenuPanel.BeginAnimation( ColumnDefinition.WidthProperty, animation );
        }

        /// <summary>
        /// 操作パネルサイズ変更 종료時 이벤트
        /// </summary>
        private void MenuAnimation_Completed( object sender, EventArgs e )
        {
            MenuPanel.BeginAnimation( ColumnDefinition.WidthProperty, null ); // ← 이 행들이 필요하다 종료시 Width속성이 애니메이션 상태로 되어 일시 정지가 돌아 오지 않기 때문에 여기서 최후의 값대입을 실시한다
            // With the animation removed, the stored target becomes the real base width, so the
            // next toggle starts from it.
            MenuPanel.Width = _toMenuWidth;
            // The separator's arrow is switched to match the new open state before clicks are
            // allowed again.
            MenuSepalator.ChangeAllow( _isMenuOpen );
            MenuSepalator.IsHitTestVisible = true;
        }

        /// <summary>
        /// 제어판을 처리하는 구성 요소의 처리가 완료되면 창 높이 상대로 크기를 조정합니다.
        /// </summary>
        private void SetMenuPanelContentSize()
        {
            // The panel content height is 360 scaled by how much taller the window is than its
            // minimum, leaving 80 plus 30 per child of MenuPanelGrid unscaled. With 4 children
            // (200), MinHeight 600 and ActualHeight 900, the rate is (900 - 200) / (600 - 200) =
            // 1.75, giving 630. Without a parent window the rate stays 1 and the value is 360.
            double defaultContentHeight = 360;
            double notControlContentsHeight = 80 + MenuPanelGrid.Children.Count * 30;
            double resizeRate = 1;
            mWindow parentWindow = mWindow.GetWindow( this );
            if(parentWindow != null)
            {
                double diff = parentWindow.MinHeight - notControlContentsHeight;
                resizeRate = (parentWindow.ActualHeight - notControlContentsHeight) / diff;
            }
            MenuPanelGrid.Tag = defaultContentHeight * resizeRate;
        }

        /// <summary>
        /// マップの初期化
        /// </summary>
        private void InitializeMap()
        {
            // Resetting to -1 makes the next selection rebuild the canvas even for the same map
            // ID.
            _preveiwSelectedMapID = -1;
            MapImage.Source = null;
            MapCanvas.Children.Clear();

            // マップツリーを作成する
            SetMapTree();

            // メニューバーの表示・非表示処理を行う
            MapCtrlPanelCloseFlag( RegistryAssistant.Instance.MapData.MapFormOperationPanelVisible );

            // NoMapGrid is shown for an empty tree, and the panel content is resized only when
            // maps exist.
            if(MapTreeView.Items.Count == 0)
            {
                NoMapGrid.Visibility = Visibility.Visible;
            }
            else
            {
                NoMapGrid.Visibility = Visibility.Collapsed;
                SetMenuPanelContentSize();
            }
        }

        /// <summary>
        /// マップツリービューの 작성
        /// </summary>
        private void SetMapTree()
        {
            // Clearing first keeps items from a previous build from being added twice.
            MapTreeView.Items.Clear();

            Double small = ResourceAssistant.GetSmallFontSize();
            Double big = ResourceAssistant.GetMiddleFontSize();

            // Fills the tree, hooks each item to the selection handler and returns the flat list
            // that the search button scans.
            TreeViewItemAssistant.SetMapTreeViewItems( MapTreeView.Items, out _bindingSouceList, small, new MouseButtonEventHandler( MapTreeViewItem_MouseLeftButtonDown ), null, true, true );

            foreach(TreeViewItem each in MapTreeView.Items)
            {
                // Only top-level items get the larger bold font; deeper items keep the small size
                // given to the helper.
                each.FontSize = big;
                each.FontWeight = FontWeights.Bold;
            }
        }

        /// <summary>
        /// マップ背景画像を設定する
        /// </summary>
        /// <param name="mapID">지도ID</param>
        private void SetMapImage( int mapID )
        {
            // The map image comes from the database as bytes and is converted to a BitmapImage.
            byte[] imageBytes = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetMapImage( mapID, ref imageBytes );
            // BitmapImage로 변환
            BitmapImage bi = ImageAssistant.ConvertBytesToBitmapImage( imageBytes );
            MapImage.Source = bi;

            // The image is scaled to fit the minimum area with its aspect ratio kept; Width and
            // Height of a BitmapImage are in device-independent units that follow the image's DPI.
            // A 1920x1080 image gives rates 0.5 and 0.667, so the canvas is 960x540; an 800x800
            // image gives 1.2 and 0.9, so it is 648x720.
            Double wRate = MapImageArea.MinWidth / bi.Width;
            Double hRate = MapImageArea.MinHeight / bi.Height;

            if(wRate < hRate)
            {
                MapCanvas.Width = MapImageArea.MinWidth;
                MapCanvas.Height = bi.Height * wRate;
            }
            else
            {
                MapCanvas.Width = bi.Width * hRate;
                MapCanvas.Height = MapImageArea.MinHeight;
            }
        }

        /// <summary>
        /// 지도의 카메라 아이콘을 구하다
        /// </summary>
        /// <param name="mapCameraID">지도 카메라ID</param>
        /// <param name="cameraID">카메라ID</param>
        /// <param name="state">表示ステータス</param>
        /// <param name="isOriginal">정의된 이미지 판별 플래그</param>
        /// <returns>BitmapImage</returns>
        private BitmapImage GetMapCameraImage( int mapCameraID, int cameraID, int state, out bool isOriginal )
        {
            // A custom icon stored for the map camera sets isOriginal. In that case the error
            // state uses the default icon file for the camera's pan-tilt type, while normal and
            // alarm both use the stored bytes. Without a custom icon every state uses the default
            // file. Null is returned when the camera is unknown or the file fails to load.
            BitmapImage image = null;
            isOriginal = false;
            // カメラアイコンが管理されていたら管理先から取ってくる
            byte[] imageBytes = null;
            if(ASDBRemoteObjectManager.Instance.ASDB.GetIconImage( mapCameraID, ref imageBytes ) == (int)Lorvolin.Bus.Asx.Logic.AsDB.RetValue.OK)
            {
                isOriginal = true;
                if(state == (int)CAMERA_STATE.ERROR)
                {
                    CameraModel modelData = null;
                    ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo( cameraID, ref modelData );
                    if(modelData != null)
                    {
                        try
                        {
                            image = new BitmapImage( new Uri( ConstantManager.Instance.GetFileNameOfCameraIconOnMapNew( modelData.PanTiltType, state ) ) );
                        }
                        catch(Exception) { }
                    }
                }
                else
                {
                    image = ImageAssistant.ConvertBytesToBitmapImage( imageBytes );
                }
            }
            else
            {
                CameraModel modelData = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo( cameraID, ref modelData );
                // カメラアイコンが管理されていなければデフォルトのカメラアイコンを設定する
                if(modelData != null)
                {
                    try
                    {
                        image = new BitmapImage( new Uri( ConstantManager.Instance.GetFileNameOfCameraIconOnMapNew( modelData.PanTiltType, state ) ) );
                    }
                    catch(Exception) { }
                }
            }
            return image;
        }

        /// <summary>
        /// 지도에 따라 카메라 아이콘을 설정합니다.
        /// </summary>
        /// <param name="mapID">지도ID</param>
        /// <param name="mapCamID">지도 카메라ID</param>
        /// <param name="camID">카메라ID</param>
        /// <param name="camName">카메라 명</param>
        /// <param name="position">좌표</param>
        /// <param name="angle">回転角度</param>
        private void SetCameraIcon( int mapID, int mapCamID, int camID, string camName, int equipmentId, sPoint position, Double angle )
        {
            // Stored positions are scaled by the canvas size over 10000 and rounded: X 5000 on a
            // 960-wide canvas gives 480, and Y 2500 on a 540-high canvas gives 135.
            Double x = Convert.ToInt32( Math.Round( position.X * this.MapCanvas.Width / 10000 ) );
            Double y = Convert.ToInt32( Math.Round( position.Y * this.MapCanvas.Height / 10000 ) );

            CreateMapCameraIcon( mapID, mapCamID, camID, camName, equipmentId, x, y, angle );
        }

        /// <summary>
        /// 지도 카메라 아이콘을 구하다
        /// </summary>
        /// <param name="mapID">지도 ID</param>
        /// <param name="mapCamID">지도 카메라ID</param>
        /// <param name="cameraID">카메라ID</param>
        /// <param name="cameraName">카메라 명</param>
        /// <param name="x">X좌표</param>
        /// <param name="y">Y좌표</param>
        /// <param name="angle">回転角度</param>
        private void CreateMapCameraIcon( int mapID, int mapCamID, int cameraID, string cameraName, int equipmentId, Double x, Double y, Double angle )
        {
            BitmapImage image;
            BitmapImage iconAl;
            BitmapImage iconErr;
            bool isOriginal = false;
            bool isOriginal_2 = false;

            // Cameras get normal, alarm and error images; map-link icons (camera ID -1) get the
            // map icon file and no alarm or error image.
            if(cameraID != -1)
            {
                image = GetMapCameraImage( mapCamID, cameraID, (int)CAMERA_STATE.NORMAL, out isOriginal );
                iconAl = GetMapCameraImage( mapCamID, cameraID, (int)CAMERA_STATE.ALARM, out isOriginal_2 );
                iconErr = GetMapCameraImage( mapCamID, cameraID, (int)CAMERA_STATE.ERROR, out isOriginal_2 );
            }
            else
            {
                image = new BitmapImage( new Uri( ConstantManager.Instance.GetFileNameOfMapIconOnMap(), UriKind.RelativeOrAbsolute ) );
                iconAl = null;
                iconErr = null;
            }

            // アイコンボタンを作成する
            IconButton iconBtn = new IconButton() { MapID = mapID, CameraID = cameraID, AlarmIcon = iconAl, ErrorIcon = iconErr, IconAngle = angle, CameraName = cameraName, EquipmentId = equipmentId, };
            // The setup below is queued at Input priority, so the icon reaches the canvas only
            // when the dispatcher runs it. Work that must find the icon is queued after it at the
            // same priority.
            iconBtn.Dispatcher.BeginInvoke( new System.Action( () =>
            {
                iconBtn.SetIcon( image, isOriginal );
                // The icon is treated as 54x54 and its top-left corner is moved back by half of
                // that to centre it on the point; x 480 becomes left 453.
                Double elementW = 54;
                Double elementH = 54;
                #region イベントハンドラ登録

                iconBtn.PreviewMouseLeftButtonDown += new MouseButtonEventHandler( CameraIcon_MouseDown );
                iconBtn.MouseEnter += new MouseEventHandler( CameraIcon_MouseEnter );
                iconBtn.MouseLeave += new MouseEventHandler( CameraIcon_MouseLeave );
                iconBtn.Aux1Open += new RoutedEventHandler( IconBtn_Aux1Open );
                iconBtn.Aux2Open += new RoutedEventHandler( IconBtn_Aux2Open );
                iconBtn.Aux3Open += new RoutedEventHandler( IconBtn_Aux3Open );
                iconBtn.Aux1Close += new RoutedEventHandler( IconBtn_Aux1Close );
                iconBtn.Aux2Close += new RoutedEventHandler( IconBtn_Aux2Close );
                iconBtn.Aux3Close += new RoutedEventHandler( IconBtn_Aux3Close );
                iconBtn.BackNormalButton += new RoutedEventHandler( IconBtn_BackNormalButton );
                #endregion

                #region "지도 카메라 이름 지원"

                iconBtn.Text = cameraName;
                iconBtn.TextVisibility = Visibility.Collapsed;

                #endregion

                // The icon is added before its position and label alignment are set.
                MapCanvas.Children.Add( iconBtn );

                // 配置
                y -= (elementH / 2);
                x -= (elementW / 2);
                Canvas.SetTop( iconBtn, y );
                Canvas.SetLeft( iconBtn, x );

                #region "지도 카메라 이름 지원"

                // 位置に応じて文字位置の調整を行う
                iconBtn.AjustTextPosition( MapCanvas.ActualWidth, MapCanvas.ActualHeight, y, x );

                // カメラ名表示設定に応じて表示を切り替える
                if(!RegistryAssistant.Instance.MapCamNameFlag)
                {
                    iconBtn.TextVisibility = Visibility.Collapsed;
                }
                else
                {
                    iconBtn.TextVisibility = Visibility.Visible;
                }

                #endregion

            }), DispatcherPriority.Input );
        }

        #region "AUX 개폐"

        /// <summary>
        /// 操作コントロール(AUX1制御開)
        /// </summary>
        private void IconBtn_Aux1Open( object sender, RoutedEventArgs e )
        {
            // Each AUX handler logs its own operation key with the equipment and camera IDs, then
            // calls Aux3Control with its AUX number and true for open or false for close.
            IconButton icon = (IconButton)sender;
            CommonControlEvent.OperationLogWriterLap( "OPE_LOG_CAM_CLICK_AUX1_OPEN", DisplayControl.GetEquipmentID( icon.CameraID ), icon.CameraID );
            Aux3Control( 1, icon, true );
        }

        /// <summary>
        /// 操作コントロール(AUX2制御開)
        /// </summary>
        private void IconBtn_Aux2Open( object sender, RoutedEventArgs e )
        {
            IconButton icon = (IconButton)sender;
            CommonControlEvent.OperationLogWriterLap( "OPE_LOG_CAM_CLICK_AUX2_OPEN", DisplayControl.GetEquipmentID( icon.CameraID ), icon.CameraID );
            Aux3Control( 2, icon, true );
        }

        /// <summary>
        /// 操作コントロール(AUX3制御開)
        /// </summary>
        private void IconBtn_Aux3Open( object sender, RoutedEventArgs e )
        {
            IconButton icon = (IconButton)sender;
            CommonControlEvent.OperationLogWriterLap( "OPE_LOG_CAM_CLICK_AUX3_OPEN", DisplayControl.GetEquipmentID( icon.CameraID ), icon.CameraID );
            Aux3Control( 3, icon, true );
        }

        /// <summary>
        /// 操作コントロール(AUX1制御閉)
        /// </summary>
        private void IconBtn_Aux1Close( object sender, RoutedEventArgs e )
        {
            // The close handlers match the open ones but pass false.
            IconButton icon = (IconButton)sender;
            CommonControlEvent.OperationLogWriterLap( "OPE_LOG_CAM_CLICK_AUX1_CLOSE", DisplayControl.GetEquipmentID( icon.CameraID ), icon.CameraID );
            Aux3Control( 1, icon, false );
        }

        /// <summary>
        /// 操作コントロール(AUX2制御閉)
        /// </summary>
        private void IconBtn_Aux2Close( object sender, RoutedEventArgs e )
        {
            IconButton icon = (IconButton)sender;
            CommonControlEvent.OperationLogWriterLap( "OPE_LOG_CAM_CLICK_AUX2_CLOSE", DisplayControl.GetEquipmentID( icon.CameraID ), icon.CameraID );
            Aux3Control( 2, icon, false );
        }

        /// <summary>
        /// 操作コントロール(AUX3制御閉)
        /// </summary>
        private void IconBtn_Aux3Close( object sender, RoutedEventArgs e )
        {
            IconButton icon = (IconButton)sender;
            CommonControlEvent.OperationLogWriterLap( "OPE_LOG_CAM_CLICK_AUX3_CLOSE", DisplayControl.GetEquipmentID( icon.CameraID ), icon.CameraID );
            Aux3Control( 3, icon, false );
        }

        /// <summary>
        /// 操作コントロール(Aux)제어
        /// </summary>
        /// <param name="auxNum">보조행동 번호</param>
        /// <param name="iconButton">카메라 아이콘</param>
        /// <param name="type">타입 true:開 false:閉</param>
        private void Aux3Control( int auxNum, IconButton iconButton, bool type )
        {
            // 付属操作イベント発火
            if(CameraIconOperateAux != null)
            {
                // Raised only when there are subscribers; the channel, equipment name, ID and type
                // are all looked up from the icon's camera ID through DisplayControl.
                CameraIconOperateAux( this, new MasterWindow.MainApEquipmentAuxEventArgs( iconButton.CameraName, iconButton.CameraID, DisplayControl.GetCameraCh( iconButton.CameraID ),
                                                    DisplayControl.GetEquipmentName( DisplayControl.GetEquipmentID( iconButton.CameraID ) ), DisplayControl.GetEquipmentID( iconButton.CameraID ),
                                                    DisplayControl.GetEquipmentType( DisplayControl.GetEquipmentID( iconButton.CameraID ) ), auxNum, type ) );
            }
        }

        #endregion

        /// <summary>
        /// リターンイベントハンドラ
        /// </summary>
        private void IconBtn_BackNormalButton( object sender, RoutedEventArgs e )
        {
            // Clears both the alarm and the error display on this icon only; tree items are not
            // touched.
            IconButton icon = (IconButton)sender;

            // 警報ランプのリバーサル停止実行
            icon.IsAlarm = false;
            // 異常ランプのリバーサルの停止実行
            icon.IsError = false;
        }

        /// <summary>
        /// コンテキストメニューのチェックで制御パネルを開閉する
        /// </summary>
        /// <param name="isChecked">true:閉じる false:開く</param>
        private void ContextMenuPanelCheck( Boolean isChecked )
        {
            // Like the separator toggle, but the direction follows the check state instead of
            // _isMenuOpen, and nothing is written to the registry. Closing also collapses the
            // splitter to 0 and saves its width, and opening restores it. MenuAnimation_Completed
            // turns separator clicks back on.
            GridLengthAnimation animation = new GridLengthAnimation();

            if(isChecked) // 닫기
            {
                // 번뜩임 때문에 이 순서는 변경되지않는다.
                _isMenuOpen = false;
                _fromMenuWidth = MenuPanel.Width;
                _toMenuWidth = new GridLength( 0 );
                animation.EasingFunction = _easeClose;

                _sepaWidth = Splitter.Width;
                Splitter.Width = new GridLength( 0 );
                MenuSepalator.IsHitTestVisible = false;
            }
            else // 열기
            {
                // 번뜩임 때문에 이 순서는 변경되지않는다.
                _isMenuOpen = true;
                _fromMenuWidth = new GridLength( MenuPanel.ActualWidth );
                _toMenuWidth = new GridLength( MenuPanel.MaxWidth );
                animation.EasingFunction = _easeOpen;

                Splitter.Width = _sepaWidth;
                MenuSepalator.IsHitTestVisible = false;
            }

            animation.Completed += new EventHandler( MenuAnimation_Completed );
            animation.Duration = _duration;
            animation.FillBehavior = FillBehavior.HoldEnd;
            animation.From = _fromMenuWidth;
            animation.To = _toMenuWidth;
            MenuPanel.BeginAnimation( ColumnDefinition.WidthProperty, animation );
        }
#endregion

    }
}
