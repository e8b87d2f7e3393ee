/*
 * Lets the user tune recording and live settings for recorders and cameras on one screen with Next
 * and Back buttons. SetTreeView deep-copies the devices, numbers them by NodeID, fills each camera
 * row's choice lists and hooks sixteen change handlers onto the rows. Selecting a tree node fills
 * the grid with a master row followed by that node's camera rows. A master-row change is copied to
 * checked rows that offer the value, while a change on a camera row rebuilds that row's dependent
 * lists. Next builds CGI lists for the owner, and the settings button sends a recorder's bin file
 * through an external editor and reads it back.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.Setting;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// AdvancedSettingInnerSetupRecording.xaml の相互作用ロジック
    /// </summary>
    public partial class AdvancedSettingInnerSetupRecording : UserControl
    {
        /// <summary>
        /// The suffix that GetCapabilityInfo adds to or removes from the end of a display catalog
        /// name, depending on whether a camera in the RS485 list reports the RS485 function. Its
        /// length is used to check that the suffix sits at the very end of the name and not
        /// somewhere in the middle.
        /// </summary>
        private const string RS485CamCatalogNameSub = "(RS485)";

        /// <summary>
        /// Owner of the MOR setting dialog. Only SetTreeView stores it, so BtnMorSetting_Click
        /// centers the dialog on this window only after SetTreeView has run.
        /// </summary>
        private Window _window;

        /// <summary>
        /// Within this control the flag is only ever set to true: by tree selection, the header
        /// check box, the title box and most combo handlers. Only the NeedChildReboot setter can
        /// clear it.
        /// </summary>
        private bool _needChildReboot;

        /// <summary>
        /// Lets the owner read whether anything that calls for a child reboot was touched, and
        /// reset the flag itself.
        /// </summary>
        public bool NeedChildReboot
        {
            get
            {
                return _needChildReboot;
            }
            set
            {
                _needChildReboot = value;
            }
        }

        #region デリゲード

        /// <summary>
        /// Signature of the owner callback run by NextBtn_Click. It receives every copied device,
        /// shown in the tree or not, with its CGI list filled in, plus the bin map keyed by
        /// recorder MAC address.
        /// </summary>
        public delegate void GoToSendConfig(List<AdvancedSettingTreeNodeViewModel> registEquipmentList
                                        , Dictionary<string, RecorderBinModel> recorderPropertieDic);
        private GoToSendConfig _delegateGoToSendConfigDisplay;
        /// <summary>
        /// Read only by NextBtn_Click, and only after every CGI list has been built.
        /// </summary>
        public GoToSendConfig DetegateGoToSendConfigDisplay
        {
            get
            {
                return this._delegateGoToSendConfigDisplay;
            }
            set
            {
                this._delegateGoToSendConfigDisplay = value;
            }
        }

        /// <summary>
        /// Callback for the Back button. It carries no data, so edits made on this screen stay only
        /// in the copies held by this control.
        /// </summary>
        public delegate void BackToCameraRegistDisplay();
        private BackToCameraRegistDisplay _delegateBackToCameraRegistDisplay;
        /// <summary>
        /// Read only by BackBtn_Click, which skips the call when it is null.
        /// </summary>
        public BackToCameraRegistDisplay DelegateBackToCameraRegistDisplay
        {
            get
            {
                return this._delegateBackToCameraRegistDisplay;
            }
            set
            {
                this._delegateBackToCameraRegistDisplay = value;
            }
        }

        /// <summary>
        /// Owner callback that SettingApplicationButton_Click runs just before the property editor
        /// starts. It gets the selected recorder node, the equipment lists and system settings read
        /// fresh from the database, an empty result map, and isSending set to false.
        /// </summary>
        public delegate void DelegateWriteRecorderSetting(AdvancedSettingTreeNodeViewModel registInfo,
                                                          Collection<EquipmentModel> equipmentList,
                                                          Collection<EquipmentModel> offlineEquipmentList,
                                                          Dictionary<string, string> settingResultList,
                                                          SystemSettingModel systemSetting, bool isSending);
        private DelegateWriteRecorderSetting _delegateWriteRecorderSetting;
        public DelegateWriteRecorderSetting WriteRecorderSetting
        {
            get
            {
                return this._delegateWriteRecorderSetting;
            }
            set
            {
                this._delegateWriteRecorderSetting = value;
            }
        }

        /// <summary>
        /// Owner callback run before the property editor, with a one-item collection that holds the
        /// selected recorder node itself.
        /// </summary>
        public delegate void DelegateSetNonRegistCameraForRecorderCameraList(ObservableCollection<AdvancedSettingTreeNodeViewModel> registInfo);
        private DelegateSetNonRegistCameraForRecorderCameraList _delegateSetNonRegistCameraForRecorderCameraList;
        public DelegateSetNonRegistCameraForRecorderCameraList SetNonRegistCameraForRecorderCameraList
        {
            get
            {
                return this._delegateSetNonRegistCameraForRecorderCameraList;
            }
            set
            {
                this._delegateSetNonRegistCameraForRecorderCameraList = value;
            }
        }

        /// <summary>
        /// The first of the three owner callbacks run before the property editor. It gets the whole
        /// bin map of this screen, not only the selected recorder's entry.
        /// </summary>
        public delegate void DelegateSetbin(Dictionary<string, RecorderBinModel> recorderBinDic);
        private DelegateSetbin _delegateSetBin;
        public DelegateSetbin SetBin
        {
            get
            {
                return this._delegateSetBin;
            }
            set
            {
                this._delegateSetBin = value;
            }
        }
        #endregion

        /// <summary>
        /// Bin data per recorder, keyed by MAC address. SetTreeView stores the caller's dictionary
        /// reference, so the entry that is refreshed after the property editor runs is also seen by
        /// whoever passed the dictionary in.
        /// </summary>
        private Dictionary<string,RecorderBinModel> _recorderPropertieDic = new Dictionary<string,RecorderBinModel>();

        /// <summary>
        /// Every copied top-level device in eqList order, whether shown in the tree or not.
        /// Handlers look up cameras in it by NodeID, and NextBtn_Click merges it with the tree.
        /// </summary>
        private List<AdvancedSettingTreeNodeViewModel> _registEquipmentList = new List<AdvancedSettingTreeNodeViewModel>();


        /// <summary>
        /// Sets column and control visibility from the license options, the learning time and the
        /// default language. These checks run only here, so a change to any of those settings shows
        /// only in a newly created control.
        /// </summary>
        public AdvancedSettingInnerSetupRecording()
        {
            this.InitializeComponent();

            // Without the central monitoring protection option, all four MOR columns are hidden,
            // whatever the learning time is.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ProtectCentralMonitoring) == false)
            {
                MorColomn.Visibility = Visibility.Collapsed;
                MorSettingColomn.Visibility = Visibility.Collapsed;
                MorInitColomn.Visibility = Visibility.Collapsed;
                MorNormalColomn.Visibility = Visibility.Collapsed;
            }
            // A learning time of 0 hides only the two learning columns. The MOR and MOR setting
            // columns keep the visibility decided by the option check above.
            if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == 0)
            {
                MorInitColomn.Visibility = Visibility.Collapsed;
                MorNormalColomn.Visibility = Visibility.Collapsed;
            }

            // Next and Back are wired once per instance here, so repeated SetTreeView calls do not
            // add further click handlers.
            this.NextBtn.Click += new RoutedEventHandler(NextBtn_Click);
            this.BackBtn.Click += new RoutedEventHandler(BackBtn_Click);

            // SecureHttp
            this.SecureShButton.Visibility = Visibility.Collapsed;
            // Both secure controls start hidden. RegistTree_SelectedItemChanged shows them again
            // only when the recorder of the selection has the catalog name it tests and has secure
            // mode activated.
            this.SecureTextBlock.Visibility = Visibility.Collapsed;

            // The default language is read only once, here. GetDestination reads the same registry
            // key, while GetLang reads a different one.
            string reg = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageDefault");
            if (reg.Equals("zh-CN") == true)
            {
                //中国語時は、SSCPを非表示
                this.SSLColumn.Visibility = Visibility.Collapsed;
            }

        }

        /// <summary>
        /// Builds this screen's working copies from eqList and binds them to the tree. treeInfoList
        /// only decides whether anything is shown, because its entries are never compared with the
        /// devices: one checked entry shows every device, and none checked shows an empty tree.
        /// window becomes the owner of later dialogs. The grid is filled only when a node is then
        /// selected.
        /// </summary>
        public void SetTreeView(List<AdvancedSettingTreeNodeViewModel> treeInfoList, Dictionary<string, RecorderBinModel> binInfo, List<AdvancedSettingTreeNodeViewModel> eqList, Window window)
        {
            // Clear both sources first, so no old rows stay bound while the new copies are built.
            RegistTree.ItemContainerStyle = null;
            DataGridEquipmentList.ItemsSource = null;
            RegistTree.ItemsSource = null;

            _recorderPropertieDic = binInfo;

            List<AdvancedSettingTreeNodeViewModel> equipmentList = new List<AdvancedSettingTreeNodeViewModel>();

            // The new tree source. A device goes in only if the check against treeInfoList passes,
            // and devices keep their eqList order.
            ObservableCollection<AdvancedSettingTreeNodeViewModel> parentList = new ObservableCollection<AdvancedSettingTreeNodeViewModel>();

            this._window = window;

            int nodeId = 1;

            // Each device is deep-copied through GetCopy, so edits on this screen do not touch the
            // lists passed in. NodeIDs are numbered from 1 across parents and children in visit
            // order. For example, a recorder with two cameras followed by one camera gives 1, 2,
            // 3, 4. Later code treats NodeID 0 as "no link", so IDs must never start at 0.
            foreach (var vm in eqList)
            {
                AdvancedSettingTreeNodeViewModel addVM = vm.GetCopy();
                // The parent is numbered before its children, so a parent's NodeID is always lower
                // than the NodeIDs of its own children.
                addVM.NodeID = nodeId++;

                // The children of the copy are cleared and rebuilt from the source children, so
                // the copied parent does not keep links to the original child nodes.
                addVM.Nodes.Clear();
                // The recorder model ID is looked up once per parent and is used to filter the
                // child compression and resolution lists.
                int searchModelId = DeviceSettingAssistant.GetRecorderModelIDForSetBin(addVM.RecorderInfo.DispCatalogName);

                // Children are read from the source node vm, because the copy's own list was just
                // emptied.
                foreach (var childvm in vm.Nodes)
                {
                    AdvancedSettingTreeNodeViewModel childAddVM = childvm.GetCopy();
                    childAddVM.NodeID = nodeId++;
                    // Network microphones have no video settings, so their lists are set to null
                    // and fixed defaults are stored.
                    if(childAddVM.EquipmentType != DeviceEditorDataModel.EquipmentSettingType.NetworkMic)
                    {
                        // Width and height stay 0 when the stored resolution ID has no entry in
                        // the camera settings table, and GetCamInfo is then asked for a 0 by 0
                        // size.
                        int x = 0;
                        int y = 0;
                        var resolutionByID = CameraSettingManager.Instance.GetResolutionByID(childAddVM.AdvancedViewModel.Stream1Resolution);
                        if (resolutionByID != null)
                        {
                            x = resolutionByID.width;
                            y = resolutionByID.height;
                        }
                        // camInfo is looked up with the compression and resolution from before the
                        // correction, and it may be null. Each list call below then falls back to
                        // null limits.
                        CameraSettingManager.CamInfo camInfo =
                            CameraSettingManager.Instance.GetCamInfo(childAddVM.AdvancedViewModel.SearchModelName,
                                                                     childAddVM.AdvancedViewModel.CompressionTechnology,
                                                                     x,y, 0);
                        //childも圧縮方式を補正しておく。アイテムの取得にも使うため
                        int rec_compress = childAddVM.AdvancedViewModel.CompressionTechnology;
                        // rec_compress goes in as the stored compression and may come back
                        // changed. The returned value is written back, so the resolution, rate and
                        // quality lists below are built for the same compression type the combo
                        // will show.
                        childAddVM.AdvancedViewModel.CompressionTechnologyItem = DeviceSettingAssistant.GetCompressType(
                            childAddVM.AdvancedViewModel.SearchModelName,searchModelId,ref rec_compress);
                        childAddVM.AdvancedViewModel.CompressionTechnology = rec_compress;

                        // The resolution is corrected after the compression, so the resolution
                        // list matches the compression now stored. In the other order the
                        // resolution list would be built for a compression type that may no longer
                        // be selected.
                        int captureSize = childAddVM.AdvancedViewModel.Stream1Resolution;
                        childAddVM.AdvancedViewModel.Stream1ResolutionItem = DeviceSettingAssistant.GetMpegH264Resolution(
                                                                        childAddVM.AdvancedViewModel.SearchModelName,
                                                                        (CompressType)childAddVM.AdvancedViewModel.CompressionTechnology, 0,
                                                                        0, childAddVM.AdvancedViewModel, searchModelId, ref captureSize, camInfo != null ? camInfo.resolution : null);
                        // The corrected resolution ID replaces the stored one, even when the
                        // device arrived with an ID that the new list does not offer.
                        childAddVM.AdvancedViewModel.Stream1Resolution = captureSize;

                        // Rate and quality are looked up with 0 for width and height, unlike
                        // SetTotalBitrate, so they are limited only through camInfo when it was
                        // found.
                        int rate = childAddVM.AdvancedViewModel.Rate;
                        childAddVM.AdvancedViewModel.RateItem = DeviceSettingAssistant.
                                GetRate(childAddVM.AdvancedViewModel.SearchModelName,
                                (CompressType)childAddVM.AdvancedViewModel.CompressionTechnology, 0, 0, ref rate, camInfo != null ? camInfo.rate : null);
                        childAddVM.AdvancedViewModel.Rate = rate;

                        int quality = childAddVM.AdvancedViewModel.ImageQuality;
                        childAddVM.AdvancedViewModel.ImageQualityItem = DeviceSettingAssistant.
                                GetQuality(childAddVM.AdvancedViewModel.SearchModelName,
                                (CompressType)childAddVM.AdvancedViewModel.CompressionTechnology, 0, 0, ref quality, camInfo != null ? camInfo.quality : null);
                        childAddVM.AdvancedViewModel.ImageQuality = quality;
                    }
                    else
                    {
                        childAddVM.AdvancedViewModel.Stream1ResolutionItem = null;
                        // Mics store resolution ID 1 and MPEG4 compression. Their rate and quality
                        // values stay as copied; only the choice lists are cleared.
                        childAddVM.AdvancedViewModel.Stream1Resolution = 1;
                        childAddVM.AdvancedViewModel.CompressionTechnologyItem = null;
                        childAddVM.AdvancedViewModel.CompressionTechnology = (int)CompressType.MPEG4;
                        childAddVM.AdvancedViewModel.RateItem = null;
                        childAddVM.AdvancedViewModel.ImageQualityItem = null;
                    }

                    // The child is linked to the copied parent in three ways: tree parent, parent
                    // NodeID and the view model's ParentDeviceInfo. The handlers and
                    // BtnMorSetting_Click read ParentDeviceInfo, so it must point at the copy and
                    // not at the source node.
                    childAddVM.Parent = addVM;
                    childAddVM.ParentNodeID = addVM.NodeID;
                    childAddVM.AdvancedViewModel.ParentDeviceInfo = addVM;
                    // Children are added in source order, which is also the order of their rows in
                    // the grid when the parent is selected.
                    addVM.Nodes.Add(childAddVM);
                }

                // A device goes into the visible tree only when at least one entry in treeInfoList
                // is checked. Because of the break, one checked entry is enough, and the device is
                // added once no matter how many entries are checked. Every device is still added
                // to equipmentList.
                foreach (AdvancedSettingTreeNodeViewModel info in treeInfoList)
                {
                    if (info.IsChecked == false)
                    {
                        continue;
                    }

                    // For EquipmentType 1 on the recorder info, the camera name is copied into the
                    // editable title and into the camera model, so the grid and the model start
                    // out with the same name.
                    if (addVM.RecorderInfo.EquipmentType == 1)
                    {
                        addVM.AdvancedViewModel.AsmCameraTitle = addVM.CameraName;

                        if (addVM.CamModel != null)
                        {
                            addVM.CamModel.CameraName = addVM.CameraName;
                        }
                    }

                    // Each device is added once at most, because the loop breaks right after this.
                    parentList.Add(addVM);

                    break;
                }

                equipmentList.Add(addVM);
            }


            #region 自動グループの初期化
            /* 自動グループの初期化 */

            foreach (var vm in equipmentList)
            {
                // A standalone network microphone may link to any fisheye camera in the whole list
                // whose FourStreamMode is not 9. The "--" row, value 0, means no link.
                if (vm.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.NetworkMic)
                {
                    // A new table replaces any link list the mic was copied with, so every
                    // SetTreeView call starts the choices from the "--" row alone.
                    vm.AdvancedViewModel.LinkedCameraItem = new DataTable();
                    vm.AdvancedViewModel.LinkedCameraItem.Columns.Add("Text", typeof(string));
                    vm.AdvancedViewModel.LinkedCameraItem.Columns.Add("Value", typeof(int));
                    vm.AdvancedViewModel.LinkedCameraItem.Rows.Add("--", 0);

                    bool isFind = false;
                    foreach (var camera in equipmentList)
                    {
                        // This branch needs the catalog name to equal the fisheye name exactly,
                        // while the recorder branch below only needs the name to contain the
                        // fisheye text. So a fisheye camera with a longer catalog name can be
                        // chosen under a recorder but not as a standalone choice.
                        if (camera.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Camera
                            && camera.CamModel.CatalogName == "IND_FISHEYE_CAMERA"
                            && camera.AdvancedViewModel.FourStreamMode != 9)
                        {
                            // Standalone choices show the camera's CameraName, while choices under
                            // a recorder show the node's Text. In both cases the stored value is
                            // the camera's NodeID.
                            vm.AdvancedViewModel.LinkedCameraItem.Rows.Add(camera.CameraName, camera.NodeID);

                            // Only the first camera whose ID matches a mic's LinkageCameraId
                            // becomes the linked camera. The remaining cameras are still added as
                            // choices. AVTimingCorrection is stored as 1 when the revision flag is
                            // set, otherwise 2.
                            if (isFind == false)
                            {
                                //DicChMicModelからリンクカメラを探す
                                foreach (var micInfo in vm.DicChMicModel.Values)
                                {
                                    // The mic's stored LinkageCameraId is compared with the
                                    // camera's CameraId, but the camera's NodeID is what gets
                                    // stored as the selection, because the combo values are
                                    // NodeIDs.
                                    if (micInfo.LinkageCameraId == camera.CamModel.CameraId)
                                    {
                                        vm.AdvancedViewModel.LinkedCamera = camera.NodeID;
                                        vm.AdvancedViewModel.AVTimingCorrection = micInfo.AVTimingRevision ? 1 : 2;
                                        isFind = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (vm.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Recorder)
                {
                    foreach (var childvm in vm.Nodes)
                    {
                        // Among recorder children, non-mic cameras get live, SSL, cipher and MOR
                        // lists only when the catalog name starts with "IND_". Other cameras keep
                        // the lists they were copied with.
                        if (DeviceSettingAssistant.IsNetworkMic(childvm.CamModel.DispCatalogName) == false)
                        {
                            if (childvm.CamModel.CatalogName.StartsWith("IND_") == false)
                            {
                                continue;
                            }
                            // The live list offers JPEG first and Streaming second, and stores the
                            // enum values as its values.
                            childvm.AdvancedViewModel.LiveItem = new DataTable();
                            childvm.AdvancedViewModel.LiveItem.Columns.Add("Text", typeof(string));
                            childvm.AdvancedViewModel.LiveItem.Columns.Add("Value", typeof(int));
                            childvm.AdvancedViewModel.LiveItem.Rows.Add(
                                Properties.SettingMessageResource.EQP_CTL_GETTARGET_1,
                                AdvancedSettingViewModel.LiveTargetType.JPEG);
                            childvm.AdvancedViewModel.LiveItem.Rows.Add(
                                Properties.SettingMessageResource.EQP_CTL_GETTARGET_20,
                                AdvancedSettingViewModel.LiveTargetType.Streaming);
                            // Live defaults to JPEG here. So, on a recorder, the Streaming branch
                            // of the SSL test below only matters when the model ID is 20011.
                            childvm.AdvancedViewModel.Live =
                                (int)AdvancedSettingViewModel.LiveTargetType.JPEG;

                            // Looked up from the parent recorder's display catalog name, so every
                            // child of one recorder gets the same ID.
                            int searchModelId = DeviceSettingAssistant.GetRecorderModelIDForSetBin(vm.RecorderInfo.DispCatalogName);
                            // The && binds tighter than ||. The test reads: model 20011, or
                            // (recorder and Streaming), or camera. The same shape is repeated when
                            // the live target changes.
                            if (searchModelId == 20011 ||
                                (vm.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Recorder
                                && childvm.AdvancedViewModel.Live == (int)AdvancedSettingViewModel.LiveTargetType.Streaming ||
                                vm.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Camera))
                            {
                                // A child gets a new SSL list only when this test passes.
                                // Otherwise any SSL list it was copied with stays in place.
                                childvm.AdvancedViewModel.SSLItem = new DataTable();
                                childvm.AdvancedViewModel.SSLItem.Columns.Add("Text", typeof(string));
                                childvm.AdvancedViewModel.SSLItem.Columns.Add("Value", typeof(int));
                                childvm.AdvancedViewModel.SSLItem.Rows.Add(
                                    Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045,
                                    AdvancedSettingViewModel.SSLType.HTTP);
                                childvm.AdvancedViewModel.SSLItem.Rows.Add(
                                    Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046,
                                    AdvancedSettingViewModel.SSLType.SSL_Legacy);
                            }
                            // Cipher gets a list and is reset to HTTP only for this model ID.
                            // Children of other models keep whatever cipher values they were
                            // copied with.
                            if (searchModelId == 20011)
                            {
                                childvm.AdvancedViewModel.CipherItem = new DataTable();
                                childvm.AdvancedViewModel.CipherItem.Columns.Add("Text", typeof(string));
                                childvm.AdvancedViewModel.CipherItem.Columns.Add("Value", typeof(int));
                                childvm.AdvancedViewModel.CipherItem.Rows.Add(
                                    Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045,
                                    AdvancedSettingViewModel.CipherType.HTTP);
                                childvm.AdvancedViewModel.CipherItem.Rows.Add(
                                    Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046,
                                    AdvancedSettingViewModel.CipherType.SSL_Legacy);
                                childvm.AdvancedViewModel.Cipher =
                                    (int)AdvancedSettingViewModel.CipherType.HTTP;
                            }
                            // MOR lists are built only for these two model IDs, and MOR defaults
                            // to Enabled. The initial and normal learning lists depend on the PC
                            // MOR frame rate: 1, 5, or any other value.
                            if (searchModelId == 20000
                                || searchModelId == 20011)
                            {
                                // The MOR list reuses the two text resources of the SSL list, with
                                // Disabled as the first row.
                                childvm.AdvancedViewModel.MORItem = new DataTable();
                                childvm.AdvancedViewModel.MORItem.Columns.Add("Text", typeof(string));
                                childvm.AdvancedViewModel.MORItem.Columns.Add("Value", typeof(int));
                                childvm.AdvancedViewModel.MORItem.Rows.Add(
                                    Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045,
                                    AdvancedSettingViewModel.MorType.Disabled);
                                childvm.AdvancedViewModel.MORItem.Rows.Add(
                                    Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046,
                                    AdvancedSettingViewModel.MorType.Enabled);
                                // MOR starts as Enabled here, whatever the device's stored flag
                                // says. The compression handler, by contrast, chooses from the
                                // device's stored flag when it rebuilds the list.
                                childvm.AdvancedViewModel.MOR =
                                    (int)AdvancedSettingViewModel.MorType.Enabled;

                                // The learning lists are built from the frame rate at this moment.
                                // A later change of the PC MOR frame rate shows up only after
                                // another SetTreeView call.
                                childvm.AdvancedViewModel.MORInitItem = new DataTable();
                                childvm.AdvancedViewModel.MORInitItem.Columns.Add("Text", typeof(string));
                                childvm.AdvancedViewModel.MORInitItem.Columns.Add("Value", typeof(int));
                                // Each row pairs a shown duration text with a stored value. For
                                // example, at frame rate 1, "30" is stored as 4. The shown numbers
                                // and the stored values differ, so the value column must not be
                                // rebuilt from the text.
                                if (PCMORComponent.Instance.PcMorFrameRate == 1)
                                {
                                    childvm.AdvancedViewModel.MORInitItem.Rows.Add("30" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 4);
                                    childvm.AdvancedViewModel.MORInitItem.Rows.Add("60" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 7);
                                    childvm.AdvancedViewModel.MORInitItem.Rows.Add("100" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 13);
                                    childvm.AdvancedViewModel.MORInitItem.Rows.Add("200" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 26);
                                    childvm.AdvancedViewModel.MORInitItem.Rows.Add("300" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 38);
                                }
                                else
                                {
                                    if (PCMORComponent.Instance.PcMorFrameRate == 5)
                                    {
                                        childvm.AdvancedViewModel.MORInitItem.Rows.Add("30" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 20);
                                        childvm.AdvancedViewModel.MORInitItem.Rows.Add("60" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 38);
                                        childvm.AdvancedViewModel.MORInitItem.Rows.Add("100" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 65);
                                    }
                                    else
                                    {
                                        // Any frame rate other than 1 or 5 gets a single fixed
                                        // choice, so this combo has nothing to switch between.
                                        childvm.AdvancedViewModel.MORInitItem.Rows.Add("33" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 65);
                                    }
                                }
                                // The normal learning list shows longer durations than the initial
                                // list but reuses the same stored values. For example, at frame
                                // rate 1, "100" here and "30" in the initial list are both stored
                                // as 4.
                                childvm.AdvancedViewModel.MORNormalItem = new DataTable();
                                childvm.AdvancedViewModel.MORNormalItem.Columns.Add("Text", typeof(string));
                                childvm.AdvancedViewModel.MORNormalItem.Columns.Add("Value", typeof(int));
                                if (PCMORComponent.Instance.PcMorFrameRate == 1)
                                {
                                    childvm.AdvancedViewModel.MORNormalItem.Rows.Add("100" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 4);
                                    childvm.AdvancedViewModel.MORNormalItem.Rows.Add("180" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 7);
                                    childvm.AdvancedViewModel.MORNormalItem.Rows.Add("240" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 10);
                                    childvm.AdvancedViewModel.MORNormalItem.Rows.Add("300" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 13);
                                    childvm.AdvancedViewModel.MORNormalItem.Rows.Add("600" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 26);
                                    childvm.AdvancedViewModel.MORNormalItem.Rows.Add("900" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 38);
                                    childvm.AdvancedViewModel.MORNormalItem.Rows.Add("1200" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 52);
                                    childvm.AdvancedViewModel.MORNormalItem.Rows.Add("1500" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 65);
                                }
                                else
                                {
                                    if (PCMORComponent.Instance.PcMorFrameRate == 5)
                                    {
                                        childvm.AdvancedViewModel.MORNormalItem.Rows.Add("100" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 20);
                                        childvm.AdvancedViewModel.MORNormalItem.Rows.Add("180" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 38);
                                        childvm.AdvancedViewModel.MORNormalItem.Rows.Add("240" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 52);
                                        childvm.AdvancedViewModel.MORNormalItem.Rows.Add("300" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 65);
                                    }
                                    else
                                    {
                                        // As with the initial list, frame rates other than 1 and 5
                                        // get a single fixed row.
                                        childvm.AdvancedViewModel.MORNormalItem.Rows.Add("100" + Properties.SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE, 65);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A mic under a recorder may link only to fisheye cameras under the
                            // same recorder. Its link is taken from the recorder's mic channel map
                            // instead of from LinkageCameraId.
                            childvm.AdvancedViewModel.LinkedCameraItem = new DataTable();
                            childvm.AdvancedViewModel.LinkedCameraItem.Columns.Add("Text", typeof(string));
                            childvm.AdvancedViewModel.LinkedCameraItem.Columns.Add("Value", typeof(int));
                            childvm.AdvancedViewModel.LinkedCameraItem.Rows.Add("--", 0);

                            foreach (var camera in vm.Nodes)
                            {
                                if (camera.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Camera
                                    && camera.CamModel.CatalogName.Contains("FISHEYE_CAMERA")
                                    && camera.AdvancedViewModel.FourStreamMode != 9)
                                {
                                    childvm.AdvancedViewModel.LinkedCameraItem.Rows.Add(camera.Text, camera.NodeID);

                                    //マイクのチャンネルと紐付いたカメラをリンクカメラとする
                                    if (vm.DicMicChannelCh.ContainsKey(childvm.CamModel.ChannelId)
                                        && vm.DicMicChannelCh[childvm.CamModel.ChannelId] == camera.CamModel.ChannelId
                                        && vm.DicChMicModel.ContainsKey(camera.CamModel.ChannelId))
                                    {
                                        // All three tests above must hold: the mic's channel maps
                                        // to this camera's channel, and the recorder also has a
                                        // mic model under that camera channel, which supplies the
                                        // timing flag used below.
                                        camera.AdvancedViewModel.LiveIsEnabled = 0;
                                        // The link stores the camera's NodeID, which is the value
                                        // the live target handler compares when it clears links to
                                        // a camera.
                                        childvm.AdvancedViewModel.LinkedCamera = camera.NodeID;
                                        // The timing flag is read from the mic model stored under
                                        // the camera's channel, not under the mic's own channel.
                                        childvm.AdvancedViewModel.AVTimingCorrection = vm.DicChMicModel[camera.CamModel.ChannelId].AVTimingRevision ? 1 : 2;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            foreach (var vm in equipmentList)
            {
                // Handlers go on each child of a recorder, and of any device that has children.
                // Devices without children get them on their own view model, because that is the
                // row the grid will show.
                if (vm.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Recorder
                    || vm.Nodes.Count > 0)
                {
                    // Each handler takes a view model and branches on IsMaster, so one method
                    // serves both the master row and the camera rows. These are the same sixteen
                    // handlers the master row gets.
                    foreach (var child_vm in vm.Nodes)
                    {
                        child_vm.AdvancedViewModel.Rate_ValueChanged =
                            this.RateComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.JpegResolution_ValueChanged =
                            this.JpegResolutionComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.StreamType_ValueChanged =
                            this.StreamComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.InternetMode_ValueChanged =
                            this.InternetModeComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.Ssl_ValueChanged =
                            this.SslComboBox_SelectionChanged;
                        child_vm.AdvancedViewModel.Cipher_ValueChanged =
                            this.CipherComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.AutoTracking_ValueChanged =
                            this.AutoTrackingComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.ImageQuality_ValueChanged =
                            this.ImageQualityComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.AudioRecording_ValueChanged =
                            this.AudioRecordingComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.LinkedCamera_ValueChanged =
                            this.LinkedCameraComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.AVTimingCorrection_ValueChanged =
                            this.AVTimingCorrectionComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.MOR_ValueChanged =
                            this.MORComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.MORInit_ValueChanged =
                            this.MORInitComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.MORNormal_ValueChanged =
                            this.MORNormalComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.LiveTarget_ValueChanged =
                            this.LiveTargetComboBox_SelectionChanged;

                        child_vm.AdvancedViewModel.Compression_ValueChanged =
                            this.CompressionComboBox_SelectionChanged;
                    }
                }
                else
                {
                    vm.AdvancedViewModel.Rate_ValueChanged =
                        this.RateComboBox_SelectionChanged;
                    vm.AdvancedViewModel.JpegResolution_ValueChanged =
                        this.JpegResolutionComboBox_SelectionChanged;

                    vm.AdvancedViewModel.StreamType_ValueChanged =
                            this.StreamComboBox_SelectionChanged;

                    vm.AdvancedViewModel.InternetMode_ValueChanged =
                            this.InternetModeComboBox_SelectionChanged;

                    vm.AdvancedViewModel.Ssl_ValueChanged =
                        this.SslComboBox_SelectionChanged;

                    vm.AdvancedViewModel.Cipher_ValueChanged =
                        this.CipherComboBox_SelectionChanged;

                    vm.AdvancedViewModel.AutoTracking_ValueChanged =
                        this.AutoTrackingComboBox_SelectionChanged;

                    vm.AdvancedViewModel.ImageQuality_ValueChanged =
                        this.ImageQualityComboBox_SelectionChanged;

                    vm.AdvancedViewModel.AudioRecording_ValueChanged =
                        this.AudioRecordingComboBox_SelectionChanged;

                    vm.AdvancedViewModel.LinkedCamera_ValueChanged =
                            this.LinkedCameraComboBox_SelectionChanged;

                    vm.AdvancedViewModel.AVTimingCorrection_ValueChanged =
                            this.AVTimingCorrectionComboBox_SelectionChanged;

                    vm.AdvancedViewModel.MOR_ValueChanged =
                            this.MORComboBox_SelectionChanged;

                    vm.AdvancedViewModel.MORInit_ValueChanged =
                            this.MORInitComboBox_SelectionChanged;

                    vm.AdvancedViewModel.MORNormal_ValueChanged =
                            this.MORNormalComboBox_SelectionChanged;

                    vm.AdvancedViewModel.LiveTarget_ValueChanged =
                            this.LiveTargetComboBox_SelectionChanged;

                    vm.AdvancedViewModel.Compression_ValueChanged =
                        this.CompressionComboBox_SelectionChanged;
                }
            }
            #endregion

            // The full list is saved before the tree source is set, because the handlers and Next
            // use _registEquipmentList, including devices that are not shown in the tree.
            _registEquipmentList = equipmentList;
            // The grid was emptied at the top and stays empty until a tree node is selected.
            RegistTree.ItemsSource = parentList;
            // The item style is applied again only after the new source is in place. It was
            // cleared at the top so that rebinding starts from an empty tree.
            RegistTree.ItemContainerStyle = ResourceAssistant.GetResources("SettingTreeViewItemStyle") as System.Windows.Style;
        }

        #region 行ヘッダーの表示
        /// <summary>
        /// Runs as each row loads, but does not use the event's row: it rescans the whole grid each
        /// time, so the work grows with the number of rows.
        /// </summary>
        private void DataGridEquipmentList_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            int index = 1;
            // The cast needs every item to be an AdvancedSettingViewModel, which holds for the
            // lists RegistTree_SelectedItemChanged builds.
            foreach (AdvancedSettingViewModel vm in DataGridEquipmentList.ItemsSource)
            {
                if (vm.IsMaster)
                {
                    continue;
                }

                // Grid index 0 is the master row. The index starts at 1 and only moves forward for
                // non-master rows. If a row container is not yet generated, the grid is laid out
                // and scrolled to create it before the cell is hidden.
                if (vm.Live == (int)AdvancedSettingViewModel.LiveTargetType.JPEG)
                {
                    var row = (DataGridRow)DataGridEquipmentList.ItemContainerGenerator.ContainerFromIndex(index);
                    if (row == null)
                    {
                        DataGridEquipmentList.UpdateLayout();
                        DataGridEquipmentList.ScrollIntoView(DataGridEquipmentList.Items[index]);
                        row = (DataGridRow)DataGridEquipmentList.ItemContainerGenerator.ContainerFromIndex(index);
                    }
                    // Column 2 is the Port column, so rows whose live target is JPEG have their
                    // port cell hidden.
                    FrameworkElement combo = DataGridEquipmentList.Columns[2].GetCellContent(row);
                    // The cell content can still be null after scrolling, and the port cell is
                    // then left as it is.
                    if (combo != null)
                    {
                        combo.Visibility = Visibility.Hidden;
                    }
                }
                index++;
            }
        }
        #endregion


        /// <summary>
        /// Fills the grid for the selected node and sets the schedule area, the secure controls and
        /// the event recording combos from the recorder that owns the selection.
        /// </summary>
        private void RegistTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Any change of tree selection marks the child devices as needing a reboot.
            _needChildReboot = true;

            // A null selection, such as after the tree source is replaced, leaves the grid and the
            // other controls as they were, though the reboot flag has already been set.
            AdvancedSettingTreeNodeViewModel info = RegistTree.SelectedItem as AdvancedSettingTreeNodeViewModel;

            if (info != null)
            {
                ObservableCollection<AdvancedSettingViewModel> settingList = new ObservableCollection<AdvancedSettingViewModel>();

                //マスター登録用の特殊なビューモデルを先頭に格納
                AdvancedSettingViewModel masterRow = DeviceSettingAssistant.GetMasterRow();
                // The master row has no resolution list, so resolution cannot be set in bulk from
                // it.
                masterRow.Stream1ResolutionItem = null;

                // The master row gets the same sixteen handlers as the camera rows. A change on it
                // is what the handlers copy onto the checked rows.
                masterRow.Rate_ValueChanged =
                                    this.RateComboBox_SelectionChanged;

                masterRow.JpegResolution_ValueChanged =
                                    this.JpegResolutionComboBox_SelectionChanged;

                masterRow.StreamType_ValueChanged =
                                    this.StreamComboBox_SelectionChanged;

                masterRow.InternetMode_ValueChanged =
                                    this.InternetModeComboBox_SelectionChanged;

                masterRow.Ssl_ValueChanged =
                                    this.SslComboBox_SelectionChanged;
                masterRow.Cipher_ValueChanged =
                                    this.CipherComboBox_SelectionChanged;

                masterRow.AutoTracking_ValueChanged =
                                    this.AutoTrackingComboBox_SelectionChanged;

                masterRow.ImageQuality_ValueChanged =
                                    this.ImageQualityComboBox_SelectionChanged;

                masterRow.AudioRecording_ValueChanged =
                                    this.AudioRecordingComboBox_SelectionChanged;

                masterRow.LinkedCamera_ValueChanged =
                                        this.LinkedCameraComboBox_SelectionChanged;

                masterRow.AVTimingCorrection_ValueChanged =
                                        this.AVTimingCorrectionComboBox_SelectionChanged;

                masterRow.MOR_ValueChanged =
                                        this.MORComboBox_SelectionChanged;

                masterRow.MORInit_ValueChanged =
                                        this.MORInitComboBox_SelectionChanged;

                masterRow.MORNormal_ValueChanged =
                                        this.MORNormalComboBox_SelectionChanged;

                masterRow.LiveTarget_ValueChanged =
                                        this.LiveTargetComboBox_SelectionChanged;

                masterRow.Compression_ValueChanged =
                    this.CompressionComboBox_SelectionChanged;


                // The master row is added first, so grid index 0 is always the master row. The
                // port hiding in DataGridEquipmentList_LoadingRow relies on that position.
                settingList.Add(masterRow);


                //カメラ情報を格納
                if (info.Nodes.Count > 0)
                {
                    // Children without an advanced view model are left out, so the grid can have
                    // fewer camera rows than the node has children.
                    foreach (AdvancedSettingTreeNodeViewModel child in info.Nodes)
                    {
                        if (child.AdvancedViewModel != null)
                        {
                            settingList.Add(child.AdvancedViewModel);
                        }
                    }
                }
                else if(info.AdvancedViewModel != null)
                {
                    // A device with no children shows its own row, which is where SetTreeView hung
                    // its handlers.
                    settingList.Add(info.AdvancedViewModel);
                }

                // The schedule follows the recorder that owns the selection, whether the recorder
                // itself or one of its cameras is selected. It is hidden when that recorder has no
                // schedule view.
                AdvancedSettingTreeNodeViewModel parent = info.Parent == null ? info : info.Parent;
                if (parent != null && parent.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Recorder)
                {
                    if (parent.SchView != null)
                    {
                        ScheduleArea.Visibility = Visibility.Visible;
                        // The schedule controls bind to the recorder's own schedule view model, so
                        // edits there go straight to that recorder node.
                        ScheduleArea.DataContext = parent.SchView;
                    }
                    else
                    {
                        ScheduleArea.Visibility = Visibility.Collapsed;
                    }

                }
                else
                {
                    ScheduleArea.Visibility = Visibility.Collapsed;
                }

                // The secure controls and event combos follow the selected node's own RecorderInfo
                // when it has one, and otherwise its parent's. A node with neither leaves them as
                // the last selection set them.
                if (info.RecorderInfo != null)
                {
                    // SecureHttp
                    if (info.RecorderInfo.CatalogName == "NX400" && info.IsSecureActivate == true)
                    {
                        // The secure switch is shown only for the one catalog name tested here,
                        // and only when secure mode is activated on that device.
                        this.SecureShButton.Visibility = Visibility.Visible;
                        this.SecureTextBlock.Visibility = Visibility.Visible;

                        if (SecureShButton.IsChecked != info.IsSecure)
                        {
                            SecureShButton.IsChecked = info.IsSecure;
                        }
                    }
                    else
                    {
                        SecureShButton.Visibility = Visibility.Collapsed;
                        SecureTextBlock.Visibility = Visibility.Collapsed;
                    }
                    // SecureHttp

                    //NX400の場合は、イベントレコーディングのスケジュールが無効に
                    if (info.RecorderInfo.CatalogName == "NX400")
                    {
                        // For that catalog name all twelve event recording combos are disabled.
                        // Any other recorder enables them again, so a disabled state does not
                        // stick to the next recorder selected.
                        ChangeEventRecEnable(false);
                    }
                    else
                    {
                        ChangeEventRecEnable(true);
                    }
                }
                else if (info.Parent != null)
                {
                    // SecureHttp
                    if (info.Parent.RecorderInfo.CatalogName == "NX400" && info.Parent.IsSecureActivate == true)
                    {
                        // Same rules as above, read from the parent when the selected node has no
                        // RecorderInfo of its own.
                        this.SecureShButton.Visibility = Visibility.Visible;
                        this.SecureTextBlock.Visibility = Visibility.Visible;

                        if (SecureShButton.IsChecked != info.Parent.IsSecure)
                        {
                            SecureShButton.IsChecked = info.Parent.IsSecure;
                        }
                    }
                    else
                    {
                        SecureShButton.Visibility = Visibility.Collapsed;
                        SecureTextBlock.Visibility = Visibility.Collapsed;
                    }
                    // SecureHttp

                    //NX400の場合は、イベントレコーディングのスケジュールが無効に
                    if (info.Parent.RecorderInfo.CatalogName == "NX400")
                    {
                        ChangeEventRecEnable(false);
                    }
                    else
                    {
                        ChangeEventRecEnable(true);
                    }
                }

                // The source is replaced after the schedule visibility is set, so SetTotalBitrate
                // below sees both the new rows and the current visibility.
                DataGridEquipmentList.ItemsSource = settingList;

                // The total bitrate is recalculated for the new rows. SetTotalBitrate does nothing
                // while the schedule area is hidden, so TotalBitRate keeps its previous text then.
                this.SetTotalBitrate();
            }
        }

        /// <summary>
        /// Enables or disables the start and end hour and minute combos of all three event
        /// recording periods together, twelve combos in all.
        /// </summary>
        private void ChangeEventRecEnable(bool enable)
        {
            cmbEventRec1StartHour.IsEnabled = enable;
            cmbEventRec1StartMinute.IsEnabled = enable;
            cmbEventRec1EndHour.IsEnabled = enable;
            cmbEventRec1EndMinute.IsEnabled = enable;

            cmbEventRec2StartHour.IsEnabled = enable;
            cmbEventRec2StartMinute.IsEnabled = enable;
            cmbEventRec2EndHour.IsEnabled = enable;
            cmbEventRec2EndMinute.IsEnabled = enable;

            cmbEventRec3StartHour.IsEnabled = enable;
            cmbEventRec3StartMinute.IsEnabled = enable;
            cmbEventRec3EndHour.IsEnabled = enable;
            cmbEventRec3EndMinute.IsEnabled = enable;
        }


        /// <summary>
        /// This sums the bitrate of every non-master row. A row is skipped when its rate or its
        /// bitrate combination is not found in the camera settings table. An empty grid gives 0.
        /// </summary>
        private void SetTotalBitrate()
        {
            if (ScheduleArea.Visibility != Visibility.Visible)
            {
                return;
            }

            if (DataGridEquipmentList.ItemsSource == null)
            {
                return;
            }
            long total = 0;
            foreach (AdvancedSettingViewModel vm in DataGridEquipmentList.ItemsSource)
            {
                if (vm.IsMaster)
                {
                    continue;
                }

                int x = 0;
                int y = 0;
                // Width and height stay 0 when the resolution ID is unknown, and the bitrate is
                // then looked up for a 0 by 0 size.
                var resolutionByID = CameraSettingManager.Instance.GetResolutionByID(vm.Stream1Resolution);
                if (resolutionByID != null)
                {
                    x = resolutionByID.width;
                    y = resolutionByID.height;
                }
                // The grid stores a rate value, but the bitrate table is keyed by rate ID, so the
                // value is mapped to its ID first.
                var rateByVal = CameraSettingManager.Instance.GetRateByVal(vm.Rate);

                if (rateByVal == null)
                {
                    continue;
                }

                var bitRate = CameraSettingManager.Instance.GetBitRate(vm.SearchModelName, vm.CompressionTechnology, x, y,
                                                   vm.ImageQuality, rateByVal.id, 0);

                if (bitRate == null)
                {
                    continue;
                }

                // For example, a grid with the master row and two camera rows whose bitrates are
                // 2048 and 1024 shows 3072. The master row adds nothing.
                total += bitRate.value;
            }

            // The total is written as a plain number with no unit text.
            TotalBitRate.Text = total.ToString();
        }

        /// <summary>
        /// Merges the tree into the full device list, builds a CGI list for each device or recorder
        /// child, and hands the list and the bin map to the owner.
        /// </summary>
        private void NextBtn_Click(object sender, RoutedEventArgs e)
        {
            // Build a map from NodeID to node from the full equipment list. Duplicate NodeIDs keep
            // the first entry.
            Dictionary<int, AdvancedSettingTreeNodeViewModel> registOriginal = new Dictionary<int, AdvancedSettingTreeNodeViewModel>();
            foreach (AdvancedSettingTreeNodeViewModel registVM in _registEquipmentList)
            {
                if (registOriginal.ContainsKey(registVM.NodeID) == false)
                {
                    registOriginal.Add(registVM.NodeID, registVM);
                }
            }

            //現在の編集内容でOriginalを更新
            Dictionary<int, AdvancedSettingTreeNodeViewModel> editedList = new Dictionary<int, AdvancedSettingTreeNodeViewModel>();
            // The tree holds only the checked top-level nodes. Those edited nodes replace the
            // matching originals by NodeID. Unchecked equipment is still sent with its unedited
            // copy.
            foreach (var node in RegistTree.ItemsSource)
            {
                // The tree nodes are the same objects SetTreeView also put into
                // _registEquipmentList, so for a shown device the merge picks that same instance.
                AdvancedSettingTreeNodeViewModel vm = node as AdvancedSettingTreeNodeViewModel;
                if (editedList.ContainsKey(vm.NodeID) == false)
                {
                    editedList.Add(vm.NodeID, vm);
                }
            }

            // Holds each device once, because registOriginal already dropped repeated NodeIDs.
            List<AdvancedSettingTreeNodeViewModel> registMergeList = new List<AdvancedSettingTreeNodeViewModel>();

            // The merged list keeps the order of _registEquipmentList, because it is built by
            // walking registOriginal.
            foreach (KeyValuePair<int, AdvancedSettingTreeNodeViewModel> original in registOriginal)
            {
                if (editedList.ContainsKey(original.Key))
                {
                    registMergeList.Add(editedList[original.Key]);
                }
                else
                {
                    registMergeList.Add(original.Value);
                }
            }

            // The host addresses are resolved once here and reused for every device in the loop.
            IPAddress[] localAddresses = Dns.GetHostAddresses(Dns.GetHostName());

            foreach (AdvancedSettingTreeNodeViewModel vm in registMergeList)
            {
                // A device that is not a recorder gets one CGI list built from its own row. A
                // recorder gets none of its own, and each of its children gets a list instead.
                if (vm.EquipmentType != DeviceEditorDataModel.EquipmentSettingType.Recorder)
                {
                    if (vm.AdvancedViewModel != null)
                    {
                        //機器と同じネットワークにあるPCのアドレスを探す
                        string localAddress = string.Empty;
                        string networkPrefix = vm.IpAddress.Remove(vm.IpAddress.IndexOf(".") + 1);
                        // Only IPv4 local addresses are checked. The first one that starts with
                        // the same prefix wins. If none match, localAddress stays empty and is
                        // still passed on.
                        foreach (IPAddress address in localAddresses)
                        {
                            if (address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // Addresses are compared as text, so only the leading characters
                                // up to the first dot decide the match.
                                string addressText = address.ToString();
                                if (addressText.StartsWith(networkPrefix))
                                {
                                    localAddress = addressText;
                                    break;
                                }
                            }
                        }

                        // -1 is passed in place of an encoder channel ID for devices that are not
                        // recorders. Recorder children instead get their own EncChannelId below.
                        vm.Cgis = DeviceSettingAssistant.GetCameraCgiList(vm.AdvancedViewModel, localAddress, -1);

                        // A device with children also passes those nodes and its own list to
                        // CreateCgiListForEachChannel.
                        if (vm.Nodes.Count >= 1)
                        {
                            DeviceSettingAssistant.CreateCgiListForEachChannel(vm.EquipmentType, vm.Nodes, vm.Cgis);
                        }
                    }
                }
                else
                {
                    foreach (AdvancedSettingTreeNodeViewModel childvm in vm.Nodes)
                    {
                        // Children without an advanced view model get no CGI list.
                        if (childvm.AdvancedViewModel != null)
                        {
                            // The recorder's IP is passed where other devices pass the PC address,
                            // together with the child's encoder channel ID.
                            childvm.Cgis = DeviceSettingAssistant.GetCameraCgiList(
                                      childvm.AdvancedViewModel
                                      , vm.IpAddress
                                      , childvm.CamModel.EncChannelId);
                        }
                    }
                }
            }

            // Nothing moves to the send screen unless the owner has set this delegate. The CGI
            // lists are still built first either way.
            if (this._delegateGoToSendConfigDisplay != null)
            {
                // The owner gets every device, shown in the tree or not, in _registEquipmentList
                // order.
                this._delegateGoToSendConfigDisplay(registMergeList, this._recorderPropertieDic);
            }
        }

        /// <summary>
        /// Only notifies the owner. The copies and the bin map held here are left as they are until
        /// a later SetTreeView replaces them.
        /// </summary>
        private void BackBtn_Click(object sender, RoutedEventArgs e)
        {
            if (this._delegateBackToCameraRegistDisplay != null)
            {
                this._delegateBackToCameraRegistDisplay();
            }
        }

        /// <summary>
        /// Opens the MOR setting dialog for the clicked grid row, with a connection chosen from the
        /// parent device type and the row's live target, and stores the result per channel on the
        /// parent device.
        /// </summary>
        private void BtnMorSetting_Click(object sender, RoutedEventArgs e)
        {
            // The clicked row's view model provides both the channel and its parent device. The
            // channel's saved MOR list is passed on, or an empty list if there is none.
            AdvancedSettingViewModel targetVM = (sender as FrameworkElement).DataContext as AdvancedSettingViewModel;

            // When the channel already has a list, that stored list object itself is handed to the
            // dialog.
            List<PCMORSettingModel> pcMORInfoList_EachChannel = new List<PCMORSettingModel>();
            if (targetVM.ParentDeviceInfo.PcMORInfoList.ContainsKey(targetVM.DeviceInfo.ChannelId) == true)
            {
                pcMORInfoList_EachChannel = targetVM.ParentDeviceInfo.PcMORInfoList[targetVM.DeviceInfo.ChannelId];
            }

            // Defaults used when no case below fills them in: no host, port 0, channel 0 and empty
            // names.
            HttpConnection httpConnection = new HttpConnection("", 0, false, HttpConnection.AuthenticationType.Digest);
            string equipmentType = "";
            int channelID = 0;
            string catalogName = "";
            string deviceName = "";
            SystemSettingModel systemSetting = null;
            // If reading the system settings fails, the failure is only logged. systemSetting
            // stays null, and the HttpConnection calls below read its proxy fields.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting) != (int)Lorvolin.Bus.Asx.Logic.AsDB.RetValue.OK)
            {
                APLog.Print("EquipmentCatalogSetting.GetEquipmentCatalogSetting()",
                            APLog.LogLevel.ERROR, "設定取得失敗");
            }

            // The switch keys on the parent device's type, not on the row's own device.
            switch (targetVM.ParentDeviceInfo.EquipmentType)
            {
                case DeviceEditorDataModel.EquipmentSettingType.Recorder:
                    // On a recorder with JPEG live, the connection goes to the recorder address on
                    // port 60000 plus the channel ID. For example, channel 3 uses 60003. With
                    // Streaming it goes straight to the camera's own address and HTTP port. Both
                    // use the camera credentials.
                    if (targetVM.Live == (int)AdvancedSettingViewModel.LiveTargetType.JPEG)
                    {
                        equipmentType = "Recorder";
                        channelID = targetVM.DeviceInfo.ChannelId;
                        catalogName = targetVM.ParentDeviceInfo.RecorderInfo.CatalogName;
                        httpConnection = new HttpConnection(
                            targetVM.ParentDeviceInfo.IpAddress,
                            60000 + targetVM.DeviceInfo.ChannelId,
                            systemSetting.HttpProxyAddress,
                            systemSetting.HttpProxyPortNo,
                            targetVM.ParentDeviceInfo.ProxyFlag,
                            targetVM.DeviceInfo.CameraLogId,
                            SecureStringConverter.Encode(targetVM.DeviceInfo.CameraLogPass),
                            targetVM.ParentDeviceInfo.SslFlag, HttpConnection.AuthenticationType.Digest);
                    }
                    else
                    {
                        equipmentType = "Camera";
                        channelID = targetVM.DeviceInfo.ChannelId;
                        catalogName = targetVM.DeviceInfo.CatalogName;
                        httpConnection = new HttpConnection(
                            targetVM.DeviceInfo.IPAddress, targetVM.DeviceInfo.HttpPortNo,
                            systemSetting.HttpProxyAddress,
                            systemSetting.HttpProxyPortNo,
                            targetVM.ParentDeviceInfo.ProxyFlag,
                            targetVM.DeviceInfo.CameraLogId,
                            SecureStringConverter.Encode(targetVM.DeviceInfo.CameraLogPass),
                            targetVM.ParentDeviceInfo.SslFlag, HttpConnection.AuthenticationType.Digest);
                    }
                    break;
                case DeviceEditorDataModel.EquipmentSettingType.CentralMonitoring:
                    // For central monitoring, only catalog names containing these two strings get
                    // a connection. It is built to the parent device with the parent's login, and
                    // uses the encoder channel ID. Other catalog names open the window with the
                    // empty connection.
                    if (targetVM.DeviceInfo.CatalogName.Contains("GXE500") || targetVM.DeviceInfo.CatalogName.Contains("GXE100"))
                    {
                        equipmentType = "Encoder";
                        channelID = targetVM.DeviceInfo.EncChannelId;
                        catalogName = targetVM.ParentDeviceInfo.RecorderInfo.CatalogName;
                        httpConnection = new HttpConnection(
                            targetVM.ParentDeviceInfo.IpAddress,
                            targetVM.ParentDeviceInfo.HttpPort,
                            systemSetting.HttpProxyAddress,
                            systemSetting.HttpProxyPortNo,
                            targetVM.ParentDeviceInfo.ProxyFlag,
                            targetVM.ParentDeviceInfo.RecorderInfo.EquipmentLoginId,
                            SecureStringConverter.Encode(targetVM.ParentDeviceInfo.RecorderInfo.EquipmentLoginPass),
                            targetVM.ParentDeviceInfo.SslFlag, HttpConnection.AuthenticationType.Digest);
                    }
                    break;
                case DeviceEditorDataModel.EquipmentSettingType.Camera:
                    break;
                default:
                    // Any other equipment type returns without opening the window. The Camera type
                    // opens it with empty connection values.
                    return;
            }
            // The device name is the row's camera name for every type that gets this far.
            deviceName = targetVM.DeviceInfo.CameraName;


            MORSettingWindow morSettingWindow = new MORSettingWindow(
                pcMORInfoList_EachChannel, equipmentType, channelID, catalogName, httpConnection, deviceName);
            // The dialog is modal and owned by the window from SetTreeView, so it stays above this
            // screen and blocks it until closed.
            morSettingWindow.Owner = this._window;
            morSettingWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Execution waits here until the dialog closes, so the result check below sees its
            // final state.
            morSettingWindow.ShowDialog();

            // The channel's MOR list is replaced only when the dialog is accepted. A cancelled
            // dialog leaves it as it was.
            if (morSettingWindow.DialogResult == true)
            {
                if (targetVM.ParentDeviceInfo.PcMORInfoList.ContainsKey(targetVM.DeviceInfo.ChannelId) == false)
                {
                    targetVM.ParentDeviceInfo.PcMORInfoList.Add(targetVM.DeviceInfo.ChannelId, morSettingWindow.PCMORInfoList);
                }
                else
                {
                    targetVM.ParentDeviceInfo.PcMORInfoList[targetVM.DeviceInfo.ChannelId] = morSettingWindow.PCMORInfoList;
                }
            }
        }

        /// <summary>
        /// For a recorder or one of its cameras, hands the current settings to the owner, runs the
        /// external property editor on the recorder's bin file and waits for it, then reads the
        /// file back into the camera rows and the schedule. The UI thread is blocked while the
        /// editor runs.
        /// </summary>
        private void SettingApplicationButton_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, the button does nothing.
            if (RegistTree.SelectedItem == null)
            {
                //処理なし

            }
            else
            {
                AdvancedSettingTreeNodeViewModel registSelectedInfo = RegistTree.SelectedItem as AdvancedSettingTreeNodeViewModel;
                // A camera node resolves to its recorder, so the button acts the same from either.
                AdvancedSettingTreeNodeViewModel parent = registSelectedInfo.Parent == null ? registSelectedInfo : registSelectedInfo.Parent;

                // If the owning device is not a recorder, the button does nothing.
                if (parent.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Recorder)
                {
                    // Model ID 0 means no property editor is known for this recorder, so the
                    // button does nothing.
                    var ret = DeviceSettingAssistant.GetRecorderModelIDForSetBin(parent.ModelName);
                    if (ret != 0)
                    {
                        try
                        {
                            // BPの起動
                            String runAsAdmin = "False";
                            String language = GetLang();
                            String destination = GetDestination();
                            String modelType = "";

                            // Only the four listed model IDs get a model type argument. Any other
                            // model passes an empty string.
                            switch (DeviceSettingAssistant.GetRecorderModelIDForSetBin(parent.RecorderInfo.DispCatalogName))
                            {
                                case 20000: modelType = "Nd4V55x"; break;

                                case 20002: modelType = "Nv2V170"; break;
                                case 20001: modelType = "Nv3V170"; break;
                                case 20011: modelType = "Nx4V100"; break;
                            }

                            // The bin file must already be registered under the recorder's MAC
                            // address. A missing key throws, and the catch below only logs it.
                            String fileName = _recorderPropertieDic[parent.RecorderInfo.MacAddress].BinFilePath;
                            String clsid = "{BCE0956B-70FF-46FA-80D5-FCD602E7483A}";
                            // runParam is six space-separated values in this order: run-as-admin
                            // flag, language, destination, class ID, model type and bin file path.
                            // An empty model type leaves two spaces next to each other in its
                            // place.
                            String runParam = String.Format("{0} {1} {2} {3} {4} {5}", runAsAdmin, language, destination, clsid, modelType, fileName);
                            // The editor path is built from the assembly path, with the executable
                            // in a PropEditor subfolder.
                            String targetAssemblyPath = ConstantManager.GetAssemblyPath() + "\\PropEditor\\PropEditor.exe";

                            // The reader is created before the editor runs but used only after it
                            // exits.
                            RecorderBinFileComponent recorderBinFile = new RecorderBinFileComponent();
                            // Fresh system settings and both equipment lists are read from the
                            // database only to pass them to the write callback.
                            SystemSettingModel systemSetting = new SystemSettingModel();
                            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);
                            Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
                            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipmentList);
                            Collection<EquipmentModel> offlineEquipmentList = new Collection<EquipmentModel>();
                            ASDBRemoteObjectManager.Instance.ASDB.GetOffLineEquipmentInfoAllList(ref offlineEquipmentList);
                            Dictionary<string, string> settingResultList = new Dictionary<string, string>();
                            ObservableCollection<AdvancedSettingTreeNodeViewModel> recorders = new ObservableCollection<AdvancedSettingTreeNodeViewModel>();
                            // The collection holds the recorder node itself, so the callback works
                            // on the same object this screen shows.
                            recorders.Add(parent);

                            // 現在の設定値をProppertyエディタへ渡す
                            this._delegateSetBin(this._recorderPropertieDic);
                            this._delegateSetNonRegistCameraForRecorderCameraList(recorders);
                            this._delegateWriteRecorderSetting(parent, equipmentList, offlineEquipmentList, settingResultList, systemSetting, false);

                            // exeファイル起動
                            Process process = Process.Start(targetAssemblyPath, runParam);
                            process.WaitForExit();

                            bool isBinFileError;
                            // The bin data is replaced with a fresh read of the same file.
                            // isBinFileError is not checked.
                            _recorderPropertieDic[parent.RecorderInfo.MacAddress] = recorderBinFile.ReadBinFile(parent.RecorderInfo.DispCatalogName, parent.RecorderInfo.VersionNo, _recorderPropertieDic[parent.RecorderInfo.MacAddress].BinFilePath, out isBinFileError);
                            // The same dictionary is passed to every GetCameraData call and then
                            // by reference to GetSchedule.
                            Dictionary<int, bool> cascadeCheckeds = new Dictionary<int, bool>();

                            // Each camera's resolution, rate, quality and audio settings are
                            // updated from the values read back from the bin file, one channel at
                            // a time. The combo lists themselves are not rebuilt, and their return
                            // values are discarded.
                            foreach (var node in parent.Nodes)
                            {
                                // Bin data is looked up by the camera model's channel ID.
                                int channelId = node.CamModel.ChannelId;

                                int resolutionId = 0;
                                string cameraTitle = string.Empty;
                                string modelName = string.Empty;
                                string internetMode = string.Empty;
                                int rec_compress = 0;
                                string catalogName = string.Empty;
                                string openedCatalogName = string.Empty;
                                string vsTLibModelName = string.Empty;
                                int recId = 0;
                                int cameraType = 0;
                                int rate = 0;
                                int quality = 0;
                                int audioRecord = 0;

                                // The bin properties are read here under parent.MacAddress, while
                                // the refresh above stored them under RecorderInfo.MacAddress.
                                RecorderBinFileComponent.GetCameraData(
                                    ret,
                                    _recorderPropertieDic[parent.MacAddress].BinProperties,
                                    channelId,
                                    out resolutionId,
                                    out cameraTitle,
                                    out modelName,
                                    out internetMode,
                                    out rec_compress,
                                    out catalogName,
                                    out openedCatalogName,
                                    out vsTLibModelName,
                                    out cameraType,
                                    out recId,
                                    out rate,
                                    out quality,
                                    out audioRecord,
                                    cascadeCheckeds);

                                // BPから参照したデータを元にPCに表示されているカメラの情報を更新する．
                                // 設定アプリで設定可能な項目のみ変わるはず
                                int regionID = 0;
                                // regionID receives the width and rateID the height, as in the
                                // compression handler.
                                int rateID = 0;
                                // The recorder parameter for this recording ID gives the
                                // resolution ID. Its width and height are used to look up camInfo
                                // limits.
                                recparameter camRecParam = CameraSettingManager.Instance.GetRecParamRecId(
                                                ret, recId);

                                // When no parameter is found for recId, width and height stay 0.
                                if (camRecParam != null)
                                {
                                    var resolutionByID =
                                                CameraSettingManager.Instance.GetResolutionByID(camRecParam.resolutionid);
                                    if (resolutionByID != null)
                                    {
                                        regionID = resolutionByID.width;
                                        rateID = resolutionByID.height;
                                    }
                                }
                                // camInfo combines the row's current compression with the size
                                // read back from the bin file.
                                CameraSettingManager.CamInfo camInfo =
                                    CameraSettingManager.Instance.GetCamInfo(node.AdvancedViewModel.SearchModelName,
                                                                             node.AdvancedViewModel.CompressionTechnology,
                                                                             regionID, rateID, 0);

                                // BPの値をもとにGUIの値を変更する。これにあたり必要な情報はBP内から抽出する。（コンボボックスの情報自体はGUIが持っている）                                
                                // 対象バージョン、型番（SearchModelName）、圧縮方法
                                var camRec = CameraSettingManager.Instance.GetRecParamRecId(ret, recId);

                                // recId is replaced by the resolution ID of its parameter before
                                // being corrected against the resolution list and stored as
                                // Stream1Resolution.
                                if (camRec != null)
                                {
                                    recId = camRec.resolutionid;
                                }

                                // Each helper is used for its ref argument only: recId, rate and
                                // quality may come back changed when the bin value is not on
                                // offer. Model ID 0 is passed for the resolution lookup.
                                DeviceSettingAssistant.GetMpegH264Resolution(
                                            node.AdvancedViewModel.SearchModelName,
                                            (CompressType)node.AdvancedViewModel.CompressionTechnology, 0,
                                            0, node.AdvancedViewModel, 0, ref recId, camInfo != null ? camInfo.resolution : null);
                                DeviceSettingAssistant.GetRate(
                                            node.AdvancedViewModel.SearchModelName,
                                            (CompressType)node.AdvancedViewModel.CompressionTechnology, 0, 0, ref rate, camInfo != null ? camInfo.rate : null);
                                DeviceSettingAssistant.GetQuality(
                                            node.AdvancedViewModel.SearchModelName,
                                            (CompressType)node.AdvancedViewModel.CompressionTechnology, 0, 0, ref quality, camInfo != null ? camInfo.quality : null);
                                if (camInfo != null && camInfo.isecording == true)
                                {
                                    node.AdvancedViewModel.AudioRecording = audioRecord;
                                }
                                // The corrected values are written to the row in this order:
                                // resolution, rate, quality, then audio.
                                node.AdvancedViewModel.Stream1Resolution = recId;
                                node.AdvancedViewModel.Rate = rate;
                                node.AdvancedViewModel.ImageQuality = quality;
                                node.AdvancedViewModel.AudioRecording = audioRecord;

                            }

                            // 録画スケジュール更新
                            ScheduleDataModel scheduleData = new ScheduleDataModel();
                            // The schedule is rebuilt from the same bin data. The pre-recording
                            // time list depends on whether the model ID is 20000.
                            recorderBinFile.GetSchedule(ret, ref scheduleData, _recorderPropertieDic[parent.RecorderInfo.MacAddress].BinProperties, ref cascadeCheckeds);
                            // A new schedule view model replaces the parent's, so its time lists
                            // are filled in on the next lines.
                            parent.SchView = scheduleData.GetScheduleViewModel();
                            parent.SchView.EventRecordingTimeList = DeviceSettingAssistant.MakeEventRecTimeList();
                            if (ret == 20000)
                            {
                                parent.SchView.PreRecordingTimeList = DeviceSettingAssistant.MakePreRecTimeList_ND400();
                            }
                            else
                            {
                                parent.SchView.PreRecordingTimeList = DeviceSettingAssistant.MakePreRecTimeList_NV300();
                            }
                            // The area is rebound because it still points at the parent's previous
                            // schedule view model.
                            ScheduleArea.DataContext = parent.SchView;
                        }
                        catch (Exception ex)
                        {
                            // Any exception, such as a missing bin entry or a failed editor start,
                            // is logged at INFO level. Rows already updated before the failure
                            // keep their new values.
                            APLog.PrintEx("ASM300", APLog.LogLevel.INFO, "Error : " + ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only "zh-CN" is shortened to "zh" for the editor argument. Other values from the
        /// registry are passed as they are.
        /// </summary>
        private String GetLang()
        {
            String ret = "ja";

            // This reads LanguageSetting, while the constructor and GetDestination read
            // LanguageDefault.
            string str = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting",
                                                            "LanguageSetting");
            ret = str;
            // Bin-Editorの拡張子で中国はzh

            if (ret.Equals("zh-CN") == true)
            {
                ret = "zh";
            }

            return ret;
        }

        /// <summary>
        /// This maps the default language to a destination code: "ja" to "J", "zh-CN" to "CH", and
        /// anything else to "P".
        /// </summary>
        private String GetDestination()
        {
            string ret = "J";
            switch (RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting",
                                                 "LanguageDefault"))
            {
                case "ja":
                    // ja
                    ret = "J";
                    break;
                case "zh-CN":
                    // zh-CN
                    ret = "CH";
                    break;
                default:
                    ret = "P";
                    break;
            }

            return ret;
        }


        #region 各列の「ALL」チェック時の動作

        /// <summary>
        /// The header check box sets the check on every non-master row in the current grid, to
        /// match its own state.
        /// </summary>
        private void AllCheckBox_CheckChanged(object sender, RoutedEventArgs e)
        {
            // An indeterminate header state counts as unchecked, because only IsChecked == true
            // checks the rows.
            CheckBox chkbox = sender as CheckBox;

            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            // The flag is set even when the grid has no source.
            this._needChildReboot = true;

            if (list == null)
            {
                return;
            }

            foreach (AdvancedSettingViewModel vm in list)
            {
                if (vm.IsMaster)
                {
                    continue;
                }
                vm.IsChecked = chkbox.IsChecked == true;
            }

        }
        #endregion

        /// <summary>
        /// Pressing Enter in the master row's port cell copies its port to every checked row. Other
        /// keys, and any key in other rows, change nothing.
        /// </summary>
        private void PortNumberTextColumn_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a master row copies anything. Typing in the port box of any other row does
            // nothing here.
            AdvancedSettingViewModel masterRow = (AdvancedSettingViewModel)((TextBox)sender).DataContext;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;
            if (masterRow.IsMaster && list != null && e.Key == Key.Return)
            {
                //Enterが押されたら、チェックしてある項目に値をコピー
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster)
                    {
                        continue;
                    }
                    if (vm.IsChecked)
                    {
                        // Unlike the combo handlers, the port is copied to every checked row
                        // without checking any list.
                        vm.PortNumber = masterRow.PortNumber;
                    }
                }
            }
        }

        #region 各列のコンボボックスを変更した場合の処理

        /// <summary>
        /// The title is written to the tree node, its view model and its camera model, so the name
        /// stays the same wherever it is read. It is matched by reference to the edited row's view
        /// model.
        /// </summary>
        private void ASMCameraTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            this._needChildReboot = true;
            TextBox box = sender as TextBox;
            if (box != null)
            {
                string changeText = box.Text;

                // The master row belongs to no tree node, so typing in its title changes nothing.
                AdvancedSettingViewModel vm = box.DataContext as AdvancedSettingViewModel;
                //末端のみを対象にタイトルを変更
                AdvancedSettingTreeNodeViewModel selectedItem = this.RegistTree.SelectedItem as AdvancedSettingTreeNodeViewModel;

                if (vm != null && selectedItem != null)
                {
                    //選択中のレコーダがレコーダ単体を指す直接親か、末端の親かを判定
                    if (selectedItem.Nodes.Count != 0)
                    {
                        // Only rows of the selected node are searched, which are the rows the grid
                        // is showing.
                        foreach (AdvancedSettingTreeNodeViewModel child in selectedItem.Nodes)
                        {
                            if (child.AdvancedViewModel == vm)
                            {
                                vm.AsmCameraTitle = changeText;
                                child.CameraName = changeText;

                                // When CamModel is null, the name is kept only on the node and on
                                // the row.
                                if (child.CamModel != null)
                                {
                                    child.CamModel.CameraName = changeText;
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (selectedItem.AdvancedViewModel == vm)
                        {
                            vm.AsmCameraTitle = changeText;
                            selectedItem.CameraName = changeText;

                            if (selectedItem.CamModel != null)
                            {
                                selectedItem.CamModel.CameraName = changeText;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// For central monitoring, a rate change is passed on to the matching top-level device by
        /// IP address. It is also passed to that device's children whose rate list contains the
        /// value. Only the first matching device is updated.
        /// </summary>
        private void RateComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // Unlike the other combo handlers, this does not branch on IsMaster: a master rate
            // change is not copied to checked rows, and every call ends by updating the total.
            AdvancedSettingViewModel vm = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            if (vm.ParentDeviceInfo != null && vm.ParentDeviceInfo.EquipmentType
                == DeviceEditorDataModel.EquipmentSettingType.CentralMonitoring)
            {
                //グローバルコンテキストから親レコーダの子カメラのアドバンスドVMを特定する
                foreach (
                    AdvancedSettingTreeNodeViewModel treevm in RegistTree.ItemsSource)
                {
                    if (treevm.AdvancedViewModel != null
                        && treevm.AdvancedViewModel.ParentDeviceInfo != null
                        && vm.ParentDeviceInfo.IpAddress == treevm.AdvancedViewModel.ParentDeviceInfo.IpAddress)
                    {
                        treevm.AdvancedViewModel.Rate = vm.Rate;

                        foreach (var childTreevm in treevm.Nodes)
                        {
                            // Children without a rate list keep their own rate.
                            if (childTreevm.AdvancedViewModel.RateItem != null)
                            {
                                foreach (var row in childTreevm.AdvancedViewModel.RateItem.Rows)
                                {
                                    // ItemArray holds both the text and the value of a row.
                                    // Contains with a boxed int matches the int value column, and
                                    // a master value not in the list is skipped.
                                    if (((DataRow)row).ItemArray.Contains(vm.Rate))
                                    {
                                        // For example, master rate 15 is copied only to children
                                        // whose rate list has a row with value 15.
                                        childTreevm.AdvancedViewModel.Rate = vm.Rate;
                                    }
                                }
                            }

                        }
                        break;
                    }
                }
            }
            this.SetTotalBitrate();
        }

        /// <summary>
        /// This handler and the ones like it apply a master-row change only to checked rows that
        /// have a list containing the new value. Rows without a list, or without the value, keep
        /// their own setting.
        /// </summary>
        private void JpegResolutionComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            // A change on a camera row only sets the reboot flag.
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.JpegResolutionItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.JpegResolutionItem.Rows)
                    {
                        // For example, if the master picks value 3 and a row's list has values 1,
                        // 2 and 3, the row is set to 3. With only 1 and 2 the row keeps its own
                        // value.
                        if (((DataRow)row).ItemArray.Contains(masterRow.JpegResolution))
                        {
                            vm.JpegResolution = masterRow.JpegResolution;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A master change copies the stream type to checked rows that offer it. A change on a row,
        /// or on the master while the grid has no source, corrects that row's resolution for the
        /// new stream type.
        /// </summary>
        private void StreamComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.StreamTypeItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.StreamTypeItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.StreamType))
                        {
                            vm.StreamType = masterRow.StreamType;
                        }
                    }
                }
            }
            else
            {
                // Unlike the compression handler, this passes the display catalog name, model ID 0
                // and no camInfo limits. Only the ref value is kept, and the row's resolution list
                // is not replaced.
                int streamResolutionID = masterRow.Stream1Resolution;
                DeviceSettingAssistant.GetMpegH264Resolution(
                    masterRow.DeviceInfo.DispCatalogName,
                    (CompressType)masterRow.CompressionTechnology, 0,
                    0, masterRow, 0, ref streamResolutionID, null);

                masterRow.Stream1Resolution = streamResolutionID;
            }

        }

        /// <summary>
        /// Copies the master's internet mode to checked rows whose internet mode list contains it.
        /// A change on a camera row only sets the reboot flag.
        /// </summary>
        private void InternetModeComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.InterNetModeItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.InterNetModeItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.InterNetMode))
                        {
                            vm.InterNetMode = masterRow.InterNetMode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SSL is copied only to rows that have an SSL list, which SetTreeView and the live target
        /// handler build only when their model and live target test passes.
        /// </summary>
        private void SslComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.SSLItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.SSLItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.SSL))
                        {
                            vm.SSL = masterRow.SSL;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only rows given a cipher list, which SetTreeView builds for model 20011, take the
        /// master's cipher.
        /// </summary>
        private void CipherComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.CipherItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.CipherItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.Cipher))
                        {
                            vm.Cipher = masterRow.Cipher;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rows get an auto tracking list when the live target handler rebuilds them. Rows without
        /// one are skipped.
        /// </summary>
        private void AutoTrackingComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.AutoTrackingItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.AutoTrackingItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.AutoTracking))
                        {
                            vm.AutoTracking = masterRow.AutoTracking;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Quality changes the bitrate, so the total is recomputed. For a row that is not the
        /// master, that is the only effect.
        /// </summary>
        private void ImageQualityComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;


            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.ImageQualityItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.ImageQualityItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.ImageQuality))
                        {
                            vm.ImageQuality = masterRow.ImageQuality;
                        }
                    }
                }
            }

            this.SetTotalBitrate();
        }

        /// <summary>
        /// A row gets an audio list when the compression handler finds audio support and the row
        /// has none yet.
        /// </summary>
        private void AudioRecordingComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.AudioRecordingItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.AudioRecordingItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.AudioRecording))
                        {
                            vm.AudioRecording = masterRow.AudioRecording;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The linked camera is set to the central monitoring camera type. Under a recorder its
        /// live target is also forced to JPEG. A value of 0 matches no node, so choosing "--"
        /// changes nothing.
        /// </summary>
        private void LinkedCameraComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            AdvancedSettingViewModel vm = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;

            // The selection is a NodeID, so it is compared with NodeIDs, not with camera IDs.
            int linkedCameraID = vm.LinkedCamera;

            // Both standalone cameras and recorder children are searched. A standalone camera gets
            // only its type changed.
            foreach (var info in _registEquipmentList)
            {
                if (info.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Camera)
                {
                    if (linkedCameraID == info.NodeID)
                    {
                        info.AdvancedViewModel.CameraType = (int)AdvancedSettingViewModel.CameraTypeShort.CentralMonitoring;
                    }
                    continue;
                }



                if (info.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Recorder)
                {
                    foreach (var camera in info.Nodes)
                    {
                        if (linkedCameraID == camera.NodeID)
                        {
                            camera.AdvancedViewModel.CameraType = (int)AdvancedSettingViewModel.CameraTypeShort.CentralMonitoring;
                            camera.AdvancedViewModel.Live = (int)AdvancedSettingViewModel.LiveTargetType.JPEG;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// AV timing values are 1 or 2 as SetTreeView stores them. The master value is copied only
        /// to rows whose list holds it.
        /// </summary>
        private void AVTimingCorrectionComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.AVTimingCorrectionItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.AVTimingCorrectionItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.AVTimingCorrection))
                        {
                            vm.AVTimingCorrection = masterRow.AVTimingCorrection;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MOR lists exist only on rows built for the two model IDs in SetTreeView, or rebuilt by
        /// the compression handler.
        /// </summary>
        private void MORComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.MORItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.MORItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.MOR))
                        {
                            vm.MOR = masterRow.MOR;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stored learning values depend on the frame rate, so the master value is copied only to
        /// rows whose list holds that stored value.
        /// </summary>
        private void MORInitComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.MORInitItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.MORInitItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.MORInit))
                        {
                            vm.MORInit = masterRow.MORInit;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For example, at frame rate 1, a master value of 26 matches a row's "600" entry.
        /// </summary>
        private void MORNormalComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.MORNormalItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.MORNormalItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.MORNormal))
                        {
                            vm.MORNormal = masterRow.MORNormal;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A master change copies the live target to eligible rows. A row change rebuilds that
        /// row's JPEG, stream type, auto tracking, internet mode and SSL lists for the new target.
        /// It then clears mic links when JPEG is chosen, or fetches capability when Streaming is
        /// chosen.
        /// </summary>
        private void LiveTargetComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            AdvancedSettingViewModel vm = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;

            this._needChildReboot = true;
            // Only checked rows change. The master's own value stays as picked.
            if (vm.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel each_vm in list)
                {
                    // Rows with LiveIsEnabled other than 1, such as cameras locked by a mic link,
                    // are skipped by the master-row copy.
                    if (each_vm.IsMaster || each_vm.IsChecked != true || each_vm.LiveIsEnabled != 1
                        || each_vm.LiveItem == null)
                    {
                        continue;
                    }

                    foreach (var row in each_vm.LiveItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(vm.Live))
                        {
                            each_vm.Live = vm.Live;
                        }
                    }
                }
            }
            else
            {
                //JPEG画像情報関連を更新
                int jpegResolutionID = vm.JpegResolution;

                // The property is first set to -1 and then set back to the same value. If it went
                // straight back to the value it already had, the bound data side would not treat
                // it as a change, so the combo would not show the new list. The same
                // clear-then-restore step is used for each list rebuilt below.
                vm.JpegResolution = -1;//一度クリアしないとBaseData側が変更と認識しない
                // The ref argument comes in as the current selection. It comes back as the value
                // to select from the rebuilt list, which may differ when the old value is not in
                // the new list.
                vm.JpegResolutionItem = DeviceSettingAssistant.GetJpegResolution(vm.DeviceInfo.CatalogName,
                    vm.DeviceInfo.DispCatalogName,
                    vm.DeviceInfo.VersionNo,
                    vm.ParentDeviceInfo.EquipmentType,
                    (CompressType)vm.CompressionTechnology, (AdvancedSettingViewModel.LiveTargetType)vm.Live, ref jpegResolutionID
                    );
                vm.JpegResolution = jpegResolutionID;

                float jpegRefashSpeed = vm.GetJpegImageUpdateSpeed;

                vm.GetJpegImageUpdateSpeed = -1;//一度クリアしないとBaseData側が変更と認識しない
                vm.GetJpegImageUpdateSpeedItem = DeviceSettingAssistant.GetJpegRefresh(vm.DeviceInfo.CatalogName,
                    vm.DeviceInfo.DispCatalogName,
                    vm.DeviceInfo.VersionNo,
                    vm.ParentDeviceInfo.EquipmentType,
                    (CompressType)vm.CompressionTechnology, (AdvancedSettingViewModel.LiveTargetType)vm.Live, ref jpegRefashSpeed
                    );
                vm.GetJpegImageUpdateSpeed = jpegRefashSpeed;

                int streamType = vm.StreamType;
                vm.StreamType = -1;
                vm.StreamTypeItem = DeviceSettingAssistant.GetStreamType(vm.DeviceInfo.CatalogName,
                    vm.DeviceInfo.DispCatalogName,
                    vm.DeviceInfo.VersionNo,
                    vm.ParentDeviceInfo.EquipmentType,
                    (CompressType)vm.CompressionTechnology, (AdvancedSettingViewModel.LiveTargetType)vm.Live, ref streamType
                    );
                vm.StreamType = streamType;
                
                int autoTracking = vm.AutoTracking;
                vm.AutoTracking = -1;
                vm.AutoTrackingItem = DeviceSettingAssistant.GetAutoTracking(vm.DeviceInfo.CatalogName,
                    vm.DeviceInfo.DispCatalogName,
                    vm.DeviceInfo.VersionNo,
                    vm.ParentDeviceInfo.EquipmentType, (AdvancedSettingViewModel.LiveTargetType)vm.Live, ref autoTracking
                    );
                vm.AutoTracking = autoTracking;

                int internetModel = vm.InterNetMode;
                vm.InterNetMode = -1;
                vm.InterNetModeItem = DeviceSettingAssistant.GetInternetModeItem(vm.ParentDeviceInfo.EquipmentType, (CompressType)vm.CompressionTechnology, (AdvancedSettingViewModel.LiveTargetType)vm.Live, ref internetModel);
                vm.InterNetMode = internetModel;

                //クリアしないとBaseData側が変更と認識しない
                //HTTP/SSLは、配信タイプがJPEG画像時はアクティブにしない
                int searchModelId = DeviceSettingAssistant.GetRecorderModelIDForSetBin(vm.ParentDeviceInfo.RecorderInfo.DispCatalogName);
                if (searchModelId == 20011 ||
                   (vm.ParentDeviceInfo.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Recorder
                   && vm.Live == (int)AdvancedSettingViewModel.LiveTargetType.Streaming ||
                   vm.ParentDeviceInfo.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Camera))
                {
                    // The SSL selection made before the rebuild is put back unchanged.
                    int sslMode = vm.SSL;
                    vm.SSLItem = new DataTable();
                    vm.SSLItem.Columns.Add("Text", typeof(string));
                    vm.SSLItem.Columns.Add("Value", typeof(int));
                    vm.SSLItem.Rows.Add(
                        Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045,
                        AdvancedSettingViewModel.SSLType.HTTP);
                    vm.SSLItem.Rows.Add(
                        Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046,
                        AdvancedSettingViewModel.SSLType.SSL_Legacy);
                    vm.SSL = sslMode;
                }
                else
                {
                    vm.SSL = -1;
                    vm.SSLItem = null;
                }

                // When a camera moves to JPEG, any recorder mic that linked to it is unlinked.
                // Only the first linking child per recorder is cleared.
                if (vm.Live == (int)AdvancedSettingViewModel.LiveTargetType.JPEG)
                {
                    //このカメラから見て外部から参照されている場合、参照を解除する

                    //マスターの親をサーチ
                    int dstCameraId = 0;
                    int offset = 0;
                    foreach (var recorder in _registEquipmentList)
                    {
                        if (recorder.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Recorder)
                        {
                            // offset counts this camera's position from its parent recorder, which
                            // is at 1. It is not read after the search.
                            offset = 1;//offsetはカメラから見た位置を表す。親レコーダは1
                            foreach (var vmChildCamera in recorder.Nodes)
                            {
                                if (vm == vmChildCamera.AdvancedViewModel)
                                {
                                    dstCameraId = vmChildCamera.NodeID;
                                    break;
                                }
                                offset++;
                            }
                        }

                        if (dstCameraId != 0)
                        {
                            //対象のカメラが見つかったらここで探索を打ち切る
                            break;
                        }
                    }

                    if (dstCameraId != 0)
                    {
                        // Every recorder is scanned, so mics under any recorder that link to this
                        // camera's NodeID are cleared.
                        foreach (var recorder in _registEquipmentList)
                        {
                            if (recorder.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.Recorder)
                            {
                                foreach (var vmChildCamera in recorder.Nodes)
                                {
                                    if (dstCameraId == vmChildCamera.AdvancedViewModel.LinkedCamera)
                                    {
                                        // 0 is the value of the "--" row, so the mic shows no
                                        // link.
                                        vmChildCamera.AdvancedViewModel.LinkedCamera = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if(vm.Live == (int)AdvancedSettingViewModel.LiveTargetType.Streaming)
                {
                    // Moving to Streaming fetches capability data from the camera over HTTP. This
                    // can block the UI.
                    this.GetCapabilityInfo(vm);
                }
            }
        }


        /// <summary>
        /// A master change copies the compression to checked rows that offer it. A row change
        /// rebuilds that row's resolution, rate, quality, audio, JPEG, stream type and internet
        /// mode lists in that order, and passes the value on to central monitoring devices. The MOR
        /// list and the total are rebuilt in both cases.
        /// </summary>
        private void CompressionComboBox_SelectionChanged(AdvancedSettingViewModel sender)
        {
            // マスター行で変更したらほかのチェックしてある列に適用
            AdvancedSettingViewModel masterRow = sender;
            ObservableCollection<AdvancedSettingViewModel> list = DataGridEquipmentList.ItemsSource as ObservableCollection<AdvancedSettingViewModel>;
            this._needChildReboot = true;
            // When the master row changes, the new value is copied to checked rows, and each of
            // those rows then rebuilds its own dependent lists through this same handler.
            if (masterRow.IsMaster && list != null)
            {
                foreach (AdvancedSettingViewModel vm in list)
                {
                    if (vm.IsMaster || vm.IsChecked != true || vm.CompressionTechnologyItem == null)
                    {
                        continue;
                    }

                    foreach (var row in vm.CompressionTechnologyItem.Rows)
                    {
                        if (((DataRow)row).ItemArray.Contains(masterRow.CompressionTechnology))
                        {
                            vm.CompressionTechnology = masterRow.CompressionTechnology;
                        }
                    }
                }
            }
            else
            {
                //解像度リストの更新
                int regionID = 0;
                int rateID = 0;

                // The current resolution's width and height feed both camInfo and the rate list.
                var resolutionByID = CameraSettingManager.Instance.GetResolutionByID(masterRow.Stream1Resolution);
                if (resolutionByID != null)
                {
                    regionID = resolutionByID.width;
                    rateID = resolutionByID.height;
                }

                CameraSettingManager.CamInfo camInfo =
                                    CameraSettingManager.Instance.GetCamInfo(masterRow.SearchModelName,
                                                                             masterRow.CompressionTechnology,
                                                                             regionID, rateID, 0);

                int searchModelId = 0;
                // searchModelId stays 0 when the parent or its recorder info is missing. The
                // resolution list is then not filtered by recorder model.
                if (masterRow != null && masterRow.ParentDeviceInfo != null && masterRow.ParentDeviceInfo.RecorderInfo != null)
                {
                    searchModelId = DeviceSettingAssistant.GetRecorderModelIDForSetBin(
                            masterRow.ParentDeviceInfo.RecorderInfo.DispCatalogName);
                }

                int captureSize = masterRow.Stream1Resolution;
                // Clear to -1 before setting the list, so that putting back the same resolution ID
                // still counts as a change for the bound data side.
                masterRow.Stream1Resolution = -1;//クリアしないとBaseData側が変更と認識しない
                masterRow.Stream1ResolutionItem = DeviceSettingAssistant.GetMpegH264Resolution(
                    masterRow.SearchModelName,
                    (CompressType)masterRow.CompressionTechnology, 0,
                    0, masterRow, searchModelId, ref captureSize, camInfo != null ? camInfo.resolution : null);

                masterRow.Stream1Resolution = captureSize;


                //レートリストの更新
                int rate = masterRow.Rate;
                // Same clear-then-restore pattern as the resolution list. The rate list is rebuilt
                // for the current resolution, so the old rate may be replaced by the value the
                // helper hands back.
                masterRow.Rate = -1;//クリアしないとBaseData側が変更と認識しない
                // Unlike the quality list, the rate list is given the current width and height.
                masterRow.RateItem = DeviceSettingAssistant.GetRate(masterRow.SearchModelName,
                    (CompressType)masterRow.CompressionTechnology, regionID, rateID, ref rate, camInfo != null ? camInfo.rate : null);

                masterRow.Rate = rate;

                //画質リストの更新
                int quality = masterRow.ImageQuality;
                // The quality list also depends on the compression type, so it is rebuilt and its
                // selection is corrected in the same way.
                masterRow.ImageQuality = -1;//クリアしないとBaseData側が変更と認識しない
                masterRow.ImageQualityItem = DeviceSettingAssistant.GetQuality(masterRow.SearchModelName,
                    (CompressType)masterRow.CompressionTechnology, 0, 0, ref quality, camInfo != null ? camInfo.quality : null);

                masterRow.ImageQuality = quality;

                // 音声記録
                if (camInfo != null && camInfo.isecording)
                {
                    // An existing audio list is left as it is, so the current audio choice
                    // survives. A new list starts at Disabled.
                    if (masterRow.AudioRecordingItem == null)
                    {
                        masterRow.AudioRecordingItem = new DataTable();
                        masterRow.AudioRecordingItem.Columns.Add("Text", typeof(string));
                        masterRow.AudioRecordingItem.Columns.Add("Value", typeof(int));
                        masterRow.AudioRecordingItem.Rows.Add(
                            Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045,
                            (int)AdvancedSettingViewModel.AudioRecordingType.Disabled);
                        masterRow.AudioRecordingItem.Rows.Add(
                            Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046,
                            (int)AdvancedSettingViewModel.AudioRecordingType.Enabled);
                        masterRow.AudioRecording = (int)AdvancedSettingViewModel.AudioRecordingType.Disabled;
                    }
                }

                //jpeg調整情報関連を更新


                int jpegResolutionID = masterRow.JpegResolution;
                // JPEG and stream values depend on the compression and the live target, so they
                // are rebuilt after the video lists.
                masterRow.JpegResolutionItem = DeviceSettingAssistant.GetJpegResolution(masterRow.DeviceInfo.CatalogName,
                    masterRow.DeviceInfo.DispCatalogName,
                    masterRow.DeviceInfo.VersionNo,
                    masterRow.ParentDeviceInfo.EquipmentType,
                    (CompressType)masterRow.CompressionTechnology, (AdvancedSettingViewModel.LiveTargetType)masterRow.Live, ref jpegResolutionID
                    );
                masterRow.JpegResolution = jpegResolutionID;

                float jpegRefashSpeed = masterRow.GetJpegImageUpdateSpeed;

                masterRow.GetJpegImageUpdateSpeedItem = DeviceSettingAssistant.GetJpegRefresh(masterRow.DeviceInfo.CatalogName,
                    masterRow.DeviceInfo.DispCatalogName,
                    masterRow.DeviceInfo.VersionNo,
                    masterRow.ParentDeviceInfo.EquipmentType,
                    (CompressType)masterRow.CompressionTechnology, (AdvancedSettingViewModel.LiveTargetType)masterRow.Live, ref jpegRefashSpeed
                    );
                masterRow.GetJpegImageUpdateSpeed = jpegRefashSpeed;

                // The local variable is reused here for stream type and internet mode. Each time
                // it holds the current value of the field being rebuilt.
                jpegResolutionID = masterRow.StreamType;

                masterRow.StreamTypeItem = DeviceSettingAssistant.GetStreamType(masterRow.DeviceInfo.CatalogName,
                    masterRow.DeviceInfo.DispCatalogName,
                    masterRow.DeviceInfo.VersionNo,
                    masterRow.ParentDeviceInfo.EquipmentType,
                    (CompressType)masterRow.CompressionTechnology, (AdvancedSettingViewModel.LiveTargetType)masterRow.Live, ref jpegResolutionID
                    );
                masterRow.StreamType = jpegResolutionID;

                jpegResolutionID = masterRow.InterNetMode;
                masterRow.InterNetModeItem = DeviceSettingAssistant.GetInternetModeItem(masterRow.ParentDeviceInfo.EquipmentType, (CompressType)masterRow.CompressionTechnology, (AdvancedSettingViewModel.LiveTargetType)masterRow.Live, ref jpegResolutionID);
                masterRow.InterNetMode = jpegResolutionID;


                // For central monitoring, the new compression is passed on to the matching device
                // by IP address, and to each of its children whose list contains it.
                if (masterRow.ParentDeviceInfo != null
                    && masterRow.ParentDeviceInfo.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.CentralMonitoring)
                {
                    foreach (
                        AdvancedSettingTreeNodeViewModel vm in RegistTree.ItemsSource)
                    {
                        if (vm.AdvancedViewModel != null
                            && vm.AdvancedViewModel.ParentDeviceInfo != null
                            && masterRow.ParentDeviceInfo.IpAddress == vm.AdvancedViewModel.ParentDeviceInfo.IpAddress)
                        {
                            //treeの子ノードの各vmのコンプレッション情報を更新
                            vm.AdvancedViewModel.CompressionTechnology = masterRow.CompressionTechnology;

                            foreach (var cameraNode in vm.Nodes)
                            {
                                if (cameraNode.AdvancedViewModel.CompressionTechnologyItem != null)
                                {
                                    foreach (var row in cameraNode.AdvancedViewModel.CompressionTechnologyItem.Rows)
                                    {
                                        if (((DataRow)row).ItemArray.Contains(masterRow.CompressionTechnology))
                                        {
                                            cameraNode.AdvancedViewModel.CompressionTechnology =
                                                masterRow.CompressionTechnology;
                                        }
                                    }
                                }
                            }

                            // break stops after the first device with this IP, as in the rate
                            // handler.
                            break;
                        }
                    }
                }
            }

            //モーション・アダプティブ・レートコントロールのリスト更新
            masterRow.MORItem = null;
            // MORItem was just cleared, so a row failing the checks below ends with no MOR list
            // while MOR keeps its old value.
            if (masterRow.ParentDeviceInfo != null)
            {
                // Here the ID comes from the parent's ModelName, not from a display catalog name.
                var modelID = DeviceSettingAssistant.GetRecorderModelIDForSetBin(masterRow.ParentDeviceInfo.ModelName);

                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ProtectCentralMonitoring)
                    && (modelID == 20011 ||
                        modelID == 20000 ||
                        masterRow.ParentDeviceInfo.EquipmentType == DeviceEditorDataModel.EquipmentSettingType.CentralMonitoring)
                    )
                {
                    // MOR is offered only for the two H.264 compression types. Any other
                    // compression sets Disabled and leaves no list.
                    if (masterRow.CompressionTechnology == (int)CompressType.H264
                     || masterRow.CompressionTechnology == (int)CompressType.H264_4)
                    {
                        // MOR is cleared before its list is replaced, so that the later assignment
                        // of Enabled or Disabled is seen as a change even when the value is the
                        // same.
                        masterRow.MOR = -1;//クリアしないと変更と認識されない
                        masterRow.MORItem = new DataTable();
                        masterRow.MORItem.Columns.Add("Text", typeof(string));
                        masterRow.MORItem.Columns.Add("Value", typeof(int));
                        masterRow.MORItem.Rows.Add(
                            Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045,
                            AdvancedSettingViewModel.MorType.Disabled);
                        masterRow.MORItem.Rows.Add(
                            Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046,
                            AdvancedSettingViewModel.MorType.Enabled);

                        // The choice between Enabled and Disabled follows the device's stored
                        // flag, not the previous selection in this grid.
                        if (masterRow.DeviceInfo.PCMOREnableFlag == true)
                        {
                            masterRow.MOR = (int)AdvancedSettingViewModel.MorType.Enabled;
                        }
                        else
                        {
                            masterRow.MOR = (int)AdvancedSettingViewModel.MorType.Disabled;
                        }
                    }
                    else
                    {
                        masterRow.MOR = (int)AdvancedSettingViewModel.MorType.Disabled;
                    }
                }
            }

            // Runs for master and row changes alike.
            this.SetTotalBitrate();
        }

        /// <summary>
        /// This rebuilds only the rate list for the current compression and resolution, using the
        /// same clear-then-restore step.
        /// </summary>
        private void RebuildRateComboBox(AdvancedSettingViewModel vm)
        {
            if (vm == null)
            {
                return;
            }
            // Width and height feed both camInfo and the rate list, as in the compression handler.
            int regionID = 0;
            int rateID = 0;

            var resolutionByID = CameraSettingManager.Instance.GetResolutionByID(vm.Stream1Resolution);
            if (resolutionByID != null)
            {
                regionID = resolutionByID.width;
                rateID = resolutionByID.height;
            }

            CameraSettingManager.CamInfo camInfo =
                                    CameraSettingManager.Instance.GetCamInfo(vm.SearchModelName,
                                                                             vm.CompressionTechnology,
                                                                             regionID, rateID, 0);

            //レートリストの更新
            int rate = vm.Rate;
            vm.Rate = -1;//クリアしないとBaseData側が変更と認識しない
            vm.RateItem = DeviceSettingAssistant.GetRate(vm.SearchModelName,
                                                         (CompressType)vm.CompressionTechnology,
                                                         regionID, rateID,
                                                         ref rate,
                                                         camInfo != null ? camInfo.rate : null
                                                         );
            vm.Rate = rate;
        }
        #endregion

        #region SecureHttp
        /// <summary>
        /// The HTTPS state is stored on the selected parent node, or on the leaf's parent.
        /// </summary>
        private void SecureShButton_CheckChanged(object sender, RoutedEventArgs e)
        {
            AdvancedSettingTreeNodeViewModel info = RegistTree.SelectedItem as AdvancedSettingTreeNodeViewModel;
            bool hasValue = this.SecureShButton.IsChecked;
            if (info != null)
            {
                // A node with children stores the flag itself, and a leaf passes it to its parent.
                // A top-level leaf stores nothing.
                if (info.Nodes.Count > 0)
                {
                    info.IsSecure = this.SecureShButton.IsChecked;
                }
                else if (info.Parent != null)
                {
                    info.Parent.IsSecure = this.SecureShButton.IsChecked;
                }
            }
        }
        #endregion

        /// <summary>
        /// Capability is fetched only when the equipment type supports it and it is not already
        /// known. RS485 cameras and the two named catalogs are fetched even when known.
        /// </summary>
        private void GetCapabilityInfo(AdvancedSettingViewModel cameraInfo)
        {
            // Returns early only when the equipment type reports the text "False" for
            // CapabilityInfo. Any other value carries on.
            string eventTask = EquipmentManager.Instance.GetEquipmentType(cameraInfo.DeviceInfo.CatalogName, cameraInfo.DeviceInfo.VersionNo).
                                GetInfo("CapabilityInfo");

            if (eventTask == "False")
            {
                //Capabilityが未サポート
                return;
            }

            if (checkRS485Camera(cameraInfo.DeviceInfo.DispCatalogName) == false &&
                !cameraInfo.DeviceInfo.DispCatalogName.Contains("SFN480") &&
                !cameraInfo.DeviceInfo.DispCatalogName.Contains("SFV481") &&
                CapabilityInfoCommon.ExistCapabilityInfo(cameraInfo.DeviceInfo.DispCatalogName))
            {
                return;
            }

            // Logged at INFO before any request is made.
            APLog.Print("ASM300", APLog.LogLevel.INFO, "AdvancedSettingInnerSetupRecording.GetCapabilityInfo() レコーダー下カメラのCapability情報取得開始");

            //Httpに使うための接続情報用クラスを作成する。
            bool sslMode;
            // Only SSL value 1 turns on SSL for the request. Any other value, including -1, uses
            // plain HTTP. No proxy is used.
            if(cameraInfo.SSL == 1)
            {
                sslMode = true;
            }
            else
            {
                sslMode = false;
            }
            // The connection goes to the row's IPAddress on the device's HTTP port, with the
            // camera login.
            HttpConnection connection = new HttpConnection(cameraInfo.IPAddress, cameraInfo.DeviceInfo.HttpPortNo, null, 0, false, cameraInfo.DeviceInfo.CameraLogId, SecureStringConverter.Encode(cameraInfo.DeviceInfo.CameraLogPass), sslMode, HttpConnection.AuthenticationType.Digest);

            // A null or failed result ends the method quietly, and the device keeps its old
            // version number.
            GetInfoData getInfoData = GetInfoCgiSender.SendGetInfoCgiForCapability(connection);

            if (getInfoData != null && getInfoData.Result == CatalogInfoCallCgiResult.SUCCESS)
            {
                // For these two catalogs, a camera reporting a version lower than the local XML
                // version keeps the local capability data. A version that cannot be parsed reads
                // as 0.
                if (cameraInfo.DeviceInfo.DispCatalogName.Contains("SFN480") ||
                    cameraInfo.DeviceInfo.DispCatalogName.Contains("SFV481"))
                {
                    float xmlVersion = CapabilityInfoManager.Instance.GetXmlVersion(cameraInfo.DeviceInfo.DispCatalogName);
                    float sendVersion;
                    // For example, a local XML version 1.2 with a reported 1.1 returns early. A
                    // reported 1.3 goes on to the capability request.
                    float.TryParse(getInfoData.Item.Version, out sendVersion);
                    if (xmlVersion > sendVersion)
                        return;
                }

                //Versionを更新してからそれを使ってCapabilityを取得する
                cameraInfo.DeviceInfo.VersionNo = getInfoData.Item.Version;

                // The capability request reuses the same connection.
                CapabilityInfoItem capabilityInfoItem = CapabilityCgiSender.Send(connection);

                if (capabilityInfoItem != null && capabilityInfoItem.Result == CapabilityCgiResult.Success)
                {
                    if (!CapabilityInfoCommon.CheckCamera(capabilityInfoItem.ConvertedData))
                    {
                        APLog.Print("ASM300", APLog.LogLevel.INFO, "★Capability情報がカメラ以外の為破棄");
                        return;
                    }

                    // Capability data is cached temporarily only for cameras that pass both
                    // default checks and are not RS485 cameras.
                    if (CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityInfoItem.ConvertedData)
                        && CapabilityInfoCommon.CheckDefaultCompressType(capabilityInfoItem.ConvertedData)
                        && checkRS485Camera(cameraInfo.DeviceInfo.DispCatalogName) == false)
                    {
                        CapabilityInfoManager.Instance.AddTemp(cameraInfo.DeviceInfo.DispCatalogName,
                            cameraInfo.DeviceInfo.VersionNo,
                            capabilityInfoItem.Data);
                    }

                    // RS485 cameras are always cached again here, whether or not the default
                    // checks above passed.
                    if (checkRS485Camera(cameraInfo.DeviceInfo.DispCatalogName) == true)
                    {
                        if (CapabilityInfoCommon.CheckRS485Function(capabilityInfoItem.ConvertedData) == true)
                        {
                            // For RS485 cameras, the display name ends in "(RS485)" only when the
                            // camera reports the RS485 function. The suffix is added or removed
                            // only at the end of the name. The cached entry is then replaced under
                            // the adjusted name.
                            int index = cameraInfo.DeviceInfo.DispCatalogName.LastIndexOf(RS485CamCatalogNameSub);
                            // For example, "CAM(RS485)" already ends in the suffix and stays as it
                            // is, while "CAM" becomes "CAM(RS485)".
                            if (index < 0 || cameraInfo.DeviceInfo.DispCatalogName.Length - RS485CamCatalogNameSub.Length != index)
                            {
                                cameraInfo.DeviceInfo.DispCatalogName += RS485CamCatalogNameSub;
                            }
                        }
                        else
                        {
                            int index = cameraInfo.DeviceInfo.DispCatalogName.LastIndexOf(RS485CamCatalogNameSub);
                            if (index >= 0 && cameraInfo.DeviceInfo.DispCatalogName.Length - RS485CamCatalogNameSub.Length == index)
                            {
                                // For example, "CAM(RS485)" becomes "CAM". A name with the suffix
                                // only in the middle is left alone.
                                cameraInfo.DeviceInfo.DispCatalogName = cameraInfo.DeviceInfo.DispCatalogName.Substring(0, cameraInfo.DeviceInfo.DispCatalogName.Length - RS485CamCatalogNameSub.Length);
                            }
                        }
                        // Delete runs before AddTemp, so only the fresh data stays under the
                        // adjusted name and current version.
                        CapabilityInfoManager.Instance.Delete(cameraInfo.DeviceInfo.DispCatalogName, cameraInfo.DeviceInfo.VersionNo);
                        CapabilityInfoManager.Instance.AddTemp(cameraInfo.DeviceInfo.DispCatalogName,
                            cameraInfo.DeviceInfo.VersionNo,
                            capabilityInfoItem.Data);
                    }

                }

                //Capabilityが取れなくてもよい
            }
        }

        /// <summary>
        /// The RS485 list is loaded again on every call. A match is any listed name contained in
        /// the display name.
        /// </summary>
        private bool checkRS485Camera(string dispCatalogName)
        {
            RS485Camera.Instance.Load();
            bool rtn = false;
            var rs485CamList = RS485Camera.Instance.RS485CameraCollection();
            foreach (var camName in rs485CamList)
            {
                // String.Contains compares case-sensitively, so a listed name must match the case
                // used in the display name.
                if (dispCatalogName.Contains(camName))
                {
                    rtn = true;
                    break;
                }
            }

            return rtn;
        }
    }
}
