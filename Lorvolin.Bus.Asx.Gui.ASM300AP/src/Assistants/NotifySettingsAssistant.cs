/*
 * Reacts to a settings-change notification by refreshing the local state that the changed settings
 * category affects, then passing the notification on to the open tabs that subscribe to that
 * category. OnNotifySettingsChanged logs the type, runs the reload work for that type, and
 * afterwards calls GetTabItems to collect the AsmTabItem instances from the master and child
 * windows. The per-type work finishes before any tab handler runs. A type with no case of its own
 * goes straight to the tab loop.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{

    /// <summary>
    /// Static and stateless: it keeps no fields, so every call works only from the type passed in
    /// and the singletons it reaches.
    /// </summary>
    public static class NotifySettingsAssistant
    {

        /// <summary>
        /// 設定変更時のイベント
        /// </summary>
        public static void OnNotifySettingsChanged(SettingsType type)
        {

            // The type is logged before any work, so the notification is recorded even when a
            // later unguarded step throws.
            APLog.PrintEx("ASM300", APLog.LogLevel.Info, type.ToString());

            switch (type)
            {
                case SettingsType.System:
                    // Maintenance data is written first, then setting data and maintenance data
                    // are read back, in that order.
                    RegistryAssistant.Instance.WriteAllMaintenance();
                    RegistryAssistant.Instance.ReadSettingData();
                    RegistryAssistant.Instance.ReadAllMaintenance();
                    break;

                // The three steps sit in separate try blocks, so a failure in one is logged and
                // the next still runs.
                case SettingsType.Device:

                    //カメラ機能情報CapabilityInfo.xmlを更新
                    try
                    {
                        Dictionary<string, CapabilityInfoItem> capabilityInfoDic = null;
                        string fileName = null;
                        // The capability data is written to ASDB only when Update reports a
                        // change; fileName and capabilityInfoDic are filled by Update through the
                        // out arguments.
                        if (CapabilityInfoManager.Instance.Update(out fileName, out capabilityInfoDic))
                        {
                            // The write result is only logged; a false result is neither retried
                            // nor shown to the user.
                            bool isSuccess = ASDBRemoteObjectManager.Instance.ASDB.WriteCapabilityInfo(fileName, capabilityInfoDic);
                            APLog.PrintEx("ASM300", APLog.LogLevel.Info, "CapabilityInfo.xmlの書き込み結果:" + isSuccess);
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception is logged at Info level and swallowed, and equipment
                        // initialization still follows.
                        APLog.PrintEx("ASM300", APLog.LogLevel.Info, "Error : " + e);
                    }

                    // Initialization runs before the two caches are loaded, and EquipmentManager
                    // loads before FMServerDataManager.
                    try
                    {
                        //機器初期化
                        EquipmentInitializer.Initialize(
                            PermissionController.Instance.LogOnUserInfo.UserId);

                        //キャッシュロード
                        EquipmentManager.Instance.Load();

                        FMServerDataManager.Instance.Load();
                    }
                    catch (Exception e)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Info, "Error : " + e);
                    }

                    try
                    {
                        // The lookup uses an "as" cast, so a failed lookup or a failing call on
                        // the result ends up in the catch below.
                        ServiceRemoteObject serviceObject =
                            RemoteObjectManager.Instance.GetRemoteObjectClient(
                                "ServiceRemoteObject") as ServiceRemoteObject;

                        serviceObject.InitializeLorvolinAlarmReceiver();
                    }
                    catch (Exception e)
                    {
                        // After logging, a service restart is attempted, and the warning box
                        // appears only when restart() returns true.
                        APLog.PrintEx("ASM300", APLog.LogLevel.Info, "Error : " + e);
                        //RESTARTが出来なかったために表示するメッセージを追加した。
                        if (FW.Common.RestartService.restart() == true)
                        {
                            MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SERVICE_ERR,
                                            SettingMessageResource.COM_MSG_CAPTION_SERVICE_ERR,
                                            MessageBoxButton.OK, MessageBoxImage.Warning,
                                            MessageBoxResult.OK);
                        }
                    }

                    break;

                case SettingsType.Controller:
                    // Only the UL290 lineup re-reads setting data; other lineups do nothing here
                    // but still reach the tab loop.
                    if (ConstantManager.Lineup == ConstantManager.LineupType.UL290)
                    {
                        RegistryAssistant.Instance.ReadSettingData();
                    }
                    break;

                // Unlike the Device case, initialization and cache loading here are not guarded,
                // so an exception leaves the method and no tab is notified.
                case SettingsType.Pos:

                    //機器初期化
                    EquipmentInitializer.Initialize(
                        PermissionController.Instance.LogOnUserInfo.UserId);

                    //キャッシュロード
                    EquipmentManager.Instance.Load();

                    try
                    {
                        ServiceRemoteObject serviceObject =
                            RemoteObjectManager.Instance.GetRemoteObjectClient(
                                "ServiceRemoteObject") as ServiceRemoteObject;

                        serviceObject.InitializeLorvolinAlarmReceiver();
                    }
                    catch (Exception e)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Info, "Error : " + e);
                        //RESTARTが出来なかったために表示するメッセージを追加した。
                        if (FW.Common.RestartService.restart() == true)
                        {
                            MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SERVICE_ERR,
                                            SettingMessageResource.COM_MSG_CAPTION_SERVICE_ERR,
                                            MessageBoxButton.OK, MessageBoxImage.Warning,
                                            MessageBoxResult.OK);
                        }
                    }

                    break;

                case SettingsType.Event:
                    // A new model is filled by reference from ASDB and then handed to the master
                    // window's alarm event control.
                    AlarmSettingModel alarmInfoModel = new AlarmSettingModel();
                    ASDBRemoteObjectManager.Instance.ASDB.GetAlarmInfoSetting(ref alarmInfoModel);
                    App.MasterWindow.AlarmEventControl.SetAlarmInformation(alarmInfoModel);
                    break;
                case SettingsType.RebootChild:
                    // The direct cast throws if the main window is not a MasterWindow.
                    MasterWindow window = (MasterWindow)Application.Current.MainWindow;
                    window.RestartProgressStart(SettingMessageResource.MNT_CTL_MNG_SETTING_SAVE_TITLE, SettingMessageResource.MNT_CTL_MNG_SETTING_SAVE);
                    break;

                // Decoder changes reload equipment only, with no capability update or alarm
                // receiver reset, and the steps are unguarded.
                case SettingsType.Decoder:

                    //機器初期化
                    EquipmentInitializer.Initialize(
                        PermissionController.Instance.LogOnUserInfo.UserId);

                    //キャッシュロード
                    EquipmentManager.Instance.Load();
                    break;

            }

            //TABが持つ設定ファイルの種類にマッチしていれば、設定変更時の処理が実行される
            foreach (AsmTabItem item in GetTabItems())
            {
                // A tab is notified once per call if its SettingsTypeList contains the type, even
                // if the list holds the type more than once.
                if (item.SettingsTypeList.Contains(type))
                {
                    item.ExecSettingsChaged(type);
                }
            }


        }



        /// <summary>
        /// Builds a new list on each call by walking every open application window and taking tabs
        /// from MasterWindow and ChildWindow instances.
        /// </summary>
        private static List<AsmTabItem> GetTabItems()
        {
            List<AsmTabItem> items = new List<AsmTabItem>();

            foreach (Window window in Application.Current.Windows)
            {
                var masterWindow = window as MasterWindow;
                if (masterWindow != null)
                {
                    //現在TABControlに配置されているTABItemを取得
                    foreach (var item in masterWindow.Tab_Dragablez.Items)
                    {
                        // Items that are not AsmTabItem are skipped silently.
                        var tabItem = item as AsmTabItem;
                        if (tabItem != null)
                        {
                            items.Add(tabItem);
                        }
                    }
                    // A master window has been handled, so the child-window check is skipped for
                    // it.
                    continue;
                }

                var childWindow = window as ChildWindow;
                if (childWindow != null)
                {
                    foreach (var item in childWindow.Tab_Dragablez.Items)
                    {
                        var tabItem = item as AsmTabItem;
                        if (tabItem != null)
                        {
                            items.Add(tabItem);
                        }
                    }
                }

            }

            // The list is empty when no master or child window holds an AsmTabItem, and the caller
            // then notifies nothing.
            return items;
        }

    }
}
