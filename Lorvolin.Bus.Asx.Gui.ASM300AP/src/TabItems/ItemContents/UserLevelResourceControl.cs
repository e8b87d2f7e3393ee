/*
 * Shows, hides, enables and arranges the controls of one operation tab's content from three
 * sources: the logged-on operator's permission categories, integer switches in the ASM300_Setting
 * registry section, and panel flags stored in RegistryAssistant. The constructor stores the
 * content object, and every other method writes through it; several also reach into the main
 * window's menu flyout and map tab. ExpandtlpControl is the broad pass: it sets visibility per
 * category, lays out the menu panel and, when a control category is granted, the operation panel,
 * refreshes the three log sections and, when initialising, picks the first usable control tab.
 * SetGuiSetting and the PanelBar methods reapply settings without opening or closing panels, and
 * SetLayoutToolBar rebuilds the layout buttons from the stored layouts and the monitor limit.
 * Permissions and registry values are queried afresh on each call, not cached.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.Setting;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>操作者権限制御クラス</summary>
    public class UserLevelResourceControl
    {
        /// <summary>操作タブコンテンツのクラスのインスタンス</summary>
        public OperationContent _operationContent;

        /// <summary>
        /// The argument is cast with as, so an object that is not an OperationContent leaves
        /// _operationContent null. The first method that then touches it throws a
        /// NullReferenceException, since every method in the class writes through this one field.
        /// </summary>
        public UserLevelResourceControl(object operationContent)
        {
            _operationContent = operationContent as OperationContent;
        }

        #region Public Method

        public void Init(object owner, LiveIpProcessAssistant liveIP_Assist)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UserLevelResourceControl.Init()");
        }

        /// <summary>
        /// 操作者権限に応じてコントロールパネルのExpanderを制御する
        /// </summary>
        /// <param name="sw">true:初期化フラグ，false:通常フラグ</param>
        public void ExpandtlpControl(bool sw = true)
        {
            // 2014様式 start
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "ExpandtlpControl()");

            // IF-カメラ制御 Step1
            // コントロールパネル表示制御
            //コントロールパネル　装置設定表示制御
            if (PermissionController.Instance.QueryCommandCategory("default"))
            {
                // The "default" category shows or hides the device, group and sequence tree
                // expanders as one group. Collapsed, unlike Hidden in WPF, gives the element no
                // layout space, so the remaining expanders close the gap.
                _operationContent.DeviceTreeExpander.Visibility = Visibility.Visible;
                _operationContent.GroupTreeExpander.Visibility = Visibility.Visible;
                _operationContent.SequenceTreeExpander.Visibility = Visibility.Visible;
            }
            else
            {
                _operationContent.DeviceTreeExpander.Visibility = Visibility.Collapsed;
                _operationContent.GroupTreeExpander.Visibility = Visibility.Collapsed;
                _operationContent.SequenceTreeExpander.Visibility = Visibility.Collapsed;
            }
            //コントロールパネル　クイック再生表示制御
            if (PermissionController.Instance.QueryCommandCategory("play"))
            {
                // The "play" category governs the quick play and search expanders and the HDD
                // control tab. Each control tab gets both Visibility and IsEnabled because the
                // initial tab selection below tests IsEnabled only, so a tab hidden here must also
                // read as disabled there.
                _operationContent.QuickPlayExpanader.Visibility = Visibility.Visible;
                _operationContent.SearchExpander.Visibility = Visibility.Visible;

                _operationContent.ControlHddTabItem.Visibility = Visibility.Visible;
                _operationContent.ControlHddTabItem.IsEnabled = true;

            }
            else
            {
                _operationContent.QuickPlayExpanader.Visibility = Visibility.Collapsed;
                _operationContent.SearchExpander.Visibility = Visibility.Collapsed;

                _operationContent.ControlHddTabItem.Visibility = Visibility.Collapsed;
                _operationContent.ControlHddTabItem.IsEnabled = false;
            }

            //コントロールパネル　ＳＤは再生は対象はない

            //コントロールパネル　SD操作表示制御
            if (PermissionController.Instance.QueryCommandCategory("sdMemoryCardOperation"))
            {
                // The SD tab follows the "sdMemoryCardOperation" category with the same
                // visible-and-enabled pairing, which the initial tab selection below relies on.
                _operationContent.ControlSdTabItem.Visibility = Visibility.Visible;
                _operationContent.ControlSdTabItem.IsEnabled = true;
            }
            else
            {
                _operationContent.ControlSdTabItem.Visibility = Visibility.Collapsed;
                _operationContent.ControlSdTabItem.IsEnabled = false;
            }

            //コントロールパネル　ＳＤは制御は対象はない

            //コントロールパネル　カメラ制御表示制御
            if (PermissionController.Instance.QueryCommandCategory("control"))
            {
                // The camera tab follows the "control" category; as the first tab tested in the
                // selection below, its IsEnabled value decides whether the HDD or SD tab can be
                // chosen at all.
                _operationContent.ControlCameraTabItem.Visibility = Visibility.Visible;
                _operationContent.ControlCameraTabItem.IsEnabled = true;
            }
            else
            {
                _operationContent.ControlCameraTabItem.Visibility = Visibility.Collapsed;
                _operationContent.ControlCameraTabItem.IsEnabled = false;
            }

            // When none of the three control-related categories is granted, the operation panel is
            // folded away: the separator is collapsed, SetControlPanelState(false) is applied, all
            // three tabs are made disabled and collapsed, and the stored OperationPanelCloseFlag
            // is set to false before the menu panel is laid out. Otherwise the menu panel is laid
            // out first, then ControlPanelDisplayOperation, then DisplayPartialHddPanel.
            // ControlPanelDisplayOperation re-checks the same three categories, so it takes its
            // visible branch on this path.
            if (!PermissionController.Instance.QueryCommandCategory("control")
                && !PermissionController.Instance.QueryCommandCategory("play")
                && !PermissionController.Instance.QueryCommandCategory("sdMemoryCardOperation"))
            {
                //セパレータを非表示にする
                _operationContent.ControlSepalator.Visibility = Visibility.Collapsed;
                //コントロールパネルを折りたたみ状態にする
                _operationContent.SetControlPanelState(false);

                //制御・操作のタブをいずれも未選択状態にする
                _operationContent.ControlCameraTabItem.IsEnabled = false;
                _operationContent.ControlHddTabItem.IsEnabled = false;
                _operationContent.ControlSdTabItem.IsEnabled = false;

                _operationContent.ControlCameraTabItem.Visibility = Visibility.Collapsed;
                _operationContent.ControlHddTabItem.Visibility = Visibility.Collapsed;
                _operationContent.ControlSdTabItem.Visibility = Visibility.Collapsed;

                //操作パネル
                RegistryAssistant.Instance.OpeData.OperationPanelCloseFlag = false;
                //メニューパネル表示制御
                ControlPanelDisplayMenu();
            }
            else
            {
                //メニューパネル表示制御
                ControlPanelDisplayMenu();
                //操作パネル表示
                ControlPanelDisplayOperation();

                //メインポートがパネルに含まれて入ない場合の制御 start
                _operationContent.DisplayPartialHddPanel();
                //メインポートがパネルに含まれて入ない場合の制御 end
            }

            //操作タブがロードされた際に、選択されているコントロールパネルが非活性な場合は操作できるタブを表示する
            if (sw)
            {
                // On initialisation only, the first enabled tab is selected. Its Tag is set to "0"
                // and the other two are cleared. Camera takes precedence over everything. The HDD
                // branch is reached when HDD is enabled without Camera, and the SD branch only when SD
                // alone is enabled. Only when nothing is enabled is the selection left untouched.
                if (_operationContent.ControlCameraTabItem.IsEnabled) //2015様式
                {
                    // The tag "0" goes to the tab being selected and empty strings to the other
                    // two. The camera tab is paired with SelectedIndex 0 here, while the HDD and
                    // SD branches below use 1 and 2, so these indices and tags have to be kept in
                    // step if the tab order changes.
                    _operationContent.ControlCameraTabItem.Tag = "0";
                    _operationContent.ControlHddTabItem.Tag = "";
                    _operationContent.ControlSdTabItem.Tag = "";

                    _operationContent.ControlTab.SelectedIndex = 0;
                }

                // This matches when HDD is enabled and Camera is disabled, whether or not SD is
                // enabled.
                if (!_operationContent.ControlCameraTabItem.IsEnabled
                    && _operationContent.ControlHddTabItem.IsEnabled)
                {
                    // Worked case: play granted, control denied, SD granted. Camera IsEnabled is
                    // false and HDD is true, so this block runs, HDD gets tag "0" and
                    // SelectedIndex becomes 1. The next block requires HDD to be disabled and is
                    // skipped, leaving HDD selected.
                    _operationContent.ControlCameraTabItem.Tag = "";
                    _operationContent.ControlHddTabItem.Tag = "0";
                    _operationContent.ControlSdTabItem.Tag = "";

                    _operationContent.ControlTab.SelectedIndex = 1;

                    // 2015様式
                }

                // The IsEnabled values tested in these blocks are the ones written earlier in this
                // same call, so with sw true the chosen tab follows the permissions just applied.
                // The three conditions are mutually exclusive, so at most one block writes the
                // tags even though they are separate if statements.
                if (!_operationContent.ControlCameraTabItem.IsEnabled
                    && !_operationContent.ControlHddTabItem.IsEnabled
                    && _operationContent.ControlSdTabItem.IsEnabled) //2015様式
                {
                    _operationContent.ControlCameraTabItem.Tag = "";
                    _operationContent.ControlHddTabItem.Tag = "";
                    _operationContent.ControlSdTabItem.Tag = "0";

                    _operationContent.ControlTab.SelectedIndex = 2;

                }
            }

            // ﾒﾆｭｰﾊﾟﾈﾙ　手動録画表示制御
            if (PermissionController.Instance.QueryCommandCategory("manualRecording"))
            {
                // Unlike the toolbar items further down, the manual recording border and the
                // sections that follow it are updated on every call, whatever the value of sw.
                _operationContent.HddRecBorder.Visibility = Visibility.Visible;
            }
            else
            {
                _operationContent.HddRecBorder.Visibility = Visibility.Collapsed;
            }

            // IF-カメラ制御 Step1 END
            //2012様式
            //■ﾒﾆｭｰﾊﾟﾈﾙ　各種情報表示制御

            //ﾒﾆｭｰﾊﾟﾈﾙ　ダウンロードシステム情報  NOTICE
            if (PermissionController.Instance.QueryCommandCategory("download"))
            {
                // The download expander follows the "download" category alone; no registry setting
                // is consulted for it, unlike the three log sections refreshed next.
                _operationContent.DownloadExpander.Visibility = Visibility.Visible;
            }
            else
            {
                _operationContent.DownloadExpander.Visibility = Visibility.Collapsed;
            }

            //ﾒﾆｭｰﾊﾟﾈﾙ　アラーム履歴 HISTORY
            //ﾒﾆｭｰﾊﾟﾈﾙ　ネットワークモジュールエラー情報 EQUIPMENT ERROR
            //ﾒﾆｭｰﾊﾟﾈﾙ　フラッシュメモリエラー情報 NETWORK ERROR
            SetGuiSettingAlarm();
            // Each of these three helpers re-reads its own registry switch and permission
            // category, so the alarm, hardware error and network error sections are refreshed on
            // every call here. SetGuiSetting calls the same three, but only on the OPE tab.
            SetGuiSettingEquipment();
            SetGuiSettingNetwork();

            //2012様式
            //■ﾒﾆｭｰﾊﾟﾈﾙ　プリセット表示制御
            if (PermissionController.Instance.QueryCommandCategory("preset"))
            {

                // The preset button follows the "preset" category and is updated regardless of sw.
                _operationContent.SetPresetButton.Visibility = Visibility.Visible;
            }
            else
            {

                _operationContent.SetPresetButton.Visibility = Visibility.Collapsed;
            }

            //2012様式
            //■ﾒﾆｭｰﾊﾟﾈﾙ　印刷制御
            //印刷ボタンの表示制御
            if (sw)
            {
                // The print and picture preservation toolbar items, like the file conversion, POS,
                // visibility enhancement and face monitor items below, are evaluated only when sw
                // is true. A call with sw false leaves them in the state set by the last
                // initialising call, so a permission change reaches them only through another call
                // with sw true.
                if (PermissionController.Instance.QueryCommandCategory("print"))
                {
                    _operationContent.ToolbarPicturePreservation.Visibility = Visibility.Visible;
                    _operationContent.ToolbarPrint.Visibility = Visibility.Visible;
                }
                else
                {
                    _operationContent.ToolbarPicturePreservation.Visibility = Visibility.Collapsed;
                    _operationContent.ToolbarPrint.Visibility = Visibility.Collapsed;
                }
            }


            //2012様式　ﾒﾆｭｰﾊﾟﾈﾙ　ファイル変換制御
            //ファイル変換ボタンの表示制御
            //画像操作者権限に応じてファイル変換ボタンの制御
            if (sw)
            {
                // The file conversion button follows the "fileconversion" category, and only on an
                // initialising call.
                if (PermissionController.Instance.QueryCommandCategory("fileconversion"))
                {
                    _operationContent.FileConversionButton.Visibility = Visibility.Visible;
                }
                else
                {
                    _operationContent.FileConversionButton.Visibility = Visibility.Collapsed;
                }
            }

            //2012様式
            //■ﾒﾆｭｰﾊﾟﾈﾙ　ＰＯＳデータ制御
            if (sw)
            {
                // The POS toolbar item follows the "posSearch" category under the same sw rule.
                if (PermissionController.Instance.QueryCommandCategory("posSearch"))
                {
                    _operationContent.ToolbarPos.Visibility = Visibility.Visible;
                }
                else
                {
                    _operationContent.ToolbarPos.Visibility = Visibility.Collapsed;
                }
            }

            //2012様式
            //■ﾒﾆｭｰﾊﾟﾈﾙ　視認性向上制御
            if (sw)
            {
                // The visibility enhancement toolbar item follows the "visibilityEnhancement"
                // category under the same sw rule.
                if (PermissionController.Instance.QueryCommandCategory("visibilityEnhancement"))
                {
                    _operationContent.ToolbarVisibilityEnhancement.Visibility = Visibility.Visible;
                }
                else
                {
                    _operationContent.ToolbarVisibilityEnhancement.Visibility = Visibility.Collapsed;
                }
            }


            //2012様式
            //■ﾒﾆｭｰﾊﾟﾈﾙ　顔モニター制御
            if (sw)
            {
                // The face monitor toolbar item follows the "faceOperation" category; this is the
                // last step of ExpandtlpControl, so nothing later in the method overrides it.
                if (PermissionController.Instance.QueryCommandCategory("faceOperation"))
                {
                    _operationContent.ToolbarFaceMonitor.Visibility = Visibility.Visible;
                }
                else
                {
                    _operationContent.ToolbarFaceMonitor.Visibility = Visibility.Collapsed;
                }
            }

            // 2014様式 end
        }

        /// <summary>
        /// The alarm log section counts as enabled only when the AlarmLog integer in ASM300_Setting
        /// is greater than zero and the "alarmLog" category is granted; zero or a negative value
        /// turns it off. With no tab passed, this content's own expander is made visible. With a
        /// tab passed, that tab's expander is expanded instead, and this content's visibility is
        /// left unchanged.
        /// </summary>
        public void AlarmLogExpanderHeaderOpen(OperationTabItem opeTab = null)
        {
            if (
                RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AlarmLog") > 0
                && PermissionController.Instance.QueryCommandCategory("alarmLog")
                )
            {
                if (opeTab == null)
                {
                    _operationContent.AlarmLogExpander.Visibility = Visibility.Visible;
                }
                else
                {
                    opeTab.OperationTabItemContent.AlarmLogExpander.IsExpanded = true;
                }
            }
            else
            {
                // In the disabled case the expander is collapsed only if its header does not hold
                // the buzzer text. SetGuiSettingAlarm puts the buzzer text in the header under
                // exactly this failing condition, so once it has run the expander stays visible as
                // a buzzer-only section with its list hidden. Any other header text leads to the
                // collapse.
                if (_operationContent.AlarmLogExpanderHeader.Text != SettingMessageResource.OPERATION_CONTENT_BUZZER)
                {
                    _operationContent.AlarmLogExpander.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Uses the same EquipmentErrorLog setting and "hardwareErrorLog" category as
        /// SetGuiSettingEquipment. Unlike the alarm variant, the disabled case collapses the
        /// expander with no header check. A passed tab gets its expander expanded, while this
        /// content's visibility is not touched in that case.
        /// </summary>
        public void HardwareErrorExpanderOpen(OperationTabItem opeTab = null)
        {
            if (
                RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "EquipmentErrorLog") > 0
                && PermissionController.Instance.QueryCommandCategory("hardwareErrorLog")
                )
            {
                if (opeTab == null)
                {
                    _operationContent.HardwareErrorExpander.Visibility = Visibility.Visible;
                }
                else
                {
                    opeTab.OperationTabItemContent.HardwareErrorExpander.IsExpanded = true;
                }
            }
            else
            {
                _operationContent.HardwareErrorExpander.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Checks the NetworkErrorLog setting and the "networkErrorLog" category, the same pair as
        /// SetGuiSettingNetwork. When both pass and a tab is passed, that tab's expander is
        /// expanded, and the statement after the inner if/else also makes this content's own
        /// expander visible, so both changes apply. With no tab passed, the expander is made
        /// visible.
        /// </summary>
        public void NetworkErrorExpanderOpen(OperationTabItem opeTab = null)
        {
            if (
                RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "NetworkErrorLog") > 0
                && PermissionController.Instance.QueryCommandCategory("networkErrorLog")
                )
            {
                if (opeTab == null)
                {
                    _operationContent.NetworkErrorExpander.Visibility = Visibility.Visible;
                }
                else
                {
                    opeTab.OperationTabItemContent.NetworkErrorExpander.IsExpanded = true;
                }
                _operationContent.NetworkErrorExpander.Visibility = Visibility.Visible;
            }
            else
            {
                _operationContent.NetworkErrorExpander.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 設定に応じてGUIの表示制御を行う
        /// </summary>
        public void SetGuiSetting()
        {
            // Reapplies display settings read from ASM300_Setting: the Logo integer is handed to
            // the main window, separators are refreshed through ControlPanelBarDisplay, the three
            // log sections are refreshed on the OPE tab only, and CameraNameDisplay goes to the
            // map tab. Application.Current.MainWindow is cast directly to MasterWindow, so with
            // any other main window type the cast throws InvalidCastException before anything is
            // changed.
            int logo = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Logo");
            ((MasterWindow)Application.Current.MainWindow).SetLogo(logo);
            // ControlPanelBarDisplay adjusts only the separators and the flyout panel entries; it
            // does not open or close either panel.
            ControlPanelBarDisplay();

            // The log sections are refreshed only for the OPE tab; on other tabs, such as LIVE,
            // they keep their previous state.
            if (_operationContent.TabName == OperationContent.TabNameType.OPE)
            {
                // ﾒﾆｭｰﾊﾟﾈﾙ　各種情報表示制御	
                // HISTORY
                // アラーム履歴
                SetGuiSettingAlarm();
                SetGuiSettingEquipment();
                SetGuiSettingNetwork();

            }
            //カメラ名設定　表示・非表示制御
            int name = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "CameraNameDisplay");
            // The camera name setting is passed on only when both the map tab and its content
            // object are non-null; otherwise the value read above is dropped without error.
            if (null != ((MasterWindow)Application.Current.MainWindow).MapTabItem && null != ((MasterWindow)Application.Current.MainWindow).MapTabItem.MapTabItemContent)
            {
                ((MasterWindow)Application.Current.MainWindow).MapTabItem.MapTabItemContent.DispCameraIconName(name);
            }
        }

        /// <summary>
        /// メニューパネル表示制御
        /// </summary>
        public void ControlPanelDisplayMenu()
        {
            // Nothing, not even this content's separator, is changed while the main window has no
            // menu flyout. The same early return guards ControlPanelDisplayOperation and both
            // PanelBar methods below.
            if (null == ((MasterWindow)Application.Current.MainWindow).menuFlyout)
            {
                return;
            }
            else
            {
                // 2009様式 start
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.MenuPanelText.Visibility = Visibility.Visible;
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.MenuPanel.Visibility = Visibility.Visible;

                bool MainFormPanelVisible = false;
                bool ControlPanelCloseFlag = false;

                // 表示条件取得
                GetMenuDisplayConditions(out MainFormPanelVisible, out ControlPanelCloseFlag);

                // Within this method the flyout menu entries are made visible unconditionally;
                // what varies is the panel itself. GetMenuDisplayConditions picks the stored flags
                // for a LIVE tab with id 1 to 4, or from OpeData otherwise. When the panel is
                // meant to be visible, its stored close flag is applied, and the separator appears
                // only when PanelBar equals 1; any other PanelBar value collapses it.
                if (MainFormPanelVisible == true)
                {
                    _operationContent.SetMenuPanelState(ControlPanelCloseFlag);
                    // メニューパネルがアクティブの場合
                    if ((RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "PanelBar") == 1))
                    {
                        _operationContent.MenuSepalator.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        _operationContent.MenuSepalator.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // When the stored flag says the panel is not visible, SetMenuPanelState(false)
                    // is applied and the separator is collapsed, whatever PanelBar holds.
                    _operationContent.SetMenuPanelState(false);
                    _operationContent.MenuSepalator.Visibility = Visibility.Collapsed;
                }
                //メニューパネルが非アクティブ状態の場合の特定機種のGUI制御
                if (ConstantManager.Lineup == ConstantManager.LineupKind.AWV290)
                {
                    // This lineup check runs after both branches, so for AWV290 the menu separator
                    // ends collapsed even when PanelBar is 1. Moving it before the branches would
                    // let them override it.
                    _operationContent.MenuSepalator.Visibility = Visibility.Collapsed;
                }
                // 2009様式 end
                return;
            }
        }

        /// <summary>
        /// 操作パネル表示制御
        /// </summary>
        public void ControlPanelDisplayOperation()
        {
            // Operation panel counterpart of ControlPanelDisplayMenu. Its visibility test is the
            // reverse of the all-denied test in ExpandtlpControl: any one of the "control", "play"
            // or "sdMemoryCardOperation" categories is enough. Its stored flags come from OpeData
            // for every tab, with no per-live-tab lookup.
            if (null == ((MasterWindow)Application.Current.MainWindow).menuFlyout)
            {
                return;
            }
            else
            {
                // 2010様式 start
                if (PermissionController.Instance.QueryCommandCategory("control")
                    || PermissionController.Instance.QueryCommandCategory("play")
                    || PermissionController.Instance.QueryCommandCategory("sdMemoryCardOperation"))
                {
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.OperationPanelText.Visibility = Visibility.Visible;
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.OperationPanel.Visibility = Visibility.Visible;

                    // With the panel stored as visible, its stored OperationPanelCloseFlag is
                    // applied, and the separator depends on PanelBar being 1, mirroring the menu
                    // panel logic.
                    if (RegistryAssistant.Instance.OpeData.MainFormOperationPanelVisible == true)
                    {
                        _operationContent.SetControlPanelState(RegistryAssistant.Instance.OpeData.OperationPanelCloseFlag);
                        // 操作パネルがアクティブの場合
                        if ((RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "PanelBar") == 1))
                        {
                            _operationContent.ControlSepalator.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            _operationContent.ControlSepalator.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        // With the panel stored as not visible, SetControlPanelState(false) is
                        // applied and the separator is collapsed.
                        _operationContent.SetControlPanelState(false);
                        _operationContent.ControlSepalator.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.OperationPanelText.Visibility = Visibility.Collapsed;
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.OperationPanel.Visibility = Visibility.Collapsed;

                    // With none of the categories granted, the flyout entries are collapsed, the
                    // panel is put in the false state, and the HDD, timeline and SD tab tags are
                    // all set to "0". The camera tab tag is not written here.
                    _operationContent.SetControlPanelState(false);
                    _operationContent.ControlSepalator.Visibility = Visibility.Collapsed;
                    //制御・操作タブを非選択にする
                    _operationContent.ControlHddTabItem.Tag = "0";
                    _operationContent.ControlTimeLineTabItem.Tag = "0";
                    _operationContent.ControlSdTabItem.Tag = "0";
                }

                //操作パネルが非アクティブ状態の場合の特定機種のGUI制御
                if (ConstantManager.Lineup == ConstantManager.LineupKind.AWV290)
                {
                    // As in the menu version, the AWV290 check comes last, so it wins over both
                    // branches.
                    _operationContent.ControlSepalator.Visibility = Visibility.Collapsed;
                }
                // 2010様式 end
                return;
            }
        }

        /// <summary>
        /// ペインバーの表示・非表示制御
        /// </summary>
        public void ControlPanelBarDisplay()
        {
            // Refreshes the menu side before the operation side. The two calls touch separate
            // separators and flyout entries, so neither depends on the other's result.
            ControlPanelBarDisplayMenu();
            ControlPanelBarDisplayOperation();
        }

        /// <summary>
        /// メニューバーの表示・非表示制御
        /// </summary>
        public void ControlPanelBarDisplayMenu()
        {
            // Same flow as ControlPanelDisplayMenu minus the SetMenuPanelState call, so calling it
            // changes separator and flyout visibility but never opens or closes the menu panel.
            if (null == ((MasterWindow)Application.Current.MainWindow).menuFlyout)
            {
                return;
            }
            else
            {
                // 2009様式 start
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.MenuPanelText.Visibility = Visibility.Visible;
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.MenuPanel.Visibility = Visibility.Visible;

                bool MainFormPanelVisible = false;
                bool ControlPanelCloseFlag = false;

                // 表示条件取得
                GetMenuDisplayConditions(out MainFormPanelVisible, out ControlPanelCloseFlag);

                // The separator is shown only when the stored visible flag is true and PanelBar is
                // 1; in every other combination it is collapsed.
                if (MainFormPanelVisible == true)
                {
                    // メニューパネルがアクティブの場合
                    if ((RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "PanelBar") == 1))
                    {
                        _operationContent.MenuSepalator.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        _operationContent.MenuSepalator.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    _operationContent.MenuSepalator.Visibility = Visibility.Collapsed;
                }
                //メニューパネルが非アクティブ状態の場合の特定機種のGUI制御
                if (ConstantManager.Lineup == ConstantManager.LineupKind.AWV290)
                {
                    // The AWV290 override again runs after the branches and collapses the
                    // separator last.
                    _operationContent.MenuSepalator.Visibility = Visibility.Collapsed;
                }
                // 2009様式 end
                return;
            }
        }

        /// <summary>
        /// 操作画面制御テーブル表示制御
        /// </summary>
        public void ControlPanelBarDisplayOperation()
        {
            // Same flow as ControlPanelDisplayOperation but without SetControlPanelState or the
            // tab tag writes, so only the flyout entries and the operation separator change.
            if (null == ((MasterWindow)Application.Current.MainWindow).menuFlyout)
            {
                return;
            }
            else
            {
                // 2010様式 start
                if (PermissionController.Instance.QueryCommandCategory("control")
                    || PermissionController.Instance.QueryCommandCategory("play")
                    || PermissionController.Instance.QueryCommandCategory("sdMemoryCardOperation"))
                {
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.OperationPanelText.Visibility = Visibility.Visible;
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.OperationPanel.Visibility = Visibility.Visible;

                    // The visible flag comes from OpeData for every tab, as in
                    // ControlPanelDisplayOperation.
                    if (RegistryAssistant.Instance.OpeData.MainFormOperationPanelVisible == true)
                    {
                        // 操作パネルがアクティブの場合
                        if ((RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "PanelBar") == 1))
                        {
                            _operationContent.ControlSepalator.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            _operationContent.ControlSepalator.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        _operationContent.ControlSepalator.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.OperationPanelText.Visibility = Visibility.Collapsed;
                    ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.OperationPanel.Visibility = Visibility.Collapsed;

                    // With no control-related category granted, the separator is collapsed along
                    // with the flyout entries.
                    _operationContent.ControlSepalator.Visibility = Visibility.Collapsed;
                }

                //操作パネルが非アクティブ状態の場合の特定機種のGUI制御
                if (ConstantManager.Lineup == ConstantManager.LineupKind.AWV290)
                {
                    // Applied last, so on AWV290 this method leaves the operation separator
                    // collapsed.
                    _operationContent.ControlSepalator.Visibility = Visibility.Collapsed;
                }
                // 2010様式 end
                return;
            }
        }

        /// <summary>
        /// 各コントロールパネルの表示状態を操作パレット情報の値に設定する
        /// </summary>
        public void SetOpeInitDisplay()
        {
            // Reapplies the stored close flags from OpeData only to panels whose stored visible
            // flag is true. A panel stored as not visible keeps whatever state it already has,
            // unlike the Display methods above, which put it in the false state. OpeData is used
            // even on LIVE tabs.
            if (RegistryAssistant.Instance.OpeData.MainFormPanelVisible == true)
            {
                _operationContent.SetMenuPanelState(RegistryAssistant.Instance.OpeData.ControlPanelCloseFlag);
            }
            if (RegistryAssistant.Instance.OpeData.MainFormOperationPanelVisible == true)
            {
                _operationContent.SetControlPanelState(RegistryAssistant.Instance.OpeData.OperationPanelCloseFlag);
            }
        }

        /// <summary>
        /// 『アラーム履歴』部の表示制御
        /// </summary>
        public void SetGuiSettingAlarm()
        {
            // The header text toggles between the alarm log label and the buzzer label, and the
            // list view is hidden in buzzer mode. The expander's own visibility is not changed
            // here; AlarmLogExpanderHeaderOpen reads the header text this method sets. Example:
            // AlarmLog 1 with the category granted gives the alarm label and a visible list;
            // AlarmLog 0 gives the buzzer label and a collapsed list.
            if (
                RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AlarmLog") > 0
                && PermissionController.Instance.QueryCommandCategory("alarmLog"))
            {
                _operationContent.AlarmLogExpanderHeader.Text = SettingMessageResource.MNT_CTL_ALARM_LOG;
                _operationContent.AlarmLogListView.Visibility = Visibility.Visible;
            }
            else
            {
                _operationContent.AlarmLogExpanderHeader.Text = SettingMessageResource.OPERATION_CONTENT_BUZZER;
                _operationContent.AlarmLogListView.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 『ネットワークモジュールエラー情報』部の表示制御
        /// </summary>
        public void SetGuiSettingEquipment()
        {
            // Only the expander's visibility is switched here; its header and content are left
            // alone. A registry value of zero or below hides the section even when the category is
            // granted.
            if (
                RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "EquipmentErrorLog") > 0
                && PermissionController.Instance.QueryCommandCategory("hardwareErrorLog")
                )
            {
                _operationContent.HardwareErrorExpander.Visibility = Visibility.Visible;
            }
            else
            {
                _operationContent.HardwareErrorExpander.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 『フラッシュメモリエラー情報』部の表示制御
        /// </summary>
        public void SetGuiSettingNetwork()
        {
            // Same pattern as SetGuiSettingEquipment, keyed on NetworkErrorLog and the
            // "networkErrorLog" category.
            if (
                RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "NetworkErrorLog") > 0
                && PermissionController.Instance.QueryCommandCategory("networkErrorLog")
                )
            {
                _operationContent.NetworkErrorExpander.Visibility = Visibility.Visible;
            }
            else
            {
                _operationContent.NetworkErrorExpander.Visibility = Visibility.Collapsed;
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// 下記メニューパネル表示条件取得する
        /// ・メニュー表示条件
        /// ・メニュー状態条件
        /// </summary>
        /// <param name="MainFormPanelVisible">パネル表示条件を格納</param>
        /// <param name="ControlPanelCloseFlag">状態条件を格納</param>
        private void GetMenuDisplayConditions(out bool MainFormPanelVisible, out bool ControlPanelCloseFlag)
        {
            // ライブ1
            MainFormPanelVisible = false;
            // Both outputs start false, so a tab that matches none of the cases below reports a
            // hidden, not-closed panel.
            ControlPanelCloseFlag = false;
            // LIVE tabs read the per-tab live data chosen by TabId; every other tab name reads
            // OpeData.
            if (_operationContent.TabName == OperationContent.TabNameType.LIVE)
            {
                // Only TabId values 1 to 4 are mapped. Example: a LIVE tab with TabId 3 returns
                // Live3Data's LiveFormOperationPanelVisible and LiveCtrlPanelCloseFlag. TabId 0 or
                // 5 falls to default and returns false for both, which makes
                // ControlPanelDisplayMenu put the menu panel in the false state and collapse its
                // separator.
                switch (_operationContent.TabId)
                {
                    case 1:
                        MainFormPanelVisible = RegistryAssistant.Instance.Live1Data.LiveFormOperationPanelVisible;
                        ControlPanelCloseFlag = RegistryAssistant.Instance.Live1Data.LiveCtrlPanelCloseFlag;
                        break;
                    case 2:
                        MainFormPanelVisible = RegistryAssistant.Instance.Live2Data.LiveFormOperationPanelVisible;
                        ControlPanelCloseFlag = RegistryAssistant.Instance.Live2Data.LiveCtrlPanelCloseFlag;
                        break;
                    case 3:
                        MainFormPanelVisible = RegistryAssistant.Instance.Live3Data.LiveFormOperationPanelVisible;
                        ControlPanelCloseFlag = RegistryAssistant.Instance.Live3Data.LiveCtrlPanelCloseFlag;
                        break;
                    case 4:
                        MainFormPanelVisible = RegistryAssistant.Instance.Live4Data.LiveFormOperationPanelVisible;
                        ControlPanelCloseFlag = RegistryAssistant.Instance.Live4Data.LiveCtrlPanelCloseFlag;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                MainFormPanelVisible = RegistryAssistant.Instance.OpeData.MainFormPanelVisible;
                ControlPanelCloseFlag = RegistryAssistant.Instance.OpeData.ControlPanelCloseFlag;
            }
        }

        /// <summary>
        /// レイアウトボタン(ツールバー)の表示/非表示
        /// </summary>
        /// <param name="sw16"></param>
        public void SetLayoutToolBar(bool sw16 = false)
        {
            // sw16 is logged and then passed on as the playState argument of both private helpers,
            // where true suppresses the 25, 36, 49 and 64 screen options.
            APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "SW16 = " + sw16.ToString());

            List<LayoutSettingModel> allLayout = new List<LayoutSettingModel>();
            // All stored layouts are fetched into allLayout through the ref argument.
            ASDBRemoteObjectManager.Instance.ASDB.GetLayoutSetting(ref allLayout);

            MaxMonitorSettingModel maxMonitor = new MaxMonitorSettingModel();
            UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            // The logged-on user's record decides where the monitor limit comes from.
            // Administrators (AdminFlag 1) and installations without the MULTIMONITOR1 option use
            // the global GetMaxMonitorSetting value. Everyone else gets the user's own
            // MaxMonitorInfo, which replaces the newly created model.
            if (userInfo.AdminFlag == 1)
            {
                ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref maxMonitor);
            }
            else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MULTIMONITOR1))
            {
                maxMonitor = userInfo.MaxMonitorInfo;
            }
            else
            {
                ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref maxMonitor);
            }

            // 全レイアウトボタン非表示にする
            DelLayoutToolBar();

            // 渡された値が保持されているものと比較して、表示フラグを立てる
            foreach (var layout in allLayout)
            {
                // All toolbar buttons were collapsed just before this loop, so afterwards only
                // layouts from the current list that pass this check are visible. Each layout's
                // ScreenCount is checked against OpeMonitorMax through LayoutAssistant; layouts
                // that fail are logged as outside the multipicture licence and get no toolbar
                // button.
                if (!LayoutAssistant.CheckScreenCount(LayoutAssistant.GetScreenCount(layout.ScreenCount), maxMonitor.OpeMonitorMax))
                {
                    // ライセンス対象外のモニター分割数
                    APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "Non multipicture licence : " + layout.ScreenCount);
                    continue;
                }
                // With an int and a bool as arguments, this call binds to the private
                // SetLayoutToolBar(int, bool) overload, not back to this public method, so there
                // is no recursion.
                SetLayoutToolBar(layout.ScreenCount, sw16);
            }

            // The panel buttons are driven by OpeMonitorMax directly, not by the layout list, so a
            // panel button can be visible for a split that has no stored layout.
            SetLayoutPanel(maxMonitor.OpeMonitorMax, sw16);
        }

        /// <summary>
        /// 全レイアウトボダン非表示にする
        /// </summary>
        private void DelLayoutToolBar()
        {
            // Collapses every toolbar split button so that SetLayoutToolBar only has to switch
            // buttons on. A new split button must be added both here and to the switch in
            // SetLayoutToolBar(int, bool), or it keeps its visibility from an earlier call.
            _operationContent.DisplaySplit_1.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_2A.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_2B.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_3A.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_3B.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_3C.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_4.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_4A.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_4B.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_4C.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_4D.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_4E.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_5.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_6.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_6A.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_7.Visibility = Visibility.Collapsed;
            _operationContent.DisplaySplit_7A.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_9.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_10.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_13.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_16.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_25.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_36.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_49.Visibility = Visibility.Collapsed;

            _operationContent.DisplaySplit_64.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// レイアウトボタン(ツールバー)の表示設定
        /// </summary>
        /// <param name="screenCount"></param>
        /// <param name="playState"></param>
        private void SetLayoutToolBar(int screenCount, bool playState)
        {
            // Maps a layout's ScreenCount value to one toolbar button. The plain counts 1, 4, 5,
            // 6, 7, 9, 10, 13 and 16 map to the button with the same number. Three-digit values
            // pick lettered variants: 201 and 202 give 2A and 2B, 301 to 303 give 3A to 3C, 401 to
            // 405 give 4A to 4E, 603 gives 6A and 701 gives 7A. Any other value, including 2 or 3,
            // shows nothing.
            switch (screenCount)
            {
                case 1:
                    _operationContent.DisplaySplit_1.Visibility = Visibility.Visible;
                    break;
                case 4:
                    _operationContent.DisplaySplit_4.Visibility = Visibility.Visible;
                    break;
                case 5:
                    _operationContent.DisplaySplit_5.Visibility = Visibility.Visible;
                    break;
                case 6:
                    _operationContent.DisplaySplit_6.Visibility = Visibility.Visible;
                    break;
                case 7:
                    _operationContent.DisplaySplit_7.Visibility = Visibility.Visible;
                    break;
                case 9:
                    _operationContent.DisplaySplit_9.Visibility = Visibility.Visible;
                    break;
                case 10:
                    _operationContent.DisplaySplit_10.Visibility = Visibility.Visible;
                    break;
                case 13:
                    _operationContent.DisplaySplit_13.Visibility = Visibility.Visible;
                    break;
                case 16:
                    _operationContent.DisplaySplit_16.Visibility = Visibility.Visible;
                    break;
                case 25:
                    // The counts 25, 36, 49 and 64 also need the MULTIMONITOR2 option and a false
                    // playState; otherwise the button stays collapsed from DelLayoutToolBar.
                    // Example: 36 with playState true shows nothing.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MULTIMONITOR2) && playState == false)
                    {
                        _operationContent.DisplaySplit_25.Visibility = Visibility.Visible;
                    }
                    break;
                case 36:
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MULTIMONITOR2) && playState == false)
                    {
                        _operationContent.DisplaySplit_36.Visibility = Visibility.Visible;
                    }
                    break;
                case 49:
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MULTIMONITOR2) && playState == false)
                    {
                        _operationContent.DisplaySplit_49.Visibility = Visibility.Visible;
                    }
                    break;
                case 64:
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MULTIMONITOR2) && playState == false)
                    {
                        _operationContent.DisplaySplit_64.Visibility = Visibility.Visible;
                    }
                    break;
                case 201:
                    _operationContent.DisplaySplit_2A.Visibility = Visibility.Visible;
                    break;
                case 202:
                    _operationContent.DisplaySplit_2B.Visibility = Visibility.Visible;
                    break;
                case 301:
                    _operationContent.DisplaySplit_3A.Visibility = Visibility.Visible;
                    break;
                case 302:
                    _operationContent.DisplaySplit_3B.Visibility = Visibility.Visible;
                    break;
                case 303:
                    _operationContent.DisplaySplit_3C.Visibility = Visibility.Visible;
                    break;
                case 401:
                    _operationContent.DisplaySplit_4A.Visibility = Visibility.Visible;
                    break;
                case 402:
                    _operationContent.DisplaySplit_4B.Visibility = Visibility.Visible;
                    break;
                case 403:
                    _operationContent.DisplaySplit_4C.Visibility = Visibility.Visible;
                    break;
                case 404:
                    _operationContent.DisplaySplit_4D.Visibility = Visibility.Visible;
                    break;
                case 405:
                    _operationContent.DisplaySplit_4E.Visibility = Visibility.Visible;
                    break;
                case 603:
                    _operationContent.DisplaySplit_6A.Visibility = Visibility.Visible;
                    break;
                case 701:
                    _operationContent.DisplaySplit_7A.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// レイアウトパネルボタンの表示/非表示
        /// </summary>
        /// <param name="maxScreen"></param>
        /// <param name="playState"></param>
        private void SetLayoutPanel(int maxScreen, bool playState)
        {
            // Each panel button is visible when maxScreen reaches its threshold, so raising the
            // limit only adds buttons. Example: maxScreen 9 shows 1, 2A, 2B, 3A to 3C, 4, 4E, 5,
            // 6, 6A, 7, 7A and 9, and hides 4A to 4D, 10, 13 and 16.
            _operationContent.DisplaySplit_PANEL_1.Visibility = maxScreen >= 1 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_2A.Visibility = maxScreen >= 2 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_2B.Visibility = maxScreen >= 2 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_3A.Visibility = maxScreen >= 3 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_3B.Visibility = maxScreen >= 3 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_3C.Visibility = maxScreen >= 3 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_4.Visibility = maxScreen >= 4 ? Visibility.Visible : Visibility.Collapsed;
            // The variants 4A to 4D use a threshold of 16, while 4 and 4E use 4, so with maxScreen
            // from 4 to 15 only 4 and 4E of the four-screen group appear.
            _operationContent.DisplaySplit_PANEL_4A.Visibility = maxScreen >= 16 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_4B.Visibility = maxScreen >= 16 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_4C.Visibility = maxScreen >= 16 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_4D.Visibility = maxScreen >= 16 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_4E.Visibility = maxScreen >= 4 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_5.Visibility = maxScreen >= 5 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_6.Visibility = maxScreen >= 6 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_6A.Visibility = maxScreen >= 6 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_7.Visibility = maxScreen >= 7 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_7A.Visibility = maxScreen >= 7 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_9.Visibility = maxScreen >= 9 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_10.Visibility = maxScreen >= 10 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_13.Visibility = maxScreen >= 13 ? Visibility.Visible : Visibility.Collapsed;
            _operationContent.DisplaySplit_PANEL_16.Visibility = maxScreen >= 16 ? Visibility.Visible : Visibility.Collapsed;

            // 25以降は選択できる状態で非選択状態のモニター分割数がライセンス対象内の場合
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MULTIMONITOR2) && playState == false)
            {
                // The large splits need MULTIMONITOR2 and playState false, the same rule as in the
                // toolbar. Within that, each still needs maxScreen at or above its count, so
                // maxScreen 36 shows 25 and 36 but not 49 or 64.
                _operationContent.DisplaySplit_PANEL_25.Visibility = maxScreen >= 25 ? Visibility.Visible : Visibility.Collapsed;
                _operationContent.DisplaySplit_PANEL_36.Visibility = maxScreen >= 36 ? Visibility.Visible : Visibility.Collapsed;
                _operationContent.DisplaySplit_PANEL_49.Visibility = maxScreen >= 49 ? Visibility.Visible : Visibility.Collapsed;
                _operationContent.DisplaySplit_PANEL_64.Visibility = maxScreen >= 64 ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                // Without the option, or with playState true, the four large splits are hidden
                // regardless of maxScreen.
                _operationContent.DisplaySplit_PANEL_25.Visibility = Visibility.Collapsed;
                _operationContent.DisplaySplit_PANEL_36.Visibility = Visibility.Collapsed;
                _operationContent.DisplaySplit_PANEL_49.Visibility = Visibility.Collapsed;
                _operationContent.DisplaySplit_PANEL_64.Visibility = Visibility.Collapsed;
            }

            // レイアウトToolバー初期化
            _operationContent.LayoutToolBarTrayRow1.Children.Clear();
            // All five rows are emptied before the buttons are re-added. A WPF element can belong
            // to only one panel at a time, so adding a button still held by a row would throw an
            // exception. Clearing first also stops buttons from piling up across calls.
            _operationContent.LayoutToolBarTrayRow2.Children.Clear();
            _operationContent.LayoutToolBarTrayRow3.Children.Clear();
            _operationContent.LayoutToolBarTrayRow4.Children.Clear();
            _operationContent.LayoutToolBarTrayRow5.Children.Clear();

            // ボタン表示切り替え
            int i = 0;
            // Buttons are placed in menubutton order, five per row. i counts only placed buttons,
            // so collapsed ones leave no gap. Example: 12 visible buttons put positions 0 to 4 in
            // row 1, 5 to 9 in row 2, and 10 and 11 in row 3, leaving rows 4 and 5 empty.
            foreach (Button b in _operationContent.menubutton)
            {
                if (b.Visibility != Visibility.Collapsed)
                {
                    if (i < 5)
                    {
                        _operationContent.LayoutToolBarTrayRow1.Children.Add(b);
                    }
                    else if (i < 10)
                    {
                        _operationContent.LayoutToolBarTrayRow2.Children.Add(b);
                    }
                    else if (i < 15)
                    {
                        _operationContent.LayoutToolBarTrayRow3.Children.Add(b);
                    }
                    else if (i < 20)
                    {
                        _operationContent.LayoutToolBarTrayRow4.Children.Add(b);
                    }
                    else if (i >= 20)
                    {
                        // Row 5 has no upper bound; every visible button from the twenty-first on
                        // goes there.
                        _operationContent.LayoutToolBarTrayRow5.Children.Add(b);
                    }
                    i++;
                }
            }
        }
    }
}
#endregion
