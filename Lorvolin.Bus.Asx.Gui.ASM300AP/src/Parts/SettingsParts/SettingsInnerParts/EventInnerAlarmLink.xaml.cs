/*
 * A WPF user control that lists alarm linkage settings from two stores in one grid: camera
 * linkages that target a camera group, and external-device linkages whose actions are a device, a
 * PTZ preset, a buzzer or mail. InitializeSetting must run first. It builds three tables with the
 * same five columns, binds the grid to the combined one, reads the list limit and loads the data.
 * DispAlarmLinkageSetting refills both source tables from the remote DB object, merges them into
 * the grid table, and updates the count label and button states. Add, modify and delete each
 * reload through it and then raise a settings-changed notice for Event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using static Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using EquipmentType = Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>イベント設定 アラームリンク設定を管理するクラス</summary>
    public partial class EventInnerAlarmLink : UserControl
    {
        #region フィールド

        /// <summary>一覧表示可能最大数</summary>
        private int _maxListCount;

        /// <summary>画面非表示（カメラ）定義テーブル</summary>
        private DataTable _cameraLinkageDataTalbe;

        /// <summary>画面非表示（繋がっている人感）定義テーブル</summary>
        private DataTable _exDevLinkageDataTalbe;

        /// <summary>グリッド表示定義テーブル</summary>
        private DataTable _alarmLinkageDataTalbe;

        // データテーブルのカラム名定義
        private const string DT_COL_ALARM_TYPE = "AlarmType";
        /// <summary>
        /// AlarmSource holds the name resolved for the row: a camera name, an equipment name, a
        /// category name, or a comma-joined list of camera names for mail actions.
        /// </summary>
        private const string DT_COL_ALARM_SRC = "AlarmSource";
        private const string DT_COL_ACTION_TYPE = "ActionType";
        private const string DT_COL_ACTION_TARGET = "ActionTarget";
        /// <summary>
        /// DataObject keeps the AlarmLinkageModel or ExDeviceLinkageModel the row was built from.
        /// ModBtn_Click and DelBtn_Click read it back to learn which record and which kind of
        /// record a row stands for.
        /// </summary>
        private const string DT_COL_DATA_OBJECT = "DataObject";
        #endregion

        #region コンストラクタ

        /// <summary>デフォルトコンストラクタ</summary>
        public EventInnerAlarmLink()
        {
            InitializeComponent();
        }

        /// <summary>アラームリンク一覧 選択変更の処理</summary>
        /// <param name="sender">変更を通知したコンポーネント</param>
        /// <param name="e">イベント情報</param>
        private void LinkageDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Which buttons are enabled depends on how many rows are selected, so the states are
            // worked out again on every selection change.
            InitializeButtonEnabled();
        }
        #endregion

        #region メソッド
        /// <summary>ウィンドウロード完了処理</summary>
        /// <param name="sender">変更を通知したコンポーネント</param>
        /// <param name="e">イベント情報</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Hooked to the register dialog's Loaded event, so the sender is the dialog; any
            // sender that is not a Window makes the cast null and nothing is done.
            var window = sender as Window;

            if (window != null)
            {
                // Switches the dialog's HWND composition target to software rendering, and writes
                // RenderMode only when it is not already SoftwareOnly.
                var source = PresentationSource.FromVisual(window) as HwndSource;
                var target = source.CompositionTarget;

                if (target.RenderMode != RenderMode.SoftwareOnly)
                {
                    target.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }

        #region 画面初期化
        /// <summary>登録画面を開く</summary>
        /// <param name="sender">変更を通知したコンポーネント</param>
        /// <param name="e">イベント情報</param>
        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is owned by the window that hosts this control and shares that window's
            // DataContext.
            var window = Window.GetWindow(this);
            var alarmRegisterWindow = new AlarmLinkRegisterWindow();
            alarmRegisterWindow.Loaded += Window_Loaded;
            alarmRegisterWindow.Owner = window;
            alarmRegisterWindow.DataContext = window.DataContext;
            // With an AsmWindowViewModel, the dialog size is multiplied by its scale factors; for
            // example a width of 600 with ScaleX 1.5 becomes 900. With any other DataContext the
            // size is left unchanged.
            var viewModel = window.DataContext as AsmWindowViewModel;
            if (viewModel != null)
            {
                alarmRegisterWindow.Width = alarmRegisterWindow.Width * viewModel.ScaleX;
                alarmRegisterWindow.Height = alarmRegisterWindow.Height * viewModel.ScaleY;
            }
            alarmRegisterWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            alarmRegisterWindow.ShowActivated = true;
            // ShowDialog blocks until the dialog closes. The list is then reloaded and the notice
            // raised whether or not anything was saved.
            alarmRegisterWindow.ShowDialog();
            DispAlarmLinkageSetting();

            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Event);
        }

        /// <summary>変更画面を開く</summary>
        /// <param name="sender">変更を通知したコンポーネント</param>
        /// <param name="e">イベント情報</param>
        private void ModBtn_Click(object sender, RoutedEventArgs e)
        {
            // The loop handles only the first selected row and then breaks.
            // InitializeButtonEnabled enables this button only when exactly one row is selected.
            foreach (DataRowView dataRowView in LinkageDataGrid.SelectedItems)
            {
                var data = dataRowView.Row.Field<object>(DT_COL_DATA_OBJECT);
                var window = Window.GetWindow(this);
                // This overload receives the row's model object, which may be either an
                // AlarmLinkageModel or an ExDeviceLinkageModel.
                var alarmRegisterWindow = new AlarmLinkRegisterWindow(data);
                alarmRegisterWindow.Loaded += Window_Loaded;
                alarmRegisterWindow.Owner = window;
                alarmRegisterWindow.DataContext = window.DataContext;
                var viewModel = window.DataContext as AsmWindowViewModel;
                if (viewModel != null)
                {
                    alarmRegisterWindow.Width = alarmRegisterWindow.Width * viewModel.ScaleX;
                    alarmRegisterWindow.Height = alarmRegisterWindow.Height * viewModel.ScaleY;
                }
                alarmRegisterWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                alarmRegisterWindow.ShowActivated = true;
                alarmRegisterWindow.ShowDialog();
                DispAlarmLinkageSetting();

                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Event);
                // 複数選択時は一つのみ処理を行って抜ける
                break;
            }
        }

        /// <summary>削除処理を行う</summary>
        /// <param name="sender">変更を通知したコンポーネント</param>
        /// <param name="e">イベント情報</param>
        private void DelBtn_Click(object sender, RoutedEventArgs e)
        {
            // Looks up the logged-on user by sequence number. A user whose AdminFlag is 0 gets an
            // information message, and the method returns before any ID is collected or deleted.
            UserDataModel user = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(
                PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            if (user.AdminFlag == 0)
            {
                MessageBox.Show(
                    Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006,
                        MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Camera linkages and external-device linkages are removed by different DB calls, so
            // the selected IDs are split by the type of each row's model object. Objects of any
            // other type are skipped.
            var camDelList = new Collection<int>();
            var exDevDelList = new Collection<int>();
            foreach (DataRowView dataRowView in LinkageDataGrid.SelectedItems)
            {
                var data = dataRowView.Row.Field<object>(DT_COL_DATA_OBJECT);
                if (data is AlarmLinkageModel)
                {
                    var setting = (AlarmLinkageModel)data;
                    camDelList.Add(setting.AlarmLinkageID);
                }
                else if (data is ExDeviceLinkageModel)
                {
                    var setting = (ExDeviceLinkageModel)data;
                    exDevDelList.Add(setting.ExDeviceLinkageID);
                }
            }

            // The confirmation comes after the IDs are collected. Cancel returns with nothing
            // deleted and no reload.
            if (MessageBox.Show(Properties.SettingMessageResource.COM_MSG_TEXT_DELETE, Properties.Resources.COMMON_0005,
                MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
            {
                return;
            }

            // Each delete call runs only when its list has entries; a selection made only of
            // device linkages never calls DeleteAlarmLinkageSetting.
            if (camDelList.Count > 0)
            {
                ASDBRemoteObjectManager.Instance.ASDB.DeleteAlarmLinkageSetting(camDelList);
            }
            if (exDevDelList.Count > 0)
            {
                ASDBRemoteObjectManager.Instance.ASDB.DeleteExDeviceLinkage(exDevDelList);
            }

            DispAlarmLinkageSetting();

            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Event);
        }

        /// <summary>初期化処理</summary>
        public void InitializeSetting()
        {
            // テーブル定義を作成
            _cameraLinkageDataTalbe = CreateDataTable("CameraLinkageDataList");
            // All three tables share one schema. That lets SetDataGridView merge both source
            // tables into the grid's table.
            _exDevLinkageDataTalbe = CreateDataTable("ExDevLinkageDataList");
            _alarmLinkageDataTalbe = CreateDataTable("AlarmLinkageDataList");

            // バインドを設定
            LinkageDataGrid.DataContext = _alarmLinkageDataTalbe;

            // The limit comes from the MaxExDeviceLinkage constant. int.Parse throws if that text
            // is not an integer.
            _maxListCount = int.Parse(ConstantManager.Instance.GetAsString("MaxExDeviceLinkage"));

            // The initial load goes through the same reload path that the buttons use later.
            DispAlarmLinkageSetting();
        }

        /// <summary>入力値反映</summary>
        public void DispAlarmLinkageSetting()
        {
            // テーブルにデータ設定
            GetCameraLinkageSettings();
            // Camera linkages are loaded before device linkages. Since both are merged in that
            // order, camera rows come first in the grid.
            GetExDeviceLinkageSettings();

            SetDataGridView();

            // The label shows the row count against the limit; for example 3 rows with a limit of
            // 10 reads "3/10".
            var alarmCount = _alarmLinkageDataTalbe.Rows.Count;
            lblAlarmLinkageCount.Text = alarmCount + "/" + _maxListCount;

            // Button states are refreshed after every reload, because the row count may have
            // crossed the limit.
            InitializeButtonEnabled();
        }

        /// <summary>ボタン状態（有効/無効）初期化</summary>
        private void InitializeButtonEnabled()
        {
            // Add is disabled once the grid holds at least _maxListCount items; with a limit of
            // 10, the tenth row turns it off and deleting one turns it back on.
            if (LinkageDataGrid.Items.Count >= _maxListCount)
            {
                AddBtn.IsEnabled = false;
            }
            else
            {
                AddBtn.IsEnabled = true;
            }

            // 選択アイテム数
            if (LinkageDataGrid.SelectedItems.Count < 1)
            {
                // With no selection both buttons are off. With several rows only Delete is on,
                // since Modify edits a single record. With exactly one row both are on.
                ModBtn.IsEnabled = false;
                DelBtn.IsEnabled = false;
            }
            else if (LinkageDataGrid.SelectedItems.Count > 1)
            {
                ModBtn.IsEnabled = false;
                DelBtn.IsEnabled = true;
            }
            else
            {
                ModBtn.IsEnabled = true;
                DelBtn.IsEnabled = true;
            }
        }

        /// <summary>データテーブル定義作成</summary>
        /// <param name="tableName">テーブル名</param>
        /// <returns>データテーブル</returns>
        private DataTable CreateDataTable(string tableName)
        {
            // 5カラムのテーブル
            return new DataTable(tableName)
            {
                Columns =
                {
                    new DataColumn(DT_COL_ALARM_TYPE, typeof(string)),
                    new DataColumn(DT_COL_ALARM_SRC, typeof(string)),
                    new DataColumn(DT_COL_ACTION_TYPE, typeof(string)),
                    new DataColumn(DT_COL_ACTION_TARGET, typeof(string)),
                    new DataColumn(DT_COL_DATA_OBJECT, typeof(object)),
                }
            };
        }

        /// <summary>データテーブルからデータグリッド作成</summary>
        private void SetDataGridView()
        {
            // The grid table is emptied first so each reload starts from zero. The two source
            // tables have no primary key, so Merge appends their rows rather than matching
            // existing ones.
            _alarmLinkageDataTalbe.Clear();

            // テーブル結合
            _alarmLinkageDataTalbe.Merge(_cameraLinkageDataTalbe);
            _alarmLinkageDataTalbe.Merge(_exDevLinkageDataTalbe);

            // AcceptChanges runs synchronously through the grid's dispatcher and marks the merged
            // rows as unchanged.
            Action merge = () =>
            {
                _alarmLinkageDataTalbe.AcceptChanges();
            };

            LinkageDataGrid.Dispatcher.Invoke(merge);
        }

        /// <summary>カメラ連動設定取得</summary>
        private void GetCameraLinkageSettings()
        {
            // カメラ(入力機器)一覧
            var equipmentList = new Collection<EquipmentModel>();
            // Equipment and group lists are fetched only to turn the IDs stored in each linkage
            // into display names.
            var groupList = new Collection<GroupSettingModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(ref equipmentList);
            ASDBRemoteObjectManager.Instance.ASDB.GetGroupSetting(ref groupList);

            // データテーブルを初期化
            _cameraLinkageDataTalbe.Clear();

            // カメラ連動情報を取得
            var alarmLinkList = new Collection<AlarmLinkageModel>();
            // Rows are built only when GetAlarmLinkageSetting returns 0. On any other result the
            // table stays empty after the Clear above, and no error is shown.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetAlarmLinkageSetting(ref alarmLinkList) == 0)
            {
                foreach (var data in alarmLinkList)
                {
                    // The name stays empty if no camera has the linkage's CameraID. The camera
                    // search never breaks, so when several cameras match, the last one found
                    // across all equipment wins.
                    var name = "";
                    // Every camera linkage gets the same action label, the group action, because
                    // its target is always a camera group.
                    var action = SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_GROUP;
                    var actionTargetName = "";

                    // 機器アイテム検索
                    foreach (var equipment in equipmentList)
                    {
                        // カメラアイテム検索
                        foreach (var camera in equipment.CameraList)
                        {
                            // カメラIDが同じものを取得
                            if (data.CameraID == camera.Value.CameraId)
                            {
                                name = camera.Value.CameraName;
                            }
                        }
                    }

                    // グループアイテム検索
                    foreach (var group in groupList)
                    {
                        // The first group with a matching sequence number supplies the target
                        // name; an unmatched GroupSeq leaves it empty.
                        if (data.GroupSeq == group.CameraGroupSeq)
                        {
                            // アクション対象のグループ名
                            actionTargetName = group.GroupName;
                            break;
                        }
                    }

                    var line = _cameraLinkageDataTalbe.NewRow();
                    // The alarm type is stored as display text produced by AlarmLinkageManager,
                    // while the raw model stays in the DataObject column.
                    line[DT_COL_ALARM_TYPE] = AlarmLinkageManager.Instance.GetAsString(data.AlarmType);
                    line[DT_COL_ALARM_SRC] = name;
                    line[DT_COL_ACTION_TYPE] = action;
                    line[DT_COL_ACTION_TARGET] = actionTargetName;
                    line[DT_COL_DATA_OBJECT] = data;
                    _cameraLinkageDataTalbe.Rows.Add(line);
                }
            }
        }

        /// <summary>拡張機器連動情報取得</summary>
        private void GetExDeviceLinkageSettings()
        {
            // 拡張機器設定DB読み込み
            var exDeviceSetting = new ExDeviceSetting();
            // Loads the device settings (used for the IP address in device actions) and all
            // external-device linkages.
            var exDeviceLinkageList = new List<ExDeviceLinkageModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetExDeviceSetting(ref exDeviceSetting);
            ASDBRemoteObjectManager.Instance.ASDB.GetExDeviceLinkage(ref exDeviceLinkageList);

            // カメラ(入力機器)一覧
            var equipmentList = new Collection<EquipmentModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(ref equipmentList);

            // The category list maps category numbers to names. For category actions,
            // data.Category must be a key here, because SortedList's indexer throws
            // KeyNotFoundException for a missing key.
            var settingColorList = new SortedList<int, string>();
            ASDBRemoteObjectManager.Instance.ASDB.GetCategorySetting(ref settingColorList);

            // データテーブルを初期化
            _exDevLinkageDataTalbe.Clear();

            // Mail actions are left out of the list entirely while the FaceAlarmSendMail constant
            // is 0.
            foreach (var data in exDeviceLinkageList)
            {
                // 顔アラームのメール送信が無効の場合、メール送信設定は表示しない
                if (data.Action == ExDeviceLinkageModel.ActionType.SendMail
                    && ConstantManager.Instance.GetAsInt("FaceAlarmSendMail") == 0)
                {
                    continue;
                }

                // The source name is resolved in one of three ways. Alarms whose type text lacks
                // the face-search message, and all Preset actions, look up a camera or equipment
                // name. Other non-mail actions use the category name. Mail actions list the names
                // of their linked cameras.
                var name = "";
                var action = "";
                var value = "";

                // 機器アイテム検索
                if (!AlarmLinkageManager.Instance.GetAsString(data.AlarmType).Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg)
                    || data.Action == ExDeviceLinkageModel.ActionType.Preset)
                {
                    // Equipment is matched by EquipmentId. A CameraID of 0 means the linkage
                    // targets the equipment itself rather than one of its cameras.
                    foreach (var equipment in equipmentList)
                    {
                        if (data.EquipmentID == equipment.EquipmentId)
                        {
                            // アクションターゲットがカメラ時
                            if (data.CameraID != 0)
                            {
                                // For FMServer equipment, the camera list is cleared and fetched
                                // again from the server. Each fetched camera then takes its name
                                // and pan/tilt type from the camera with the same ID on equipment
                                // that is neither FMServer nor FM_SERVER_CAMERA. The list belongs
                                // to the shared object in equipmentList, so later rows in this
                                // loop see the refetched list.
                                if (equipment.EquipmentType.Equals(Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType.FMServer.GetHashCode()))
                                {
                                    // FMサーバのカメラ一覧を取得し直す
                                    // カメラ情報を初期化
                                    equipment.CameraList.Clear();
                                    ServerNodeInfoData dummy = null;
                                    var fmEquipment = equipment;
                                    ASDBRemoteObjectManager.Instance.ASDB.GetFMServerCameraInfo(ref fmEquipment, ref dummy);

                                    // カメラアイテム検索
                                    foreach (var camera in equipment.CameraList)
                                    {
                                        // 入力機器リストを検索
                                        foreach (var equipItem in equipmentList)
                                        {
                                            // FaceMatch.NETは一覧に表示しない
                                            if (!equipItem.EquipmentType.Equals(Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType.FMServer.GetHashCode())
                                                && !equipItem.EquipmentType.Equals(EquipmentType.FM_SERVER_CAMERA.GetHashCode()))
                                            {
                                                // カメラアイテム検索
                                                var existFlag = false;
                                                // existFlag stops the search at the first
                                                // non-FMServer camera with a matching ID, so only
                                                // one source overwrites each fetched camera.
                                                foreach (var cameraItem in equipItem.CameraList)
                                                {
                                                    // カメラIDが同じ場合は、変更対象なのでカメラ名を更新
                                                    if (camera.Value.CameraId == cameraItem.Value.CameraId)
                                                    {
                                                        // 内部リストの一致する情報を上書き
                                                        camera.Value.CameraName = cameraItem.Value.CameraName;
                                                        camera.Value.PanTiltType = cameraItem.Value.PanTiltType;
                                                        existFlag = true;
                                                        break;
                                                    }
                                                }
                                                if (existFlag)
                                                {
                                                    break; // 入力機器ループから抜ける
                                                }
                                            }
                                        }
                                    }
                                }

                                // カメラアイテム検索
                                foreach (var cameraData in equipment.CameraList)
                                {
                                    // カメラIDが同じものを取得
                                    if (data.CameraID == cameraData.Value.CameraId)
                                    {
                                        // アクション対象のカメラ名
                                        name = cameraData.Value.CameraName;
                                        // The first camera with the linkage's CameraID supplies
                                        // the name. The break leaves only the camera loop, not the
                                        // equipment loop.
                                        break;
                                    }
                                }
                            }
                            // アクションターゲットが機器時
                            else
                            {
                                // When the target is the equipment, its name is used and the
                                // equipment search ends.
                                name = equipment.EquipmentName;
                                break;
                            }
                        }
                    }
                }
                else if (data.Action != ExDeviceLinkageModel.ActionType.SendMail)
                {
                    // 属性設定から取得した機器属性名
                    name = settingColorList[data.Category];
                }
                // メール送信時は連動カメラ名を列挙
                else
                {
                    // CamIDList maps an equipment ID to camera entries. For each entry, the
                    // matching equipment's cameras are fetched again and the camera whose ID
                    // matches and whose IPAddress equals the entry's GUID is looked for. Every
                    // same-ID camera on non-FMServer equipment then adds its name followed by ",
                    // ".
                    foreach (var ea in data.CamIDList)
                    {
                        foreach (var eb in ea.Value)
                        {
                            // 機器アイテム検索
                            foreach (var equipment in equipmentList)
                            {
                                if (ea.Key == equipment.EquipmentId)
                                {
                                    // カメラ情報を初期化
                                    equipment.CameraList.Clear();
                                    ServerNodeInfoData dummyNode = null;
                                    var dummyEquip = equipment;
                                    ASDBRemoteObjectManager.Instance.ASDB.GetFMServerCameraInfo(ref dummyEquip, ref dummyNode);

                                    foreach (var camera in dummyEquip.CameraList)
                                    {
                                        if (camera.Value.CameraId == eb.CameraID && camera.Value.IPAddress == eb.GUID)
                                        {
                                            // 入力機器リストを検索
                                            foreach (var equipItem in equipmentList)
                                            {
                                                // FaceMatch.NETは一覧に表示しない
                                                if (!equipItem.EquipmentType.Equals(Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType.FMServer.GetHashCode())
                                                    && !equipItem.EquipmentType.Equals(EquipmentType.FM_SERVER_CAMERA.GetHashCode()))
                                                {
                                                    // カメラアイテム検索
                                                    foreach (var cameraItem in equipItem.CameraList)
                                                    {
                                                        // カメラIDが同じ場合はカメラ名を追加
                                                        if (cameraItem.Value.CameraId == eb.CameraID)
                                                        {
                                                            name += cameraItem.Value.CameraName;
                                                            name += ", ";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // 最後の", "は消す
                    if (name.Contains(", "))
                    {
                        // Drops the trailing separator, so "Cam1, Cam2, " becomes "Cam1, Cam2". An
                        // empty name has no separator and is left as it is.
                        name = name.Remove(name.Length - ", ".Length);
                    }
                }

                // The action label and target text depend on the action type. Any other action
                // leaves both columns empty.
                switch (data.Action)
                {
                    case ExDeviceLinkageModel.ActionType.ExDevice:
                        action = SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_EX_DEVICE;
                        // The device target text is the device IP followed by the lighting
                        // pattern, lighting time, buzzer pattern and buzzer time, joined by
                        // spaces. A value with no matching case adds no text, but its separating
                        // space is still added.
                        value += exDeviceSetting.IPAddress;
                        value += " ";
                        switch (data.LightingType) //点灯パターン
                        {
                            case ExDeviceLinkageModel.LightingPattern.Off:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_OFF;
                                break;
                            case ExDeviceLinkageModel.LightingPattern.Red:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_RED;
                                break;
                            case ExDeviceLinkageModel.LightingPattern.Yellow:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_YELLOW;
                                break;
                            case ExDeviceLinkageModel.LightingPattern.Green:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_GREEN;
                                break;
                            case ExDeviceLinkageModel.LightingPattern.Blue:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_BLUE;
                                break;
                            case ExDeviceLinkageModel.LightingPattern.White:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_WHITE;
                                break;
                            case ExDeviceLinkageModel.LightingPattern.All:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_LIGHT_ALL;
                                break;
                        }

                        value += " ";
                        // Times are seconds: 5, 10, 30, 60 and 300 map to their labels, and 0 maps
                        // to the always-on label. Buzzer time below uses the same mapping.
                        switch (data.LightingTime) //点灯時間
                        {
                            case 5: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_05SEC; break;
                            case 10: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_10SEC; break;
                            case 30: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_30SEC; break;
                            case 60: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_01MIN; break;
                            case 300: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_05MIN; break;
                            case 0: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_ALWAYS; break;
                        }

                        value += " ";
                        switch (data.BuzzerType) //ブザー鳴動パターン
                        {
                            case ExDeviceLinkageModel.BuzzerPattern.Off:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_OFF;
                                break;
                            case ExDeviceLinkageModel.BuzzerPattern.Buzzer01:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_01;
                                break;
                            case ExDeviceLinkageModel.BuzzerPattern.Buzzer02:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_02;
                                break;
                            case ExDeviceLinkageModel.BuzzerPattern.Buzzer03:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_03;
                                break;
                            case ExDeviceLinkageModel.BuzzerPattern.Buzzer04:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_04;
                                break;
                            case ExDeviceLinkageModel.BuzzerPattern.BuzzerSensor:
                                value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_THRESHOLD_MODE;
                                break;
                        }

                        value += " ";
                        switch (data.BuzzerTime) //ブザー鳴動時間
                        {
                            case 5: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_05SEC; break;
                            case 10: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_10SEC; break;
                            case 30: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_30SEC; break;
                            case 60: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_01MIN; break;
                            case 300: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_05MIN; break;
                            case 0: value += SettingMessageResource.UI_EX_DEVICE_LINKAGE_B_TIME_ALWAYS; break;
                        }
                        break;

                    case ExDeviceLinkageModel.ActionType.Preset:
                        action = SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_PTZ_PRESET;
                        // The preset target is the first camera, across all equipment, whose ID
                        // equals ActionTargetID, followed by a space and the preset value. The
                        // found flag ends the outer loop too. With no match, only the preset value
                        // is shown.
                        foreach (var equipment in equipmentList)
                        {
                            var found = false;
                            foreach (var camera in equipment.CameraList)
                            {
                                if (data.ActionTargetID == camera.Value.CameraId)
                                {
                                    value += camera.Value.CameraName;
                                    value += " ";
                                    found = true;
                                    break;
                                }
                            }

                            if (found)
                            {
                                break;
                            }
                        }

                        value += data.PTZPreset;
                        break;

                    case ExDeviceLinkageModel.ActionType.Buzzer:
                        action = SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_BUZZER;
                        // Buzzer actions show the sound file path as their target.
                        value += data.BuzzerFilePath;
                        break;

                    case ExDeviceLinkageModel.ActionType.SendMail:
                        action = SettingMessageResource.UI_EX_DEVICE_LINKAGE_ALARM_TYPE_MAIL;
                        // Mail actions show the mail title as their target.
                        value = data.Title;
                        break;
                }

                // Each device linkage becomes one row, with its model kept in DataObject for
                // editing and deletion.
                var line = _exDevLinkageDataTalbe.NewRow();
                line[DT_COL_ALARM_TYPE] = AlarmLinkageManager.Instance.GetAsString(data.AlarmType);
                line[DT_COL_ALARM_SRC] = name;
                line[DT_COL_ACTION_TYPE] = action;
                line[DT_COL_ACTION_TARGET] = value;
                line[DT_COL_DATA_OBJECT] = data;
                _exDevLinkageDataTalbe.Rows.Add(line);
            }
        }
        #endregion
        #endregion
    }
}
