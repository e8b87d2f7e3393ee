/*
 * Runs a four-step device setup inside one grid: detect devices, register cameras, set up
 * recorders, then send the recorder configuration. Each step is an inner page created once and
 * shown by selecting the matching item (AddDevices, RegisterCamera, SetUpRecording, SendConfig)
 * and setting its Content. The constructor wires each page's navigation delegates to this class's
 * Go/Back methods. Each transition copies the NeedChildReboot flag from the page being left to the
 * page being entered, so the flag travels along the steps. Some calls skip this class: the setup
 * page writes straight into the send-config page, and the register page notifies the add-device
 * page directly.
 */
using System.Collections.Generic;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts;
using static Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents.SettingContent;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// DeviceMngAdvancedSetting.xaml の相互作用ロジック
    /// </summary>
    public partial class DeviceMngAdvancedSetting : Grid
    {
        #region Private field
        /// <summary>設定画面の参照</summary>
        System.Windows.Window _window;

        //カメラ情報初期設定内の、接続されたデバイスの確認内容
        private AdvancedSettingInnerAddDevice _advancedSettingInnerAddDevice = new AdvancedSettingInnerAddDevice();

        //接続台数内のデバイス一覧で、選択されたデバイス画面
        private AdvancedSettingInnerCameraRegister _advancedSettingInnerCameraRegister = new AdvancedSettingInnerCameraRegister(false);

        //録画機の構成画面
        private AdvancedSettingInnerSetupRecording _advancedSettingInnerSetupRecording = new AdvancedSettingInnerSetupRecording();

        //録画機の動作設定画面
        private AdvancedSettingInnerSendConfig _advancedSettingInnerSendConfig = new AdvancedSettingInnerSendConfig();

        /// <summary>
        /// 設定が完了したときのデリゲートメソッド参照
        /// </summary>
        private FinishEquipmentSetting _delegateBackEquipmentSetting;

        /// <summary>
        /// 反映完了の参照
        /// </summary>
        private FinishEquipmentSetting _delegateFinishedEquipmentSetting;

        #endregion

        #region Public Method

        /// <summary>
        /// デバイスの反映画面を初期化
        /// </summary>
        /// <param name="window">SettingWindowの参照</param>
        /// <param name="delegateBackEquipmentSetting">カメラ設定がキャンセルで終了時に呼ばれるデリゲートメソッド</param>
        /// <param name="delegateFinishEquipmentSetting">カメラ設定が完了時に呼ばれるデリゲートメソッド</param>

        public DeviceMngAdvancedSetting(System.Windows.Window window, FinishEquipmentSetting delegateBackEquipmentSetting, FinishEquipmentSetting delegateFinishEquipmentSetting)
        {
            InitializeComponent();

            _window = window;
            _delegateBackEquipmentSetting = delegateBackEquipmentSetting;
            _delegateFinishedEquipmentSetting = delegateFinishEquipmentSetting;

            // Wires each page's forward and back delegates to this class's methods, so the pages
            // never switch items themselves.
            _advancedSettingInnerAddDevice.DelegateBackEquipmentSetting = _delegateBackEquipmentSetting;
            _advancedSettingInnerAddDevice.DelegateGoToCameraRegistDisplay = new AdvancedSettingInnerAddDevice.GoToCameraRegistDisplay(GoToCameraRegister);

            _advancedSettingInnerCameraRegister.DelegateGoToAddDeviceDisplay = new AdvancedSettingInnerCameraRegister.GoToAddDevice(GoToDeviceDetection);
            _advancedSettingInnerCameraRegister.DelegateGoToSetUpRecordingDisplay = new AdvancedSettingInnerCameraRegister.GoToSetUpRecording(GoToSetUpRecording);
            // When the register page finishes loading, it calls the add-device page directly
            // rather than going through this class.
            _advancedSettingInnerCameraRegister.DelegateNoticeCompletedGoToCameraRegistScreen = new AdvancedSettingInnerCameraRegister.delegateNoticeCompletedGoToCameraRegistScreen(_advancedSettingInnerAddDevice.NoticeCompletedGoToCameraRegistScreen);

            _advancedSettingInnerSetupRecording.DelegateBackToCameraRegistDisplay = new AdvancedSettingInnerSetupRecording.BackToCameraRegistDisplay(BackToCameraRegister);
            _advancedSettingInnerSetupRecording.DetegateGoToSendConfigDisplay = new AdvancedSettingInnerSetupRecording.GoToSendConfig(GoToSendConfig);
            // The setup page pushes bin data, unregistered cameras and recorder writes straight
            // into the send-config page, so both pages must exist before any call.
            _advancedSettingInnerSetupRecording.SetBin = new AdvancedSettingInnerSetupRecording.DelegateSetbin(_advancedSettingInnerSendConfig.SetBin);
            _advancedSettingInnerSetupRecording.SetNonRegistCameraForRecorderCameraList = new AdvancedSettingInnerSetupRecording.DelegateSetNonRegistCameraForRecorderCameraList(_advancedSettingInnerSendConfig.SetNonRegistCameraForRecorderCameraList);
            _advancedSettingInnerSetupRecording.WriteRecorderSetting = new AdvancedSettingInnerSetupRecording.DelegateWriteRecorderSetting(_advancedSettingInnerSendConfig.RegisterRecorder);

            _advancedSettingInnerSendConfig.DelegateBack = new AdvancedSettingInnerSendConfig.BackDelegate(BackToStep3);

            // The wizard starts on the device-detection step.
            AddDevices.Content = _advancedSettingInnerAddDevice;
        }

        /// <summary>
        /// 設定中デバイス一覧を表示
        /// </summary>
        public void SetRegisteredDevice()
        {
            // Resets the reboot flag before reloading, so each new round starts with false and
            // only later steps can set it.
            _advancedSettingInnerAddDevice.NeedChildReboot = false;
            _advancedSettingInnerAddDevice.SetRegisteredDevice(_window);
        }

        #endregion

        #region Private Method

        /// <summary>
        /// カメラ登録画面へ遷移させるメソッド
        /// </summary>
        /// <param name="eqModeList">選択したデバイスの情報のリスト</param>
        /// <param name="eqAllList">接続台数情報パネルの情報リスト</param>
        private void GoToCameraRegister(List<EquipmentSettingDataModel> eqModeList, List<EquipmentSettingDataModel> eqAllList)
        {
            // The flag is copied and the item shown before SetEquipmentInfo, so the page already
            // has the flag while it loads the lists.
            _advancedSettingInnerCameraRegister.NeedChildReboot = _advancedSettingInnerAddDevice.NeedChildReboot;
            RegisterCamera.IsSelected = true;
            RegisterCamera.Content = _advancedSettingInnerCameraRegister;
            _advancedSettingInnerCameraRegister.SetEquipmentInfo(eqModeList, eqAllList, _window);

        }

        /// <summary>
        /// カメラ登録画面へ戻るメソッド
        /// </summary>
        private void BackToCameraRegister()
        {
            // Going back does not call SetEquipmentInfo, so the register page keeps the data it
            // showed before; only the flag is taken from the setup page.
            _advancedSettingInnerCameraRegister.NeedChildReboot = _advancedSettingInnerSetupRecording.NeedChildReboot;
            RegisterCamera.IsSelected = true;
            RegisterCamera.Content = _advancedSettingInnerCameraRegister;

        }

        /// <summary>
        /// カメラ情報初期設定へ遷移させるメソッド
        /// </summary>
        private void GoToDeviceDetection()
        {
            // Also a back step: the add-device page is shown again without reloading, and it takes
            // the flag from the register page.
            _advancedSettingInnerAddDevice.NeedChildReboot = _advancedSettingInnerCameraRegister.NeedChildReboot;
            AddDevices.IsSelected = true;
            AddDevices.Content = _advancedSettingInnerAddDevice;
        }

        /// <summary>
        /// 録画機のカメラ組み合わせの詳細設定へ遷移させるメソッド
        /// </summary>
        /// <param name="treeInfoList">録画機のカメラ情報のリスト</param>
        /// <param name="binInfo">BIN情報のディクショナリ</param>
        /// <param name="eqList">接続台数情報パネルの情報リスト</param>
        private void GoToSetUpRecording(List<AdvancedSettingTreeNodeViewModel> treeInfoList, Dictionary<string, RecorderBinModel> binInfo, List<AdvancedSettingTreeNodeViewModel> eqList)
        {
            // Forward step: the flag is taken from the register page, then the tree is loaded from
            // the chosen recorder cameras, bin data and equipment list.
            _advancedSettingInnerSetupRecording.NeedChildReboot = _advancedSettingInnerCameraRegister.NeedChildReboot;
            SetUpRecording.IsSelected = true;
            SetUpRecording.Content = _advancedSettingInnerSetupRecording;
            _advancedSettingInnerSetupRecording.SetTreeView(treeInfoList, binInfo, eqList, _window);
        }

        /// <summary>
        /// 録画機の動作設定へ遷移させるメソッド
        /// </summary>
        /// <param name="registEquipmentList"></param>
        /// <param name="binInfo"></param>
        private void GoToSendConfig(List<AdvancedSettingTreeNodeViewModel> registEquipmentList, Dictionary<string, RecorderBinModel> binInfo)
        {
            // Forward step to the last page: it receives the settings window, the registered
            // equipment, the bin data and the finish delegate in one call.
            _advancedSettingInnerSendConfig.NeedChildReboot = _advancedSettingInnerSetupRecording.NeedChildReboot;
            SendConfig.IsSelected = true;
            SendConfig.Content = _advancedSettingInnerSendConfig;
            _advancedSettingInnerSendConfig.SetEquipmentInfo(_window, registEquipmentList, _delegateFinishedEquipmentSetting, binInfo);
        }

        /// <summary>
        /// カメラの組み合わせ設定へ戻るメソッド
        /// </summary>
        private void BackToStep3()
        {
            // Returns from the send-config page to the setup page without reloading its tree,
            // taking the flag back from the send-config page.
            _advancedSettingInnerSetupRecording.NeedChildReboot = _advancedSettingInnerSendConfig.NeedChildReboot;
            SetUpRecording.IsSelected = true;
            SetUpRecording.Content = _advancedSettingInnerSetupRecording;
        }
        #endregion
    }
}
