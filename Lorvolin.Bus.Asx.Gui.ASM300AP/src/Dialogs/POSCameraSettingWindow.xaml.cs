/*
 * Shows a dialog where a user picks one camera from a tree of recorders and their cameras, and
 * holds the chosen camera ID in _cameraID, which callers read through CameraID. The constructor
 * builds the tree from equipment data fetched from AS-DB into _equipments, then shows the name of
 * the camera that is already linked. Clicking a camera node changes the ID and its displayed name,
 * and Clear resets the ID to 0. Set closes the dialog with a true result, but only for a user
 * whose admin flag is non-zero. _equipments is fetched again each time a camera name is displayed.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    using MahApps.Metro.Controls;
    using FW.APLogLib;
    using FW.Common;
    using FW.Account;
    using static FW.Common.LicenceKeyManage;
    using FW.Equipments;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using ASM300AP.Assistants;
    using ASM300AP.Parts;
    using ASM300AP.ViewModel;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using System.Collections.ObjectModel;

    /// <summary>
    /// POSカメラ設定画面クラス
    /// </summary>
    public partial class POSCameraSettingWindow : MetroWindow
    {
        /// <summary>
        /// 紐づけカメラID
        /// </summary>
        private int _cameraID;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="camID">カメラID</param>
        public POSCameraSettingWindow(int camID)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.DEBUG, "POSCameraSettingWindow.POSCameraSettingWindow()");
            // InitializeComponent must run first because InitializeSetting uses DeviceTreeView,
            // CameraNameTxt and ClearBtn, which the XAML creates. _cameraID must also be assigned
            // before InitializeSetting runs, because that method looks up its name.
            InitializeComponent();
            _cameraID = camID;
            InitializeSetting();
        }

        /// <summary>
        /// 紐づけカメラID
        /// </summary>
        public int CameraID
        {
            get
            {
                // The field changes on every camera click and on Clear, not only when Set is
                // pressed. So after the dialog closes, this value can differ from the
                // constructor's camID even if the user did not confirm.
                return _cameraID;
            }
        }

        /// <summary>
        /// 機器情報リストをフィールドで保持
        /// </summary>
        private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();

        /// <summary>
        /// フォントサイズ（小サイズ）
        /// </summary>
        private readonly double FONT_SIZE_S = 12;

        /// <summary>
        /// フォントサイズ（中サイズ）
        /// </summary>
        private readonly double FONT_SIZE_M = 14.666;

        /// <summary>
        /// 設定ボタンイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.DEBUG, "POSCameraSettingWindow.btnSet_Click()");

            //ユーザ情報取得
            UserDataModel userData = null;
            // userData is filled through the ref argument for the logged-on user's sequence
            // number. The check below then reads its AdminFlag.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);
            // An AdminFlag of 0 shows a message and returns. The dialog stays open and
            // DialogResult is left unset.
            if (userData.AdminFlag == 0)
            {
                //管理者権限がないユーザの場合
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // The chosen ID is already held in _cameraID at this point, so only the result and the
            // closing of the window remain.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// クリアボタンイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void ClearBtn_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "POSCameraSettingWindow.ClearBtn_Click()");

            //DBに保存されているカメラIDを初期値の0として、連動カメラ名の表示をクリアする
            this._cameraID = 0;
            // DispLinkageCamAndRecName first empties the text and refills it only when a recorder
            // camera matches the ID, so the shown name is cleared.
            DispLinkageCamAndRecName(this._cameraID);
            ClearBtn.IsEnabled = false;
        }

        /// <summary>
        /// ツリー左クリック時処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void DeviceTreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A hit test finds the tree item under the pointer. Because this is the preview event,
            // it runs before the tree handles the click itself.
            DeviceTreeViewItem item = TreeViewItemAssistant.GetTreeViewItemFromPoint(DeviceTreeView, e.GetPosition(DeviceTreeView));

            if (item != null)
            {
                item.IsSelected = true;

                // Recorder nodes are built with CameraID 0. Clicking one only selects it and
                // leaves the linkage, the text and the Clear button unchanged. Only camera nodes,
                // where both IDs are non-zero, change the chosen camera.
                if ((item.CameraID != 0) && (item.EquipmentID != 0))
                {
                    DispLinkageCamAndRecName(item.CameraID);
                    _cameraID = item.CameraID;
                    ClearBtn.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// 設定値初期化
        /// </summary>
        private void InitializeSetting()
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.DEBUG, "POSCameraSettingWindow.POSCameraSettingWindow()");

            // The tree is built first. DispLinkageCamAndRecName fetches the equipment list again
            // on its own, so it does not depend on the tree's data.
            DispCameraList();
            DispLinkageCamAndRecName(_cameraID);

            // If the starting ID matches no recorder camera, the text is null and Clear is
            // disabled. When a name is found, the button's enabled state is left as it is.
            if (string.IsNullOrEmpty(CameraNameTxt.Text))
            {
                ClearBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// カメラリストを表示する
        /// </summary>
        private void DispCameraList()
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.DEBUG, "POSCameraSettingWindow.DispCameraList()");

            // ツリー内を一旦クリアする
            this.DeviceTreeView.Items.Clear();

            // 録画装置一覧のみ取得するよう機器タイプリストを作成
            List<DBEquipmentType> equipmentTypeList = new List<DBEquipmentType>();
            // 録画装置
            equipmentTypeList.Add(DBEquipmentType.RECORDER);
            // 複合装置
            equipmentTypeList.Add(DBEquipmentType.COMPOSIT_DEVICE);
            // オプション機能でPOS連動がONか
            if (ConstantManager.OptionList.Contains(OptionFunction.POS))
            {
                // 拡張機器（POS装置）
                equipmentTypeList.Add(DBEquipmentType.POS_DEVICE);
            }

            // AS-DBから機器情報を取得し、DeviceTreeViewに表示
            if (this.GetEquipmentList())
            {
                // Null handlers are passed, so the nodes get no mouse handlers of their own.
                // Clicks are handled only by DeviceTreeView_PreviewMouseLeftButtonDown. If the
                // fetch fails, the tree stays empty, because it was cleared above.
                this.SetDeviceTreeViewItems(this.DeviceTreeView.Items, FONT_SIZE_S, null, null);
            }
            // Only top-level nodes are restyled here. Nodes created at FONT_SIZE_S become medium
            // and bold, while nodes nested under them keep the small normal font.
            foreach (TreeViewItem item in this.DeviceTreeView.Items)
            {
                item.FontSize = FONT_SIZE_M;
                item.FontWeight = FontWeights.Bold;
            }
        }

        /// <summary>
        /// AS-DBからカメラ一覧情報を取得する
        /// </summary>
        /// <returns>成功時（true）／失敗時（false）</returns>
        private bool GetEquipmentList()
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemPOSCameraSettingForm.GetEquipmentList()");

            // 処理結果フラグ
            bool ret = false;

            // AS-DBから機器情報を取得する
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(ref this._equipments) == 0)
            {
                // 戻り値が正常の場合
                ret = true;
            }

            // Returns true only when GetEquipmentInfoList returns 0. In that case _equipments has
            // been replaced through the ref argument with the current list.
            return ret;
        }

        /// <summary>
        /// DeviceTreeViewにツリー表示アイテムをセットする
        /// </summary>
        /// <param name="targetTreeViewItems">セット先のTreeViewItemコレクション</param>
        /// <param name="fontSize">フォントサイズ</param>
        /// <param name="mouseLeftButtonDown">TreeViewItem上でマウスの左ボタンが押された時のイベント</param>
        /// <param name="mouseLeftButtonUp">TreeViewItem上でマウスの左ボタンが離された時のイベント</param>
        private void SetDeviceTreeViewItems(ItemCollection targetTreeViewItems, double fontSize, MouseButtonEventHandler mouseLeftButtonDown, MouseButtonEventHandler mouseLeftButtonUp)
        {
            foreach (EquipmentModel recorder in this._equipments)
            {
                // AliceUI対象装置は除外する
                string icon = EquipmentManager.Instance.GetInfo(recorder.EquipmentId, "IconType");
                // Only RECORDER entries get a node, and those whose IconType is one of the three
                // listed strings are skipped. For example, a recorder with IconType "ASR500" does
                // not appear in the tree.
                if ((recorder.EquipmentType == (int)DBEquipmentType.RECORDER) && (icon != "HD300") && (icon != "ASR500") && (icon != "VI"))
                {
                    // ツリーの展開を行う
                    bool dispChild = true;
                    
                    TreeViewItemViewModel dummyResult;
                    // The view model returned through dummyResult is discarded. The node keeps
                    // working because its bindings already point at that view model.
                    targetTreeViewItems.Add(GetHasChildTreeViewItem(recorder, out dummyResult, fontSize, mouseLeftButtonDown, mouseLeftButtonUp, dispChild));
                }
            }
        }

        /// <summary>
        /// 子要素を持つツリー表示アイテムを取得する
        /// </summary>
        /// <param name="recorder">機器情報</param>
        /// <param name="fontSize">フォントサイズ</param>
        /// <param name="mouseLeftButtonDown">TreeViewItem上でマウスの左ボタンが押された時のイベント</param>
        /// <param name="mouseLeftButtonUp">TreeViewItem上でマウスの左ボタンが離された時のイベント</param>
        /// <param name="dispChild">子要素を表示するか</param>
        private static Parts.DeviceTreeViewItem GetHasChildTreeViewItem(EquipmentModel recorder, out TreeViewItemViewModel vm, double fontSize, MouseButtonEventHandler mouseLeftButtonDown, MouseButtonEventHandler mouseLeftButtonUp, bool dispChild = true)
        {
            // The returned node represents the recorder. Its CameraID of 0 is what makes the click
            // handler ignore it as a camera choice.
            Parts.DeviceTreeViewItem parent = new Parts.DeviceTreeViewItem
            {
                Icon = ResourceAssistant.GetEquipmentIcon(recorder.EquipmentId),
                IconSelected = ResourceAssistant.GetEquipmentSelectedIcon(recorder.EquipmentId),
                IconExpanded = ResourceAssistant.GetEquipmentIcon(recorder.EquipmentId),
                IconSelectionExpanded = ResourceAssistant.GetEquipmentSelectedIcon(recorder.EquipmentId),
                Title = recorder.EquipmentName,
                EquipmentID = recorder.EquipmentId,
                CameraID = 0,
                FontSize = fontSize,
                FontWeight = FontWeights.Normal,
                GUID = string.Empty,
                Tag = recorder,
            };

            if (mouseLeftButtonDown != null)
            {
                parent.ItemMouseLeftButtonDown += mouseLeftButtonDown;
            }
            if (mouseLeftButtonUp != null)
            {
                parent.MouseLeftButtonUp += mouseLeftButtonUp;
            }

            // 表示制御のバインディング設定
            vm = GetBindingForDevice(parent);

            // Each camera that MicInfoManager does not report as a network microphone gets a node.
            // Where that node goes depends on the recorder's FourStreamMode.
            if (dispChild)
            {
                // 参照カメラリスト
                foreach (KeyValuePair<int, CameraModel> camera in recorder.CameraList)
                {
                    // ネットワークマイクであるかチェック
                    if (!MicInfoManager.Instance.CheckNetworkMic(camera.Value.CatalogName, camera.Value.VersionNo))
                    {
                        // 子ツリーアイテムを作成する
                        Parts.DeviceTreeViewItem child = new Parts.DeviceTreeViewItem
                        {
                            Icon = ResourceAssistant.GetCameraIcon(camera.Value.PanTiltType),
                            IconSelected = ResourceAssistant.GetCameraSelectedIcon(camera.Value.PanTiltType),
                            IconExpanded = ResourceAssistant.GetCameraIcon(camera.Value.PanTiltType),
                            IconSelectionExpanded = ResourceAssistant.GetCameraSelectedIcon(camera.Value.PanTiltType),
                            Title = camera.Value.CameraName,
                            EquipmentID = camera.Value.EquipmentId,
                            CameraID = camera.Value.CameraId,
                            FontSize = fontSize,
                            FontWeight = FontWeights.Normal,
                            GUID = string.Empty,
                            Tag = camera.Value,
                        };

                        if (mouseLeftButtonDown != null)
                        {
                            child.ItemMouseLeftButtonDown += mouseLeftButtonDown;
                        }
                        if (mouseLeftButtonUp != null)
                        {
                            child.MouseLeftButtonUp += mouseLeftButtonUp;
                        }

                        TreeViewItemViewModel childVm = new TreeViewItemViewModel();
                        // Mode 0 puts cameras under the recorder. Mode 1 does the same but gives
                        // each camera node the recorder's icon. Mode 2 keeps only the camera with
                        // key 1 and returns it in place of the recorder. Any other value throws.
                        switch (recorder.FourStreamMode)
                        {
                            case 0:
                                if (parent.Title.Equals(string.Empty))
                                {
                                    childVm = GetBindingForDevice(child);
                                    vm.Children.Add(childVm);
                                    // When the recorder name is empty, the first camera node
                                    // replaces the recorder as the returned node. Its title is
                                    // then usually non-empty, so later cameras take the else
                                    // branch. For example, with cameras keyed 1 and 2, camera 2
                                    // ends up nested under camera 1.
                                    parent = child;
                                }
                                else
                                {
                                    // 子ツリーアイテムを親ツリーアイテムに追加
                                    childVm = GetBindingForDevice(child);
                                    vm.Children.Add(childVm);
                                    // vm.Children and parent.Items are filled in parallel, so each
                                    // camera's view model stays beside its node.
                                    parent.Items.Add(child);
                                }
                                break;
                            case 1:
                                child.Icon = ResourceAssistant.GetEquipmentIcon(recorder.EquipmentId);
                                child.Title = camera.Value.CameraName;

                                // 子ツリーアイテムを親ツリーアイテムに追加
                                childVm = GetBindingForDevice(child);
                                vm.Children.Add(childVm);
                                parent.Items.Add(child);
                                break;
                            case 2:
                                // Only the camera whose dictionary key is 1 is kept. Cameras with
                                // other keys get no node at all.
                                if (camera.Key == 1)
                                {
                                    childVm = GetBindingForDevice(child);
                                    vm.Children.Add(childVm);
                                    // The returned node is now a camera, so it shows at the top
                                    // level in place of the recorder. DispCameraList then gives it
                                    // the medium bold style.
                                    parent = child;
                                }
                                break;
                            default:
                                // The exception passes up through SetDeviceTreeViewItems and
                                // DispCameraList into the constructor, so the window is not
                                // created.
                                throw new Exception(Properties.SettingMessageResource.POS_CAMERA_SETTING_WINDOW_0001);
                        }
                    }
                }
            }

            return parent;
        }

        /// <summary>
        /// ViewModelにバインドを設定して返却
        /// </summary>
        /// <param name="target">ビューのターゲット</param>
        /// <returns>ビューモデル</returns>
        private static TreeViewItemViewModel GetBindingForDevice(Parts.DeviceTreeViewItem target)
        {
            // The group, sequence and map IDs are always 0 here. Only the title and the equipment
            // and camera IDs are copied from the node.
            TreeViewItemViewModel result = new TreeViewItemViewModel
            {
                Title = target.Title,
                EquipmentID = target.EquipmentID,
                CameraID = target.CameraID,
                GroupID = 0,
                SequenceID = 0,
                MapID = 0
            };

            // The node and the view model stay linked after this call. Changing the view model's
            // Visibility or IsExpanded updates the tree, and the reverse also holds.
            SetBinding(target, result);

            return result;
        }

        /// <summary>
        /// ViewModelのバインドを設定
        /// </summary>
        /// <param name="target">ビューのターゲット</param>
        /// <param name="source">ビューモデル</param>
        private static void SetBinding(TreeViewItem target, TreeViewItemViewModel source)
        {
            System.Windows.Data.Binding visibility = new System.Windows.Data.Binding("Visibility");
            visibility.Source = source;
            visibility.Mode = System.Windows.Data.BindingMode.TwoWay;
            // A two-way binding lets a node's visibility, when changed on the control, be written
            // back to the view model. IsExpanded below works the same way.
            target.SetBinding(TreeViewItem.VisibilityProperty, visibility);

            System.Windows.Data.Binding IsExpanded = new System.Windows.Data.Binding("IsExpanded");
            IsExpanded.Source = source;
            IsExpanded.Mode = System.Windows.Data.BindingMode.TwoWay;
            target.SetBinding(TreeViewItem.IsExpandedProperty, IsExpanded);
        }
        
        #region [カメラ連動情報表示]

        /// <summary>
        /// カメラと連動するカメラ名の表示
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        private void DispLinkageCamAndRecName(int cameraID)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.DEBUG, "POSCameraSettingWindow.DispLinkageCamAndRecName()");

            // AS-DBから機器情報を取得する
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(ref this._equipments);

            CameraNameTxt.Text = null;

            // 録画装置一覧を取得する
            foreach (EquipmentModel recorder in this._equipments)
            {
                // Only recorders are searched. The first camera whose CameraId equals cameraID
                // ends the search through the return below.
                if ((DBEquipmentType)recorder.EquipmentType == DBEquipmentType.RECORDER)
                {
                    //録画装置のカメラ一覧を取得する
                    foreach (KeyValuePair<int, CameraModel> camera in recorder.CameraList)
                    {
                        if (cameraID == camera.Value.CameraId)
                        {
                            // The name is shown as the recorder name and the camera name joined by
                            // " : ". For example, recorder "Rec1" and camera "Cam3" give "Rec1 :
                            // Cam3".
                            CameraNameTxt.Text = recorder.EquipmentName + " : " + camera.Value.CameraName;
                            return;
                        }
                    }
                }
                else
                {
                    CameraNameTxt.Text = null;
                }
            }
        }
        #endregion
    }
}
