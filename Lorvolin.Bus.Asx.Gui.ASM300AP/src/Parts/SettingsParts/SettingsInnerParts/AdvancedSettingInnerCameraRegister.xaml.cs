/*
 * Runs a camera registration step with two trees. SetEquipmentInfo counts registered devices for
 * the licence limits and loads equipment data on a BackgroundWorker behind a modal progress
 * dialog; bw_RunWorkerCompleted merges the results and calls CreateTreeViewList. That builder puts
 * unregistered or offline devices on the left. On the right it puts recorders under -2 and
 * registered devices under -3, and it indexes every node by NodeID in _allDeviceDic, where copies
 * of one device share an ID. Drags from left to right pass capacity, model, duplicate and licence
 * checks, or easy mode fills free recorder channels itself. SetCameraTreeNodeState then marks
 * placed devices, and Next hands the checked nodes to a delegate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Point = System.Windows.Point;
using PanTiltType = Lorvolin.Bus.Asx.FW.Common.ConstantManager.PanTiltType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// カメラ登録画面クラス
    /// </summary>
    public partial class AdvancedSettingInnerCameraRegister : UserControl
    {
        /// <summary>
        /// カメラ登録画面移動デリゲート
        /// </summary>
        /// <param name="treeInfoList">登録済装置ツリーリスト</param>
        /// <param name="binInfo">レコーダ情報</param>
        public delegate void GoToSetUpRecording(List<AdvancedSettingTreeNodeViewModel> treeInfoList, Dictionary<string, RecorderBinModel> binInfo, List<AdvancedSettingTreeNodeViewModel> eqList);

        /// <summary>
        /// 装置追加画面移動デリゲート
        /// </summary>
        public delegate void GoToAddDevice();

        /// <summary>
        /// カメラ登録完了通知デリゲート
        /// </summary>
        public delegate void delegateNoticeCompletedGoToCameraRegistScreen();

        /// <summary>メッセージ：装置情報読込中」</summary>
        private readonly string GET_EQUIPMENT_INFO_MESSAGE;

        #region メンバー変数

        /// <summary>カメラ登録済デリゲート</summary>
        /// <remarks>ADVANCED_CAMERA_REGIST_VALIDATIONの通知をもらうデリゲート</remarks>
        private delegateNoticeCompletedGoToCameraRegistScreen _delegateNoticeCompletedGoToCameraRegistScreen;

        /// <summary>ライセンス管理局カメラ数整数（0～）</summary>
        private const int LICENCE_CAMERA_COUNT = 256;

        /// <summary>ライセンス管理局エンコーダ数</summary>
        /// <remarks>ライセンス新規に対応して、値を増やす</remarks>
        private const int LICENCE_ENCODER_COUNT = 64;

        /// <summary>ライセンス管理局マイク数</summary>
        private const int LICENCE_MIC_COUNT = 256;

        /// <summary>画像パターン：既定</summary>
        private const int IMAGE_PATTERN_DEFAULT = 0;

        /// <summary>画像パターン：カメラモード</summary>
        private const int IMAGE_PATTERN_CAMERA_MODE = 1;

        /// <summary>画像パターン：マルチカメラモード</summary>
        private const int IMAGE_PATTERN_MULTIPLE_CAMERA_MODE = 9;

        /// <summary>ドラッグ開始とみなす最小移動距離</summary>
        private static double MINIMUM_DRAGDISTANCE = 10d;

        /// <summary>プログレス表示ビュー</summary>
        private EquipmentProgressView _progress;

        /// <summary>装置設定情報保持クラス</summary>
        private EquipmentCatalogListSetting _eqCatalogListSetteing = new EquipmentCatalogListSetting();

        /// <summary>装置設定情報変換クラス</summary>
        private EquipmentSettingDataConvert _eqDataConvert = new EquipmentSettingDataConvert();

        /// <summary>装置設定情報</summary>
        List<EquipmentSettingDataModel> _eqSettingInfoList = new List<EquipmentSettingDataModel>();

        /// <summary>装置情報一覧</summary>
        List<EquipmentSettingDataModel> _eqAllList = new List<EquipmentSettingDataModel>();

        /// <summary>親画面</summary>
        private Window _window;
        
        /// <summary>子画面再起動要求フラグ</summary>
        /// <remarks>子画面のライセンスキー再登録時に再起動が必要であることの通知フラグ</remarks>
        private bool _needChildReboot = false;

        /// <summary>
        /// 子画面再起動要求フラグ
        /// </summary>
        public bool NeedChildReboot
        {
            get { return this._needChildReboot; }
            set { this._needChildReboot = value; }
        }

        /// <summary>
        /// Next free node ID. CreateTreeViewList stores it after numbering every node, and
        /// AutoRegistCamera continues from it and writes back its own next free value.
        /// bw_RunWorkerCompleted sets it to 0 before each rebuild.
        /// </summary>
        private int LatestNodeID { get; set; }

        /// <summary>
        /// カメラ登録済デリゲート
        /// </summary>
        /// <remarks>ADVANCED_CAMERA_REGIST_VALIDATIONの通知をもらうデリゲートのプロパティ</remarks>
        public delegateNoticeCompletedGoToCameraRegistScreen DelegateNoticeCompletedGoToCameraRegistScreen
        {
            get { return this._delegateNoticeCompletedGoToCameraRegistScreen; }
            set { this._delegateNoticeCompletedGoToCameraRegistScreen = value; }
        }
        /// <summary>
        /// マウスダウン時のドラッグ開始ポイント
        /// </summary>
        private Point _prevDownPoint;

        /// <summary>
        /// EASYモードかどうか
        /// </summary>
        private readonly bool _isEasy;

        /// <summary>装置追加画面移動デリゲート</summary>
        private GoToAddDevice _delegateGoToAddDeviceDisplay;
        /// <summary>カメラ登録設定デリゲート</summary>
        private GoToSetUpRecording _delegateGoToSetUpRecordingDisplay;

        #region カメラライセンス関連
        /// <summary>登録済みカメラ数</summary>
        private int _RegisteredCamera;

        /// <summary>ライセンス管理局最大カメラ数整数（0～）</summary>
        private int _LicenceCameraMax;

        /// <summary>登録済みエンコーダ数</summary>
        private int _RegisteredEncoder;

        /// <summary>ライセンス管理局最大エンコーダ数</summary>
        private int _LicenceEncoderMax;

        /// <summary>登録済みMIC数</summary>
        private int _RegisteredMic;

        /// <summary>ライセンス管理局最大MIC数整数（0～）</summary>
        private int _LicenceMicMax;
        #endregion

        /// <summary>
        /// 全装置ツリーのノードの辞書
        /// </summary>
        private Dictionary<int, AdvancedSettingTreeNodeViewModel> _allDeviceDic = new Dictionary<int, AdvancedSettingTreeNodeViewModel>();

        /// <summary>
        /// プレビュー画像取得先IPアドレス
        /// </summary>
        private string _PreviewTargetIPAddress = string.Empty;

        /// <summary>
        /// プレビュー画像取得先装置タイトル
        /// </summary>
        private string _PreviewTargetTitle = string.Empty;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdvancedSettingInnerCameraRegister(bool isEasy)
        {
            // The message is read from the resources once per instance.
            GET_EQUIPMENT_INFO_MESSAGE = SettingMessageResource.ADVANCED_SETTING_INNER_ADD_DEVICE_0023;

            // The named controls, such as SearchText, the buttons and both trees, exist only after
            // InitializeComponent has loaded the XAML, so every access to them in this constructor
            // comes after this call.
            this.InitializeComponent();
            // The easy flag is fixed for the lifetime of the control. It decides the right tree's
            // source in CreateTreeViewList, auto-registration after loading, CGI preparation in
            // NextBtn_Click and the view models built for each node.
            this._isEasy = isEasy;
            // Easy mode hides search and camera settings. Auto-registration takes their place when
            // loading completes.
            if (this._isEasy)
            {
                this.SearchText.Visibility = Visibility.Collapsed;
                this.BtnCameraSetting.Visibility = Visibility.Collapsed;
            }
            // The tree selection handlers are not attached here. bw_RunWorkerCompleted attaches
            // them after the trees are built, so building the trees does not start snapshot
            // fetches.
            this.BtnCameraSetting.Click += BtnCameraSetting_Click;
            this.BackBtn.Click += BackBtn_Click;
            this.NextBtn.Click += NextBtn_Click;

            // handledEventsToo is true because TreeViewItem marks mouse-down as handled. Without
            // it these handlers would not run for clicks on items.
            CameraTree.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(CameraView_MouseLeftButtonDown), true);
            // Releasing the left button removes the MouseMove handler that the press handler
            // attached. This closes the window in which a left-tree drag can begin.
            CameraTree.AddHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(Camera_MouseLeftButtonUp), true);
            RegistTree.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(RegistTree_MouseLeftButtonDown), true);
            RegistTree.AddHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(RegistTree_MouseLeftButtonUp), true);
            // A right press selects the node under the pointer and enables only the context menu
            // delete entries that fit it. This matters because the delete handlers act on
            // SelectedItem.
            RegistTree.AddHandler(MouseRightButtonDownEvent, new MouseButtonEventHandler(RegistTree_MouseRightButtonDown), true);
            // Only the right tree accepts drops. The left tree only acts as a drag source.
            RegistTree.AllowDrop = true;
            // Enter and Over share one handler. It decides the allowed effect for the item under
            // the pointer and scrolls the tree when the pointer is near its edges.
            RegistTree.PreviewDragEnter += TreeViewItem_DragEnterAndOver;
            RegistTree.PreviewDragOver += TreeViewItem_DragEnterAndOver;
            // Drop does the placement. The licence limits and the lookup of a channel's original
            // parent are applied there, not in the Enter/Over handler.
            RegistTree.Drop += RegistTree_Drop;

            #region カメラライセンス関連        
            // The defaults from ConstantManager are passed by ref, and the licence key manager may
            // raise them with the registered options. The recorder maximum is read but only used
            // as a ref argument here.
            int MaxRecorder = ConstantManager.Instance.GetAsInt("MaxRecorder");
            this._LicenceCameraMax = ConstantManager.Instance.GetAsInt("MaxIndependenceCamera");
            this._LicenceEncoderMax = ConstantManager.Instance.GetAsInt("MaxIndependenceEncoder");
            this._LicenceMicMax = ConstantManager.Instance.GetAsInt("MaxIndependenceNetworkMic");
            // After this call the three maxima stay fixed for the control's lifetime. Only the
            // registered counts they are compared with are rebuilt, in SetEquipmentInfo.
            LicenceKeyManage.Instance.GetOptionInfoCountFromRegistKeyInfoOptionList(ref MaxRecorder, ref this._LicenceCameraMax, ref this._LicenceEncoderMax, ref this._LicenceMicMax);
            #endregion

        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 装置追加画面移動デリゲートのプロパティ
        /// </summary>
        public GoToAddDevice DelegateGoToAddDeviceDisplay
        {
            get { return this._delegateGoToAddDeviceDisplay; }
            set { this._delegateGoToAddDeviceDisplay = value; }
        }

        /// <summary>
        /// カメラ登録設定デリゲートのプロパティ
        /// </summary>
        public GoToSetUpRecording DelegateGoToSetUpRecordingDisplay
        {
            get { return this._delegateGoToSetUpRecordingDisplay; }
            set { this._delegateGoToSetUpRecordingDisplay = value; }
        }
        #endregion

        /// <summary>
        /// 画面に情報を設定
        /// </summary>
        /// <param name="eqModelList"></param>
        /// <param name="targetWindow"></param>
        public void SetEquipmentInfo(List<EquipmentSettingDataModel> eqModelList, List<EquipmentSettingDataModel> eqAllList, Window targetWindow)
        {
            // Clears any snapshot left from an earlier call before the device data is reloaded and
            // the trees rebuilt.
            this.PreviewImage.Source = null;

            // The window becomes the owner and centring reference for the progress dialog. It is
            // also the owner, DataContext source and scale source for the camera settings window.
            this._window = targetWindow;
            // The list is kept by reference. When bw_RunWorkerCompleted replaces RecorderInfo,
            // SetDataList and the other fetched data on its entries, the caller's models change as
            // well.
            this._eqSettingInfoList = eqModelList;
            this._eqAllList = eqAllList;

            #region カメラライセンス関連
            // Counts are rebuilt from every device passed in, not just those on screen. Only
            // registered cameras, encoders and microphones count towards the licence checks in
            // RegistTree_Drop.
            _RegisteredCamera = 0;
            _RegisteredEncoder = 0;
            _RegisteredMic = 0;

            // Example: an all-device list with three registered cameras, one unregistered camera
            // and one registered encoder leaves the counts at 3 cameras, 1 encoder and 0
            // microphones. Recorders and other types fall to the default branch and are not
            // counted.
            foreach(EquipmentSettingDataModel eq in eqAllList)
            {
                if (eq.IsRegistered)
                {
                    switch (eq.EquipmentType)
                    {
                        case EquipmentSettingType.CAMERA:
                            _RegisteredCamera++;
                            break;
                        case EquipmentSettingType.ENCORDER:
                            _RegisteredEncoder++;
                            break;
                        case EquipmentSettingType.NETWORKMIC:
                            _RegisteredMic++;
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            // A separate list is passed to the worker so it does not enumerate the caller's
            // collection.
            var pModelList = new List<EquipmentSettingDataModel>();
            foreach (var eqModel in eqModelList)
            {
                pModelList.Add(eqModel);
            }

            var pProgress = new EquipmentProgressView(Visibility.Collapsed);

            // The progress and completion handlers are attached before the worker is handed to
            // GetEquipmentCatalogListSetting. bw_RunWorkerCompleted then reads the catalog
            // setting's EqSettingInfoList, and CreateTreeViewList and NextBtn_Click read its
            // RecorderPropertieDic.
            var bw = new BackgroundWorker();
            //progress bar
            bw.ProgressChanged += bw_ProgressChanged;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            this._eqCatalogListSetteing.GetEquipmentCatalogListSetting(bw,
                            // 装置情報
                            pModelList,
                            // 装置カタログリスト取得するかどうかflag
                            false,
                            // 編集種類(カメラ登録)
                            EquipmentCatalogSetting.EditType.CAMERA_REGIST,
                            // システムxmlというソースで「装置情報」取得するかどうかflag
                            true,
                            // 取得が完了された時に呼ばれるCALLBACK Function（装置接続してMacアドレスまで取得が完了された時）
                            new EquipmentCatalogListSetting.DelegateConnectionCompleted(DeviceSettingAssistant.ConnectionCompleted),
                            false);
            // ShowProgressBar blocks in ShowDialog until bw_RunWorkerCompleted closes it, so the
            // method returns only after loading finishes.
            this.ShowProgressBar(GET_EQUIPMENT_INFO_MESSAGE);

        }

        #region TreeView作成
        /// <summary>
        /// エンコーダ親ノードを作成します
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="encoderInfo"></param>
        /// <returns></returns>
        public AdvancedSettingTreeNodeViewModel CreateTreeNodeEncorderParentItem(EquipmentSettingDataModel eqSettingInfo, EquipmentModel parent, CameraModel encoderChInfo, Dictionary<int, bool> audioDic)
        {
            // The parent node starts as a channel node built from the given channel and is then
            // turned into a device-level node. It gets the catalog name as text, channel-1
            // settings, PCMOR data for every channel and a view model that receives the audio
            // dictionary.
            AdvancedSettingTreeNodeViewModel encoderNode = CreateTreeNodeEncorderChItem(eqSettingInfo, parent, encoderChInfo);

            encoderNode.Text = eqSettingInfo.RecorderInfo.DispCatalogName;
            encoderNode.IsRegisted = false;
            // Settings are taken from channel 1 when present. Otherwise SetDataDic keeps the
            // default from the copied node.
            if (eqSettingInfo.SetDataList.ContainsKey(1))
            {
                encoderNode.SetDataDic = eqSettingInfo.SetDataList[1];
            }
            encoderNode.OffLineFlag = eqSettingInfo.OffLineFlag;
            // Cleared so that only the entries added by the loop below remain: one per channel
            // with a DB camera ID, keyed by ChannelId.
            encoderNode.PcMORInfoList.Clear();

            //PCMOR情報
            foreach (CameraModel camera in eqSettingInfo.RecorderInfo.CameraList.Values)
            {
                // Channels without a DB camera ID (0) have no PCMOR data to load.
                if (camera.CameraId != 0)
                {
                    List<Logic.DataModel.SettingDataModel.PCMORSettingModel> model = new List<Logic.DataModel.SettingDataModel.PCMORSettingModel>();
                    ASDBRemoteObjectManager.Instance.ASDB.GetPCMORSettingData(ref model, camera.CameraId);
                    // Add throws if two cameras share a ChannelId.
                    encoderNode.PcMORInfoList.Add(camera.ChannelId, model);
                }
            }

            // The channel nodes pass null here, but the parent's view model is built with the
            // shared audio dictionary, together with the parent's offline flag and the easy-mode
            // setting.
            encoderNode.AdvancedViewModel = DeviceSettingAssistant.GetRecorderSettingDataModel(encoderNode.EquipmentType, encoderNode, null, encoderNode.OffLineFlag, audioDic, this._isEasy);
            // The parent encoder node has no camera model of its own. Channels carry theirs.
            encoderNode.CamModel = null;

            return encoderNode;
        }

        /// <summary>
        /// エンコーダ子ノードを作成します
        /// </summary>
        /// <param name="recorderInfo"></param>
        /// <param name="camera"></param>
        /// <param name="encoderInfo"></param>
        /// <returns></returns>
        public AdvancedSettingTreeNodeViewModel CreateTreeNodeEncorderChItem(EquipmentSettingDataModel eqSettingInfo, EquipmentModel parent, CameraModel encoderChInfo)
        {
            APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Start");

            // The camera list is read from a new EquipmentModel wrapped around the device's
            // RecorderInfo, not from RecorderInfo directly.
            EquipmentModel target = new EquipmentModel(eqSettingInfo.RecorderInfo);

            // The channel node begins as a copy of a node built from the whole device entry. The
            // assignments below narrow it to one channel by setting its camera model, settings,
            // type, PCMOR data and title.
            AdvancedSettingTreeNodeViewModel encoderChNode = new AdvancedSettingTreeNodeViewModel(eqSettingInfo).GetCopy();

            if (!(eqSettingInfo.OffLineFlag))
            {
                // The icon comes from channel 1. This throws if an online encoder reports no
                // channel 1.
                encoderChNode.Icon = ResourceAssistant.GetCameraIcon(target.CameraList[1].PanTiltType);
                encoderChNode.IconSelected = ResourceAssistant.GetCameraSelectedIcon(target.CameraList[1].PanTiltType);
            }

            // A channel the encoder does not report returns null. Callers add the result without
            // checking it.
            if (!target.CameraList.ContainsKey(encoderChInfo.EncChannelId))
            {
                APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Invalid EncCh:" + encoderChInfo.EncChannelId);
                return null;
            }
            // The camera model comes from the device's camera list for the requested encoder
            // channel, not from encoderChInfo itself. The two only share EncChannelId.
            encoderChNode.CamModel = target.CameraList[encoderChInfo.EncChannelId];
            // Settings are looked up by encoder channel number. With no entry, SetDataDic keeps
            // whatever the copied node carried.
            if (eqSettingInfo.SetDataList.ContainsKey(encoderChInfo.EncChannelId))
            {
                encoderChNode.SetDataDic = eqSettingInfo.SetDataList[encoderChInfo.EncChannelId];
            }
            encoderChNode.EquipmentType = eqSettingInfo.EquipmentType;
            encoderChNode.OffLineFlag = eqSettingInfo.OffLineFlag;

            //PCMOR情報
            encoderChNode.PcMORInfoList.Clear();
            // A camera ID of 0 means the channel has no DB record. PCMOR data is fetched only for
            // a non-zero ID, and the list stays empty otherwise.
            if (!encoderChInfo.CameraId.Equals(0))
            {
                //PCMOR情報取得
                List<Logic.DataModel.SettingDataModel.PCMORSettingModel> pcmor_setting_list = new List<Logic.DataModel.SettingDataModel.PCMORSettingModel>();
                ASDBRemoteObjectManager.Instance.ASDB.GetPCMORSettingData(ref pcmor_setting_list, encoderChInfo.CameraId);

                //新規データ作成
                encoderChNode.PcMORInfoList = new SortedList<int, List<Logic.DataModel.SettingDataModel.PCMORSettingModel>>();
                // PCMOR data is keyed by camera ID here, but the parent builder keys it by
                // channel.
                encoderChNode.PcMORInfoList.Add(encoderChInfo.CameraId, pcmor_setting_list);
            }

            // The channel's view model is built with null bin data and a null audio dictionary,
            // unlike the encoder parent node.
            encoderChNode.AdvancedViewModel = DeviceSettingAssistant.GetRecorderSettingDataModel(encoderChNode.EquipmentType, encoderChNode, null, encoderChNode.OffLineFlag, null, this._isEasy);

            // Only devices already stored in the DB (a positive EquipmentId) look up stored data.
            // New devices keep the defaults from GetRecorderSettingDataModel.
            if (parent.EquipmentId > 0)
            {
                Collection<EquipmentModel> offLineEqInfoList = null;
                // The stored device list is reloaded from the DB for every channel built. The
                // result is used only when the call returns zero.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetOffLineEquipmentInfoAllList(ref offLineEqInfoList) == 0)
                {
                    if (offLineEqInfoList != null && offLineEqInfoList.Count > 0)
                    {
                        // The first stored device with the same EquipmentId is used. If none
                        // matches, the view model keeps its defaults.
                        EquipmentModel model = offLineEqInfoList
                                                    .Where(data => data.EquipmentId == parent.EquipmentId)
                                                    .ToList().FirstOrDefault();
                        if (model != null)
                        {
                            // The DB camera ID for the same channel on the stored offline device
                            // takes priority over the live one.
                            int cameraId = encoderChInfo.CameraId;
                            if (model.CameraList.ContainsKey(encoderChInfo.EncChannelId))
                            {
                                cameraId = model.CameraList[encoderChInfo.EncChannelId].CameraId;
                            }
                            var viewModel = encoderChNode.AdvancedViewModel;
                            // The stored settings are written into the view model through the ref
                            // parameter. They are chosen by the camera ID picked above and this
                            // channel's camera model.
                            DeviceSettingAssistant.SetAdvancedDataFromDB(ref viewModel, cameraId, encoderChNode.CamModel);
                        }
                    }
                }
            }

            // The title is applied to both the tree text and the view model, so the tree and the
            // settings dialog show the same channel label.
            string cameraTitle = GetEncoderChCameraTitle(encoderChNode);
            encoderChNode.Text = cameraTitle;
            encoderChNode.AdvancedViewModel.CameraTitle = cameraTitle;
            // Channel nodes built here always start unregistered, whatever their stored state.
            encoderChNode.IsRegisted = false;

            return encoderChNode;
        }

        /// <summary>
        /// 映像装置ノードを作成します
        /// </summary>
        /// <param name="camera"></param>
        /// <returns></returns>
        private AdvancedSettingTreeNodeViewModel CreateTreeNodeFourStreamChItem(EquipmentSettingDataModel eqListinfo, EquipmentModel parent, CameraModel camera, int fourStreamMode)
        {
            // Encoder channels start as a copy, but a four-stream channel is built as a new node
            // from the device entry.
            AdvancedSettingTreeNodeViewModel node = new AdvancedSettingTreeNodeViewModel(eqListinfo);

            // 魚眼メジャーバージョンアップ対応
            if (!camera.IsSavedDB && camera.CatalogName.Contains("FISHEYE_CAMERA")) { camera.PanTiltType = (int)PanTiltType.FISHEYECAMERA; }

            // Icons are chosen after the fisheye adjustment above, so an unsaved fisheye channel
            // gets the icon for the fisheye pan-tilt type.
            node.Icon = ResourceAssistant.GetCameraIcon(camera.PanTiltType);
            node.IconSelected = ResourceAssistant.GetCameraSelectedIcon(camera.PanTiltType);
            node.IsRegisted = false;
            node.CamModel = camera;
            // The node type comes from the channel's own catalog name and version, so a channel
            // can carry a different type from its parent device entry.
            node.EquipmentType = (EquipmentSettingType)this._eqDataConvert.GetEquipmentHardwareType(camera.CatalogName, camera.VersionNo);
            if (eqListinfo.SetDataList.ContainsKey(camera.ChannelId))
            {
                node.SetDataDic = eqListinfo.SetDataList[camera.ChannelId];
            }

            node.OffLineFlag = eqListinfo.OffLineFlag;
            Dictionary<int, bool> audioDic = new Dictionary<int, bool>();
            // Each channel gets a new empty audio dictionary. Its view model is built from the
            // device entry's type, not the channel type set just above.
            node.AdvancedViewModel = DeviceSettingAssistant.GetRecorderSettingDataModel(eqListinfo.EquipmentType, node, null, node.OffLineFlag, audioDic, this._isEasy);

            node.Text = camera.CameraName;
            // Single-camera mode uses the camera name. Every other mode uses the name of the
            // stream channel.
            if (fourStreamMode == IMAGE_PATTERN_CAMERA_MODE)
            {
                node.Text = camera.CameraName;
                node.AdvancedViewModel.AsmCameraTitle = camera.CameraName;
            }
            else
            {
                node.Text = camera.FourStreamChName;
                node.AdvancedViewModel.AsmCameraTitle = camera.FourStreamChName;
            }

            // 魚眼の場合
            if (camera.CatalogName.Contains("FISHEYE_CAMERA"))
            {
                // Fisheye channels get "catalog-channel" as their search model name.
                node.AdvancedViewModel.SearchModelName = camera.DispCatalogName + "-" + camera.EncChannelId;
            }

            // This is the same stored-data overlay as for encoder channels. Only stored devices
            // are looked up, and a stored camera at the same encoder channel supplies the camera
            // ID.
            if (parent.EquipmentId > 0)
            {
                Collection<EquipmentModel> offLineEqInfoList = null;
                if (ASDBRemoteObjectManager.Instance.ASDB.GetOffLineEquipmentInfoAllList(ref offLineEqInfoList) == 0)
                {
                    if (offLineEqInfoList != null && offLineEqInfoList.Count > 0)
                    {
                        EquipmentModel model = offLineEqInfoList
                                                    .Where(data => data.EquipmentId == parent.EquipmentId)
                                                    .ToList().FirstOrDefault();
                        if (model != null)
                        {
                            int CameraId = camera.CameraId;
                            if (model.CameraList.ContainsKey(camera.EncChannelId))
                            {
                                CameraId = model.CameraList[camera.EncChannelId].CameraId;
                            }
                            var viewModel = node.AdvancedViewModel;
                            DeviceSettingAssistant.SetAdvancedDataFromDB(ref viewModel, CameraId, node.CamModel);
                        }
                    }
                }
            }

            return node;
        }

        /// <summary>録画装置のエンコーダCHタイトル取得</summary>
        /// <param name="encoderItem"></param>
        /// <returns></returns>
        private string GetEncoderChCameraTitle(AdvancedSettingTreeNodeViewModel encoderItem)
        {
            // Null input, or a node without a camera model, gives an empty title.
            if (encoderItem == null ||encoderItem.CamModel == null)
            {
                return string.Empty;
            }

            //装置capability情報を持っていないならエラー補正する
            if (CapabilityInfoCommon.ExistCapabilityInfo(encoderItem.CamModel.DispCatalogName, encoderItem.CamModel.VersionNo))
            {
                // When capability data exists for the model and version, the title is just the
                // channel number. For example, channel 3 becomes "3".
                return encoderItem.CamModel.EncChannelId.ToString();
            }
            else
            {
                var ret = string.Empty;

                // Without capability data, channels 1 to 4 read CAMTITLE, CAMTITLE2, CAMTITLE3 and
                // CAMTITLE4 from SetDataDic. When the dictionary or the key is missing, the
                // channel number is used. Any other channel number returns an empty string.
                switch(encoderItem.CamModel.EncChannelId)
                {
                    case 1:
                        if (encoderItem.SetDataDic != null && encoderItem.SetDataDic.ContainsKey("CAMTITLE"))
                        {
                            ret = encoderItem.SetDataDic["CAMTITLE"];
                        }
                        else
                        {
                            ret = encoderItem.CamModel.EncChannelId.ToString();
                        }
                        break;
                    case 2:
                        if (encoderItem.SetDataDic != null && encoderItem.SetDataDic.ContainsKey("CAMTITLE2"))
                        {
                            ret = encoderItem.SetDataDic["CAMTITLE2"];
                        }
                        else
                        {
                            ret = encoderItem.CamModel.EncChannelId.ToString();
                        }
                        break;
                    case 3:
                        if (encoderItem.SetDataDic != null && encoderItem.SetDataDic.ContainsKey("CAMTITLE3"))
                        {
                            ret = encoderItem.SetDataDic["CAMTITLE3"];
                        }
                        else
                        {
                            ret = encoderItem.CamModel.EncChannelId.ToString();
                        }
                        break;
                    case 4:
                        if (encoderItem.SetDataDic != null && encoderItem.SetDataDic.ContainsKey("CAMTITLE4"))
                        {
                            ret = encoderItem.SetDataDic["CAMTITLE4"];
                        }
                        else
                        {
                            ret = encoderItem.CamModel.EncChannelId.ToString();
                        }
                        break;
                }

                return ret;
            }    
        }

        #endregion

        #region Eventハンドラ

        #region ボタンクリック時の挙動
        /// <summary>
        /// 戻るボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackBtn_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when no delegate is set. The owner decides which screen follows.
            if (this._delegateGoToAddDeviceDisplay != null)
            {
                this._delegateGoToAddDeviceDisplay();
            }
        }

        /// <summary>
        /// 次へボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextBtn_Click(object sender, RoutedEventArgs e)
        {
            // 詳細設定にデータを渡す(登録済みレコーダの情報)
            Dictionary<string, RecorderBinModel> registbinInfo = _eqCatalogListSetteing.RecorderPropertieDic;
            // 詳細設定に渡すカメラModel
            List<AdvancedSettingTreeNodeViewModel> registTreeInfo = new List<AdvancedSettingTreeNodeViewModel>();

            // Only top-level items are scanned. In normal mode the right tree has a single
            // top-level item, the root node (-1), so Next goes on only when the root itself is
            // checked.
            foreach (AdvancedSettingTreeNodeViewModel node in RegistTree.Items)
            {
                if (node.IsChecked)
                {
                    registTreeInfo.Add(node);
                }
            }

            // Nothing happens when no top-level right-tree node is checked. In easy mode those are
            // the recorders.
            if (registTreeInfo.Count > 0)
            {
                // 詳細設定画面に遷移して情報を送る
                List<AdvancedSettingTreeNodeViewModel> eqList = GetCheckedRegistTargetList().ToList();
                // eqList holds the checked direct children of the -2 and -3 groups, found through
                // _allDeviceDic, which has both groups in either mode. registTreeInfo holds only
                // the checked top-level items.
                if (this._isEasy)
                {
                    // IPアドレスをイーサネット系のものでフィルタ
                    IPAddress[] adrList = Dns.GetHostAddresses(Dns.GetHostName());
                    foreach (AdvancedSettingTreeNodeViewModel eq in eqList)
                    {
                        // Anything that is not a recorder is handled as a standalone device with
                        // its own address. Recorders are handled channel by channel in the else
                        // branch.
                        if (eq.EquipmentType != EquipmentSettingType.RECORDER)
                        {
                            // カメラ
                            if (eq.AdvancedViewModel != null)
                            {
                                string localIp = string.Empty;
                                // The device address is cut after its last dot, which keeps the
                                // first three octets and the trailing dot. For an address a.b.c.d
                                // the prefix is "a.b.c.".
                                string ipNotEd = eq.IpAddress.Remove(eq.IpAddress.LastIndexOf(".") + 1);
                                // 一致するIPアドレスを取得(設定に足されない場合はこれで探す)
                                foreach (IPAddress ip in adrList)
                                {
                                    // Only IPv4 host addresses are compared. IPv6 addresses are
                                    // skipped.
                                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        string localIpStr = ip.ToString();
                                        // The first local IPv4 address in the same /24-style
                                        // prefix is chosen. It stays empty if none matches.
                                        if (localIpStr.StartsWith(ipNotEd))
                                        {
                                            localIp = localIpStr;
                                            break;
                                        }
                                    }
                                }
                                // Channel -1 is passed for a standalone device. The local address
                                // can be empty when no host address shares the prefix.
                                eq.Cgis = DeviceSettingAssistant.GetCameraCgiList(eq.AdvancedViewModel, localIp, -1);
                                // A device with children also gets per-channel CGI lists, built
                                // from the device's own list.
                                if (eq.Nodes.Count >= 1)
                                {
                                    DeviceSettingAssistant.CreateCgiListForEachChannel(eq.EquipmentType, eq.Nodes, eq.Cgis);
                                }
                            }
                        }
                        else
                        {
                            //レコーダ
                            foreach (AdvancedSettingTreeNodeViewModel node in eq.Nodes)
                            {
                                if (node.AdvancedViewModel != null)
                                {
                                    // Recorder channels use the recorder's IP and their encoder
                                    // channel.
                                    node.Cgis = DeviceSettingAssistant.GetCameraCgiList(node.AdvancedViewModel, eq.IpAddress, node.CamModel.EncChannelId);
                                }
                            }
                        }
                    }
                }
                // イーサネット系ここまで
                if (this._delegateGoToSetUpRecordingDisplay != null)
                {
                    // The delegate receives the checked top-level nodes, the recorder bin data
                    // gathered while loading, and the checked group children. Without a delegate
                    // the click does nothing more.
                    this._delegateGoToSetUpRecordingDisplay(registTreeInfo, registbinInfo, eqList);
                }
            }
        }

        /// <summary>
        /// カメラ設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCameraSetting_Click(object sender, RoutedEventArgs e)
        {
            // Only direct children of the -2 and -3 groups are considered, and only checked ones.
            ObservableCollection<AdvancedSettingTreeNodeViewModel> checkedList = GetCheckedRegistTargetList();
            if (checkedList != null)
            {
                // 設定対象の装置一覧(レコーダの場合は配下のカメラ)
                List<AdvancedSettingTreeNodeViewModel> targetList = new List<AdvancedSettingTreeNodeViewModel>();
                foreach (AdvancedSettingTreeNodeViewModel item in checkedList)
                {
                    if (item.IsChecked)
                    {
                        // A checked recorder adds all of its children, checked or not, and not
                        // itself. Any other device adds itself.
                        if (item.EquipmentType == EquipmentSettingType.RECORDER)
                        {
                            foreach (AdvancedSettingTreeNodeViewModel child in item.Nodes)
                            {
                                targetList.Add(child);
                            }
                            continue;
                        }
                        targetList.Add(item);
                    }
                }

                // These casts assume both trees are bound to ObservableCollection.
                ObservableCollection<AdvancedSettingTreeNodeViewModel> regNodes = (ObservableCollection<AdvancedSettingTreeNodeViewModel>)RegistTree.ItemsSource;
                ObservableCollection<AdvancedSettingTreeNodeViewModel> camNodes = (ObservableCollection<AdvancedSettingTreeNodeViewModel>)CameraTree.ItemsSource;
                // The lookup set spans both trees in GetNodeList's level order. Matching nodes in
                // either tree can therefore receive the settings afterwards.
                List<AdvancedSettingTreeNodeViewModel> allNodes = GetNodeList(camNodes);
                allNodes.AddRange(GetNodeList(regNodes));

                // 同一装置の一覧
                Dictionary<AdvancedSettingTreeNodeViewModel, List<AdvancedSettingTreeNodeViewModel>> sameDeviceDic = new Dictionary<AdvancedSettingTreeNodeViewModel, List<AdvancedSettingTreeNodeViewModel>>();
                // 設定前の画像パターン
                Dictionary<AdvancedSettingTreeNodeViewModel, AdvancedSettingViewModel.ImagePatternType> imagePatternDic = new Dictionary<AdvancedSettingTreeNodeViewModel, AdvancedSettingViewModel.ImagePatternType>();

                foreach (AdvancedSettingTreeNodeViewModel target in targetList)
                {
                    // Finds the same device in either tree, by ID or by IP, so settings can be
                    // copied to it. Registered nodes are excluded.
                    List<AdvancedSettingTreeNodeViewModel> sameDevices = allNodes
                        .Where(data => data.CamModel != null)
                        .Where(data => data.NodeID == target.NodeID || data.IpAddress == target.IpAddress)
                        .Where(data => !data.IsRegisted && !target.IsRegisted)
                        .ToList();

                    // A target listed twice keeps its first match list. Both dictionaries are
                    // keyed by node object, not by ID.
                    if (!sameDeviceDic.ContainsKey(target))
                    {
                        APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, target.IpAddress + ": same device count = " + sameDevices.Count);
                        sameDeviceDic.Add(target, sameDevices);
                    }
                    if (!imagePatternDic.ContainsKey(target))
                    {
                        APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, target.IpAddress + ": ImagePatternType = " + (AdvancedSettingViewModel.ImagePatternType)target.AdvancedViewModel.FourStreamMode);
                        // The mode before the dialog is recorded so that, after OK, a changed
                        // image pattern can be detected for each target.
                        imagePatternDic.Add(target, (AdvancedSettingViewModel.ImagePatternType)target.AdvancedViewModel.FourStreamMode);
                    }
                }

                if (targetList.Count > 0)
                {
                    // The dialog receives the flattened target list. After it closes with OK, each
                    // target's AdvancedViewModel is taken as the new settings and copied to its
                    // matches.
                    CameraAdvancedSettingWindow settingWindow = new CameraAdvancedSettingWindow(targetList);
                    settingWindow.Owner = this._window;
                    // Sharing the owner's DataContext gives the dialog the same window view model.
                    // When that is an AsmWindowViewModel, its scale factors enlarge the dialog;
                    // for example, 600 px wide at ScaleX 1.5 becomes 900 px.
                    settingWindow.DataContext = this._window.DataContext;
                    AsmWindowViewModel windowViewModel = this._window.DataContext as AsmWindowViewModel;
                    if (windowViewModel != null)
                    {
                        settingWindow.Width = settingWindow.Width * windowViewModel.ScaleX;
                        settingWindow.Height = settingWindow.Height * windowViewModel.ScaleY;
                    }
                    settingWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                    // Only an OK result (true) applies the copies. Cancelling or closing leaves
                    // the matching nodes unchanged.
                    if (settingWindow.ShowDialog() == true)
                    {
                        // The reboot request is only raised here, never cleared. One dialog that
                        // needed it therefore keeps it set for this control.
                        if (settingWindow.NeedChildReboot)
                        {
                            this._needChildReboot = true;
                        }

                        // 同一装置に設定内容を反映する
                        foreach (KeyValuePair<AdvancedSettingTreeNodeViewModel, List<AdvancedSettingTreeNodeViewModel>> pair in sameDeviceDic)
                        {
                            // The loop walks the match list by index. The list can include the
                            // target itself, since it matches its own NodeID; the target then
                            // receives its own settings with its titles kept.
                            for (int i = 0; i < pair.Value.Count; i++)
                            {
                                AdvancedSettingTreeNodeViewModel sameNode = pair.Value[i];
                                // Titles and camera type are saved before the settings are copied,
                                // then restored, so every copy keeps its own name.
                                string cameraTitle = sameNode.AdvancedViewModel.CameraTitle;
                                string recorderCameraTitle = sameNode.AdvancedViewModel.RecorderCameraTitle;
                                string asmCameraTitle = sameNode.AdvancedViewModel.AsmCameraTitle;
                                int cameraType = sameNode.AdvancedViewModel.CameraType;
                                sameNode.AdvancedViewModel = pair.Key.AdvancedViewModel.GetCopy();
                                sameNode.AdvancedViewModel.CameraTitle = cameraTitle;
                                sameNode.AdvancedViewModel.RecorderCameraTitle = recorderCameraTitle;
                                sameNode.AdvancedViewModel.AsmCameraTitle = asmCameraTitle;
                                sameNode.AdvancedViewModel.CameraType = cameraType;

                                // 画像パターンが変更された場合
                                if (imagePatternDic.ContainsKey(pair.Key) && (int)imagePatternDic[pair.Key] != pair.Key.AdvancedViewModel.FourStreamMode)
                                {
                                    APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, pair.Key.IpAddress + ": ImagePatternType changed.");

                                    // Mode 9 is the multi-camera pattern and 1 the single-camera
                                    // pattern. Any value in between hides children as well.
                                    int fourStreamMode = pair.Key.AdvancedViewModel.FourStreamMode;
                                    // Only modes 1 to 9 change child visibility and copy settings
                                    // to the children. Any other value skips to the next node.
                                    if (fourStreamMode < 1 || fourStreamMode > 9)
                                    {
                                        continue;
                                    }

                                    // Children are shown only for the multi-camera mode 9, and
                                    // modes 1 to 8 hide them. Example: switching a device from 9
                                    // to 1 hides its channels but still copies the new settings
                                    // into them.
                                    sameNode.IsChildVisible = fourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE;
                                    if (sameNode.Nodes.Count > 0)
                                    {
                                        // Children receive the same settings but keep their
                                        // titles, camera type and search model name, which
                                        // identify the channel.
                                        foreach (AdvancedSettingTreeNodeViewModel child in sameNode.Nodes)
                                        {
                                            string childCameraTitle = child.AdvancedViewModel.CameraTitle;
                                            string childRecorderCameraTitle = child.AdvancedViewModel.RecorderCameraTitle;
                                            string childAsmCameraTitle = child.AdvancedViewModel.AsmCameraTitle;
                                            string childSearchModelName = child.AdvancedViewModel.SearchModelName;
                                            int childCameraType = child.AdvancedViewModel.CameraType;
                                            child.AdvancedViewModel = pair.Key.AdvancedViewModel.GetCopy();
                                            child.AdvancedViewModel.CameraTitle = childCameraTitle;
                                            child.AdvancedViewModel.RecorderCameraTitle = childRecorderCameraTitle;
                                            child.AdvancedViewModel.AsmCameraTitle = childAsmCameraTitle;
                                            child.AdvancedViewModel.SearchModelName = childSearchModelName;
                                            child.AdvancedViewModel.CameraType = childCameraType;
                                        }
                                    }

                                    // A copy that sits under a parent device is removed from it
                                    // after its image pattern changes.
                                    if (sameNode.ParentNodeID != 0)
                                    {
                                        // Copies under the -3 group also have a non-zero
                                        // ParentNodeID (-3), so they are removed from that group
                                        // as well. The removal happens while a separate match list
                                        // is iterated, not the Nodes collection being changed.
                                        sameNode.Parent.Nodes.Remove(sameNode);
                                    }
                                }
                            }
                        }

                        // Refreshing afterwards clears the set markers of nodes removed above.
                        SetCameraTreeNodeState();
                    }
                }
            }
        }
        #endregion

        #region SearchTextBox記入時の挙動
        /// <summary>
        /// SearchText入力時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchTextBox_Search(object sender, SearchButtonClickEventArgs e)
        {
            // The left tree's item source is searched. Items stay in the collection and only their
            // Visibility changes.
            ObservableCollection<AdvancedSettingTreeNodeViewModel> models = CameraTree.ItemsSource as ObservableCollection<AdvancedSettingTreeNodeViewModel>;

            SearchTreeViewItem(e.InputString, models);
        }

        /// <summary>
        /// CameraTreeのItemを検索してVisibleにする
        /// </summary>
        /// <param name="searchStr">検索ワード</param>
        /// <param name="bindingSouceList">検索元CollectionViewSource</param>
        /// <returns>部分一致したアイテムがあればTrue、なければFalseを返す</returns>
        public bool SearchTreeViewItem(string searchStr, ObservableCollection<AdvancedSettingTreeNodeViewModel> bindingSouceList)
        {
            // The result is true when any item at this level, or anything below it, matches.
            bool result = false;
            foreach (AdvancedSettingTreeNodeViewModel item in bindingSouceList)
            {
                // Matches are searched depth first. A parent with a matching descendant stays
                // visible and is expanded.
                if (!SearchTreeViewItem(searchStr, item.Nodes))
                {
                    string itemStr;
                    string searchStr2;
                    try
                    {
                        // 全半角 (横)
                        itemStr = Microsoft.VisualBasic.Strings.StrConv(item.Text.ToUpper(), Microsoft.VisualBasic.VbStrConv.Narrow);
                        // Both sides are upper-cased and then turned from full-width to
                        // half-width, so "ＣＡＭ" and "cam" both compare as "CAM". If the conversion
                        // is rejected with ArgumentException, plain upper-case text is compared.
                        searchStr2 = Microsoft.VisualBasic.Strings.StrConv(searchStr.ToUpper(), Microsoft.VisualBasic.VbStrConv.Narrow);  
                    }
                    catch(ArgumentException)
                    {
                        itemStr = item.Text.ToUpper();
                        searchStr2 = searchStr.ToUpper();
                    }

                    // Contains with an empty search string is always true, so clearing the search
                    // makes every item visible again.
                    if (itemStr.Contains(searchStr2))
                    {
                        item.Visibility = Visibility.Visible;
                        // A match on the item's own text shows it collapsed. Items whose
                        // descendants matched are expanded in the else branch instead.
                        item.IsExpanded = false;
                        result = true;
                    }
                    else
                    {
                        // Reached only when no descendant matched, so the whole subtree ends up
                        // hidden.
                        item.Visibility = Visibility.Collapsed;
                        continue;
                    }
                }
                else
                {
                    // A parent of any match stays visible and is expanded even if its own text
                    // does not match.
                    item.Visibility = Visibility.Visible;
                    item.IsExpanded = true;
                    result = true;
                    continue;
                }
            }
            return result;
        }
        #endregion
        #region マウスドラッグ＆ドロップ処理 左ツリー
        /// <summary>
        /// カメラ一覧ツリーでのマウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CameraView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Hit testing picks the item under the pointer rather than relying on the current
            // selection, which may still point at the previous item.
            TreeViewItem sourceItem = this.GetTreeViewItemFromPoint(this.CameraTree, e.GetPosition(this.CameraTree));

            if (sourceItem != null)
            {
                // Setting IsSelected raises SelectedItemChanged when the handler is attached, and
                // that updates the preview target. The comparison below then finds no change, so
                // the handler is called directly only when the event has not already done it.
                sourceItem.IsSelected = true;

                AdvancedSettingTreeNodeViewModel node = this.CameraTree.SelectedItem as AdvancedSettingTreeNodeViewModel;

                // 選択項目が前回と違う場合のみ再度プレビューの取得をする
                if (this._PreviewTargetIPAddress != node.IpAddress || this._PreviewTargetTitle != node.Text)
                {
                    this.CameraTree_SelectedItemChanged(null, null);
                }

                // Each press adds one MouseMove handler, and each release or finished drag removes
                // one, so handlers do not pile up across clicks.
                CameraTree.MouseMove += new MouseEventHandler(this.CameraTree_MouseMove);
            }
        }

        /// <summary>
        /// マウスが離されたときに実行されるメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Camera_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
             // MouseMove is attached on every press and removed on release, so the drag handler
             // only runs while the button is held.
             CameraTree.MouseMove -= new MouseEventHandler(this.CameraTree_MouseMove);
        }

        
        /// <summary>
        /// 左ツリーでマウス移動イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CameraTree_MouseMove(object sender, MouseEventArgs e)
        {
            // There is no distance threshold here, unlike the right tree. Any movement while the
            // button is held starts a drag of the selected leaf, offered as a Copy.
            AdvancedSettingTreeNodeViewModel node = this.CameraTree.SelectedItem as AdvancedSettingTreeNodeViewModel;

            if ((node != null))
            {
                // Only leaf nodes can be dragged. Devices with children are moved through their
                // channels.
                if (node.Nodes.Count == 0)
                {
                    // DoDragDrop blocks until the drop ends. The handler is then removed so the
                    // next move does not start a new drag.
                    DragDrop.DoDragDrop(this.CameraTree, node, DragDropEffects.Copy);
                    CameraTree.MouseMove -= new MouseEventHandler(this.CameraTree_MouseMove);
                }
            }
                
        }
        #endregion
        #region 左ツリーで選択が切り替わった時の挙動

        /// <summary>
        /// 左ツリーで選択が切り替わった時の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void CameraTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Called both by the tree event and directly from the press handler with null
            // arguments. Neither argument is read.
            if (CameraTree.SelectedItem != null)
            {
                // 選択したノードの情報
                var targetData = this.CameraTree.SelectedItem as AdvancedSettingTreeNodeViewModel;

                // プレビュー画像取得先IPアドレス
                this.txtImageIPAddress.Text = targetData.IpAddress;
                // プレビュー画像取得先装置タイトル
                this.txtImageEquipmentTitle.Text = targetData.Text;

                // These two fields act as the current preview target. The posted UI callback
                // compares against them and drops a snapshot whose node is no longer selected.
                this._PreviewTargetIPAddress = targetData.IpAddress;
                this._PreviewTargetTitle = targetData.Text;

                // プレビューを消す
                this.NoPreviewText.Visibility = Visibility.Hidden;
                // The old image is cleared and the no-preview text hidden while the fetch runs, so
                // the area stays blank until a result arrives.
                this.PreviewImage.Source = null;

                // The snapshot is fetched on a pool thread so the UI stays responsive. The method
                // returns to its caller at this await.
                await Task.Run(() =>
                {
                    //カメラ画像の取得
                    Bitmap bmp = null;

                    bool offline = false;
                    // A child inherits its parent's offline state. No snapshot is fetched for
                    // offline devices, and the "No preview" text is shown instead.
                    if(targetData.Parent != null)
                    {
                        offline = targetData.Parent.OffLineFlag;
                    }
                    else
                    {
                        offline = targetData.OffLineFlag;
                    }
                    if (offline == false)
                    {
                        // Offline devices never reach the network call. bmp stays null and the
                        // callback shows the no-preview text.
                        bmp = GetSnapshotImage(targetData);
                    }

                    // BeginInvoke posts the UI update without making the pool thread wait for it.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        //古い画像を表示するのを防ぐためターゲット情報が更新されていないかチェックする
                        if (this._PreviewTargetIPAddress != targetData.IpAddress || this._PreviewTargetTitle != targetData.Text)
                        {
                            return;
                        }

                        // 正常に取得できた場合だけプレビューを表示
                        if (bmp != null)
                        {
                            // The bitmap is released as soon as it has been converted, and also
                            // when the conversion throws.
                            try
                            {
                                this.NoPreviewText.Visibility = Visibility.Hidden;
                                this.PreviewImage.Source = null;
                                // The conversion to a BitmapImage has to finish before the Bitmap
                                // is disposed in the finally block.
                                this.PreviewImage.Source = ImageAssistant.ConvertBitmapToBitmapImage(bmp, ImageAssistant.ConvertImageFormat.JPG);
                            }
                            finally
                            {
                                if (bmp != null)
                                {
                                    bmp.Dispose();
                                    bmp = null;
                                }
                            }
                        }
                        else
                        {
                            // A failed or skipped fetch clears the image and shows the no-preview
                            // text.
                            this.PreviewImage.Source = null;
                            this.NoPreviewText.Visibility = Visibility.Visible;
                        }
                    }));
                });
            }
        }
        #endregion

        #region マウス処理 右ツリー
        /// <summary>
        /// 右ツリーでマウスダウンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegistTree_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //カメラ表示の時のみ
            TreeViewItem sourceItem = this.GetTreeViewItemFromPoint(this.RegistTree, e.GetPosition(this.RegistTree));
            // Clicks outside any item do nothing.
            if (sourceItem != null)
            {
                // The node comes from the item's DataContext, not from SelectedItem, because the
                // selection changes only further down and only for draggable nodes.
                var node = sourceItem.DataContext as AdvancedSettingTreeNodeViewModel;
                // Any left press toggles the checkbox, including the start of a drag. The checkbox
                // itself is not hit-testable, so this is the only way it changes.
                node.IsChecked = !node.IsChecked;

                // Sentinel groups (IDs 0 and below) toggle their checkbox but are never dragged or
                // previewed.
                if (node.NodeID > 0)
                {
                    // 登録済みの場合はドラッグアンドドロップしない
                    if (!node.IsRegisted)
                    {
                        // 記録装置と子を持つノードはドラッグしない
                        if (node.EquipmentType != EquipmentSettingType.RECORDER && node.Nodes.Count == 0)
                        {
                            // MouseDownしたポジションを保存して
                            // ドラッグ開始の判定に使用する
                            this._prevDownPoint = e.GetPosition(this.RegistTree);

                            // The item is selected here because RegistTree_MouseMove reads the
                            // dragged node from SelectedItem.
                            sourceItem.IsSelected = true;

                            // The handler and the mouse capture are removed again on button-up or
                            // once the drag finishes, so MouseMove does not keep firing after a
                            // click.
                            this.RegistTree.MouseMove += new MouseEventHandler(this.RegistTree_MouseMove);
                            // Capturing the mouse keeps MouseMove and the button release coming to
                            // the tree even when the pointer leaves it during a drag.
                            this.RegistTree.CaptureMouse();
                        }
                    }

                    // 選択項目が前回と違う場合のみ再度プレビューの取得をする
                    if (this._PreviewTargetIPAddress != node.IpAddress || this._PreviewTargetTitle != node.Text)
                    {
                        // Registered nodes and recorders are previewed too, even though they
                        // cannot be dragged.
                        this.RegistTree_SelectedItemChanged(null, null);
                    }
                }
            }
        }

        
        /// <summary>
        /// 右ツリーで右クリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegistTree_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            //登録済みカメラ表示の時のみ
            TreeViewItem sourceItem = this.GetTreeViewItemFromPoint(this.RegistTree, e.GetPosition(this.RegistTree));
            if (sourceItem != null)
            {
                // Selecting first matters, because DeleteButton_Click and AllDeleteButton_Click
                // both act on SelectedItem.
                sourceItem.IsSelected = true;
                var node = sourceItem.DataContext as AdvancedSettingTreeNodeViewModel;
                if (node.NodeID > 0)
                {
                    // A recorder can only be emptied with delete-all, and only when it has
                    // children. A single delete is never offered for it.
                    if (node.EquipmentType == EquipmentSettingType.RECORDER)
                    {
                        if (node.Nodes.Count > 0)
                        {
                            this.ContextDeleteButton.IsEnabled = false;
                            this.ContextAllDeleteButton.IsEnabled = true;
                        }
                        else
                        {
                            this.ContextDeleteButton.IsEnabled = false;
                            this.ContextAllDeleteButton.IsEnabled = false;
                        }
                    }
                    else
                    {
                        // Any other real device, including channels under a recorder or under a
                        // device, can be deleted on its own.
                        this.ContextDeleteButton.IsEnabled = true;
                        this.ContextAllDeleteButton.IsEnabled = false;
                    }

                    // 選択項目が前回と違う場合のみ再度プレビューの取得をする
                    if (this._PreviewTargetIPAddress != node.IpAddress || this._PreviewTargetTitle != node.Text)
                    {
                        this.RegistTree_SelectedItemChanged(null, null);
                    }
                }
                else
                {
                    // Sentinel groups can never be deleted.
                    this.ContextDeleteButton.IsEnabled = false;
                    this.ContextAllDeleteButton.IsEnabled = false;

                    return;
                }
            }
            else
            {
                this.ContextDeleteButton.IsEnabled = false;
                this.ContextAllDeleteButton.IsEnabled = false;
            }

        }

        /// <summary>
        /// 右ツリーでマウスアップイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegistTree_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //DragDropが終了してもイベントがクリアされていないためボタンを挿した時もTree_MouseMoveが呼ばれてしまう
            RegistTree.MouseMove -= new MouseEventHandler(this.RegistTree_MouseMove);
            // Releasing capture pairs with CaptureMouse in the press handler.
            RegistTree.ReleaseMouseCapture();
        }

        
        /// <summary>
        /// 右ツリーでマウス移動イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegistTree_MouseMove(object sender, MouseEventArgs e)
        {
            Point currentPos = e.GetPosition(this.RegistTree);
            // The node was selected in the press handler. Null here means nothing draggable is
            // selected.
            AdvancedSettingTreeNodeViewModel node = this.RegistTree.SelectedItem as AdvancedSettingTreeNodeViewModel;

            if ((node != null))
            {
                // A drag starts only after the pointer moves more than 10 px on either axis from
                // the press point. This keeps a plain click, which toggles the checkbox, from
                // starting a drag.
                if (Math.Abs(currentPos.X - this._prevDownPoint.X) > AdvancedSettingInnerCameraRegister.MINIMUM_DRAGDISTANCE ||
                    Math.Abs(currentPos.Y - this._prevDownPoint.Y) > AdvancedSettingInnerCameraRegister.MINIMUM_DRAGDISTANCE)
                {
                    // 表示リストを取得
                    ObservableCollection<AdvancedSettingTreeNodeViewModel> tempSouce = node.Parent.Nodes;

                    // isDelete decides whether the node leaves its source list when the drop
                    // reports Move.
                    bool isDelete = false;
                    // The type is read from the parent when the parent is a real device (positive
                    // ID), otherwise from the node itself.
                    switch (node.Parent.NodeID > 0 ? node.Parent.EquipmentType : node.EquipmentType)
                    {
                        case EquipmentSettingType.CAMERA:
                        case EquipmentSettingType.ENCORDER:
                        case EquipmentSettingType.NETWORKMIC:
                            // When a child sits under a sentinel group, it is removed from its
                            // source list after a successful move. When it sits under a real
                            // device, a copy is dragged instead so the original stays where it is.
                            if(node.Parent.NodeID < 0)
                            {
                                isDelete = true;
                            }
                            else
                            {
                                // For a child of a real camera, encoder or microphone device, a
                                // copy with the same parent is dragged and the original stays. The
                                // source list is then not changed.
                                AdvancedSettingTreeNodeViewModel copyNode = node.GetCopy();
                                copyNode.Parent = node.Parent;

                                //移動処理利用元にする
                                node = copyNode;
                            }
                            break;
                        // The switch reads the parent's type when the parent is a real device. So
                        // this case covers a camera or channel sitting directly under a recorder,
                        // and it is taken out of the recorder after a Move.
                        case EquipmentSettingType.RECORDER:
                            isDelete = true;
                            break;

                        // Any other type is also removed from its source list after a Move.
                        default:
                            isDelete = true;
                            break;
                                
                    }

                    // DoDragDrop blocks until the drop ends. The node passed here, the original or
                    // the copy, is the payload that RegistTree_Drop receives.
                    DragDropEffects de = DragDrop.DoDragDrop(this.RegistTree, node, DragDropEffects.Move);
                    RegistTree.MouseMove -= new MouseEventHandler(this.RegistTree_MouseMove);
                    RegistTree.ReleaseMouseCapture();

                    // Uses the non-short-circuit &, so all three operands are evaluated. Removal
                    // happens only for a Move result, only when isDelete is true, and only when
                    // the source list exists.
                    if (de == DragDropEffects.Move && tempSouce != null & isDelete)
                    {
                        // 移動元のリストから削除する
                        tempSouce.Remove(node);
                    }
                }
            }
        }
        #endregion

        #region 右ツリーでドラッグ＆ドロップ処理
            
        /// <summary>
        /// ドロップペイロードを結果外に持つ際に独自のエフェクトを付けられるメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewItem_DragEnterAndOver(object sender, DragEventArgs e)
        {
            // None unless every check below passes, so by default the drop shows as refused.
            DragDropEffects tempDorpEffect = DragDropEffects.None;
            // Only drags carrying a tree node view model are considered. Other data is refused.
            if (e.Data.GetDataPresent(typeof(AdvancedSettingTreeNodeViewModel)))
            {
                AdvancedSettingTreeNodeViewModel node = (e.Data.GetData(typeof(AdvancedSettingTreeNodeViewModel))) as AdvancedSettingTreeNodeViewModel;

                if (node != null)
                {
                    //座標から右ツリーのアイテムを取得する
                    TreeViewItem sourceItem = this.GetTreeViewItemFromPoint(this.RegistTree, e.GetPosition(this.RegistTree));
                    // Holds the view model of the item under the pointer, which is the prospective
                    // drop destination.
                    AdvancedSettingTreeNodeViewModel sourceNode = null;

                    if (sourceItem != null)
                    {
                        sourceNode = sourceItem.DataContext as AdvancedSettingTreeNodeViewModel;
                        // Both flags start true. dropItemCheck turns false when the destination
                        // has no free channel, and dropEncCheck turns false when the recorder does
                        // not support the dragged model.
                        bool dropItemCheck = true;
                        bool dropEncCheck = true;
                        // Nothing can be dropped on the root (-1) or the recorder group (-2). The
                        // -3 group falls through with both checks left true.
                        if (sourceNode.NodeID != -1 && sourceNode.NodeID != -2)
                        {
                            // Only real devices (ID 1 and up) get the capacity and model checks.
                            // The -3 group skips them and goes straight to the duplicate check.
                            if (sourceNode.NodeID >= 1)
                            {
                                String dispCatalogName = string.Empty;

                                // For a recorder destination the limit is its own MaxCh. Example:
                                // MaxCh 4 with four children refuses another node, while three
                                // children allow it.
                                if (sourceNode.EquipmentType == EquipmentSettingType.RECORDER)
                                {
                                    //装置宛
                                    dispCatalogName = sourceNode.RecorderInfo.DispCatalogName;

                                    //MAX Chチェック
                                    if (sourceNode.MaxCh <= sourceNode.Nodes.Count)
                                    {
                                        dropItemCheck = false;
                                    }
                                }
                                else if (sourceNode.EquipmentType == EquipmentSettingType.CAMERA ||
                                           sourceNode.EquipmentType == EquipmentSettingType.ENCORDER)
                                {
                                    //エンコーダ宛
                                    if (sourceNode.ParentNodeID != -3 && sourceNode.Parent != null
                                        && sourceNode.Parent.EquipmentType == EquipmentSettingType.RECORDER
                                        && sourceNode.Parent.RecorderInfo != null)
                                    {
                                        //MAX Chチェック
                                        if (sourceNode.Parent.MaxCh <= sourceNode.Parent.Nodes.Count)
                                        {
                                            // Dropping onto a child of a recorder is checked
                                            // against the recorder's capacity, because the node
                                            // will be inserted beside that child.
                                            dropItemCheck = false;
                                        }

                                        //親装置
                                        dispCatalogName = sourceNode.Parent.RecorderInfo.DispCatalogName;
                                    }
                                }

                                //対応機種チェック
                                if (dropItemCheck && !string.IsNullOrEmpty(dispCatalogName))
                                {
                                    // A node without a camera model cannot be matched to a
                                    // supported model, so it is refused on a recorder.
                                    if (node.CamModel == null)
                                    {
                                        dropEncCheck = false;
                                    }
                                    else
                                    {
                                        // Support is decided from the recorder's display catalog
                                        // name and the dragged camera's display catalog name.
                                        dropEncCheck = RecorderSettingManager.Instance.IsSupportModel(dispCatalogName, node.CamModel.DispCatalogName);
                                    }
                                }
                            }

                            // The effect is allowed only when the target is not full, the model is
                            // supported, and the device is not already placed. Otherwise the drop
                            // shows None.
                            if (dropItemCheck && dropEncCheck && !CheckNodeSameItem(sourceNode, node))
                            {
                                // The allowed effect passes through unchanged. A drag from the
                                // left tree therefore shows Copy, and one from the right tree
                                // shows Move.
                                tempDorpEffect = e.AllowedEffects;
                            }
                        }
                    }
                    // Auto-scrolling runs whatever the drop verdict, as long as a node is being
                    // dragged.
                    var sourcePos = e.GetPosition(this.RegistTree);

                    // This relies on the ScrollTreeViewTemplate naming its ScrollViewer
                    // "_tv_scrollviewer_". If that template is replaced, sv is null and this line
                    // throws.
                    var sv = RegistTree.Template.FindName("_tv_scrollviewer_", RegistTree) as ScrollViewer;
                    // Dragging within the outer fifth of either side scrolls 8 px per DragOver
                    // event. Example: with a width of 300, X below 60 scrolls left and X above 240
                    // scrolls right.
                    if (sv.ActualWidth * 1.0 / 5.0 > sourcePos.X)
                    {
                        sv.ScrollToHorizontalOffset(sv.ContentHorizontalOffset - 8);
                    }
                    if (sv.ActualWidth * 4.0 / 5.0 < sourcePos.X)
                    {
                        sv.ScrollToHorizontalOffset(sv.ContentHorizontalOffset + 8);
                    }
                    if (sv.ActualHeight * 1.0 / 5.0 > sourcePos.Y)
                    {
                        sv.ScrollToVerticalOffset(sv.ContentVerticalOffset - 8);
                    }
                    if (sv.ActualHeight * 4.0 / 5.0 < sourcePos.Y)
                    {
                        sv.ScrollToVerticalOffset(sv.ContentVerticalOffset + 8);
                    }
                }
            }
            // Effects is set on every Enter and Over event, so the verdict follows the pointer
            // from item to item.
            e.Effects = tempDorpEffect;
            // Marking the event handled stops later handlers on the route from changing the
            // computed effect.
            e.Handled = true;
        }

        /// <summary>
        /// 右ツリーでドロップしたときの挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegistTree_Drop(object sender, DragEventArgs e)
        {
            // The payload is the left-tree node for a Copy drag. For a Move drag it is the
            // right-tree node, or the copy made in RegistTree_MouseMove.
            AdvancedSettingTreeNodeViewModel dropTarget = e.Data.GetData(typeof(AdvancedSettingTreeNodeViewModel)) as AdvancedSettingTreeNodeViewModel;

            if ((dropTarget != null))
            {
                // コピーの場合はコピーの新規作成
                if (e.Effects == DragDropEffects.Copy)
                {
                    AdvancedSettingTreeNodeViewModel sourceNode = dropTarget;
                    // The copy keeps the source's NodeID, and later matching relies on it:
                    // duplicate checks, the _allDeviceDic parent lookup and SetCameraTreeNodeState
                    // all go by ID.
                    dropTarget = sourceNode.GetCopy();
                    dropTarget.Parent = sourceNode.Parent;
                    // The copy's children are pointed at the copy, so later walks up the parent
                    // chain stay inside the new subtree instead of returning to the left tree.
                    foreach (AdvancedSettingTreeNodeViewModel node1 in dropTarget.Nodes)
                    {
                        node1.Parent = dropTarget;
                    }
                }
                // The destination is hit-tested again at the drop point. A drop outside any item
                // changes nothing.
                TreeViewItem destinationItem = this.GetTreeViewItemFromPoint(this.RegistTree, e.GetPosition(this.RegistTree));
                if (destinationItem != null)
                {
                    AdvancedSettingTreeNodeViewModel itemnode = destinationItem.DataContext as AdvancedSettingTreeNodeViewModel;
                    // The -3 group is found through _allDeviceDic, so this also works in easy
                    // mode, where the group is not shown.
                    var RecorderNode = this.GetNodeItemFromNodeID(-3);
                    AdvancedSettingTreeNodeViewModel parentnode = null;
                    // parentnode and tempSouce stay null when the destination matches none of the
                    // branches below.
                    ObservableCollection<AdvancedSettingTreeNodeViewModel> tempSouce = null;

                    // 親ノードの取得
                    if (itemnode.Parent != null)
                    {
                        // nowIndex defaults to 0 and is used only by the inserting branches
                        // further down. The recorder branch appends instead.
                        int nowIndex = 0;
                        //親がレコーダだった場合
                        //移動先がカメラ登録済みならカメラ登録済み情報に移動
                        if (itemnode.NodeID == -3 || itemnode.ParentNodeID == -3 || itemnode.Parent.ParentNodeID == -3)
                        {
                            // Any drop in the -3 area, whether on the group itself, on a device in
                            // it or on a channel of such a device, goes into the -3 group's list.
                            parentnode = RecorderNode;
                            tempSouce = RecorderNode.Nodes;

                            //カメラの上にドロップした場合
                            if (itemnode.ParentNodeID == -3)
                            {
                                // Dropping on a device in -3 inserts the new node before it.
                                nowIndex = tempSouce.IndexOf(itemnode);
                            }
                            else if (itemnode.Parent.ParentNodeID == -3)
                            {
                                // Dropping on a channel of a device in -3 inserts the new node
                                // before that device.
                                nowIndex = tempSouce.IndexOf(itemnode.Parent);
                            }
                            else
                            {
                                // Dropping on the -3 node itself uses its child count, which
                                // appends at the end.
                                nowIndex = itemnode.Nodes.Count;
                            }
                        }
                        else
                        if (itemnode.EquipmentType == EquipmentSettingType.RECORDER)
                        {
                            // A drop on a recorder targets the recorder's own children.
                            parentnode = itemnode;
                            tempSouce = itemnode.Nodes;
                        }
                        else
                        if (itemnode.Parent.EquipmentType == EquipmentSettingType.RECORDER)
                        {
                            // A drop on a recorder's child inserts the new node before that child.
                            parentnode = itemnode.Parent;
                            tempSouce = itemnode.Parent.Nodes;
                            nowIndex = tempSouce.IndexOf(itemnode);
                        }

                        // A drop directly on a recorder appends without a licence check. Licences
                        // are checked only for drops elsewhere.
                        if (CheckRecorderNode(itemnode) == true)
                        {
                            // dropTargetを装置に設定
                            if (dropTarget.EquipmentType == EquipmentSettingType.ENCORDER)
                            {
                                // The text becomes "catalog/title". For example, encoder channel 2
                                // with known capability shows as "<catalog>/2".
                                dropTarget.Text = string.Format("{0}/{1}", dropTarget.CamModel.DispCatalogName, GetEncoderChCameraTitle(dropTarget));
                            }
                            else
                            {
                                dropTarget.Text = string.Format("{0}/{1}", dropTarget.CamModel.DispCatalogName, dropTarget.CamModel.CameraName);
                            }

                            // コピーの場合はコピーの新規作成
                            if (e.AllowedEffects == DragDropEffects.Copy)
                            {
                                // ParentNodeID mirrors the new parent's ID. The -3 tests in this
                                // handler and in CheckNodeSameItem read it.
                                dropTarget.Parent = parentnode;
                                dropTarget.ParentNodeID = parentnode.NodeID;
                                // 該当の親ノードのコレクションに対しドロップしたノードを追加する
                                tempSouce.Add(dropTarget);
                            }
                            else
                            {
                                dropTarget.Parent = parentnode;
                                dropTarget.ParentNodeID = parentnode.NodeID;
                                // 該当の親ノードのコレクションに対しドロップしたノードを追加する
                                tempSouce.Add(dropTarget);
                            }
                        }
                        // 記録装置以外にドロップした場合
                        else
                        {
                            // 新規カメラ/新規エンコーダの場合はライセンスチェックを行う
                            // 登録済み機器は除外
                            if (!dropTarget.IsDBRegistered)
                            {
                                // Licence checks apply only to devices not yet stored in the DB.
                                // Stored devices are placed without them.
                                bool isOverLicence = false;
                                // 登録先カメラライセンスチェック処理
                                if (dropTarget.EquipmentType == EquipmentSettingType.CAMERA)
                                {
                                    int newCameraCount = 0;

                                    // New devices are counted only among direct children of the -3
                                    // group. Channels under placed devices are not counted.
                                    foreach (AdvancedSettingTreeNodeViewModel registNode in RecorderNode.Nodes)
                                    {
                                        if (!registNode.IsDBRegistered && registNode.EquipmentType == EquipmentSettingType.CAMERA)
                                        {
                                            newCameraCount++;
                                        }
                                    }
                                
                                    // The check uses >= because the device being dropped is not
                                    // yet counted. Example: with a limit of 256, 250 stored and 5
                                    // new, 255 >= 256 is false and the drop is allowed as the
                                    // 256th.
                                    if ((this._RegisteredCamera + newCameraCount) >= this._LicenceCameraMax)
                                    {
                                        isOverLicence = true;
                                    }
                                }

                                // 登録先エンコーダライセンスチェック処理
                                if (dropTarget.EquipmentType == EquipmentSettingType.ENCORDER)
                                {
                                    int newEncoderCount = 0;
                                    bool isAleadyEncoder = false;

                                    // Each encoder node under -3 is examined twice: once for being
                                    // the dragged channel's parent, and once for being new.
                                    foreach (AdvancedSettingTreeNodeViewModel registNode in RecorderNode.Nodes)
                                    {
                                        if (registNode.EquipmentType == EquipmentSettingType.ENCORDER)
                                        {
                                            // An encoder whose parent is already placed adds only
                                            // a channel, not a new encoder licence, so the limit
                                            // is skipped for it.
                                            if (registNode.NodeID == dropTarget.Parent.NodeID)
                                            {
                                                // This relies on the NodeID shared between a
                                                // left-tree encoder parent and its copy under -3.
                                                // dropTarget.Parent is the parent the channel was
                                                // dragged from.
                                                isAleadyEncoder = true;
                                            }
                                            
                                            if (!registNode.IsDBRegistered)
                                            {
                                                newEncoderCount++;
                                            }
                                        }
                                    }

                                    // Example: with a limit of 64, 60 stored and 3 new encoders
                                    // make 63, which is below 64, so the drop is allowed. With 61
                                    // stored the drop is refused, unless the parent is already
                                    // placed.
                                    if (!isAleadyEncoder && (newEncoderCount + this._RegisteredEncoder) >= this._LicenceEncoderMax)
                                    {
                                        isOverLicence = true;
                                    }
                                }

                                // 登録先MICライセンスチェック処理
                                if (dropTarget.EquipmentType == EquipmentSettingType.NETWORKMIC)
                                {
                                    int newMicCount = 0;

                                    foreach (AdvancedSettingTreeNodeViewModel registNode in RecorderNode.Nodes)
                                    {
                                        if (!registNode.IsDBRegistered && registNode.EquipmentType == EquipmentSettingType.NETWORKMIC)
                                        {
                                            newMicCount++;
                                        }
                                    }

                                    // Microphones follow the same rule as cameras, counting new
                                    // microphones directly under -3.
                                    if ((newMicCount + this._RegisteredMic) >= this._LicenceMicMax)
                                    {
                                        isOverLicence = true;
                                    }
                                }

                                // ライセンスオーバーフラグ
                                if (isOverLicence)
                                {
                                    // The drop is refused whatever button is pressed. The result
                                    // of the message box is not read.
                                    System.Windows.MessageBox.Show(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0002, "", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, MessageBoxResult.Cancel);
                                    // Returning here leaves the tree unchanged, and any copy made
                                    // above is discarded.
                                    return;
                                }
                            }
                            // レコーダーノード配下の場合は挿入する
                            if (CheckRecorderNode(itemnode.Parent))
                            {
                                // dropTargetを装置に設定
                                if (dropTarget.EquipmentType == EquipmentSettingType.ENCORDER)
                                {
                                    // Under a recorder, encoder channels and multi-camera channels
                                    // get "catalog/title" text. A plain camera keeps the text it
                                    // already had.
                                    dropTarget.Text = string.Format("{0}/{1}", dropTarget.CamModel.DispCatalogName, GetEncoderChCameraTitle(dropTarget));
                                }
                                else if (dropTarget.EquipmentType == EquipmentSettingType.CAMERA && dropTarget.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE)
                                {
                                    dropTarget.Text = string.Format("{0}/{1}", dropTarget.CamModel.DispCatalogName, dropTarget.CamModel.CameraName);
                                }

                                dropTarget.Parent = parentnode;
                                dropTarget.ParentNodeID = parentnode.NodeID;
                                // 該当の親ノードのコレクションに対しドロップしたノードを追加する
                                tempSouce.Insert(nowIndex, dropTarget);
                            }
                            else
                            {
                                // dropTargetを装置に設定
                                dropTarget.Text = dropTarget.CamModel.DispCatalogName;
                                // Encoder channels and multi-camera channels dropped in the -3
                                // area need their parent device. Other devices are inserted
                                // directly, with their catalog name as text.
                                if (dropTarget.EquipmentType == EquipmentSettingType.ENCORDER || 
                                    (dropTarget.EquipmentType == EquipmentSettingType.CAMERA && dropTarget.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE))
                                {
                                    if (dropTarget.EquipmentType == EquipmentSettingType.ENCORDER)
                                    {
                                        // The channel title follows the encoder title rules in
                                        // GetEncoderChCameraTitle.
                                        dropTarget.Text = GetEncoderChCameraTitle(dropTarget);
                                    }
                                    else
                                    {
                                        // The title choice reads the camera model's
                                        // FourStreamMode, while this branch was chosen on the view
                                        // model's mode.
                                        if (dropTarget.CamModel.FourStreamMode == IMAGE_PATTERN_CAMERA_MODE)
                                        {
                                            dropTarget.Text = dropTarget.CamModel.CameraName;
                                        }
                                        else
                                        {
                                            dropTarget.Text = dropTarget.CamModel.FourStreamChName;
                                        }
                                    }

                                    // Encoder channels and multi-camera channels may not stand
                                    // alone under -3. They need their original parent device,
                                    // found through the shared NodeID in _allDeviceDic.
                                    if (this._allDeviceDic.ContainsKey(dropTarget.NodeID) && this._allDeviceDic[dropTarget.NodeID].Parent != null)
                                    {
                                        // 子ノードからコピーしていれた場合
                                        if (this._allDeviceDic[dropTarget.NodeID].Parent.EquipmentType == EquipmentSettingType.ENCORDER || 
                                            this._allDeviceDic[dropTarget.NodeID].EquipmentType == EquipmentSettingType.CAMERA &&
                                            this._allDeviceDic[dropTarget.NodeID].AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE)
                                        {
                                            // 装置を配置ツリーアイテム or 追加する予定のレコーダ
                                            AdvancedSettingTreeNodeViewModel registEquipment = RecorderNode.Nodes
                                                .Where(data => data.NodeID == this._allDeviceDic[dropTarget.NodeID].Parent.NodeID)
                                                .DefaultIfEmpty(null).First();
                                            // A parent device already under -3 is looked up by the
                                            // NodeID of the channel's original parent. If found,
                                            // it receives the channel.
                                            if (registEquipment != null)
                                            {
                                                registEquipment.Nodes.Add(dropTarget);
                                                dropTarget.Parent = registEquipment;
                                                dropTarget.ParentNodeID = registEquipment.NodeID;
                                                // Nodes is replaced by a newly sorted collection
                                                // rather than sorted in place. Anything holding the
                                                // old collection no longer sees later changes.
                                                registEquipment.Nodes = new ObservableCollection<AdvancedSettingTreeNodeViewModel>(registEquipment.Nodes.OrderBy(param => param.CamModel.EncChannelId));
                                                // Expanded so the newly added channel is visible.
                                                registEquipment.IsExpanded = true;
                                            }
                                            else
                                            {
                                                // With no placed parent, a copy of the original
                                                // parent is made, emptied, given just this channel,
                                                // and added under -3.
                                                AdvancedSettingTreeNodeViewModel wkOrg = this._allDeviceDic[dropTarget.NodeID].Parent.GetCopy();
                                                wkOrg.Parent = RecorderNode;
                                                wkOrg.ParentNodeID = RecorderNode.NodeID;
                                                // Clearing keeps only the dropped channel under the
                                                // new parent, whatever the copy brought along.
                                                wkOrg.Nodes.Clear();
                                                wkOrg.Nodes.Add(dropTarget);
                                                // Ordering by EncChannelId keeps channels in
                                                // channel-number order. With a single child it only
                                                // replaces the collection.
                                                wkOrg.Nodes = new ObservableCollection<AdvancedSettingTreeNodeViewModel>(wkOrg.Nodes.OrderBy(param => param.CamModel.EncChannelId));
                                                wkOrg.IsExpanded = true;
                                                dropTarget.Parent = wkOrg;
                                                dropTarget.ParentNodeID = wkOrg.NodeID;
                                                RecorderNode.Nodes.Add(wkOrg);
                                                // The group is expanded so the new device shows.
                                                RecorderNode.IsExpanded = true;
                                            }
                                            // Setup is posted at Loaded priority, after the new
                                            // item has been realised in the tree. It then runs
                                            // with the parent already set.
                                            RegistTree.Dispatcher.BeginInvoke(new Action(() =>
                                            {
                                                // The dropped channel starts checked, so Next and
                                                // the camera settings button include it.
                                                dropTarget.IsChecked = true;
                                                try
                                                {
                                                    //親装置情報保存(以下2行は登録OKのtreeitem.EquipmentType)
                                                    AdvancedSettingTreeNodeViewModel regRecoeder = dropTarget.Parent.NodeID > 0 ? dropTarget.Parent : dropTarget;
                                                    // regRecoeder is the real parent device when one
                                                    // exists (positive ID), and otherwise the node
                                                    // itself. It becomes the view model's parent device
                                                    // reference.
                                                    dropTarget.AdvancedViewModel.ParentDeviceInfo = regRecoeder;

                                                    //記録装置のモデルID取得
                                                    int modelId = DeviceSettingAssistant.GetRecorderModelIDForSetBin(regRecoeder.RecorderInfo.DispCatalogName);

                                                    //エンコーダの場合は検索モデル名を「装置型番-チャンネル」にする
                                                    if (regRecoeder.EquipmentType == EquipmentSettingType.RECORDER &&
                                                        dropTarget.EquipmentType == EquipmentSettingType.ENCORDER &&
                                                        dropTarget.IsRegisted == false)
                                                    {
                                                        //CA700(20002)など装置検索モデル名を「装置型番 - チャンネル」で差し替えしない機種もある                      
                                                        if (modelId == ConstantManager.RecoderModelIdInfo.ND400.ModelId ||
                                                            dropTarget.CamModel.DispCatalogName.Contains("GXE100") == false)
                                                        {
                                                            // Example: new encoder channel 3 gets the search
                                                            // model name "<catalog>-3".
                                                            dropTarget.AdvancedViewModel.SearchModelName = dropTarget.CamModel.DispCatalogName + "-" + dropTarget.CamModel.EncChannelId.ToString();
                                                        }
                                                    }

                                                    //整合性チェック(8ステップ効果あるオプションでだけ生じる)
                                                    if (regRecoeder.EquipmentType == EquipmentSettingType.RECORDER &&
                                                        dropTarget.IsRegisted == false)
                                                    {
                                                        // Only modes 0 (default) and 9 (multi-camera)
                                                        // replace the display catalog name. Mode 1 keeps it.
                                                        if (dropTarget.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_DEFAULT ||
                                                            dropTarget.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE)
                                                        {
                                                            // 魚眼ダミーランタイムカタログ対応
                                                            dropTarget.CamModel.DispCatalogName = dropTarget.AdvancedViewModel.SearchModelName;
                                                        }
                                                    }                                        

                                                    if (dropTarget.EquipmentType != EquipmentSettingType.NETWORKMIC)
                                                    {
                                                        //ストリーム1解像度
                                                        int width = 0;
                                                        int height = 0;
                                                        // The current stream-1 resolution ID is turned into
                                                        // a width and height. An unknown ID leaves both at
                                                        // 0.
                                                        resolution reso = CameraSettingManager.Instance.GetResolutionByID(dropTarget.AdvancedViewModel.Stream1Resolution);
                                                        if (reso != null)
                                                        {
                                                            width = reso.width;
                                                            height = reso.height;
                                                        }
                                                        // Camera info is looked up by search model name,
                                                        // compression and that size. If none is found, null
                                                        // limits are passed on below.
                                                        CameraSettingManager.CamInfo campinfo = CameraSettingManager.Instance.GetCamInfo(dropTarget.AdvancedViewModel.SearchModelName, dropTarget.AdvancedViewModel.CompressionTechnology, width, height, 0);
                                                        int compType = dropTarget.AdvancedViewModel.CompressionTechnology;
                                                        // The compression choices depend on the recorder
                                                        // model ID. compType comes back through ref and can
                                                        // be replaced by a value valid for that model.
                                                        dropTarget.AdvancedViewModel.CompressionTechnologyItem = DeviceSettingAssistant.GetCompressType(dropTarget.AdvancedViewModel.SearchModelName, modelId, ref compType);
                                                        dropTarget.AdvancedViewModel.CompressionTechnology = compType;

                                                        //ストリーム1解像度
                                                        int initValue = dropTarget.AdvancedViewModel.Stream1Resolution;
                                                        // The resolution choices depend on the search model,
                                                        // compression, recorder model and the camera info's
                                                        // resolution list. initValue can come back changed
                                                        // through ref.
                                                        dropTarget.AdvancedViewModel.Stream1ResolutionItem = DeviceSettingAssistant.GetMpegH264Resolution(dropTarget.AdvancedViewModel.SearchModelName
                                                            , (CompressType)(byte)dropTarget.AdvancedViewModel.CompressionTechnology, 0, 0, dropTarget.AdvancedViewModel,
                                                            modelId, ref initValue, campinfo == null ? null : campinfo.resolution);
                                                        dropTarget.AdvancedViewModel.Stream1Resolution = initValue;
                                                    }
                                                    else
                                                    {
                                                        dropTarget.AdvancedViewModel.Stream1ResolutionItem = null;
                                                        // Microphones have no video choices, so the lists
                                                        // are cleared and fixed values are stored:
                                                        // resolution 1 and MPEG4 compression.
                                                        dropTarget.AdvancedViewModel.Stream1Resolution = 1;
                                                        dropTarget.AdvancedViewModel.CompressionTechnologyItem = null;
                                                        dropTarget.AdvancedViewModel.CompressionTechnology = (int)CompressType.MPEG4;
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Any failure in this setup is only logged. The node
                                                    // stays placed and the set markers are still
                                                    // refreshed.
                                                    APLog.Print(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "RegistTree_Drop : error = " + ex);
                                                }
                                                SetCameraTreeNodeState();
                                            }), System.Windows.Threading.DispatcherPriority.Loaded);
                                            // This branch returns before the shared code at the
                                            // end, so it runs its own copy of the setup posted
                                            // above.
                                            return;
                                        }
                                    }

                                    // Reached when the channel's NodeID is not in _allDeviceDic,
                                    // or has no parent there. It is also reached when the original
                                    // parent is not an encoder and the node itself is not a
                                    // multi-camera camera.
                                    APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Invalid Parent. " + dropTarget.IpAddress);
                                    // A channel whose original parent is not known is refused
                                    // rather than placed under -3 without its parent.
                                    e.Effects = DragDropEffects.None;
                                    e.Handled = true;
                                    return;
                                }
                                // nowIndex is -1 when IndexOf did not find the reference item, and
                                // the insert below then appends at the end.
                                dropTarget.Parent = parentnode;
                                dropTarget.ParentNodeID = parentnode.NodeID;
                                // 該当の親ノードのコレクションに対しドロップしたノードを追加する
                                tempSouce.Insert((nowIndex < 0 ? tempSouce.Count : nowIndex), dropTarget);

                            }

                        }
                        // The destination item is expanded so the placed node is visible.
                        destinationItem.IsExpanded = true;

                        // Setup is posted at Loaded priority, so it runs after the tree has
                        // realised the new item and after this drop handler has returned.
                        RegistTree.Dispatcher.BeginInvoke(new Action(() =>
                        {

                            // Newly placed nodes start checked, so Next and the camera settings
                            // button include them.
                            dropTarget.IsChecked = true;

                            try
                            {
                                //親装置情報保存(以下2行は登録OKのtreeitem.EquipmentType)
                                AdvancedSettingTreeNodeViewModel regRecoeder = dropTarget.Parent.NodeID > 0 ? dropTarget.Parent : dropTarget;
                                dropTarget.AdvancedViewModel.ParentDeviceInfo = regRecoeder;

                                //記録装置のモデルID取得
                                int modelId = DeviceSettingAssistant.GetRecorderModelIDForSetBin(regRecoeder.RecorderInfo.DispCatalogName);

                                //エンコーダの場合は検索モデル名を「装置型番-チャンネル」にする
                                if (regRecoeder.EquipmentType == EquipmentSettingType.RECORDER &&
                                    dropTarget.EquipmentType == EquipmentSettingType.ENCORDER &&
                                    dropTarget.IsRegisted == false)
                                {
                                    //CA700(20002)など装置検索モデル名を「装置型番 - チャンネル」で差し替えしない機種もある
                                    if (modelId == ConstantManager.RecoderModelIdInfo.ND400.ModelId ||
                                        dropTarget.CamModel.DispCatalogName.Contains("GXE100") == false)
                                    {
                                        // New encoder channels under a recorder get the catalog
                                        // name, a dash and their encoder channel as search model
                                        // name, when the model test above allows it.
                                        dropTarget.AdvancedViewModel.SearchModelName = dropTarget.CamModel.DispCatalogName + "-" + dropTarget.CamModel.EncChannelId.ToString();
                                    }
                                }

                                //整合性チェック(8ステップ効果あるオプションでだけ生じる)
                                if (regRecoeder.EquipmentType == EquipmentSettingType.RECORDER &&
                                    dropTarget.IsRegisted == false)
                                {
                                    // For a new node in default or multi-camera mode, the display
                                    // catalog name is overwritten with the search model name. This
                                    // must come after the search name is set above.
                                    if (dropTarget.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_DEFAULT ||
                                        dropTarget.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE)
                                    {
                                        // 魚眼ダミーランタイムカタログ対応
                                        dropTarget.CamModel.DispCatalogName = dropTarget.AdvancedViewModel.SearchModelName;
                                    }
                                }

                                // The resolution and compression choices depend on the search
                                // model name and the recorder model, so they are recalculated for
                                // the new position. Microphones get fixed values instead.
                                if (dropTarget.EquipmentType != EquipmentSettingType.NETWORKMIC)
                                {
                                    //ストリーム1解像度
                                    int width = 0;
                                    int height = 0;
                                    // An unknown resolution ID leaves width and height at 0, and
                                    // those zeros are passed to the camera info lookup.
                                    resolution reso = CameraSettingManager.Instance.GetResolutionByID(dropTarget.AdvancedViewModel.Stream1Resolution);
                                    if (reso != null)
                                    {
                                        width = reso.width;
                                        height = reso.height;
                                    }
                                    CameraSettingManager.CamInfo campinfo = CameraSettingManager.Instance.GetCamInfo(dropTarget.AdvancedViewModel.SearchModelName, dropTarget.AdvancedViewModel.CompressionTechnology, width, height, 0);
                                    int compType = dropTarget.AdvancedViewModel.CompressionTechnology;
                                    // compType goes in as the current compression and can come
                                    // back changed to one the recorder model supports. The list of
                                    // choices is stored with it.
                                    dropTarget.AdvancedViewModel.CompressionTechnologyItem = DeviceSettingAssistant.GetCompressType(dropTarget.AdvancedViewModel.SearchModelName, modelId, ref compType);
                                    dropTarget.AdvancedViewModel.CompressionTechnology = compType;

                                    //ストリーム1解像度
                                    int initValue = dropTarget.AdvancedViewModel.Stream1Resolution;
                                    // The compression type is narrowed to a byte before the enum
                                    // cast. Values above 255 would wrap.
                                    dropTarget.AdvancedViewModel.Stream1ResolutionItem = DeviceSettingAssistant.GetMpegH264Resolution(dropTarget.AdvancedViewModel.SearchModelName
                                        , (CompressType)(byte)dropTarget.AdvancedViewModel.CompressionTechnology, 0, 0, dropTarget.AdvancedViewModel,
                                        modelId, ref initValue, campinfo == null ? null : campinfo.resolution);
                                    // initValue comes back through ref and replaces the stored
                                    // resolution ID.
                                    dropTarget.AdvancedViewModel.Stream1Resolution = initValue;
                                }
                                else
                                {
                                    dropTarget.AdvancedViewModel.Stream1ResolutionItem = null;
                                    // Microphones get resolution 1 and MPEG4, with no choice
                                    // lists.
                                    dropTarget.AdvancedViewModel.Stream1Resolution = 1;
                                    dropTarget.AdvancedViewModel.CompressionTechnologyItem = null;
                                    dropTarget.AdvancedViewModel.CompressionTechnology = (int)CompressType.MPEG4;
                                }

                            }
                            catch (Exception ex)
                            {
                                APLog.Print(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "RegistTree_Drop : error = " + ex);
                            }

                            // This runs after the node is in place so the left tree marks the
                            // device as set.
                            SetCameraTreeNodeState();

                        }), System.Windows.Threading.DispatcherPriority.Loaded);
                    }
                }
            }
        }
        #endregion
        #region リストが切り替わった時の挙動
        /// <summary>
        /// リストが切り替わった時の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void RegistTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Called from the tree event, and directly from the press handlers with null
            // arguments. Neither argument is read.
            if (RegistTree.SelectedItem != null)
            {
                // 選択したノードの情報
                var targetData = this.RegistTree.SelectedItem as AdvancedSettingTreeNodeViewModel;

                // Sentinel nodes have no device to preview.
                if (targetData.NodeID <= 0)
                {
                    return;
                }

                // プレビュー画像取得先IPアドレス
                this.txtImageIPAddress.Text = targetData.IpAddress;
                // プレビュー画像取得先装置タイトル
                this.txtImageEquipmentTitle.Text = targetData.Text;

                // The target fields are updated before the fetch, so a later selection overrides
                // this one and its result is dropped.
                this._PreviewTargetIPAddress = targetData.IpAddress;
                this._PreviewTargetTitle = targetData.Text;

                this.PreviewImage.Source = null;

                //カメラ画像の取得
                Bitmap bmp = null;
                // プレビューを消す
                this.NoPreviewText.Visibility = Visibility.Hidden;
                this.PreviewImage.Source = null;

                // Only cameras and encoders have a snapshot. For other types the preview is left
                // blank with no text.
                if (targetData.EquipmentType != EquipmentSettingType.CAMERA &&
                    targetData.EquipmentType != EquipmentSettingType.ENCORDER)
                {
                    return;
                }

                await Task.Run(() =>
                {
                    // No offline test is made here, unlike the left tree. GetSnapshotImage decides
                    // what to request and returns null on failure.
                    bmp = GetSnapshotImage(targetData);
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {

                        //古い画像を表示するのを防ぐためターゲット情報が更新されていないかチェックする
                        if (this._PreviewTargetIPAddress != targetData.IpAddress || this._PreviewTargetTitle != targetData.Text)
                        {
                            return;
                        }

                        // 正常に取得できた場合だけプレビューを表示
                        if (bmp != null)
                        {
                            try
                            {
                                this.NoPreviewText.Visibility = Visibility.Collapsed;
                                this.PreviewImage.Source = null;
                                this.PreviewImage.Source = ImageAssistant.ConvertBitmapToBitmapImage(bmp, ImageAssistant.ConvertImageFormat.JPG);
                            }
                            finally
                            {
                                if (bmp != null)
                                {
                                    bmp.Dispose();
                                    bmp = null;
                                }
                            }
                        }
                        else
                        {
                            this.PreviewImage.Source = null;
                            this.NoPreviewText.Visibility = Visibility.Visible;
                        }
                    }));
                });
            }
        }
        #endregion
        #region メニュー関連の処理
        /// <summary>
        /// 右ツリーの個別削除押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing without a selection. The right-press handler selects the item first.
            if (RegistTree.SelectedItem != null)
            {
                // Example: deleting the last channel of an encoder placed under -3 also removes
                // the empty encoder from -3. A recorder stays even when it is emptied.
                AdvancedSettingTreeNodeViewModel node = RegistTree.SelectedItem as AdvancedSettingTreeNodeViewModel;
                // The parent is saved before removal because node.Parent may be needed after the
                // node leaves the list.
                AdvancedSettingTreeNodeViewModel parent = node.Parent; //この情報で登録チェックに引っかかるのは処理の関係上、カメラ登録済しか入らないため無視

                //削除
                node.Parent.Nodes.Remove(node);

                // エンコーダ・マルチカメラの場合、子がなくなった親も削除する
                if(node.EquipmentType == EquipmentSettingType.ENCORDER ||
                    (node.EquipmentType == EquipmentSettingType.CAMERA && node.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE))
                {
                    //登録チェックに引っかかる可能性考慮
                    if (parent.NodeID > 0 && parent.Nodes.Count <= 0 && parent.EquipmentType != EquipmentSettingType.RECORDER)
                    {
                        //親は1つ(確定)
                        parent.Parent.Nodes.Remove(parent);
                    }
                }

                // Refreshing clears the set marker of the removed device in the left tree.
                SetCameraTreeNodeState();
            }
        }

        /// <summary>
        /// 右ツリーの全削除押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (RegistTree.SelectedItem != null)
            {
                // The recorder itself stays, and only its children are removed.
                AdvancedSettingTreeNodeViewModel node = RegistTree.SelectedItem as AdvancedSettingTreeNodeViewModel;

                //子供も削除しなければならないのでコピーの上で削除処理
                List<AdvancedSettingTreeNodeViewModel> removeTargets = new List<AdvancedSettingTreeNodeViewModel>();

                // Children are first gathered into a separate list, because removing from an
                // ObservableCollection while enumerating it throws InvalidOperationException.
                foreach (var n in node.Nodes)
                {
                    removeTargets.Add(n);
                }

                foreach(var r in removeTargets)
                {
                    node.Nodes.Remove(r);
                }

                // Refreshing clears the set markers of every removed child.
                SetCameraTreeNodeState();
            }
        }

        #endregion

        #endregion

        #region 内部メソッド
        #region 左右ツリー初期化処理
        /// <summary>
        /// 左右ツリーリストに値をセットする。
        /// </summary>
        private void CreateTreeViewList()
        {
            APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Start");

            //詳細ボタン管理用Dictionary初期化
            this._allDeviceDic.Clear();
            //左リストのソース
            ObservableCollection<AdvancedSettingTreeNodeViewModel> tmpRegistCameraList = new ObservableCollection<AdvancedSettingTreeNodeViewModel>();
            //右リストのソース
            ObservableCollection<AdvancedSettingTreeNodeViewModel> tmpUnRegistCameraList = new ObservableCollection<AdvancedSettingTreeNodeViewModel>();

            // 基本的には記録装置(NAME = サーバー接続)上にカメラを如何が登録する機能だが、
            // 記録装置配下の登録済のカメラを表示する箇所が無かったので、
            // 右ツリービューに接続先として記録装置を持ちId=-2を割り振るって、
            // ここの配下に登録処理済みのカメラをすべて表示するように実装
            AdvancedSettingTreeNodeViewModel rooteNode = new AdvancedSettingTreeNodeViewModel()
            {
                Text = SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0010,
                Parent = null,
                NodeID = -1,
                Icon = ResourceAssistant.GetAllDevicesIcon(),
                IconSelected = ResourceAssistant.GetAllDevicesSelectedIcon(),
                IsExpanded = true,
                EquipmentType = EquipmentSettingType.ALLREGIST
            };
            // The sentinel IDs -1, -2 and -3 are fixed. Drop rules, lookups through _allDeviceDic
            // and ParentNodeID tests throughout this class test these exact values.
            AdvancedSettingTreeNodeViewModel registeredEquipmentNode = new AdvancedSettingTreeNodeViewModel()
            {
                Text = SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0011,
                Parent = rooteNode,
                NodeID = -2,
                Icon = ResourceAssistant.GetAllRecoredersIcon(),
                IconSelected = ResourceAssistant.GetAllRecoredersSelectedIcon(),
                IsExpanded = true,
                EquipmentType = EquipmentSettingType.ALLREGIST
            };
            AdvancedSettingTreeNodeViewModel registeredCameraNode = new AdvancedSettingTreeNodeViewModel()
            {
                Text = SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0012,
                Parent = rooteNode,
                NodeID = -3,
                Icon = ResourceAssistant.GetAllCamerasIcon(),
                IconSelected = ResourceAssistant.GetAllCamerasSelectedIcon(),
                IsExpanded = true,
                EquipmentType = EquipmentSettingType.ALLREGIST
            };
            // ルートノードを右ツリーに追加
            tmpUnRegistCameraList.Add(rooteNode);
            // ルートノードの下に登録済み装置ノード、登録済みカメラノードを追加
            rooteNode.Nodes.Add(registeredEquipmentNode);
            rooteNode.Nodes.Add(registeredCameraNode);
            // 登録済み装置ノードの取得
            ObservableCollection<AdvancedSettingTreeNodeViewModel> RegistTreeView = registeredEquipmentNode.Nodes;
            // カメラノードの辞書データにルートノード、登録済み、登録済みカメラ情報を登録しておく
            this._allDeviceDic.Add(rooteNode.NodeID, rooteNode);
            this._allDeviceDic.Add(registeredEquipmentNode.NodeID, registeredEquipmentNode);
            this._allDeviceDic.Add(registeredCameraNode.NodeID, registeredCameraNode);

            // node is reused for every device. In the camera branches it is pointed at whichever
            // copy is being handled.
            AdvancedSettingTreeNodeViewModel node = null;

            // 表示用Cam情報作成
            Dictionary<int, bool> audioDic = new Dictionary<int, bool>();
            // Real node IDs start at 1, so they never collide with the sentinel IDs. Each device,
            // parent and channel takes the next number.
            int id = 1;
            Collection<EquipmentModel> offLineEqInfoList = new Collection<EquipmentModel>();
            // The stored device list is read once here to match offline recorders by MAC. The
            // camera branches reload it for each device.
            ASDBRemoteObjectManager.Instance.ASDB.GetOffLineEquipmentInfoAllList(ref offLineEqInfoList);
            Dictionary<string, EquipmentModel> tempRecorderInfo = new Dictionary<string, EquipmentModel>();
            foreach (EquipmentModel item in offLineEqInfoList)
            {
                // Only recorders with a non-empty MAC are indexed. The first entry for each MAC
                // wins and later duplicates are ignored.
                if (!String.IsNullOrEmpty(item.MacAddress) &&
                    !tempRecorderInfo.ContainsKey(item.MacAddress) &&
                    item.EquipmentType == (int)EquipmentSettingType.RECORDER)
                {
                    tempRecorderInfo.Add(item.MacAddress, item);
                }
            }
            // Entries without RecorderInfo, meaning nothing was fetched for them, are skipped
            // entirely.
            foreach (EquipmentSettingDataModel eqListinfo in this._eqSettingInfoList)
            {
                // 左IPリストに該当する取得済み
                if (eqListinfo.RecorderInfo != null)
                {

                    // MODELNAMEは汎用なため今回はDISPCATALOGNAMEで行う
                    EquipmentModel recorderInfo = new EquipmentModel(eqListinfo.RecorderInfo);
                    node = new AdvancedSettingTreeNodeViewModel(eqListinfo).GetCopy();
                    if (recorderInfo != null)
                    {
                        //記録装置処理
                        if (eqListinfo.EquipmentType == EquipmentSettingType.RECORDER)
                        {
                            // Recorders go under the -2 group.
                            node.Parent = registeredEquipmentNode;
                            node.ParentNodeID = registeredEquipmentNode.NodeID;

                            // Offline recorders keep the icon of the copied node.
                            if (!eqListinfo.OffLineFlag)
                            {
                                node.Icon = ResourceAssistant.GetEquipmentIcon(eqListinfo.RecorderInfo.CatalogName);
                                node.IconSelected = ResourceAssistant.GetEquipmentSelectedIcon(eqListinfo.RecorderInfo.CatalogName);
                            }

                            node.Text = recorderInfo.DispCatalogName;
                            node.IsRegisted = false;
                            node.EquipmentType = eqListinfo.EquipmentType;
                            // Recorder nodes carry no camera model and no settings dictionary.
                            // Tests such as CamModel != null elsewhere skip them for that reason.
                            node.CamModel = null;
                            node.SetDataDic = null;
                            node.OffLineFlag = eqListinfo.OffLineFlag;
                            node.NodeID = id++;
                            this._allDeviceDic.Add(node.NodeID, node);

                            RecProperties binInfo = null;
                            // Bin data is matched by the recorder's MAC. Without it, the schedule
                            // lists come from the per-model defaults below.
                            if (this._eqCatalogListSetteing.RecorderPropertieDic.ContainsKey(node.RecorderInfo.MacAddress))
                            {
                                binInfo = this._eqCatalogListSetteing.RecorderPropertieDic[node.RecorderInfo.MacAddress].BinProperties;
                            }
                            //マックスチャンネルが-1の時はXMLより設定した値を取得する
                            if (node.MaxCh == -1)
                            {
                                APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Recorder " + node.IpAddress + " was not connection. Max channel is set from XML.");
                                // A MaxCh of -1 is replaced by MaxCameraConnection from the
                                // equipment type definition for this catalog and version. The
                                // value is read with int.Parse.
                                node.MaxCh = int.Parse(EquipmentManager.Instance.GetEquipmentType(recorderInfo.CatalogName, recorderInfo.VersionNo).GetInfo("MaxCameraConnection"));
                            }

                            // A model ID of 0 means no schedule view model is built for this
                            // recorder.
                            int setBinModelId = DeviceSettingAssistant.GetRecorderModelIDForSetBin(node.ModelName);
                            if (setBinModelId != 0)
                            {
                                var schedule = new ScheduleDataModel();

                                //Bin情報がある場合はXmlよりBin情報を優先する
                                if (binInfo != null)
                                {
                                    // GetSchedule also fills audioDic, which is shared by every
                                    // view model built later in this method.
                                    new RecorderBinFileComponent().GetSchedule(setBinModelId, ref schedule, binInfo, ref audioDic);
                                }
                                else
                                {
                                    // Without bin data, the model ID picks the event and
                                    // pre-recording lists. The first case uses its own lists, and
                                    // every other ID shares one default set.
                                    switch (setBinModelId)
                                    {
                                        case ConstantManager.RecoderModelIdInfo.ND400.ModelId:
                                            schedule.EventRecordingTimeList = ScheduleDataModel.MakeEventRecTimeList_ND400();
                                            schedule.PreRecordingTimeList = ScheduleDataModel.MakePreRecTimeList_ND400();
                                            break;

                                        case ConstantManager.RecoderModelIdInfo.NV300.ModelId:
                                        case ConstantManager.RecoderModelIdInfo.NV300_SX.ModelId:
                                        case ConstantManager.RecoderModelIdInfo.GXR100.ModelId:
                                        default:
                                            schedule.EventRecordingTimeList = ScheduleDataModel.MakeEventRecTimeList_NV300();
                                            schedule.PreRecordingTimeList = ScheduleDataModel.MakePreRecTimeList_NV300();
                                            break;
                                    }
                                }

                                node.SchView = schedule.GetScheduleViewModel();
                                // The time lists are always replaced after GetScheduleViewModel,
                                // so those from the bin data are not kept in the view model.
                                node.SchView.EventRecordingTimeList = DeviceSettingAssistant.MakeEventRecTimeList();
                                if (setBinModelId == ConstantManager.RecoderModelIdInfo.ND400.ModelId)
                                {
                                    node.SchView.PreRecordingTimeList = DeviceSettingAssistant.MakePreRecTimeList_ND400();
                                }
                                else
                                {
                                    node.SchView.PreRecordingTimeList = DeviceSettingAssistant.MakePreRecTimeList_NV300();
                                }

                                // オフラインの場合はschedule情報を反映させてあげる
                                if (node.OffLineFlag && node.RecorderInfo.EquipmentId != 0)
                                {
                                    // For an offline recorder stored in the DB, the stored
                                    // schedule replaces the view model's values field by field.
                                    ScheduleDataModel scheduleModel = null;
                                    ASDBRemoteObjectManager.Instance.ASDB.GetScheduleSetting(node.RecorderInfo.EquipmentId, ref scheduleModel);
                                    if (scheduleModel != null)
                                    {
                                        node.SchView.IsScheInput = scheduleModel.IsScheInput;
                                        node.SchView.EventRecordingTime = scheduleModel.EventRecordingTime;
                                        node.SchView.PreRecordingTime = scheduleModel.PreRecordingTime;
                                        // RecordingDay is read from index 1 (Monday) to index 7
                                        // (Sunday). Index 0 is not read.
                                        node.SchView.RecordingMonday = scheduleModel.RecordingDay[1];
                                        node.SchView.RecordingTuesday = scheduleModel.RecordingDay[2];
                                        node.SchView.RecordingWednesday = scheduleModel.RecordingDay[3];
                                        node.SchView.RecordingThursday = scheduleModel.RecordingDay[4];
                                        node.SchView.RecordingFriday = scheduleModel.RecordingDay[5];
                                        node.SchView.RecordingSaturday = scheduleModel.RecordingDay[6];
                                        node.SchView.RecordingSunday = scheduleModel.RecordingDay[7];
                                        // Three schedule ranges and three event ranges are copied,
                                        // at indexes 0 to 2, as hour and minute pairs.
                                        node.SchView.ScheduleRecordRange1StartHour = scheduleModel.ScheduleRecordRange[0].StTime.Hour;
                                        node.SchView.ScheduleRecordRange1StartMinute = scheduleModel.ScheduleRecordRange[0].StTime.Minute;
                                        node.SchView.ScheduleRecordRange1EndHour = scheduleModel.ScheduleRecordRange[0].EdTime.Hour;
                                        node.SchView.ScheduleRecordRange1EndMinute = scheduleModel.ScheduleRecordRange[0].EdTime.Minute;
                                        node.SchView.ScheduleRecordRange2StartHour = scheduleModel.ScheduleRecordRange[1].StTime.Hour;
                                        node.SchView.ScheduleRecordRange2StartMinute = scheduleModel.ScheduleRecordRange[1].StTime.Minute;
                                        node.SchView.ScheduleRecordRange2EndHour = scheduleModel.ScheduleRecordRange[1].EdTime.Hour;
                                        node.SchView.ScheduleRecordRange2EndMinute = scheduleModel.ScheduleRecordRange[1].EdTime.Minute;
                                        node.SchView.ScheduleRecordRange3StartHour = scheduleModel.ScheduleRecordRange[2].StTime.Hour;
                                        node.SchView.ScheduleRecordRange3StartMinute = scheduleModel.ScheduleRecordRange[2].StTime.Minute;
                                        node.SchView.ScheduleRecordRange3EndHour = scheduleModel.ScheduleRecordRange[2].EdTime.Hour;
                                        node.SchView.ScheduleRecordRange3EndMinute = scheduleModel.ScheduleRecordRange[2].EdTime.Minute;
                                        node.SchView.EventRecordRange1StartHour = scheduleModel.EventRecordRange[0].StTime.Hour;
                                        node.SchView.EventRecordRange1StartMinute = scheduleModel.EventRecordRange[0].StTime.Minute;
                                        node.SchView.EventRecordRange1EndHour = scheduleModel.EventRecordRange[0].EdTime.Hour;
                                        node.SchView.EventRecordRange1EndMinute = scheduleModel.EventRecordRange[0].EdTime.Minute;
                                        node.SchView.EventRecordRange2StartHour = scheduleModel.EventRecordRange[1].StTime.Hour;
                                        node.SchView.EventRecordRange2StartMinute = scheduleModel.EventRecordRange[1].StTime.Minute;
                                        node.SchView.EventRecordRange2EndHour = scheduleModel.EventRecordRange[1].EdTime.Hour;
                                        node.SchView.EventRecordRange2EndMinute = scheduleModel.EventRecordRange[1].EdTime.Minute;
                                        node.SchView.EventRecordRange3StartHour = scheduleModel.EventRecordRange[2].StTime.Hour;
                                        node.SchView.EventRecordRange3StartMinute = scheduleModel.EventRecordRange[2].StTime.Minute;
                                        node.SchView.EventRecordRange3EndHour = scheduleModel.EventRecordRange[2].EdTime.Hour;
                                        node.SchView.EventRecordRange3EndMinute = scheduleModel.EventRecordRange[2].EdTime.Minute;
                                    }
                                }
                            }

                            // Stored cameras of an offline copy of this recorder, matched by MAC,
                            // are merged into its live camera list.
                            if (tempRecorderInfo.ContainsKey(recorderInfo.MacAddress))
                            {
                                List<int> list = new List<int>();
                                // Builds the list of free channels 1..MaxCh, then removes the ones
                                // the live recorder already reports. Example: MaxCh 4 with live
                                // channels {1,3} leaves [2,4].
                                for (int x = eqListinfo.MaxCh, y = 1; y <= x; y++)
                                {
                                    list.Add(y);
                                }

                                foreach (int offLineEqKey in recorderInfo.CameraList.Keys)
                                {
                                    list.Remove(offLineEqKey);
                                }

                                // Offline cameras stored in the DB fill the free channels in
                                // order. If there are more offline cameras than free slots,
                                // list[0] throws ArgumentOutOfRangeException.
                                foreach (CameraModel offLineEq in tempRecorderInfo[recorderInfo.MacAddress].CameraList.Values)
                                {
                                    // Example: free channels [2,4] and two stored cameras put the
                                    // first camera at channel 2 and the second at channel 4.
                                    recorderInfo.CameraList.Add(list[0], offLineEq);
                                    list.RemoveAt(0);
                                }
                            }

                            // 子装置作成
                            foreach (KeyValuePair<int, CameraModel> cam in recorderInfo.CameraList)
                            {
                                CameraModel camInfo = cam.Value;
                                // Recorder children are built here directly rather than through
                                // the CreateTreeNode helpers.
                                AdvancedSettingTreeNodeViewModel encoderChCameratemp = new AdvancedSettingTreeNodeViewModel();
                                encoderChCameratemp.Icon = ResourceAssistant.GetCameraIcon(camInfo.PanTiltType);
                                encoderChCameratemp.IconSelected = ResourceAssistant.GetCameraSelectedIcon(camInfo.PanTiltType);
                                encoderChCameratemp.Text = camInfo.CameraName;
                                // Cameras of an online recorder start as registered. Those of an
                                // offline recorder keep the default.
                                if (!eqListinfo.OffLineFlag)
                                {
                                    encoderChCameratemp.IsRegisted = true;

                                }
                                encoderChCameratemp.CamModel = camInfo;
                                // Each child's type comes from its own catalog and version.
                                encoderChCameratemp.EquipmentType = (EquipmentSettingType)this._eqDataConvert.GetEquipmentHardwareType(camInfo.CatalogName, camInfo.VersionNo);
                                if (eqListinfo.SetDataList.ContainsKey(camInfo.ChannelId))
                                {
                                    encoderChCameratemp.SetDataDic = eqListinfo.SetDataList[camInfo.ChannelId];
                                }
                                encoderChCameratemp.FtpPort = camInfo.FtpPortNo;
                                encoderChCameratemp.HttpPort = camInfo.HttpPortNo;
                                encoderChCameratemp.IpAddress = camInfo.IPAddress;
                                encoderChCameratemp.UserName = camInfo.CameraLogId;
                                encoderChCameratemp.Version = camInfo.VersionNo;
                                encoderChCameratemp.Parent = node;

                                // The view model uses the recorder's type, bin data and model
                                // name, together with the shared audio dictionary.
                                encoderChCameratemp.AdvancedViewModel = DeviceSettingAssistant.GetRecorderSettingDataModel(node.EquipmentType, encoderChCameratemp, binInfo, encoderChCameratemp.OffLineFlag, audioDic, this._isEasy, node.ModelName);
                                // エンコーダの場合
                                if (DeviceSettingAssistant.IsEncoder(encoderChCameratemp.CamModel.DispCatalogName) && encoderChCameratemp.SetDataDic != null)
                                { 
                                    // カメラ情報を独自設定
                                    string encoderChNo = GetEncoderChCameraTitle(encoderChCameratemp);
                                    // For encoders with settings, the view model's camera title
                                    // becomes the channel title, either the channel number or the
                                    // CAMTITLE value.
                                    encoderChCameratemp.AdvancedViewModel.CameraTitle = encoderChNo;
                                }
                                if (encoderChCameratemp.IsRegisted)
                                {
                                    // Registered children get no image pattern choice.
                                    encoderChCameratemp.AdvancedViewModel.FourStreamModeItem = null;
                                }
                                // Recorder children point at the recorder's own ID, unlike
                                // channels added through AddTreeChildNode.
                                encoderChCameratemp.ParentNodeID = node.NodeID;
                                encoderChCameratemp.NodeID = id++;
                                // ノードIDカメラ情報をDIC登録
                                this._allDeviceDic.Add(encoderChCameratemp.NodeID, encoderChCameratemp);
                                // オフラインをカメラにも伝搬
                                encoderChCameratemp.OffLineFlag = eqListinfo.OffLineFlag;
                                // When DB data exists for the camera, it is shown as offline and
                                // unregistered even though the recorder is online.
                                // SetAdvancedDataFromDB's return value decides this.
                                if (encoderChCameratemp.CamModel.CameraId != 0)
                                {
                                    var viewModel = encoderChCameratemp.AdvancedViewModel;
                                    // When the DB overlay returns true, the child becomes an
                                    // offline, unregistered node.
                                    if (DeviceSettingAssistant.SetAdvancedDataFromDB(ref viewModel, encoderChCameratemp.CamModel.CameraId, encoderChCameratemp.CamModel))
                                    {
                                        encoderChCameratemp.OffLineFlag = true;
                                        encoderChCameratemp.IsRegisted = false;
                                    }
                                }

                                // カメラを記録装置の下に追加
                                node.Nodes.Add(encoderChCameratemp);

                            }
                            RegistTreeView.Add(node);
                        }
                        else
                        {
                            //カメラノード
                            if (recorderInfo.CameraList.Count == 0)
                            {
                                // A device with no cameras is left out of both trees and takes no
                                // ID.
                                continue;
                            }
                            //エンコーダの場合
                            if (eqListinfo.EquipmentType == EquipmentSettingType.ENCORDER)
                            {
                                // At most two parents exist per encoder: key true holds the
                                // registered copy with channels saved in the DB, and key false
                                // holds the unregistered copy.
                                Dictionary<bool, AdvancedSettingTreeNodeViewModel> encoderParentList = new Dictionary<bool, AdvancedSettingTreeNodeViewModel>();

                                // One parent ID is reserved for the encoder. It is shared by the
                                // registered parent (key true) and the unregistered parent (key
                                // false), so both copies of the encoder carry the same NodeID.
                                int parentteId = id++;
                                foreach (CameraModel encoderChInfo in recorderInfo.CameraList.Values)
                                {

                                    // Each channel takes one ID. When a channel is already saved
                                    // in the DB, its copy under the unregistered parent reuses the
                                    // same ID. This lets a channel be matched across both trees by
                                    // NodeID alone.
                                    int childteId = id++;

                                    //エンコーダで親ノードが作られていなければ親ノードを作る
                                    if (!encoderParentList.ContainsKey(encoderChInfo.IsSavedDB))
                                    {
                                        // The parent is always built from channel 1 of the camera
                                        // list, whichever channel triggered its creation. This
                                        // throws if the encoder reports no channel 1.
                                        encoderParentList.Add(encoderChInfo.IsSavedDB, this.CreateTreeNodeEncorderParentItem(eqListinfo, recorderInfo, recorderInfo.CameraList[1], audioDic));
                                        encoderParentList[encoderChInfo.IsSavedDB].NodeID = parentteId;
                                    }

                                    // node here is the copy made for this device entry. Its
                                    // RecorderInfo supplies the EquipmentId for the stored-data
                                    // lookup.
                                    AdvancedSettingTreeNodeViewModel addItem = this.CreateTreeNodeEncorderChItem(eqListinfo, node.RecorderInfo, encoderChInfo);
                                    AdvancedSettingTreeNodeViewModel parentItem = encoderParentList[encoderChInfo.IsSavedDB];
                                    // The channel is added under the parent that matches its saved
                                    // state, with the reserved channel ID.
                                    this.AddTreeChildNode(encoderParentList[encoderChInfo.IsSavedDB], addItem, childteId);

                                    //新規追加の場合は全チャンネル現示しているので、ブランクCHも作る
                                    if(encoderChInfo.IsSavedDB)
                                    {
                                        // A saved channel is also added, as a new node with the
                                        // same ID, under the unregistered parent, so the left tree
                                        // can show every channel.
                                        if (!encoderParentList.ContainsKey(false))
                                        {
                                            encoderParentList.Add(false, this.CreateTreeNodeEncorderParentItem(eqListinfo, recorderInfo, recorderInfo.CameraList[1], audioDic));
                                            encoderParentList[false].NodeID = parentteId;
                                        }

                                        parentItem = encoderParentList[false];

                                        addItem = this.CreateTreeNodeEncorderChItem(eqListinfo, node.RecorderInfo, encoderChInfo);

                                        this.AddTreeChildNode(parentItem, addItem, childteId);
                                    }
                                
                                }

                                if (encoderParentList.ContainsKey(true))
                                {
                                    APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Reged Camera -> Right tree");
                                    // The registered parent goes under -3.
                                    node = encoderParentList[true];

                                    node.Parent = registeredCameraNode;
                                    node.ParentNodeID = registeredCameraNode.NodeID;
                                    registeredCameraNode.Nodes.Add(node);
                                }

                                // The left tree gets the unregistered parent only when the device
                                // itself is unregistered or offline. A registered, online encoder
                                // shows only in the right tree.
                                if (eqListinfo.DeviceStatus == DeviceStatus.UnregisteredDevice || node.OffLineFlag)
                                {
                                    if (encoderParentList.ContainsKey(false))
                                    {
                                        APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Unreged Camera -> Left tree");
                                        node = encoderParentList[false];

                                        // The unregistered parent goes to the top level of the
                                        // left tree.
                                        tmpRegistCameraList.Add(node);
                                    }
                                }

                                // If neither branch above reassigned node, this registers
                                // whichever node was last assigned. Adding an ID that is already
                                // present throws ArgumentException.
                                this._allDeviceDic.Add(node.NodeID, node);
                                foreach (AdvancedSettingTreeNodeViewModel n in node.Nodes)
                                {
                                    this._allDeviceDic.Add(n.NodeID, n);
                                }

                                continue;
                            }
                            //エンコーダ以外の場合
                            CameraModel camModel = null;
                            // Non-encoder devices use a copy of channel 1's camera model with
                            // EncChannelId 0, which marks the whole device rather than one
                            // channel.
                            if (recorderInfo.CameraList.ContainsKey(1))
                            {
                                camModel = new CameraModel(recorderInfo.CameraList[1]);
                                camModel.EncChannelId = 0;
                            }
                            Dictionary<string, string> setdataDic = null;
                            if (eqListinfo.SetDataList.ContainsKey(1))
                            {
                                setdataDic = eqListinfo.SetDataList[1];
                            }
                            if (!eqListinfo.OffLineFlag)
                            {
                                node.Icon = ResourceAssistant.GetCameraIcon(camModel.PanTiltType);
                                node.IconSelected = ResourceAssistant.GetCameraSelectedIcon(camModel.PanTiltType);
                            }
                            else
                            {
                                // Offline devices show no icon.
                                node.Icon = null;
                                node.IconSelected = null;
                            }
                            node.Text = recorderInfo.DispCatalogName;
                            node.IsRegisted = false;
                            node.EquipmentType = eqListinfo.EquipmentType;
                            node.CamModel = camModel;
                            node.SetDataDic = setdataDic;
                            node.OffLineFlag = eqListinfo.OffLineFlag;

                            node.AdvancedViewModel = DeviceSettingAssistant.GetRecorderSettingDataModel(node.EquipmentType, node, null, node.OffLineFlag, audioDic, this._isEasy);
                            // A device saved in the DB gets no image pattern choice.
                            if (node.CamModel.IsSavedDB)
                            {
                                node.AdvancedViewModel.FourStreamModeItem = null;
                            }

                            if(node.RecorderInfo.EquipmentId > 0)
                            {
                                Collection<EquipmentModel> offLineEqInfoLis = null;
                                if (ASDBRemoteObjectManager.Instance.ASDB.GetOffLineEquipmentInfoAllList(ref offLineEqInfoLis) == 0)
                                {
                                    if (offLineEqInfoLis != null && offLineEqInfoLis.Count > 0)
                                    {
                                        EquipmentModel model = offLineEqInfoLis
                                                                .Where(data => data.EquipmentId == node.RecorderInfo.EquipmentId)
                                                                .ToList().FirstOrDefault();
                                        if (model != null)
                                        {
                                            // EquipmentId is cleared before the copy in wknode is
                                            // made, and before the EquipmentId > 0 test further
                                            // down, which reads the same field.
                                            node.RecorderInfo.EquipmentId = 0;
                                            int cameraId = node.CamModel.CameraId;
                                            if (model.CameraList.ContainsKey(1))
                                            {
                                                cameraId = model.CameraList[1].CameraId;
                                            }
                                            var viewModel = node.AdvancedViewModel;
                                            DeviceSettingAssistant.SetAdvancedDataFromDB(
                                                ref viewModel, 
                                                cameraId, 
                                                node.CamModel);
                                        }
                                    }
                                }
                            }

                            // wknode[true] and wknode[false] play the same role for single cameras
                            // as encoderParentList does for encoders. The copy goes to the right
                            // tree (registered) and the original to the left tree (unregistered).
                            // Both share the same NodeID.
                            Dictionary<bool, AdvancedSettingTreeNodeViewModel> wknode = new Dictionary<bool, AdvancedSettingTreeNodeViewModel>();

                            // The ID is assigned before GetCopy, so the registered copy and the
                            // left-tree original carry the same NodeID.
                            node.NodeID = id++;
                            wknode.Add(true, node.GetCopy());
                            wknode.Add(false, node);
                            
                            // 4chパイプ切り外し判定
                            if (node.RecorderInfo.CatalogName.Contains("CAMERA_4K2K") && this._isEasy)
                            {
                                // In easy mode a 4K2K camera is set to single-camera mode, on both
                                // its view model and its camera model.
                                node.AdvancedViewModel.FourStreamMode = IMAGE_PATTERN_CAMERA_MODE;
                                node.CamModel.FourStreamMode = IMAGE_PATTERN_CAMERA_MODE;
                            }
                            // 魚眼もしくは4K2Kの場合
                            if (node.RecorderInfo.CatalogName.Contains("FISHEYE_CAMERA") || node.RecorderInfo.CatalogName.Contains("CAMERA_4K2K"))
                            {
                                // CH分回す
                                foreach (KeyValuePair<int, CameraModel> encoderChCamera in recorderInfo.CameraList)
                                {
                                    // Each stream channel takes one ID. Its twin shares the ID
                                    // when the channel is also added to the unregistered copy.
                                    int enChNodeId = id++;
                                    // The channel's mode comes from node.CamModel, and node
                                    // changes on each pass, so the mode can come from either copy.
                                    AdvancedSettingTreeNodeViewModel encoderChCameratemp = this.CreateTreeNodeFourStreamChItem(eqListinfo, node.RecorderInfo, encoderChCamera.Value, node.CamModel.FourStreamMode);
                                    // node is repointed on each pass to the wknode entry matching
                                    // the channel's IsSavedDB. After the loop it refers to
                                    // whichever copy was used last, not necessarily the original.
                                    node = wknode[encoderChCameratemp.CamModel.IsSavedDB];

                                    
                                    this.AddTreeChildNode(
                                        node,
                                        encoderChCameratemp,
                                        enChNodeId
                                        );
                                    if (node.CamModel.IsSavedDB)
                                    {
                                        encoderChCameratemp.AdvancedViewModel.FourStreamModeItem = null;
                                    }
                                    // 新規登録分もDBに記録されていない判定がされていないカメラに流しこむ
                                    if (encoderChCameratemp.CamModel.IsSavedDB)
                                    {
                                        // A channel already saved in the DB is built a second time
                                        // for the unregistered copy. It uses the same enChNodeId
                                        // so both trees hold matching channel nodes.
                                        node = wknode[false];
                                        encoderChCameratemp = this.CreateTreeNodeFourStreamChItem(eqListinfo, node.RecorderInfo, encoderChCamera.Value, node.CamModel.FourStreamMode);
                                        this.AddTreeChildNode(
                                            node,
                                            encoderChCameratemp,
                                            enChNodeId
                                            );
                                        if (node.CamModel.IsSavedDB)
                                        {
                                            encoderChCameratemp.AdvancedViewModel.FourStreamModeItem = null;
                                        }
                                    }

                                }
                            }
                            // 8ステップかどうか
                            if (node.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE)
                            {
                                // IP値を取得し、チャンネル数分回し、追加、魚眼を4chあるように見せるダミーの親ノードを生成
                                if (node.RecorderInfo.CatalogName.Contains("FISHEYE_CAMERA"))
                                {
                                    // Multi-camera fisheye and 4K2K devices get equipment icons on
                                    // both copies instead of camera icons.
                                    wknode[true].Icon = ResourceAssistant.GetEquipmentIcon("FishEyeCamera");
                                    wknode[true].IconSelected = ResourceAssistant.GetEquipmentSelectedIcon("FishEyeCamera");
                                    wknode[false].Icon = ResourceAssistant.GetEquipmentIcon("FishEyeCamera");
                                    wknode[false].IconSelected = ResourceAssistant.GetEquipmentSelectedIcon("FishEyeCamera");
                                    
                                } // 4K2Kかどうか
                                else if (node.RecorderInfo.CatalogName.Contains("CAMERA_4K2K"))
                                {
                                    wknode[true].Icon = ResourceAssistant.GetEquipmentIcon("Camera4K2K");
                                    wknode[true].IconSelected = ResourceAssistant.GetEquipmentSelectedIcon("Camera4K2K");
                                    wknode[false].Icon = ResourceAssistant.GetEquipmentIcon("Camera4K2K");
                                    wknode[false].IconSelected = ResourceAssistant.GetEquipmentSelectedIcon("Camera4K2K");
                                }
                                // Both copies show their children only in multi-camera mode.
                                wknode[true].IsChildVisible = true;
                                wknode[false].IsChildVisible = true;

                            }
                            else
                            {
                                wknode[true].IsChildVisible = false;
                                wknode[false].IsChildVisible = false;
                            }
                            {
                                // The current visibility of node is saved, set to true while its
                                // children are indexed, and then restored.
                                var checkChild = node.IsChildVisible;
                                //無理やり展開する(表示の時にリストから削除しているので表示されないだけ)
                                node.IsChildVisible = true;
                                // Only the copy that node refers to at this point, together with
                                // its children, is indexed.
                                this._allDeviceDic.Add(node.NodeID, node);
                                foreach (AdvancedSettingTreeNodeViewModel n in node.Nodes)
                                {
                                    this._allDeviceDic.Add(n.NodeID, n);
                                }
                                node.IsChildVisible = checkChild;
                                // 未登録カメラの場合
                                if (eqListinfo.DeviceStatus == DeviceStatus.UnregisteredDevice || node.OffLineFlag)
                                {
                                    APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Unreged Camera -> Left tree");
                                    tmpRegistCameraList.Add(wknode[false]);
                                }
                                // 登録済みカメラの場合
                                if (node.RecorderInfo != null &&
                                    node.RecorderInfo.EquipmentId > 0)
                                {
                                    APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Reged Camera -> Right tree");
                                    node = wknode[true];

                                    node.Parent = registeredCameraNode;
                                    node.ParentNodeID = registeredCameraNode.NodeID;
                                    registeredCameraNode.Nodes.Add(node);
                                }
                            }
                        }
                    }
                }
            }
            // UIに反映
            CameraTree.ItemsSource = tmpRegistCameraList;
            // In easy mode, the right tree shows the recorder list directly, with no root or
            // sentinel nodes. Handlers that look up -2 or -3 through _allDeviceDic still find
            // them, because they are registered either way.
            if (!(this._isEasy))
            {
                // Normal mode shows the root, with the -2 and -3 groups beneath it.
                RegistTree.ItemsSource = tmpUnRegistCameraList;
            }
            else
            {
                RegistTree.ItemsSource = registeredEquipmentNode.Nodes;
            }
            // Markers are set only once both trees have their sources, because
            // SetCameraTreeNodeState reads both ItemsSource values.
            this.SetCameraTreeNodeState();
            // Saves the next free ID so AutoRegistCamera can keep numbering without colliding with
            // IDs used here.
            this.LatestNodeID = id;
        }
        /// <summary>
        /// ツリービューへの子要素追加
        /// </summary>
        /// <param name="nodeParent">追加する親ノード</param>
        /// <param name="nodeChild">追加するノード</param>
        /// <param name="childNodeID">追加するノードID</param>
        private void AddTreeChildNode(AdvancedSettingTreeNodeViewModel nodeParent, AdvancedSettingTreeNodeViewModel nodeChild, int childNodeID)
        {
            nodeChild.NodeID = childNodeID;
            // The child takes its parent's ParentNodeID as it stands at this moment, not the
            // parent's NodeID. A later change to the parent's ParentNodeID is not passed down.
            nodeChild.ParentNodeID = nodeParent.ParentNodeID;
            nodeChild.Parent = nodeParent;
            nodeParent.Nodes.Add(nodeChild);
        }

        #endregion

        #region カメラ登録処理
        /// <summary>
        /// 登録済みカメラを登録(EASY)で使用
        /// </summary>
        private void AutoRegistCamera()
        {
            // IDs continue from where CreateTreeViewList stopped, so new nodes never reuse an ID
            // held in _allDeviceDic.
            var id = this.LatestNodeID;
            // Nothing happens until both trees have sources, which CreateTreeViewList sets.
            if (RegistTree.ItemsSource != null && CameraTree.ItemsSource != null)
            {
                // In easy mode the right tree's source is the recorder list under -2, so regTree
                // holds recorders.
                ObservableCollection<AdvancedSettingTreeNodeViewModel> regTree = RegistTree.ItemsSource as ObservableCollection<AdvancedSettingTreeNodeViewModel>;

                //登録済み装置のチャンネル情報を取得する
                Dictionary<string, List<bool>> usageState = new Dictionary<string, List<bool>>();
                List<bool> isUse = null;
                foreach(var reg in regTree)
                {
                    // Recorders are keyed by MacAddress here but looked up by
                    // RecorderInfo.MacAddress below. A recorder seen twice keeps the first entry.
                    if (!usageState.ContainsKey(reg.MacAddress))
                    {
                        // MaxCh sets the number of slots. A recorder with MaxCh 0 has no free
                        // channel.
                        var maxCh = reg.MaxCh;

                        APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, string.Format("Recorder. IPAddr:{0} ModelName:{1} maxCh:{2}", reg.IpAddress, reg.ModelName, maxCh));
                        Trace.WriteLine(string.Format("Recorder. IPAddr:{0} ModelName:{1} maxCh:{2}", reg.IpAddress, reg.ModelName, maxCh));
                        
                        isUse = new List<bool>();
                        for (int i = 0; i < maxCh; i++)
                        {
                            isUse.Add(false);
                        }
                        // 未登録カメラ(falseのままの装置の情報を削除し登録可能装置情報を作成)
                        //非対称配置は飛びチャンネルがあるため全部に対応していない
                        foreach(var cam in reg.RecorderInfo.CameraList.Values)
                        {
                            // ChannelId is 1-based, so channel n marks slot n-1. A ChannelId above
                            // MaxCh or below 1 throws ArgumentOutOfRangeException.
                            isUse[cam.ChannelId - 1] = true;
                        }

                        usageState.Add(reg.RecorderInfo.MacAddress, isUse);
                    }
                }
                //登録済み装置を登録する
                ObservableCollection<AdvancedSettingTreeNodeViewModel> tmpRegCamList = new ObservableCollection<AdvancedSettingTreeNodeViewModel>();

                // Candidates come from the top level of the left tree, in order. That order
                // decides which device gets which free channel.
                foreach (AdvancedSettingTreeNodeViewModel camInfo in CameraTree.ItemsSource)
                {
                    // For a multi-camera device, only its child cameras are queued, each as a
                    // copy. The parent device itself is not registered.
                    if(camInfo.EquipmentType == EquipmentSettingType.CAMERA &&
                        camInfo.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE)
                    {
                        //装置は登録せずカメラを登録する
                        foreach(var cam in camInfo.Nodes)
                        {
                            // Copies are queued, so the multi-camera device and its children stay
                            // in the left tree.
                            tmpRegCamList.Add(cam.GetCopy());
                        }
                        continue;
                    }
                    if (camInfo.EquipmentType == EquipmentSettingType.ENCORDER)
                    {
                        // The encoder's device entry is found by MAC in the list given to
                        // SetEquipmentInfo.
                        EquipmentSettingDataModel temp = this._eqSettingInfoList.Where(parm => parm.MacAddress == camInfo.MacAddress).DefaultIfEmpty(null).First();
                        if (temp == null)
                        {
                            // Every encoder in the left tree is expected to come from
                            // _eqSettingInfoList. A missing MAC stops auto-registration with an
                            // exception.
                            throw new Exception(string.Format("Coding miss. Device is not found. MAC:{0}", camInfo.MacAddress));
                        }
                        // Each channel the encoder reports becomes a new channel node.
                        foreach (var encortherChInfo in camInfo.RecorderInfo.CameraList.Values)
                        {
                            tmpRegCamList.Add(this.CreateTreeNodeEncorderChItem(temp, camInfo.RecorderInfo, encortherChInfo));
                        }
                        continue;
                    }

                    // A plain device is queued as the left-tree object itself. Once placed, it
                    // appears in both trees and its NodeID is replaced.
                    tmpRegCamList.Add(camInfo);
                    continue;

                }

                foreach (AdvancedSettingTreeNodeViewModel camInfo in tmpRegCamList)
                {
                    APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, string.Format("Registed Camera. IPAddr:{0} ModelName:{1}", camInfo.IpAddress, camInfo.ModelName));
                    Trace.WriteLine(string.Format("Registed Camera. IPAddr:{0} ModelName:{1}", camInfo.IpAddress, camInfo.ModelName));

                    // Only cameras and encoders are placed. Microphones and other types are logged
                    // but skipped.
                    if (camInfo.EquipmentType == EquipmentSettingType.CAMERA ||
                        camInfo.EquipmentType == EquipmentSettingType.ENCORDER)
                    {
                        //空いているチャンネルを探して
                        foreach (AdvancedSettingTreeNodeViewModel regInfo in RegistTree.ItemsSource)
                        {
                            // 非対応装置は除外
                            if (!RecorderSettingManager.Instance.IsSupportModel(regInfo.RecorderInfo.DispCatalogName, camInfo.RecorderInfo.DispCatalogName))
                            {
                                APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, string.Format("Recorder[{0}] was not supported to camera[{1}].", regInfo.RecorderInfo.DispCatalogName, camInfo.RecorderInfo.DispCatalogName));
                                continue;
                            }
                            //すでに登録されている場合はメッセージを出さず終了
                            if (this.CheckNodeSameItem(regInfo, camInfo))
                            {
                                APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, string.Format("{1}({2}) is already registered in {0}.", regInfo.RecorderInfo.DispCatalogName, camInfo.RecorderInfo.DispCatalogName, camInfo.RecorderInfo.IPAddress));
                                // A device already placed on any recorder stops the search, and no
                                // further recorders are tried.
                                break;
                            }

                            if (!usageState.ContainsKey(regInfo.RecorderInfo.MacAddress))
                            {
                                APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Recorder usage state Invalid.");
                                continue;
                            }
                            else
                            {
                                var isUse2 = usageState[regInfo.RecorderInfo.MacAddress];
                                var use = -1;

                                // Takes the lowest free channel. Example: usage [true,false,false]
                                // gives use = 1, which is channel 2.
                                for (int i = 0; i < isUse2.Count; i++)
                                {
                                    if (!isUse2[i])
                                    {
                                        use = i;
                                        break;
                                    }
                                }
                                if (use < 0)
                                {
                                    APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, string.Format("This recorder[{0}] was channel full.", regInfo.IpAddress));
                                    // A full recorder is skipped and the next one is tried.
                                    continue;
                                }

                                // NodeIDを付与する
                                camInfo.NodeID = id++;

                                // 空きチャンネル位置に挿入した一時リストを作成
                                var tmpList = new List<AdvancedSettingTreeNodeViewModel>();
                                foreach (var item in regInfo.Nodes)
                                {
                                    tmpList.Add(item);
                                }
                                // The recorder's model ID drives the compression and resolution
                                // choices recalculated below.
                                int modelId = DeviceSettingAssistant.GetRecorderModelIDForSetBin(regInfo.RecorderInfo.DispCatalogName);
                                // The new node is placed at the index of the free channel so the
                                // order of children follows channel numbers. If fewer children
                                // exist than that index, Insert throws.
                                tmpList.Insert(use, camInfo);
                                // The slot is marked as used, so the next device gets the next
                                // free channel.
                                isUse2[use] = true;
                                // All children are rebuilt and re-added. Stream, compression, rate
                                // and quality choices are therefore recalculated for existing
                                // children as well as for the new one.
                                regInfo.Nodes.Clear();
                                foreach (var item in tmpList)
                                {
                                    //CA700(20002)など装置検索モデル名を「装置型番 - チャンネル」で差し替えしない機種もある
                                    if (regInfo.EquipmentType == EquipmentSettingType.RECORDER &&
                                        item.EquipmentType == EquipmentSettingType.ENCORDER &&
                                        item.IsRegisted == false)
                                    {                                        
                                        if (modelId == ConstantManager.RecoderModelIdInfo.ND400.ModelId ||
                                            item.CamModel.DispCatalogName.Contains("GXE100") == false)
                                        {
                                            item.AdvancedViewModel.SearchModelName = item.CamModel.DispCatalogName + "-" + item.CamModel.EncChannelId.ToString();
                                        }
                                    }
                                    //整合性チェック
                                    if (regInfo.EquipmentType == EquipmentSettingType.RECORDER &&
                                        item.IsRegisted == false)
                                    {
                                        if (item.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_DEFAULT ||
                                            item.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE)
                                        {
                                            // カメラをダミーランタイムカタログ対応
                                            item.CamModel.DispCatalogName = item.AdvancedViewModel.SearchModelName;
                                        }
                                    }
                                    if (item.EquipmentType != EquipmentSettingType.NETWORKMIC)
                                    {
                                        //ストリーム1解像度
                                        int width = 0;
                                        int height = 0;
                                        resolution reso = CameraSettingManager.Instance.GetResolutionByID(item.AdvancedViewModel.Stream1Resolution);
                                        if (reso != null)
                                        {
                                            width = reso.width;
                                            height = reso.height;
                                        }
                                        CameraSettingManager.CamInfo campinfo = CameraSettingManager.Instance.GetCamInfo(item.AdvancedViewModel.SearchModelName, item.AdvancedViewModel.CompressionTechnology, width, height, 0);
                                        int compType = item.AdvancedViewModel.CompressionTechnology;
                                        item.AdvancedViewModel.CompressionTechnologyItem = DeviceSettingAssistant.GetCompressType(item.AdvancedViewModel.SearchModelName, modelId, ref compType);
                                        item.AdvancedViewModel.CompressionTechnology = compType;

                                        //ストリーム1解像度
                                        int initValue = item.AdvancedViewModel.Stream1Resolution;
                                        item.AdvancedViewModel.Stream1ResolutionItem = DeviceSettingAssistant.GetMpegH264Resolution(item.AdvancedViewModel.SearchModelName
                                            , (CompressType)(byte)item.AdvancedViewModel.CompressionTechnology, 0, 0, item.AdvancedViewModel,
                                            modelId,  ref initValue, campinfo == null ? null : campinfo.resolution);
                                        item.AdvancedViewModel.Stream1Resolution = initValue;

                                        //フレームレート
                                        int rate = item.AdvancedViewModel.Rate;
                                        // Frame rate and quality are recalculated here too, which
                                        // RegistTree_Drop does not do.
                                        item.AdvancedViewModel.RateItem = DeviceSettingAssistant.GetRate(item.AdvancedViewModel.SearchModelName
                                            , (CompressType)item.AdvancedViewModel.CompressionTechnology, 0, 0, ref rate, campinfo == null ? null : campinfo.rate);
                                        item.AdvancedViewModel.Rate = rate;

                                        //画質
                                        int quality = item.AdvancedViewModel.ImageQuality;
                                        item.AdvancedViewModel.ImageQualityItem = DeviceSettingAssistant.GetQuality(item.AdvancedViewModel.SearchModelName
                                            , (CompressType)item.AdvancedViewModel.CompressionTechnology, 0, 0, ref quality, campinfo == null ? null : campinfo.quality);
                                        item.AdvancedViewModel.ImageQuality = quality;
                                    }
                                    else
                                    {
                                        item.AdvancedViewModel.Stream1ResolutionItem = null;
                                        item.AdvancedViewModel.Stream1Resolution = 1;
                                        item.AdvancedViewModel.CompressionTechnologyItem = null;
                                        item.AdvancedViewModel.CompressionTechnology = (int)CompressType.MPEG4;
                                        // Microphones also lose their rate and quality lists.
                                        item.AdvancedViewModel.RateItem = null;
                                        item.AdvancedViewModel.ImageQualityItem = null;
                                    }

                                    item.Parent = regInfo;
                                    item.ParentNodeID = regInfo.NodeID;
                                    // Each child's view model points back to this recorder as its
                                    // parent device.
                                    item.AdvancedViewModel.ParentDeviceInfo = regInfo;

                                    regInfo.Nodes.Add(item);
                                }
                                // The device is placed on the first recorder that accepts it, and
                                // no other recorder is tried.
                                break;
                            }
                        }
                    }
                }
            }
            // The next free ID is stored so that later placements do not reuse the IDs assigned
            // here.
            this.LatestNodeID = id;
        }
        #endregion

        #region カメラツリー状態設定処理
        /// <summary>
        /// カメラツリーのステータスを設定
        /// </summary>
        private void SetCameraTreeNodeState()
        {
            ObservableCollection<AdvancedSettingTreeNodeViewModel> camNodes = (CameraTree.ItemsSource as ObservableCollection<AdvancedSettingTreeNodeViewModel>);
            ObservableCollection<AdvancedSettingTreeNodeViewModel> regNodes = (RegistTree.ItemsSource as ObservableCollection<AdvancedSettingTreeNodeViewModel>);

            //Nodeの集まりを作成、Nodeが持たれている場合はCh情報はNodeから取得す
            var reg = GetNodeList(camNodes);
            //登録済みチェック用に登録済みの情報を取得
            var regNodeIdList = GetNodeList(regNodes).Select(param => param.NodeID).ToList();
            //エンコーダチャンネルへの更新処理が必要
            var ducIp_EncCh = GetNodeList(regNodes).Where(data => data.ParentNodeID != -3 || data.Nodes.Count == 0).Where(data => data.CamModel != null).Select(data => new { IpAddress = data.IpAddress, EncChannelId = data.CamModel.EncChannelId });
            // Maps each IP address to the encoder channel numbers placed on the right. Device
            // nodes under -3 that have children are left out, so their channels count instead.
            // Example: a four-channel device under -3 holding channels 1 and 3 gives IP -> [1, 3].
            Dictionary<string, List<int>> ducIp_EncCh2 = new Dictionary<string, List<int>>();
            foreach(var dil in ducIp_EncCh)
            {
                if(!ducIp_EncCh2.ContainsKey(dil.IpAddress))
                {
                    ducIp_EncCh2.Add(dil.IpAddress, new List<int>());
                    
                }
                // Each channel is listed once per IP.
                if (!ducIp_EncCh2[dil.IpAddress].Contains(dil.EncChannelId))
                {
                    ducIp_EncCh2[dil.IpAddress].Add(dil.EncChannelId);

                }

            }


            //装置でルート作成済み
            //先に初期化を行う
            foreach(var node in reg)
            {
                // All markers are cleared first, so devices that were removed lose theirs.
                node.IsSet = false;
            }

            //カメラドラッグ後以下を呼ぶと、「次へ」ボタンが利かないためLINQで検索
            foreach (var node in reg.Where(data => data.CamModel != null).Where(parm => regNodeIdList.Contains(parm.NodeID) || (ducIp_EncCh2.ContainsKey(parm.IpAddress) && ducIp_EncCh2[parm.IpAddress].Contains(parm.CamModel.EncChannelId))).ToList())
            {
                //該当NODE
                node.IsSet = true;
                
                //所属装置
                if (node.Parent != null)
                {
                    // A node's parent is marked whenever one of its children is set, and it stays
                    // set until the next refresh.
                    node.Parent.IsSet = true;
                }
            }

            return;
        }
        #endregion

        #region カメラツリーとドラッグ＆ドロップ用アイテム取得
        /// <summary>
        /// カメラ登録ターゲット一覧を取得
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<AdvancedSettingTreeNodeViewModel> GetRegistTargetList()
        {
            // 登録済みレコーダを取得
            ObservableCollection<AdvancedSettingTreeNodeViewModel> treeNodes = this.GetNodeItemFromNodeID(-2).Nodes;
            // 登録済みカメラを取得
            ObservableCollection<AdvancedSettingTreeNodeViewModel> registedCameras = this.GetNodeItemFromNodeID(-3).Nodes;

            // 登録済みレコーダと、登録済みカメラを結合する
            ObservableCollection<AdvancedSettingTreeNodeViewModel> returnData = new ObservableCollection<AdvancedSettingTreeNodeViewModel>();

            // Recorders come first, then devices under -3. The result is a new collection, so
            // changing it leaves the trees unchanged.
            foreach (AdvancedSettingTreeNodeViewModel node1 in treeNodes)
            {
                returnData.Add(node1);
            }

            foreach (AdvancedSettingTreeNodeViewModel node2 in registedCameras)
            {
                returnData.Add(node2);
            }

            return returnData;
        }

        /// <summary>
        /// カメラ登録ターゲット一覧から、選択されたものだけをObservableCollectionにして返す。
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<AdvancedSettingTreeNodeViewModel> GetCheckedRegistTargetList()
        {
            // 登録済みレコーダを取得
            AdvancedSettingTreeNodeViewModel[] treeNodes = GetNodeItemFromNodeID(-2).Nodes.Where(data => data.IsChecked == true).ToArray();

            // 登録済み装置を取得
            AdvancedSettingTreeNodeViewModel[] registedCameras = GetNodeItemFromNodeID(-3).Nodes.Where(data => data.IsChecked == true).ToArray();

            // 登録済みレコーダと、登録済み装置を結合する
            ObservableCollection<AdvancedSettingTreeNodeViewModel> returnData = new ObservableCollection<AdvancedSettingTreeNodeViewModel>();

            // Only direct children of the two groups are returned, so a checked channel under an
            // unchecked device is left out.
            foreach (AdvancedSettingTreeNodeViewModel node1 in treeNodes)
            {
                returnData.Add(node1);
            }

            foreach (AdvancedSettingTreeNodeViewModel node2 in registedCameras)
            {
                returnData.Add(node2);
            }

            return returnData;
        }

        /// <summary>
        /// TreeNode情報取得
        /// </summary>
        /// <param name="targetTree"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private TreeViewItem GetTreeViewItemFromPoint(TreeView targetTree, Point pos)
        {
            // Each hit test writes the point to the console.
            Console.WriteLine("Point = " + pos);
            // The selected item is only a starting value. It is always replaced by the hit test
            // result below, and a hit with no TreeViewItem above it returns null.
            TreeViewItem retItem = targetTree.SelectedItem as TreeViewItem;
            
            // Callers test the result for null, but a point with no visual under it makes result
            // null and this throws.
            HitTestResult result = VisualTreeHelper.HitTest(targetTree, pos);
            
            // The type must be exactly TreeViewItem. Any other hit, including a derived item type,
            // goes through the templated-parent walk.
            if (result.VisualHit.GetType() == typeof(TreeViewItem))
            {
                retItem = result.VisualHit as TreeViewItem;
            }
            else
            {
                // A hit that is not a FrameworkElement becomes null through the cast, and the
                // result is then null.
                retItem = this.GetTemplateParentTreeViewItem(result.VisualHit as FrameworkElement);
            }
            
            return retItem;
        }

        /// <summary>
        /// TreeNodeを再帰して取得
        /// </summary>
        /// <param name="fe"></param>
        /// <returns></returns>
        private TreeViewItem GetTemplateParentTreeViewItem(FrameworkElement fe)
        {
            // Walks up the templated parents until a TreeViewItem is found. It returns null
            // outside any item.
            if (fe != null && fe.TemplatedParent != null)
            {
                // Exact type match again. The walk follows TemplatedParent only, not the logical
                // or visual parent.
                if (fe.TemplatedParent.GetType() == typeof(TreeViewItem))
                {
                    return fe.TemplatedParent as TreeViewItem;
                }
                else
                {
                    return this.GetTemplateParentTreeViewItem(fe.TemplatedParent as FrameworkElement);
                }
            }
            return null;
        }

        /// <summary>
        /// ノードIDからツリー上の情報を取得する
        /// </summary>
        /// <param name="nodeID"></param>
        /// <returns></returns>
        private AdvancedSettingTreeNodeViewModel GetNodeItemFromNodeID(int nodeID)
        {
            AdvancedSettingTreeNodeViewModel wk = null;
            // Unknown IDs give null.
            if (this._allDeviceDic.ContainsKey(nodeID))
            {
                wk = this._allDeviceDic[nodeID];
            }
            return wk;

        }

        private List<AdvancedSettingTreeNodeViewModel> GetNodeList(ObservableCollection<AdvancedSettingTreeNodeViewModel> nodes)
        {
            // The list is built top down: all items at this level first, then each subtree. An
            // empty collection returns an empty list, and a null one throws.
            var ret = nodes.Select(data => data).ToList();

            foreach (var node in nodes)
            {
                // Example: items A (with child B) and C give [A, C, B].
                var ret2 = GetNodeList(node.Nodes);
                ret.AddRange(ret2);
            }

            return ret;
        }

        #endregion

        #region 画像取得処理
        /// <summary>
        /// スナップショットを取得
        /// </summary>
        /// <param name="targetData"></param>
        /// <returns></returns>
        private Bitmap GetSnapshotImage(AdvancedSettingTreeNodeViewModel targetData)
        {
            APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Start");

            Bitmap result = null;
            try
            {
                // Registered nodes with a camera model are fetched with the camera's stored login.
                // All other nodes use the node's own credentials.
                if (targetData.CamModel != null && targetData.IsRegisted)
                {
                    // With GetTarget 1, the request goes to the parent's address and port, with
                    // the camera's ChannelId and zero for both the encoder channel and the target.
                    if (targetData.CamModel.GetTarget == 1)
                    {
                        result =
                            ImageAssistant.GetSnapshot(
                                targetData.Parent.RecorderInfo.EquipmentType,
                                targetData.Parent.RecorderInfo.CatalogName,
                                targetData.Parent.RecorderInfo.IPAddress,
                                targetData.Parent.RecorderInfo.HttpPortNo,
                                targetData.CamModel.ChannelId,
                                0,
                                0,
                                targetData.CamModel.CameraLogId,
                                targetData.CamModel.CameraLogPass,
                                targetData.SslFlag
                            );
                    }
                    else
                    {
                        // Otherwise the camera's own address and port are used, with its channel,
                        // encoder channel and GetTarget value.
                        result =
                            ImageAssistant.GetSnapshot(
                                (int)targetData.EquipmentType,
                                targetData.CamModel.CatalogName,
                                targetData.CamModel.IPAddress,
                                targetData.CamModel.HttpPortNo,
                                targetData.CamModel.ChannelId,
                                targetData.CamModel.EncChannelId,
                                targetData.CamModel.GetTarget,
                                targetData.CamModel.CameraLogId,
                                targetData.CamModel.CameraLogPass,
                                targetData.SslFlag
                            );
                    }
                }
                else
                {
                    if(targetData.EquipmentType == EquipmentSettingType.ENCORDER)
                    {
                        //親装置 targetData.ParentがnullならAdvancedViewModelもない。
                        if(targetData.CamModel == null)
                        {
                            // An encoder parent node has no camera model and gets no snapshot.
                            return null;
                        }

                        //リモート装置の場合は左側のデータでも呼び出す
                        result =
                            ImageAssistant.GetSnapshot(
                                (int)targetData.EquipmentType,
                                targetData.CamModel.CatalogName,
                                targetData.CamModel.IPAddress,
                                targetData.CamModel.HttpPortNo,
                                targetData.CamModel.ChannelId,
                                targetData.CamModel.EncChannelId,
                                targetData.CamModel.GetTarget,
                                targetData.UserName,
                                targetData.Password,
                                targetData.SslFlag
                            );
                    }
                    else
                    {
                        // Every other unregistered node is fetched from its own address and port,
                        // with channel 1, encoder channel 0 and target 1.
                        result =
                            ImageAssistant.GetSnapshot(
                                (int)targetData.EquipmentType,
                                targetData.RecorderInfo.CatalogName,
                                targetData.IpAddress,
                                targetData.HttpPort,
                                1,
                                0,
                                1,
                                targetData.UserName,
                                targetData.Password,
                                targetData.SslFlag
                            );
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and null is returned, which the callers show as no
                // preview.
                APLog.PrintEx(APLog.LOG_NAME_KEY_ASM300, APLog.LogLevel.LOG_DEBUG, "Error:" + e);
            }
            return result;
        }
        #endregion

        #region 重複物確認
        /// <summary>
        /// 重複物確認
        /// </summary>
        /// <param name="destination"></param>
        /// <param name="droppedItem"></param>
        /// <returns></returns>
        private bool CheckSameItem(AdvancedSettingTreeNodeViewModel destination, AdvancedSettingTreeNodeViewModel droppedItem)
        {
            bool ret = false;
            // Two nodes count as the same only by NodeID, so a copy sharing the ID matches its
            // original.
            if (destination.NodeID == droppedItem.NodeID)
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// 子供のドロップ判定
        /// </summary>
        /// <param name="destination"></param>
        /// <param name="droppedItem"></param>
        /// <returns></returns>
        private bool CheckNodeSameItem(AdvancedSettingTreeNodeViewModel destination, AdvancedSettingTreeNodeViewModel droppedItem)
        {
            bool ret = false;
            // destination.Parent is read without a check, so the destination must have a parent. A
            // child of a recorder that fails the first test is judged by recursing on the recorder
            // itself.
            if (destination != null)
            {
                //親装置情報取得
                AdvancedSettingTreeNodeViewModel regRecoeder = destination.Parent.NodeID > 0 ? destination.Parent : destination;

                //登録できるドロップ先であるか確認
                if (destination.NodeID == -3 ||
                    regRecoeder.EquipmentType == EquipmentSettingType.CAMERA ||
                    regRecoeder.EquipmentType == EquipmentSettingType.ENCORDER ||
                    regRecoeder.EquipmentType == EquipmentSettingType.NETWORKMIC ||
                    destination.EquipmentType == EquipmentSettingType.RECORDER
                    )
                {
                    // A recorder destination is checked against its own subtree. The other
                    // destinations accepted by the test above are checked against the -3 group.
                    AdvancedSettingTreeNodeViewModel registedCameras = destination;
                    // Targets under -3, or under a camera, encoder or microphone, are checked
                    // against everything in -3. A recorder is checked only against its own
                    // children.
                    if (destination.NodeID == -3 ||
                        regRecoeder.EquipmentType == EquipmentSettingType.CAMERA ||
                        regRecoeder.EquipmentType == EquipmentSettingType.ENCORDER ||
                        regRecoeder.EquipmentType == EquipmentSettingType.NETWORKMIC)
                    {
                        registedCameras = GetNodeItemFromNodeID(-3);
                    }
                    //配下の装置情報を取得
                    List<AdvancedSettingTreeNodeViewModel> resisListCh = GetNodeList(registedCameras.Nodes);
                    //もともと登録されていた自分自身を取り除いたリストを作成
                    List<AdvancedSettingTreeNodeViewModel> resisListCheck = resisListCh.Where(data => data.NodeID != droppedItem.NodeID).ToList();

                    //自身が取り除けているかのチェック
                    if (resisListCh.Count == resisListCheck.Count)
                    {
                        //同一装置のチャンネルを所持しているが判定
                        List<int> droppedEncCh = new List<int>();
                        // Channel 0 is always included, so a whole device at the same IP (channel
                        // 0) clashes with any dropped channel.
                        droppedEncCh.Add(0);
                        // カメラ自体の場合はカメラそのもの
                        if (droppedItem.EquipmentType == EquipmentSettingType.ENCORDER)
                        {
                            // An encoder channel clashes on its own channel number as well as on
                            // 0.
                            droppedEncCh.Add(droppedItem.CamModel.EncChannelId);
                        }
                        else if (droppedItem.EquipmentType == EquipmentSettingType.CAMERA && droppedItem.AdvancedViewModel.FourStreamMode != IMAGE_PATTERN_DEFAULT)
                        {
                            if (droppedItem.AdvancedViewModel.FourStreamMode == IMAGE_PATTERN_MULTIPLE_CAMERA_MODE)
                            {
                                // A multi-camera channel clashes on its own encoder channel.
                                droppedEncCh.Add(droppedItem.CamModel.EncChannelId);
                            }
                            else
                            {
                                // In single-camera mode all four channels clash with the dropped
                                // node, so a single-camera device cannot sit beside its own split
                                // channels.
                                droppedEncCh.Add(1);
                                droppedEncCh.Add(2);
                                droppedEncCh.Add(3);
                                droppedEncCh.Add(4);
                            }
                        }

                        // Example: dropping channel 2 of a device at IP X counts as a duplicate
                        // when the checked subtree already holds X channel 2, or the whole device
                        // X as channel 0. X channel 3 alone does not count as a duplicate.
                        if (resisListCheck
                            .Where(data => data.IpAddress == droppedItem.IpAddress).Where(data => data.ParentNodeID != -3 || data.Nodes.Count == 0).Where(data => data.CamModel != null).Where(data => droppedEncCh.Contains(data.CamModel.EncChannelId)).ToList().Count > 0)
                        {
                            ret = true;
                        }
                    }
                    //同じだった場合は同一カメラが登録されていた場合
                    else
                    {
                        // If the dropped node's own ID is already in the subtree, that counts as a
                        // duplicate.
                        ret = true;
                    }
                }
                else if (destination.Parent.EquipmentType == EquipmentSettingType.RECORDER)//編集場所が下にならべていいかどうかを判定する項目
                {
                    //親を飛ばして再ステップ
                    ret = CheckNodeSameItem(destination.Parent, droppedItem);
                }
            }
            return ret;
        }

        /// <summary>
        /// 記録装置ノードかどうかを判定
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool CheckRecorderNode(AdvancedSettingTreeNodeViewModel item)
        {
            bool isCheck = false;
            // Only real recorders count. Sentinel nodes fail the positive-ID test even if their
            // type matched.
            if (item.EquipmentType == EquipmentSettingType.RECORDER &&
                item.NodeID > 0)
            {
                isCheck = true;
            }
            return isCheck;
        }

        #endregion

        #region プログレスバー表示
        /// <summary>
        /// プログレスバー表示
        /// </summary>
        /// <param name="message"></param>
        private void ShowProgressBar(string message)
        {
            // A new dialog is created on every call. The completion handler closes whichever one
            // _progress refers to at that time.
            this._progress = new EquipmentProgressView(Visibility.Collapsed);
            this._progress.Owner = this._window != null ? this._window : System.Windows.Window.GetWindow(this);
            // The dialog is centred on the parent window. This assumes _window is set, and it
            // throws if it is null even though Owner has a fallback.
            this._progress.Top = this._window.Top + (int)(this._window.Height / 2) - (int)(this._progress.Height / 2);
            this._progress.Left = this._window.Left + (int)(this._window.Width / 2) - (int)(this._progress.Width / 2);

            // The dialog starts at 0 percent with the loading message, and bw_ProgressChanged
            // moves it forward.
            this._progress.ProgressChange(0);
            this._progress.ProgressStringChange(message);
            // ShowDialog blocks here until Close is called at the end of bw_RunWorkerCompleted.
            // Completion events are still processed while the dialog loop runs.
            this._progress.ShowDialog();

        }

        /// <summary>
        /// プログレスバー更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress reported before the dialog exists is ignored.
            if (this._progress != null)
            {
                this._progress.ProgressChange(e.ProgressPercentage);
            }
            return;
        }
        /// <summary>
        /// 装置情報取得完了時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //処理中は選択イベントを外す
            CameraTree.SelectedItemChanged -= new RoutedPropertyChangedEventHandler<object>(this.CameraTree_SelectedItemChanged);
            // Removing with a new delegate for the same method detaches the handler attached
            // earlier, and does nothing when none is attached. This keeps the rebuild from
            // starting preview fetches.
            RegistTree.SelectedItemChanged -= new RoutedPropertyChangedEventHandler<object>(this.RegistTree_SelectedItemChanged);
            // Item styles are removed during the rebuild and restored at the end.
            CameraTree.ItemContainerStyle = null;
            RegistTree.ItemContainerStyle = null;

            // Fetched data is merged into the device list by MAC before the trees are built.
            List<EquipmentSettingDataInfo> eqModelList = this._eqCatalogListSetteing.EqSettingInfoList;

            //ネクストボタンの初期化
            NextBtn.IsEnabled = false;

            //装置情報をそろえる処理(この後の処理でわかるように、この情報で他を上書きするわけではない
            //カメラ登録して場合にXML等を参照んで装置情報が上書きするのを防止するため)
            if (eqModelList != null)
            {
                foreach (EquipmentSettingDataInfo eqDataInfo in eqModelList)
                {

                    foreach (EquipmentSettingDataModel eqSettingInfo in this._eqSettingInfoList)
                    {
                        if (eqSettingInfo != null && eqDataInfo.RecorderInfo != null &&
                            eqSettingInfo.MacAddress == eqDataInfo.RecorderInfo.MacAddress)
                        {
                            // The equipment ID from the settings list is kept, since the freshly
                            // fetched info does not carry it. Fetched channel and setting data
                            // replace the rest.
                            eqDataInfo.RecorderInfo.EquipmentId = eqSettingInfo.RecorderInfo != null ? eqSettingInfo.RecorderInfo.EquipmentId : 0;
                            // Fetched models replace the stored ones on the same entry object, so
                            // both CreateTreeViewList and the caller see them.
                            eqSettingInfo.RecorderInfo = eqDataInfo.RecorderInfo;
                            eqSettingInfo.DicChMicModel = eqDataInfo.DicChMicModel;
                            eqSettingInfo.DicMicChannelCh = eqDataInfo.DicMicChannelCh;
                            eqSettingInfo.PcMORInfoList = eqDataInfo.PcMORInfoList;
                            eqSettingInfo.SetDataList = eqDataInfo.SetDataList;
                            eqSettingInfo.SecureInfoData = eqDataInfo.SecureInfoData;
                            eqSettingInfo.CipherInfoData = eqDataInfo.CipherInfoData;
                            // Only the first entry with the same MAC is updated.
                            break;
                        }
                    }
                }
            }

            // IDs restart at 1 on every rebuild, so _allDeviceDic is cleared inside
            // CreateTreeViewList.
            this.LatestNodeID = 0;
            // ツリービューに登録情報をセットする
            this.CreateTreeViewList();

            // EasyMode 対応
            if (this._isEasy)
            {
                // Easy mode places the devices automatically, then refreshes the set markers for
                // the new placement.
                this.AutoRegistCamera();
                this.SetCameraTreeNodeState();
            }
            // Next is enabled once either tree has an item.
            if (CameraTree.Items.Count > 0 || RegistTree.Items.Count > 0)
            {
                // 次へボタンを押下できるように
                this.NextBtn.IsEnabled = true;
            }
            // スタイルを戻す
            CameraTree.ItemContainerStyle = ResourceAssistant.GetResources("SettingTreeViewItemStyle") as Style;
            // The right tree's checkbox style is applied only when this control's own resources
            // define it.
            if (this.Resources.Contains("CheckedTreeViewItem"))
            {
                RegistTree.ItemContainerStyle = this.Resources["CheckedTreeViewItem"] as Style;
            }

            // The handlers are attached again only after the trees exist. Because they were
            // removed above, each one is attached once.
            CameraTree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(this.CameraTree_SelectedItemChanged);
            RegistTree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(this.RegistTree_SelectedItemChanged);

            // 最後にプログレスバーを消す
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Assumes ShowProgressBar has created _progress before this runs.
                if (this._progress.IsVisible)
                {
                    // The close is posted at Loaded priority, so it runs after the trees are laid
                    // out, from within the dialog's own message loop.
                    this._progress.Close();
                }
            }), System.Windows.Threading.DispatcherPriority.Loaded);

            // AdvancedSettingNavigationInnerWindowにアクセスし、カメラ登録中ボタンを制御する
            if (this._delegateNoticeCompletedGoToCameraRegistScreen != null)
            {
                // The owner is told that loading has finished after the trees are built and before
                // the posted close of the dialog runs.
                this._delegateNoticeCompletedGoToCameraRegistScreen();
            }
        }
        #endregion       
        #endregion
    }
}
