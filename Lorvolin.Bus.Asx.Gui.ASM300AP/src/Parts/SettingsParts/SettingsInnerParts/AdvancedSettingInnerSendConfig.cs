/*
 * Sends the settings of the checked device rows in a grid to their devices and registers those
 * devices in the database, as the code-behind of a WPF user control. Send and Save first re-check
 * the logged-on user's admin flag. They then fetch fresh catalog data for offline rows through a
 * BackgroundWorker and open a modal progress window. When that fetch completes, matching offline
 * rows switch to online and a second worker runs bw_DoWork, which splits the checked devices into
 * batches. It starts SendSetting for each device of a batch on the thread pool and polls the row
 * icons until the whole batch has results. The per-type Register methods share a per-MAC result
 * dictionary, a fisheye-camera map and the progress counters, and bw_RunWorkerCompleted finally
 * closes the dialog and notifies the rest of the application.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using static Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents.SettingContent;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using ImagePatternType = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel.AdvancedSettingViewModel.ImagePatternType;
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
  /// <summary>
  /// AdvancedSettingInnerSendConfig.xaml の相互作用ロジック
  /// </summary>
  public partial class AdvancedSettingInnerSendConfig : UserControl
  {
    /// <summary>
    /// 進捗表示
    /// </summary>
    private EquipmentProgressView _progress;

    /// <summary>
    /// 親ウィンドウ
    /// </summary>
    private Window _targetWindow;

    /// <summary>
    /// 送信完了通知デリゲート
    /// </summary>
    private FinishEquipmentSetting _delegateFinishEquipmentSetting;

    /// <summary>
    /// 子機の再起動が必要かどうか
    /// </summary>
    public bool NeedChildReboot {
      // AllCheckBox_CheckChanged sets this to true whenever the header check box changes. This
      // class never sets it back to false.
      get { return _needChildReboot; }
      set { _needChildReboot = value; }
    }

    /// <summary>
    /// 子機の再起動が必要かどうか
    /// </summary>
    private bool _needChildReboot;

    /// <summary>
    /// MIC登録フラグ
    /// </summary>
    private bool _isMicReged;

    /// <summary>
    /// 戻るボタンデリゲート
    /// </summary>
    public delegate void BackDelegate();

    /// <summary>
    /// 戻るボタンデリゲート
    /// </summary>
    private BackDelegate _delegateBack;

    /// <summary>
    /// 戻るボタンデリゲート
    /// </summary>
    public BackDelegate DelegateBack {
      // BackBtn_Click invokes this delegate. When no handler has been assigned, the Back button
      // does nothing.
      get { return _delegateBack; }
      set { _delegateBack = value; }
    }

    /// <summary>
    /// SendMessage
    /// </summary>
    private readonly string SEND_MESSAGE = SettingMessageResource.EQUIPMENT_PROGRESS_VIEW_0002;

    /// <summary>
    /// Dataレコードコレクション
    /// </summary>
    private ObservableCollection<AdvancedSettingTreeNodeViewModel> _registEquipmentInfoList = new ObservableCollection<AdvancedSettingTreeNodeViewModel>();


    /// <summary>
    /// RecorderBin格納ディクショナリ
    /// keyl：MACアドレス
    /// value：RecorderBinファイルを格納したクラス
    /// </summary>
    private Dictionary<string, RecorderBinModel> _recorderBinDic = new Dictionary<string, RecorderBinModel>();

    /// <summary>
    /// 機器カタログ一覧設定
    /// </summary>
    private EquipmentCatalogListSetting _eqCatalogListSetteing = new EquipmentCatalogListSetting();

    /// <summary>
    /// _TransCompletdeviceCount デバイス送信完了
    /// </summary>
    private int _TransCompletdeviceCount;

    /// <summary>
    /// _totalDeviceCount
    /// </summary>
    private int _totalDeviceCount;

    /// <summary>
    /// 機器設定送信をするかしないか
    /// </summary>
    private bool _isDeviceSettingSend = true;

    /// <summary>
    /// 機器設定送信をするかしないか
    /// </summary>
    private bool _isPreDeviceSettingSend = true;

    /// <summary>
    /// マスター機のIP
    /// </summary>
    private string TimeSyncMasterIPAddr = string.Empty;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public AdvancedSettingInnerSendConfig()
    {
      // InitializeComponent must run first, so that the named buttons and DeviceDataGrid exist
      // before handlers and ItemsSource are attached to them.
      InitializeComponent();
      BackBtn.Click += BackBtn_Click;
      SendBtn.Click += SendBtn_Click;
      SaveBtn.Click += SaveBtn_Click;
      // The grid is bound to _registEquipmentInfoList itself. SetDeviceList refills the grid by
      // clearing and adding to this same collection, and the send code reads the rows back through
      // ItemsSource.
      DeviceDataGrid.ItemsSource = _registEquipmentInfoList;
      // The IsDeviceSettingSend constant is optional. When it is absent, the field keeps its
      // default of true. When it is present, only the value 1 enables device setting, and any
      // other number, such as 0 or 2, disables it.
      if (ConstantManager.Instance.CheckKey("IsDeviceSettingSend")) {
        _isDeviceSettingSend = ConstantManager.Instance.GetAsInt("IsDeviceSettingSend") == 1;
      }
      // Both buttons start enabled only for an admin user. The click handlers repeat the check at
      // click time, because this result is taken once, when the control is constructed.
      SendBtn.IsEnabled = UpdateButtonCheck();
      SaveBtn.IsEnabled = UpdateButtonCheck();
    }

    /// <summary>
    /// Back button event
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">Event</param>
    private void BackBtn_Click(object sender, RoutedEventArgs e)
    {
      _delegateBack?.Invoke();
    }

    /// <summary>
    /// Send Button Event
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">Event</param>
    private void SendBtn_Click(object sender, RoutedEventArgs e)
    {
      UserDataModel loginUserData = null;
      // The user record is read again on every click, so the check uses the current AdminFlag.
      // Only the value 1 is treated as admin; any other value shows the message and stops here.
      ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref loginUserData);
      if (loginUserData.AdminFlag != 1) {
        MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0008, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information);
        return;
      }

      // The current device-setting flag is saved so that bw_RunWorkerCompleted can restore it.
      // Send leaves the flag unchanged, unlike Save, which turns it off for the run.
      _isPreDeviceSettingSend = _isDeviceSettingSend;

      // This first worker only carries progress and completion handlers and is handed to the
      // catalog fetch below. When it completes, bwGetInfo_RunWorkerCompleted runs, and that
      // handler starts the actual send worker.
      BackgroundWorker bwGetInfo = new BackgroundWorker();
      bwGetInfo.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
      bwGetInfo.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetInfo_RunWorkerCompleted);

      // Only checked rows marked offline, both top-level rows and recorder children, are passed to
      // the fetch. They are keyed by IP address, so each address is fetched once.
      var offlineList = GetOfflineDeviceList(DeviceDataGrid.ItemsSource as ObservableCollection<AdvancedSettingTreeNodeViewModel>);
      _eqCatalogListSetteing.GetEquipmentCatalogListSetting(bwGetInfo, new List<EquipmentSettingDataModel>(offlineList.Values), false, EquipmentCatalogSetting.EditType.NEW, true, null, true);

      // The dialog is created after the fetch has been handed its worker. bw_ProgressChanged
      // checks _progress for null, so a progress report arriving before any dialog exists is
      // dropped.
      _progress = new EquipmentProgressView(System.Windows.Visibility.Visible);
      // When SetEquipmentInfo supplied no target window, the owner falls back to the window that
      // hosts this control.
      _progress.Owner = _targetWindow != null ? _targetWindow : Window.GetWindow(this);
      // Centers the dialog on its owner. With an owner Top of 100, an owner Height of 800 and a
      // dialog Height of 200, Top becomes 100 + 400 - 100 = 400. Left is computed the same way
      // from the widths.
      _progress.Top = _progress.Owner.Top + (int)(_progress.Owner.Height / 2) - (int)(_progress.Height / 2);
      _progress.Left = _progress.Owner.Left + (int)(_progress.Owner.Width / 2) - (int)(_progress.Width / 2);
      _progress.ProgressChange(0);
      _progress.ProgressStringChange(SEND_MESSAGE);
      // ShowDialog blocks this click handler until bw_RunWorkerCompleted calls _progress.Close.
      // The whole fetch-and-send sequence therefore runs while the modal dialog is open.
      _progress.ShowDialog();
    }

    /// <summary>
    /// Save Button Event
    /// </summary>
    /// <param name="sender">aSender</param>
    /// <param name="e">Event</param>
    private void SaveBtn_Click(object sender, RoutedEventArgs e)
    {
      UserDataModel loginUserData = null;
      ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref loginUserData);
      if (loginUserData.AdminFlag != 1) {
        MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0008, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information);
        return;
      }

      // Save registers devices in the database without pushing settings to them. With
      // _isDeviceSettingSend set to false, the Register methods skip CGI sending and all recorder
      // bin work. The saved value is restored when the run completes.
      _isPreDeviceSettingSend = _isDeviceSettingSend;
      _isDeviceSettingSend = false;

      BackgroundWorker bwGetInfo = new BackgroundWorker();
      bwGetInfo.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
      bwGetInfo.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetInfo_RunWorkerCompleted);

      var offlineList = GetOfflineDeviceList(DeviceDataGrid.ItemsSource as ObservableCollection<AdvancedSettingTreeNodeViewModel>);
      _eqCatalogListSetteing.GetEquipmentCatalogListSetting(bwGetInfo, new List<EquipmentSettingDataModel>(offlineList.Values), false, EquipmentCatalogSetting.EditType.NEW, true, null, true);

      // The dialog is the same as for Send, except that it is constructed with
      // Visibility.Collapsed instead of Visible.
      _progress = new EquipmentProgressView(System.Windows.Visibility.Collapsed);
      _progress.Owner = _targetWindow != null ? _targetWindow : Window.GetWindow(this);
      _progress.Top = _progress.Owner.Top + (int)(_progress.Owner.Height / 2) - (int)(_progress.Height / 2);
      _progress.Left = _progress.Owner.Left + (int)(_progress.Owner.Width / 2) - (int)(_progress.Width / 2);
      _progress.ProgressChange(0);
      _progress.ProgressStringChange(SEND_MESSAGE);
      _progress.ShowDialog();
    }

    #region サブスレッド(プログレスバーの作成)
    /// <summary>
    /// サブスレッド(プログレスバーの作成)
    /// </summary>
    /// <param name="sender">プログレスバー</param>
    /// <param name="e">ProgressChangedEventArgs</param>
    private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // Progress reports can arrive before the dialog exists, so the null check drops them instead
      // of throwing.
      if (_progress != null) {
        _progress.ProgressChange(e.ProgressPercentage);
      }
    }
    #endregion

    #region サブスレッド終了後処理
    /// <summary>
    /// サブスレッド終了後処理
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void bwGetInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {

      // Runs when the catalog fetch completes. Every fetched device is compared with every checked
      // grid row by IP address. An offline row whose catalog name and display model both match the
      // fetched device is switched to online.
      if (_eqCatalogListSetteing.EqSettingInfoList != null) {
        foreach (EquipmentSettingDataInfo setInfo in _eqCatalogListSetteing.EqSettingInfoList) {
          foreach (AdvancedSettingTreeNodeViewModel setiongInfo in DeviceDataGrid.ItemsSource) {
            if (setiongInfo.IsChecked) {
              // Both conditions are required: the row must be offline and its stored IP must equal
              // the fetched IP. Rows that are already online are never overwritten here.
              if (setiongInfo.RecorderInfo.IPAddress == setInfo.RecorderInfo.IPAddress && setiongInfo.OffLineFlag) {
                // The fetched display catalog name is reduced with SplitCameraModelName before the
                // comparison, while the row's DispCatalogName is compared as stored. A mismatch on
                // either name leaves the row offline.
                string modelName = DeviceSettingAssistant.SplitCameraModelName(setInfo.RecorderInfo.DispCatalogName);
                APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Offline model :" + setiongInfo.RecorderInfo.DispCatalogName + ", " + setiongInfo.RecorderInfo.CatalogName);
                APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Online model :" + setInfo.RecorderInfo.CatalogName + ", " + modelName);
                if (setInfo.RecorderInfo.CatalogName == setiongInfo.RecorderInfo.CatalogName && modelName == setiongInfo.RecorderInfo.DispCatalogName) {
                  // The row becomes online, and the fetched model takes the row's own name and
                  // four-stream mode. EquipmentId is reset to 0, so the later GetEditType lookup
                  // decides by MAC whether this is a new or an existing database record.
                  setiongInfo.OffLineFlag = false;
                  setInfo.RecorderInfo.EquipmentId = 0;
                  setInfo.RecorderInfo.EquipmentName = setiongInfo.RecorderInfo.EquipmentName;
                  setInfo.RecorderInfo.FourStreamMode = setiongInfo.RecorderInfo.FourStreamMode;

                  // Child camera models are replaced by the fetched ones. Cameras with children
                  // match them by EncChannelId. A row without children takes the first camera of
                  // the fetched list. A recorder gets one new child node for each fetched camera.
                  switch (setiongInfo.EquipmentType) {
                    case EquipmentSettingType.Camera:
                    case EquipmentSettingType.Encoder:
                    case EquipmentSettingType.MicIo:
                      if (setiongInfo.Nodes.Count > 0) {
                        foreach (AdvancedSettingTreeNodeViewModel setting in setiongInfo.Nodes) {
                          if (setInfo.RecorderInfo.CameraList.ContainsKey(setting.CamModel.EncChannelId)) {
                            setting.CamModel = setInfo.RecorderInfo.CameraList[setting.CamModel.EncChannelId];
                          }
                        }
                      } else {
                        // The loop exits after its first pair, so only the first entry of
                        // CameraList is used. An empty list leaves CamModel unchanged.
                        foreach (KeyValuePair<int, CameraModel> keyVal in setInfo.RecorderInfo.CameraList) {
                          setiongInfo.CamModel = keyVal.Value;
                          break;
                        }
                      }
                      break;
                    case EquipmentSettingType.Recorder:

                      // Each fetched camera becomes a registered, online child node whose settings
                      // come from SetDataList by ChannelId. A ChannelId that is missing from
                      // SetDataList throws KeyNotFoundException at that lookup.
                      EquipmentSettingDataConvert convert = new EquipmentSettingDataConvert();
                      foreach (CameraModel camModel in setInfo.RecorderInfo.CameraList.Values) {
                        EquipmentSettingTreeNodeViewModel childnode = new EquipmentSettingTreeNodeViewModel();
                        childnode.Icon = ResourceAssistant.GetCameraIcon(camModel.PanTiltType);
                        childnode.IconSelected = ResourceAssistant.GetCameraSelectedIcon(camModel.PanTiltType);
                        childnode.Text = camModel.CameraName;
                        childnode.IsRegisted = true;
                        childnode.Nodes = new ObservableCollection<EquipmentSettingTreeNodeViewModel>();
                        childnode.CamModel = camModel;
                        // The hardware type is derived from the camera's own catalog name and
                        // version, not from the recorder row.
                        childnode.EquipmentType = (EquipmentSettingType)convert.GetEquipmentHardwareType(camModel.CatalogName, camModel.VersionNo);
                        childnode.SetDataDic = setInfo.SetDataList[camModel.ChannelId];
                        childnode.FtpPort = camModel.FtpPortNo;
                        childnode.HttpPort = camModel.HttpPortNo;
                        childnode.IpAddress = camModel.IPAddress;
                        childnode.UserName = camModel.CameraLogId;
                        childnode.Version = camModel.VersionNo;
                        childnode.OffLineFlag = false;
                        childnode.Parent = setiongInfo;
                        // The tree node is wrapped in a new AdvancedSettingTreeNodeViewModel and
                        // appended after any children the recorder row already had.
                        setiongInfo.Nodes.Add(new AdvancedSettingTreeNodeViewModel(childnode));
                      }
                      break;
                    default:
                      break;
                  }

                  // The row stores the result of Clone on the fetched model rather than the
                  // fetched object itself. It also takes its MAC address from the fetched device.
                  setiongInfo.RecorderInfo = setInfo.RecorderInfo.Clone() as EquipmentModel;
                  setiongInfo.MacAddress = setInfo.RecorderInfo.MacAddress;
                }
              }

              // A recorder's offline children are matched against the same fetched device in the
              // same way. Children without RecorderInfo are skipped, because they have no IP
              // address or catalog name to compare.
              if (setiongInfo.EquipmentType == EquipmentSettingType.Recorder) {
                foreach (AdvancedSettingTreeNodeViewModel childNode in setiongInfo.Nodes) {
                  if (childNode.OffLineFlag) {
                    if (childNode.RecorderInfo == null) {
                      continue;
                    }
                    if (childNode.RecorderInfo.IPAddress == setInfo.RecorderInfo.IPAddress) {
                      string modelName = DeviceSettingAssistant.SplitCameraModelName(setInfo.RecorderInfo.DispCatalogName);
                      APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Offline model :" + childNode.RecorderInfo.DispCatalogName + ", " + childNode.RecorderInfo.CatalogName);
                      APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Online model :" + setInfo.RecorderInfo.CatalogName + ", " + modelName);
                      if (setInfo.RecorderInfo.CatalogName == childNode.RecorderInfo.CatalogName && modelName == childNode.RecorderInfo.DispCatalogName) {
                        childNode.OffLineFlag = false;
                        setInfo.RecorderInfo.EquipmentId = 0;
                        setInfo.RecorderInfo.EquipmentName = childNode.RecorderInfo.EquipmentName;
                        setInfo.RecorderInfo.FourStreamMode = childNode.RecorderInfo.FourStreamMode;

                        switch (childNode.EquipmentType) {
                          case EquipmentSettingType.Camera:
                          case EquipmentSettingType.Encoder:
                          case EquipmentSettingType.MicIo:
                            // When the fetched device has several cameras, the child takes the
                            // camera on its EncChannelId and falls back to key 1. With a single
                            // camera only key 1 is tried, so a one-camera list keyed otherwise
                            // leaves CamModel as it was.
                            if (setInfo.RecorderInfo.CameraList.Count > 1) {
                              if (setInfo.RecorderInfo.CameraList.ContainsKey(childNode.CamModel.EncChannelId)) {
                                childNode.CamModel = setInfo.RecorderInfo.CameraList[childNode.CamModel.EncChannelId];
                              } else if (setInfo.RecorderInfo.CameraList.ContainsKey(1)) {
                                childNode.CamModel = setInfo.RecorderInfo.CameraList[1];
                              }
                            } else {
                              if (setInfo.RecorderInfo.CameraList.ContainsKey(1)) {
                                childNode.CamModel = setInfo.RecorderInfo.CameraList[1];
                              }
                            }
                            break;
                          // Recorder children of a recorder keep their CamModel; only their
                          // RecorderInfo and MAC address are updated below.
                          case EquipmentSettingType.Recorder:
                            break;
                          default:
                            break;
                        }

                        childNode.RecorderInfo = setInfo.RecorderInfo.Clone() as EquipmentModel;
                        childNode.MacAddress = setInfo.RecorderInfo.MacAddress;
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }

      // Bin data from the fetch is merged into _recorderBinDic without overwriting, so a MAC that
      // is already present keeps its entry. The dictionary is the object passed to
      // SetEquipmentInfo or SetBin, so the caller's dictionary gains these entries too.
      if (_eqCatalogListSetteing.RecorderPropertieDic != null) {
        foreach (KeyValuePair<string, RecorderBinModel> data in _eqCatalogListSetteing.RecorderPropertieDic) {
          if (!_recorderBinDic.ContainsKey(data.Key)) {
            _recorderBinDic.Add(data.Key, data.Value);
          }
        }
      }

      // Free recorder channels must be assigned before sending. GetNewEquipmentInfo keys each
      // child camera by ChannelId, and the recorder bin is edited per channel.
      SetNonRegistCameraForRecorderCameraList(DeviceDataGrid.ItemsSource as ObservableCollection<AdvancedSettingTreeNodeViewModel>);

      // The send worker reports progress and allows cancellation, but bw_DoWork stops early only
      // by checking _progress.IsCanceled between batches.
      BackgroundWorker bwSendDevice = new BackgroundWorker();
      bwSendDevice.DoWork += new DoWorkEventHandler(bw_DoWork);
      bwSendDevice.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
      bwSendDevice.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
      bwSendDevice.WorkerReportsProgress = true;
      bwSendDevice.WorkerSupportsCancellation = true;
      bwSendDevice.RunWorkerAsync();
    }
    #endregion

    #region サブスレッド終了後処理
    /// <summary>
    /// サブスレッド終了後処理
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The completion work is posted to the dispatcher at Loaded priority rather than run inline.
      // It executes on the UI thread, where the message boxes and _progress.Close run.
      this.Dispatcher.BeginInvoke(
          new Action(
          () => {

            // The completion callback supplied to SetEquipmentInfo runs first, before the audio
            // prompt and before the dialog closes. A null callback is skipped.
            _delegateFinishEquipmentSetting?.Invoke();

            // SendSetting sets _isMicReged when a network microphone, either standalone or under a
            // recorder, was sent successfully. Only then is AudioLivePlay switched on and the user
            // warned, and only if ChangeAudioSetting actually changed the value.
            if (_isMicReged && this.ChangeAudioSetting()) {
              // 設定完了通知
              NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.System);
              MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_CHANGED_AUDIO, SettingMessageResource.COM_MSG_CAPTION_CONFIRM, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            // Restores the flag saved at click time. This undoes Save's temporary false, so that a
            // later Send pushes settings to the devices again.
            _isDeviceSettingSend = _isPreDeviceSettingSend;
            // AP機能ー時停止
            TimeLineRebootProgress timeLineRebootProgress = new TimeLineRebootProgress(this);
            // Bw_DoWork is called directly with null arguments on the UI thread inside this
            // dispatcher callback, not through a BackgroundWorker.
            timeLineRebootProgress.Bw_DoWork(null, null);

            //LicenseAP状態確認機能再開
            ((MasterWindow)Application.Current.MainWindow).HealthCheckRestart();

            // Closing the dialog releases the ShowDialog call that is still waiting in
            // SendBtn_Click or SaveBtn_Click. The RebootChild notification is raised only after
            // that.
            _progress.Close();
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.RebootChild);
          }),
          DispatcherPriority.Loaded);
    }
    #endregion

    /// <summary>
    /// ボタンを有効にするかどうか
    /// </summary>
    private bool UpdateButtonCheck()
    {
      // Returns true only when the user record's AdminFlag is exactly 1. Any other value,
      // including 0, disables the buttons.
      UserDataModel loginUserData = null;
      ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref loginUserData);
      if (loginUserData.AdminFlag != 1) {
        return false;
      }
      return true;

    }

    /// <summary>
    /// データを格納
    /// </summary>
    /// <param name="targetWindow">親ウィンドウ</param>
    /// <param name="registEquipmentList">Dataレコードリスト</param>
    /// <param name="delegateFinishEquipmentSetting">TransmissionCpmpletedDelegate</param>
    /// <param name="recorderBinDic">recorderBinDic</param>
    public void SetEquipmentInfo(
        Window targetWindow,
        List<AdvancedSettingTreeNodeViewModel> registEquipmentList,
        FinishEquipmentSetting delegateFinishEquipmentSetting,
        Dictionary<string, RecorderBinModel> recorderBinDic
        )
    {
      // Must be called before Send or Save, because it supplies the owner window, the completion
      // callback and the bin dictionary, and it fills the grid. The dictionary is stored by
      // reference, not copied.
      _targetWindow = targetWindow;
      _delegateFinishEquipmentSetting = delegateFinishEquipmentSetting;
      _recorderBinDic = recorderBinDic;
      SetDeviceList(registEquipmentList);
    }

    /// <summary>
    /// Set binnary data
    /// </summary>
    /// <param name="recorderBinDic">Recorder bin dictionary</param>
    public void SetBin(Dictionary<string, RecorderBinModel> recorderBinDic)
    {

      APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Start");
      // Replaces the whole dictionary reference. Entries merged into the previous dictionary by
      // bwGetInfo_RunWorkerCompleted stay there and are not carried over.
      _recorderBinDic = recorderBinDic;
    }

    #region サブスレッド(機器送信処理)
    /// <summary>
    /// サブスレッド(機器送信処理)
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void bw_DoWork(object sender, DoWorkEventArgs e)
    {
      //設定結果を格納する辞書
      Dictionary<string, string> settingResultList = new Dictionary<string, string>();
      // The system settings supply the HTTP proxy address and port that every CGI call and bin
      // upload in this run uses. They are read once per run.
      SystemSettingModel systemSetting = new SystemSettingModel();
      ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);

      Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
      // The online and offline device lists are read once per run. The Register methods use these
      // lists to choose between adding and updating a database record.
      ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipmentList);
      Collection<EquipmentModel> offLineEquipmentList = new Collection<EquipmentModel>();
      ASDBRemoteObjectManager.Instance.ASDB.GetOffLineEquipmentInfoAllList(ref offLineEquipmentList);
      IEnumerable targetDeviceData = new List<AdvancedSettingTreeNodeViewModel>();
      Dictionary<int, int> regedFisheyeCamera = new Dictionary<int, int>();
      // In the record-server edition, the rows are first filtered against registration limits by
      // CheckDeviceCount. Other editions send every row of the grid.
      if (ConstantManager.Edition == ConstantManager.EditionType.RECORD_SERVER) {
        targetDeviceData = this.CheckDeviceCount(equipmentList, DeviceDataGrid.ItemsSource);
      }
      else {
        targetDeviceData = DeviceDataGrid.ItemsSource;
      }

      TimeSyncMasterIPAddr = string.Empty;
      // This loop does not check IsChecked. If several recorder rows have TimeSync set, the last
      // one in grid order becomes the master address that RegisterRecorder gives to non-master
      // recorders.
      foreach (AdvancedSettingTreeNodeViewModel eqInfo in targetDeviceData) {
        EquipmentSettingType type = eqInfo.EquipmentType;
        if ((type == EquipmentSettingType.Recorder) && (eqInfo.TimeSync == true)) {
          TimeSyncMasterIPAddr = eqInfo.IpAddress;
        }
      }

      //****デバイス送信のプログレスバーの初期化****//
      this._TransCompletdeviceCount = 0;
      // Both counters restart at zero on every run. CountupProgressSendDevice increments
      // _TransCompletdeviceCount from the send threads.
      this._totalDeviceCount = 0;
      // SendDeviceNum sets the batch size, that is, how many devices are sent at the same time.
      int sendNum = ConstantManager.Instance.GetAsInt("SendDeviceNum");
      var deviceSettingList = new List<List<AdvancedSettingTreeNodeViewModel>>();
      List<AdvancedSettingTreeNodeViewModel> perDeviceSettingList = null;
      List<AdvancedSettingTreeNodeViewModel> netMicDeviceSettingList = new List<AdvancedSettingTreeNodeViewModel>();
      //各登録カメラ、エンコーダ数、レコーダ数，MIC数の合計分が進捗の最大値
      foreach (AdvancedSettingTreeNodeViewModel eqInfo in targetDeviceData) {

        // A new batch is opened whenever the previous one has closed, even for an unchecked row,
        // so a batch can stay empty. The wait loop below ends at once for an empty batch.
        if (perDeviceSettingList == null) {
          perDeviceSettingList = new List<AdvancedSettingTreeNodeViewModel>();
          deviceSettingList.Add(perDeviceSettingList);
        }

        // Send中を表す
        eqInfo.Icon = null;
        // 送信チェックしていない機器は対象外
        if (eqInfo.IsChecked) {
          // A null Icon marks a row as in progress, and SendSetting later sets a success or
          // failure brush. Network microphones go to a separate list, so they are sent only after
          // every other batch has finished and regedFisheyeCamera holds the fisheye cameras they
          // link to.
          if (eqInfo.EquipmentType != EquipmentSettingType.MicIo) {
            perDeviceSettingList.Add(eqInfo);
          }
          else {
            netMicDeviceSettingList.Add(eqInfo);
          }
          // Each checked device adds one step to the progress total, and a recorder also adds one
          // per child node. A recorder with 4 children therefore adds 5, matching the 1 + children
          // steps that RegisterRecorder counts.
          this._totalDeviceCount++;
          // レコーダのときは子機もプログレスバーの値とする
          if (eqInfo.EquipmentType == EquipmentSettingType.Recorder) {
            this._totalDeviceCount += eqInfo.Nodes.Count;
          }
        }
        // 送受信上限数に達したら、送受信対象機器を追加しない
        if (perDeviceSettingList.Count >= sendNum) {
          perDeviceSettingList = null;
        }
      }

      // Microphone batches start fresh, so a partly filled non-microphone batch is never topped up
      // with microphones. Only checked microphones are in this list.
      perDeviceSettingList = null;
      foreach(var data in netMicDeviceSettingList) {
        if (perDeviceSettingList == null) {
          perDeviceSettingList = new List<AdvancedSettingTreeNodeViewModel>();
          deviceSettingList.Add(perDeviceSettingList);
        }
        // 送信チェックしていない機器は対象外
        if (data.IsChecked) {
          perDeviceSettingList.Add(data);
        }
        // 送受信上限数に達したら、送受信対象機器を追加しない
        if (perDeviceSettingList.Count >= sendNum) {
          perDeviceSettingList = null;
        }
      }
      // The first label shows 0 of the total. The update is posted through the dispatcher because
      // this code runs on the worker thread.
      this.Dispatcher.BeginInvoke(
          new Action(
          () => {
            _progress.ProgressStringChange(SEND_MESSAGE + " "
                                          + _TransCompletdeviceCount + "/" + _totalDeviceCount);
          })
          );

      // デバイス送信
      _isMicReged = false;
      // _isMicReged must be reset before the first SendSetting call. Each successful microphone
      // send sets it again.
      foreach (List<AdvancedSettingTreeNodeViewModel> perDeviceSetting in deviceSettingList) {
        foreach (AdvancedSettingTreeNodeViewModel eqInfo in perDeviceSetting) {
          // SendSetting is async void and returns to this loop once it awaits its Task.Run. All
          // devices of one batch are therefore sent concurrently on the thread pool.
          SendSetting(eqInfo, equipmentList, offLineEquipmentList, settingResultList, systemSetting, regedFisheyeCamera);
        }

        while (true) {

          // Polls once a second until every row of the batch has a non-null Icon. SendSetting sets
          // the icon only after merging its results, so the next batch starts with them in place.
          // recorderCount sums the child nodes of finished recorders and is only logged.
          var settingList = perDeviceSetting.Where(data => data.Icon != null).ToList();

          int count = settingList.Count;
          int recorderCount = settingList.Where(data => data.EquipmentType == EquipmentSettingType.Recorder).Sum(data => data.Nodes.Count);
          APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Devices: " + settingList.Count + "(" + recorderCount + ")");
          if (perDeviceSetting.Count == settingList.Count) {
            break;
          }
          System.Threading.Thread.Sleep(1000);
        }

        APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Completed count: " + _TransCompletdeviceCount + " / " + _totalDeviceCount);
        // Cancellation is checked only after a whole batch has completed. The remaining batches
        // are then skipped, and the final label below still shows total/total.
        if (_progress.IsCanceled) {
          break;
        }
      }
      this.Dispatcher.BeginInvoke(
          new Action(
          () => {
            // The final update always shows total of total and 100 percent, because the total is
            // divided by itself. This happens whether every device succeeded or the run was
            // cancelled.
            _progress.ProgressStringChange(SEND_MESSAGE + " "
                                          + _totalDeviceCount + "/" + _totalDeviceCount);
            double progressPer = (double)_totalDeviceCount / (double)_totalDeviceCount;
            progressPer *= 100;
            _progress.ProgressChange((int)progressPer);
          })
          );
    }
    #endregion

    /// <summary>
    /// 機器設定情報を送信する
    /// </summary>
    /// <param name="eqInfo">Dataレコード</param>
    /// <param name="equipmentList">機器一覧</param>
    /// <param name="offLineEquipmentList">オフライン機器一覧</param>
    /// <param name="settingResultList">設定結果を格納する辞書</param>
    /// <param name="systemSetting">システム設定情報</param>
    /// <param name="regedFisheyeCamera">登録済み俯瞰カメラ</param>
    public async void SendSetting(AdvancedSettingTreeNodeViewModel eqInfo, Collection<EquipmentModel> equipmentList, Collection<EquipmentModel> offLineEquipmentList, Dictionary<string, string> settingResultList, SystemSettingModel systemSetting, Dictionary<int, int> regedFisheyeCamera)
    {

      // Runs on the thread pool. Each call takes private copies of the shared result and fisheye
      // dictionaries under their locks, so the Register methods work without locking. The copies
      // are merged back in the finally block, where an existing key is never overwritten.
      await Task.Run(() => {
        Dictionary<string, string> localResultList;
        Dictionary<int, int> localFisheyeCamera;
        lock (settingResultList) {
          localResultList = new Dictionary<string, string>(settingResultList);
        }
        lock (regedFisheyeCamera) {
          localFisheyeCamera = new Dictionary<int, int>(regedFisheyeCamera);
        }

        try {
          // Dispatches on EquipmentType. Results are recorded under RecorderInfo.MacAddress, so
          // the result lookups in this method need RecorderInfo to be set.
          switch (eqInfo.EquipmentType) {
            case EquipmentSettingType.Recorder:
              this.RegisterRecorder(eqInfo, equipmentList, offLineEquipmentList, localResultList, systemSetting);
              break;

            case EquipmentSettingType.Camera:
              // RegisterCamera receives the fisheye copy by ref and can add NodeID-to-ID entries
              // to it. RegisterNetWorkMic only reads its copy to find the camera a microphone is
              // linked to.
              this.RegisterCamera(eqInfo, equipmentList, offLineEquipmentList, localResultList, systemSetting, ref localFisheyeCamera);
              break;

            case EquipmentSettingType.Encoder:
              this.RegisterEncoder(eqInfo, equipmentList, offLineEquipmentList, localResultList, systemSetting);
              break;
            case EquipmentSettingType.MicIo:
              this.RegisterNetWorkMic(eqInfo, equipmentList, offLineEquipmentList, localResultList, systemSetting, localFisheyeCamera);
              break;
            // An unknown type is recorded with an empty message under its MAC and returns here.
            // The finally block still merges the copies, but the Result and Icon updates below are
            // not reached for this row.
            default:
              APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Invalid type. DeviceType=" + eqInfo.EquipmentType);
              if (!localResultList.ContainsKey(eqInfo.RecorderInfo.MacAddress)) {
                localResultList.Add(eqInfo.RecorderInfo.MacAddress, "");
              }
              return;
          }
        }
        catch (Exception er) {
          // Any exception that escapes a Register method is recorded as an empty message under the
          // MAC. The check below treats that entry as a failure.
          APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Error =" + er);
          if (!localResultList.ContainsKey(eqInfo.RecorderInfo.MacAddress)) {
            localResultList.Add(eqInfo.RecorderInfo.MacAddress, "");
          }
        }
        finally {
          // The merge keeps the first message: if another device already recorded a message for
          // the same MAC, that message stays. The merge happens before any Icon is set, so the
          // next batch sees these results and fisheye entries.
          lock (settingResultList) {
            foreach (KeyValuePair<string, string> result in localResultList) {
              if (!settingResultList.ContainsKey(result.Key)) {
                settingResultList.Add(result.Key, result.Value);
              }
            }
          }
          lock (regedFisheyeCamera) {
            foreach (KeyValuePair<int, int> camera in localFisheyeCamera) {
              if (!regedFisheyeCamera.ContainsKey(camera.Key)) {
                regedFisheyeCamera.Add(camera.Key, camera.Value);
              }
            }
          }
        }

        // 設定結果が登録されている場合は失敗
        if (!eqInfo.OffLineFlag && localResultList.ContainsKey(eqInfo.RecorderInfo.MacAddress)) {
          // For an online device, any entry under its MAC, even an empty string, counts as failure
          // and becomes the row's Result. Dispatcher.Invoke waits for the UI thread, so Result is
          // already set when the wait loop sees the failure brush.
          eqInfo.Result = localResultList[eqInfo.RecorderInfo.MacAddress];
          this.Dispatcher.Invoke(
            new Action(
              () => {
                // 失敗を表す
                eqInfo.Icon = ResourceAssistant.GetResources("states_failure") as Brush;
              }
            )
          );
          eqInfo.ErrorColor = true;
            return;
        }

        // A row that is still offline after the catalog refresh is marked as failed. Recorders get
        // one message and all other types get another, after the Register method has handled the
        // row as offline equipment.
        if (eqInfo.OffLineFlag) {
          switch (eqInfo.EquipmentType)
          {
            case EquipmentSettingType.Recorder:
              eqInfo.Result = SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0004;
              break;
            case EquipmentSettingType.Camera:
            case EquipmentSettingType.Encoder:
            case EquipmentSettingType.MicIo:
            default:
              eqInfo.Result = SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0005;
              break;
          }

          this.Dispatcher.Invoke(
                new Action(
                    () => {
                      // 失敗を表す
                      eqInfo.Icon = ResourceAssistant.GetResources("states_failure") as Brush;
                    }
                )
          );
                eqInfo.ErrorColor = true;
        }
        else {
          // On success, a recorder with any MicIo child, or a MicIo device itself, sets
          // _isMicReged. bw_RunWorkerCompleted uses this flag to enable live audio.
          if (eqInfo.EquipmentType == EquipmentSettingType.Recorder) {
            var netMicCams = eqInfo.Nodes.Where(data => data.EquipmentType == EquipmentSettingType.MicIo).ToList();
            if (netMicCams.Count > 0) {
              _isMicReged = true;
            }
          }
          else if (eqInfo.EquipmentType == EquipmentSettingType.MicIo) {
            _isMicReged = true;
          }
            // An empty Result together with the success brush marks the row as done; the brush
            // also ends the wait in bw_DoWork for this row.
            eqInfo.Result = string.Empty;
            this.Dispatcher.Invoke(
            new Action(
                () => {
                // 成功を表す
                eqInfo.Icon = ResourceAssistant.GetResources("states_success") as Brush;
                }
            )
            );
            eqInfo.ErrorColor = false;
        }
      });
    }

    #region 編集か追加かのチェック
    /// <summary>
    /// 機器の編集か追加かのチェック
    /// </summary>
    /// <param name="allOnlineEquipment">機器一覧</param>
    /// <param name="registTarget">チェック対象機器</param>
    private EquipmentCatalogSetting.EditType GetEditType(Collection<EquipmentModel> allOnlineEquipment, EquipmentModel registTarget)
    {
      // Starts as NEW. The first listed device with the same MAC string switches the result to
      // EDIT and copies that record's EquipmentId into registTarget. The update calls that follow
      // rely on that ID.
      EquipmentCatalogSetting.EditType equipmentType = EquipmentCatalogSetting.EditType.NEW;
      foreach (EquipmentModel equData in allOnlineEquipment) {
        if (equData.MacAddress.ToString() == registTarget.MacAddress.ToString()) {
          registTarget.EquipmentId = equData.EquipmentId;
          equipmentType = EquipmentCatalogSetting.EditType.EDIT;
          break;
        }
      }

      APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, string.Format("{0}({1}) is {2}.", registTarget.IPAddress, registTarget.MacAddress, equipmentType));
      return equipmentType;
    }

    /// <summary>
    /// 機器の編集か追加かのチェック
    /// </summary>
    /// <param name="allOfflineEquipment">オフライン機器一覧</param>
    /// <param name="registTarget">チェック対象機器</param>
    /// <param name="equipmentId">機器ID</param>
    private EquipmentCatalogSetting.EditType GetEditTypeForOffLine(Collection<EquipmentModel> allOfflineEquipment, AdvancedSettingTreeNodeViewModel registTarget, out int equipmentId)
    {
      // Offline records are matched by IP address, not by MAC. equipmentId stays 0 for NEW, and
      // callers assign it to the record only for EDIT.
      EquipmentCatalogSetting.EditType equipmentType = EquipmentCatalogSetting.EditType.NEW;
      equipmentId = 0;
      foreach (EquipmentModel equData in allOfflineEquipment) {
        if (equData.IPAddress == registTarget.IpAddress) {
          equipmentId = equData.EquipmentId;
          equipmentType = EquipmentCatalogSetting.EditType.EDIT;
        break;
      }
      }

      APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, string.Format("{0} is {1}.",  registTarget.IpAddress, equipmentType));
      return equipmentType;
    }
    #endregion


   

    #region 進捗（機器送信)
    // 進捗（機器送信)
   
    /// <summary>
    /// CountupProgressSendDevice
    /// </summary>
    private void CountupProgressSendDevice()
    {
      // Called from the Register methods on thread-pool threads. The percentage is completed over
      // total, truncated to int: 3 of 8 gives 37.5, which is shown as 37.
      this._TransCompletdeviceCount++;
      _progress.ProgressStringChange(SEND_MESSAGE + " "
                                      + _TransCompletdeviceCount + "/" + _totalDeviceCount);
      double progressPer = (double)_TransCompletdeviceCount / (double)_totalDeviceCount;
      progressPer *= 100;
      _progress.ProgressChange((int)progressPer);
    }
    /// <summary>
    /// CountupProgressSendDeviceOfNumber
    /// </summary>
    private void CountupProgressSendDeviceOfNumber(int count)
    {
      // Calls CountupProgressSendDevice once per step, so the label passes through every
      // intermediate value. A count of 0 does nothing.
      for (int useId = 0; useId < count; useId++) {
        CountupProgressSendDevice();
      }
    }
    #endregion

    #region レコーダ登録
    /// <summary>
    /// レコーダ登録
    /// </summary>
    /// <param name="registInfo">登録情報</param>
    /// <param name="equipmentList">機器一覧</param>
    /// <param name="offlineEquipmentList">オフライン機器一覧</param>
    /// <param name="settingResultList">設定結果を格納する辞書</param>
    /// <param name="systemSetting">システム設定情報</param>
    private void RegisterRecorder(
      AdvancedSettingTreeNodeViewModel registInfo,
      Collection<EquipmentModel> equipmentList,
      Collection<EquipmentModel> offlineEquipmentList,
      Dictionary<string, string> settingResultList,
      SystemSettingModel systemSetting)
    {
      // SendSetting uses this private overload, which always sends. Progress is counted only when
      // isSending is true, so the public overload with false leaves the counters untouched.
      RegisterRecorder(registInfo, equipmentList, offlineEquipmentList, settingResultList, systemSetting, true);
    }

    /// <summary>
    /// レコーダ登録
    /// </summary>
    /// <param name="registInfo">登録情報</param>
    /// <param name="equipmentList">機器一覧</param>
    /// <param name="offlineEquipmentList">オフライン機器一覧</param>
    /// <param name="settingResultList">設定結果を格納する辞書</param>
    /// <param name="systemSetting">システム設定情報</param>
    /// <param name="isSending">送信を行うかどうか</param>
    public void RegisterRecorder(
      AdvancedSettingTreeNodeViewModel registInfo,
      Collection<EquipmentModel> equipmentList,
      Collection<EquipmentModel> offlineEquipmentList,
      Dictionary<string, string> settingResultList,
      SystemSettingModel systemSetting,
      bool isSending
      )
    {
      APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Start" + registInfo);

      EquipmentSettingData settingData = new EquipmentSettingData();
      RecorderBinFileComponent binFileConponent = new RecorderBinFileComponent();
      bool isCatalogSend = false;

      // データベースに登録するようの機器情報
      EquipmentModel newEquData = this.GetNewEquipmentInfo(registInfo);
      // オフライン機器登録用
      EquipmentModel offLineEquipment = newEquData.Clone() as EquipmentModel;
      // newEquData is the database record, and offLineEquipment starts as its clone.
      // isChildProgressCounted records whether the children were already counted one by one during
      // the grouped camera send, so that each child counts exactly once.
      bool isChildProgressCounted = false;
      if (!registInfo.OffLineFlag) {
        // An online recorder starts its offline camera list empty. Only children that are
        // themselves offline are moved into that list below.
        offLineEquipment.CameraList.Clear();
        // 機器設定をするかどうか
        if (_isDeviceSettingSend) {
          // bin格納した後SB-1629
          int recorderModelId = DeviceSettingAssistant.GetRecorderModelIDForSetBin(registInfo.ModelName);
          // When GetRecorderModelIDForSetBin returns 0, all bin edits, the upload, the restart and
          // the child camera sends are skipped. The database registration below still runs.
          if (recorderModelId != 0) {
            try {
              // Holds one flag per channel index from 0 to 127. A child with ChannelId n marks
              // index n - 1, and values below 1 are clamped to index 0. With children on channels
              // 1 and 3, indices 0 and 2 are kept and the other 126 are deleted from the bin.
              bool[] enableFisheyeCh = new bool[128];
              for (int i = 0; i < enableFisheyeCh.Length; i++) {
                enableFisheyeCh[i] = false;
              }
              foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
                int childEncChannelId = childRegistInfo.CamModel.ChannelId - 1;
                if (childEncChannelId < 0) {
                  childEncChannelId = 0;
                }
                // A ChannelId above 128, or a missing bin entry for the MAC, throws inside this
                // try. The error is recorded as ADVANCED_SETTING_INNER_SEND_CONFIG_0002.
                enableFisheyeCh[childEncChannelId] = true;
              }
              for (int i = 0; i < enableFisheyeCh.Length; i++) {
                if (!enableFisheyeCh[i]) {
                  // The delete routine depends on the recorder model ID, and NV3 and NV3H3 share
                  // one routine. Any other ID deletes nothing.
                  switch (recorderModelId) {
                  case RecorderBinFileComponent.ND4:
                    binFileConponent.DeleteCamera_ND4(i, _recorderBinDic[registInfo.RecorderInfo.MacAddress]);
                    break;
                  case RecorderBinFileComponent.NV3:
                  case RecorderBinFileComponent.NV3H3:
                    binFileConponent.DeleteCamera_NV3(i, _recorderBinDic[registInfo.RecorderInfo.MacAddress]);
                    break;
                  case RecorderBinFileComponent.NX4:
                    binFileConponent.DeleteCamera_NX4(i, _recorderBinDic[registInfo.RecorderInfo.MacAddress]);
                    break;
                  }
                }
              }
            }
            catch (Exception er) {
              APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Error" + er);
              if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
                settingResultList.Add(registInfo.RecorderInfo.MacAddress, SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0002);
              }
            }
            // Online children with advanced settings are written into the bin. Offline children
            // are moved from the database record to the offline record and set isCatalogSend.
            foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
              if (!childRegistInfo.OffLineFlag) {
                if (childRegistInfo.AdvancedViewModel != null) {
                  try {
                    APLog.PrintEx("Setting", APLog.LogLevel.BELOW_NOMAR, childRegistInfo.CameraName + " : IsRegisted" + childRegistInfo.IsRegisted.ToString());
                    int linkedCamera = 0;
                    // A linked camera is stored as a NodeID and is translated here into that
                    // sibling's ChannelId. It stays 0 when no sibling has that NodeID.
                    if (childRegistInfo.AdvancedViewModel.LinkedCamera != 0) {
                      foreach (AdvancedSettingTreeNodeViewModel LinkedChildRegistInfo in registInfo.Nodes) {
                        if (childRegistInfo.AdvancedViewModel.LinkedCamera == LinkedChildRegistInfo.NodeID) {
                          linkedCamera = LinkedChildRegistInfo.CamModel.ChannelId;
                          break;
                        }
                      }
                    }
                    // Each model ID has its own entry routine. ND4 takes fewer arguments than NV3
                    // and NX4, which also receive resolution, frame rate, image quality and audio
                    // recording settings.
                    switch (recorderModelId) {
                    case RecorderBinFileComponent.ND4:
                      binFileConponent.EntryCamera_ND4(childRegistInfo.EquipmentType, childRegistInfo.AdvancedViewModel.RecorderCameraTitle,
                        childRegistInfo.CamModel, _recorderBinDic[registInfo.RecorderInfo.MacAddress], ConstantManager.Destination, linkedCamera, (ImagePatternType)(childRegistInfo.AdvancedViewModel.FourStreamMode));
                      break;
                    case RecorderBinFileComponent.NV3:
                    case RecorderBinFileComponent.NV3H3:
                      binFileConponent.EntryCamera_NV3(childRegistInfo.EquipmentType, childRegistInfo.AdvancedViewModel.RecorderCameraTitle, recorderModelId,
                        childRegistInfo.CamModel, childRegistInfo, _recorderBinDic[registInfo.RecorderInfo.MacAddress], ConstantManager.Destination,
                        childRegistInfo.AdvancedViewModel.Stream1Resolution,
                        childRegistInfo.AdvancedViewModel.Rate,
                        childRegistInfo.AdvancedViewModel.ImageQuality,
                        childRegistInfo.AdvancedViewModel.AudioRecording,
                        linkedCamera, (ImagePatternType)(childRegistInfo.AdvancedViewModel.FourStreamMode));
                      break;
                    case RecorderBinFileComponent.NX4:
                      binFileConponent.EntryCamera_NX4(childRegistInfo.EquipmentType, childRegistInfo.AdvancedViewModel.RecorderCameraTitle, recorderModelId,
                        childRegistInfo.CamModel, childRegistInfo, _recorderBinDic[registInfo.RecorderInfo.MacAddress], ConstantManager.Destination,
                        childRegistInfo.AdvancedViewModel.Stream1Resolution,
                        childRegistInfo.AdvancedViewModel.Rate,
                        childRegistInfo.AdvancedViewModel.ImageQuality,
                        childRegistInfo.AdvancedViewModel.AudioRecording,
                        linkedCamera, (ImagePatternType)(childRegistInfo.AdvancedViewModel.FourStreamMode));
                      break;
                    }
                  }
                  catch (Exception er) {
                    APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Error" + er);
                    // Only the first error message for a MAC is kept. Later failures of the same
                    // recorder add nothing, so Result shows the earliest failing step.
                    if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
                      settingResultList.Add(registInfo.RecorderInfo.MacAddress, SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0002);
                    }
                  }
                }
              }
              else {
                isCatalogSend = true;
                newEquData.CameraList.Remove(childRegistInfo.CamModel.ChannelId);
                offLineEquipment.CameraList.Add(childRegistInfo.CamModel.ChannelId, childRegistInfo.CamModel);
              }
            }

            //インデペンデント機器もスケージュールを送る
            try {
              // The schedule is written with the settings of every child, online or offline, keyed
              // by ChannelId. Two children on one channel make Add throw, which is recorded as
              // ADVANCED_SETTING_INNER_SEND_CONFIG_0003.
              Dictionary<int, AdvancedSettingViewModel> advancedSetting = new Dictionary<int, AdvancedSettingViewModel>();
              foreach (AdvancedSettingTreeNodeViewModel data in registInfo.Nodes) {
                advancedSetting.Add(data.CamModel.ChannelId, data.AdvancedViewModel);
              }
              binFileConponent.WriteShedule(registInfo.ModelName, registInfo.SchView.GetScheduleDataModel(), advancedSetting, _recorderBinDic[registInfo.RecorderInfo.MacAddress]);
            }
            catch (Exception er) {
              APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Error" + er);
              if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
                settingResultList.Add(registInfo.RecorderInfo.MacAddress, SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0003);
              }
            }
            try {
              // The admin user data is written into the same bin model. Failures here are only
              // logged and do not mark the recorder as failed.
              RecorderBinModel recBinData = _recorderBinDic[registInfo.RecorderInfo.MacAddress];
              binFileConponent.setRecorderAdminuser(
                registInfo.UserName,
                registInfo.Password,
                registInfo.ModelName,
                ref recBinData);
            }
            catch (Exception er) {
              // わざとエラーは出さない
              APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Error" + er);
            }

            try {
              // Time-sync values for the bin. A master with automatic sync method 2 gets type 0,
              // diff flag true and both addresses, and other automatic methods get type 1. Manual
              // sync gets type 0 without addresses. A non-master uses the master IP from bw_DoWork
              // with type 0. Otherwise the values stay 0, false and empty.
              int timesyncType = 0;
              bool usediffSettingFlag = false;
              string master = string.Empty;
              string slave = string.Empty;
              RecorderBinModel recBinData = _recorderBinDic[registInfo.RecorderInfo.MacAddress];
              if (registInfo.TimeSync) {
                TimeSyncSettingDataModel timeQuery = registInfo.TimeSyncSettingInfo;
                if (timeQuery?.AutoTimeSyncFlag == true) {
                  if (timeQuery.TimeSyncMethod == 2) {
                    timesyncType = 0;
                    usediffSettingFlag = true;
                    master = registInfo.TimeSyncSettingInfo.PrimarySyncAddress;
                    slave = registInfo.TimeSyncSettingInfo.SecondarySyncAddress;
                  }
                  else {
                    timesyncType = 1;
                    usediffSettingFlag = false;
                  }
                }
                else if (timeQuery?.AutoTimeSyncFlag == false) {
                  timesyncType = 0;
                  usediffSettingFlag = false;
                }
              }
              else if (!string.IsNullOrEmpty(TimeSyncMasterIPAddr)) {
                // レコーダのみ、登録されていないが、他レコーダがマスターのとき
                timesyncType = 0;
                usediffSettingFlag = true;
                master = TimeSyncMasterIPAddr;
              }

              // NV3, NV3H3 and NX4 share setTimeSync_NV. Any other model ID writes no time-sync
              // data.
              switch (recorderModelId) {
              case RecorderBinFileComponent.ND4:
                binFileConponent.setTimeSync_ND4(timesyncType, usediffSettingFlag, master, slave, ref recBinData);
                break;
              case RecorderBinFileComponent.NV3:
              case RecorderBinFileComponent.NV3H3:
              case RecorderBinFileComponent.NX4:
                binFileConponent.setTimeSync_NV(timesyncType, usediffSettingFlag, master, slave, ref recBinData);
                break;
              }
            }
            catch (Exception er) {
              APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Error" + er);
              if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
                settingResultList.Add(registInfo.RecorderInfo.MacAddress, SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0003);
              }
            }

            // The bin is uploaded only while no error has been recorded for this MAC. The loop
            // looks for the recorder's own MAC in _recorderBinDic and stops after handling it.
            if (isSending) {
              // HomeSB-1584
              // レコーダに対してbinファイルを送る,
              // AP再起動
              SendCgiForEquipmentSetting sendCgi = new SendCgiForEquipmentSetting("", "", "");
              foreach (KeyValuePair<string, RecorderBinModel> binFileInfo in _recorderBinDic) {
                try {
                  if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress) && binFileInfo.Key == registInfo.RecorderInfo.MacAddress) {
                    // 送信しsessionIDを受け取る
                    string sessionID = binFileConponent.UploadBinFile(registInfo.RecorderInfo.IPAddress,
                                                          registInfo.RecorderInfo.HttpPortNo,
                                                          registInfo.RecorderInfo.EquipmentLoginId,
                                                          SecureStringConverter.Encode(registInfo.RecorderInfo.EquipmentLoginPass),
                                                          registInfo.RecorderInfo.UseHttpFlag,
                                                          systemSetting.HttpProxyAddress,
                                                          systemSetting.HttpProxyPortNo,
                                                          binFileInfo.Value.BinFilePath,
                                                          recorderModelId,
                                                          registInfo.RecorderInfo.SslFlag);
                    // An empty session ID records ADVANCED_SETTING_INNER_SEND_CONFIG_0006. With a
                    // session, an NX4 recorder first gets the HTTPS setting, sent as "1" when
                    // IsSecure is set and "0" otherwise, and then every model is sent the restart
                    // CGI.
                    if (!string.IsNullOrEmpty(sessionID)) {
                      if (recorderModelId == RecorderBinFileComponent.NX4) {
                        string ssl = string.Empty;
                        if (registInfo.IsSecure) {
                          ssl = "1";
                        } else {
                          ssl = "0";
                        }
                        sendCgi.SendCgiSetHttpsRecorder(registInfo.IpAddress, registInfo.HttpPort,
                                                        systemSetting.HttpProxyAddress,
                                                        systemSetting.HttpProxyPortNo,
                                                        registInfo.ProxyFlag,
                                                        sessionID, registInfo.SslFlag, ssl);

                      }

                      sendCgi.SendCgiRestartRecorder(registInfo.IpAddress, registInfo.HttpPort,
                                                      systemSetting.HttpProxyAddress,
                                                      systemSetting.HttpProxyPortNo,
                                                      registInfo.ProxyFlag,
                                                      registInfo.UserName, SecureStringConverter.Encode(registInfo.Password),
                                                       sessionID, recorderModelId, registInfo.SslFlag);
                    }
                    else {
                      if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
                        settingResultList.Add(registInfo.RecorderInfo.MacAddress, SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0006);
                      }
                    }
                    break;
                  }
                }
                catch (Exception er) {
                  // An exception in the upload or CGI calls records
                  // ADVANCED_SETTING_INNER_SEND_CONFIG_0004, and the loop moves on. The later
                  // entries have other keys, so they cannot match this MAC again.
                  APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Error" + er);
                  if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
                    settingResultList.Add(registInfo.RecorderInfo.MacAddress, SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0004);
                  }
                }
              } // カメラ設定のまとめ送り
              // Child camera CGI settings are sent only when no error has been recorded for this
              // recorder. Children are split into groups of SendChildCameraNum: with 5 children
              // and a limit of 2, the groups are [2, 2, 1].
              if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
                CameraAdvancedSetting camAdvancedSetting = new CameraAdvancedSetting();
                int sendChildCameraNum = ConstantManager.Instance.GetAsInt("SendChildCameraNum");
                var recorderSettingList = new List<List<RecorderCamSendData>>();
                List<RecorderCamSendData> perRecorderSetting = null;
                foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
                  if (perRecorderSetting == null) {
                    perRecorderSetting = new List<RecorderCamSendData>();
                    recorderSettingList.Add(perRecorderSetting);
                  }
                  RecorderCamSendData data = new RecorderCamSendData();
                  data.SendData = childRegistInfo;
                  data.Completed = false;
                  perRecorderSetting.Add(data);
                  if (perRecorderSetting.Count >= sendChildCameraNum) {
                    perRecorderSetting = null;
                  }
                }

                // Set before the sends, so the bulk child count at the end is skipped. Each child
                // is counted right after its send starts, not when the send finishes.
                isChildProgressCounted = true;

                foreach (List<RecorderCamSendData> perSetting in recorderSettingList) {
                  foreach (RecorderCamSendData recCam in perSetting) {
                    SendCameraSetting(camAdvancedSetting, recCam, systemSetting.HttpProxyAddress, systemSetting.HttpProxyPortNo);
                    this.CountupProgressSendDevice();
                  }

                  while (true) {
                    // The thread-pool task in SendCameraSetting writes Completed, and this loop
                    // reads it once a second. The recorder's own send task waits here until its
                    // group has finished before starting the next group.
                    int notCompletedCount = perSetting.Where(data => data.Completed == false).ToList().Count;
                    APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Uncompeted Camera(s): " + notCompletedCount);
                    if (notCompletedCount == 0) {
                      break;
                    }
                    System.Threading.Thread.Sleep(1000);
                  }
                }
              }
            }
          }
        }
      }
      else {
        // An offline recorder skips all device work and goes straight to offline registration.
        isCatalogSend = true;
      }

      // Database registration runs only for an online recorder with no recorded error. A recorder
      // that failed any bin step stays unregistered, and any offline record it has is kept.
      if (!registInfo.OffLineFlag && !settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
        // DBに登録
        EquipmentCatalogSetting.EditType registType = this.GetEditType(equipmentList, newEquData);


        // For a secure NX4 recorder, the stored HTTP port becomes securePort and SslFlag is set.
        if (DeviceSettingAssistant.GetRecorderModelIDForSetBin(registInfo.ModelName) == RecorderBinFileComponent.NX4
          && registInfo.IsSecure) {
          newEquData.HttpPortNo = registInfo.securePort;
          newEquData.SslFlag = registInfo.IsSecure;
        }

        settingData.SaveRecoderInfo(ref newEquData, registType, registInfo.DicChMicModel, registInfo.DicMicChannelCh, registInfo.PcMORInfoList);

        // Once the recorder is stored as online equipment, its offline record is removed. The
        // record is found by MAC, or by IP when the stored record has no MAC.
        this.DeteleOffLineEquipmentFromBD(registInfo);
      }

      // The offline record is written only when the recorder itself is offline. If the add or
      // update call returns a non-zero value, the method logs it and returns at once, before the
      // progress count below.
      if (isCatalogSend && registInfo.OffLineFlag) {
        // オフライン機器をDBに登録
        int equipmentId = 0;
        EquipmentCatalogSetting.EditType registType = this.GetEditTypeForOffLine(offlineEquipmentList, registInfo, out equipmentId);
        // The master flag stored with the time-sync settings follows the row's TimeSync value, so
        // TimeSyncSettingInfo must not be null at this point.
        registInfo.TimeSyncSettingInfo.TimeSyncMasterFlag = registInfo.TimeSync;
        if (registType == EquipmentCatalogSetting.EditType.NEW) {
          Dictionary<int, AdvancedSettingDataModel> advanceList = new Dictionary<int, AdvancedSettingDataModel>();
          foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
            // For a new offline record, only children that have an AdvancedViewModel contribute
            // settings, each keyed by its ChannelId.
            if (childRegistInfo.AdvancedViewModel != null) {
              advanceList.Add(childRegistInfo.CamModel.ChannelId, childRegistInfo.AdvancedViewModel.GetAdvancedSetting());
            }
          }
          try {
            if (ASDBRemoteObjectManager.Instance.ASDB.AddOffLineEquipmentInfo(
              ref offLineEquipment, registInfo.SchView == null ? null : registInfo.SchView.GetScheduleDataModel(), registInfo.TimeSyncSettingInfo, advanceList) != 0) {
              APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "AddOffLineEquipmentInfo() Error");
              return;
            }
          }
          catch (Exception er) {
            APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "AddOffLineEquipmentInfo() Error : " + er);
          }
        }
        else {
          offLineEquipment.EquipmentId = equipmentId;
          Dictionary<int, AdvancedSettingDataModel> advanceList = new Dictionary<int, AdvancedSettingDataModel>();
          foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
            advanceList.Add(childRegistInfo.CamModel.ChannelId, childRegistInfo.AdvancedViewModel.GetAdvancedSetting());
          }
          try {
            if (ASDBRemoteObjectManager.Instance.ASDB.UpdateOffLineEquipmentInfo(
              ref offLineEquipment, registInfo.SchView == null ? null : registInfo.SchView.GetScheduleDataModel(), registInfo.TimeSyncSettingInfo, advanceList) != 0) {
              APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "UpdateOffLineEquipmentInfo() Error");
              return;
            }
          }
          catch (Exception er) {
            APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "UpdateOffLineEquipmentInfo() Error : " + er);
          }
        }
      }
      // Progress is one step for the recorder, plus one per child unless the grouped camera send
      // has already counted the children.
      if (isSending) {
        CountupProgressSendDevice();
        if (!isChildProgressCounted) {
          CountupProgressSendDeviceOfNumber(registInfo.Nodes.Count);
        }
      }
    }

    /// <summary>
    /// カメラ送信
    /// </summary>
    private async void SendCameraSetting(CameraAdvancedSetting camAdvancedSetting, RecorderCamSendData recCam, string HttpProxyAddress, int HttpProxyPortNo)
    {
      // Returns to the caller at the await, so the caller can start a whole group of sends.
      // Completed is set in finally, so an offline child, a failed send or an exception still
      // counts as finished. Send errors are only logged and never mark the recorder as failed.
      APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Start");
      await Task.Run(() => {
        try {
          AdvancedSettingTreeNodeViewModel sendData = recCam.SendData;
          if (!sendData.OffLineFlag) {
            camAdvancedSetting.SendCgi(sendData.Cgis, sendData.CamModel.IPAddress, sendData.CamModel.HttpPortNo,
            sendData.CamModel.CameraLogId, SecureStringConverter.Encode(sendData.CamModel.CameraLogPass), false, HttpProxyAddress, HttpProxyPortNo, sendData.SslFlag);
          }
        }
        catch (Exception er) {
          APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "SendCameraSetting():Error" + er);
        }
        finally {
          recCam.Completed = true;
        }
      });
    }

    /// <summary>
    /// カメラまたは録画サーバ登録
    /// </summary>
    /// <param name="registInfo">登録情報</param>
    /// <param name="equipmentList">機器一覧</param>
    /// <param name="offlineEquipmentList">オフライン機器一覧</param>
    /// <param name="settingResultList">設定結果を格納する辞書</param>
    /// <param name="systemSetting">システム設定情報</param>
    /// <param name="regedFisheyeCamera">登録済み俯瞰カメラ</param>
    private void RegisterCamera(
      AdvancedSettingTreeNodeViewModel registInfo,
      Collection<EquipmentModel> equipmentList,
      Collection<EquipmentModel> offlineEquipmentList,
      Dictionary<string, string> settingResultList,
      SystemSettingModel systemSetting,
      ref Dictionary<int, int> regedFisheyeCamera)
    {
      APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Start" + registInfo);

      // Building the database record also replaces the row's CamModel, or its children's, with the
      // camera models created for the record.
      EquipmentModel eqDataForDb = this.GetNewEquipmentInfo(registInfo);
      if (!registInfo.OffLineFlag) {
        // カメラカタログ情報送信にどうか

        CameraAdvancedSetting camAdvancedSetting = new CameraAdvancedSetting();
        // 機器設定をするかどうか
        if (_isDeviceSettingSend) {
          // CGI settings are pushed only when device setting is enabled. A failure records
          // ADVANCED_SETTING_INNER_SEND_CONFIG_0005 and skips the database step below.
          try {
            camAdvancedSetting.SendCgi(registInfo.Cgis, registInfo.IpAddress, registInfo.HttpPort,
            registInfo.UserName, SecureStringConverter.Encode(registInfo.Password), registInfo.ProxyFlag, systemSetting.HttpProxyAddress, systemSetting.HttpProxyPortNo, registInfo.SslFlag);
          }
          catch (Exception er) {
            APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Error" + er);
            if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
              settingResultList.Add(registInfo.RecorderInfo.MacAddress, SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0005);
            }
          }
        }
        if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
          bool isAllEnableOn = false;
          // A new fisheye camera is recorded in the map as its NodeID mapped to the ID from
          // AddIndependentEquipmentInfo, so network microphones linked to that NodeID can find it.
          // An existing fisheye camera uses the CameraId of its first camera instead.
          if (this.GetEditType(equipmentList, eqDataForDb) == EquipmentCatalogSetting.EditType.NEW) {
            int equipmentId = 0;
            ASDBRemoteObjectManager.Instance.ASDB.AddIndependentEquipmentInfo(eqDataForDb, ref equipmentId);
            if (eqDataForDb.FourStreamMode != 0) {
              // A newly added camera with a non-zero FourStreamMode triggers the block below. When
              // ConfirmEquipmentInfoUsageFromEnableCamera returns non-zero, the fisheye channel
              // rows are deleted and rebuilt, all channels for HomeCamera and one otherwise, and
              // then CheckAllEnable runs.
              isAllEnableOn = true;
            }
            if (eqDataForDb.FourStreamMode == (int)ImagePatternType.FisheyeImagePattern) {
              // Adding to the map throws if the NodeID is already present in this copy.
              // SendSetting catches the exception and records the camera as failed.
              regedFisheyeCamera.Add(registInfo.NodeID, equipmentId);
            }
          }
          else {
            ASDBRemoteObjectManager.Instance.ASDB.UpdateIndependentEquipmentInfo(eqDataForDb);
            if (eqDataForDb.FourStreamMode == (int)ImagePatternType.FisheyeImagePattern) {
              foreach (CameraModel cam in eqDataForDb.CameraList.Values) {
                regedFisheyeCamera.Add(registInfo.NodeID, cam.CameraId);
                break;
              }
            }
          }

          // 簡易起動をする
          if (isAllEnableOn) {
            // すべて使用するにチェック
            if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmEquipmentInfoUsageFromEnableCamera(eqDataForDb) != 0) {
              // ない場合
              if (eqDataForDb.FourStreamMode == (int)ImagePatternType.HomeCamera) {
                // 簡易起動する
                ASDBRemoteObjectManager.Instance.ASDB.DeleteEnableFishEyeCameraFromTable(eqDataForDb);
                ASDBRemoteObjectManager.Instance.ASDB.AddFishEyeCameraChannelAll(eqDataForDb);
              }
              else {
                ASDBRemoteObjectManager.Instance.ASDB.DeleteEnableFishEyeCameraFromTable(eqDataForDb);
                // 通常に登録する
                ASDBRemoteObjectManager.Instance.ASDB.AddFishEyeCameraChannelOne(eqDataForDb);
              }
              ASDBRemoteObjectManager.Instance.ASDB.CheckAllEnable(eqDataForDb);
            }
          }
          // 簡易起動をするカメラのカメラタイトル化＋バーミジョン208
          if (eqDataForDb.FourStreamMode == (int)ImagePatternType.HomeCamera) {
            // In HomeCamera mode, when CheckCamId for the first camera returns more than 0, that
            // camera ID is initialised. If the first camera's PanTiltType is 201, every camera is
            // set to 20 and the record is saved again.
            if (ASDBRemoteObjectManager.Instance.ASDB.CheckCamId(eqDataForDb.CameraList[eqDataForDb.CameraList.Keys.First()].CameraId) > 0) {
              ASDBRemoteObjectManager.Instance.ASDB.InitializeCameraIdSpecifiedCamera(eqDataForDb.CameraList[eqDataForDb.CameraList.Keys.First()].CameraId);
              if (eqDataForDb.CameraList[eqDataForDb.CameraList.Keys.First()].PanTiltType == 201) {
                foreach (CameraModel camModel in eqDataForDb.CameraList.Values) {
                  camModel.PanTiltType = 20;
                }
                ASDBRemoteObjectManager.Instance.ASDB.UpdateIndependentEquipmentInfo(eqDataForDb);
              }
            }
          }
          // Reached only after the online registration recorded no error.
          this.DeteleOffLineEquipmentFromBD(registInfo);
        }
      }
      else {
        // オフライン機器をDBに登録
        int equipmentId = 0;
        // Offline cameras store advanced settings keyed by ChannelId. The settings come from each
        // child; for a childless row with several cameras, the row's own settings are repeated per
        // camera; otherwise there is a single entry for the row's CamModel.
        EquipmentCatalogSetting.EditType registType = this.GetEditTypeForOffLine(offlineEquipmentList, registInfo, out equipmentId);
        if (registType == EquipmentCatalogSetting.EditType.NEW) {

          Dictionary<int, AdvancedSettingDataModel> advanceList = new Dictionary<int, AdvancedSettingDataModel>();
          if (registInfo.Nodes.Count > 0) {
            foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
              advanceList.Add(childRegistInfo.CamModel.ChannelId, childRegistInfo.AdvancedViewModel.GetAdvancedSetting());
            }
          }
          else {
            if (registInfo.RecorderInfo.CameraList.Count > 1) {
              foreach (CameraModel cameraInfo in registInfo.RecorderInfo.CameraList.Values) {
                advanceList.Add(cameraInfo.ChannelId, registInfo.AdvancedViewModel.GetAdvancedSetting());
               }
            }
            else {
              advanceList.Add(registInfo.CamModel.ChannelId, registInfo.AdvancedViewModel.GetAdvancedSetting());
            }
          }

          int offlineEquipmentId = 0;
          ASDBRemoteObjectManager.Instance.ASDB.AddOffLineIndependentEquipmentInfo(
            eqDataForDb, advanceList, ref offlineEquipmentId);
          if (eqDataForDb.FourStreamMode == (int)ImagePatternType.FisheyeImagePattern) {
            // An offline fisheye camera is also entered in the map, with the ID returned for its
            // offline record, so microphones in later batches can link to it.
            regedFisheyeCamera.Add(registInfo.NodeID, offlineEquipmentId);
          }
        }
        else {
          Dictionary<int, AdvancedSettingDataModel> advanceList = new Dictionary<int, AdvancedSettingDataModel>();
          if (registInfo.Nodes.Count > 0) {
            foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
              advanceList.Add(childRegistInfo.CamModel.ChannelId, childRegistInfo.AdvancedViewModel.GetAdvancedSetting());
            }
          }
          else {
            if (registInfo.RecorderInfo.CameraList.Count > 1) {
              foreach (CameraModel cameraInfo in registInfo.RecorderInfo.CameraList.Values) {
                advanceList.Add(cameraInfo.ChannelId, registInfo.AdvancedViewModel.GetAdvancedSetting());
              }
            }
            else {
              advanceList.Add(registInfo.CamModel.ChannelId, registInfo.AdvancedViewModel.GetAdvancedSetting());
            }
          }

          // The offline record ID found by IP address is set before the update.
          eqDataForDb.EquipmentId = equipmentId;
          ASDBRemoteObjectManager.Instance.ASDB.UpdateOffLineIndependentEquipmentInfo(
            eqDataForDb, advanceList);
          if (eqDataForDb.FourStreamMode == (int)ImagePatternType.FisheyeImagePattern) {
            foreach (CameraModel cam in eqDataForDb.CameraList.Values) {
              regedFisheyeCamera.Add(registInfo.NodeID, cam.CameraId);
              break;
            }
          }
        }
      }
      // One progress step per camera, whether or not it succeeded, unless an exception escaped
      // earlier in this method.
      CountupProgressSendDevice();
    }

    /// <summary>
    /// ネットMIC登録
    /// </summary>
    /// <param name="registInfo">登録情報</param>
    /// <param name="equipmentList">機器一覧</param>
    /// <param name="offlineEquipmentList">オフライン機器一覧</param>
    /// <param name="settingResultList">設定結果を格納する辞書</param>
    /// <param name="systemSetting">システム設定情報</param>
    /// <param name="regedFisheyeCamera">登録済み俯瞰カメラ</param>
    private void RegisterNetWorkMic(
      AdvancedSettingTreeNodeViewModel registInfo,
      Collection<EquipmentModel> equipmentList,
      Collection<EquipmentModel> offlineEquipmentList,
      Dictionary<string, string> settingResultList,
      SystemSettingModel systemSetting, Dictionary<int, int> regedFisheyeCamera)
    {
      APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Start" + registInfo);
      // データベースに登録するようの機器情報
      EquipmentModel eqDataForDb = this.GetNewEquipmentInfo(registInfo);
      // データベースに登録するようのネットマイク情報
      NetworkMicModel networkMikDataForDb = new NetworkMicModel();

      // The map holds only fisheye cameras registered earlier in this run. A microphone linked to
      // a camera that was not sent in the same run records
      // ADVANCED_SETTING_INNER_SEND_CONFIG_0007, which blocks the online database step but not
      // offline registration.
      if (regedFisheyeCamera.ContainsKey(registInfo.AdvancedViewModel.LinkedCamera)) {
        networkMikDataForDb.LinkageCameraId = regedFisheyeCamera[registInfo.AdvancedViewModel.LinkedCamera];
      }
      else {
        //指定対象の俯瞰カメラが存在しない場合は、エラーとする
        if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
          settingResultList.Add(registInfo.RecorderInfo.MacAddress, SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0007);
        }
      }

      if (!registInfo.OffLineFlag) {
        // カメラカタログ情報送信にどうか
        CameraAdvancedSetting camAdvancedSetting = new CameraAdvancedSetting();
        // 機器設定をするかどうか
        if (_isDeviceSettingSend) {
          try {
            camAdvancedSetting.SendCgi(registInfo.Cgis, registInfo.IpAddress, registInfo.HttpPort,
            registInfo.UserName, SecureStringConverter.Encode(registInfo.Password), registInfo.ProxyFlag, systemSetting.HttpProxyAddress, systemSetting.HttpProxyPortNo, registInfo.SslFlag);
          }
          catch (Exception er) {
            APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Error" + er);
            if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
              settingResultList.Add(registInfo.RecorderInfo.MacAddress, SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0005);
            }
          }
        }
        if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
          // DBに登録
          int equipmentId = 0;
          if (this.GetEditType(equipmentList, eqDataForDb) == EquipmentCatalogSetting.EditType.NEW) {
            // The microphone settings row is written only when the equipment add returns 0, with
            // the new equipment ID as NetworkMicId. AV timing correction is stored as true only
            // for the value 1.
            if (ASDBRemoteObjectManager.Instance.ASDB.AddIndependentEquipmentInfo(eqDataForDb, ref equipmentId) == 0) {
              // DBに登録
              networkMikDataForDb.NetworkMicId = equipmentId;
              networkMikDataForDb.AVTimingRevision = registInfo.AdvancedViewModel.AVTimingCorrection == 1;
              ASDBRemoteObjectManager.Instance.ASDB.SetNetworkMicSetting(networkMikDataForDb);
            }
          }
          else {
            // On update, the previous microphone settings are read first to get the old linked
            // camera ID. If the link changed, ReturnCameraIcon resets that camera's icon type.
            if (ASDBRemoteObjectManager.Instance.ASDB.UpdateIndependentEquipmentInfo(eqDataForDb, ref equipmentId) == 0) {
              NetworkMicModel networkMikModel = null;
              // 更新前の連動カメラIDを取得する
              ASDBRemoteObjectManager.Instance.ASDB.GetSelectNetworkMicSetting(equipmentId, ref networkMikModel);
              // GetSelectNetworkMicSetting must have filled networkMikModel before its
              // LinkageCameraId is read here.
              int linkageCameraId = networkMikModel.LinkageCameraId;

              // ネットマイク設定を更新する
              networkMikDataForDb.NetworkMicId = equipmentId;
              networkMikDataForDb.AVTimingRevision = registInfo.AdvancedViewModel.AVTimingCorrection == 1;
              ASDBRemoteObjectManager.Instance.ASDB.UpdateNetworkMicSetting(networkMikDataForDb);
              // 連動カメラが変わった場合はカメラアイコンを元に戻す
              if (linkageCameraId != networkMikDataForDb.LinkageCameraId) {
                ReturnCameraIcon(linkageCameraId);
              }
            }
          }
          this.DeteleOffLineEquipmentFromBD(registInfo);
        }
      } else {
        // オフライン機器をDBに登録
        int equipmentId = 0;
        EquipmentCatalogSetting.EditType registType = this.GetEditTypeForOffLine(offlineEquipmentList, registInfo, out equipmentId);
        if (registType == EquipmentCatalogSetting.EditType.NEW) {

          Dictionary<int, AdvancedSettingDataModel> advanceList = new Dictionary<int, AdvancedSettingDataModel>();
          // Offline microphones store advanced settings per child ChannelId, or a single entry for
          // the row's CamModel when the row has no children.
          if (registInfo.Nodes.Count > 0) {
            foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
              advanceList.Add(childRegistInfo.CamModel.ChannelId, childRegistInfo.AdvancedViewModel.GetAdvancedSetting());
            }
          }
          else {
            advanceList.Add(registInfo.CamModel.ChannelId, registInfo.AdvancedViewModel.GetAdvancedSetting());
          }

          ASDBRemoteObjectManager.Instance.ASDB.AddOffLineIndependentEquipmentInfo(
            eqDataForDb, advanceList);
        }
        else {
          eqDataForDb.EquipmentId = equipmentId;

          Dictionary<int, AdvancedSettingDataModel> advanceList = new Dictionary<int, AdvancedSettingDataModel>();
          if (registInfo.Nodes.Count > 0) {
            foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
              advanceList.Add(childRegistInfo.CamModel.ChannelId, childRegistInfo.AdvancedViewModel.GetAdvancedSetting());
            }
          }
          else {
            advanceList.Add(registInfo.CamModel.ChannelId, registInfo.AdvancedViewModel.GetAdvancedSetting());
          }

          ASDBRemoteObjectManager.Instance.ASDB.UpdateOffLineIndependentEquipmentInfo(
            eqDataForDb, advanceList);
        }
      }
      // One progress step per microphone, after either the online or the offline branch.
      CountupProgressSendDevice();
    }

    /// <summary>
    /// エンコーダ登録
    /// </summary>
    /// <param name="registInfo">登録情報</param>
    /// <param name="equipmentList">機器一覧</param>
    /// <param name="offlineEquipmentList">オフライン機器一覧</param>
    /// <param name="settingResultList">設定結果を格納する辞書</param>
    /// <param name="systemSetting">システム設定情報</param>
    private void RegisterEncoder(
      AdvancedSettingTreeNodeViewModel registInfo,
      Collection<EquipmentModel> equipmentList,
      Collection<EquipmentModel> offlineEquipmentList,
      Dictionary<string, string> settingResultList,
      SystemSettingModel systemSetting)
    {
      APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Start" + registInfo);
      // データベースに登録するようの機器情報
      EquipmentModel eqDataForDb = this.GetNewEquipmentInfo(registInfo);
      if (!registInfo.OffLineFlag) {

        CameraAdvancedSetting camAdvancedSetting = new CameraAdvancedSetting();
        // 機器設定をするかどうか
        if (_isDeviceSettingSend) {
          try {
            camAdvancedSetting.SendCgi(registInfo.Cgis, registInfo.IpAddress, registInfo.HttpPort,
             registInfo.UserName, SecureStringConverter.Encode(registInfo.Password), registInfo.ProxyFlag, systemSetting.HttpProxyAddress, systemSetting.HttpProxyPortNo, registInfo.SslFlag);
          }
          catch (Exception er) {
            APLog.PrintEx("TRACE", APLog.LogLevel.BELOW_NOMAR, "Error" + er);
            if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
              settingResultList.Add(registInfo.RecorderInfo.MacAddress, SettingMessageResource.ADVANCED_SETTING_INNER_SEND_CONFIG_0005);
            }
          }
        }

        if (!settingResultList.ContainsKey(registInfo.RecorderInfo.MacAddress)) {
          // The equipment is added or updated by ref before SetDbPCMORInfo reads each camera's
          // CameraId. The EditType argument tells SetDbPCMORInfo whether to delete the existing
          // rows first.
          SortedList<int, List<PCMORSettingModel>> morList = registInfo.PcMORInfoList;

          // DBに登録
          if (this.GetEditType(equipmentList, eqDataForDb) == EquipmentCatalogSetting.EditType.NEW) {
            ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref eqDataForDb);
            this.SetDbPCMORInfo(EquipmentCatalogSetting.EditType.NEW, eqDataForDb, morList);
          }
          else {
            ASDBRemoteObjectManager.Instance.ASDB.UpdateEquipmentInfo(ref eqDataForDb);
            this.SetDbPCMORInfo(EquipmentCatalogSetting.EditType.EDIT, eqDataForDb, morList);
          }
          // Children are marked IsSavedDB only after an online registration without errors. In the
          // offline branch, only the update path marks them.
          foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
            childRegistInfo.CamModel.IsSavedDB = true;
          }
          this.DeteleOffLineEquipmentFromBD(registInfo);
        }
      }
      else {
        // オフライン機器をDBに登録
        int equipmentId = 0;
        EquipmentCatalogSetting.EditType registType = this.GetEditTypeForOffLine(offlineEquipmentList, registInfo, out equipmentId);
        if (registType == EquipmentCatalogSetting.EditType.NEW) {

          Dictionary<int, AdvancedSettingDataModel> advanceList = new Dictionary<int, AdvancedSettingDataModel>();
          if (registInfo.Nodes.Count > 0) {
            foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
              advanceList.Add(childRegistInfo.CamModel.ChannelId, childRegistInfo.AdvancedViewModel.GetAdvancedSetting());
            }
          }
          else {
            advanceList.Add(registInfo.CamModel.ChannelId, registInfo.AdvancedViewModel.GetAdvancedSetting());
          }

          ASDBRemoteObjectManager.Instance.ASDB.AddOffLineIndependentEquipmentInfo(
            eqDataForDb, advanceList);
        }
        else {
          eqDataForDb.EquipmentId = equipmentId;

          Dictionary<int, AdvancedSettingDataModel> advanceList = new Dictionary<int, AdvancedSettingDataModel>();
          if (registInfo.Nodes.Count > 0) {
            foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
              advanceList.Add(childRegistInfo.CamModel.ChannelId, childRegistInfo.AdvancedViewModel.GetAdvancedSetting());
            }
          }
          else {
            advanceList.Add(registInfo.CamModel.ChannelId, registInfo.AdvancedViewModel.GetAdvancedSetting());
          }

          ASDBRemoteObjectManager.Instance.ASDB.UpdateOffLineIndependentEquipmentInfo(
            eqDataForDb, advanceList);
          foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
            childRegistInfo.CamModel.IsSavedDB = true;
          }
        }
      }
      // One progress step per encoder; its child nodes add no steps of their own.
      CountupProgressSendDevice();
    }
    #endregion

    #region DeteleOffLineEquipmentFromBD
    /// <summary>
    /// DBからオフライン機器を削除する
    /// </summary>
    /// <param name="targetData">削除した機器</param>
    private void DeteleOffLineEquipmentFromBD(EquipmentSettingDataModel targetData)
    {
      // The offline list is read fresh from the database instead of reusing the list held by the
      // send run. A record without a MAC is matched by IP and any other record by MAC, and only
      // the first match is deleted.
      Collection<EquipmentModel> offlineEquipmentList = new Collection<EquipmentModel>();
      ASDBRemoteObjectManager.Instance.ASDB.GetOffLineEquipmentInfoAllList(ref offlineEquipmentList);
      foreach (EquipmentModel equData in offlineEquipmentList) {
        if (string.IsNullOrEmpty(equData.MacAddress)) {
          if (equData.IPAddress == targetData.IpAddress) {
            ASDBRemoteObjectManager.Instance.ASDB.DeleteOffLineEquipmentInfo(equData);
            return;
          }
        }
        else {
          if (equData.MacAddress == targetData.MacAddress) {
            ASDBRemoteObjectManager.Instance.ASDB.DeleteOffLineEquipmentInfo(equData);
            return;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// 登録機器の一覧を設定する
    /// </summary>
    /// <param name="registEquipmentList">登録機器の一覧</param>
    private void SetDeviceList(
      List<AdvancedSettingTreeNodeViewModel> registEquipmentList
      )
    {
      // Clears the bound collection in place, so the grid keeps its ItemsSource. Each row is the
      // object that GetCopy returns, set to checked, with its icon, error color and result
      // cleared.
      _registEquipmentInfoList.Clear();
      foreach (AdvancedSettingTreeNodeViewModel eqInfo in registEquipmentList) {
        AdvancedSettingTreeNodeViewModel newEqInfo = eqInfo.GetCopy();
        newEqInfo.Icon = null;
        newEqInfo.IsChecked = true;
        newEqInfo.ErrorColor = false;
        newEqInfo.Result = string.Empty;
        _registEquipmentInfoList.Add(newEqInfo);
      }
    }

    #region SetDbPCMORInfo
    /// <summary>
    /// CENTERコンバート情報一覧をDB格納する
    /// </summary>
    /// <param name="type">登録タイプ</param>
    /// <param name="equipment">機器情報</param>
    /// <param name="morInfoList">CENTERコンバート情報一覧</param>
    private void SetDbPCMORInfo(EquipmentCatalogSetting.EditType type, EquipmentModel equipment, SortedList<int, List<PCMORSettingModel>> morInfoList)
    {
      // Runs only when the AAC option is licensed and the catalog is neither IND_GXE500 nor
      // IND_GXE100. For each camera with a MOR list under its channel key, entries with CameraID 0
      // take the camera's ID. On EDIT the old rows are deleted first, so the stored rows are
      // replaced rather than appended.
      if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AAC) == true &&
        equipment.CatalogName != "IND_GXE500" && equipment.CatalogName != "IND_GXE100") {
        foreach (KeyValuePair<int, CameraModel> camera in equipment.CameraList) {
          List<PCMORSettingModel> listChMOR = new List<PCMORSettingModel>();
          if (morInfoList.TryGetValue(camera.Key, out listChMOR)) {
            foreach (PCMORSettingModel morInfo in listChMOR) {
              if (morInfo.CameraID == 0) {
                morInfo.CameraID = camera.Value.CameraId;
              }
            }
            if (type == EquipmentCatalogSetting.EditType.EDIT) {
              // アプリケーションPC転送情報テーブルの削除
              ASDBRemoteObjectManager.Instance.ASDB.DeletePCMORSettingData(camera.Value.CameraId);
            }
            // アプリケーションPC転送情報テーブルの登録
            ASDBRemoteObjectManager.Instance.ASDB.SetPCMORSettingData(listChMOR);
          }
        }
      }
    }
    #endregion

    #region カメラの重複チェック用に送信先を設定
    /// <summary>
    /// 登録一覧をで設定
    /// </summary>
    /// <param name="RegistTreeViewList">登録一覧</param>
    public void SetNonRegistCameraForRecorderCameraList(ObservableCollection<AdvancedSettingTreeNodeViewModel> RegistTreeViewList)
    {
      // Channels 1 to MaxCh start free, and channels used by registered children are removed. Each
      // unregistered child, in order, then takes the lowest remaining channel. With MaxCh 4 and a
      // registered child on channel 2, two unregistered children get channels 1 and 3.
      APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Start");
      foreach (AdvancedSettingTreeNodeViewModel eqInfo in RegistTreeViewList) {
        if (eqInfo.EquipmentType == EquipmentSettingType.Recorder) {
          List<int> channelList = new List<int>();
          int maxCh = eqInfo.MaxCh;
          APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Max channel = " + maxCh);
          for (int channel = 1; channel <= maxCh; channel++) {
            channelList.Add(channel);
          }
          foreach (AdvancedSettingTreeNodeViewModel camInfo in eqInfo.Nodes) {
            if (camInfo.IsRegisted == true) {
              APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Usage channel = " + camInfo.CamModel.ChannelId);
              channelList.Remove(camInfo.CamModel.ChannelId);
            }
          }
          foreach (AdvancedSettingTreeNodeViewModel camInfo in eqInfo.Nodes) {
            // When no free channel is left, the remaining unregistered children keep their current
            // models. A MaxCh of 0 or less therefore leaves every child unchanged.
            if ((camInfo.IsRegisted == false) && (channelList.Count > 0)) {
              int addChannel = channelList[0];
              channelList.Remove(addChannel);
              // The model is cloned before its channel changes, so the previous CamModel object
              // keeps its old ChannelId. The clone then replaces any model already stored on that
              // channel in the recorder's camera list.
              camInfo.CamModel = camInfo.CamModel.Clone() as CameraModel;
              camInfo.CamModel.ChannelId = addChannel;
              APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Add channel = " + addChannel);
              if (!(eqInfo.RecorderInfo.CameraList.ContainsKey(addChannel))) {
                eqInfo.RecorderInfo.CameraList.Add(addChannel, camInfo.CamModel);
              }
              else {
                eqInfo.RecorderInfo.CameraList[addChannel] = camInfo.CamModel;
              }
            }
          }
        }
      }
    }
    #endregion

    #region レコーダ登録情報を取得する
    /// <summary>
    /// レコーダ登録情報を取得する
    /// </summary>
    /// <param name="registInfo">登録情報</param>
    private EquipmentModel GetNewEquipmentInfo(AdvancedSettingTreeNodeViewModel registInfo)
    {
      APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Start");
      // The record starts from the advanced view model when the row has one, and otherwise from a
      // clone of RecorderInfo. Its camera list is then rebuilt from scratch.
      EquipmentModel newEquData = registInfo.AdvancedViewModel != null ? registInfo.AdvancedViewModel.CreateEquipmentInfo(registInfo.RecorderInfo) : registInfo.RecorderInfo.Clone() as EquipmentModel;

      newEquData.CameraList.Clear();
      newEquData.SslFlag = registInfo.SslFlag;
      newEquData.UseHttpFlag = registInfo.ProxyFlag;
      newEquData.UseFtpFlag = registInfo.InterNetMode;
      SortedList<int, CameraModel> newCamList =
      new SortedList<int, CameraModel>();
      if (registInfo.EquipmentType == EquipmentSettingType.Recorder) {
        foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
          CameraModel camModel = childRegistInfo.CamModel;
          if (childRegistInfo.AdvancedViewModel != null) {
            // Encoder children under a recorder fall back to the child's own user name and
            // password when the camera model has none. The fallback is written into the child's
            // CamModel itself.
            if (childRegistInfo.EquipmentType == EquipmentSettingType.Encoder) {
              if (string.IsNullOrEmpty(childRegistInfo.CamModel.CameraLogId)) {
                childRegistInfo.CamModel.CameraLogId = childRegistInfo.UserName;
              }
              if (string.IsNullOrEmpty(childRegistInfo.CamModel.CameraLogPass)) {
                childRegistInfo.CamModel.CameraLogPass = childRegistInfo.Password;
              }
            }
            camModel = childRegistInfo.AdvancedViewModel.CreateCameraInfo(childRegistInfo.CamModel, newEquData.EquipmentType);
          }
          // Fisheye cameras always use EncChannelId 0. HomeCamera cameras with an EncChannelId of
          // 0 are moved to 1, and all other modes keep their value.
          if (camModel.FourStreamMode == (int)ImagePatternType.FisheyeImagePattern) {
            camModel.EncChannelId = 0;
          }
          else if (camModel.FourStreamMode == (int)ImagePatternType.HomeCamera && camModel.EncChannelId == 0) {
            camModel.EncChannelId = 1;
          }


          int linkedChannel;
          NetworkMicModel networkMicModel;
          // When this channel maps to a microphone channel that has a microphone model, that
          // model's AV timing flag follows the child's AV timing correction, where 1 means true.
          if (registInfo.DicMicChannelCh.TryGetValue(camModel.ChannelId, out linkedChannel) && registInfo.DicChMicModel.TryGetValue(linkedChannel, out networkMicModel)) {
            networkMicModel.AVTimingRevision = childRegistInfo.AdvancedViewModel.AVTimingCorrection == 1;
          }
          // 子機の復号化キーを設定
          if (DeviceSettingAssistant.GetRecorderModelIDForSetBin(newEquData.DispCatalogName) == RecorderBinFileComponent.NX4
                  && registInfo.CipherInfoData != null) {
            // For an NX4 recorder with cipher info, every child camera receives the recorder's
            // cipher key.
            camModel.CipherKey = registInfo.CipherInfoData.CipherKey;
          }

          // Children are keyed by ChannelId, so two children on the same channel make Add throw;
          // SetNonRegistCameraForRecorderCameraList gives unregistered children distinct free
          // channels beforehand. The new model is written back to the child.
          newCamList.Add(camModel.ChannelId, camModel);
          childRegistInfo.CamModel = camModel;
        }
      }
      else {
        if (registInfo.Nodes.Count > 0) {
          foreach (AdvancedSettingTreeNodeViewModel childRegistInfo in registInfo.Nodes) {
            CameraModel camModel = childRegistInfo.CamModel;
            if (childRegistInfo.AdvancedViewModel != null) {
              camModel = childRegistInfo.AdvancedViewModel.CreateCameraInfo(childRegistInfo.CamModel, newEquData.EquipmentType);
            }
            // Children of a non-recorder take the parent's internet mode and SSL setting as 1 or
            // 0. In HomeCamera mode each channel is named after the parent camera.
            camModel.InternetModeType = registInfo.InterNetMode ? 1 : 0;
            camModel.Ssl = registInfo.SslFlag ? 1 : 0;
            if (newEquData.FourStreamMode == (int)ImagePatternType.HomeCamera) {
              camModel.FourStreamChName = registInfo.CameraName;
            }
            newCamList.Add(camModel.ChannelId, camModel);
            childRegistInfo.CamModel = camModel;
          }
        }
        else {
          // Without children, a FourStreamMode of 0 gives one channel and any other mode gives
          // four. Each channel has ChannelId and EncChannelId equal to its number, and fisheye
          // channels take their names from RecorderInfo. The row's CamModel ends as the last
          // channel built, channel 1 or 4.
          int chMax = newEquData.FourStreamMode == 0 ? 1 : 4;
          for (int ch = 1; ch <= chMax; ch++) {
            CameraModel camModel = registInfo.CamModel.Clone() as CameraModel;
            if (registInfo.AdvancedViewModel != null) {
              camModel = registInfo.AdvancedViewModel.CreateCameraInfo(registInfo.CamModel, newEquData.EquipmentType);
            }
            camModel.InternetModeType = registInfo.InterNetMode ? 1 : 0;
            camModel.Ssl = registInfo.SslFlag ? 1 : 0;
            if (newEquData.FourStreamMode == (int)ImagePatternType.FisheyeImagePattern) {

              if (registInfo.RecorderInfo != null && registInfo.RecorderInfo.CameraList.ContainsKey(ch)) {
                camModel.FourStreamChName = registInfo.RecorderInfo.CameraList[ch].CameraName;
              }
            }
            camModel.ChannelId = ch;
            camModel.EncChannelId = ch;
            newCamList.Add(ch, camModel);
            registInfo.CamModel = camModel;
          }
        }
      }

      newEquData.CameraList = newCamList;
      // Defaults for recorder cameras: AllocID is set to -1 unless the catalog is exactly "VI",
      // and an audio bitrate of 0 becomes 32 and an interval of 0 becomes 40. A time zone of 0
      // takes the recorder's, the version is set to a fixed string, and every "IND_" is removed
      // from the catalog name, so "IND_X" becomes "X".
      if (registInfo.EquipmentType == EquipmentSettingType.Recorder) {
        foreach (KeyValuePair<int, CameraModel> camera in newEquData.CameraList) {
          if (newEquData.CatalogName != "VI") {
            camera.Value.AllocID = -1;
          }

          camera.Value.AudioBitrate = camera.Value.AudioBitrate == 0 ? 32 : camera.Value.AudioBitrate;
          camera.Value.AudionInterval = camera.Value.AudionInterval == 0 ? 40 : camera.Value.AudionInterval;
          camera.Value.TimeZone = camera.Value.TimeZone == 0 ? newEquData.TimeZone : camera.Value.TimeZone;

          if (camera.Value.VersionNo != "99.YY") {
            camera.Value.VersionNo = "99.YY";
          }

          string catalogName = camera.Value.CatalogName;
          if (catalogName.Contains("IND_")) {
            catalogName = catalogName.Replace("IND_", "");
          }
          camera.Value.CatalogName = catalogName;
        }
      }
      return newEquData;
    }
    #endregion

    #region オフラインの機器を抽出する
    /// <summary>
    /// オフラインの機器を抽出する
    /// </summary>
    /// <param name="targets">対象機器</param>
    private Dictionary<string, AdvancedSettingTreeNodeViewModel> GetOfflineDeviceList(ObservableCollection<AdvancedSettingTreeNodeViewModel> targets)
    {
      // Collects checked rows that are offline and, for checked recorders, their offline children.
      // The keys are IP addresses and the first row with an address wins, so a duplicate address
      // is fetched once. Offline children of unchecked recorders are not collected.
      Dictionary<string, AdvancedSettingTreeNodeViewModel> offlineList = new Dictionary<string, AdvancedSettingTreeNodeViewModel>();
      foreach (AdvancedSettingTreeNodeViewModel eqInfo in targets) {
        if (eqInfo.IsChecked) {
          if (eqInfo.OffLineFlag && !offlineList.ContainsKey(eqInfo.IpAddress)) {
            offlineList.Add(eqInfo.IpAddress, eqInfo);
          }
          if (eqInfo.EquipmentType == EquipmentSettingType.Recorder) {
            foreach (AdvancedSettingTreeNodeViewModel childNode in eqInfo.Nodes) {
              if (childNode.OffLineFlag && !offlineList.ContainsKey(childNode.IpAddress)) {
                offlineList.Add(childNode.IpAddress, childNode);
              }
            }
          }
        }
      }
      return offlineList;
    }
    #endregion

    #region カメラアイコンを一般にする
    /// <summary>
    /// 連動していたカメラのアイコンを通常のカメラアイコンに戻す
    /// </summary>
    /// <param name="cameraId">カメラID</param>
    private void ReturnCameraIcon(int cameraId)
    {
      APLog.PrintEx("SetupAp", APLog.LogLevel.BELOW_NOMAR, "ReturnCameraIcon()");
      // A camera ID of 0 means there is no linked camera, so there is nothing to reset.
      if (0 == cameraId) {
        return;
      }
      Collection<EquipmentModel> recorderList = null;
      // Camera-type equipment is searched by the camera on channel key 1, and the first match ends
      // the search. If that camera's PanTiltType is 201, every camera of the record is set to 20
      // and the record is saved.
      if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(
        (short)EquipmentSettingType.Camera, ref recorderList) == 0) {
        //問題ないの場合、カメラのIDを探す
        foreach (EquipmentModel eqData in recorderList) {
          if (eqData.CameraList[1].CameraId == cameraId) {
            // 俯瞰カメラアイコンの場合は通常のカメラアイコンに戻す
            if (eqData.CameraList[1].PanTiltType == 201) {
              foreach (CameraModel cameraInfo in eqData.CameraList.Values) {
                cameraInfo.PanTiltType = 20;
              }
              // DBを更新する
              ASDBRemoteObjectManager.Instance.ASDB.UpdateIndependentEquipmentInfo(eqData);
            }
            break;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// 登録上限数を超えない送信対象機器を抽出する
    /// </summary>
    /// <param name="equipmentList">機器一覧</param>
    /// <param name="targets">チェックがついている機器一覧</param>
    private IEnumerable CheckDeviceCount(Collection<EquipmentModel> equipmentList, IEnumerable targets)
    {
      // Counts the devices already registered, by type. A recorder's cameras count toward the
      // camera total, so standalone cameras and recorder channels share one limit.
      int checkCameraCount = 0;
      int checkEncoderCount = 0;
      int checkRecorderCount = 0;
      int checkNetMicCount = 0;
      List<AdvancedSettingTreeNodeViewModel> alldeviceList = new List<AdvancedSettingTreeNodeViewModel>();
      foreach (EquipmentModel equData in equipmentList) {
        int type = equData.EquipmentType;

        switch ((EquipmentSettingType)type) {
          case EquipmentSettingType.Recorder:
            checkRecorderCount++;
            foreach (int key in equData.CameraList.Keys) {
              checkCameraCount++;
            }
            break;

          case EquipmentSettingType.Camera:
            checkCameraCount++;
            break;

          case EquipmentSettingType.Encoder:
            checkEncoderCount++;
            break;

          case EquipmentSettingType.MicIo:
            checkNetMicCount++;
            break;

          default:
            break;
        }
      }

      foreach (AdvancedSettingTreeNodeViewModel viewModel in targets) {

        bool existEquipment = false;
        foreach (EquipmentModel equData in equipmentList) {
          // A target counts as already registered when its MAC matches, or, if either side has no
          // MAC, when its IP matches. Registered devices always pass the filter.
          if (string.IsNullOrEmpty(viewModel.MacAddress) || string.IsNullOrEmpty(equData.MacAddress)) {
            if (viewModel.IpAddress == equData.IPAddress) {
              existEquipment = true;
              break;
            }
          }
          else {
            if (viewModel.MacAddress == equData.MacAddress) {
              existEquipment = true;
              break;
            }
          }
        }
        if (existEquipment) {

          alldeviceList.Add(viewModel);
        }
        else {

          // New devices are admitted while the limits hold: one recorder, 16 cameras including
          // recorder channels, 4 encoders and 16 microphones, applied in grid order. Unknown types
          // are silently left out. A rejected row gets the failure brush and error color and is
          // not sent.
          switch (viewModel.EquipmentType) {
            case EquipmentSettingType.Unknown:
            default:
              break;
            case EquipmentSettingType.Recorder:
              if (checkRecorderCount < 1) {

                // A new recorder is admitted only if its children plus the current camera count
                // stay at 16 or below. With 2 cameras already counted, a recorder with 14 children
                // gives 16 and passes, while one with 15 gives 17 and is rejected.
                int nodeCount = 0;
                foreach (AdvancedSettingTreeNodeViewModel node in viewModel.Nodes) {
                  nodeCount++;
                }
                nodeCount += checkCameraCount;
                if (nodeCount <= 16) {
                  alldeviceList.Add(viewModel);
                  checkCameraCount = nodeCount;
                  checkRecorderCount++;
                }
                else {
                  this.Dispatcher.Invoke(
                        new Action(
                            () => {
                              // 失敗を表す
                              viewModel.Icon = ResourceAssistant.GetResources("states_failure") as Brush;
                            }
                        )
                  );
                  viewModel.ErrorColor = true;
                }
              }
              else {
                this.Dispatcher.Invoke(
                      new Action(
                          () => {
                          // 失敗を表す
                          viewModel.Icon = ResourceAssistant.GetResources("states_failure") as Brush;
                          }
                      )
                );
                viewModel.ErrorColor = true;
              }
              break;

            case EquipmentSettingType.Camera:
              if (checkCameraCount < 16) {
                alldeviceList.Add(viewModel);
                checkCameraCount++;
              }
              else {
                this.Dispatcher.Invoke(
                      new Action(
                          () => {
                          // 失敗を表す
                          viewModel.Icon = ResourceAssistant.GetResources("states_failure") as Brush;
                          }
                      )
                );
                viewModel.ErrorColor = true;
              }
              break;

            case EquipmentSettingType.Encoder:
              if (checkEncoderCount < 4) {
                alldeviceList.Add(viewModel);
                checkEncoderCount++;
              }
              else {
                this.Dispatcher.Invoke(
                      new Action(
                          () => {
                          // 失敗を表す
                          viewModel.Icon = ResourceAssistant.GetResources("states_failure") as Brush;
                          }
                      )
                );
                viewModel.ErrorColor = true;
              }
              break;

            case EquipmentSettingType.MicIo:
              if (checkNetMicCount < 16) {
                alldeviceList.Add(viewModel);
                checkNetMicCount++;
              }
              else {
                this.Dispatcher.Invoke(
                      new Action(
                          () => {
                          // 失敗を表す
                          viewModel.Icon = ResourceAssistant.GetResources("states_failure") as Brush;
                          }
                      )
                );
                viewModel.ErrorColor = true;
              }
              break;
          }
        }
      }
      // The returned list holds only admitted rows. bw_DoWork clears the icons of these rows, so
      // rejected rows keep their failure brush for the whole run.
      return alldeviceList;
    }

    /// <summary>
    /// すべてのチェックボックスをチェックする
    /// </summary>
    /// <param name="sender">チェックボックス</param>
    /// <param name="e">RoutedEventArgs</param>
    private void AllCheckBox_CheckChanged(object sender, RoutedEventArgs e)
    {
      // Sets NeedChildReboot on every change and copies the header's check state to all non-master
      // rows, while master rows keep their state. A null IsChecked counts as unchecked.
      var checkBox = sender as CheckBox;
      var view = DeviceDataGrid.ItemsSource as ObservableCollection<AdvancedSettingTreeNodeViewModel>;
      _needChildReboot = true;
      if (view != null) {
        foreach (var model in view) {
          if (!model.IsMaster) {
          model.IsChecked = checkBox.IsChecked == true;
        }
      }
    }
    }

    /// <summary>
    /// 音声ライブ再生の設定が無効の場合は有効にする
    /// </summary>
    /// <returns>設定を変更したかどうか</returns>
    private bool ChangeAudioSetting()
    {
      APLog.PrintEx("ASM300", APLog.LogLevel.BELOW_NOMAR, "Start");
      bool result = false;
      // Only the ASM300 lineup is affected. An AudioLivePlay value of 0 is changed to 1 and saved,
      // and only then does the method return true; any other value is left as it is.
      if ((int)ConstantManager.Lineup == (int)ConstantManager.LineupType.ASM300) {
        int audioSetting = Lorvolin.Bus.Asx.Logic.RegistryRemoteObject.RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AudioLivePlay");
        if (audioSetting == 0) {
          Lorvolin.Bus.Asx.Logic.RegistryRemoteObject.RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "AudioLivePlay", 1);
          Lorvolin.Bus.Asx.Logic.RegistryRemoteObject.RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry("ASM300_Setting");
          result = true;
        }
      }
      return result;
    }

    #region 送信or登録情報格納クラス
    /// <summary>
    /// 送信or登録情報格納クラス
    /// </summary>
    private class RecorderCamSendData
    {
      /// <summary>
      /// 送信or登録情報格納クラス
      /// </summary>
      public AdvancedSettingTreeNodeViewModel SendData { get; set; }

      /// <summary>
      /// 送信or登録完了かどうか
      /// </summary>
      public bool Completed { get; set; }
    }
    #endregion
  }
}
